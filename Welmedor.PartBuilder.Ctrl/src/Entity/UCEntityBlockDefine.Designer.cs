namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityBlockDefine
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityBlockDefine));
            this.lblBlockDefine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBlockDefine
            // 
            resources.ApplyResources(this.lblBlockDefine, "lblBlockDefine");
            this.lblBlockDefine.Name = "lblBlockDefine";
            // 
            // UCEntityBlockDefine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBlockDefine);
            this.Name = "UCEntityBlockDefine";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBlockDefine;
    }
}
