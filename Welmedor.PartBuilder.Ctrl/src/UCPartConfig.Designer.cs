namespace Welmedor.PartBuilder.Ctrl
{
    partial class UCPartConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPartConfig));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnDelPicture = new System.Windows.Forms.Button();
            this.btnSelPicture = new System.Windows.Forms.Button();
            this.axWelmedorPicView1 = new AxBelveTia.AxWelmedorPicView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucPartProperty1 = new UCPartProperty();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ucOutOption1 = new UCOutOption();
            this.dataSetModel_ZWPartsRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lstvChildPart = new CompListViewExChildProperty();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lstvParentPart = new CompListViewExChildProperty();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lstvPartOtherProp = new CompListViewExChildProperty();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.ucPartScript1 = new UCPartScript();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWelmedorPicView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartsRowBindingSource)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.btnExport);
            this.splitContainer1.Panel1.Controls.Add(this.btnDelPicture);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelPicture);
            this.splitContainer1.Panel1.Controls.Add(this.axWelmedorPicView1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.Tag = "删除零件图片";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDelPicture
            // 
            resources.ApplyResources(this.btnDelPicture, "btnDelPicture");
            this.btnDelPicture.Name = "btnDelPicture";
            this.btnDelPicture.Tag = "删除零件图片";
            this.btnDelPicture.UseVisualStyleBackColor = true;
            this.btnDelPicture.Click += new System.EventHandler(this.btnDelPicture_Click);
            // 
            // btnSelPicture
            // 
            resources.ApplyResources(this.btnSelPicture, "btnSelPicture");
            this.btnSelPicture.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelPicture.Name = "btnSelPicture";
            this.btnSelPicture.Tag = "选择零件图片";
            this.btnSelPicture.UseVisualStyleBackColor = false;
            this.btnSelPicture.Click += new System.EventHandler(this.btnSelPicture_Click);
            // 
            // axWelmedorPicView1
            // 
            resources.ApplyResources(this.axWelmedorPicView1, "axWelmedorPicView1");
            this.axWelmedorPicView1.Name = "axWelmedorPicView1";
            this.axWelmedorPicView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWelmedorPicView1.OcxState")));
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.ucPartProperty1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ucPartProperty1
            // 
            resources.ApplyResources(this.ucPartProperty1, "ucPartProperty1");
            this.ucPartProperty1.Name = "ucPartProperty1";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.ucOutOption1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ucOutOption1
            // 
            resources.ApplyResources(this.ucOutOption1, "ucOutOption1");
            this.ucOutOption1.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.dataSetModel_ZWPartsRowBindingSource, "OutOption", true));
            this.ucOutOption1.DataBindings.Add(new System.Windows.Forms.Binding("OutOption", this.dataSetModel_ZWPartsRowBindingSource, "OutOption", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ucOutOption1.Name = "ucOutOption1";
            this.ucOutOption1.OutOption = 0;
            this.ucOutOption1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.ucOutOption1_PropertyChanged);
            this.ucOutOption1.Leave += new System.EventHandler(this.ucOutOption1_Leave);
            // 
            // dataSetModel_ZWPartsRowBindingSource
            // 
            this.dataSetModel_ZWPartsRowBindingSource.DataSource = typeof(Welmedor.PartBuilder.Data.DataSetModel.ZWPartsRow);
            this.dataSetModel_ZWPartsRowBindingSource.CurrentItemChanged += new System.EventHandler(this.dataSetModel_ZWPartsRowBindingSource_CurrentItemChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.lstvChildPart);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lstvChildPart
            // 
            resources.ApplyResources(this.lstvChildPart, "lstvChildPart");
            this.lstvChildPart.Name = "lstvChildPart";
            this.lstvChildPart.PartId = 0;
            this.lstvChildPart.SPBFile = "";
            this.lstvChildPart.UseCompatibleStateImageBehavior = false;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Controls.Add(this.lstvParentPart);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lstvParentPart
            // 
            resources.ApplyResources(this.lstvParentPart, "lstvParentPart");
            this.lstvParentPart.Name = "lstvParentPart";
            this.lstvParentPart.PartId = 0;
            this.lstvParentPart.SPBFile = "";
            this.lstvParentPart.UseCompatibleStateImageBehavior = false;
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Controls.Add(this.lstvPartOtherProp);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lstvPartOtherProp
            // 
            resources.ApplyResources(this.lstvPartOtherProp, "lstvPartOtherProp");
            this.lstvPartOtherProp.Name = "lstvPartOtherProp";
            this.lstvPartOtherProp.PartId = 0;
            this.lstvPartOtherProp.SPBFile = "";
            this.lstvPartOtherProp.UseCompatibleStateImageBehavior = false;
            this.lstvPartOtherProp.Leave += new System.EventHandler(this.lstvPartOtherProp_Leave);
            // 
            // tabPage6
            // 
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Controls.Add(this.ucPartScript1);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // ucPartScript1
            // 
            resources.ApplyResources(this.ucPartScript1, "ucPartScript1");
            this.ucPartScript1.Name = "ucPartScript1";
            // 
            // UCPartConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCPartConfig";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWelmedorPicView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModel_ZWPartsRowBindingSource)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.BindingSource dataSetModel_ZWPartsRowBindingSource;
        private UCPartProperty ucPartProperty1;
        private UCOutOption ucOutOption1;
        private System.Windows.Forms.TabPage tabPage6;
        private UCPartScript ucPartScript1;
        private CompListViewExChildProperty lstvPartOtherProp;
        private CompListViewExChildProperty lstvChildPart;
        private CompListViewExChildProperty lstvParentPart;
        private AxBelveTia.AxWelmedorPicView axWelmedorPicView1;
        private System.Windows.Forms.Button btnDelPicture;
        private System.Windows.Forms.Button btnSelPicture;
        private System.Windows.Forms.Button btnExport;
    }
}
