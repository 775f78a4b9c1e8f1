namespace Welmedor.PartBuilder.Ctrl
{
    partial class frmDimStyleAndQueryTool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDimStyleAndQueryTool));
            this.chkIsHaveTolNo = new System.Windows.Forms.CheckBox();
            this.chkIsHaveTolVal = new System.Windows.Forms.CheckBox();
            this.chkIsHaveFollow = new System.Windows.Forms.CheckBox();
            this.txtDimTolNo = new System.Windows.Forms.TextBox();
            this.btnTol = new System.Windows.Forms.Button();
            this.txtfTopTol = new System.Windows.Forms.TextBox();
            this.txtfBottomTol = new System.Windows.Forms.TextBox();
            this.cboDimFollow = new System.Windows.Forms.ComboBox();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.lbdimdec = new System.Windows.Forms.Label();
            this.lbllabel3 = new System.Windows.Forms.Label();
            this.cboDimdec = new System.Windows.Forms.ComboBox();
            this.cboTolUnit = new System.Windows.Forms.ComboBox();
            this.grpgroupBox1 = new System.Windows.Forms.GroupBox();
            this.cboDimtdec = new System.Windows.Forms.ComboBox();
            this.lbdimtdec = new System.Windows.Forms.Label();
            this.txtBaseLen = new System.Windows.Forms.TextBox();
            this.lbString = new System.Windows.Forms.Label();
            this.cboTextString = new System.Windows.Forms.ComboBox();
            this.btnDimStyle = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpgroupBox2 = new System.Windows.Forms.GroupBox();
            this.btnIsRectText = new System.Windows.Forms.Button();
            this.imgimageListIsRectTex = new System.Windows.Forms.ImageList(this.components);
            this.btnDimDad = new System.Windows.Forms.Button();
            this.imgimageListDimDad = new System.Windows.Forms.ImageList(this.components);
            this.btnDimJust = new System.Windows.Forms.Button();
            this.imgimageListDimJust = new System.Windows.Forms.ImageList(this.components);
            this.cboTextRotation = new System.Windows.Forms.ComboBox();
            this.lbllabel6 = new System.Windows.Forms.Label();
            this.chkIsRotateText = new System.Windows.Forms.CheckBox();
            this.chkIsRectText = new System.Windows.Forms.CheckBox();
            this.lbllabel5 = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.grpgroupBox3 = new System.Windows.Forms.GroupBox();
            this.chkHasSecondArr = new System.Windows.Forms.CheckBox();
            this.chkHasFirstArr = new System.Windows.Forms.CheckBox();
            this.chkHasSecondLine = new System.Windows.Forms.CheckBox();
            this.chkHasFirstLine = new System.Windows.Forms.CheckBox();
            this.grpgroupBox1.SuspendLayout();
            this.grpgroupBox2.SuspendLayout();
            this.grpgroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkIsHaveTolNo
            // 
            resources.ApplyResources(this.chkIsHaveTolNo, "chkIsHaveTolNo");
            this.chkIsHaveTolNo.Name = "chkIsHaveTolNo";
            this.chkIsHaveTolNo.UseVisualStyleBackColor = true;
            this.chkIsHaveTolNo.Click += new System.EventHandler(this.chkIsHaveTolNo_Click);
            // 
            // chkIsHaveTolVal
            // 
            resources.ApplyResources(this.chkIsHaveTolVal, "chkIsHaveTolVal");
            this.chkIsHaveTolVal.Name = "chkIsHaveTolVal";
            this.chkIsHaveTolVal.UseVisualStyleBackColor = true;
            this.chkIsHaveTolVal.Click += new System.EventHandler(this.chkIsHaveTolVal_Click);
            // 
            // chkIsHaveFollow
            // 
            resources.ApplyResources(this.chkIsHaveFollow, "chkIsHaveFollow");
            this.chkIsHaveFollow.Name = "chkIsHaveFollow";
            this.chkIsHaveFollow.UseVisualStyleBackColor = true;
            this.chkIsHaveFollow.CheckedChanged += new System.EventHandler(this.chkIsHaveFollow_CheckedChanged);
            // 
            // txtDimTolNo
            // 
            resources.ApplyResources(this.txtDimTolNo, "txtDimTolNo");
            this.txtDimTolNo.Name = "txtDimTolNo";
            // 
            // btnTol
            // 
            resources.ApplyResources(this.btnTol, "btnTol");
            this.btnTol.Name = "btnTol";
            this.btnTol.UseVisualStyleBackColor = true;
            this.btnTol.Click += new System.EventHandler(this.btnTol_Click);
            // 
            // txtfTopTol
            // 
            resources.ApplyResources(this.txtfTopTol, "txtfTopTol");
            this.txtfTopTol.Name = "txtfTopTol";
            // 
            // txtfBottomTol
            // 
            resources.ApplyResources(this.txtfBottomTol, "txtfBottomTol");
            this.txtfBottomTol.Name = "txtfBottomTol";
            // 
            // cboDimFollow
            // 
            resources.ApplyResources(this.cboDimFollow, "cboDimFollow");
            this.cboDimFollow.FormattingEnabled = true;
            this.cboDimFollow.Name = "cboDimFollow";
            // 
            // lbllabel1
            // 
            resources.ApplyResources(this.lbllabel1, "lbllabel1");
            this.lbllabel1.Name = "lbllabel1";
            // 
            // lbdimdec
            // 
            resources.ApplyResources(this.lbdimdec, "lbdimdec");
            this.lbdimdec.Name = "lbdimdec";
            // 
            // lbllabel3
            // 
            resources.ApplyResources(this.lbllabel3, "lbllabel3");
            this.lbllabel3.Name = "lbllabel3";
            // 
            // cboDimdec
            // 
            resources.ApplyResources(this.cboDimdec, "cboDimdec");
            this.cboDimdec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimdec.FormattingEnabled = true;
            this.cboDimdec.Name = "cboDimdec";
            // 
            // cboTolUnit
            // 
            resources.ApplyResources(this.cboTolUnit, "cboTolUnit");
            this.cboTolUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTolUnit.FormattingEnabled = true;
            this.cboTolUnit.Name = "cboTolUnit";
            // 
            // grpgroupBox1
            // 
            resources.ApplyResources(this.grpgroupBox1, "grpgroupBox1");
            this.grpgroupBox1.Controls.Add(this.cboDimtdec);
            this.grpgroupBox1.Controls.Add(this.lbdimtdec);
            this.grpgroupBox1.Controls.Add(this.txtBaseLen);
            this.grpgroupBox1.Controls.Add(this.lbString);
            this.grpgroupBox1.Controls.Add(this.chkIsHaveTolNo);
            this.grpgroupBox1.Controls.Add(this.chkIsHaveTolVal);
            this.grpgroupBox1.Controls.Add(this.chkIsHaveFollow);
            this.grpgroupBox1.Controls.Add(this.txtfBottomTol);
            this.grpgroupBox1.Controls.Add(this.cboTolUnit);
            this.grpgroupBox1.Controls.Add(this.cboDimdec);
            this.grpgroupBox1.Controls.Add(this.lbllabel3);
            this.grpgroupBox1.Controls.Add(this.cboTextString);
            this.grpgroupBox1.Controls.Add(this.lbdimdec);
            this.grpgroupBox1.Controls.Add(this.txtDimTolNo);
            this.grpgroupBox1.Controls.Add(this.lbllabel1);
            this.grpgroupBox1.Controls.Add(this.cboDimFollow);
            this.grpgroupBox1.Controls.Add(this.txtfTopTol);
            this.grpgroupBox1.Name = "grpgroupBox1";
            this.grpgroupBox1.TabStop = false;
            // 
            // cboDimtdec
            // 
            resources.ApplyResources(this.cboDimtdec, "cboDimtdec");
            this.cboDimtdec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDimtdec.FormattingEnabled = true;
            this.cboDimtdec.Name = "cboDimtdec";
            // 
            // lbdimtdec
            // 
            resources.ApplyResources(this.lbdimtdec, "lbdimtdec");
            this.lbdimtdec.Name = "lbdimtdec";
            // 
            // txtBaseLen
            // 
            resources.ApplyResources(this.txtBaseLen, "txtBaseLen");
            this.txtBaseLen.Name = "txtBaseLen";
            // 
            // lbString
            // 
            resources.ApplyResources(this.lbString, "lbString");
            this.lbString.Name = "lbString";
            // 
            // cboTextString
            // 
            resources.ApplyResources(this.cboTextString, "cboTextString");
            this.cboTextString.FormattingEnabled = true;
            this.cboTextString.Name = "cboTextString";
            // 
            // btnDimStyle
            // 
            resources.ApplyResources(this.btnDimStyle, "btnDimStyle");
            this.btnDimStyle.Name = "btnDimStyle";
            this.btnDimStyle.UseVisualStyleBackColor = true;
            this.btnDimStyle.Click += new System.EventHandler(this.btnDimStyle_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpgroupBox2
            // 
            resources.ApplyResources(this.grpgroupBox2, "grpgroupBox2");
            this.grpgroupBox2.Controls.Add(this.btnIsRectText);
            this.grpgroupBox2.Controls.Add(this.btnDimDad);
            this.grpgroupBox2.Controls.Add(this.btnDimJust);
            this.grpgroupBox2.Controls.Add(this.cboTextRotation);
            this.grpgroupBox2.Controls.Add(this.lbllabel6);
            this.grpgroupBox2.Controls.Add(this.chkIsRotateText);
            this.grpgroupBox2.Controls.Add(this.chkIsRectText);
            this.grpgroupBox2.Controls.Add(this.lbllabel5);
            this.grpgroupBox2.Controls.Add(this.lbllabel4);
            this.grpgroupBox2.Name = "grpgroupBox2";
            this.grpgroupBox2.TabStop = false;
            // 
            // btnIsRectText
            // 
            resources.ApplyResources(this.btnIsRectText, "btnIsRectText");
            this.btnIsRectText.ImageList = this.imgimageListIsRectTex;
            this.btnIsRectText.Name = "btnIsRectText";
            this.btnIsRectText.UseVisualStyleBackColor = true;
            this.btnIsRectText.Click += new System.EventHandler(this.btnIsRectText_Click);
            // 
            // imgimageListIsRectTex
            // 
            this.imgimageListIsRectTex.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListIsRectTex.ImageStream")));
            this.imgimageListIsRectTex.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListIsRectTex.Images.SetKeyName(0, "dimIsRectText1.bmp");
            this.imgimageListIsRectTex.Images.SetKeyName(1, "dimIsRectText2.bmp");
            // 
            // btnDimDad
            // 
            resources.ApplyResources(this.btnDimDad, "btnDimDad");
            this.btnDimDad.ImageList = this.imgimageListDimDad;
            this.btnDimDad.Name = "btnDimDad";
            this.btnDimDad.UseVisualStyleBackColor = true;
            this.btnDimDad.Click += new System.EventHandler(this.btnDimDad_Click);
            // 
            // imgimageListDimDad
            // 
            this.imgimageListDimDad.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimDad.ImageStream")));
            this.imgimageListDimDad.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimDad.Images.SetKeyName(0, "dimDimDad2.bmp");
            this.imgimageListDimDad.Images.SetKeyName(1, "dimDimDad1.bmp");
            // 
            // btnDimJust
            // 
            resources.ApplyResources(this.btnDimJust, "btnDimJust");
            this.btnDimJust.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDimJust.FlatAppearance.BorderSize = 0;
            this.btnDimJust.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnDimJust.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDimJust.ImageList = this.imgimageListDimJust;
            this.btnDimJust.Name = "btnDimJust";
            this.btnDimJust.UseVisualStyleBackColor = true;
            this.btnDimJust.Click += new System.EventHandler(this.btnDimJust_Click);
            // 
            // imgimageListDimJust
            // 
            this.imgimageListDimJust.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimJust.ImageStream")));
            this.imgimageListDimJust.TransparentColor = System.Drawing.Color.Transparent;
            this.imgimageListDimJust.Images.SetKeyName(0, "dimDimJust1.bmp");
            this.imgimageListDimJust.Images.SetKeyName(1, "dimDimJust2.bmp");
            this.imgimageListDimJust.Images.SetKeyName(2, "dimDimJust3.bmp");
            this.imgimageListDimJust.Images.SetKeyName(3, "dimDimJust4.bmp");
            this.imgimageListDimJust.Images.SetKeyName(4, "dimDimJust5.bmp");
            this.imgimageListDimJust.Images.SetKeyName(5, "dimDimJust6.bmp");
            // 
            // cboTextRotation
            // 
            resources.ApplyResources(this.cboTextRotation, "cboTextRotation");
            this.cboTextRotation.FormattingEnabled = true;
            this.cboTextRotation.Name = "cboTextRotation";
            // 
            // lbllabel6
            // 
            resources.ApplyResources(this.lbllabel6, "lbllabel6");
            this.lbllabel6.Name = "lbllabel6";
            // 
            // chkIsRotateText
            // 
            resources.ApplyResources(this.chkIsRotateText, "chkIsRotateText");
            this.chkIsRotateText.Name = "chkIsRotateText";
            this.chkIsRotateText.UseVisualStyleBackColor = true;
            this.chkIsRotateText.CheckedChanged += new System.EventHandler(this.chkIsRotateText_CheckedChanged);
            // 
            // chkIsRectText
            // 
            resources.ApplyResources(this.chkIsRectText, "chkIsRectText");
            this.chkIsRectText.Name = "chkIsRectText";
            this.chkIsRectText.UseVisualStyleBackColor = true;
            this.chkIsRectText.CheckedChanged += new System.EventHandler(this.chkIsRectText_CheckedChanged);
            // 
            // lbllabel5
            // 
            resources.ApplyResources(this.lbllabel5, "lbllabel5");
            this.lbllabel5.Name = "lbllabel5";
            // 
            // lbllabel4
            // 
            resources.ApplyResources(this.lbllabel4, "lbllabel4");
            this.lbllabel4.Name = "lbllabel4";
            // 
            // grpgroupBox3
            // 
            resources.ApplyResources(this.grpgroupBox3, "grpgroupBox3");
            this.grpgroupBox3.Controls.Add(this.chkHasSecondArr);
            this.grpgroupBox3.Controls.Add(this.chkHasFirstArr);
            this.grpgroupBox3.Controls.Add(this.chkHasSecondLine);
            this.grpgroupBox3.Controls.Add(this.chkHasFirstLine);
            this.grpgroupBox3.Name = "grpgroupBox3";
            this.grpgroupBox3.TabStop = false;
            // 
            // chkHasSecondArr
            // 
            resources.ApplyResources(this.chkHasSecondArr, "chkHasSecondArr");
            this.chkHasSecondArr.Checked = true;
            this.chkHasSecondArr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHasSecondArr.Name = "chkHasSecondArr";
            this.chkHasSecondArr.UseVisualStyleBackColor = true;
            // 
            // chkHasFirstArr
            // 
            resources.ApplyResources(this.chkHasFirstArr, "chkHasFirstArr");
            this.chkHasFirstArr.Checked = true;
            this.chkHasFirstArr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHasFirstArr.Name = "chkHasFirstArr";
            this.chkHasFirstArr.UseVisualStyleBackColor = true;
            // 
            // chkHasSecondLine
            // 
            resources.ApplyResources(this.chkHasSecondLine, "chkHasSecondLine");
            this.chkHasSecondLine.Checked = true;
            this.chkHasSecondLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHasSecondLine.Name = "chkHasSecondLine";
            this.chkHasSecondLine.UseVisualStyleBackColor = true;
            // 
            // chkHasFirstLine
            // 
            resources.ApplyResources(this.chkHasFirstLine, "chkHasFirstLine");
            this.chkHasFirstLine.Checked = true;
            this.chkHasFirstLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHasFirstLine.Name = "chkHasFirstLine";
            this.chkHasFirstLine.UseVisualStyleBackColor = true;
            // 
            // frmDimStyleAndQueryTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpgroupBox3);
            this.Controls.Add(this.grpgroupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDimStyle);
            this.Controls.Add(this.btnTol);
            this.Controls.Add(this.grpgroupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDimStyleAndQueryTool";
            this.grpgroupBox1.ResumeLayout(false);
            this.grpgroupBox1.PerformLayout();
            this.grpgroupBox2.ResumeLayout(false);
            this.grpgroupBox2.PerformLayout();
            this.grpgroupBox3.ResumeLayout(false);
            this.grpgroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkIsHaveTolNo;
        private System.Windows.Forms.CheckBox chkIsHaveTolVal;
        private System.Windows.Forms.CheckBox chkIsHaveFollow;
        private System.Windows.Forms.TextBox txtDimTolNo;
        private System.Windows.Forms.Button btnTol;
        private System.Windows.Forms.TextBox txtfTopTol;
        private System.Windows.Forms.TextBox txtfBottomTol;
        private System.Windows.Forms.ComboBox cboDimFollow;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.Label lbdimdec;
        private System.Windows.Forms.Label lbllabel3;
        private System.Windows.Forms.ComboBox cboDimdec;
        private System.Windows.Forms.ComboBox cboTolUnit;
        private System.Windows.Forms.GroupBox grpgroupBox1;
        private System.Windows.Forms.Button btnDimStyle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpgroupBox2;
        private System.Windows.Forms.ComboBox cboTextRotation;
        private System.Windows.Forms.Label lbllabel6;
        private System.Windows.Forms.CheckBox chkIsRotateText;
        private System.Windows.Forms.CheckBox chkIsRectText;
        private System.Windows.Forms.Label lbllabel5;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.GroupBox grpgroupBox3;
        private System.Windows.Forms.CheckBox chkHasSecondArr;
        private System.Windows.Forms.CheckBox chkHasFirstArr;
        private System.Windows.Forms.CheckBox chkHasSecondLine;
        private System.Windows.Forms.CheckBox chkHasFirstLine;
        private System.Windows.Forms.Button btnDimJust;
        public System.Windows.Forms.ImageList imgimageListDimJust;
        private System.Windows.Forms.Button btnDimDad;
        private System.Windows.Forms.Button btnIsRectText;
        public System.Windows.Forms.ImageList imgimageListIsRectTex;
        public System.Windows.Forms.ImageList imgimageListDimDad;
        private System.Windows.Forms.Label lbString;
        private System.Windows.Forms.ComboBox cboTextString;
        private System.Windows.Forms.TextBox txtBaseLen;
        private System.Windows.Forms.Label lbdimtdec;
        private System.Windows.Forms.ComboBox cboDimtdec;
    }
}
