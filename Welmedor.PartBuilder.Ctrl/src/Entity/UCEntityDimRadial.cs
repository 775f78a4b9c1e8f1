/*
 * Edits one radial dimension entity of a part through a WinForms user control backed by three
 * typed tables: radial dimension, common dimension text and common dimension style. ShowEntity
 * loads the entity's rows through SPBHelper and fills the point pickers, the radius list and the
 * text controls. The save handlers check the inputs, validate the text as a formula when the
 * expression box is ticked, and write the picker values back row by row. OnAddEntity writes one
 * default row per table, and OnDeleteEntity removes those rows from the file and empties the local
 * tables. The steps that copy values between controls and rows act only on a table holding exactly
 * one row, so ShowEntity or OnAddEntity must fill the tables before a save writes anything.
 */
using System;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Ctrl.FilterExp;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// ShowEntity sets the file name and the part, entity and type ids. Until then spbFile stays
    /// empty and partId stays -1, and the formula check and the expression editor test for exactly
    /// those values before doing any work.
    /// </summary>
    public class UCEntityDimRadial : UCEntityBase
    {
        // 节点信息
        private EntityTreeNodeInfo entityTreeNodeInfo;
        // 计算公式处理帮助
        private CalculatorHelper _calculatorHelper = new CalculatorHelper();

        // 零件文件名
        private string spbFile = string.Empty;

        /// <summary>
        /// 零件文件名
        /// </summary>
        public string SPBFile
        {
            set
            {
                spbFile = value;
            }
            get
            {
                return spbFile;
            }
        }

        // 零件ID
        private int partId = -1;

        /// <summary>
        /// 零件ID
        /// </summary>
        public int PartId
        {
            set
            {
                partId = value;
            }
            get
            {
                return partId;
            }
        }

        // 实体ID
        private int entityId = -1;

        /// <summary>
        /// 实体ID
        /// </summary>
        public int EntityId
        {
            set
            {
                entityId = value;
            }
            get
            {
                return entityId;
            }
        }

        // 实体类型
        private int entityType = -1;

        /// <summary>
        /// 实体类型
        /// </summary>
        public int EntityType
        {
            set
            {
                entityType = value;
            }
            get
            {
                return entityType;
            }
        }
        // 表：2017.08 径向尺寸标注表
        private ZWEnt_DimRadialDataTable dtRadial = new ZWEnt_DimRadialDataTable();

        /// <summary>
        /// 表：2017.08 径向尺寸标注表
        /// </summary>
        public ZWEnt_DimRadialDataTable DtRadial
        {
            set
            {
                dtRadial = value;
            }
            get
            {
                return dtRadial;
            }
        }
        // 表：2017.09 公共尺寸标注文字表
        private ZWEnt_DimCommonTextDataTable dtDimCommonText = new ZWEnt_DimCommonTextDataTable();

        /// <summary>
        /// 表：2017.09 公共尺寸标注文字表
        /// </summary>
        public ZWEnt_DimCommonTextDataTable DtDimCommonText
        {
            set
            {
                dtDimCommonText = value;
            }
            get
            {
                return dtDimCommonText;
            }
        }
        // 表：2017.10 公共尺寸标注风格表
        private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle = new ZWEnt_DimCommonStyleDataTable();

        /// <summary>
        /// 表：2017.10 公共尺寸标注风格表
        /// </summary>
        public ZWEnt_DimCommonStyleDataTable DtDimCommonStyle
        {
            set
            {
                dtDimCommonStyle = value;
            }
            get
            {
                return dtDimCommonStyle;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCEntityDimRadial()
        {
            InitializeComponent();
            // This runs after InitializeComponent because cboTextString only exists once the
            // designer code has created it.
            InitializeComponentVariables();
        }

        /// <summary>
        /// 初始化二次开发的控件及变量
        /// </summary>
        public void InitializeComponentVariables()
        {
            // The first preset "<>" is the same text that OnAddEntity writes as the default
            // TextString. The numeric presets follow it in ascending order.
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
        /// 从零件结构树窗口传递参数
        /// </summary>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            // The pickers are filled before their Text or SelectedIndex is set, because
            // GetPointName and GetSelectIndex look values up in the lists just filled.
            // cboTextPosition is cloned from cboCenterPoint's tree, so it can only be cloned after
            // the center point picker has been filled. The style table is loaded last and is bound
            // to no control; it is only passed to the style dialog and written back on save.
            try
            {
                // 父类显示实体
                base.ShowEntity(entityNodeInfo);

                // 保存节点信息
                entityTreeNodeInfo = entityNodeInfo;

                // 零件文件名
                SPBFile = entityNodeInfo.fileNameSPB;
                // 零件ID
                partId = entityNodeInfo.entityRow.PartID;
                // 实体ID
                entityId = entityNodeInfo.entityRow.EntityID;
                // 实体类型
                EntityType = entityNodeInfo.entityRow.EntityType;

                // 表：2007 零件点树结构表
                ZWPartPointsTreeDataTable dtPartPointsTree = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                // 标注的中心点
                cboCenterPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dtPartPointsTree);
                // 绑定标注的半径
                cboRadius.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);

                // 标注文字位置
                cboTextPosition.Clone(cboCenterPoint.TreeView);
                // 表：2017.08 径向尺寸标注表
                DtRadial = SPBHelper.GetEntityDimRadial(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // Values are applied only when exactly one row comes back. With zero rows or
                // several rows the pickers keep whatever they showed before.
                if (DtRadial != null && DtRadial.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimRadialRow row in DtRadial.Rows)
                    {
                        // Columns are read by index: 2 is the center point id and 3 is the radius
                        // id. A DBNull value formats to an empty string, int.Parse then throws,
                        // and the catch below shows the exception.
                        int centerPoint = int.Parse(string.Format("{0}", row[2]));
                        int radius = int.Parse(string.Format("{0}", row[3]));
                        // 标注的中心点
                        cboCenterPoint.Text = cboCenterPoint.GetPointName(centerPoint);
                        // 标注的半径
                        cboRadius.SelectedIndex = cboRadius.GetSelectIndex(radius);
                    }
                    dtRadial = DtRadial;
                }
                // 表：2017.09 公共尺寸标注文字表
                DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // The same one-row rule applies here. Columns 2, 3 and 4 hold the text position
                // id, the dimension text and the expression flag.
                if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
                {
                    foreach (ZWEnt_DimCommonTextRow row in DtDimCommonText.Rows)
                    {
                        int textPosition = int.Parse(string.Format("{0}", row[2]));
                        string dimTextString = string.Format("{0}", row[3]);
                        int isExpression = int.Parse(string.Format("{0}", row[4]));
                        cboTextPosition.Text = cboTextPosition.GetPointName(textPosition);
                        txtTextString.Text = dimTextString;
                        // Any nonzero flag ticks the box, not only 1.
                        chkIsExpression.Checked = (isExpression != 0);
                    }
                    dtDimCommonText = DtDimCommonText;
                }
                // 表：2017.10 公共尺寸标注风格表
                DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
            }
            catch (Exception ex)
            {
                // A failure part way through leaves the controls filled up to the failing step and
                // shows the full exception text.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 添加实体后的处理
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // 父类添加实体后的处理
                base.OnAddEntity(sender, e);

                // Clearing first guarantees each table ends up with exactly the one new row, which
                // the Rows.Count == 1 checks in the save code depend on.
                DtRadial.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();
                // 径向尺寸标注表
                ZWEnt_DimRadialRow dimRadialRow = DtRadial.NewZWEnt_DimRadialRow();
                dimRadialRow.PartID = e.entityRow.PartID;
                dimRadialRow.EntityID = e.entityRow.EntityID;
                // New entities start with center point id 1 and radius id 0. These stay in the
                // file until a save writes the picker selections.
                dimRadialRow.CenterPoint = 1;
                dimRadialRow.Radius = 0;
                DtRadial.AddZWEnt_DimRadialRow(dimRadialRow);
                // Each table is written to the file right after its row is added. If a later table
                // fails, the earlier ones stay written and the catch only shows the message.
                SPBHelper.UpdateDimRadial(e.fileNameSPB, DtRadial);

                // 公共尺寸标注文字表
                ZWEnt_DimCommonTextRow dimCommonTextRow = DtDimCommonText.NewZWEnt_DimCommonTextRow();
                dimCommonTextRow.PartID = e.entityRow.PartID;
                dimCommonTextRow.EntityID = e.entityRow.EntityID;
                // Text position id 1 and TextString "<>" are the initial text values. All
                // tolerance, prefix, suffix and decimal fields start at zero or empty.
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
                DtDimCommonText.AddZWEnt_DimCommonTextRow(dimCommonTextRow);
                SPBHelper.UpdateDimCommonText(e.fileNameSPB, DtDimCommonText);

                // 公共尺寸标注风格表
                ZWEnt_DimCommonStyleRow dimCommonStyleRow = DtDimCommonStyle.NewZWEnt_DimCommonStyleRow();
                dimCommonStyleRow.PartID = e.entityRow.PartID;
                dimCommonStyleRow.EntityID = e.entityRow.EntityID;
                // The style row marks this as radial dimension text, justified left and up, with
                // both arrows and both extension lines switched on.
                dimCommonStyleRow.DimType = (int)CommonValues.WelmedorCommonValues.DIMTEXTTYPE.RADIAL_TEXT;
                dimCommonStyleRow.iOutIndex = 0;
                dimCommonStyleRow.iInIndex = 0;
                dimCommonStyleRow.isHasLAngle = 0;
                dimCommonStyleRow.dLAngle = 0;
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
                // Errors while adding are shown as the full exception text.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 删除实体后的处理
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // 父类删除实体后的处理
                base.OnDeleteEntity(sender, e);

                // Rows are removed from the file first and the local tables are emptied
                // afterwards. A later save then finds zero rows and writes nothing.
                SPBHelper.DeleteDimRadial(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonText(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonStyle(e.fileNameSPB, e.entityRow);
                DtRadial.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存实体前的处理
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // 父类保存实体前的处理
                base.OnSaveEntity(sender, e);

                // When validation fails, the user sees a message and nothing is written. Any
                // exception during the save is shown as the full exception text.
                if (!baseCheck())
                {
                    return;
                }
                // This follows the same validate-then-write path as SaveEntity.
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        ///保存实体 
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // baseSaveEntity reads entityTreeNodeInfo.fileNameSPB, so nothing is saved until
                // ShowEntity has stored a node with an entity row. In that case the method returns
                // without any message.
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                if (!baseCheck())
                {
                    return;
                }
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The center point, the text position and the dimension text must all be non-empty. The
        /// check stops at the first empty one and shows the shared entity error message. The radius
        /// is not checked.
        /// </summary>
        private bool baseCheck()
        {
            if (cboCenterPoint.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboTextPosition.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (txtTextString.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            return true;
        }

        private void baseSaveEntity()
        {
            // The formula check runs only when the expression box is ticked. If it fails, the
            // method returns before any of the three tables is written.
            if (chkIsExpression.Checked)
            {
                if (!CheckFilterExpress())
                {
                    return;
                }
            }

            // The radial row takes its ids from the current picker selections. Each table keeps
            // its row after it is written, so a second save without reloading through ShowEntity
            // writes the current values again.
            if (DtRadial != null && DtRadial.Rows.Count == 1)
            {
                foreach (ZWEnt_DimRadialRow row in DtRadial.Rows)
                {
                    // The point name shown in the picker is turned back into its id. The radius id
                    // comes from the selected list entry.
                    row.CenterPoint = cboCenterPoint.GetPointId(cboCenterPoint.Text);
                    row.Radius = cboRadius.GetSelectId();
                    SPBHelper.UpdateEntityDimRadial(entityTreeNodeInfo.fileNameSPB, row);
                }
                // AcceptChanges marks the rows as unchanged after they have been written one by
                // one through UpdateEntityDimRadial.
                DtRadial.AcceptChanges();
            }

            // The style row is written unchanged from the UI. Its values come from the load in
            // ShowEntity or from the style dialog's result.
            if (DtDimCommonStyle != null && DtDimCommonStyle.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonStyleRow row in DtDimCommonStyle.Rows)
                {
                    SPBHelper.UpdateEntityDimCommonStyle(entityTreeNodeInfo.fileNameSPB, row);
                }
                DtDimCommonStyle.AcceptChanges();
            }

            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
            {
                // The field dtDimCommonText and the property DtDimCommonText refer to the same
                // table object, so this loop walks the rows checked just above.
                foreach (ZWEnt_DimCommonTextRow row in dtDimCommonText.Rows)
                {
                    row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                    row.TextString = txtTextString.Text;
                    row.isExpression = chkIsExpression.Checked ? 1 : 0;
                    SPBHelper.UpdateEntityDimCommonText(entityTreeNodeInfo.fileNameSPB, row);
                }
                DtDimCommonText.AcceptChanges();
            }

        }

        /// <summary>
        /// 测试公式参数的合法性
        /// </summary>
        private bool CheckFilterExpress()
        {
            // With no file or part loaded (an empty name or an id of -1), or with empty text, the
            // method returns false without a message, so the save stops without telling the user.
            if (string.IsNullOrEmpty(spbFile) || partId < 0)
            {
                return false;
            }
            string expression = txtTextString.Text;
            if (string.IsNullOrEmpty(expression))
            {
                return false;
            }
            string message = string.Empty;
            _calculatorHelper.SPBFile = spbFile;
            _calculatorHelper.PartID = partId;
            _calculatorHelper.Formula = expression;
            // A return value of 0 from CheckFormulaParam means the formula failed. The message
            // passed by ref holds the reason, which is shown before focus goes back to the text
            // box.
            if (_calculatorHelper.CheckFormulaParam(ref message) == 0)
            {
                System.Windows.Forms.MessageBox.Show(message);
                txtTextString.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置标注风格及查询工具
        /// </summary>
        private void btnDimStyleAndQueryTool_Click(object sender, EventArgs e)
        {
            // 公共尺寸标注文字表
            DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
            // 将用户界面的标注数据保存到数据集中
            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
            {
                // The current control values are copied into a freshly loaded text table, so the
                // dialog sees edits that have not been saved. Nothing is written to the file here.
                foreach (ZWEnt_DimCommonTextRow row in DtDimCommonText.Rows)
                {
                    row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                    row.TextString = txtTextString.Text;
                    row.isExpression = chkIsExpression.Checked ? 1 : 0;
                }
                DtDimCommonText = DtDimCommonText;
            }
            // 标注风格和查询工具界面
            frmDimStyleAndQueryTool frmDimStyle = new frmDimStyleAndQueryTool();
            // 零件文件名
            frmDimStyle.SPBFile = SPBFile;
            // 零件ID
            frmDimStyle.PartId = PartId;
            // 实体ID
            frmDimStyle.EntityId = EntityId;
            // 实体类型
            frmDimStyle.EntityType = EntityType;
            // 表：2017.09 公共尺寸标注文字表
            frmDimStyle.DtDimCommonText = DtDimCommonText;
            // 表：2017.10 公共尺寸标注风格表
            frmDimStyle.DtDimCommonStyle = DtDimCommonStyle;
            // The dialog opens only if GetParams succeeds. Its tables are taken back only on OK,
            // after SetParams has moved the dialog's values into them.
            if (frmDimStyle.GetParams())
            {
                if (frmDimStyle.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    frmDimStyle.SetParams();
                    DtDimCommonText = frmDimStyle.DtDimCommonText;
                    DtDimCommonStyle = frmDimStyle.DtDimCommonStyle;
                    // Column 3 of the first text row holds the dimension text, the same column
                    // ShowEntity reads, so the text box shows any change made in the dialog.
                    txtTextString.Text = string.Format("{0}", DtDimCommonText.Rows[0][3]);
                }
            }
        }
        /// <summary>
        /// 编辑表达式
        /// </summary>
        private void txtTextString_DoubleClick(object sender, EventArgs e)
        {
            // The formula editor opens on a double-click only when the expression box is ticked
            // and an entity's file and part id are known.
            if (!chkIsExpression.Checked)
            {
                return;
            }
            if (string.IsNullOrEmpty(spbFile) || partId < 0)
            {
                return;
            }
            frmFilterExp frmFilterExp = new frmFilterExp();
            frmFilterExp.spbFile = spbFile;
            frmFilterExp.partID = partId;
            // The type string is passed to the editor unchanged.
            frmFilterExp.paramType = "1111";
            frmFilterExp.filterExp = txtTextString.Text;
            if (frmFilterExp.ShowParams())
            {
               if( frmFilterExp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The text is replaced only when the editor closes with OK.
                    txtTextString.Text = frmFilterExp.filterExp;
                }
            }
        }
        /// <summary>
        /// 标注数值选择
        /// </summary>
        private void cboTextString_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a preset replaces anything typed in the text box. Because the list is
            // DropDownList, only the preset values can be chosen here.
            txtTextString.Text = cboTextString.Text;
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityDimRadial));
            this.cboRadius = new CompStructureCombox(this.components);
            this.txtTextString = new System.Windows.Forms.TextBox();
            this.cboTextPosition = new CompPointsTreeviewCombox(this.components);
            this.cboCenterPoint = new CompPointsTreeviewCombox(this.components);
            this.chkIsExpression = new System.Windows.Forms.CheckBox();
            this.cboTextString = new System.Windows.Forms.ComboBox();
            this.lblDimensionText = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.btnDimStyleAndQueryTool = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cboRadius
            // 
            resources.ApplyResources(this.cboRadius, "cboRadius");
            this.cboRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRadius.FormattingEnabled = true;
            this.cboRadius.Name = "cboRadius";
            // 
            // txtTextString
            // 
            resources.ApplyResources(this.txtTextString, "txtTextString");
            this.txtTextString.Name = "txtTextString";
            this.txtTextString.DoubleClick += new System.EventHandler(this.txtTextString_DoubleClick);
            // 
            // cboTextPosition
            // 
            resources.ApplyResources(this.cboTextPosition, "cboTextPosition");
            this.cboTextPosition.FormattingEnabled = true;
            this.cboTextPosition.Name = "cboTextPosition";
            this.cboTextPosition.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboTextPosition.PointFilter")));
            this.cboTextPosition.PointName = "";
            this.cboTextPosition.RootName = null;
            // 
            // cboCenterPoint
            // 
            resources.ApplyResources(this.cboCenterPoint, "cboCenterPoint");
            this.cboCenterPoint.FormattingEnabled = true;
            this.cboCenterPoint.Name = "cboCenterPoint";
            this.cboCenterPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboCenterPoint.PointFilter")));
            this.cboCenterPoint.PointName = "";
            this.cboCenterPoint.RootName = null;
            // 
            // chkIsExpression
            // 
            resources.ApplyResources(this.chkIsExpression, "chkIsExpression");
            this.chkIsExpression.Name = "chkIsExpression";
            this.chkIsExpression.UseVisualStyleBackColor = true;
            // 
            // cboTextString
            // 
            resources.ApplyResources(this.cboTextString, "cboTextString");
            this.cboTextString.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextString.FormattingEnabled = true;
            this.cboTextString.Name = "cboTextString";
            this.cboTextString.SelectedIndexChanged += new System.EventHandler(this.cboTextString_SelectedIndexChanged);
            // 
            // lblDimensionText
            // 
            resources.ApplyResources(this.lblDimensionText, "lblDimensionText");
            this.lblDimensionText.Name = "lblDimensionText";
            // 
            // lbllabel4
            // 
            resources.ApplyResources(this.lbllabel4, "lbllabel4");
            this.lbllabel4.Name = "lbllabel4";
            // 
            // lbllabel2
            // 
            resources.ApplyResources(this.lbllabel2, "lbllabel2");
            this.lbllabel2.Name = "lbllabel2";
            // 
            // lbllabel1
            // 
            resources.ApplyResources(this.lbllabel1, "lbllabel1");
            this.lbllabel1.Name = "lbllabel1";
            // 
            // btnDimStyleAndQueryTool
            // 
            resources.ApplyResources(this.btnDimStyleAndQueryTool, "btnDimStyleAndQueryTool");
            this.btnDimStyleAndQueryTool.Name = "btnDimStyleAndQueryTool";
            this.btnDimStyleAndQueryTool.UseVisualStyleBackColor = true;
            this.btnDimStyleAndQueryTool.Click += new System.EventHandler(this.btnDimStyleAndQueryTool_Click);
            // 
            // UCEntityDimRadial
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboRadius);
            this.Controls.Add(this.txtTextString);
            this.Controls.Add(this.cboTextPosition);
            this.Controls.Add(this.cboCenterPoint);
            this.Controls.Add(this.chkIsExpression);
            this.Controls.Add(this.cboTextString);
            this.Controls.Add(this.lblDimensionText);
            this.Controls.Add(this.lbllabel4);
            this.Controls.Add(this.lbllabel2);
            this.Controls.Add(this.lbllabel1);
            this.Controls.Add(this.btnDimStyleAndQueryTool);
            this.Name = "UCEntityDimRadial";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// cboCenterPoint and cboTextPosition both list the part's points: ShowEntity fills the
        /// first and clones its tree into the second. Selections are stored as point names and
        /// turned into ids only when saving.
        /// </summary>
        private CompStructureCombox cboRadius;
        private System.Windows.Forms.TextBox txtTextString;
        private CompPointsTreeviewCombox cboTextPosition;
        private CompPointsTreeviewCombox cboCenterPoint;
        private System.Windows.Forms.CheckBox chkIsExpression;
        private System.Windows.Forms.ComboBox cboTextString;
        private System.Windows.Forms.Label lblDimensionText;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.Button btnDimStyleAndQueryTool;
    }
}
