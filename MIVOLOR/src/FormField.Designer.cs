namespace MIVOLOR
{
    partial class FormField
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoOutNumber = new System.Windows.Forms.RadioButton();
            this.rdoOutText = new System.Windows.Forms.RadioButton();
            this.btnOutMoveDown = new System.Windows.Forms.Button();
            this.btnOutMoveUp = new System.Windows.Forms.Button();
            this.lstOut = new System.Windows.Forms.ListBox();
            this.btnOutSelect = new System.Windows.Forms.Button();
            this.btnOutModify = new System.Windows.Forms.Button();
            this.btnOutDelete = new System.Windows.Forms.Button();
            this.btnOutAdd = new System.Windows.Forms.Button();
            this.txtOut = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoDataNumber = new System.Windows.Forms.RadioButton();
            this.rdoDataText = new System.Windows.Forms.RadioButton();
            this.btnDataMoveDown = new System.Windows.Forms.Button();
            this.btnDataMoveUp = new System.Windows.Forms.Button();
            this.lstData = new System.Windows.Forms.ListBox();
            this.btnDataSelect = new System.Windows.Forms.Button();
            this.btnDataModify = new System.Windows.Forms.Button();
            this.btnDataDelete = new System.Windows.Forms.Button();
            this.btnDataAdd = new System.Windows.Forms.Button();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnScreening = new System.Windows.Forms.Button();
            this.btnClassification = new System.Windows.Forms.Button();
            this.btnStatistical = new System.Windows.Forms.Button();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(16, 14);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(541, 345);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前表";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBox3.Controls.Add(this.rdoOutNumber);
            this.groupBox3.Controls.Add(this.rdoOutText);
            this.groupBox3.Controls.Add(this.btnOutMoveDown);
            this.groupBox3.Controls.Add(this.btnOutMoveUp);
            this.groupBox3.Controls.Add(this.lstOut);
            this.groupBox3.Controls.Add(this.btnOutSelect);
            this.groupBox3.Controls.Add(this.btnOutModify);
            this.groupBox3.Controls.Add(this.btnOutDelete);
            this.groupBox3.Controls.Add(this.btnOutAdd);
            this.groupBox3.Controls.Add(this.txtOut);
            this.groupBox3.Location = new System.Drawing.Point(269, 25);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(256, 308);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "输出字段";
            // 
            // rdoOutNumber
            // 
            this.rdoOutNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoOutNumber.AutoSize = true;
            this.rdoOutNumber.Location = new System.Drawing.Point(178, 268);
            this.rdoOutNumber.Margin = new System.Windows.Forms.Padding(4);
            this.rdoOutNumber.Name = "rdoOutNumber";
            this.rdoOutNumber.Size = new System.Drawing.Size(58, 19);
            this.rdoOutNumber.TabIndex = 10;
            this.rdoOutNumber.TabStop = true;
            this.rdoOutNumber.Text = "数字";
            this.rdoOutNumber.UseVisualStyleBackColor = true;
            // 
            // rdoOutText
            // 
            this.rdoOutText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoOutText.AutoSize = true;
            this.rdoOutText.Location = new System.Drawing.Point(178, 240);
            this.rdoOutText.Margin = new System.Windows.Forms.Padding(4);
            this.rdoOutText.Name = "rdoOutText";
            this.rdoOutText.Size = new System.Drawing.Size(58, 19);
            this.rdoOutText.TabIndex = 9;
            this.rdoOutText.TabStop = true;
            this.rdoOutText.Text = "文本";
            this.rdoOutText.UseVisualStyleBackColor = true;
            // 
            // btnOutMoveDown
            // 
            this.btnOutMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutMoveDown.Location = new System.Drawing.Point(181, 204);
            this.btnOutMoveDown.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutMoveDown.Name = "btnOutMoveDown";
            this.btnOutMoveDown.Size = new System.Drawing.Size(60, 29);
            this.btnOutMoveDown.TabIndex = 8;
            this.btnOutMoveDown.Text = "↓";
            this.btnOutMoveDown.UseVisualStyleBackColor = true;
            this.btnOutMoveDown.Click += new System.EventHandler(this.btnOutMoveDown_Click);
            // 
            // btnOutMoveUp
            // 
            this.btnOutMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutMoveUp.Location = new System.Drawing.Point(181, 168);
            this.btnOutMoveUp.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutMoveUp.Name = "btnOutMoveUp";
            this.btnOutMoveUp.Size = new System.Drawing.Size(60, 29);
            this.btnOutMoveUp.TabIndex = 7;
            this.btnOutMoveUp.Text = "↑";
            this.btnOutMoveUp.UseVisualStyleBackColor = true;
            this.btnOutMoveUp.Click += new System.EventHandler(this.btnOutMoveUp_Click);
            // 
            // lstOut
            // 
            this.lstOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOut.FormattingEnabled = true;
            this.lstOut.ItemHeight = 15;
            this.lstOut.Location = new System.Drawing.Point(8, 62);
            this.lstOut.Margin = new System.Windows.Forms.Padding(4);
            this.lstOut.Name = "lstOut";
            this.lstOut.Size = new System.Drawing.Size(164, 229);
            this.lstOut.TabIndex = 6;
            this.lstOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstOut_MouseDown);
            // 
            // btnOutSelect
            // 
            this.btnOutSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutSelect.Location = new System.Drawing.Point(181, 131);
            this.btnOutSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutSelect.Name = "btnOutSelect";
            this.btnOutSelect.Size = new System.Drawing.Size(60, 29);
            this.btnOutSelect.TabIndex = 5;
            this.btnOutSelect.Text = "选择";
            this.btnOutSelect.UseVisualStyleBackColor = true;
            this.btnOutSelect.Visible = false;
            this.btnOutSelect.Click += new System.EventHandler(this.btnOutSelect_Click);
            // 
            // btnOutModify
            // 
            this.btnOutModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutModify.Location = new System.Drawing.Point(181, 95);
            this.btnOutModify.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutModify.Name = "btnOutModify";
            this.btnOutModify.Size = new System.Drawing.Size(60, 29);
            this.btnOutModify.TabIndex = 4;
            this.btnOutModify.Text = "修改";
            this.btnOutModify.UseVisualStyleBackColor = true;
            this.btnOutModify.Click += new System.EventHandler(this.btnOutModify_Click);
            // 
            // btnOutDelete
            // 
            this.btnOutDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutDelete.Location = new System.Drawing.Point(181, 59);
            this.btnOutDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutDelete.Name = "btnOutDelete";
            this.btnOutDelete.Size = new System.Drawing.Size(60, 29);
            this.btnOutDelete.TabIndex = 3;
            this.btnOutDelete.Text = "删除";
            this.btnOutDelete.UseVisualStyleBackColor = true;
            this.btnOutDelete.Click += new System.EventHandler(this.btnOutDelete_Click);
            // 
            // btnOutAdd
            // 
            this.btnOutAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutAdd.Location = new System.Drawing.Point(181, 22);
            this.btnOutAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutAdd.Name = "btnOutAdd";
            this.btnOutAdd.Size = new System.Drawing.Size(60, 29);
            this.btnOutAdd.TabIndex = 2;
            this.btnOutAdd.Text = "添加";
            this.btnOutAdd.UseVisualStyleBackColor = true;
            this.btnOutAdd.Click += new System.EventHandler(this.btnOutAdd_Click);
            // 
            // txtOut
            // 
            this.txtOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOut.Location = new System.Drawing.Point(8, 25);
            this.txtOut.Margin = new System.Windows.Forms.Padding(4);
            this.txtOut.Name = "txtOut";
            this.txtOut.Size = new System.Drawing.Size(164, 25);
            this.txtOut.TabIndex = 1;
            this.txtOut.TextChanged += new System.EventHandler(this.txtOut_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.rdoDataNumber);
            this.groupBox2.Controls.Add(this.rdoDataText);
            this.groupBox2.Controls.Add(this.btnDataMoveDown);
            this.groupBox2.Controls.Add(this.btnDataMoveUp);
            this.groupBox2.Controls.Add(this.lstData);
            this.groupBox2.Controls.Add(this.btnDataSelect);
            this.groupBox2.Controls.Add(this.btnDataModify);
            this.groupBox2.Controls.Add(this.btnDataDelete);
            this.groupBox2.Controls.Add(this.btnDataAdd);
            this.groupBox2.Controls.Add(this.txtData);
            this.groupBox2.Location = new System.Drawing.Point(8, 25);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(256, 308);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据源字段";
            // 
            // rdoDataNumber
            // 
            this.rdoDataNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDataNumber.AutoSize = true;
            this.rdoDataNumber.Location = new System.Drawing.Point(183, 270);
            this.rdoDataNumber.Margin = new System.Windows.Forms.Padding(4);
            this.rdoDataNumber.Name = "rdoDataNumber";
            this.rdoDataNumber.Size = new System.Drawing.Size(58, 19);
            this.rdoDataNumber.TabIndex = 9;
            this.rdoDataNumber.TabStop = true;
            this.rdoDataNumber.Text = "数字";
            this.rdoDataNumber.UseVisualStyleBackColor = true;
            // 
            // rdoDataText
            // 
            this.rdoDataText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoDataText.AutoSize = true;
            this.rdoDataText.Location = new System.Drawing.Point(183, 242);
            this.rdoDataText.Margin = new System.Windows.Forms.Padding(4);
            this.rdoDataText.Name = "rdoDataText";
            this.rdoDataText.Size = new System.Drawing.Size(58, 19);
            this.rdoDataText.TabIndex = 8;
            this.rdoDataText.TabStop = true;
            this.rdoDataText.Text = "文本";
            this.rdoDataText.UseVisualStyleBackColor = true;
            // 
            // btnDataMoveDown
            // 
            this.btnDataMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataMoveDown.Location = new System.Drawing.Point(183, 206);
            this.btnDataMoveDown.Margin = new System.Windows.Forms.Padding(4);
            this.btnDataMoveDown.Name = "btnDataMoveDown";
            this.btnDataMoveDown.Size = new System.Drawing.Size(60, 29);
            this.btnDataMoveDown.TabIndex = 7;
            this.btnDataMoveDown.Text = "↓";
            this.btnDataMoveDown.UseVisualStyleBackColor = true;
            this.btnDataMoveDown.Click += new System.EventHandler(this.btnDataMoveDown_Click);
            // 
            // btnDataMoveUp
            // 
            this.btnDataMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataMoveUp.Location = new System.Drawing.Point(183, 170);
            this.btnDataMoveUp.Margin = new System.Windows.Forms.Padding(4);
            this.btnDataMoveUp.Name = "btnDataMoveUp";
            this.btnDataMoveUp.Size = new System.Drawing.Size(60, 29);
            this.btnDataMoveUp.TabIndex = 6;
            this.btnDataMoveUp.Text = "↑";
            this.btnDataMoveUp.UseVisualStyleBackColor = true;
            this.btnDataMoveUp.Click += new System.EventHandler(this.btnDataMoveUp_Click);
            // 
            // lstData
            // 
            this.lstData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstData.FormattingEnabled = true;
            this.lstData.ItemHeight = 15;
            this.lstData.Location = new System.Drawing.Point(8, 62);
            this.lstData.Margin = new System.Windows.Forms.Padding(4);
            this.lstData.Name = "lstData";
            this.lstData.Size = new System.Drawing.Size(166, 229);
            this.lstData.TabIndex = 5;
            this.lstData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstData_MouseDown);
            // 
            // btnDataSelect
            // 
            this.btnDataSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataSelect.Location = new System.Drawing.Point(183, 134);
            this.btnDataSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnDataSelect.Name = "btnDataSelect";
            this.btnDataSelect.Size = new System.Drawing.Size(60, 29);
            this.btnDataSelect.TabIndex = 4;
            this.btnDataSelect.Text = "选择";
            this.btnDataSelect.UseVisualStyleBackColor = true;
            this.btnDataSelect.Visible = false;
            this.btnDataSelect.Click += new System.EventHandler(this.btnDataSelect_Click);
            // 
            // btnDataModify
            // 
            this.btnDataModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataModify.Location = new System.Drawing.Point(183, 98);
            this.btnDataModify.Margin = new System.Windows.Forms.Padding(4);
            this.btnDataModify.Name = "btnDataModify";
            this.btnDataModify.Size = new System.Drawing.Size(60, 29);
            this.btnDataModify.TabIndex = 3;
            this.btnDataModify.Text = "修改";
            this.btnDataModify.UseVisualStyleBackColor = true;
            this.btnDataModify.Click += new System.EventHandler(this.btnDataModify_Click);
            // 
            // btnDataDelete
            // 
            this.btnDataDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataDelete.Location = new System.Drawing.Point(183, 61);
            this.btnDataDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDataDelete.Name = "btnDataDelete";
            this.btnDataDelete.Size = new System.Drawing.Size(60, 29);
            this.btnDataDelete.TabIndex = 2;
            this.btnDataDelete.Text = "删除";
            this.btnDataDelete.UseVisualStyleBackColor = true;
            this.btnDataDelete.Click += new System.EventHandler(this.btnDataDelete_Click);
            // 
            // btnDataAdd
            // 
            this.btnDataAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataAdd.Location = new System.Drawing.Point(183, 25);
            this.btnDataAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnDataAdd.Name = "btnDataAdd";
            this.btnDataAdd.Size = new System.Drawing.Size(60, 29);
            this.btnDataAdd.TabIndex = 1;
            this.btnDataAdd.Text = "添加";
            this.btnDataAdd.UseVisualStyleBackColor = true;
            this.btnDataAdd.Click += new System.EventHandler(this.btnDataAdd_Click);
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.Location = new System.Drawing.Point(8, 25);
            this.txtData.Margin = new System.Windows.Forms.Padding(4);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(166, 25);
            this.txtData.TabIndex = 0;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // btnScreening
            // 
            this.btnScreening.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScreening.Location = new System.Drawing.Point(565, 15);
            this.btnScreening.Margin = new System.Windows.Forms.Padding(4);
            this.btnScreening.Name = "btnScreening";
            this.btnScreening.Size = new System.Drawing.Size(100, 29);
            this.btnScreening.TabIndex = 1;
            this.btnScreening.Text = "筛选定义";
            this.btnScreening.UseVisualStyleBackColor = true;
            this.btnScreening.Click += new System.EventHandler(this.btnScreening_Click);
            // 
            // btnClassification
            // 
            this.btnClassification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClassification.Location = new System.Drawing.Point(565, 51);
            this.btnClassification.Margin = new System.Windows.Forms.Padding(4);
            this.btnClassification.Name = "btnClassification";
            this.btnClassification.Size = new System.Drawing.Size(100, 29);
            this.btnClassification.TabIndex = 2;
            this.btnClassification.Text = "分类定义";
            this.btnClassification.UseVisualStyleBackColor = true;
            this.btnClassification.Click += new System.EventHandler(this.btnClassification_Click);
            // 
            // btnStatistical
            // 
            this.btnStatistical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStatistical.Location = new System.Drawing.Point(565, 88);
            this.btnStatistical.Margin = new System.Windows.Forms.Padding(4);
            this.btnStatistical.Name = "btnStatistical";
            this.btnStatistical.Size = new System.Drawing.Size(100, 29);
            this.btnStatistical.TabIndex = 3;
            this.btnStatistical.Text = "统计定义";
            this.btnStatistical.UseVisualStyleBackColor = true;
            this.btnStatistical.Click += new System.EventHandler(this.btnStatistical_Click);
            // 
            // btnSort
            // 
            this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSort.Location = new System.Drawing.Point(565, 124);
            this.btnSort.Margin = new System.Windows.Forms.Padding(4);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(100, 29);
            this.btnSort.TabIndex = 4;
            this.btnSort.Text = "排序定义";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(565, 160);
            this.btnBack.Margin = new System.Windows.Forms.Padding(4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 29);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "上一步";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(565, 196);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 29);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FormField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 369);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.btnStatistical);
            this.Controls.Add(this.btnClassification);
            this.Controls.Add(this.btnScreening);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 416);
            this.Name = "FormField";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "字段定义";
            this.Load += new System.EventHandler(this.FormField_Load);
            this.SizeChanged += new System.EventHandler(this.FormField_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoOutNumber;
        private System.Windows.Forms.RadioButton rdoOutText;
        private System.Windows.Forms.Button btnOutMoveDown;
        private System.Windows.Forms.Button btnOutMoveUp;
        private System.Windows.Forms.ListBox lstOut;
        private System.Windows.Forms.Button btnOutSelect;
        private System.Windows.Forms.Button btnOutModify;
        private System.Windows.Forms.Button btnOutDelete;
        private System.Windows.Forms.Button btnOutAdd;
        private System.Windows.Forms.TextBox txtOut;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoDataNumber;
        private System.Windows.Forms.RadioButton rdoDataText;
        private System.Windows.Forms.Button btnDataMoveDown;
        private System.Windows.Forms.Button btnDataMoveUp;
        private System.Windows.Forms.ListBox lstData;
        private System.Windows.Forms.Button btnDataSelect;
        private System.Windows.Forms.Button btnDataModify;
        private System.Windows.Forms.Button btnDataDelete;
        private System.Windows.Forms.Button btnDataAdd;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Button btnScreening;
        private System.Windows.Forms.Button btnClassification;
        private System.Windows.Forms.Button btnStatistical;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnExit;
    }
}
