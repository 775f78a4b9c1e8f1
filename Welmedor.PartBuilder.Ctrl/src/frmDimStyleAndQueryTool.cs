/*
 * Loads one dimension's text and style settings from two single-row tables into its controls, lets
 * the user edit them, and writes them back through SPBHelper. SPBFile, PartId and EntityId must be
 * set before GetParams, which otherwise returns false and loads nothing. GetParams fills the
 * tolerance, prefix, suffix, precision and rotation controls from the text row, and reads the
 * style row from the file when the style table is empty. SetParams reads whatever the controls and
 * fields hold, so it saves what GetParams loaded plus the user's edits. Leader angle and the
 * in/out indices have no control on this form; they are kept in fields and changed only through
 * the sub-dialogs opened by btnDimStyle_Click.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    public partial class frmDimStyleAndQueryTool : Form
    {
        #region Fields

        /// <summary>
        /// Path of the file SPBHelper reads and writes; GetParams refuses to load while it is null
        /// or empty.
        /// </summary>
        private string spbFile = string.Empty;

        /// <summary>
        /// -1 marks an id as not set; GetParams returns false while either id is negative.
        /// </summary>
        private int partId = -1;
        private int entityId = -1;

        /// <summary>
        /// Chooses which style sub-dialog btnDimStyle_Click opens: 15, 16 and 21 open the linear
        /// one, 17 the diametric one and 18 the radial one; any other value, including the default
        /// -1, opens none.
        /// </summary>
        private int entityType = -1;

        /// <summary>
        /// Each table is read and written only when it holds exactly one row; GetParams replaces
        /// the style table with one read from the file when it is empty.
        /// </summary>
        private ZWEnt_DimCommonTextDataTable dtDimCommonText = new ZWEnt_DimCommonTextDataTable();
        private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle = new ZWEnt_DimCommonStyleDataTable();

        /// <summary>
        /// These four values have no control on the form: GetParams loads them from the style row,
        /// btnDimStyle_Click hands them to a sub-dialog and takes them back, and SetParams writes
        /// them to the style row.
        /// </summary>
        private bool isHasLAngle;
        private float dLAngle;
        private int inIndex = 0;
        private int outIndex = 0;
        #endregion

        public frmDimStyleAndQueryTool()
        {
            // InitializeComponent must run first because InitilizeGUIParameter adds items to the
            // combo boxes it creates.
            InitializeComponent();
            InitilizeGUIParameter();
        }

        #region Properties
        public string SPBFile
        {
            get
            {
                return spbFile;
            }
            set
            {
                spbFile = value;
            }
        }

        public int PartId
        {
            get
            {
                return partId;
            }
            set
            {
                partId = value;
            }
        }

        public int EntityId
        {
            get
            {
                return entityId;
            }
            set
            {
                entityId = value;
            }
        }

        public int EntityType
        {
            get
            {
                return entityType;
            }
            set
            {
                entityType = value;
            }
        }

        /// <summary>
        /// The setter replaces the table, so a caller can supply preloaded rows that GetParams and
        /// SetParams then read and write.
        /// </summary>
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

        public bool IsHasLAngle { get => isHasLAngle; set => isHasLAngle = value; }
        public float DLAngle { get => dLAngle; set => dLAngle = value; }
        public int InIndex { get => inIndex; set => inIndex = value; }
        public int OutIndex { get => outIndex; set => outIndex = value; }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the fixed choice lists. The position of each precision entry equals the number of
        /// decimal places it shows, so index 0 is "x" and index 3 is "x.xxx"; GetParams and
        /// SetParams store that index directly as dimdec and dimtdec.
        /// </summary>
        internal void InitilizeGUIParameter()
        {
            this.cboTextString.Items.Add("0");
            this.cboTextString.Items.Add("R0");
            this.cboTextString.Items.Add("M0");
            this.cboTextString.Items.Add("SR");
            this.cboTextString.Items.Add("t");

            // The first entry is a literal and the other three come from the localized resources;
            // GetParams and SetParams use this box's Text rather than its index, so a stored
            // string outside the list is still shown and saved as it stands.
            this.cboDimFollow.Items.Add("EQS");
            this.cboDimFollow.Items.Add(CtrlResources.String6);
            this.cboDimFollow.Items.Add(CtrlResources.String7);
            this.cboDimFollow.Items.Add(CtrlResources.String8);

            this.cboDimdec.Items.Add("x");
            this.cboDimdec.Items.Add("x.x");
            this.cboDimdec.Items.Add("x.xx");
            this.cboDimdec.Items.Add("x.xxx");
            this.cboDimdec.Items.Add("x.xxxx");
            this.cboDimdec.Items.Add("x.xxxxx");
            this.cboDimdec.Items.Add("x.xxxxxx");
            this.cboDimdec.Items.Add("x.xxxxxxx");
            this.cboDimdec.Items.Add("x.xxxxxxxx");
            this.cboDimdec.Items.Add("x.xxxxxxxxx");
            this.cboDimdec.Items.Add("x.xxxxxxxxxx");

            this.cboDimtdec.Items.Add("x");
            this.cboDimtdec.Items.Add("x.x");
            this.cboDimtdec.Items.Add("x.xx");
            this.cboDimtdec.Items.Add("x.xxx");
            this.cboDimtdec.Items.Add("x.xxxx");
            this.cboDimtdec.Items.Add("x.xxxxx");
            this.cboDimtdec.Items.Add("x.xxxxxx");
            this.cboDimtdec.Items.Add("x.xxxxxxx");
            this.cboDimtdec.Items.Add("x.xxxxxxxx");
            this.cboDimtdec.Items.Add("x.xxxxxxxxx");
            this.cboDimtdec.Items.Add("x.xxxxxxxxxx");

            // The empty first entry lets a stored empty unit string match an item in this
            // drop-down list.
            this.cboTolUnit.Items.Add(""); this.cboTolUnit.Items.Add(@"°"); this.cboTolUnit.Items.Add("'"); this.cboTolUnit.Items.Add(@"""");
            // Rotation choices are degrees written as text; the box is editable, so SetParams
            // parses whatever text it holds with double.Parse.
            this.cboTextRotation.Items.Add("0");
            this.cboTextRotation.Items.Add("10");
            this.cboTextRotation.Items.Add("15");
            this.cboTextRotation.Items.Add("20");
            this.cboTextRotation.Items.Add("25");
            this.cboTextRotation.Items.Add("30");
            this.cboTextRotation.Items.Add("35");
            this.cboTextRotation.Items.Add("40");
            this.cboTextRotation.Items.Add("45");
            this.cboTextRotation.Items.Add("50");
            this.cboTextRotation.Items.Add("55");
        }

        /// <summary>
        /// 获取尺寸标注
        /// </summary>
        /// <returns>是否获取成功</returns>
        public bool GetParams()
        {
            // Returns false without touching the controls when the file or either id is not set.
            // Past this check it returns true even when loading throws, because the catch only
            // shows the exception text.
            if (string.IsNullOrEmpty(this.SPBFile) || this.PartId < 0 || this.EntityId < 0)
                return false;

            try
            {
                // Text settings load only from a single-row table; with zero or several rows the
                // controls keep their current values. Columns are read by position from index 2 to
                // 17, each formatted to text and then parsed, so a null or non-numeric cell in a
                // parsed column throws and skips the rest of the load.
                if (this.DtDimCommonText != null && this.DtDimCommonText.Rows.Count == 1)
                {
                    foreach (var dtDimText in this.DtDimCommonText)
                    {
                        int.Parse(string.Format("{0}", dtDimText[2]));
                        string sText = string.Format("{0}", dtDimText[3]);
                        int.Parse(string.Format("{0}", dtDimText[4]));
                        int iRotateText = int.Parse(string.Format("{0}", dtDimText[5]));
                        double iTextRotation = double.Parse(string.Format("{0}", dtDimText[6]));
                        int iHasTolNo = int.Parse(string.Format("{0}", dtDimText[7]));
                        string strTolNo = string.Format("{0}", dtDimText[8]);
                        int iHasTolVal = int.Parse(string.Format("{0}", dtDimText[9]));
                        double ftoptol = double.Parse(string.Format("{0}", dtDimText[10]));
                        double fbottomtol = double.Parse(string.Format("{0}", dtDimText[11]));
                        int iHasFollow = int.Parse(string.Format("{0}", dtDimText[12]));
                        string strFollow = string.Format("{0}", dtDimText[13]);
                        string strFront = string.Format("{0}", dtDimText[14]);
                        string tolUnit = string.Format("{0}", dtDimText[15]);
                        int isRectText = int.Parse(string.Format("{0}", dtDimText[16]));
                        int dimdec = int.Parse(string.Format("{0}", dtDimText[17]));
                        // Tolerance precision is read by column name rather than by position.
                        int dimtdec = dtDimText.Field<int>("dimtdec");//尺寸公差精度
                        this.chkIsHaveTolNo.Checked = iHasTolNo == 1;
                        this.chkIsHaveTolVal.Checked = iHasTolVal == 1;
                        this.chkIsHaveFollow.Checked = iHasFollow == 1;
                        this.cboTextString.Text = strFront;

                        // For a dimension text of "R12.5", GetBaseLen returns "1", "2", ".", "5",
                        // which are joined here one per line.
                        this.txtBaseLen.Text = string.Join("\n", this.GetBaseLen(sText));

                        this.txtDimTolNo.Text = strTolNo;
                        this.txtfTopTol.Text = string.Format("{0}", ftoptol);
                        this.txtfBottomTol.Text = string.Format("{0}", fbottomtol);
                        this.cboDimFollow.Text = strFollow;
                        // The stored value is used as an item index, so it must lie between 0 and
                        // 10 to select one of the eleven precision entries; a value outside -1..10
                        // throws ArgumentOutOfRangeException and ends the load.
                        this.cboDimdec.SelectedIndex = dimdec;
                        this.cboDimtdec.SelectedIndex = dimtdec;
                        this.cboTolUnit.Text = tolUnit;
                        this.chkIsRectText.Checked = isRectText == 1;
                        // Picture 1 of the rectangle-text list goes with the checked state and
                        // picture 0 with unchecked, matching btnIsRectText_Click.
                        this.btnIsRectText.ImageIndex = isRectText == 1 ? 1 : 0;
                        this.chkIsRotateText.Checked = iRotateText == 1;
                        this.cboTextRotation.Text = string.Format("{0}", iTextRotation);
                        // Setting Checked in code does not raise the Click events that the
                        // tolerance check boxes are wired to, so their dependent controls are
                        // enabled or disabled here to match the loaded state.
                        if (this.chkIsHaveTolNo.Checked)
                        {
                            this.txtDimTolNo.Enabled = true;
                        }
                        else
                        {
                            this.txtDimTolNo.Enabled = false;
                        }

                        if (this.chkIsHaveTolVal.Checked)
                        {
                            this.txtfTopTol.Enabled = true;
                            this.txtfBottomTol.Enabled = true;
                        }
                        else
                        {
                            this.txtfTopTol.Enabled = false;
                            this.txtfBottomTol.Enabled = false;
                        }

                        // The tolerance button is usable when either kind of tolerance is on.
                        if (this.chkIsHaveTolNo.Checked || this.chkIsHaveTolVal.Checked)
                        {
                            this.btnTol.Enabled = true;
                        }
                        else
                        {
                            this.btnTol.Enabled = false;
                        }

                        if (this.chkIsHaveFollow.Checked)
                        {
                            this.cboDimFollow.Enabled = true;
                        }
                        else
                        {
                            this.cboDimFollow.Enabled = false;
                        }

                        if (this.chkIsRotateText.Checked)
                        {
                            this.cboTextRotation.Enabled = true;
                        }
                        else
                        {
                            this.cboTextRotation.Enabled = false;
                        }
                    }
                }

                // When no style rows were supplied, the row is read from the file by part and
                // entity id.
                if (this.DtDimCommonStyle.Rows.Count < 1)
                {
                    this.DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(this.SPBFile, this.PartId, this.EntityId);
                }

                // Columns 3 to 12 supply the out and in indices, the angle flag and angle, the two
                // button picture indices and the four arrow and line flags.
                if (this.DtDimCommonStyle != null && this.DtDimCommonStyle.Rows.Count == 1)
                {
                    foreach (DataRow dtDimStyle in this.DtDimCommonStyle)
                    {
                        int.Parse(string.Format("{0}", dtDimStyle[2]));
                        int iOutIndex = int.Parse(string.Format("{0}", dtDimStyle[3]));
                        int iInIndex = int.Parse(string.Format("{0}", dtDimStyle[4]));
                        int isHasLAngle = int.Parse(string.Format("{0}", dtDimStyle[5]));
                        float dLAngle = float.Parse(string.Format("{0}", dtDimStyle[6]));
                        int iDimJudt = int.Parse(string.Format("{0}", dtDimStyle[7]));
                        int iDimDad = int.Parse(string.Format("{0}", dtDimStyle[8]));
                        int iHasFirstArr = int.Parse(string.Format("{0}", dtDimStyle[9]));
                        int iHasSecondArr = int.Parse(string.Format("{0}", dtDimStyle[10]));
                        int iHasFirstLine = int.Parse(string.Format("{0}", dtDimStyle[11]));
                        int iHasSecondLine = int.Parse(string.Format("{0}", dtDimStyle[12]));
                        // The indices and angle go to fields only; the picture indices choose
                        // which of the six pictures btnDimJust shows and which of the two
                        // btnDimDad shows.
                        this.OutIndex = iOutIndex;
                        this.InIndex = iInIndex;
                        this.isHasLAngle = isHasLAngle == 1;
                        this.dLAngle = dLAngle;
                        this.btnDimJust.ImageIndex = iDimJudt;
                        this.btnDimDad.ImageIndex = iDimDad;
                        this.chkHasFirstArr.Checked = iHasFirstArr == 1;
                        this.chkHasSecondArr.Checked = iHasSecondArr == 1;
                        this.chkHasFirstLine.Checked = iHasFirstLine == 1;
                        this.chkHasSecondLine.Checked = iHasSecondLine == 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return true;
        }

        /// <summary>
        /// 保存DWG标注记录
        /// </summary>
        public void SetParams()
        {
            // Copies control values back into the single text row and the single style row and
            // saves each with SPBHelper; tables with any other row count are left alone. Rotation
            // and tolerance text is parsed with double.Parse, so empty or non-numeric text throws:
            // fields already assigned stay changed in the row, that row is not saved, the style
            // row is not reached, and the exception text is shown.
            try
            {
                if (this.DtDimCommonText != null && this.DtDimCommonText.Rows.Count == 1)
                {
                    foreach (var dtDimText in this.DtDimCommonText)
                    {
                        dtDimText.isRotateText = this.chkIsRotateText.Checked ? 1 : 0;
                        dtDimText.TextRotation = double.Parse(cboTextRotation.Text);
                        dtDimText.isHaveTolNo = this.chkIsHaveTolNo.Checked ? 1 : 0;
                        dtDimText.str_DimTolNo = this.txtDimTolNo.Text;

                        dtDimText.isHaveTolVal = this.chkIsHaveTolVal.Checked ? 1 : 0;
                        dtDimText.fTopTol = double.Parse(this.txtfTopTol.Text);
                        dtDimText.fBottomTol = double.Parse(this.txtfBottomTol.Text);

                        dtDimText.isHaveFollow = this.chkIsHaveFollow.Checked ? 1 : 0;
                        dtDimText.str_DimFollow = this.cboDimFollow.Text;
                        dtDimText.str_DimFront = this.cboTextString.Text;
                        dtDimText.str_TolUnit = this.cboTolUnit.Text;
                        dtDimText.isRectText = this.chkIsRectText.Checked ? 1 : 0;
                        // SelectedIndex is stored as the precision, so -1 is written when nothing
                        // is selected.
                        dtDimText.dimdec = this.cboDimdec.SelectedIndex;
                        dtDimText.dimtdec = this.cboDimtdec.SelectedIndex;
                        SPBHelper.UpdateEntityDimCommonText(this.SPBFile, dtDimText);
                    }

                    this.DtDimCommonText = this.DtDimCommonText;
                }

                if (this.DtDimCommonStyle != null && this.DtDimCommonStyle.Rows.Count == 1)
                {
                    foreach (var dtDimStyle in this.DtDimCommonStyle)
                    {
                        // Angle and indices come from the fields, so they keep the values
                        // GetParams loaded unless a sub-dialog from btnDimStyle_Click replaced
                        // them.
                        dtDimStyle.iOutIndex = this.OutIndex;
                        dtDimStyle.iInIndex = this.InIndex;
                        dtDimStyle.isHasLAngle = this.IsHasLAngle ? 1 : 0;
                        dtDimStyle.dLAngle = this.DLAngle;
                        // The picture index each button currently shows is the value stored.
                        dtDimStyle.DimJust = this.btnDimJust.ImageIndex;
                        dtDimStyle.DimDad = this.btnDimDad.ImageIndex;
                        dtDimStyle.HasFirstArr = this.chkHasFirstArr.Checked ? 1 : 0;
                        dtDimStyle.HasSecondArr = this.chkHasSecondArr.Checked ? 1 : 0;
                        dtDimStyle.HasFirstLine = this.chkHasFirstLine.Checked ? 1 : 0;
                        dtDimStyle.HasSecondLine = this.chkHasSecondLine.Checked ? 1 : 0;

                        SPBHelper.UpdateEntityDimCommonStyle(this.SPBFile, dtDimStyle);
                    }

                    this.DtDimCommonStyle = this.DtDimCommonStyle;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnCommon_Click(object sender, EventArgs e)
        {
        }

        private void btnDimStyle_Click(object sender, EventArgs e)
        {
            // Each sub-dialog receives the current values, which are copied back only when its
            // SetControlParameter returns true and it then closes with OK; cancelling leaves the
            // fields unchanged. The linear dialog exchanges the angle flag and angle, the
            // diametric and radial ones the out and in indices.
            if (this.EntityType == 15 || this.EntityType == 16 || this.EntityType == 21)
            {
                var frm = new Forms.frmDimStyleLinear();
                frm.IsHasLAngle = this.IsHasLAngle;
                frm.DLAngle = this.DLAngle;
                if (frm.SetControlParameter() && frm.ShowDialog() == DialogResult.OK)
                {
                    this.IsHasLAngle = frm.IsHasLAngle;
                    this.DLAngle = frm.DLAngle;
                }
            }
            else if (this.EntityType == 17)
            {
                var frm = new Forms.frmDimStyleDiametric();
                frm.OutIndex = this.OutIndex;
                frm.InIndex = this.InIndex;
                if (frm.SetControlParameter() && frm.ShowDialog() == DialogResult.OK)
                {
                    this.OutIndex = frm.OutIndex;
                    this.InIndex = frm.InIndex;
                }
            }
            else if (this.EntityType == 18)
            {
                var frm = new Forms.frmDimStyleRadial();
                frm.OutIndex = this.OutIndex;
                frm.InIndex = this.InIndex;
                if (frm.SetControlParameter() && frm.ShowDialog() == DialogResult.OK)
                {
                    this.OutIndex = frm.OutIndex;
                    this.InIndex = frm.InIndex;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before closing lets the code that called ShowDialog tell OK
            // from Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Cycles through the six pictures 0 to 5 and wraps: at 5 the index is set to -1 so the
        /// increment yields 0, while from 2 it simply goes to 3.
        /// </summary>
        private void btnDimJust_Click(object sender, EventArgs e)
        {
            if (this.btnDimJust.ImageIndex == 5)
            {
                this.btnDimJust.ImageIndex = -1;
            }

            this.btnDimJust.ImageIndex = this.btnDimJust.ImageIndex + 1;
        }

        /// <summary>
        /// Toggles between the two pictures; any index other than 0, including -1 when no picture
        /// is shown, becomes 0.
        /// </summary>
        private void btnDimDad_Click(object sender, EventArgs e)
        {
            if (this.btnDimDad.ImageIndex == 0)
            {
                this.btnDimDad.ImageIndex = 1;
            }
            else
            {
                this.btnDimDad.ImageIndex = 0;
            }
        }

        /// <summary>
        /// Keeps picture and check box in step, picture 1 with the box checked and picture 0 with
        /// it unchecked. Setting Checked also raises chkIsRectText_CheckedChanged, which sets the
        /// same index again.
        /// </summary>
        private void btnIsRectText_Click(object sender, EventArgs e)
        {
            if (this.btnIsRectText.ImageIndex == 0)
            {
                this.btnIsRectText.ImageIndex = 1;
                this.chkIsRectText.Checked = true;
            }
            else
            {
                this.btnIsRectText.ImageIndex = 0;
                this.chkIsRectText.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the check box onto the picture whenever the box changes, whether toggled by the
        /// user or set by GetParams.
        /// </summary>
        private void chkIsRectText_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsRectText.Checked)
            {
                this.btnIsRectText.ImageIndex = 1;
            }
            else
            {
                this.btnIsRectText.ImageIndex = 0;
            }
        }

        /// <summary>
        /// Enables the tolerance-number box with its check box and keeps the tolerance button on
        /// while either tolerance check box is checked; checking it also runs queryTool.
        /// </summary>
        private void chkIsHaveTolNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsHaveTolNo.Checked)
            {
                this.txtDimTolNo.Enabled = true;
                this.btnTol.Enabled = true;
                this.queryTool();
            }
            else
            {
                this.txtDimTolNo.Enabled = false;
                //只有选择了公差标签，“检索公差”按钮才可用。否则不可用
                if (this.chkIsHaveTolVal.Checked)
                {
                    this.btnTol.Enabled = true;
                }
                else
                {
                    this.btnTol.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same pattern for the upper and lower tolerance boxes, with the tolerance-number check
        /// box deciding whether the button stays on when this one is cleared.
        /// </summary>
        private void chkIsHaveTolVal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsHaveTolVal.Checked)
            {
                this.txtfTopTol.Enabled = true;
                this.txtfBottomTol.Enabled = true;
                this.btnTol.Enabled = true;
                this.queryTool();

            }
            else
            {
                this.txtfTopTol.Enabled = false;
                this.txtfBottomTol.Enabled = false;
                //只有选择了公差标签，“检索公差”按钮才可用。否则不可用
                if (this.chkIsHaveTolNo.Checked)
                {
                    this.btnTol.Enabled = true;
                }
                else
                {
                    this.btnTol.Enabled = false;
                }
            }

        }

        /// <summary>
        /// The follow-text combo is editable only while its check box is checked; being tied to
        /// CheckedChanged, this also runs when GetParams sets the box.
        /// </summary>
        private void chkIsHaveFollow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsHaveFollow.Checked)
            {
                this.cboDimFollow.Enabled = true;
            }
            else
            {
                this.cboDimFollow.Enabled = false;
            }
        }

        /// <summary>
        /// The rotation combo is editable only while its check box is checked; this also runs when
        /// GetParams sets the box.
        /// </summary>
        private void chkIsRotateText_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkIsRotateText.Checked)
            {
                this.cboTextRotation.Enabled = true;
            }
            else
            {
                this.cboTextRotation.Enabled = false;

            }
        }

        private void btnTol_Click(object sender, EventArgs e)
        {
            // The button is enabled only while at least one tolerance check box is checked.
            this.queryTool();
        }

        /// <summary>
        /// Collects every digit or dot of strValue as a separate one-character string, in order.
        /// The pattern matches one character at a time, so "R12.5" gives "1", "2", ".", "5" rather
        /// than "12.5"; a string with no digits or dots gives an empty array, and a null string
        /// throws ArgumentNullException.
        /// </summary>
        private string[] GetBaseLen(string strValue)
        {
            Regex regEx = new Regex(@"[\d.]");
            MatchCollection matches = regEx.Matches(strValue);
            string[] strTest = new string[matches.Count];
            for (int iCount = 0, Cnt = strTest.Length; iCount < Cnt; iCount++)
            {
                strTest[iCount] = matches[iCount].Value;
            }

            return strTest;
        }

        /// <summary>
        /// 检索公差
        /// </summary>
        private void queryTool()
        {
        }
        #endregion

        /// <summary>
        /// Tied to the Click event, which a check box raises after it toggles, so Checked already
        /// holds the new state. Unlike chkIsHaveTolNo_CheckedChanged, it does not call queryTool.
        /// </summary>
        private void chkIsHaveTolNo_Click(object sender, EventArgs e)
        {
            if (this.chkIsHaveTolNo.Checked)
            {
                this.txtDimTolNo.Enabled = true;
                //只有选择了公差标签，“检索公差”按钮才可用。否则不可用

                this.btnTol.Enabled = true;
            }
            else
            {
                this.txtDimTolNo.Enabled = false;
                //只有选择了公差标签，“检索公差”按钮才可用。否则不可用
                if (this.chkIsHaveTolVal.Checked)
                {
                    this.btnTol.Enabled = true;
                }
                else
                {
                    this.btnTol.Enabled = false;

                }
            }
        }

        /// <summary>
        /// Click counterpart for the upper and lower tolerance boxes; when this box is cleared, the
        /// button stays enabled only if the tolerance-number check box is still checked.
        /// </summary>
        private void chkIsHaveTolVal_Click(object sender, EventArgs e)
        {
            if (this.chkIsHaveTolVal.Checked)
            {
                this.txtfTopTol.Enabled = true;
                this.txtfBottomTol.Enabled = true;
                //只有选择了公差标签，“检索公差”按钮才可用。否则不可用

                this.btnTol.Enabled = true;
            }
            else
            {
                this.txtfTopTol.Enabled = false;
                this.txtfBottomTol.Enabled = false;
                //只有选择了公差标签，“检索公差”按钮才可用。否则不可用
                if (this.chkIsHaveTolNo.Checked)
                {
                    this.btnTol.Enabled = true;
                }
                else
                {
                    this.btnTol.Enabled = false;
                }
            }
        }
    }
}
