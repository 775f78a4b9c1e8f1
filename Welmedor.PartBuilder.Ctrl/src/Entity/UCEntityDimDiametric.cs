/*
 * Edits a diametric dimension entity of a part by loading three data tables (diametric geometry,
 * dimension text and dimension style) for the selected tree node, showing their values in combo
 * boxes, a text box and a check box, and writing edits back to the SPB model file. ShowEntity has
 * to run before a save, because it fills the point and structure combos, stores the node info and
 * loads the tables that baseSaveEntity updates. OnAddEntity writes one default row to each table,
 * and OnDeleteEntity removes the entity's rows from the file. Both of these clear the in-memory
 * tables. When the expression box is ticked, the dimension text can be composed in an expression
 * dialog and is checked as a formula through CalculatorHelper before saving.
 */
using System;
using System.Windows.Forms;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCEntityDimDiametric : UCEntityBase
    {
        // 参数计算辅助类
        private CalculatorHelper _calculatorHelper = new CalculatorHelper();

        // 节点实体键值
        private EntityTreeNodeInfo entityTreeNodeInfo = null;

        // 圆直径标注 - 数据集
        private ZWEnt_DimDiametricDataTable dtDiametric = new ZWEnt_DimDiametricDataTable();
        /// <summary>
        /// Holds the diametric row of the current entity. ShowEntity and baseSaveEntity only act on
        /// it when it has exactly one row.
        /// </summary>
        public ZWEnt_DimDiametricDataTable DtDiametric
        {
            get { return dtDiametric; }
            set { dtDiametric = value; }
        }

        // 标注文字 - 数据集 
        private ZWEnt_DimCommonTextDataTable dtDimCommonText = new ZWEnt_DimCommonTextDataTable();
        public ZWEnt_DimCommonTextDataTable DtDimCommonText
        {
            get { return dtDimCommonText; }
            set { dtDimCommonText = value; }
        }

        // 标注样式 - 数据集
        private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle = new ZWEnt_DimCommonStyleDataTable();
        public ZWEnt_DimCommonStyleDataTable DtDimCommonStyle
        {
            get { return dtDimCommonStyle; }
            set { dtDimCommonStyle = value; }
        }

        // 模型文件(*.SPB)
        private string spbFile = string.Empty;
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        // 当前零件ID
        private int partId = -1;
        /// <summary>
        /// A part id of -1 means no part is loaded. CheckFilterExpress and the text double-click
        /// handler do nothing while this is negative or the SPB file name is empty.
        /// </summary>
        public int PartId
        {
            get { return partId; }
            set { partId = value; }
        }

        // 当前零件图形实体ID
        private int entityId = -1;
        public int EntityId
        {
            get { return entityId; }
            set { entityId = value; }
        }

        // 当前零件图形类型
        private int entityType = -1;
        public int EntityType
        {
            get { return entityType; }
            set { entityType = value; }
        }

        /// <summary>
        /// 类构造函数
        /// </summary>
        public UCEntityDimDiametric()
        {
            // InitializeComponent must run first, because InitializeComponentVariables adds items
            // to cboTextString, which it creates.
            InitializeComponent();

            InitializeComponentVariables();
        }

        /// <summary>
        /// 初始化界面参数变量
        /// </summary>
        public void InitializeComponentVariables()
        {
            // Selecting any of these presets copies it into txtTextString through
            // cboTextString_SelectedIndexChanged. "<>" is also the default TextString that
            // OnAddEntity stores for a new entity.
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
        /// 选中节点
        /// </summary>
        /// <param name="entityNodeInfo">Entity tree node info</param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                // The node info is kept here because baseSaveEntity later takes the SPB file name
                // from it, and SaveEntity refuses to save while it is null.
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;

                this.SPBFile = entityNodeInfo.fileNameSPB;
                this.partId = entityNodeInfo.entityRow.PartID;
                this.entityId = entityNodeInfo.entityRow.EntityID;
                this.EntityType = entityNodeInfo.entityRow.EntityType;

                // 填充点列表
                cboCenterPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, 
                    entityNodeInfo.fileNameSPB, 
                    entityNodeInfo.entityRow.PartID);

                // Fills the radius list with the part's structure parameters, so the stored radius
                // id read below can be turned into a list index by GetSelectIndex.
                cboRadius.FillStructureParams(entityNodeInfo.fileNameSPB,
                     entityNodeInfo.entityRow.PartID);

                // Copies the center point combo's tree, so both combos offer the same points. It
                // runs after FillPoints so the copied tree already holds the part's points.
                cboTextPosition.Clone(cboCenterPoint.TreeView);

                // 圆直径标注 - 数据集
                this.DtDiametric = SPBHelper.GetEntityDimDiametric(entityNodeInfo.fileNameSPB,
                    entityNodeInfo.entityRow);

                // Controls are only filled when exactly one row is found. With zero or several
                // rows they keep whatever they showed before.
                if (null != this.DtDiametric && this.DtDiametric.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimDiametricRow dr in this.DtDiametric)
                    {
                        // Columns are read by index: column 2 holds the center point id and column
                        // 3 the radius id. A DBNull value formats as an empty string, so int.Parse
                        // throws and the catch below shows the error.
                        int iCenterPoint = int.Parse(string.Format("{0}", dr[2]));
                        int iRadius = int.Parse(string.Format("{0}", dr[3]));

                        // Stored ids are turned into display values here. baseSaveEntity turns
                        // them back with GetPointId and GetSelectId.
                        cboCenterPoint.Text = this.cboCenterPoint.GetPointName(iCenterPoint);
                        cboRadius.SelectedIndex = cboRadius.GetSelectIndex(iRadius);             
                    }

                    this.DtDiametric = this.DtDiametric;
                }

                // 标注文字-数据集
                this.DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
                this.DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB,
                    entityNodeInfo.entityRow);

                // The text row is read the same way: column 2 is the text position id, column 3
                // the text string and column 4 the expression flag. Any nonzero flag ticks the
                // box; for example, a stored 2 shows as ticked and is saved back as 1.
                if (null != this.DtDimCommonText && this.DtDimCommonText.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimCommonTextRow dr in this.dtDimCommonText)
                    {
                        int iTextPosition = int.Parse(string.Format("{0}", dr[2]));
                        string sTextString = string.Format("{0}", dr[3]);
                        int iIsExpression = int.Parse(string.Format("{0}", dr[4]));

                        cboTextPosition.Text = this.cboTextPosition.GetPointName(iTextPosition);
                        txtTextString.Text = sTextString;
                        chkIsExpression.Checked = (0 == iIsExpression) ? false : true;
                    }

                    this.DtDimCommonText = this.DtDimCommonText;
                }
            }
            catch (Exception msg)
            {
                // Any exception, including a failed parse, is shown as full text, and the controls
                // stay only partly filled.
                MessageBox.Show(msg.ToString());
            }
        }

        /// <summary>
        /// event - OnAddEntity
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EntityEventArg object</param>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // After the base handler, the three tables are cleared so that each holds only the
                // new entity's row, because every update call below receives a whole table.
                base.OnAddEntity(sender, e);

                // 清除标注 - 圆直径标注
                this.DtDiametric.Clear();

                // 清除标注 - 标注文字
                this.DtDimCommonText.Clear();

                // 清除标注 - 标注样式
                this.DtDimCommonStyle.Clear();
                    
                // 圆直径标注 - 数据集
                ZWEnt_DimDiametricRow dr = DtDiametric.NewZWEnt_DimDiametricRow();
                dr.PartID = e.entityRow.PartID;
                dr.EntityID = e.entityRow.EntityID;
                // These are the defaults of a new entity. The text row starts at position 1 with
                // the "<>" text, and every flag and tolerance starts at zero or empty.
                dr.CenterPoint = 1;
                dr.Radius = 0;
                DtDiametric.AddZWEnt_DimDiametricRow(dr);

                // Each table is written right after its row is added. If a later table fails, the
                // earlier ones are already stored and only the message box reports it.
                SPBHelper.UpdateDimDiametric(e.fileNameSPB, DtDiametric);

                // 标注文字
                ZWEnt_DimCommonTextRow drText = DtDimCommonText.NewZWEnt_DimCommonTextRow();
                drText.PartID = e.entityRow.PartID;
                drText.EntityID = e.entityRow.EntityID;
                drText.TextPosition = 1;
                drText.TextString = "<>";
                drText.isExpression = 0;
                drText.isRotateText = 0;
                drText.TextRotation = 0;
                drText.isHaveTolNo = 0;
                drText.str_DimTolNo = string.Empty;
                drText.isHaveTolVal = 0;
                drText.fTopTol = 0;
                drText.fBottomTol = 0;
                drText.isHaveFollow = 0;
                drText.str_DimFollow = string.Empty;
                drText.str_DimFront = string.Empty;
                drText.str_TolUnit = string.Empty;
                drText.isRectText = 0;
                drText.dimdec = 0;
                drText.dimtdec = 0;
                DtDimCommonText.AddZWEnt_DimCommonTextRow(drText);
                SPBHelper.UpdateDimCommonText(e.fileNameSPB, DtDimCommonText);

                ZWEnt_DimCommonStyleRow drStyle = DtDimCommonStyle.NewZWEnt_DimCommonStyleRow();
                drStyle.PartID = e.entityRow.PartID;
                drStyle.EntityID = e.entityRow.EntityID;
                // The style row marks the dimension as diametric text with left and up
                // justification, and turns on both arrows and both extension lines (value 1).
                drStyle.DimType = (int)CommonValues.WelmedorCommonValues.DIMTEXTTYPE.DIAMETTRIC_TEXT;
                drStyle.iOutIndex = 0;
                drStyle.iInIndex = 0;
                drStyle.isHasLAngle = 0;
                drStyle.dLAngle = 0;
                drStyle.DimJust = (int)JUSTIFY.LEFT;
                drStyle.DimDad = (int)JUSTIFY.UP;
                drStyle.HasFirstArr = 1;
                drStyle.HasSecondArr = 1;
                drStyle.HasFirstLine = 1;
                drStyle.HasSecondLine = 1;
                DtDimCommonStyle.AddZWEnt_DimCommonStyleRow(drStyle);
                SPBHelper.UpdateDimCommonStyle(e.fileNameSPB, DtDimCommonStyle);
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }

        /// <summary>
        /// event - OnDeleteEntity
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EntityEventArg object</param>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // File rows are deleted before the local tables are cleared, so if a delete
                // throws, the tables keep their rows.
                base.OnDeleteEntity(sender, e);

                SPBHelper.DeleteDimDiametric(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonText(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonStyle(e.fileNameSPB, e.entityRow);

                // 清除标注 - 圆直径标注
                this.DtDiametric.Clear();

                // 清除标注 - 标注文字
                this.DtDimCommonText.Clear();

                // 清除标注 - 标注样式
                this.DtDimCommonStyle.Clear();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }

        /// <summary>
        /// event - OnSaveEntity
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EntityEventArg object</param>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                // ErrCheck
                if (!baseCheck()) return;

                // 方法：保存实体
                baseSaveEntity();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }

        /// <summary>
        /// 保存实体
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // Returns without any message when no node has been shown yet.
                if (null == this.entityTreeNodeInfo || null == this.entityTreeNodeInfo.entityRow)
                    return;

                // ErrCheck
                if (!baseCheck()) return;

                // 方法：保存实体
                baseSaveEntity();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.ToString());
            }
        }

        /// <summary>
        /// 合法性检查
        /// </summary>
        /// <returns></returns>
        private bool baseCheck()
        {
            // Checks run in order, and the first empty field shows the shared error string and
            // stops. Only emptiness is checked, not whether the text names a known point. The
            // radius combo is not checked.
            if (this.cboCenterPoint.Text == string.Empty)
            {
                MessageBox.Show(Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }
            if (this.cboTextPosition.Text == string.Empty)
            {
                MessageBox.Show(Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }
            if (this.txtTextString.Text == string.Empty)
            {
                MessageBox.Show(Ctrl.Properties.CtrlResources.StringEntityError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存实体
        /// </summary>
        private void baseSaveEntity()
        {
            // 表达式检查
            if (chkIsExpression.Checked == true)
            {
                // The formula check runs before any table is written, so a rejected expression
                // saves nothing.
                if (false == CheckFilterExpress()) return;
            } // eof "if"

            // Each table keeps its row after it is written, so a second save without reloading
            // through ShowEntity writes the current values again.
            if (null != this.DtDiametric && this.DtDiametric.Rows.Count == 1)
            {
                foreach (ZWEnt_DimDiametricRow dr in this.DtDiametric)
                {
                    // Only the diametric and text rows take values from the controls. The style
                    // row below is written as ShowEntity or the style dialog left it.
                    dr.CenterPoint = this.cboCenterPoint.GetPointId(this.cboCenterPoint.Text);
                    dr.Radius = this.cboRadius.GetSelectId();

                    SPBHelper.UpdateEntityDimDiametric(entityTreeNodeInfo.fileNameSPB, dr);
                }

                // AcceptChanges after the per-row writes marks the rows as unchanged in memory.
                this.DtDiametric.AcceptChanges();
            }

            if (null != this.DtDimCommonStyle && this.DtDimCommonStyle.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonStyleRow dr in this.DtDimCommonStyle)
                {
                    SPBHelper.UpdateEntityDimCommonStyle(entityTreeNodeInfo.fileNameSPB, dr);
                }

                this.DtDimCommonStyle.AcceptChanges();
            }

            if (null != this.DtDimCommonText && this.DtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow dr in this.DtDimCommonText)
                {
                    dr.TextPosition = this.cboTextPosition.GetPointId(this.cboTextPosition.Text);
                    dr.TextString = this.txtTextString.Text;
                    dr.isExpression = (chkIsExpression.Checked == true) ? 1 : 0;

                    SPBHelper.UpdateEntityDimCommonText(entityTreeNodeInfo.fileNameSPB, dr);
                }

                this.DtDimCommonText.AcceptChanges();
            }
        }

        /// <summary>
        /// 表达式检查
        /// </summary>
        /// <returns></returns>
        private bool CheckFilterExpress()
        {
            // Returns false without a message when no file or part is set. baseSaveEntity then
            // stops without saving.
            if (string.IsNullOrEmpty(spbFile) || partId < 0)
                return false;

            string strTextExpression = this.txtTextString.Text;
            if (string.IsNullOrEmpty(strTextExpression))
                return false;

            string strErrMsg = string.Empty;
            _calculatorHelper.SPBFile = spbFile;
            _calculatorHelper.PartID = partId;
            _calculatorHelper.Formula = strTextExpression;
            // A result of 0 means the formula failed, and strErrMsg holds the reason through the
            // ref argument. Any other result lets the save go on.
            if (_calculatorHelper.CheckFormulaParam(ref strErrMsg) == 0)
            {
                MessageBox.Show(strErrMsg);

                txtTextString.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 尺寸标注和变量查询工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDimStyleAndQueryTool_Click(object sender, EventArgs e)
        {
            // 获取标注文字数据
            this.DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB,
                entityNodeInfo.entityRow);

            // Copies the current, unsaved control values into the freshly read text rows so the
            // dialog starts from them. Nothing is written to the file here.
            if (null != this.DtDimCommonText && this.DtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow dr in this.DtDimCommonText)
                {
                    dr.TextPosition = this.cboTextPosition.GetPointId(this.cboTextPosition.Text);
                    dr.TextString = this.txtTextString.Text;
                    dr.isExpression = (chkIsExpression.Checked == true) ? 1 : 0;
                }

                this.DtDimCommonText = this.DtDimCommonText;
            }

            frmDimStyleAndQueryTool form = new frmDimStyleAndQueryTool();
            form.SPBFile = this.SPBFile;
            form.PartId = this.PartId;
            form.EntityId = this.EntityId;
            form.EntityType = this.EntityType;
            form.DtDimCommonText = this.DtDimCommonText;
            form.DtDimCommonStyle = this.DtDimCommonStyle;
            // When GetParams returns false, no dialog opens. On OK, both tables are replaced with
            // the form's tables, and the text box is refreshed from column 3 of the first text
            // row, the same text column ShowEntity reads.
            if (form.GetParams())
            {
                if(form.ShowDialog() == DialogResult.OK)
                {
                    form.SetParams();
                    this.DtDimCommonText = form.DtDimCommonText;
                    this.DtDimCommonStyle = form.DtDimCommonStyle;

                    txtTextString.Text = string.Format("{0}", this.DtDimCommonText.Rows[0][3]);
                }
            }
        }

        /// <summary>
        /// 标注尺寸表达式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTextString_DoubleClick(object sender, EventArgs e)
        {
            // The expression dialog opens only when the expression box is ticked and a file and a
            // part are set. Otherwise a double-click does nothing.
            if (false == chkIsExpression.Checked)
                return;

            if (string.IsNullOrEmpty(spbFile) || partId < 0)
                return;

            FilterExp.frmFilterExp form = new FilterExp.frmFilterExp();
            form.spbFile = spbFile;
            form.partID = partId;
            form.paramType = "1111";
            form.filterExp = this.txtTextString.Text;
            // When ShowParams returns false, no dialog opens. Only OK replaces the text with the
            // edited expression.
            if (form.ShowParams())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.txtTextString.Text = form.filterExp;
                }
            }
        }

        /// <summary>
        /// 选择不同的值，则将之赋给标注文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboTextString_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection replaces the typed text entirely. Choosing "<>" puts the default
            // placeholder back.
            this.txtTextString.Text = this.cboTextString.Text;
        }
    }
}
