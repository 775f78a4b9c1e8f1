namespace Welmedor.PartBuilder.Ctrl.Forms
{
	partial class frmDimStyleDiametric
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDimStyleDiametric));
			this.grp = new System.Windows.Forms.GroupBox();
			this.btnDimDiamtric4 = new System.Windows.Forms.Button();
			this.imgimageListDimDiamtric4 = new System.Windows.Forms.ImageList(this.components);
			this.btnDimDiamtric3 = new System.Windows.Forms.Button();
			this.imgimageListDimDiamtric3 = new System.Windows.Forms.ImageList(this.components);
			this.btnDimDiamtric2 = new System.Windows.Forms.Button();
			this.imgimageListDimDiamtric2 = new System.Windows.Forms.ImageList(this.components);
			this.btnDimDiamtric1 = new System.Windows.Forms.Button();
			this.imgimageListDimDiamtric1 = new System.Windows.Forms.ImageList(this.components);
			this.grp1 = new System.Windows.Forms.GroupBox();
			this.btnDimDiamtric6 = new System.Windows.Forms.Button();
			this.imgimageListDimDiamtric6 = new System.Windows.Forms.ImageList(this.components);
			this.btnDimDiamtric5 = new System.Windows.Forms.Button();
			this.imgimageListDimDiamtric5 = new System.Windows.Forms.ImageList(this.components);
			this.chk = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.grp1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			resources.ApplyResources(this.grp, "grp");
			this.grp.Controls.Add(this.btnDimDiamtric4);
			this.grp.Controls.Add(this.btnDimDiamtric3);
			this.grp.Controls.Add(this.btnDimDiamtric2);
			this.grp.Controls.Add(this.btnDimDiamtric1);
			this.grp.Name = "grp";
			this.grp.TabStop = false;
			// 
			// btnDimDiamtric4
			// 
			resources.ApplyResources(this.btnDimDiamtric4, "btnDimDiamtric4");
			this.btnDimDiamtric4.ImageList = this.imgimageListDimDiamtric4;
			this.btnDimDiamtric4.Name = "btnDimDiamtric4";
			this.btnDimDiamtric4.UseVisualStyleBackColor = true;
			this.btnDimDiamtric4.Click += new System.EventHandler(this.btnDimDiamtric4_Click);
			// 
			// imgimageListDimDiamtric4
			// 
			this.imgimageListDimDiamtric4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimDiamtric4.ImageStream")));
			this.imgimageListDimDiamtric4.TransparentColor = System.Drawing.Color.Transparent;
			this.imgimageListDimDiamtric4.Images.SetKeyName(0, "dimDiamtric4.bmp");
			// 
			// btnDimDiamtric3
			// 
			resources.ApplyResources(this.btnDimDiamtric3, "btnDimDiamtric3");
			this.btnDimDiamtric3.ImageList = this.imgimageListDimDiamtric3;
			this.btnDimDiamtric3.Name = "btnDimDiamtric3";
			this.btnDimDiamtric3.UseVisualStyleBackColor = true;
			this.btnDimDiamtric3.Click += new System.EventHandler(this.btnDimDiamtric3_Click);
			// 
			// imgimageListDimDiamtric3
			// 
			this.imgimageListDimDiamtric3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimDiamtric3.ImageStream")));
			this.imgimageListDimDiamtric3.TransparentColor = System.Drawing.Color.Transparent;
			this.imgimageListDimDiamtric3.Images.SetKeyName(0, "dimDiamtric3.bmp");
			// 
			// btnDimDiamtric2
			// 
			resources.ApplyResources(this.btnDimDiamtric2, "btnDimDiamtric2");
			this.btnDimDiamtric2.ImageList = this.imgimageListDimDiamtric2;
			this.btnDimDiamtric2.Name = "btnDimDiamtric2";
			this.btnDimDiamtric2.UseVisualStyleBackColor = true;
			this.btnDimDiamtric2.Click += new System.EventHandler(this.btnDimDiamtric2_Click);
			// 
			// imgimageListDimDiamtric2
			// 
			this.imgimageListDimDiamtric2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimDiamtric2.ImageStream")));
			this.imgimageListDimDiamtric2.TransparentColor = System.Drawing.Color.Transparent;
			this.imgimageListDimDiamtric2.Images.SetKeyName(0, "dimDiamtric2.bmp");
			// 
			// btnDimDiamtric1
			// 
			resources.ApplyResources(this.btnDimDiamtric1, "btnDimDiamtric1");
			this.btnDimDiamtric1.ImageList = this.imgimageListDimDiamtric1;
			this.btnDimDiamtric1.Name = "btnDimDiamtric1";
			this.btnDimDiamtric1.UseVisualStyleBackColor = true;
			this.btnDimDiamtric1.Click += new System.EventHandler(this.btnDimDiamtric1_Click);
			// 
			// imgimageListDimDiamtric1
			// 
			this.imgimageListDimDiamtric1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimDiamtric1.ImageStream")));
			this.imgimageListDimDiamtric1.TransparentColor = System.Drawing.Color.Transparent;
			this.imgimageListDimDiamtric1.Images.SetKeyName(0, "dimDiamtric1.bmp");
			// 
			// grp1
			// 
			resources.ApplyResources(this.grp1, "grp1");
			this.grp1.Controls.Add(this.btnDimDiamtric6);
			this.grp1.Controls.Add(this.btnDimDiamtric5);
			this.grp1.Name = "grp1";
			this.grp1.TabStop = false;
			// 
			// btnDimDiamtric6
			// 
			resources.ApplyResources(this.btnDimDiamtric6, "btnDimDiamtric6");
			this.btnDimDiamtric6.ImageList = this.imgimageListDimDiamtric6;
			this.btnDimDiamtric6.Name = "btnDimDiamtric6";
			this.btnDimDiamtric6.UseVisualStyleBackColor = true;
			this.btnDimDiamtric6.Click += new System.EventHandler(this.btnDimDiamtric6_Click);
			// 
			// imgimageListDimDiamtric6
			// 
			this.imgimageListDimDiamtric6.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimDiamtric6.ImageStream")));
			this.imgimageListDimDiamtric6.TransparentColor = System.Drawing.Color.Transparent;
			this.imgimageListDimDiamtric6.Images.SetKeyName(0, "dimDiamtric6.bmp");
			// 
			// btnDimDiamtric5
			// 
			resources.ApplyResources(this.btnDimDiamtric5, "btnDimDiamtric5");
			this.btnDimDiamtric5.ImageList = this.imgimageListDimDiamtric5;
			this.btnDimDiamtric5.Name = "btnDimDiamtric5";
			this.btnDimDiamtric5.UseVisualStyleBackColor = true;
			this.btnDimDiamtric5.Click += new System.EventHandler(this.btnDimDiamtric5_Click);
			// 
			// imgimageListDimDiamtric5
			// 
			this.imgimageListDimDiamtric5.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgimageListDimDiamtric5.ImageStream")));
			this.imgimageListDimDiamtric5.TransparentColor = System.Drawing.Color.Transparent;
			this.imgimageListDimDiamtric5.Images.SetKeyName(0, "dimDiamtric5.bmp");
			// 
			// chk
			// 
			resources.ApplyResources(this.chk, "chk");
			this.chk.Name = "chk";
			this.chk.UseVisualStyleBackColor = true;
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
			// frmDimStyleDiametric
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chk);
			this.Controls.Add(this.grp1);
			this.Controls.Add(this.grp);
			this.Name = "frmDimStyleDiametric";
			this.grp.ResumeLayout(false);
			this.grp1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox grp;
		private System.Windows.Forms.GroupBox grp1;
		private System.Windows.Forms.CheckBox chk;
		private System.Windows.Forms.Button btnDimDiamtric4;
		private System.Windows.Forms.Button btnDimDiamtric3;
		private System.Windows.Forms.Button btnDimDiamtric2;
		private System.Windows.Forms.Button btnDimDiamtric1;
		private System.Windows.Forms.Button btnDimDiamtric6;
		private System.Windows.Forms.Button btnDimDiamtric5;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ImageList imgimageListDimDiamtric4;
		private System.Windows.Forms.ImageList imgimageListDimDiamtric3;
		private System.Windows.Forms.ImageList imgimageListDimDiamtric2;
		private System.Windows.Forms.ImageList imgimageListDimDiamtric1;
		private System.Windows.Forms.ImageList imgimageListDimDiamtric6;
		private System.Windows.Forms.ImageList imgimageListDimDiamtric5;
	}
}
