namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCEntityChildPart
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSelPart;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoIsNotRegular;
        private System.Windows.Forms.RadioButton rdoIsRegular;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkIsOutMark;
        private System.Windows.Forms.CheckBox chkIsOutDim;
        private System.Windows.Forms.CheckBox chkIsOutEnt;
        private System.Windows.Forms.CheckBox chkIsHide;
        private System.Windows.Forms.CheckBox chkIsGroup;
        private System.Windows.Forms.CheckBox chkIsBlock;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoNotInheritedParent;
        private System.Windows.Forms.RadioButton rdoInheritedParent;
        private System.Windows.Forms.CheckBox checkBox7;
        internal System.Windows.Forms.TabControl tabChildPart;
        private CompPartTreeCombox cboPartTree;
        private System.Windows.Forms.Label lblSelChildPart;
        private CompListViewExChildProperty lstvChildPartProp;
        private CompListViewExChildViews lstvChildPartViews;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityChildPart));
            this.tabChildPart = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lstvChildPartProp = new CompListViewExChildProperty();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoIsNotRegular = new System.Windows.Forms.RadioButton();
            this.rdoIsRegular = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkIsOutMark = new System.Windows.Forms.CheckBox();
            this.chkIsOutDim = new System.Windows.Forms.CheckBox();
            this.chkIsOutEnt = new System.Windows.Forms.CheckBox();
            this.chkIsHide = new System.Windows.Forms.CheckBox();
            this.chkIsGroup = new System.Windows.Forms.CheckBox();
            this.chkIsBlock = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoNotInheritedParent = new System.Windows.Forms.RadioButton();
            this.rdoInheritedParent = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lstvChildPartViews = new CompListViewExChildViews();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.lblSelPart = new System.Windows.Forms.Label();
            this.cboPartTree = new CompPartTreeCombox(this.components);
            this.lblSelChildPart = new System.Windows.Forms.Label();
            this.tabChildPart.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabChildPart
            // 
            resources.ApplyResources(this.tabChildPart, "tabChildPart");
            this.tabChildPart.Controls.Add(this.tabPage1);
            this.tabChildPart.Controls.Add(this.tabPage2);
            this.tabChildPart.Controls.Add(this.tabPage3);
            this.tabChildPart.Name = "tabChildPart";
            this.tabChildPart.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.lstvChildPartProp);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lstvChildPartProp
            // 
            resources.ApplyResources(this.lstvChildPartProp, "lstvChildPartProp");
            this.lstvChildPartProp.Name = "lstvChildPartProp";
            this.lstvChildPartProp.PartId = 0;
            this.lstvChildPartProp.SPBFile = "";
            this.lstvChildPartProp.UseCompatibleStateImageBehavior = false;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.rdoIsNotRegular);
            this.groupBox3.Controls.Add(this.rdoIsRegular);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdoIsNotRegular
            // 
            resources.ApplyResources(this.rdoIsNotRegular, "rdoIsNotRegular");
            this.rdoIsNotRegular.Name = "rdoIsNotRegular";
            this.rdoIsNotRegular.TabStop = true;
            this.rdoIsNotRegular.UseVisualStyleBackColor = true;
            // 
            // rdoIsRegular
            // 
            resources.ApplyResources(this.rdoIsRegular, "rdoIsRegular");
            this.rdoIsRegular.Name = "rdoIsRegular";
            this.rdoIsRegular.TabStop = true;
            this.rdoIsRegular.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.chkIsOutMark);
            this.groupBox2.Controls.Add(this.chkIsOutDim);
            this.groupBox2.Controls.Add(this.chkIsOutEnt);
            this.groupBox2.Controls.Add(this.chkIsHide);
            this.groupBox2.Controls.Add(this.chkIsGroup);
            this.groupBox2.Controls.Add(this.chkIsBlock);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chkIsOutMark
            // 
            resources.ApplyResources(this.chkIsOutMark, "chkIsOutMark");
            this.chkIsOutMark.Name = "chkIsOutMark";
            this.chkIsOutMark.UseVisualStyleBackColor = true;
            // 
            // chkIsOutDim
            // 
            resources.ApplyResources(this.chkIsOutDim, "chkIsOutDim");
            this.chkIsOutDim.Name = "chkIsOutDim";
            this.chkIsOutDim.UseVisualStyleBackColor = true;
            // 
            // chkIsOutEnt
            // 
            resources.ApplyResources(this.chkIsOutEnt, "chkIsOutEnt");
            this.chkIsOutEnt.Name = "chkIsOutEnt";
            this.chkIsOutEnt.UseVisualStyleBackColor = true;
            // 
            // chkIsHide
            // 
            resources.ApplyResources(this.chkIsHide, "chkIsHide");
            this.chkIsHide.Name = "chkIsHide";
            this.chkIsHide.UseVisualStyleBackColor = true;
            // 
            // chkIsGroup
            // 
            resources.ApplyResources(this.chkIsGroup, "chkIsGroup");
            this.chkIsGroup.Name = "chkIsGroup";
            this.chkIsGroup.UseVisualStyleBackColor = true;
            // 
            // chkIsBlock
            // 
            resources.ApplyResources(this.chkIsBlock, "chkIsBlock");
            this.chkIsBlock.Name = "chkIsBlock";
            this.chkIsBlock.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rdoNotInheritedParent);
            this.groupBox1.Controls.Add(this.rdoInheritedParent);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoNotInheritedParent
            // 
            resources.ApplyResources(this.rdoNotInheritedParent, "rdoNotInheritedParent");
            this.rdoNotInheritedParent.Name = "rdoNotInheritedParent";
            this.rdoNotInheritedParent.TabStop = true;
            this.rdoNotInheritedParent.UseVisualStyleBackColor = true;
            this.rdoNotInheritedParent.CheckedChanged += new System.EventHandler(this.rdoNotInheritedParent_CheckedChanged);
            // 
            // rdoInheritedParent
            // 
            resources.ApplyResources(this.rdoInheritedParent, "rdoInheritedParent");
            this.rdoInheritedParent.Name = "rdoInheritedParent";
            this.rdoInheritedParent.TabStop = true;
            this.rdoInheritedParent.UseVisualStyleBackColor = true;
            this.rdoInheritedParent.CheckedChanged += new System.EventHandler(this.rdoInheritedParent_CheckedChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.lstvChildPartViews);
            this.tabPage3.Controls.Add(this.checkBox7);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lstvChildPartViews
            // 
            resources.ApplyResources(this.lstvChildPartViews, "lstvChildPartViews");
            this.lstvChildPartViews.CheckBoxes = true;
            this.lstvChildPartViews.Name = "lstvChildPartViews";
            this.lstvChildPartViews.PartId = 0;
            this.lstvChildPartViews.RootName = "";
            this.lstvChildPartViews.SPBFile = "";
            this.lstvChildPartViews.UseCompatibleStateImageBehavior = false;
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // lblSelPart
            // 
            resources.ApplyResources(this.lblSelPart, "lblSelPart");
            this.lblSelPart.Name = "lblSelPart";
            // 
            // cboPartTree
            // 
            resources.ApplyResources(this.cboPartTree, "cboPartTree");
            this.cboPartTree.FormattingEnabled = true;
            this.cboPartTree.Name = "cboPartTree";
            this.cboPartTree.NodeInfo = null;
            this.cboPartTree.RefEntityId = -1;
            this.cboPartTree.RefEntityText = "";
            // 
            // lblSelChildPart
            // 
            resources.ApplyResources(this.lblSelChildPart, "lblSelChildPart");
            this.lblSelChildPart.Name = "lblSelChildPart";
            // 
            // UCEntityChildPart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSelChildPart);
            this.Controls.Add(this.cboPartTree);
            this.Controls.Add(this.tabChildPart);
            this.Controls.Add(this.lblSelPart);
            this.Name = "UCEntityChildPart";
            this.tabChildPart.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
