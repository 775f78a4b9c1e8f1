/*
 * Edits one rotated dimension entity of a part. ShowEntity reads three tables from the SPB file
 * (the rotated dimension, its common text and its common style) and fills the point combos,
 * rotation angle, text and expression flag from them. OnAddEntity writes a default row to each
 * table for a new entity, and OnDeleteEntity removes those rows. OnSaveEntity and SaveEntity both
 * run baseCheck and then baseSaveEntity, which copies the controls back into the loaded rows and
 * writes them. The three table properties are the state these methods share, and a table that does
 * not hold exactly one row is neither shown nor saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 回旋类型尺寸实体控件
    /// </summary>
    public partial class UCEntityDimRotated : UCEntityBase
    {
        #region Init

        public UCEntityDimRotated() : base()
        {
            // InitializeComponent must run first, because InitializeComponentVariables adds items
            // to combo boxes that InitializeComponent creates.
            InitializeComponent();
            InitializeComponentVariables();
        }

        /// <summary>
        /// 初始化控件状态信息
        /// </summary>
        public void InitializeComponentVariables()
        {
            // 旋转角度
            cboRotationAngle.Items.Add("0");
            cboRotationAngle.Items.Add("30");
            cboRotationAngle.Items.Add("45");
            cboRotationAngle.Items.Add("90");
            cboRotationAngle.Items.Add("135");
            cboRotationAngle.Items.Add("180");

            // "<>" is the same text OnAddEntity stores as the default TextString. Choosing any
            // item copies its text into txtTextString through cboTextString_SelectedIndexChanged.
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

        #region properity

        /// <summary>
        /// spb文件路径
        /// </summary>
        public string SPBFile
        {
            // CheckFilterExpress and txtTextString_DoubleClick read the backing field directly,
            // and both skip their work while it is empty.
            get
            {
                return this.spbFile;
            }
            set
            {
                this.spbFile = value;
            }
        }
        /// <summary>
        /// 零件ID
        /// </summary>
        public int PartId
        {
            // Stays -1 until ShowEntity sets it. CheckFilterExpress and the double-click handler
            // treat a negative id as "no part loaded".
            get
            {
                return this.partId;
            }
            set
            {
                this.partId = value;
            }
        }
        /// <summary>
        /// 实体ID
        /// </summary>
        public int EntityId
        {
            get
            {
                return this.entityId;
            }
            set
            {
                this.entityId = value;
            }
        }
        /// <summary>
        /// 实体类型
        /// </summary>
        public int EntityType
        {
            get
            {
                return this.entityType;
            }
            set
            {
                this.entityType = value;
            }
        }
        /// <summary>
        /// 尺寸回旋实体表
        /// </summary>
        public ZWEnt_DimRotatedDataTable DtDimRotated
        {
            get
            {
                return this.dtDimRotated;
            }
            set
            {
                this.dtDimRotated = value;
            }
        }
        /// <summary>
        /// 尺寸实体公共文本表
        /// </summary>
        public ZWEnt_DimCommonTextDataTable DtDimCommonText
        {
            get
            {
                return this.dtDimCommonText;
            }
            set
            {
                this.dtDimCommonText = value;
            }
        }
        /// <summary>
        /// 尺寸实体公共风格表
        /// </summary>
        public ZWEnt_DimCommonStyleDataTable DtDimCommonStyle
        {
            get
            {
                return this.dtDimCommonStyle;
            }
            set
            {
                this.dtDimCommonStyle = value;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// 显示实体信息
        /// </summary>
        /// <param name="entityNodeInfo"></param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                // The base class handles the entity first, and only then are this control's fields
                // and combos filled.
                base.ShowEntity(entityNodeInfo);

                this.entityTreeNodeInfo = entityNodeInfo;

                // These values are kept so later saves and the two dialogs can reach the file and
                // the entity without being passed the node again.
                this.SPBFile = entityNodeInfo.fileNameSPB;
                this.PartId = entityNodeInfo.entityRow.PartID;
                this.EntityId = entityNodeInfo.entityRow.EntityID;
                this.EntityType = entityNodeInfo.entityRow.EntityType;

                // 设置组合框数据
                ZWPartPointsTreeDataTable dtPoints = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                // The point tree is loaded once into the first combo, and the other three copy its
                // TreeView, so all four offer the same points of this part. FillPoints must
                // therefore run before the Clone calls.
                cboExtLine1Point.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dtPoints);
                cboExtLine2Point.Clone(cboExtLine1Point.TreeView);
                cboDimLinePoint.Clone(cboExtLine1Point.TreeView);
                cboTextPosition.Clone(cboExtLine1Point.TreeView);

                // 回旋尺寸实体
                DtDimRotated = SPBHelper.GetEntityDimRotated(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);

                // The controls are filled only when exactly one row comes back. With zero or
                // several rows, the point and angle combos keep whatever they showed before.
                if (DtDimRotated != null && DtDimRotated.Rows.Count == 1)
                {
                    foreach (DataRow r in DtDimRotated)
                    {
                        // Columns are read by position: 2 and 3 are the extension-line point ids,
                        // 4 is the dimension-line point and 5 is the angle. An empty cell formats
                        // as "", which int.Parse rejects, and the catch below then shows the
                        // exception.
                        int extLine1Point = int.Parse(string.Format("{0}", r[2]));
                        int extLine2Point = int.Parse(string.Format("{0}", r[3]));
                        int dimLinePoint = int.Parse(string.Format("{0}", r[4]));
                        int rotation = int.Parse(string.Format("{0}", r[5]));

                        // Stored ids are turned back into point names for display. Saving reverses
                        // this with GetPointId on the combo text.
                        cboExtLine1Point.Text = cboExtLine1Point.GetPointName(extLine1Point);
                        cboExtLine2Point.Text = cboExtLine2Point.GetPointName(extLine2Point);
                        cboDimLinePoint.Text = cboDimLinePoint.GetPointName(dimLinePoint);
                        // The angle is shown as text even when it is not one of the preset items;
                        // for example, 60 shows as "60".
                        cboRotationAngle.Text = string.Format("{0}", rotation);

                    }
                    this.DtDimRotated = DtDimRotated;
                }

                // 尺寸实体的文本
                DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);

                // The text table follows the same rule: the controls change only for exactly one
                // row.
                if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
                {
                    foreach (DataRow r in DtDimCommonText)
                    {
                        // Column 2 is the text position point id, 3 is the text string and 4 is
                        // the expression flag. Any nonzero flag checks the box.
                        int textPosition = int.Parse(string.Format("{0}", r[2]));
                        string textString = string.Format("{0}", r[3]);
                        int isExpres = int.Parse(string.Format("{0}", r[4]));

                        cboTextPosition.Text = cboTextPosition.GetPointName(textPosition);
                        txtTextString.Text = textString;
                        chkIsExpression.Checked = isExpres != 0 ? true : false;

                    }
                    this.DtDimCommonText = DtDimCommonText;
                }

                // 尺寸实体的风格
                DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
            }
            catch (Exception e)
            {
                // A failure part way through shows the full exception text and leaves the controls
                // filled only up to that point.
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// 添加实体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // The base class handles the event before this control writes its own rows.
                base.OnAddEntity(sender, e);

                // 清空
                DtDimRotated.Clear();
                // Together with the clear above, this leaves each table holding only the new
                // entity's row when it is passed to its update call below.
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();

                // 回旋类尺寸
                ZWEnt_DimRotatedRow dimRotatedRow = DtDimRotated.NewZWEnt_DimRotatedRow();
                // The new row is tied to the entity by its part and entity ids. It starts with
                // point id 1 for both extension lines and the dimension line, and angle 0.
                dimRotatedRow.PartID = e.entityRow.PartID;
                dimRotatedRow.EntityID = e.entityRow.EntityID;
                dimRotatedRow.ExtLine1Point = 1;
                dimRotatedRow.ExtLine2Point = 1;
                dimRotatedRow.DimLinePoint = 1;
                dimRotatedRow.Rotation = 0;
                DtDimRotated.AddZWEnt_DimRotatedRow(dimRotatedRow);
                // The whole table is handed to UpdateDimRotated, and after the clear it holds only
                // this row.
                SPBHelper.UpdateDimRotated(e.fileNameSPB, DtDimRotated);

                // 尺寸实体的文本
                ZWEnt_DimCommonTextRow dimCommonTextRow = DtDimCommonText.NewZWEnt_DimCommonTextRow();
                // Text defaults are point 1 and text "<>". Every other flag, number and extra
                // string is set to zero or empty.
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
                DtDimCommonText.AddZWEnt_DimCommonTextRow(dimCommonTextRow);
                SPBHelper.UpdateDimCommonText(e.fileNameSPB, DtDimCommonText);

                // 尺寸实体的风格
                ZWEnt_DimCommonStyleRow dimCommonStyleRow = DtDimCommonStyle.NewZWEnt_DimCommonStyleRow();
                // Style defaults are length text type, LEFT and UP justification, and HasFirstArr,
                // HasSecondArr, HasFirstLine and HasSecondLine all set to 1.
                dimCommonStyleRow.PartID = e.entityRow.PartID;
                dimCommonStyleRow.EntityID = e.entityRow.EntityID;
                dimCommonStyleRow.DimType = (int)CommonValues.WelmedorCommonValues.DIMTEXTTYPE.LENGTH_TEXT;
                dimCommonStyleRow.iOutIndex = 0; 
                dimCommonStyleRow.iInIndex = 0;
                dimCommonStyleRow.isHasLAngle = 0;
                dimCommonStyleRow.dLAngle = 0f;
                dimCommonStyleRow.DimJust = (int)JUSTIFY.LEFT;
                dimCommonStyleRow.DimDad = (int)JUSTIFY.UP;
                dimCommonStyleRow.HasFirstArr = 1;
                dimCommonStyleRow.HasSecondArr = 1;
                dimCommonStyleRow.HasFirstLine = 1;
                dimCommonStyleRow.HasSecondLine = 1;

                DtDimCommonStyle.AddZWEnt_DimCommonStyleRow(dimCommonStyleRow);
                // Each table is written by its own call, so an exception part way through leaves
                // the earlier tables written and the later ones not.
                SPBHelper.UpdateDimCommonStyle(e.fileNameSPB, DtDimCommonStyle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 删除实体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // The rows for all three tables are removed from the file first. Clearing the
                // in-memory tables afterwards means a later save finds zero rows and writes
                // nothing.
                base.OnDeleteEntity(sender, e);

                SPBHelper.DeleteDimRotated(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonText(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonStyle(e.fileNameSPB, e.entityRow);

                // 清空
                DtDimRotated.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // The save goes ahead only if baseCheck passes. baseCheck has already shown its
                // message, so a failed check returns here without further notice.
                base.OnSaveEntity(sender, e);

                // 基本条件检查
                if (!baseCheck())
                    return;

                // 保存实体
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveEntity()
        {
            try
            {

                // With no loaded entity there is nothing to write, and baseSaveEntity needs
                // entityTreeNodeInfo for the file name.
                if (this.entityTreeNodeInfo == null || this.entityTreeNodeInfo.entityRow == null) return;

                // 基本条件检查
                if (!baseCheck())
                    return;

                // 保存实体
                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存对象是否通过检查
        /// </summary>
        /// <returns></returns>
        private bool baseCheck()
        {
            // Fields are checked in order, and the first empty one shows the shared error and
            // stops the check. Only emptiness is tested, so an unknown point name or a non-numeric
            // angle passes here.
            if (this.cboExtLine1Point.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboExtLine2Point.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboDimLinePoint.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboRotationAngle.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboTextPosition.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            if (this.txtTextString.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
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
            if (this.chkIsExpression.Checked)
            {
                // With the box checked, an invalid formula stops the whole save before any table
                // is written. Unchecked text is saved as plain text with no check.
                if (!CheckFilterExpress()) return;
            }

            // 回旋类型尺寸
            if (DtDimRotated != null && DtDimRotated.Rows.Count == 1)
            {
                foreach (ZWEnt_DimRotatedRow row in DtDimRotated)
                {
                    // The point names shown in the combos are mapped back to the ids stored in the
                    // row.
                    row.ExtLine1Point = this.cboExtLine1Point.GetPointId(this.cboExtLine1Point.Text);
                    row.ExtLine2Point = this.cboExtLine2Point.GetPointId(this.cboExtLine2Point.Text);
                    row.DimLinePoint = this.cboDimLinePoint.GetPointId(this.cboDimLinePoint.Text);
                    // A non-integer angle such as "22.5" makes int.Parse throw before anything is
                    // written. The callers' catch blocks show the exception text.
                    row.Rotation = int.Parse(this.cboRotationAngle.Text);

                    // Each row is written on its own through the file-based update call.
                    SPBHelper.UpdateEntityDimRotated(entityTreeNodeInfo.fileNameSPB, row);
                }

                // Each table keeps its row after it is written, so a second save with no reload
                // between writes the current values again.
                DtDimRotated.AcceptChanges();
            }

            // 尺寸实体的风格
            if (DtDimCommonStyle != null && DtDimCommonStyle.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonStyleRow row in DtDimCommonStyle)
                {
                    // The style row is written as it stands. It holds the row loaded with the
                    // entity, or whatever the style dialog last returned.
                    SPBHelper.UpdateEntityDimCommonStyle(entityTreeNodeInfo.fileNameSPB, row);
                }

                // AcceptChanges marks the written row as unchanged, the same as for the other two
                // tables.
                DtDimCommonStyle.AcceptChanges();
            }

            // 尺寸实体的文本
            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow row in DtDimCommonText)
                {
                    // Only position, text and expression flag come from the controls. The
                    // remaining text fields keep the values loaded with the entity or returned by
                    // the style dialog.
                    row.TextPosition = this.cboTextPosition.GetPointId(this.cboTextPosition.Text);
                    row.TextString = this.txtTextString.Text;
                    row.isExpression = this.chkIsExpression.Checked ? 1 : 0;

                    // The text row is written last, after the rotated and style rows.
                    SPBHelper.UpdateEntityDimCommonText(entityTreeNodeInfo.fileNameSPB, row);
                }

                DtDimCommonText.AcceptChanges();
            }
        }

        /// <summary>
        /// 检查表达式
        /// </summary>
        /// <returns></returns>
        private bool CheckFilterExpress()
        {

            // Returns false with no message when no file or part is loaded, or the formula is
            // empty, so the save stops silently in those cases.
            if (string.IsNullOrEmpty(spbFile) || partId < 0)
            {
                return false;
            }
            string formula = this.txtTextString.Text;
            if (string.IsNullOrEmpty(formula))
            {
                return false;
            }

            string strErr = string.Empty;

            // One helper instance is reused across calls, so its three inputs are set again each
            // time before the check.
            _calculatorHelper.SPBFile = spbFile;
            _calculatorHelper.PartID = partId;
            _calculatorHelper.Formula = formula;

            // 检查公式
            if (0 == _calculatorHelper.CheckFormulaParam(ref strErr))
            {
                // A result of 0 counts as failure. The message that CheckFormulaParam returned in
                // strErr is shown, and focus goes back to the formula box for correction.
                MessageBox.Show(strErr);
                this.txtTextString.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 回转尺寸标注风格及查询工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDimStyleAndQueryTool_Click(object sender, EventArgs e)
        {
            // 尺寸实体的文本
            DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
            // The text table is reloaded from the file and the current text controls are copied
            // into it, so the dialog starts from what is on screen rather than what was last
            // saved.
            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow row in DtDimCommonText)
                {
                    row.TextPosition = this.cboTextPosition.GetPointId(this.cboTextPosition.Text);
                    row.TextString = this.txtTextString.Text;
                    row.isExpression = this.chkIsExpression.Checked ? 1 : 0;
                }
                DtDimCommonText = DtDimCommonText;
            }

            // The dialog gets the entity's ids and both tables. It can edit them, and they come
            // back only on OK.
            frmDimStyleAndQueryTool frm = new frmDimStyleAndQueryTool();
            frm.SPBFile = this.SPBFile;
            frm.PartId = this.PartId;
            frm.EntityId = this.EntityId;
            frm.EntityType = this.EntityType;
            frm.DtDimCommonText = this.DtDimCommonText;
            frm.DtDimCommonStyle = this.DtDimCommonStyle;

            // When GetParams returns false, no dialog opens and nothing changes.
            if (frm.GetParams())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After OK, SetParams runs before both tables are taken back. They are written
                    // to the file only by the next save.
                    frm.SetParams();
                    DtDimCommonText = frm.DtDimCommonText;
                    DtDimCommonStyle = frm.DtDimCommonStyle;

                    // Column 3 of the first text row is the text string, so an edit made in the
                    // dialog appears in the text box. The dialog's table must hold at least one
                    // row here.
                    this.txtTextString.Text = string.Format("{0}", DtDimCommonText.Rows[0][3]);
                }
            }
        }

        /// <summary>
        /// 双击文本打开表达式向导
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTextString_DoubleClick(object sender, EventArgs e)
        {
            // The expression dialog opens only when the expression box is checked and a file and
            // part are loaded. Otherwise the double-click does nothing.
            if (!this.chkIsExpression.Checked)
            {
                return;
            }

            if (string.IsNullOrEmpty(spbFile) || partId < 0)
            {
                return;
            }

            Welmedor.PartBuilder.Ctrl.FilterExp.frmFilterExp frm = new Welmedor.PartBuilder.Ctrl.FilterExp.frmFilterExp();
            frm.spbFile = this.spbFile;
            frm.partID = this.partId;
            frm.paramType = "1111";

            // The current text is passed in as the starting expression and is replaced only when
            // the dialog returns OK.
            frm.filterExp = this.txtTextString.Text;

            if (frm.ShowParams())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.txtTextString.Text = frm.filterExp;
                }

            }


        }

        /// <summary>
        /// 下拉列表改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboTextString_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cboTextString is a drop-down list, so its text is always one of the preset items,
            // and it overwrites whatever the text box held.
            this.txtTextString.Text = this.cboTextString.Text;
        }

        #endregion
    }
}
