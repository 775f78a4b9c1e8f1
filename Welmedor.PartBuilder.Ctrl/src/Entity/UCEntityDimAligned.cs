/*
 * Edits one aligned-dimension entity of a part held in an SPB file through a user control.
 * ShowEntity loads the part's point tree into four point pickers and reads the entity's aligned,
 * text and style tables, showing stored point ids as point names. OnAddEntity writes default rows
 * for a new entity, and OnDeleteEntity removes them. Saving validates the controls, checks the
 * text as a formula when the expression box is ticked, maps the names back to ids and writes the
 * rows. The three tables and the entity info bound by ShowEntity are shared state, and every save
 * writes to the file of that last shown entity.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.FilterExp;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Calculator;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCEntityDimAligned : UCEntityBase
    {
        /// <summary>
        /// Set only by ShowEntity and null until then. baseSaveEntity reads the SPB file name from
        /// it, so both save paths write to the last shown entity's file.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        /// <summary>
        /// One helper is reused for every formula check; CheckFilterExpress resets its file, part
        /// and formula before each call.
        /// </summary>
        private CalculatorHelper _calculatorHelper = new CalculatorHelper();   
        private string spbFile = string.Empty;
        public string SPBFile 
        {
            get { return spbFile; }
            set { spbFile = value;  }
        }
        /// <summary>
        /// A value of -1 means no entity has been shown yet; CheckFilterExpress and the
        /// double-click handler both do nothing while it is below zero.
        /// </summary>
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

        private int entityType = -1;
        public int EntityType
        {
            get { return entityType; }
            set { entityType = value; }
        }

        public UCEntityDimAligned()
        {
            InitializeComponent();
            InitializeComponentVariables();
        }

        /// <summary>
        /// Adds the preset texts to the list, so it must run after InitializeComponent has created
        /// cboTextString. Items are appended, so a second call would list every preset twice.
        /// </summary>
        public void InitializeComponentVariables()
        {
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
        /// Starts as an empty table so OnAddEntity can clear and fill it before any ShowEntity.
        /// ShowEntity replaces it with the table read from the file, which the later null checks
        /// allow to be null.
        /// </summary>
        private ZWEnt_DimAlignedDataTable dtAligned = new ZWEnt_DimAlignedDataTable();
        public ZWEnt_DimAlignedDataTable DtAligned
        {
            get { return dtAligned; }
            set { dtAligned = value; }
        }

        private ZWEnt_DimCommonTextDataTable dtDimCommonText = new ZWEnt_DimCommonTextDataTable();
        public ZWEnt_DimCommonTextDataTable DtDimCommonText
        {
            get { return dtDimCommonText; }
            set { dtDimCommonText = value; }
        }

        private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle = new ZWEnt_DimCommonStyleDataTable();
        public ZWEnt_DimCommonStyleDataTable DtDimCommonStyle
        {
            get { return dtDimCommonStyle; }
            set { dtDimCommonStyle = value; }
        }

        /// <summary>
        /// Loads the controls for the selected entity; any failure, including a stored value that
        /// is not an integer, is shown in a message box and leaves the remaining controls as they
        /// were.
        /// </summary>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);

                entityTreeNodeInfo = entityNodeInfo;

                SPBFile = entityNodeInfo.fileNameSPB;
                PartId = entityNodeInfo.entityRow.PartID;
                EntityId = entityNodeInfo.entityRow.EntityID;
                EntityType = entityNodeInfo.entityRow.EntityType;

                ZWPartPointsTreeDataTable dt = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                // The first picker builds its tree from the part's point table, and the other
                // three take that picker's TreeView, so this fill has to come before the Clone
                // calls.
                cboExtLine1Point.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dt);
                cboExtLine2Point.Clone(cboExtLine1Point.TreeView);
                cboDimLinePoint.Clone(cboExtLine1Point.TreeView);
                cboTextPosition.Clone(cboExtLine1Point.TreeView);

                DtAligned = SPBHelper.GetEntityDimAligned(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // Controls are filled only when exactly one row comes back; zero or several rows
                // leave the three pickers showing their previous text.
                if (DtAligned != null && DtAligned.Rows.Count == 1)
                {
                    foreach (DataRow row in DtAligned)
                    {
                        // Columns are read by position and parsed through a string, so a null cell
                        // formats as an empty string and int.Parse throws, which the catch below
                        // reports.
                        int extLine1Point = int.Parse(string.Format("{0}", row[2]));
                        int extLine2Point = int.Parse(string.Format("{0}", row[3]));
                        int dimLinePoint = int.Parse(string.Format("{0}", row[4]));

                        cboExtLine1Point.Text = cboExtLine1Point.GetPointName(extLine1Point);
                        cboExtLine2Point.Text = cboExtLine2Point.GetPointName(extLine2Point);
                        cboDimLinePoint.Text = cboDimLinePoint.GetPointName(dimLinePoint);
                    }
                    DtAligned = DtAligned;
                }

                DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
                DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // The style table is only stored here, while the text table also drives the text
                // position picker, the text box and the expression box.
                if (dtDimCommonText != null && dtDimCommonText.Rows.Count == 1)
                {
                    foreach (DataRow row in dtDimCommonText)
                    {
                        int textPosition = int.Parse(string.Format("{0}", row[2]));
                        string textString = string.Format("{0}", row[3]);
                        int isExpression = int.Parse(string.Format("{0}", row[4]));

                        cboTextPosition.Text = cboTextPosition.GetPointName(textPosition);
                        txtTextString.Text = textString;
                        // Any non-zero stored flag ticks the box; for example, a stored 2 shows as
                        // ticked and is written back as 1 on the next save.
                        chkIsExpression.Checked = (isExpression != 0) ? true : false;
                    }
                    DtDimCommonText = DtDimCommonText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Writes a complete default row to each of the three tables for a newly added entity, so a
        /// later ShowEntity finds exactly one row in each.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                // The tables are cleared first so each holds only the new entity's row when it is
                // passed to the update call.
                DtAligned.Clear();
                DtDimCommonText.Clear();
                dtDimCommonStyle.Clear();

                //DimAligned
                ZWEnt_DimAlignedRow entityDimAligned = DtAligned.NewZWEnt_DimAlignedRow();
                entityDimAligned.PartID = e.entityRow.PartID;
                entityDimAligned.EntityID = e.entityRow.EntityID;
                // Every point starts at id 1; baseCheck still requires the pickers to show a name
                // before a save.
                entityDimAligned.ExtLine1Point = 1;
                entityDimAligned.ExtLine2Point = 1;
                entityDimAligned.DimLinePoint = 1;
                DtAligned.AddZWEnt_DimAlignedRow(entityDimAligned);
                SPBHelper.UpdateDimAligned(e.fileNameSPB, DtAligned);

                //DimCommonText
                ZWEnt_DimCommonTextRow comnText = DtDimCommonText.NewZWEnt_DimCommonTextRow();
                comnText.PartID = e.entityRow.PartID;
                comnText.EntityID = e.entityRow.EntityID;
                comnText.TextPosition = 1;
                // The default text matches the first preset in cboTextString.
                comnText.TextString = "<>";
                comnText.isExpression = 0;
                comnText.isRotateText = 0;
                comnText.TextRotation = 0;
                comnText.isHaveTolNo = 0;
                comnText.str_DimTolNo = string.Empty;
                comnText.isHaveTolVal = 0;
                comnText.fTopTol = 0.0;
                comnText.fBottomTol = 0.0;
                comnText.isHaveFollow = 0;
                comnText.str_DimFollow = string.Empty;
                comnText.str_DimFront = string.Empty;
                comnText.str_TolUnit = string.Empty;
                comnText.isRectText = 0;
                comnText.dimdec = 0;
                comnText.dimtdec = 0;
                DtDimCommonText.AddZWEnt_DimCommonTextRow(comnText);
                SPBHelper.UpdateDimCommonText(e.fileNameSPB, DtDimCommonText);

                //DimCommonStyle
                ZWEnt_DimCommonStyleRow commonStyle = DtDimCommonStyle.NewZWEnt_DimCommonStyleRow();
                commonStyle.PartID = e.entityRow.PartID;
                commonStyle.EntityID = e.entityRow.EntityID;
                commonStyle.DimType = (int)CommonValues.WelmedorCommonValues.DIMTEXTTYPE.LENGTH_TEXT;
                commonStyle.iOutIndex = 0;
                commonStyle.iInIndex = 0;
                commonStyle.isHasLAngle = 0;
                commonStyle.dLAngle = 0;
                commonStyle.DimJust = (int)JUSTIFY.LEFT;
                commonStyle.DimDad = (int)JUSTIFY.UP;
                commonStyle.HasFirstArr = 1;
                commonStyle.HasSecondArr = 1;
                commonStyle.HasFirstLine = 1;
                commonStyle.HasSecondLine = 1;
                DtDimCommonStyle.AddZWEnt_DimCommonStyleRow(commonStyle);
                SPBHelper.UpdateDimCommonStyle(e.fileNameSPB, DtDimCommonStyle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the entity's rows from all three tables in the file, then empties the in-memory
        /// copies so a later save finds no single row and writes nothing.
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);

                SPBHelper.DeleteDimAligned(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonText(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonStyle(e.fileNameSPB, e.entityRow);

                DtAligned.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// This saves only when validation passes. Exceptions are shown in a message box, so a
        /// failed write is reported.
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                // Validation runs after base.OnSaveEntity, so the base handling happens even when
                // a field is empty.
                if (!baseCheck())
                    return;

                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same validate-then-write path as OnSaveEntity, but called without event arguments.
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // SaveEntity does nothing until ShowEntity has bound an entity. Errors here are
                // shown in a message box.
                if (entityTreeNodeInfo != null && null != entityTreeNodeInfo.entityRow)
                {
                    if (!baseCheck())
                        return;

                    baseSaveEntity();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first empty one, so one attempt
        /// shows at most one error. Only the empty string fails; text made of spaces passes.
        /// </summary>
        private bool baseCheck()
        {
            if (cboExtLine1Point.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            if (cboExtLine2Point.Text == string.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            if (cboDimLinePoint.Text == string.Empty)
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

        /// <summary>
        /// Writes the aligned, style and text rows in that order. A failed formula check returns
        /// before any of them is written.
        /// </summary>
        private void baseSaveEntity()
        {
            if (chkIsExpression.Checked && !CheckFilterExpress())
                return;

            if (DtAligned != null && DtAligned.Rows.Count == 1)
            {
                foreach (ZWEnt_DimAlignedRow row in DtAligned)
                {
                    // Turns the picker names back into the point ids that ShowEntity turned into
                    // names with GetPointName.
                    row.ExtLine1Point = cboExtLine1Point.GetPointId(cboExtLine1Point.Text);
                    row.ExtLine2Point = cboExtLine2Point.GetPointId(cboExtLine2Point.Text);
                    row.DimLinePoint = cboDimLinePoint.GetPointId(cboDimLinePoint.Text);
                    SPBHelper.UpdateEntityDimAligned(entityTreeNodeInfo.fileNameSPB, row);
                }
                // The style table is cleared after its row is written. The aligned and text tables
                // are kept, so a second save without a new ShowEntity still finds their row.
                DtAligned.AcceptChanges();
            }

            // Style rows come from ShowEntity, from the style dialog or from OnAddEntity; once
            // cleared here, a repeat save writes no style row until one of those fills the table
            // again.
            if (dtDimCommonStyle != null && dtDimCommonStyle.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonStyleRow row in dtDimCommonStyle)
                {
                    SPBHelper.UpdateEntityDimCommonStyle(entityTreeNodeInfo.fileNameSPB, row);
                }
                dtDimCommonStyle.Clear();
            }

            if (DtDimCommonText != null && dtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow row in dtDimCommonText)
                {
                    // The text row takes the current text position, text and expression flag, with
                    // the flag stored as 1 or 0.
                    row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                    row.TextString = txtTextString.Text;
                    row.isExpression = (chkIsExpression.Checked) ? 1 : 0;
                    SPBHelper.UpdateEntityDimCommonText(entityTreeNodeInfo.fileNameSPB, row);
                }
                dtDimCommonText.AcceptChanges();
            }

        }

        /// <summary>
        /// Returns false when no entity is bound, when the text is empty, or when the helper
        /// rejects the formula; only the helper's rejection shows a message.
        /// </summary>
        private bool CheckFilterExpress()
        {
            if (string.IsNullOrEmpty(spbFile) || partId < 0)
                return false;

            string formula = txtTextString.Text;
            if (string.IsNullOrEmpty(formula))
                return false;

            string strMessage = string.Empty;
            _calculatorHelper.SPBFile = spbFile;
            _calculatorHelper.PartID = partId;
            _calculatorHelper.Formula = formula;

            // A return code of 0 is treated as a failed check: its message is shown and focus
            // moves back to the text box.
            int iErrCode = _calculatorHelper.CheckFormulaParam(ref strMessage);
            if (iErrCode == 0)
            {
                MessageBox.Show(strMessage);
                txtTextString.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reloads the text row from the file and copies the current, possibly unsaved, control
        /// values into it, so the dialog starts from what the user sees. These rows are not written
        /// here; they reach the file on the next save.
        /// </summary>
        private void btnDimStyleAndQueryTool_Click(object sender, EventArgs e)
        {
            DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1)
            {
                foreach (ZWEnt_DimCommonTextRow row in DtDimCommonText)
                {
                    row.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                    row.TextString = txtTextString.Text;
                    row.isExpression = (chkIsExpression.Checked) ? 1 : 0;
                }
                DtDimCommonText = DtDimCommonText;
            }

            frmDimStyleAndQueryTool frm = new frmDimStyleAndQueryTool();
            frm.SPBFile = SPBFile;
            frm.PartId = PartId;
            frm.EntityId = EntityId;
            frm.EntityType = EntityType;
            frm.DtDimCommonText = DtDimCommonText;
            frm.DtDimCommonStyle = DtDimCommonStyle;
            // The dialog is shown only when GetParams succeeds, and its tables are taken back only
            // on OK.
            if (frm.GetParams())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.SetParams();
                    DtDimCommonText = frm.DtDimCommonText;
                    DtDimCommonStyle = frm.DtDimCommonStyle;
                    // Column 3 of the first text row holds the text, so the text box shows
                    // whatever the dialog left there.
                    txtTextString.Text = string.Format("{0}", DtDimCommonText.Rows[0][3]);
                }
            }
        }

        /// <summary>
        /// Opens the formula dialog on the current text, only while the expression box is ticked
        /// and an entity is bound; on OK the dialog's formula replaces the text.
        /// </summary>
        private void txtTextString_DoubleClick(object sender, EventArgs e)
        {
            if (!chkIsExpression.Checked)
                return;

            if (string.IsNullOrEmpty(spbFile) || partId < 0)
                return;

            frmFilterExp frm = new frmFilterExp();
            frm.spbFile = spbFile;
            frm.partID = partId;
            frm.paramType = "1111";
            frm.filterExp = txtTextString.Text;
            if (frm.ShowParams())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtTextString.Text = frm.filterExp;
                }
            }
        }

        /// <summary>
        /// The list is drop-down only, so a pick always copies one of the presets into the text
        /// box, which can still be edited afterwards.
        /// </summary>
        private void cboTextString_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtTextString.Text = cboTextString.Text;
        }

        
    }
}
