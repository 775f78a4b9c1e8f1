namespace Welmedor.PartBuilder.Ctrl
{
  partial class UCParaTree
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCParaTree));
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ToolStripMenuItemAddDir = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemDeleteDir = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemRenameDir = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // treeView1
      // 
      this.treeView1.AllowDrop = true;
      this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.treeView1, "treeView1");
      this.treeView1.ImageList = this.imageList1;
      this.treeView1.Name = "treeView1";
      this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
      this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
      this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
      this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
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
      this.imageList1.Images.SetKeyName(0, "pointTreeRoot.ico");
      this.imageList1.Images.SetKeyName(1, "partTreeClosed.bmp");
      this.imageList1.Images.SetKeyName(2, "partTreeOpened.bmp");
      this.imageList1.Images.SetKeyName(3, "structureRoot.ico");
      // 
      // UCParaTree
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.treeView1);
      this.Name = "UCParaTree";
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.TreeView treeView1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddDir;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteDir;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRenameDir;
    private System.Windows.Forms.ImageList imageList1;
  }
}
