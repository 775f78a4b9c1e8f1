/*
 * Edits one text entity of a part in an SPB file through SPBHelper. ShowEntity fills the insertion
 * point, rotation, height and text style combo boxes from the file, then loads the single text row
 * into the controls. It also keeps the file name and part ID that the expression editor needs.
 * Saving checks that four fields are not empty and, when the expression box is checked, validates
 * the content as a formula with a CalculatorHelper shared by all instances. It then copies the
 * controls into the row and writes it. OnAddEntity writes a default row and OnDeleteEntity removes
 * it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.FilterExp;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public class UCEntityText : UCEntityBase
    {
        /// <summary>
        /// Set by ShowEntity. SaveEntity returns early while it is null, and baseSaveEntity reads
        /// the file name and part ID from it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;

        /// <summary>
        /// Holds the text row of the entity on show. Loading and saving act only when it has
        /// exactly one row.
        /// </summary>
        private ZWEnt_TextDataTable dtText = new ZWEnt_TextDataTable();
        public ZWEnt_TextDataTable DtText
        {
            get { return this.dtText; }
            set { this.dtText = value; }
        }

        /// <summary>
        /// Empty until ShowEntity sets it. The double-click editor does nothing while it is empty.
        /// </summary>
        public string spbFile = string.Empty;
        public string SPBFile
        {
            get { return this.spbFile; }
            set { this.spbFile = value; }
        }

        /// <summary>
        /// -1 until ShowEntity. Any negative value stops the double-click editor.
        /// </summary>
        public int partID = -1;
        public int PartID
        {
            get { return this.partID; }
            set { this.partID = value; }
        }

        public UCEntityText()
        {
            this.InitializeComponent();

            this.InitializeParams();
        }

        /// <summary>
        /// The scale items come from double.ToString, so they use the current culture's decimal
        /// separator. double.Parse in baseSaveEntity reads them back with the same culture. The
        /// angles are whole numbers because saving parses them with int.Parse, so a typed "7.5"
        /// would throw there.
        /// </summary>
        private void InitializeParams()
        {
            this.cboScaleFactor.Items.Add((0.1).ToString());
            this.cboScaleFactor.Items.Add((0.5).ToString());
            this.cboScaleFactor.Items.Add((0.667).ToString());
            this.cboScaleFactor.Items.Add((0.8).ToString());
            this.cboScaleFactor.Items.Add("1");
            this.cboScaleFactor.Items.Add((1.2).ToString());
            this.cboScaleFactor.Items.Add((1.5).ToString());
            this.cboScaleFactor.Items.Add("2");
            this.cboScaleFactor.SelectedIndex = 0;

            this.cboObliqueAngle.Items.Add("0");
            this.cboObliqueAngle.Items.Add("15");
            this.cboObliqueAngle.Items.Add("30");
            this.cboObliqueAngle.Items.Add("45");
            this.cboObliqueAngle.SelectedIndex = 0;
        }

        /// <summary>
        /// Static, so all instances share it. baseSaveEntity sets SPBFile, PartID and Formula just
        /// before each check, and those values stay until the next check.
        /// </summary>
        public static CalculatorHelper _CalculatorHelper = new CalculatorHelper();
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                this.entityTreeNodeInfo = entityNodeInfo;
                this.spbFile = entityNodeInfo.fileNameSPB;
                this.partID = entityNodeInfo.entityRow.PartID;

                // These combos are filled before the row is read, because the row's IDs are looked
                // up in these same combos further down.
                ZWPartPointsTreeDataTable dtPartPointsTree = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                this.cboInsertion.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dtPartPointsTree);

                ZWPartStructureParasDataTable dtPartStructureParas = SPBHelper.GetPartStructPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                this.cboRotation.FillStructureParams(dtPartStructureParas);
                this.cboTextHeight.FillStructureParams(dtPartStructureParas);

                this.cboTextStyle.FillTextStyleParams(entityNodeInfo.fileNameSPB);

                this.DtText = SPBHelper.GetEntityText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // If the table is null or does not have exactly one row, the controls keep the
                // previous entity's values.
                if (this.DtText != null && this.DtText.Rows.Count == 1)
                {
                    foreach (DataRow dr in this.DtText)
                    {
                        // Columns by position: 2 insertion point ID, 3 text, 4 expression flag, 5
                        // height, 6 rotation, 7 oblique angle, 8 scale factor, 9 text style. A
                        // DBNull formats as an empty string, so the parse throws and the catch
                        // shows it.
                        int insertpiontID = int.Parse(string.Format("{0}", dr[2]));
                        string textString = string.Format("{0}", dr[3]);
                        int isExpress = int.Parse(string.Format("{0}", dr[4]));
                        int height = int.Parse(string.Format("{0}", dr[5]));
                        int rotate = int.Parse(string.Format("{0}", dr[6]));
                        int obliqueangle = int.Parse(string.Format("{0}", dr[7]));
                        double scalefactor = double.Parse(string.Format("{0}", dr[8]));
                        int textstyle = int.Parse(string.Format("{0}", dr[9]));

                        txtContent.Text = textString;
                        this.cboInsertion.Text = this.cboInsertion.GetPointName(insertpiontID);
                        this.cboRotation.SelectedIndex = this.cboRotation.GetSelectIndex(rotate);
                        this.cboTextHeight.SelectedIndex = this.cboTextHeight.GetSelectIndex(height);
                        // Set as text, not as an index. A stored 0.5 shows as "0.5", and a value
                        // not in the list, such as the 0 written by OnAddEntity, still shows.
                        this.cboScaleFactor.Text = string.Format("{0}", scalefactor);
                        this.cboObliqueAngle.Text = string.Format("{0}", obliqueangle);
                        this.cboTextStyle.SelectedIndex = this.cboTextStyle.GetSelectIndex(textstyle);

                        // Any nonzero flag counts as an expression.
                        chkExpress.Checked = isExpress != 0 ? true : false;
                    }
                    this.DtText = this.DtText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the table and writes one default row: insertion point 1, empty text, not an
        /// expression, and zero for the height, rotation, angle, scale and style.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                this.DtText.Clear();
                ZWEnt_TextRow dr = DtText.NewZWEnt_TextRow();
                dr.PartID = e.entityRow.PartID;
                dr.EntityID = e.entityRow.EntityID;
                dr.InsertionPoint = 1;
                dr.TextString = string.Empty;
                dr.IsExpression = 0;
                dr.Height = 0;
                dr.Rotation = 0;
                dr.ObliqueAngle = 0;
                dr.ScaleFactor = 0;
                dr.TextStyleName = 0;
                this.DtText.AddZWEnt_TextRow(dr);
                SPBHelper.UpdateText(e.fileNameSPB, this.dtText);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the text row from the file, then empties the table, so a later save finds zero
        /// rows and writes nothing.
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);
                SPBHelper.DeleteText(e.fileNameSPB, e.entityRow);
                this.DtText.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The base handler runs first. A failed check shows a message and returns before anything
        /// is written.
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                if (this.DtText == null)
                {
                    return;
                }

                if (!this.baseCheck())
                {
                    return;
                }

                this.baseSaveEntity();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Save without event args. It needs an earlier ShowEntity, and exceptions are shown in a
        /// message box.
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                if (this.entityTreeNodeInfo == null || this.entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                if (this.DtText == null)
                {
                    return;
                }

                if (!this.baseCheck())
                {
                    return;
                }

                this.baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Checks only that the four text fields are non-empty, so whitespace passes. Non-numeric
        /// scale or angle text passes here and throws later in baseSaveEntity's parse, where the
        /// caller's catch shows it. Rotation, height and style are not checked.
        /// </summary>
        private bool baseCheck()
        {
            if (this.txtContent.Text == string.Empty)
            {
                MessageBox.Show(Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboInsertion.Text == string.Empty)
            {
                MessageBox.Show(Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboScaleFactor.Text == string.Empty)
            {
                MessageBox.Show(Properties.CtrlResources.StringEntityError);
                return false;
            }

            if (this.cboObliqueAngle.Text == string.Empty)
            {
                MessageBox.Show(Properties.CtrlResources.StringEntityError);
                return false;
            }

            return true;
        }

        private void baseSaveEntity()
        {
            if (this.DtText.Rows.Count == 1)
            {
                foreach (ZWEnt_TextRow dr in this.DtText)
                {
                    // The formula is checked before any field changes. A failure returns without
                    // touching the row or the file.
                    if (this.chkExpress.Checked)
                    {
                        string message = string.Empty;
                        UCEntityText._CalculatorHelper.SPBFile = this.entityTreeNodeInfo.fileNameSPB;
                        UCEntityText._CalculatorHelper.PartID = this.entityTreeNodeInfo.entityRow.PartID;
                        UCEntityText._CalculatorHelper.Formula = this.txtContent.Text;
                        // A result of 0 stops the save and shows the message returned through ref.
                        if (UCEntityText._CalculatorHelper.CheckFormulaParam(ref message) == 0)
                        {
                            MessageBox.Show(message);
                            return;
                        }
                    }

                    dr.TextString = txtContent.Text;
                    // The combo holds a point name, which is turned back into the stored point ID
                    // here.
                    dr.InsertionPoint = this.cboInsertion.GetPointId(this.cboInsertion.Text);
                    dr.Rotation = this.cboRotation.GetSelectId();
                    dr.Height = this.cboTextHeight.GetSelectId();
                    // If a parse throws, the fields above are already changed in the in-memory
                    // row, but UpdateEntityTextInfo has not run, so the file keeps its old values.
                    dr.ScaleFactor = double.Parse(this.cboScaleFactor.Text);
                    dr.ObliqueAngle = int.Parse(this.cboObliqueAngle.Text);
                    dr.TextStyleName = this.cboTextStyle.GetSelectId();

                    // Stores 1 or 0, which ShowEntity reads back as nonzero or zero.
                    dr.IsExpression = this.chkExpress.Checked ? 1 : 0;
                    SPBHelper.UpdateEntityTextInfo(entityTreeNodeInfo.fileNameSPB, dr);
                }
                // Kept after the write, so saving again without ShowEntity writes the new edits.
                this.DtText.AcceptChanges();
            }
        }

        /// <summary>
        /// 表达式
        /// </summary>
        private void txtContent_DoubleClick(object sender, EventArgs e)
        {
            // Opens the editor only when the content is marked as an expression and ShowEntity has
            // set the file and part.
            if (!this.chkExpress.Checked)
            {
                return;
            }

            if (string.IsNullOrEmpty(this.spbFile) || this.partID < 0)
            {
                return;
            }

            frmFilterExp editorForm = new Welmedor.PartBuilder.Ctrl.FilterExp.frmFilterExp();
            editorForm.spbFile = this.spbFile;
            editorForm.partID = this.partID;
            editorForm.paramType = "1111";
            editorForm.filterExp = this.txtContent.Text;
            // If ShowParams returns false, no dialog opens. Cancel keeps the current text, and OK
            // replaces it with the edited expression.
            if (editorForm.ShowParams())
            {
                if (editorForm.ShowDialog() == DialogResult.OK)
                {
                    txtContent.Text = editorForm.filterExp;
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Here components is created in InitializeComponent and handed to the custom combo box
            // constructors, so this path disposes it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityText));
            this.lblInsertion = new System.Windows.Forms.Label();
            this.chkExpress = new System.Windows.Forms.CheckBox();
            this.lblTextStyle = new System.Windows.Forms.Label();
            this.cboObliqueAngle = new System.Windows.Forms.ComboBox();
            this.lblAngle = new System.Windows.Forms.Label();
            this.cboScaleFactor = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.cboTextHeight = new global::Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.lblTextHeight = new System.Windows.Forms.Label();
            this.cboRotation = new global::Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.lblRotation = new System.Windows.Forms.Label();
            this.cboInsertion = new global::Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.txtContent = new System.Windows.Forms.TextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.cboTextStyle = new global::Welmedor.PartBuilder.Ctrl.CompTextStyleNameCombox(this.components);
            this.SuspendLayout();
            // 
            // lblInsertion
            // 
            resources.ApplyResources(this.lblInsertion, "lblInsertion");
            this.lblInsertion.Name = "lblInsertion";
            // 
            // chkExpress
            // 
            resources.ApplyResources(this.chkExpress, "chkExpress");
            this.chkExpress.Name = "chkExpress";
            this.chkExpress.UseVisualStyleBackColor = true;
            // 
            // lblTextStyle
            // 
            resources.ApplyResources(this.lblTextStyle, "lblTextStyle");
            this.lblTextStyle.Name = "lblTextStyle";
            // 
            // cboObliqueAngle
            // 
            resources.ApplyResources(this.cboObliqueAngle, "cboObliqueAngle");
            this.cboObliqueAngle.FormattingEnabled = true;
            this.cboObliqueAngle.Name = "cboObliqueAngle";
            // 
            // lblAngle
            // 
            resources.ApplyResources(this.lblAngle, "lblAngle");
            this.lblAngle.Name = "lblAngle";
            // 
            // cboScaleFactor
            // 
            resources.ApplyResources(this.cboScaleFactor, "cboScaleFactor");
            this.cboScaleFactor.FormattingEnabled = true;
            this.cboScaleFactor.Name = "cboScaleFactor";
            // 
            // lblScale
            // 
            resources.ApplyResources(this.lblScale, "lblScale");
            this.lblScale.Name = "lblScale";
            // 
            // cboTextHeight
            // 
            resources.ApplyResources(this.cboTextHeight, "cboTextHeight");
            this.cboTextHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextHeight.FormattingEnabled = true;
            this.cboTextHeight.Name = "cboTextHeight";
            // 
            // lblTextHeight
            // 
            resources.ApplyResources(this.lblTextHeight, "lblTextHeight");
            this.lblTextHeight.Name = "lblTextHeight";
            // 
            // cboRotation
            // 
            resources.ApplyResources(this.cboRotation, "cboRotation");
            this.cboRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRotation.FormattingEnabled = true;
            this.cboRotation.Name = "cboRotation";
            // 
            // lblRotation
            // 
            resources.ApplyResources(this.lblRotation, "lblRotation");
            this.lblRotation.Name = "lblRotation";
            // 
            // cboInsertion
            // 
            resources.ApplyResources(this.cboInsertion, "cboInsertion");
            this.cboInsertion.FormattingEnabled = true;
            this.cboInsertion.Name = "cboInsertion";
            this.cboInsertion.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboInsertion.PointFilter")));
            this.cboInsertion.PointName = "";
            this.cboInsertion.RootName = null;
            // 
            // txtContent
            // 
            resources.ApplyResources(this.txtContent, "txtContent");
            this.txtContent.Name = "txtContent";
            this.txtContent.DoubleClick += new System.EventHandler(this.txtContent_DoubleClick);
            // 
            // lblContent
            // 
            resources.ApplyResources(this.lblContent, "lblContent");
            this.lblContent.Name = "lblContent";
            // 
            // cboTextStyle
            // 
            resources.ApplyResources(this.cboTextStyle, "cboTextStyle");
            this.cboTextStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextStyle.FormattingEnabled = true;
            this.cboTextStyle.Name = "cboTextStyle";
            // 
            // UCEntityText
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboTextStyle);
            this.Controls.Add(this.lblInsertion);
            this.Controls.Add(this.chkExpress);
            this.Controls.Add(this.lblTextStyle);
            this.Controls.Add(this.cboObliqueAngle);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.cboScaleFactor);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.cboTextHeight);
            this.Controls.Add(this.lblTextHeight);
            this.Controls.Add(this.cboRotation);
            this.Controls.Add(this.lblRotation);
            this.Controls.Add(this.cboInsertion);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblContent);
            this.Name = "UCEntityText";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox txtContent;
        /// <summary>
        /// Holds a point name as text; baseSaveEntity converts it to an ID with GetPointId.
        /// </summary>
        private CompPointsTreeviewCombox cboInsertion;
        private System.Windows.Forms.Label lblRotation;
        private CompStructureCombox cboRotation;
        private System.Windows.Forms.Label lblTextHeight;
        private CompStructureCombox cboTextHeight;
        private System.Windows.Forms.Label lblScale;
        /// <summary>
        /// An editable combo, so the user may type any value; it is parsed with double.Parse on
        /// save.
        /// </summary>
        private System.Windows.Forms.ComboBox cboScaleFactor;
        private System.Windows.Forms.Label lblAngle;
        /// <summary>
        /// An editable combo, parsed with int.Parse on save.
        /// </summary>
        private System.Windows.Forms.ComboBox cboObliqueAngle;
        private System.Windows.Forms.Label lblTextStyle;
        private System.Windows.Forms.CheckBox chkExpress;
        private System.Windows.Forms.Label lblInsertion;
        private CompTextStyleNameCombox cboTextStyle;
        #endregion
    }
}
