namespace Welmedor.PartBuilder.Ctrl
{
    partial class CompEntityTreeByLevel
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompEntityTreeByLevel));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAddDir = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteDir = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRenameDir = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddDir,
            this.ToolStripMenuItemDeleteDir,
            this.ToolStripMenuItemRenameDir});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ToolStripMenuItemAddDir
            // 
            this.ToolStripMenuItemAddDir.Name = "ToolStripMenuItemAddDir";
            resources.ApplyResources(this.ToolStripMenuItemAddDir, "ToolStripMenuItemAddDir");
            this.ToolStripMenuItemAddDir.Click += new System.EventHandler(this.ToolStripMenuItemAddDir_Click);
            // 
            // ToolStripMenuItemDeleteDir
            // 
            this.ToolStripMenuItemDeleteDir.Name = "ToolStripMenuItemDeleteDir";
            resources.ApplyResources(this.ToolStripMenuItemDeleteDir, "ToolStripMenuItemDeleteDir");
            this.ToolStripMenuItemDeleteDir.Click += new System.EventHandler(this.ToolStripMenuItemDeleteDir_Click);
            // 
            // ToolStripMenuItemRenameDir
            // 
            this.ToolStripMenuItemRenameDir.Name = "ToolStripMenuItemRenameDir";
            resources.ApplyResources(this.ToolStripMenuItemRenameDir, "ToolStripMenuItemRenameDir");
            this.ToolStripMenuItemRenameDir.Click += new System.EventHandler(this.ToolStripMenuItemRenameDir_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "partEntity1_Line.ico");
            this.imageList1.Images.SetKeyName(1, "partEntity2_Circle.ico");
            this.imageList1.Images.SetKeyName(2, "partEntity3_Arc.ico");
            this.imageList1.Images.SetKeyName(3, "partEntity4_Ellipse.ico");
            this.imageList1.Images.SetKeyName(4, "partEntity5_2dPolyline.ico");
            this.imageList1.Images.SetKeyName(5, "partEntity6_3dPolyline.ico");
            this.imageList1.Images.SetKeyName(6, "partEntity7_Text.ico");
            this.imageList1.Images.SetKeyName(7, "partEntity8_Mtext.ico");
            this.imageList1.Images.SetKeyName(8, "partEntity9_Attribute.ico");
            this.imageList1.Images.SetKeyName(9, "partEntity10_BlockDefine.ico");
            this.imageList1.Images.SetKeyName(10, "partEntity11_Insert.ico");
            this.imageList1.Images.SetKeyName(11, "partEntity12_Group.ico");
            this.imageList1.Images.SetKeyName(12, "partEntity13_Hatch.ico");
            this.imageList1.Images.SetKeyName(13, "partEntity14_DimLeader.ico");
            this.imageList1.Images.SetKeyName(14, "partEntity15_DimRotated.ico");
            this.imageList1.Images.SetKeyName(15, "partEntity16_DimAligned.ico");
            this.imageList1.Images.SetKeyName(16, "partEntity17_DimDiametric.ico");
            this.imageList1.Images.SetKeyName(17, "partEntity18_DimRadial.ico");
            this.imageList1.Images.SetKeyName(18, "partEntity19_Dim3PointAngular.ico");
            this.imageList1.Images.SetKeyName(19, "partEntity20_Dim2LineAngular.ico");
            this.imageList1.Images.SetKeyName(20, "partEntity21_DimOrdinate.ico");
            this.imageList1.Images.SetKeyName(21, "partEntity22_Move.ico");
            this.imageList1.Images.SetKeyName(22, "partEntity23_RectArray.ico");
            this.imageList1.Images.SetKeyName(23, "partEntity24_PolarArray.ico");
            this.imageList1.Images.SetKeyName(24, "partEntity25_Rotate.ico");
            this.imageList1.Images.SetKeyName(25, "partEntity26_Mirror.ico");
            this.imageList1.Images.SetKeyName(26, "partEntity27_BasePart.ico");
            this.imageList1.Images.SetKeyName(27, "partEntityDefault.ico");
            this.imageList1.Images.SetKeyName(28, "partEntityRoot.ico");
            this.imageList1.Images.SetKeyName(29, "partEntityOpened.bmp");
            this.imageList1.Images.SetKeyName(30, "partEntityClosed.bmp");
            // 
            // CompEntityTreeByLevel
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this, "$this");
            this.ImageList = this.imageList1;
            this.Name = "UCEntityTree";
            this.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.Click += new System.EventHandler(this.CompLevelEntityTree_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CompLevelEntityTree_MouseDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddDir;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteDir;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRenameDir;
        private System.Windows.Forms.ImageList imageList1;
    }
}
