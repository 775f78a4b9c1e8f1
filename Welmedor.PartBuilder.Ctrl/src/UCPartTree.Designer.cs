namespace Welmedor.PartBuilder.Ctrl
{
    public class UCPartTree : System.Windows.Forms.UserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPartTree));
            Welmedor.PartBuilder.Ctrl.CommonValues.WelmedorCommonValues welmedorCommonValues1 = new Welmedor.PartBuilder.Ctrl.CommonValues.WelmedorCommonValues();
            this.cmpPartTree1 = new CompPartTree(this.components);
            this.SuspendLayout();
            // 
            // cmpPartTree1
            // 
            resources.ApplyResources(this.cmpPartTree1, "cmpPartTree1");
            welmedorCommonValues1.ShowPartAndPartTree = false;
            welmedorCommonValues1.PromptSaveCommand = global::Welmedor.PartBuilder.Ctrl.Properties.Settings.Default.Setting1;
            this.cmpPartTree1.CommonValues = welmedorCommonValues1;
            this.cmpPartTree1.FileNameINI = "";
            this.cmpPartTree1.HideSelection = false;
            this.cmpPartTree1.LabelEdit = true;
            this.cmpPartTree1.Name = "cmpPartTree1";
            this.cmpPartTree1.ShowNodeToolTips = true;
            // 
            // UCPartTree
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmpPartTree1);
            this.Name = "UCPartTree";
            this.ResumeLayout(false);

        }
        #endregion

        public CompPartTree cmpPartTree1;
        public UCPartTree()
        {
            InitializeComponent();
        }

        internal void FillINI(string fileNameINI, Welmedor.PartBuilder.Data.DataSetMem.DtININodeDataTable dtNodes)
        {
            cmpPartTree1.FillINI(fileNameINI, dtNodes);
        }

        internal void MenuItemAddSPB()
        {
            cmpPartTree1.MenuItemAddSPB();
        }

        internal void MenuItemAddDirectory()
        {
            cmpPartTree1.MenuItemAddDirectory();
        }

        internal void MenuItemDeleteSPB()
        {
            cmpPartTree1.MenuItemDeleteSPB();
        }

        internal void MenuItemAddPart()
        {
            cmpPartTree1.MenuItemAddPart();
        }

        internal void MenuItemDeleteDirectory()
        {
            cmpPartTree1.MenuItemDeleteDirectory();
        }

        internal void MenuItemDeletePart()
        {
            cmpPartTree1.MenuItemDeletePart();
        }
    }
}
