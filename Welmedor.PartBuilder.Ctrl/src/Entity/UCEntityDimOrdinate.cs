/*
 * Edits an ordinate dimension entity stored in an SPB file. ShowEntity loads the entity's ordinate
 * row, common text row and common style row through SPBHelper into three typed tables, and fills
 * the point pickers and text fields from them. Saving, through OnSaveEntity or SaveEntity, first
 * requires every field to be filled and, for expressions, a valid formula; it then writes the
 * control values back into the held rows and updates the file row by row. OnAddEntity seeds one
 * default row in each table for a new entity, and OnDeleteEntity removes them. The tables and the
 * file, part and entity ids are state set by ShowEntity, and the save path, formula check and
 * dialogs depend on it having run first.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCEntityDimOrdinate : UCEntityBase
    {
        public UCEntityDimOrdinate()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because cboTextString only exists once the designer
            // code has created it.
            InitializeComponentVariables();
        }
        /// <summary>
        /// Fills the preset text choices; "&lt;&gt;" is also the TextString that OnAddEntity writes
        /// for a new entity, so a fresh entity matches the first preset.
        /// </summary>
        public void InitializeComponentVariables()
        {
            //textString集合
            cboTextString.Items.Add("<>");
            cboTextString.Items.Add("100");
            cboTextString.Items.Add("200");
            cboTextString.Items.Add("300");
            cboTextString.Items.Add("400");
            cboTextString.Items.Add("500");
            cboTextString.Items.Add("600");
            cboTextString.Items.Add("700");
        }
        /// <summary>
        /// Set only by ShowEntity; SaveEntity does nothing while it or its entityRow is null, and
        /// baseSaveEntity takes the file name for every update from it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        /// <summary>
        /// A single calculator is reused; CheckFilterExpress reassigns its file, part and formula
        /// before each check, so no earlier formula carries over.
        /// </summary>
        private CalculatorHelper _calculatorHelper = new CalculatorHelper();

        /// <summary>
        /// The empty name and -1 ids mean no entity is shown yet; CheckFilterExpress and the
        /// double-click filter both stop while spbFile is empty or partId is negative.
        /// </summary>
        private string spbFile = string.Empty;
        private int partId = -1;
        private int entityId = -1;
        private int entityType = -1;
        /// <summary>
        /// When loaded, each table should hold exactly one row for the current entity; the
        /// Rows.Count == 1 guards in loading and saving skip a table holding zero or several rows.
        /// </summary>
        private ZWEnt_DimOrdinateDataTable dtOrdinate = new ZWEnt_DimOrdinateDataTable();  //特征点标注
        private ZWEnt_DimCommonTextDataTable dtDimCommonText = new ZWEnt_DimCommonTextDataTable();  //通用标注文字
        private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle = new ZWEnt_DimCommonStyleDataTable();  //通用标注样式

        //spb文件名
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }
        //部件ID
        public int PartId
        {
            get { return partId; }
            set { partId = value; }
        }
        //实体ID
        public int EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }
        //实体类型
        public int EntityType
        {
            get { return entityType; }
            set { entityType = value; }
        }
        //标注特征点
        public ZWEnt_DimOrdinateDataTable DtOrdinate
        {
            get { return dtOrdinate; }
            set { dtOrdinate = value; }
        }
        //通用标注文字
        public ZWEnt_DimCommonTextDataTable DtDimCommonText
        {
            get { return dtDimCommonText; }
            set { dtDimCommonText = value; }
        }
        //通用标注样式
        public ZWEnt_DimCommonStyleDataTable DtDimCommonStyle
        {
            get { return dtDimCommonStyle; }
            set { dtDimCommonStyle = value; }
        }

        #region 显示实体数据 ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        /// <summary>
        /// 显示实体数据
        /// </summary>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;

                // These ids are kept for later use by the formula check, the filter dialog and the
                // style dialog, which run after ShowEntity returns.
                SPBFile = entityNodeInfo.fileNameSPB;
                partId = entityNodeInfo.entityRow.PartID;
                entityId = entityNodeInfo.entityRow.EntityID;
                EntityType = entityNodeInfo.entityRow.EntityType;

                //points
                var dt = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                // Only the defining-point picker is filled from the points tree; the other three
                // are built from its TreeView, so FillPoints has to run before the Clone calls.
                cboDefiningPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dt);
                cboOrigin.Clone(cboDefiningPoint.TreeView);
                cboLeaderEndPoint.Clone(cboDefiningPoint.TreeView);
                cboTextPosition.Clone(cboDefiningPoint.TreeView);

                // Clearing first stops repeated ShowEntity calls from piling up duplicate items;
                // index 0 is X and 1 is Y, so a stored useXYAxis of 1 selects "Y" here and is
                // written back as 1 on save.
                cboUseXYAxis.Items.Clear();
                cboUseXYAxis.Items.Add("X");
                cboUseXYAxis.Items.Add("Y");

                DtOrdinate = SPBHelper.GetEntityDimOrdinate(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // The controls are loaded only from a single row; if zero or several rows come
                // back, they keep whatever the previous entity left in them.
                if (DtOrdinate != null && DtOrdinate.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimOrdinateRow row in DtOrdinate)
                    {
                        //base
                        int DefiningPoint = int.Parse(string.Format("{0}", row[2]));
                        int Origin = int.Parse(string.Format("{0}", row[3]));
                        int LeaderEndPoint = int.Parse(string.Format("{0}", row[4]));
                        int useXYAxis = int.Parse(string.Format("{0}", row[5]));

                        //gui
                        cboDefiningPoint.Text = cboDefiningPoint.GetPointName(DefiningPoint);
                        cboOrigin.Text = cboOrigin.GetPointName(Origin);
                        cboLeaderEndPoint.Text = cboLeaderEndPoint.GetPointName(LeaderEndPoint);
                        cboUseXYAxis.SelectedIndex = useXYAxis;
                    }
                    DtOrdinate = DtOrdinate;
                }
                // The style row is never shown in this control; it is only handed to the style
                // dialog and written back on save.
                DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
                DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimCommonTextRow row in DtDimCommonText)
                    {
                        //base
                        int TextPosition = int.Parse(string.Format("{0}", row[2]));
                        string TextString = string.Format("{0}", row[3]);
                        int isExpression = int.Parse(string.Format("{0}", row[4]));

                        //gui
                        cboTextPosition.Text = cboTextPosition.GetPointName(TextPosition);
                        txtTextString.Text = TextString;
                        chkIsExpression.Checked = (isExpression != 0);
                    }
                    DtDimCommonText = DtDimCommonText;
                }
            }
            catch (Exception ex)
            {
                // Any load failure is shown as the full exception text, leaving whatever controls
                // were already filled in place.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 添加实体数据刷新
        /// <summary>
        /// 添加实体数据
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);
                // Emptying the tables first leaves each with only the new entity's single row, so
                // each Update call below writes just that row.
                DtOrdinate.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();
                ZWEnt_DimOrdinateRow dataRow = DtOrdinate.NewZWEnt_DimOrdinateRow();
                dataRow.PartID = e.entityRow.PartID;
                dataRow.EntityID = e.entityRow.EntityID;
                // New ordinates start with point id 1 for all three points and axis 0, which is
                // the "X" item.
                dataRow.DefiningPoint = 1;
                dataRow.Origin = 1;
                dataRow.LeaderEndPoint = 1;
                dataRow.useXYAxis = 0;
                DtOrdinate.AddZWEnt_DimOrdinateRow(dataRow);
                SPBHelper.UpdateDimOrdinate(e.fileNameSPB, DtOrdinate);

                //通用标注文字
                ZWEnt_DimCommonTextRow dimCommonTextRow = DtDimCommonText.NewZWEnt_DimCommonTextRow();
                dimCommonTextRow.PartID = e.entityRow.PartID;
                dimCommonTextRow.EntityID = e.entityRow.EntityID;
                // The text defaults to "<>" at point 1, not an expression, with no rotation,
                // tolerance, suffix or prefix.
                dimCommonTextRow.TextPosition = 1;
                dimCommonTextRow.TextString = "<>";
                dimCommonTextRow.isExpression = 0;
                dimCommonTextRow.isRotateText = 0;
                dimCommonTextRow.TextRotation = 0F;
                dimCommonTextRow.isHaveTolNo = 0;
                dimCommonTextRow.str_DimTolNo = string.Empty;
                dimCommonTextRow.isHaveTolVal = 0;
                dimCommonTextRow.fTopTol = 0F;
                dimCommonTextRow.fBottomTol = 0F;
                dimCommonTextRow.isHaveFollow = 0;
                dimCommonTextRow.str_DimFollow = string.Empty;
                dimCommonTextRow.str_DimFront = string.Empty;
                dimCommonTextRow.str_TolUnit = string.Empty;
                dimCommonTextRow.isRectText = 0;
                dimCommonTextRow.dimdec = 0;
                dimCommonTextRow.dimtdec = 0;
                DtDimCommonText.AddZWEnt_DimCommonTextRow(dimCommonTextRow);
                SPBHelper.UpdateDimCommonText(e.fileNameSPB, DtDimCommonText);

                //通用标注样式
                ZWEnt_DimCommonStyleRow dimCommonStyleRow = DtDimCommonStyle.NewZWEnt_DimCommonStyleRow();
                dimCommonStyleRow.PartID = e.entityRow.PartID;
                dimCommonStyleRow.EntityID = e.entityRow.EntityID;
                // Marks the style row as ordinate dimension text, left and up justified, with both
                // arrows and both extension lines on.
                dimCommonStyleRow.DimType = (int)CommonValues.WelmedorCommonValues.DIMTEXTTYPE.ORDINATE_TEXT;
                dimCommonStyleRow.iOutIndex = 0;
                dimCommonStyleRow.iInIndex = 0;
                dimCommonStyleRow.isHasLAngle = 0;
                dimCommonStyleRow.dLAngle = 0F;
                dimCommonStyleRow.DimJust = (int)JUSTIFY.LEFT;
                dimCommonStyleRow.DimDad = (int)JUSTIFY.UP;
                dimCommonStyleRow.HasFirstArr = 1;
                dimCommonStyleRow.HasSecondArr = 1;
                dimCommonStyleRow.HasFirstLine = 1;
                dimCommonStyleRow.HasSecondLine = 1;
                DtDimCommonStyle.AddZWEnt_DimCommonStyleRow(dimCommonStyleRow);
                SPBHelper.UpdateDimCommonStyle(e.fileNameSPB, DtDimCommonStyle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 删除实体数据刷新数据
        /// <summary>
        /// 删除实体数据刷新数据
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);
                //删除
                SPBHelper.DeleteDimOrdinate(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonText(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonStyle(e.fileNameSPB, e.entityRow);
                DtOrdinate.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 保存实体数据刷新数据
        /// <summary>
        /// 保存实体数据刷新数据
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);
                // Shares the check-then-save path with SaveEntity; SaveEntity also returns early
                // when no entity has been shown.
                if (!this.baseCheck())
                {
                    return;
                }
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 保存实体数据
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                    return;

                if (!this.baseCheck())
                {
                    return;
                }
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        //基础检查
        private bool baseCheck()
        {
            // Checks stop at the first empty field and show one generic message, so the user gets
            // the same text whatever is missing; the axis box is empty until an item is selected.
            if (cboDefiningPoint.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboOrigin.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboLeaderEndPoint.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboUseXYAxis.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboTextPosition.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (txtTextString.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            return true;
        }
        //基础保存实体
        private void baseSaveEntity()
        {
            // When the expression box is ticked and the formula fails, the method returns before
            // any table is touched, so none of the fields, points included, are saved.
            if (chkIsExpression.Checked)
            {
                if (!this.CheckFilterExpress())
                {
                    return;
                }
            }

            if (DtOrdinate != null && DtOrdinate.Rows.Count == 1)
            {
                foreach (ZWEnt_DimOrdinateRow row in DtOrdinate)
                {
                    // Display names are turned back into point ids against each picker's own tree.
                    row.DefiningPoint = cboDefiningPoint.GetPointId(cboDefiningPoint.Text);
                    row.Origin = cboOrigin.GetPointId(cboOrigin.Text);
                    row.LeaderEndPoint = cboLeaderEndPoint.GetPointId(cboLeaderEndPoint.Text);
                    row.useXYAxis = cboUseXYAxis.SelectedIndex;
                    SPBHelper.UpdateEntityDimOrdinate(entityTreeNodeInfo.fileNameSPB, row);
                }
                // Once the row is written, it is kept, so a second save before ShowEntity
                // reloads writes the latest edits.
                DtOrdinate.AcceptChanges();
            }

            // The style row is written as loaded or as the style dialog left it; the table is then
            // emptied, so a second save without reloading writes no style row.
            if (DtDimCommonStyle != null && DtDimCommonStyle.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonStyleRow row in DtDimCommonStyle)
                {
                    SPBHelper.UpdateEntityDimCommonStyle(entityTreeNodeInfo.fileNameSPB, row);
                }
                DtDimCommonStyle.Clear();
            }

            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow row in dtDimCommonText)
                {
                    // The same three text fields that ShowEntity loaded are copied back; other
                    // columns of the text row are written unchanged.
                    row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                    row.TextString = txtTextString.Text;
                    row.isExpression = chkIsExpression.Checked ? 1 : 0;
                    SPBHelper.UpdateEntityDimCommonText(entityTreeNodeInfo.fileNameSPB, row);
                }
                // Marks the edited text row as unchanged after its update, as is done for the
                // ordinate table.
                DtDimCommonText.AcceptChanges();
            }
        }
        #endregion

        //检查筛选器表达式
        private bool CheckFilterExpress()
        {
            // Fails without a message when no entity is shown or the text is empty, so
            // baseSaveEntity quietly saves nothing.
            if (string.IsNullOrEmpty(spbFile) || partId < 0)
            {
                return false;
            }
            string formula = txtTextString.Text;
            if (string.IsNullOrEmpty(formula))
            {
                return false;
            }
            string errInfo = string.Empty;
            //检查公式有效性
            _calculatorHelper.SPBFile = spbFile;
            _calculatorHelper.PartID = partId;
            _calculatorHelper.Formula = formula;
            // A result of 0 means the formula was rejected; errInfo, filled by reference, is shown
            // and focus returns to the text box for correction.
            if (_calculatorHelper.CheckFormulaParam(ref errInfo) == 0)
            {
                MessageBox.Show(errInfo);
                txtTextString.Focus();
                return false;
            }
            return true;
        }
        #region 标注样式和查找工具
        //标注样式和查找工具
        private void btnDimStyleAndQueryTool_Click(object sender, EventArgs e)
        {
            //数据更新
            DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
            // The text row is reloaded from the file and overlaid with the unsaved control values,
            // so the dialog opens on what the user currently sees, not on the stored text.
            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow row in DtDimCommonText)
                {
                    row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                    row.TextString = txtTextString.Text;
                    row.isExpression = chkIsExpression.Checked ? 1 : 0;
                }
                DtDimCommonText = DtDimCommonText;
            }

            //打开标注文字样式对话框
            var frmDimStyleAndQueryTool = new Welmedor.PartBuilder.Ctrl.frmDimStyleAndQueryTool();
            frmDimStyleAndQueryTool.SPBFile = this.SPBFile;
            frmDimStyleAndQueryTool.PartId = this.PartId;
            frmDimStyleAndQueryTool.EntityId = this.EntityId;
            frmDimStyleAndQueryTool.EntityType = this.EntityType;
            frmDimStyleAndQueryTool.DtDimCommonText = this.DtDimCommonText;
            frmDimStyleAndQueryTool.DtDimCommonStyle = this.DtDimCommonStyle;
            // The dialog is shown only when GetParams succeeds; on OK the tables it returns
            // replace the held ones, become what the next save writes, and column 3 of the first
            // text row goes back into the text box.
            if (frmDimStyleAndQueryTool.GetParams())
            {
                if (frmDimStyleAndQueryTool.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    frmDimStyleAndQueryTool.SetParams();
                    DtDimCommonText = frmDimStyleAndQueryTool.DtDimCommonText;
                    DtDimCommonStyle = frmDimStyleAndQueryTool.DtDimCommonStyle;
                    txtTextString.Text = string.Format("{0}", DtDimCommonText.Rows[0][3]);
                }
            }
        }
        #endregion

        //筛选器
        private void txtTextString_DoubleClick(object sender, EventArgs e)
        {
            // The filter dialog only opens for expressions and for a shown entity; it starts from
            // the current text and replaces it only when closed with OK.
            if (!chkIsExpression.Checked)
            {
                return;
            }
            if (string.IsNullOrEmpty(spbFile) || partId < 0)
            {
                return;
            }
            var frmFilterExp = new Welmedor.PartBuilder.Ctrl.FilterExp.frmFilterExp();
            frmFilterExp.spbFile = spbFile;
            frmFilterExp.partID = partId;
            frmFilterExp.paramType = "1111";
            frmFilterExp.filterExp = txtTextString.Text;
            if (frmFilterExp.ShowParams())
            {
                //打开筛选器表达式
                if (frmFilterExp.ShowDialog() == DialogResult.OK)
                {
                    txtTextString.Text = frmFilterExp.filterExp;
                }
            }
        }

        /// <summary>
        /// The preset list is DropDownList, so choosing an item always overwrites the text box with
        /// one of the preset strings.
        /// </summary>
        private void cboTextString_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtTextString.Text = cboTextString.Text;
        }
    }
}
