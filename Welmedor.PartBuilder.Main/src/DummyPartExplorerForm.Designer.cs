namespace Welmedor.PartBuilder.Main
{
    partial class DummyPartExplorerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        public Welmedor.PartBuilder.Ctrl.UCPartExplorer ucPartExplorer1;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DummyPartExplorerForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ucPartExplorer1 = new Welmedor.PartBuilder.Ctrl.UCPartExplorer();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Partimages_16.PNG");
            this.imageList1.Images.SetKeyName(1, "Partimages_17.PNG");
            this.imageList1.Images.SetKeyName(2, "Partimages_18.PNG");
            this.imageList1.Images.SetKeyName(3, "Partimages_19.PNG");
            this.imageList1.Images.SetKeyName(4, "Partimages_20.PNG");
            this.imageList1.Images.SetKeyName(5, "Partimages_21.PNG");
            this.imageList1.Images.SetKeyName(6, "Partimages_22.PNG");
            this.imageList1.Images.SetKeyName(7, "Partimages_23.PNG");
            this.imageList1.Images.SetKeyName(8, "Partimages_24.PNG");
            this.imageList1.Images.SetKeyName(9, "Partimages_25.PNG");
            // 
            // ucPartExplorer1
            // 
            resources.ApplyResources(this.ucPartExplorer1, "ucPartExplorer1");
            this.ucPartExplorer1.Name = "ucPartExplorer1";
            // 
            // DummyPartExplorerForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ucPartExplorer1);
            this.HideOnClose = true;
            this.Name = "DummyPartExplorerForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
