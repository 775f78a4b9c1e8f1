/*
 * Property editor for a three-point angular dimension entity, backed by three typed tables: point
 * ids, dimension text and dimension style. ShowEntity reads the rows for the chosen entity from
 * the SPB file through SPBHelper, loads the part's point tree into one picker and clones it into
 * the other four, then turns stored point ids into point names. OnAddEntity writes default rows
 * for a new entity and OnDeleteEntity removes them. OnSaveEntity and SaveEntity check that every
 * field is filled, optionally check the text as a formula, then turn names back into ids and write
 * the rows. The tables and the entity info set by ShowEntity are shared by the save path and the
 * style dialog button, so ShowEntity has to run for an entity before it is saved.
 */
namespace Welmedor.PartBuilder.Ctrl.Entity
{
	#region 引用
    using System;
    using System.Data;
    using System.Windows.Forms;

	using Welmedor.PartBuilder.Data;
	using static Welmedor.PartBuilder.Data.DataSetModel;
	using Welmedor.PartBuilder.Data.Controller;
	using Welmedor.PartBuilder.Calculator;
    using Welmedor.PartBuilder.Ctrl;
    using Welmedor.PartBuilder.Ctrl.FilterExp;
	#endregion

    /// <summary>
    /// 3点角度标注实体属性控件
    /// </summary>
    public partial class UCEntityDim3PointAngular : UCEntityBase
    {
        #region 变量
		/// <summary>
		/// Set by ShowEntity. The save path reads its fileNameSPB, and SaveEntity does nothing
		/// while it or its entityRow is null.
		/// </summary>
		private EntityTreeNodeInfo entityTreeNodeInfo = null;
        /// <summary>
        /// One instance is reused by CheckFilterExpress, which overwrites its SPBFile, PartID and
        /// Formula before every check.
        /// </summary>
        private CalculatorHelper _calculatorHelper = new CalculatorHelper();
		#endregion

        #region 构造
        public UCEntityDim3PointAngular()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it adds items to cboTextString, and the
            // designer code creates that control.
            InitializeComponentVariables();
        }

        /// <summary>
        /// 初始化标注文字候选项
        /// </summary>
        public void InitializeComponentVariables()
        {
            // "<>" is listed first and is also the TextString that OnAddEntity writes for a new
            // entity. Choosing any item copies its text into txtTextString through
            // cboTextString_SelectedIndexChanged.
            cboTextString.Items.Add("<>");
            cboTextString.Items.Add("100");
            cboTextString.Items.Add("200");
            cboTextString.Items.Add("300");
            cboTextString.Items.Add("400");
            cboTextString.Items.Add("500");
            cboTextString.Items.Add("600");
            cboTextString.Items.Add("700");
        }
        #endregion

        #region 属性
		/// <summary>
		/// ShowEntity replaces this table with the one SPBHelper returns, while OnAddEntity and
		/// OnDeleteEntity clear it in place.
		/// </summary>
		private ZWEnt_Dim3PointAngularDataTable dt3PointAngular = new ZWEnt_Dim3PointAngularDataTable();
		/// <summary>
		/// 3点角度标注属性表
		/// </summary>
		/// <value>3点角度标注属性表</value>
		public ZWEnt_Dim3PointAngularDataTable Dt3PointAngular
		{
			get
			{
				return dt3PointAngular;
			}
			set
			{
				dt3PointAngular = value;
			}
		}

		/// <summary>
		/// Besides ShowEntity, the style dialog button replaces this table with the dialog's table
		/// when the dialog closes with OK.
		/// </summary>
		private ZWEnt_DimCommonTextDataTable dtDimCommonText = new ZWEnt_DimCommonTextDataTable();
		/// <summary>
		/// 通用标注文字属性表
		/// </summary>
		/// <value>通用标注文字属性表</value>
		public ZWEnt_DimCommonTextDataTable DtDimCommonText
		{
			get
			{
				return dtDimCommonText;
			}
			set
			{
				dtDimCommonText = value;
			}
		}

		private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle = new ZWEnt_DimCommonStyleDataTable();
		/// <summary>
		/// 通用标注样式属性表
		/// </summary>
		/// <value>通用标注样式属性表</value>
		public ZWEnt_DimCommonStyleDataTable DtDimCommonStyle
		{
			get
			{
				return dtDimCommonStyle;
			}
			set
			{
				dtDimCommonStyle = value;
			}
		}

		/// <summary>
		/// spbFile and partId gate CheckFilterExpress and the expression double-click. The empty
		/// string and -1 stay in place until ShowEntity sets them.
		/// </summary>
		private string spbFile = string.Empty;
		public string SPBFile
		{
			get { return spbFile; }
			set { spbFile = value; }
		}

		private int partId = -1;
		public int PartId
		{
			get { return partId; }
			set { partId = value; }
		}

		private int entityId = -1;
		public int EntityId
		{
			get { return entityId; }
			set { entityId = value; }
		}

		/// <summary>
		/// EntityType is only passed on to frmDimStyleAndQueryTool.
		/// </summary>
		private int entityType = -1;
		public int EntityType
		{
			get { return entityType; }
			set { entityType = value; }
		}

		#endregion

        #region 方法
       /// <summary>
        /// 显示属性
        /// </summary>
        /// <param name="entityNodeInfo">项目树节点信息</param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
				entityTreeNodeInfo = entityNodeInfo;

				// These values are copied into properties so the style dialog and the formula
				// check can work without the tree node.
				SPBFile = entityNodeInfo.fileNameSPB;
				PartId = entityNodeInfo.entityRow.PartID;
				EntityId = entityNodeInfo.entityRow.EntityID;
				EntityType = entityNodeInfo.entityRow.EntityType;

				// 填充点位名称列表
				ZWPartPointsTreeDataTable ptTreeData = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
				// The point tree is loaded once into cboAngleVertPoint, and the other four pickers
				// clone its TreeView, so all five list the same points. This must come before the
				// GetPointName calls below, which look up ids in these trees.
				cboAngleVertPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, ptTreeData);
				cboExtLine1EndPoint.Clone(cboAngleVertPoint.TreeView);
                cboExtLine2EndPoint.Clone(cboAngleVertPoint.TreeView);
                cboArcPoint.Clone(cboAngleVertPoint.TreeView);
                cboTextPosition.Clone(cboAngleVertPoint.TreeView);

				// 显示3点角度标注属性
				this.Dt3PointAngular = SPBHelper.GetEntityDim3PointAngular(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
				// A null table or a row count other than one leaves the point pickers with
				// whatever text they already had.
				if (this.Dt3PointAngular != null)
				{
					if (this.Dt3PointAngular.Rows.Count == 1)
					{
						foreach (DataRow dr in this.Dt3PointAngular)
						{
                            // Columns are read by position: 2 feeds the first extension-line
                            // picker, 3 the second, 4 the vertex and 5 the arc point. Formatting
                            // and then parsing throws on DBNull or non-numeric values, and the
                            // catch below reports it. Example: dr[4] holding 7 gives
                            // intAngleVertPoint 7, and the vertex picker shows the name of point
                            // 7.
                            int intExtLine1EndPoint = int.Parse(string.Format("{0}", dr[2]));
                            int intExtLine2EndPoint = int.Parse(string.Format("{0}", dr[3]));
                            int intAngleVertPoint = int.Parse(string.Format("{0}", dr[4]));
                            int intArcPoint = int.Parse(string.Format("{0}", dr[5]));

                            this.cboAngleVertPoint.Text = cboAngleVertPoint.GetPointName(intAngleVertPoint);
                            this.cboExtLine1EndPoint.Text = cboExtLine1EndPoint.GetPointName(intExtLine1EndPoint);
                            this.cboExtLine2EndPoint.Text = cboExtLine2EndPoint.GetPointName(intExtLine2EndPoint);
                            this.cboArcPoint.Text = cboArcPoint.GetPointName(intArcPoint);

							break;
						}
					}
				}

				// 显示标注文字通用属性
				this.DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
				this.DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
				if (this.dtDimCommonText != null)
				{
					if (this.dtDimCommonText.Rows.Count == 1)
					{
						foreach (DataRow dr in this.dtDimCommonText)
						{
							// Text columns by position: 2 is the text-position point id, 3 the
							// text and 4 the expression flag. Any non-zero flag checks the box, so
							// both 1 and 2 give true.
							int intPosiotn = int.Parse(string.Format("{0}", dr[2]));
							string strText = string.Format("{0}", dr[3]);
							int intIsExpression = int.Parse(string.Format("{0}", dr[4]));

							this.cboTextPosition.Text = cboTextPosition.GetPointName(intPosiotn);
							this.txtTextString.Text = strText;
							this.chkIsExpression.Checked = intIsExpression != 0 ? true : false;

							break;
						}
					}
				}
			}
            catch (Exception ex)
            {
                // Any failure, a parse error included, shows the full exception text and leaves
                // the controls partly filled.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 响应实体添加事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

				// The tables are cleared first, so each one holds only the single new row added
				// below, and that row is what the following Update call writes.
				this.dt3PointAngular.Clear();
				this.dtDimCommonText.Clear();
				this.dtDimCommonStyle.Clear();

				#region 3点角度标注信息保存
				ZWEnt_Dim3PointAngularRow row = this.dt3PointAngular.NewZWEnt_Dim3PointAngularRow();

				row.PartID = e.entityRow.PartID;
				row.EntityID = e.entityRow.EntityID;
				// A new entity starts with every point id set to 1 and the text "<>". The user
				// then picks real points and saves.
				row.ExtLine1EndPoint = 1;
				row.ExtLine2EndPoint = 1;
				row.AngleVertPoint = 1;
				row.ArcPoint = 1;
				this.dt3PointAngular.AddZWEnt_Dim3PointAngularRow(row);
                SPBHelper.UpdateDim3PointAngular(e.fileNameSPB, this.Dt3PointAngular);
				#endregion

				#region 标注文字通用信息保存
				ZWEnt_DimCommonTextRow dimCommonTextRow = this.dtDimCommonText.NewZWEnt_DimCommonTextRow();

				dimCommonTextRow.PartID = e.entityRow.PartID;
				dimCommonTextRow.EntityID = e.entityRow.EntityID;
                dimCommonTextRow.TextPosition = 1;
				dimCommonTextRow.TextString = "<>";
				dimCommonTextRow.isExpression = 0;
				dimCommonTextRow.isRotateText = 0;
				dimCommonTextRow.TextRotation = 0;
				dimCommonTextRow.isHaveTolNo = 0;
				dimCommonTextRow.str_DimTolNo = string.Empty;
                dimCommonTextRow.isHaveTolVal = 0;
				dimCommonTextRow.fTopTol = 0;
				dimCommonTextRow.fBottomTol = 0;                
				dimCommonTextRow.isHaveFollow = 0;
				dimCommonTextRow.str_DimFollow = string.Empty;
				dimCommonTextRow.str_DimFront = string.Empty;
				dimCommonTextRow.str_TolUnit = string.Empty;

				dimCommonTextRow.isRectText = 0;
				dimCommonTextRow.dimdec = 0;
				dimCommonTextRow.dimtdec = 0;
				this.dtDimCommonText.AddZWEnt_DimCommonTextRow(dimCommonTextRow);
                SPBHelper.UpdateDimCommonText(e.fileNameSPB, this.DtDimCommonText);				
				#endregion

				#region 标注通用样式保存
				ZWEnt_DimCommonStyleRow dimStyleRow = this.dtDimCommonStyle.NewZWEnt_DimCommonStyleRow();

				dimStyleRow.PartID = e.entityRow.PartID;
				dimStyleRow.EntityID = e.entityRow.EntityID;
				
				dimStyleRow.DimType = 0;
                // The second assignment wins, so the style row is written with the ANGLE_TEXT
                // type.
                dimStyleRow.DimType = (int)CommonValues.WelmedorCommonValues.DIMTEXTTYPE.ANGLE_TEXT;
				dimStyleRow.iOutIndex = 0;
				dimStyleRow.iInIndex = 0;
				dimStyleRow.isHasLAngle = 0;
				dimStyleRow.dLAngle = 0;
				dimStyleRow.DimJust = (int)JUSTIFY.LEFT;
				dimStyleRow.DimDad = (int)JUSTIFY.UP;
				// Both arrows and both extension lines start switched on.
				dimStyleRow.HasFirstArr = 1;
				dimStyleRow.HasSecondArr = 1;
				dimStyleRow.HasFirstLine = 1;
				dimStyleRow.HasSecondLine = 1; 

				this.dtDimCommonStyle.AddZWEnt_DimCommonStyleRow(dimStyleRow);
                SPBHelper.UpdateDimCommonStyle(e.fileNameSPB, this.dtDimCommonStyle);
				#endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 响应实体删除事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);

				// 删除3点角度标注属性
				SPBHelper.DeleteDim3PointAngular(e.fileNameSPB, e.entityRow);

                // 删除标注文字属性
                SPBHelper.DeleteDimCommonText(e.fileNameSPB, e.entityRow);

                // 删除标注样式属性
                SPBHelper.DeleteDimCommonStyle(e.fileNameSPB, e.entityRow);

				// The local tables are emptied after the stored rows are deleted, so a later save
				// finds no single row and writes nothing.
				this.dt3PointAngular.Clear();
				this.dtDimCommonText.Clear();
				this.dtDimCommonStyle.Clear();
			}
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 响应实体保存事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                // This path does not check entityTreeNodeInfo, which baseSaveEntity reads, so it
                // depends on ShowEntity having run for the current entity.
                if (!baseCheck()) return;
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存属性
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
				// Nothing is saved until ShowEntity has supplied an entity with a row.
				if ((entityTreeNodeInfo == null) || (entityTreeNodeInfo.entityRow == null)) return;
                // 校验数据
                if (!baseCheck()) return;

                // 保存
				baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #region 数据校验
        /// <summary>
        /// 数据校验
        /// </summary>
        private bool baseCheck()
        {
            // Each check shows the same resource message and returns at the first empty field, so
            // one save attempt shows at most one message. Only the displayed text is tested, not
            // whether it resolves to a point id.
            if (this.cboAngleVertPoint.Text == string.Empty)
            {
                MessageBox.Show(global::Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboExtLine1EndPoint.Text == string.Empty)
            {
                MessageBox.Show(global::Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboExtLine2EndPoint.Text == string.Empty)
            {
                MessageBox.Show(global::Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboArcPoint.Text == string.Empty)
            {
                MessageBox.Show(global::Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboTextPosition.Text == string.Empty)
            {
                MessageBox.Show(global::Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.txtTextString.Text == string.Empty)
            {
                MessageBox.Show(global::Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }
            return true;
        }
        #endregion

        #region 保存实体
        /// <summary>
        /// 保存实体属性
        /// </summary>
        private void baseSaveEntity()
        {
            // With the expression box checked, a formula that CheckFilterExpress rejects stops the
            // whole save, and none of the three tables is written.
            if (this.chkIsExpression.Checked)
            {
                if (!CheckFilterExpress()) return;
            }

            #region 更新3点角度标注属性
            if (this.Dt3PointAngular != null)
            {
                // Each table is written only when it holds exactly one row. The angle and text
                // rows are kept afterwards, so a second save without showing the entity again
                // writes the latest edits.
                if (this.Dt3PointAngular.Rows.Count == 1)
                {
                    foreach (ZWEnt_Dim3PointAngularRow row in this.Dt3PointAngular)
                    {
                        // GetPointId turns each displayed name back into a point id, the reverse
                        // of the GetPointName lookups in ShowEntity.
                        row.AngleVertPoint = this.cboAngleVertPoint.GetPointId(this.cboAngleVertPoint.Text);
                        row.ExtLine1EndPoint = this.cboExtLine1EndPoint.GetPointId(this.cboExtLine1EndPoint.Text);
                        row.ExtLine2EndPoint = this.cboExtLine2EndPoint.GetPointId(this.cboExtLine2EndPoint.Text);
                        row.ArcPoint = this.cboArcPoint.GetPointId(this.cboArcPoint.Text);

                        SPBHelper.UpdateEntityDim3PointAngular(this.entityTreeNodeInfo.fileNameSPB, row);
		}

                    this.Dt3PointAngular.AcceptChanges();
                }
            }
            #endregion

            #region 更新标注文字通用样式属性
            if (this.DtDimCommonStyle != null)
            {
                if (this.DtDimCommonStyle.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimCommonStyleRow row in this.DtDimCommonStyle)
                    {
                        SPBHelper.UpdateEntityDimCommonStyle(this.entityTreeNodeInfo.fileNameSPB, row);
                    }
                    // Unlike the other two tables, the style table is emptied after it is written.
                    // A second save then writes no style row until ShowEntity loads it again or
                    // the style dialog assigns a new table.
                    this.DtDimCommonStyle.Clear();
                }
            }
            #endregion

            #region 更新标注文字通用属性
            if (this.DtDimCommonText != null)
            {
                if (this.DtDimCommonText.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimCommonTextRow row in this.DtDimCommonText)
                    {
                        // The same three text fields that ShowEntity read from columns 2 to 4 are
                        // written back from the controls.
                        row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                        row.TextString = this.txtTextString.Text;
                        row.isExpression = this.chkIsExpression.Checked ? 1 : 0;

                        SPBHelper.UpdateEntityDimCommonText(this.entityTreeNodeInfo.fileNameSPB, row);
                    }
                    this.DtDimCommonText.AcceptChanges();
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns false, which cancels the save, when no file or part is known or the text is
        /// empty. Otherwise the CalculatorHelper result decides: 0 means the formula failed, and
        /// warningMsg holds the reason shown to the user.
        /// </summary>
        private bool CheckFilterExpress()
{
            if (string.IsNullOrEmpty(spbFile) || partId < 0) return false;

            string formula = txtTextString.Text;
            if (string.IsNullOrEmpty(formula)) return false;

            string warningMsg = string.Empty;
            _calculatorHelper.SPBFile = spbFile;
            _calculatorHelper.PartID = partId;
            _calculatorHelper.Formula = formula;
            if (_calculatorHelper.CheckFormulaParam(ref warningMsg) == 0)
	{
                MessageBox.Show(warningMsg);
                // Focus goes back to the text box so the user can correct the formula right away.
                txtTextString.Focus();
                return false;
            }
            else
	        {
                return true;
	    }
        }
        #endregion

        private void btnDimStyleAndQueryTool_Click(object sender, EventArgs e)
        {
            // The text row is reloaded from the file and then overwritten with the current,
            // unsaved position, text and expression values, so the dialog opens with what is on
            // screen rather than what is stored.
            DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
            if (this.DtDimCommonText != null)
            {
                if (this.DtDimCommonText.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimCommonTextRow row in this.DtDimCommonText)
                    {
                        row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                        row.TextString = this.txtTextString.Text;
                        row.isExpression = this.chkIsExpression.Checked ? 1 : 0;
                    }
                }
            }


            frmDimStyleAndQueryTool frmDim = new frmDimStyleAndQueryTool();
            frmDim.SPBFile = this.SPBFile;
            frmDim.PartId = this.PartId;
            frmDim.EntityId = this.EntityId;
            frmDim.EntityType = this.EntityType;
            frmDim.DtDimCommonText = this.DtDimCommonText;
            frmDim.DtDimCommonStyle = this.DtDimCommonStyle;
            // If GetParams returns false, the dialog is not shown and nothing changes.
            if (frmDim.GetParams())
            {
                if (frmDim.ShowDialog() == DialogResult.OK)
                {
                    frmDim.SetParams();
                    this.DtDimCommonText = frmDim.DtDimCommonText;
                    this.DtDimCommonStyle = frmDim.DtDimCommonStyle;
                    // Column 3 holds the text, as in ShowEntity. The dialog may have changed it,
                    // so the text box is refreshed from the returned table.
                    txtTextString.Text = string.Format("{0}", DtDimCommonText.Rows[0][3]);
                }
            }
        }

        private void txtTextString_DoubleClick(object sender, EventArgs e)
        {
            // The expression filter opens only when the text is marked as an expression and a file
            // and part are known.
            if (!this.chkIsExpression.Checked) return;
            if (string.IsNullOrEmpty(spbFile) || partId < 0) return;

            // 表达式过滤器
            frmFilterExp _frmFilterExp = new frmFilterExp();
            _frmFilterExp.spbFile = spbFile;
            _frmFilterExp.partID = partId;
            _frmFilterExp.paramType = "1111";
            _frmFilterExp.filterExp = txtTextString.Text;
            if (_frmFilterExp.ShowParams())
            {
                if (_frmFilterExp.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result replaces the text. Cancelling keeps the old formula.
                    txtTextString.Text = _frmFilterExp.filterExp;
                }
            }
        }

        private void cboTextString_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cboTextString is a DropDownList, so only the listed presets can be picked there,
            // while txtTextString still accepts any typed text.
            txtTextString.Text = cboTextString.Text;
        }

        #endregion
    }
}
