namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityLine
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityLine));
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.lblStartPoint = new System.Windows.Forms.Label();
            this.cboEndPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboStartPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.SuspendLayout();
            // 
            // lblEndPoint
            // 
            resources.ApplyResources(this.lblEndPoint, "lblEndPoint");
            this.lblEndPoint.Name = "lblEndPoint";
            // 
            // lblStartPoint
            // 
            resources.ApplyResources(this.lblStartPoint, "lblStartPoint");
            this.lblStartPoint.Name = "lblStartPoint";
            // 
            // cboEndPoint
            // 
            this.cboEndPoint.FormattingEnabled = true;
            resources.ApplyResources(this.cboEndPoint, "cboEndPoint");
            this.cboEndPoint.Name = "cboEndPoint";
            this.cboEndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboEndPoint.PointFilter")));
            this.cboEndPoint.PointName = "";
            this.cboEndPoint.RootName = null;
            // 
            // cboStartPoint
            // 
            this.cboStartPoint.FormattingEnabled = true;
            resources.ApplyResources(this.cboStartPoint, "cboStartPoint");
            this.cboStartPoint.Name = "cboStartPoint";
            this.cboStartPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboStartPoint.PointFilter")));
            this.cboStartPoint.PointName = "";
            this.cboStartPoint.RootName = null;
            // 
            // UCEntityLine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboEndPoint);
            this.Controls.Add(this.cboStartPoint);
            this.Controls.Add(this.lblEndPoint);
            this.Controls.Add(this.lblStartPoint);
            this.Name = "UCEntityLine";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblStartPoint;
        private System.Windows.Forms.Label lblEndPoint;
        private CompPointsTreeviewCombox cboStartPoint;
        private CompPointsTreeviewCombox cboEndPoint;
    }
}
