using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.FilterExp;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public class UCEntityMtext : UCEntityBase
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityMtext));
            this.imgimageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabParams = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboTextStyleName = new Welmedor.PartBuilder.Ctrl.CompTextStyleNameCombox(this.components);
            this.cboTextRotation = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.lblRotation = new System.Windows.Forms.Label();
            this.lblTextStyleName = new System.Windows.Forms.Label();
            this.cboTextHeight = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.cboAttachmentPoint = new System.Windows.Forms.ComboBox();
            this.cboLineSpacingFactor = new System.Windows.Forms.ComboBox();
            this.lblTextHeight = new System.Windows.Forms.Label();
            this.lblAlignment = new System.Windows.Forms.Label();
            this.lblLineSpacing = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboInsertion = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.rtxtFilterExp = new System.Windows.Forms.RichTextBox();
            this.cboTextWidth = new System.Windows.Forms.ComboBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblLineLength = new System.Windows.Forms.Label();
            this.lblInsertion = new System.Windows.Forms.Label();
            this.chkExpress = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblLowerDeviation = new System.Windows.Forms.Label();
            this.lblUpperDeviation = new System.Windows.Forms.Label();
            this.chkHaveTolNo = new System.Windows.Forms.CheckBox();
            this.txtDimTolNo = new System.Windows.Forms.TextBox();
            this.txtBottomTol = new System.Windows.Forms.TextBox();
            this.btnDimTolNo = new System.Windows.Forms.Button();
            this.txtTopTol = new System.Windows.Forms.TextBox();
            this.chkHaveTolVal = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboDimFront = new System.Windows.Forms.ComboBox();
            this.cboDimFollow = new System.Windows.Forms.ComboBox();
            this.chkDimFront = new System.Windows.Forms.CheckBox();
            this.chkHaveFollow = new System.Windows.Forms.CheckBox();
            this.tabParams.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgimageList1
            // 
            this.imgimageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageList1.ImageStream")));
            this.imgimageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageList1.Images.SetKeyName(0, "ICON2.bmp");
            this.imgimageList1.Images.SetKeyName(1, "ZWDbSca.bmp");
            // 
            // tabParams
            // 
            resources.ApplyResources(this.tabParams, "tabParams");
            this.tabParams.Controls.Add(this.tabPage1);
            this.tabParams.Controls.Add(this.tabPage2);
            this.tabParams.Name = "tabParams";
            this.tabParams.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cboTextStyleName);
            this.groupBox2.Controls.Add(this.cboTextRotation);
            this.groupBox2.Controls.Add(this.lblRotation);
            this.groupBox2.Controls.Add(this.lblTextStyleName);
            this.groupBox2.Controls.Add(this.cboTextHeight);
            this.groupBox2.Controls.Add(this.cboAttachmentPoint);
            this.groupBox2.Controls.Add(this.cboLineSpacingFactor);
            this.groupBox2.Controls.Add(this.lblTextHeight);
            this.groupBox2.Controls.Add(this.lblAlignment);
            this.groupBox2.Controls.Add(this.lblLineSpacing);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cboTextStyleName
            // 
            resources.ApplyResources(this.cboTextStyleName, "cboTextStyleName");
            this.cboTextStyleName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextStyleName.FormattingEnabled = true;
            this.cboTextStyleName.Name = "cboTextStyleName";
            // 
            // cboTextRotation
            // 
            resources.ApplyResources(this.cboTextRotation, "cboTextRotation");
            this.cboTextRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextRotation.FormattingEnabled = true;
            this.cboTextRotation.Name = "cboTextRotation";
            // 
            // lblRotation
            // 
            resources.ApplyResources(this.lblRotation, "lblRotation");
            this.lblRotation.Name = "lblRotation";
            // 
            // lblTextStyleName
            // 
            resources.ApplyResources(this.lblTextStyleName, "lblTextStyleName");
            this.lblTextStyleName.Name = "lblTextStyleName";
            // 
            // cboTextHeight
            // 
            resources.ApplyResources(this.cboTextHeight, "cboTextHeight");
            this.cboTextHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextHeight.FormattingEnabled = true;
            this.cboTextHeight.Name = "cboTextHeight";
            // 
            // cboAttachmentPoint
            // 
            resources.ApplyResources(this.cboAttachmentPoint, "cboAttachmentPoint");
            this.cboAttachmentPoint.FormattingEnabled = true;
            this.cboAttachmentPoint.Items.AddRange(new object[] {
            resources.GetString("cboAttachmentPoint.Items"),
            resources.GetString("cboAttachmentPoint.Items1"),
            resources.GetString("cboAttachmentPoint.Items2"),
            resources.GetString("cboAttachmentPoint.Items3"),
            resources.GetString("cboAttachmentPoint.Items4"),
            resources.GetString("cboAttachmentPoint.Items5"),
            resources.GetString("cboAttachmentPoint.Items6"),
            resources.GetString("cboAttachmentPoint.Items7"),
            resources.GetString("cboAttachmentPoint.Items8")});
            this.cboAttachmentPoint.Name = "cboAttachmentPoint";
            // 
            // cboLineSpacingFactor
            // 
            resources.ApplyResources(this.cboLineSpacingFactor, "cboLineSpacingFactor");
            this.cboLineSpacingFactor.FormattingEnabled = true;
            this.cboLineSpacingFactor.Items.AddRange(new object[] {
            resources.GetString("cboLineSpacingFactor.Items"),
            resources.GetString("cboLineSpacingFactor.Items1"),
            resources.GetString("cboLineSpacingFactor.Items2"),
            resources.GetString("cboLineSpacingFactor.Items3"),
            resources.GetString("cboLineSpacingFactor.Items4"),
            resources.GetString("cboLineSpacingFactor.Items5"),
            resources.GetString("cboLineSpacingFactor.Items6"),
            resources.GetString("cboLineSpacingFactor.Items7")});
            this.cboLineSpacingFactor.Name = "cboLineSpacingFactor";
            // 
            // lblTextHeight
            // 
            resources.ApplyResources(this.lblTextHeight, "lblTextHeight");
            this.lblTextHeight.Name = "lblTextHeight";
            // 
            // lblAlignment
            // 
            resources.ApplyResources(this.lblAlignment, "lblAlignment");
            this.lblAlignment.Name = "lblAlignment";
            // 
            // lblLineSpacing
            // 
            resources.ApplyResources(this.lblLineSpacing, "lblLineSpacing");
            this.lblLineSpacing.Name = "lblLineSpacing";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cboInsertion);
            this.groupBox1.Controls.Add(this.rtxtFilterExp);
            this.groupBox1.Controls.Add(this.cboTextWidth);
            this.groupBox1.Controls.Add(this.lblContent);
            this.groupBox1.Controls.Add(this.lblLineLength);
            this.groupBox1.Controls.Add(this.lblInsertion);
            this.groupBox1.Controls.Add(this.chkExpress);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            // rtxtFilterExp
            // 
            resources.ApplyResources(this.rtxtFilterExp, "rtxtFilterExp");
            this.rtxtFilterExp.Name = "rtxtFilterExp";
            this.rtxtFilterExp.DoubleClick += new System.EventHandler(this.rtxtFilterExp_DoubleClick);
            // 
            // cboTextWidth
            // 
            resources.ApplyResources(this.cboTextWidth, "cboTextWidth");
            this.cboTextWidth.FormattingEnabled = true;
            this.cboTextWidth.Items.AddRange(new object[] {
            resources.GetString("cboTextWidth.Items"),
            resources.GetString("cboTextWidth.Items1"),
            resources.GetString("cboTextWidth.Items2"),
            resources.GetString("cboTextWidth.Items3"),
            resources.GetString("cboTextWidth.Items4"),
            resources.GetString("cboTextWidth.Items5"),
            resources.GetString("cboTextWidth.Items6"),
            resources.GetString("cboTextWidth.Items7"),
            resources.GetString("cboTextWidth.Items8"),
            resources.GetString("cboTextWidth.Items9"),
            resources.GetString("cboTextWidth.Items10"),
            resources.GetString("cboTextWidth.Items11"),
            resources.GetString("cboTextWidth.Items12"),
            resources.GetString("cboTextWidth.Items13"),
            resources.GetString("cboTextWidth.Items14"),
            resources.GetString("cboTextWidth.Items15"),
            resources.GetString("cboTextWidth.Items16"),
            resources.GetString("cboTextWidth.Items17"),
            resources.GetString("cboTextWidth.Items18"),
            resources.GetString("cboTextWidth.Items19"),
            resources.GetString("cboTextWidth.Items20"),
            resources.GetString("cboTextWidth.Items21"),
            resources.GetString("cboTextWidth.Items22"),
            resources.GetString("cboTextWidth.Items23"),
            resources.GetString("cboTextWidth.Items24"),
            resources.GetString("cboTextWidth.Items25"),
            resources.GetString("cboTextWidth.Items26"),
            resources.GetString("cboTextWidth.Items27"),
            resources.GetString("cboTextWidth.Items28"),
            resources.GetString("cboTextWidth.Items29"),
            resources.GetString("cboTextWidth.Items30"),
            resources.GetString("cboTextWidth.Items31"),
            resources.GetString("cboTextWidth.Items32"),
            resources.GetString("cboTextWidth.Items33"),
            resources.GetString("cboTextWidth.Items34"),
            resources.GetString("cboTextWidth.Items35"),
            resources.GetString("cboTextWidth.Items36"),
            resources.GetString("cboTextWidth.Items37"),
            resources.GetString("cboTextWidth.Items38"),
            resources.GetString("cboTextWidth.Items39"),
            resources.GetString("cboTextWidth.Items40")});
            this.cboTextWidth.Name = "cboTextWidth";
            // 
            // lblContent
            // 
            resources.ApplyResources(this.lblContent, "lblContent");
            this.lblContent.Name = "lblContent";
            // 
            // lblLineLength
            // 
            resources.ApplyResources(this.lblLineLength, "lblLineLength");
            this.lblLineLength.Name = "lblLineLength";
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
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.lblLowerDeviation);
            this.groupBox4.Controls.Add(this.lblUpperDeviation);
            this.groupBox4.Controls.Add(this.chkHaveTolNo);
            this.groupBox4.Controls.Add(this.txtDimTolNo);
            this.groupBox4.Controls.Add(this.txtBottomTol);
            this.groupBox4.Controls.Add(this.btnDimTolNo);
            this.groupBox4.Controls.Add(this.txtTopTol);
            this.groupBox4.Controls.Add(this.chkHaveTolVal);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lblLowerDeviation
            // 
            resources.ApplyResources(this.lblLowerDeviation, "lblLowerDeviation");
            this.lblLowerDeviation.Name = "lblLowerDeviation";
            // 
            // lblUpperDeviation
            // 
            resources.ApplyResources(this.lblUpperDeviation, "lblUpperDeviation");
            this.lblUpperDeviation.Name = "lblUpperDeviation";
            // 
            // chkHaveTolNo
            // 
            resources.ApplyResources(this.chkHaveTolNo, "chkHaveTolNo");
            this.chkHaveTolNo.Name = "chkHaveTolNo";
            this.chkHaveTolNo.UseVisualStyleBackColor = true;
            this.chkHaveTolNo.CheckedChanged += new System.EventHandler(this.chkHaveTolNo_CheckedChanged);
            // 
            // txtDimTolNo
            // 
            resources.ApplyResources(this.txtDimTolNo, "txtDimTolNo");
            this.txtDimTolNo.Name = "txtDimTolNo";
            // 
            // txtBottomTol
            // 
            resources.ApplyResources(this.txtBottomTol, "txtBottomTol");
            this.txtBottomTol.Name = "txtBottomTol";
            this.txtBottomTol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBottomTol_KeyPress);
            // 
            // btnDimTolNo
            // 
            resources.ApplyResources(this.btnDimTolNo, "btnDimTolNo");
            this.btnDimTolNo.Name = "btnDimTolNo";
            this.btnDimTolNo.UseVisualStyleBackColor = true;
            this.btnDimTolNo.Click += new System.EventHandler(this.btnTolerance_Click);
            // 
            // txtTopTol
            // 
            resources.ApplyResources(this.txtTopTol, "txtTopTol");
            this.txtTopTol.Name = "txtTopTol";
            this.txtTopTol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTopTol_KeyPress);
            // 
            // chkHaveTolVal
            // 
            resources.ApplyResources(this.chkHaveTolVal, "chkHaveTolVal");
            this.chkHaveTolVal.Name = "chkHaveTolVal";
            this.chkHaveTolVal.UseVisualStyleBackColor = true;
            this.chkHaveTolVal.CheckedChanged += new System.EventHandler(this.chkHaveTolVal_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.cboDimFront);
            this.groupBox3.Controls.Add(this.cboDimFollow);
            this.groupBox3.Controls.Add(this.chkDimFront);
            this.groupBox3.Controls.Add(this.chkHaveFollow);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cboDimFront
            // 
            resources.ApplyResources(this.cboDimFront, "cboDimFront");
            this.cboDimFront.FormattingEnabled = true;
            this.cboDimFront.Items.AddRange(new object[] {
            resources.GetString("cboDimFront.Items"),
            resources.GetString("cboDimFront.Items1"),
            resources.GetString("cboDimFront.Items2")});
            this.cboDimFront.Name = "cboDimFront";
            // 
            // cboDimFollow
            // 
            resources.ApplyResources(this.cboDimFollow, "cboDimFollow");
            this.cboDimFollow.FormattingEnabled = true;
            this.cboDimFollow.Items.AddRange(new object[] {
            resources.GetString("cboDimFollow.Items"),
            resources.GetString("cboDimFollow.Items1"),
            resources.GetString("cboDimFollow.Items2"),
            resources.GetString("cboDimFollow.Items3")});
            this.cboDimFollow.Name = "cboDimFollow";
            // 
            // chkDimFront
            // 
            resources.ApplyResources(this.chkDimFront, "chkDimFront");
            this.chkDimFront.Name = "chkDimFront";
            this.chkDimFront.UseVisualStyleBackColor = true;
            this.chkDimFront.CheckedChanged += new System.EventHandler(this.chkPrefix_CheckedChanged);
            // 
            // chkHaveFollow
            // 
            resources.ApplyResources(this.chkHaveFollow, "chkHaveFollow");
            this.chkHaveFollow.Name = "chkHaveFollow";
            this.chkHaveFollow.UseVisualStyleBackColor = true;
            this.chkHaveFollow.CheckedChanged += new System.EventHandler(this.chkSuffix_CheckedChanged);
            // 
            // UCEntityMtext
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabParams);
            this.Name = "UCEntityMtext";
            this.tabParams.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabParams;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private CompStructureCombox cboTextRotation;
        private System.Windows.Forms.Label lblRotation;
        private System.Windows.Forms.Label lblTextStyleName;
        private CompStructureCombox cboTextHeight;
        private System.Windows.Forms.ComboBox cboAttachmentPoint;
        private System.Windows.Forms.ComboBox cboLineSpacingFactor;
        private System.Windows.Forms.Label lblTextHeight;
        private System.Windows.Forms.Label lblAlignment;
        private System.Windows.Forms.Label lblLineSpacing;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtxtFilterExp;
        private System.Windows.Forms.ComboBox cboTextWidth;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Label lblLineLength;
        private System.Windows.Forms.Label lblInsertion;
        private System.Windows.Forms.CheckBox chkExpress;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblLowerDeviation;
        private System.Windows.Forms.Label lblUpperDeviation;
        private System.Windows.Forms.CheckBox chkHaveTolNo;
        private System.Windows.Forms.TextBox txtDimTolNo;
        private System.Windows.Forms.TextBox txtBottomTol;
        private System.Windows.Forms.Button btnDimTolNo;
        private System.Windows.Forms.TextBox txtTopTol;
        private System.Windows.Forms.CheckBox chkHaveTolVal;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cboDimFront;
        private System.Windows.Forms.ComboBox cboDimFollow;
        private System.Windows.Forms.CheckBox chkDimFront;
        private System.Windows.Forms.CheckBox chkHaveFollow;
        private System.Windows.Forms.ImageList imgimageList1;
        private CompPointsTreeviewCombox cboInsertion;
        private CompTextStyleNameCombox cboTextStyleName;

        public UCEntityMtext() {
            InitializeComponent();
        }
        public  ZWEnt_MTextDataTable DtMText { get => dtMText; set => dtMText = value; }
        public string SPBFile { get => spbFile; set => spbFile = value; }
        public int PartID { get => partID; set => partID = value; }
        private string spbFile = string.Empty;
        private int partID;
        private string dimFrontError = CtrlResources.String108;
        private string dimFollowError = CtrlResources.String108;
        private string dimTolNoError = CtrlResources.String108;
        private string dimTopTolError = CtrlResources.String108;
        private string dimBottomTolError = CtrlResources.String108;
        private EntityTreeNodeInfo entityTreeNodeInfo;

        private ZWEnt_MTextDataTable dtMText = new ZWEnt_MTextDataTable();

        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo) {
            try {
                base.ShowEntity(entityNodeInfo);

                entityTreeNodeInfo = entityNodeInfo;
                spbFile = entityNodeInfo.fileNameSPB;
                partID = entityNodeInfo.entityRow.PartID;
                ZWPartPointsTreeDataTable dtPartPt;
                dtPartPt = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboInsertion.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dtPartPt);
                ZWPartStructureParasDataTable dtStructPara;
                dtStructPara = SPBHelper.GetPartStructPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                if (dtStructPara != null) {
                    cboTextHeight.FillStructureParams(dtStructPara);
                }
                cboTextStyleName.FillTextStyleParams(entityNodeInfo.fileNameSPB);
                cboTextRotation.FillStructureParams(dtStructPara);

                DtMText = SPBHelper.GetEntityMText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                if (DtMText.Rows.Count != 1) {
                    return;
                }
                foreach (var item in DtMText) {
                    var bExpress = int.Parse($"{item[4]}");
                    chkExpress.Checked = bExpress != 0 ? true : false;
                    var strContent = $"{item[3]}";
                    rtxtFilterExp.Text = strContent;
                    var pointId = int.Parse($"{item[2]}");
                    cboInsertion.Text = cboInsertion.GetPointName(pointId);
                    cboTextWidth.Text = $"{item[15]}";

                    cboLineSpacingFactor.Text = $"{item[16]}";
                    cboAttachmentPoint.SelectedIndex = int.Parse($"{item[18]}");

                    var height = int.Parse($"{item[14]}");
                    cboTextHeight.SelectedIndex = cboTextHeight.GetSelectIndex(height);
                    var styleId = int.Parse($"{item[17]}");
                    cboTextStyleName.SelectedIndex = cboTextStyleName.GetSelectIndex(styleId);
                    var rotatation = int.Parse($"{item[13]}");
                    cboTextRotation.SelectedIndex = cboTextRotation.GetSelectIndex(rotatation);
                    if (string.IsNullOrEmpty($"{item[12]}")) {
                        chkDimFront.Checked = false;
                    }
                    else {
                        chkDimFront.Checked = true;
                    }
                    var bHaveFollow = int.Parse($"{item[10]}");
                    chkHaveFollow.Checked = bHaveFollow != 0 ? true : false;
                    cboDimFront.Text = $"{item[12]}";
                    cboDimFollow.Text = $"{item[11]}";
                    var bHaveDimTolNo = int.Parse($"{item[5]}");
                    chkHaveTolNo.Checked = bHaveDimTolNo != 0 ? true : false;
                    txtDimTolNo.Text = $"{item[6]}";

                    var bHaveDimTolVal = int.Parse($"{item[7]}");
                    chkHaveTolVal.Checked = bHaveDimTolVal != 0 ? true : false;
                    txtTopTol.Text = $"{item[8]}";
                    txtBottomTol.Text = $"{item[9]}";

                }
                DtMText = DtMText;
            }
            catch (System.Exception e) {
                MessageBox.Show(e.ToString());             
            }
        }

        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e) {
            try {
                base.OnAddEntity(sender, e);
                DtMText.Clear();
                var entityRow = DtMText.NewZWEnt_MTextRow();
                entityRow.PartID = e.entityRow.PartID;
                entityRow.EntityID = e.entityRow.EntityID;
                entityRow.InsertionPoint = 1;
                entityRow.TextString = string.Empty;
                entityRow.IsExpression = 0;

                entityRow.bHaveTolNo = 0;
                entityRow.str_DimTolNo = string.Empty;
                entityRow.bHaveTolVal = 0;
                entityRow.fTopTol = 0;
                entityRow.fBottomTol = 0;

                entityRow.bHaveFollow = 0;
                entityRow.str_DimFollow = string.Empty;
                entityRow.str_DimFront = string.Empty;
                entityRow.Rotation = 0;
                entityRow.Height = 0;
                entityRow.Width = 0;
                entityRow.LineSpacingFactor = 0;
                entityRow.TextStyleName = 0;
                entityRow.AttachmentPoint = 0;

                DtMText.AddZWEnt_MTextRow(entityRow);
                SPBHelper.UpdateMText(e.fileNameSPB, DtMText);
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }            
        }

        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e) {
            try {
                base.OnDeleteEntity(sender, e);
                SPBHelper.DeleteMText(e.fileNameSPB, e.entityRow);
                DtMText.Clear();
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e) {
            try {
                base.OnSaveEntity(sender, e);
                if (DtMText == null) {
                    return;
                }
                if (!baseCheck()) {
                    return;
                }
                baseSaveEntity();
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        public override void SaveEntity() {
            try {
                if ((entityTreeNodeInfo) == null || (entityTreeNodeInfo.entityRow == null)) {
                    return;
                }
                if (DtMText == null) {
                    return;
                }
                if (!baseCheck()) {
                    return;
                }
                baseSaveEntity();
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }
        private bool baseCheck() {
            if (rtxtFilterExp.Text == string.Empty) {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboInsertion.Text == string.Empty) {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboTextWidth.Text == string.Empty) {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboLineSpacingFactor.Text == string.Empty) {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboAttachmentPoint.Text == string.Empty) {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            return true;
        }

        private void baseSaveEntity() {
            if (DtMText.Rows.Count == 1) {
                foreach (ZWEnt_MTextRow item in DtMText) {
                    item.IsExpression = chkExpress.Checked ? 1 : 0;
                    item.TextString = rtxtFilterExp.Text;
                    item.InsertionPoint = cboInsertion.GetPointId(cboInsertion.Text);
                    item.Width =int.Parse( cboTextWidth.Text);
                    item.LineSpacingFactor = double.Parse(cboLineSpacingFactor.Text);
                    item.AttachmentPoint = cboAttachmentPoint.SelectedIndex;
                    item.Height = cboTextHeight.GetSelectId();
                    item.TextStyleName = cboTextStyleName.GetSelectId();
                    item.Rotation = cboTextRotation.GetSelectId();
                    item.bHaveFollow = chkHaveFollow.Checked ? 1 : 0;
                    item.str_DimFront = "";
                    if (chkDimFront.Checked) {
                        if (string.IsNullOrEmpty(cboDimFront.Text)) {
                            MessageBox.Show(this.dimFrontError);
                            return;
                        }
                        item.str_DimFront = cboDimFront.Text;
                    }
                    item.str_DimFollow = "";
                    if (chkHaveFollow.Checked) {
                        if (string.IsNullOrEmpty(cboDimFollow.Text)) {
                            MessageBox.Show(dimFollowError);
                            return;
                        }
                        item.str_DimFollow = cboDimFollow.Text;
                    }
                    item.bHaveTolNo = chkHaveTolNo.Checked ? 1 : 0;
                    item.str_DimTolNo = "";
                    if (chkHaveTolNo.Checked) {
                        if (string.IsNullOrEmpty(txtDimTolNo.Text)) {
                            MessageBox.Show(dimTolNoError);
                            return;
                        }
                        item.str_DimTolNo = txtDimTolNo.Text;
                    }
                    item.bHaveTolVal = chkHaveTolVal.Checked ? 1 : 0;
                    if (chkHaveTolVal.Checked) {
                        if (string.IsNullOrEmpty(txtTopTol.Text)) {
                            MessageBox.Show(dimTopTolError);
                            return;
                        }
                        if (string.IsNullOrEmpty(txtBottomTol.Text)) {
                            MessageBox.Show(dimBottomTolError);
                            return;
                        }
                        item.fTopTol = double.Parse(txtTopTol.Text);
                        item.fBottomTol = double.Parse(txtBottomTol.Text);
                    }
                    SPBHelper.UpdateEntityMTextInfo(entityTreeNodeInfo.fileNameSPB, item);
                }
                DtMText.AcceptChanges();
            }
        }

        private void rtxtFilterExp_DoubleClick(object sender, System.EventArgs e) {
            if (!chkExpress.Checked) {
                return;
            }
            if (string.IsNullOrEmpty(spbFile) || partID < 0) {
                return;
            }
            var formFilterExp = new frmFilterExp();
            formFilterExp.spbFile = spbFile;
            formFilterExp.partID = partID;
            formFilterExp.paramType = "1111";
            formFilterExp.filterExp = rtxtFilterExp.Text;
            if (formFilterExp.ShowParams()) {
                formFilterExp.ShowDialog();
                if (formFilterExp.DialogResult == DialogResult.OK) {
                    rtxtFilterExp.Text = formFilterExp.filterExp;
                }
            }
        }


        private void chkPrefix_CheckedChanged(object sender, System.EventArgs e) {
            if (chkDimFront.Checked) {
                cboDimFront.Enabled = true;
            }
            else if (!chkDimFront.Checked) {
                cboDimFront.Enabled = false;
            }
        }

        private void chkSuffix_CheckedChanged(object sender, System.EventArgs e) {
            if (chkHaveFollow.Checked) {
                cboDimFollow.Enabled = true;
            }
            else if (!chkHaveFollow.Checked) {
                cboDimFollow.Enabled = false;
            }
        }

        private void chkHaveTolNo_CheckedChanged(object sender, System.EventArgs e) {
            if (chkHaveTolNo.Checked) {
                txtDimTolNo.Enabled = true;
                btnDimTolNo.Enabled = true;
                btnDimTolNo.Visible = true;
            }
            else {
                txtDimTolNo.Enabled = false;
                btnDimTolNo.Enabled = false;
                if (chkHaveTolVal.Checked) {
                    btnDimTolNo.Visible = true;
                }
                else {
                    btnDimTolNo.Visible = false;
                }
            }
        }

        private void chkHaveTolVal_CheckedChanged(object sender, System.EventArgs e) {
            if (chkHaveTolVal.Checked) {
                txtTopTol.Enabled = true;
                txtBottomTol.Enabled = true;
                btnDimTolNo.Visible = true;
            }
            else {
                txtTopTol.Enabled = false;
                txtBottomTol.Enabled = false;
                if (chkHaveTolNo.Checked) {
                    btnDimTolNo.Visible = true;
                }
                else {
                    btnDimTolNo.Visible = false;
                }
            }
        }
        private void btnTolerance_Click(object sender, System.EventArgs e) {
        }

        private void txtTopTol_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != (char)46) {             
                e.Handled = true;
            }
            if (e.KeyChar == '-') {
                e.Handled = true;
            }
            if (e.KeyChar == '.') {
                if (txtTopTol.Text.Length <= 0) {
                    e.Handled = true;
                    return;
                }
                float f2, f3;
                bool b = false;
                b = float.TryParse(txtTopTol.Text, out f3);

                if (!float.TryParse(txtTopTol.Text + e.KeyChar.ToString(), out f2)) {
                    if (b) {
                        e.Handled = true;
                    }
                    else {
                        e.Handled = false;
                    }
                }
            }
        }

        private void txtBottomTol_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != (char)46) {
                e.Handled = true;
            }
            if (e.KeyChar == '-') {
                e.Handled = true;
            }
            if (e.KeyChar == '.') {
                if (txtBottomTol.Text.Length <= 0) {
                    e.Handled = true;
                    return;
                }
                float f2, f3;
                bool b = false;
                b = float.TryParse(txtBottomTol.Text, out f3);

                if (!float.TryParse(txtBottomTol.Text + e.KeyChar.ToString(), out f2)) {
                    if (b) {
                        e.Handled = true;
                    }
                    else {
                        e.Handled = false;
                    }
                }
            }
        }
    }
}
