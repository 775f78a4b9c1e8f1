namespace Welmedor.PartBuilder.Main
{
    partial class DummyPartPropertyForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DummyPartPropertyForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ucPartDefine1 = new Welmedor.PartBuilder.Ctrl.UCPartDefine();
            this.ucPartProperty1 = new Welmedor.PartBuilder.Ctrl.UCPartConfig();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ucPartDefine1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ucPartProperty1);
            // 
            // ucPartDefine1
            // 
            resources.ApplyResources(this.ucPartDefine1, "ucPartDefine1");
            this.ucPartDefine1.Name = "ucPartDefine1";
            // 
            // ucPartProperty1
            // 
            this.ucPartProperty1.DictBasePartInputPara = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("ucPartProperty1.DictBasePartInputPara")));
            this.ucPartProperty1.DictPointId2Name = ((System.Collections.Generic.Dictionary<int, string>)(resources.GetObject("ucPartProperty1.DictPointId2Name")));
            this.ucPartProperty1.DictStructureId2Name = ((System.Collections.Generic.Dictionary<int, string>)(resources.GetObject("ucPartProperty1.DictStructureId2Name")));
            resources.ApplyResources(this.ucPartProperty1, "ucPartProperty1");
            this.ucPartProperty1.EntityId = 0;
            this.ucPartProperty1.GradesPoints = ((System.Collections.Specialized.StringCollection)(resources.GetObject("ucPartProperty1.GradesPoints")));
            this.ucPartProperty1.GradesStructure = ((System.Collections.Specialized.StringCollection)(resources.GetObject("ucPartProperty1.GradesStructure")));
            this.ucPartProperty1.Name = "ucPartProperty1";
            this.ucPartProperty1.PartId = 0;
            this.ucPartProperty1.SPBFile = "";
            // 
            // DummyPartPropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DummyPartPropertyForm";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        public Welmedor.PartBuilder.Ctrl.UCPartDefine ucPartDefine1;
        public Welmedor.PartBuilder.Ctrl.UCPartConfig ucPartProperty1;
    }
}
