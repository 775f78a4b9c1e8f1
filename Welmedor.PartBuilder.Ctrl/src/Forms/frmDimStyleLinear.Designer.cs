namespace Welmedor.PartBuilder.Ctrl.Forms
{
	partial class frmDimStyleLinear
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

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDimStyleLinear));
			this.grpDimLinear = new System.Windows.Forms.GroupBox();
			this.btnAngle = new System.Windows.Forms.Button();
			this.imgimageListLinear = new System.Windows.Forms.ImageList(this.components);
			this.cboAngle = new System.Windows.Forms.ComboBox();
			this.lbl = new System.Windows.Forms.Label();
			this.chkIsHasLAngle = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.grpDimLinear.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDimLinear
			// 
			this.grpDimLinear.Controls.Add(this.btnAngle);
			this.grpDimLinear.Controls.Add(this.cboAngle);
			this.grpDimLinear.Controls.Add(this.lbl);
			this.grpDimLinear.Controls.Add(this.chkIsHasLAngle);
			resources.ApplyResources(this.grpDimLinear, "grpDimLinear");
			this.grpDimLinear.Name = "grpDimLinear";
			this.grpDimLinear.TabStop = false;
			// 
			// btnAngle
			// 
			resources.ApplyResources(this.btnAngle, "btnAngle");
			this.btnAngle.ImageList = this.imgimageListLinear;
			this.btnAngle.Name = "btnAngle";
			this.btnAngle.UseVisualStyleBackColor = true;
			this.btnAngle.Click += new System.EventHandler(this.btnAngle_Click);
			// 
			// imgimageListLinear
			// 
			this.imgimageListLinear.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListLinear.ImageStream")));
			this.imgimageListLinear.TransparentColor = System.Drawing.Color.Transparent;
			this.imgimageListLinear.Images.SetKeyName(0, "dimLinear1.bmp");
			this.imgimageListLinear.Images.SetKeyName(1, "dimLinear2.bmp");
			// 
			// cboAngle
			// 
			this.cboAngle.FormattingEnabled = true;
			resources.ApplyResources(this.cboAngle, "cboAngle");
			this.cboAngle.Name = "cboAngle";
			// 
			// lbl
			// 
			resources.ApplyResources(this.lbl, "lbl");
			this.lbl.Name = "lbl";
			// 
			// chkIsHasLAngle
			// 
			resources.ApplyResources(this.chkIsHasLAngle, "chkIsHasLAngle");
			this.chkIsHasLAngle.Name = "chkIsHasLAngle";
			this.chkIsHasLAngle.UseVisualStyleBackColor = true;
			this.chkIsHasLAngle.CheckedChanged += new System.EventHandler(this.chkIsHasLAngle_CheckedChanged);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmDimStyleLinear
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpDimLinear);
			this.Name = "frmDimStyleLinear";
			this.grpDimLinear.ResumeLayout(false);
			this.grpDimLinear.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpDimLinear;
		private System.Windows.Forms.ComboBox cboAngle;
		private System.Windows.Forms.Label lbl;
		private System.Windows.Forms.CheckBox chkIsHasLAngle;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAngle;
		private System.Windows.Forms.ImageList imgimageListLinear;
	}
}
