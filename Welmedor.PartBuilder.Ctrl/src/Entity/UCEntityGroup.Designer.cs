namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UCSelectEntity ucSelectEntity;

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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityGroup));
            this.ucSelectEntity = new UCSelectEntity();
            this.SuspendLayout();
            // 
            // ucSelectEntity
            // 
            this.ucSelectEntity.EntityId = -1;
            this.ucSelectEntity.EntityListId = -1;
            resources.ApplyResources(this.ucSelectEntity, "ucSelectEntity");
            this.ucSelectEntity.Name = "ucSelectEntity";
            this.ucSelectEntity.PartID = -1;
            this.ucSelectEntity.RefEntityId = ((System.Collections.ArrayList)(resources.GetObject("ucSelectEntity.RefEntityId")));
            this.ucSelectEntity.SPBFile = "";
            // 
            // UCEntityGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSelectEntity);
            this.Name = "UCEntityGroup";
            this.ResumeLayout(false);
        }
    }
}
