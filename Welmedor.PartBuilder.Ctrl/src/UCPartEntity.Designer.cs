namespace Welmedor.PartBuilder.Ctrl
{
    partial class UCPartEntity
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPartEntity));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmpTypeEntityTree1 = new Welmedor.PartBuilder.Ctrl.CompEntityTreeByType(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmpEntityTree1 = new Welmedor.PartBuilder.Ctrl.CompEntityTreeByOrder(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmpLevelEntityTree1 = new Welmedor.PartBuilder.Ctrl.CompEntityTreeByLevel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucEntityBasicInfo1 = new Welmedor.PartBuilder.Ctrl.UCEntityBaseInfo();
            this.ucAllEntity = new Welmedor.PartBuilder.Ctrl.Entity.UCAllEntity();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmpTypeEntityTree1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmpTypeEntityTree1
            // 
            resources.ApplyResources(this.cmpTypeEntityTree1, "cmpTypeEntityTree1");
            this.cmpTypeEntityTree1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.cmpTypeEntityTree1.EntityNodeInfo = null;
            this.cmpTypeEntityTree1.EntityType = ((System.Collections.ArrayList)(resources.GetObject("cmpTypeEntityTree1.EntityType")));
            this.cmpTypeEntityTree1.HideSelection = false;
            this.cmpTypeEntityTree1.MoveTreeNode = null;
            this.cmpTypeEntityTree1.Name = "cmpTypeEntityTree1";
            this.cmpTypeEntityTree1.NodeParent = null;
            this.cmpTypeEntityTree1.AddEntity += new System.EventHandler<Welmedor.PartBuilder.Ctrl.CompEntityTreeByType.EntityEventArg>(this.cmpTypeEntityTree1_AddEntity);
            this.cmpTypeEntityTree1.DeleteEntity += new System.EventHandler<Welmedor.PartBuilder.Ctrl.CompEntityTreeByType.EntityEventArg>(this.cmpTypeEntityTree1_DeleteEntity);
            this.cmpTypeEntityTree1.SaveEntity += new System.EventHandler<Welmedor.PartBuilder.Ctrl.CompEntityTreeByType.EntityEventArg>(this.cmpTypeEntityTree1_SaveEntity);
            this.cmpTypeEntityTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.cmpEntityTree1_AfterSelect);
            this.cmpTypeEntityTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmpTypeEntityTree1_MouseDown);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmpEntityTree1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cmpEntityTree1
            // 
            resources.ApplyResources(this.cmpEntityTree1, "cmpEntityTree1");
            this.cmpEntityTree1.EntityNodeInfo = null;
            this.cmpEntityTree1.EntityType = ((System.Collections.ArrayList)(resources.GetObject("cmpEntityTree1.EntityType")));
            this.cmpEntityTree1.HideSelection = false;
            this.cmpEntityTree1.MoveTreeNode = null;
            this.cmpEntityTree1.Name = "cmpEntityTree1";
            this.cmpEntityTree1.NodeParent = null;
            this.cmpEntityTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.cmpEntityTree2_AfterSelect);
            this.cmpEntityTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmpEntityTree1_MouseDown);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cmpLevelEntityTree1);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cmpLevelEntityTree1
            // 
            this.cmpLevelEntityTree1.AllowDrop = true;
            resources.ApplyResources(this.cmpLevelEntityTree1, "cmpLevelEntityTree1");
            this.cmpLevelEntityTree1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.cmpLevelEntityTree1.EntityNodeInfo = null;
            this.cmpLevelEntityTree1.EntityType = ((System.Collections.ArrayList)(resources.GetObject("cmpLevelEntityTree1.EntityType")));
            this.cmpLevelEntityTree1.HideSelection = false;
            this.cmpLevelEntityTree1.MoveTreeNode = null;
            this.cmpLevelEntityTree1.Name = "cmpLevelEntityTree1";
            this.cmpLevelEntityTree1.NodeParent = null;
            this.cmpLevelEntityTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.cmpEntityTree3_AfterSelect);
            this.cmpLevelEntityTree1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmpLevelEntityTree1_MouseDown);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ucAllEntity);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucEntityBasicInfo1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ucEntityBasicInfo1
            // 
            resources.ApplyResources(this.ucEntityBasicInfo1, "ucEntityBasicInfo1");
            this.ucEntityBasicInfo1.Name = "ucEntityBasicInfo1";
            this.ucEntityBasicInfo1.PartID = 0;
            this.ucEntityBasicInfo1.SPBFile = "";
            // 
            // ucAllEntity
            // 
            resources.ApplyResources(this.ucAllEntity, "ucAllEntity");
            this.ucAllEntity.Name = "ucAllEntity";
            // 
            // UCPartEntity
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCPartEntity";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private UCEntityBaseInfo ucEntityBasicInfo1;
        private CompEntityTreeByOrder cmpEntityTree1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Entity.UCAllEntity ucAllEntity;
        private CompEntityTreeByLevel cmpLevelEntityTree1;
        private CompEntityTreeByType cmpTypeEntityTree1;
    }
}
