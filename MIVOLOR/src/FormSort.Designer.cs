namespace MIVOLOR
{
    partial class FormSort
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstOut = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnFirstDelete = new System.Windows.Forms.Button();
            this.btnFirstAdd = new System.Windows.Forms.Button();
            this.txtFirst = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoFirstDecline = new System.Windows.Forms.RadioButton();
            this.rdoFirstIncreasing = new System.Windows.Forms.RadioButton();
            this.comboFirst = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSecondDelect = new System.Windows.Forms.Button();
            this.btnSecondAdd = new System.Windows.Forms.Button();
            this.txtSecond = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoSecondIncreasing = new System.Windows.Forms.RadioButton();
            this.rdoSecondDecline = new System.Windows.Forms.RadioButton();
            this.comboSecond = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnThirdDelete = new System.Windows.Forms.Button();
            this.btnThirdAdd = new System.Windows.Forms.Button();
            this.txtThird = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdoThirdIncreasing = new System.Windows.Forms.RadioButton();
            this.rdoThirdDecline = new System.Windows.Forms.RadioButton();
            this.comboThird = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lstOut);
            this.groupBox1.Location = new System.Drawing.Point(16, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(175, 330);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "输出字段列表";
            // 
            // lstOut
            // 
            this.lstOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOut.FormattingEnabled = true;
            this.lstOut.ItemHeight = 15;
            this.lstOut.Location = new System.Drawing.Point(8, 25);
            this.lstOut.Margin = new System.Windows.Forms.Padding(4);
            this.lstOut.Name = "lstOut";
            this.lstOut.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstOut.Size = new System.Drawing.Size(151, 289);
            this.lstOut.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnFirstDelete);
            this.groupBox2.Controls.Add(this.btnFirstAdd);
            this.groupBox2.Controls.Add(this.txtFirst);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.rdoFirstDecline);
            this.groupBox2.Controls.Add(this.rdoFirstIncreasing);
            this.groupBox2.Controls.Add(this.comboFirst);
            this.groupBox2.Location = new System.Drawing.Point(199, 15);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(400, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "主要关键字";
            // 
            // btnFirstDelete
            // 
            this.btnFirstDelete.Location = new System.Drawing.Point(347, 55);
            this.btnFirstDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnFirstDelete.Name = "btnFirstDelete";
            this.btnFirstDelete.Size = new System.Drawing.Size(33, 31);
            this.btnFirstDelete.TabIndex = 6;
            this.btnFirstDelete.Text = "↓";
            this.btnFirstDelete.UseVisualStyleBackColor = true;
            this.btnFirstDelete.Click += new System.EventHandler(this.btnFirstDelete_Click);
            // 
            // btnFirstAdd
            // 
            this.btnFirstAdd.Location = new System.Drawing.Point(347, 21);
            this.btnFirstAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnFirstAdd.Name = "btnFirstAdd";
            this.btnFirstAdd.Size = new System.Drawing.Size(33, 31);
            this.btnFirstAdd.TabIndex = 5;
            this.btnFirstAdd.Text = "↑";
            this.btnFirstAdd.UseVisualStyleBackColor = true;
            this.btnFirstAdd.Click += new System.EventHandler(this.btnFirstAdd_Click);
            // 
            // txtFirst
            // 
            this.txtFirst.Location = new System.Drawing.Point(305, 41);
            this.txtFirst.Margin = new System.Windows.Forms.Padding(4);
            this.txtFirst.Name = "txtFirst";
            this.txtFirst.Size = new System.Drawing.Size(32, 25);
            this.txtFirst.TabIndex = 4;
            this.txtFirst.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(243, 45);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "空行数";
            // 
            // rdoFirstDecline
            // 
            this.rdoFirstDecline.AutoSize = true;
            this.rdoFirstDecline.Location = new System.Drawing.Point(147, 60);
            this.rdoFirstDecline.Margin = new System.Windows.Forms.Padding(4);
            this.rdoFirstDecline.Name = "rdoFirstDecline";
            this.rdoFirstDecline.Size = new System.Drawing.Size(58, 19);
            this.rdoFirstDecline.TabIndex = 2;
            this.rdoFirstDecline.TabStop = true;
            this.rdoFirstDecline.Text = "递减";
            this.rdoFirstDecline.UseVisualStyleBackColor = true;
            // 
            // rdoFirstIncreasing
            // 
            this.rdoFirstIncreasing.AutoSize = true;
            this.rdoFirstIncreasing.Location = new System.Drawing.Point(147, 32);
            this.rdoFirstIncreasing.Margin = new System.Windows.Forms.Padding(4);
            this.rdoFirstIncreasing.Name = "rdoFirstIncreasing";
            this.rdoFirstIncreasing.Size = new System.Drawing.Size(58, 19);
            this.rdoFirstIncreasing.TabIndex = 1;
            this.rdoFirstIncreasing.TabStop = true;
            this.rdoFirstIncreasing.Text = "递增";
            this.rdoFirstIncreasing.UseVisualStyleBackColor = true;
            // 
            // comboFirst
            // 
            this.comboFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFirst.FormattingEnabled = true;
            this.comboFirst.Location = new System.Drawing.Point(8, 41);
            this.comboFirst.Margin = new System.Windows.Forms.Padding(4);
            this.comboFirst.Name = "comboFirst";
            this.comboFirst.Size = new System.Drawing.Size(129, 23);
            this.comboFirst.TabIndex = 0;
            this.comboFirst.SelectionChangeCommitted += new System.EventHandler(this.comboFirst_SelectionChangeCommitted);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnSecondDelect);
            this.groupBox3.Controls.Add(this.btnSecondAdd);
            this.groupBox3.Controls.Add(this.txtSecond);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.rdoSecondIncreasing);
            this.groupBox3.Controls.Add(this.rdoSecondDecline);
            this.groupBox3.Controls.Add(this.comboSecond);
            this.groupBox3.Location = new System.Drawing.Point(199, 130);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(400, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "次要关键字";
            // 
            // btnSecondDelect
            // 
            this.btnSecondDelect.Location = new System.Drawing.Point(347, 50);
            this.btnSecondDelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSecondDelect.Name = "btnSecondDelect";
            this.btnSecondDelect.Size = new System.Drawing.Size(33, 31);
            this.btnSecondDelect.TabIndex = 7;
            this.btnSecondDelect.Text = "↓";
            this.btnSecondDelect.UseVisualStyleBackColor = true;
            this.btnSecondDelect.Click += new System.EventHandler(this.btnSecondDelect_Click);
            // 
            // btnSecondAdd
            // 
            this.btnSecondAdd.Location = new System.Drawing.Point(347, 16);
            this.btnSecondAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnSecondAdd.Name = "btnSecondAdd";
            this.btnSecondAdd.Size = new System.Drawing.Size(33, 31);
            this.btnSecondAdd.TabIndex = 6;
            this.btnSecondAdd.Text = "↑";
            this.btnSecondAdd.UseVisualStyleBackColor = true;
            this.btnSecondAdd.Click += new System.EventHandler(this.btnSecondAdd_Click);
            // 
            // txtSecond
            // 
            this.txtSecond.Location = new System.Drawing.Point(305, 40);
            this.txtSecond.Margin = new System.Windows.Forms.Padding(4);
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.Size = new System.Drawing.Size(32, 25);
            this.txtSecond.TabIndex = 5;
            this.txtSecond.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(243, 44);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "空行数";
            // 
            // rdoSecondIncreasing
            // 
            this.rdoSecondIncreasing.AutoSize = true;
            this.rdoSecondIncreasing.Location = new System.Drawing.Point(147, 28);
            this.rdoSecondIncreasing.Margin = new System.Windows.Forms.Padding(4);
            this.rdoSecondIncreasing.Name = "rdoSecondIncreasing";
            this.rdoSecondIncreasing.Size = new System.Drawing.Size(58, 19);
            this.rdoSecondIncreasing.TabIndex = 3;
            this.rdoSecondIncreasing.TabStop = true;
            this.rdoSecondIncreasing.Text = "递增";
            this.rdoSecondIncreasing.UseVisualStyleBackColor = true;
            // 
            // rdoSecondDecline
            // 
            this.rdoSecondDecline.AutoSize = true;
            this.rdoSecondDecline.Location = new System.Drawing.Point(147, 55);
            this.rdoSecondDecline.Margin = new System.Windows.Forms.Padding(4);
            this.rdoSecondDecline.Name = "rdoSecondDecline";
            this.rdoSecondDecline.Size = new System.Drawing.Size(58, 19);
            this.rdoSecondDecline.TabIndex = 4;
            this.rdoSecondDecline.TabStop = true;
            this.rdoSecondDecline.Text = "递减";
            this.rdoSecondDecline.UseVisualStyleBackColor = true;
            // 
            // comboSecond
            // 
            this.comboSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSecond.FormattingEnabled = true;
            this.comboSecond.Location = new System.Drawing.Point(8, 40);
            this.comboSecond.Margin = new System.Windows.Forms.Padding(4);
            this.comboSecond.Name = "comboSecond";
            this.comboSecond.Size = new System.Drawing.Size(129, 23);
            this.comboSecond.TabIndex = 1;
            this.comboSecond.SelectionChangeCommitted += new System.EventHandler(this.comboSecond_SelectionChangeCommitted);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.btnThirdDelete);
            this.groupBox4.Controls.Add(this.btnThirdAdd);
            this.groupBox4.Controls.Add(this.txtThird);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.rdoThirdIncreasing);
            this.groupBox4.Controls.Add(this.rdoThirdDecline);
            this.groupBox4.Controls.Add(this.comboThird);
            this.groupBox4.Location = new System.Drawing.Point(199, 245);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(400, 100);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "第三关键字";
            // 
            // btnThirdDelete
            // 
            this.btnThirdDelete.Location = new System.Drawing.Point(347, 60);
            this.btnThirdDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnThirdDelete.Name = "btnThirdDelete";
            this.btnThirdDelete.Size = new System.Drawing.Size(33, 31);
            this.btnThirdDelete.TabIndex = 8;
            this.btnThirdDelete.Text = "↓";
            this.btnThirdDelete.UseVisualStyleBackColor = true;
            this.btnThirdDelete.Click += new System.EventHandler(this.btnThirdDelete_Click);
            // 
            // btnThirdAdd
            // 
            this.btnThirdAdd.Location = new System.Drawing.Point(347, 25);
            this.btnThirdAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnThirdAdd.Name = "btnThirdAdd";
            this.btnThirdAdd.Size = new System.Drawing.Size(33, 31);
            this.btnThirdAdd.TabIndex = 7;
            this.btnThirdAdd.Text = "↑";
            this.btnThirdAdd.UseVisualStyleBackColor = true;
            this.btnThirdAdd.Click += new System.EventHandler(this.btnThirdAdd_Click);
            // 
            // txtThird
            // 
            this.txtThird.Location = new System.Drawing.Point(305, 41);
            this.txtThird.Margin = new System.Windows.Forms.Padding(4);
            this.txtThird.Name = "txtThird";
            this.txtThird.Size = new System.Drawing.Size(32, 25);
            this.txtThird.TabIndex = 6;
            this.txtThird.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(243, 45);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "空行数";
            // 
            // rdoThirdIncreasing
            // 
            this.rdoThirdIncreasing.AutoSize = true;
            this.rdoThirdIncreasing.Location = new System.Drawing.Point(147, 38);
            this.rdoThirdIncreasing.Margin = new System.Windows.Forms.Padding(4);
            this.rdoThirdIncreasing.Name = "rdoThirdIncreasing";
            this.rdoThirdIncreasing.Size = new System.Drawing.Size(58, 19);
            this.rdoThirdIncreasing.TabIndex = 5;
            this.rdoThirdIncreasing.TabStop = true;
            this.rdoThirdIncreasing.Text = "递增";
            this.rdoThirdIncreasing.UseVisualStyleBackColor = true;
            // 
            // rdoThirdDecline
            // 
            this.rdoThirdDecline.AutoSize = true;
            this.rdoThirdDecline.Location = new System.Drawing.Point(147, 65);
            this.rdoThirdDecline.Margin = new System.Windows.Forms.Padding(4);
            this.rdoThirdDecline.Name = "rdoThirdDecline";
            this.rdoThirdDecline.Size = new System.Drawing.Size(58, 19);
            this.rdoThirdDecline.TabIndex = 6;
            this.rdoThirdDecline.TabStop = true;
            this.rdoThirdDecline.Text = "递减";
            this.rdoThirdDecline.UseVisualStyleBackColor = true;
            // 
            // comboThird
            // 
            this.comboThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboThird.FormattingEnabled = true;
            this.comboThird.Location = new System.Drawing.Point(8, 41);
            this.comboThird.Margin = new System.Windows.Forms.Padding(4);
            this.comboThird.Name = "comboThird";
            this.comboThird.Size = new System.Drawing.Size(129, 23);
            this.comboThird.TabIndex = 2;
            this.comboThird.SelectionChangeCommitted += new System.EventHandler(this.comboThird_SelectionChangeCommitted);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(391, 356);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(499, 356);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 400);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(646, 447);
            this.Name = "FormSort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "排序定义";
            this.Load += new System.EventHandler(this.FormSort_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox lstOut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoFirstDecline;
        private System.Windows.Forms.RadioButton rdoFirstIncreasing;
        private System.Windows.Forms.ComboBox comboFirst;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoSecondIncreasing;
        private System.Windows.Forms.RadioButton rdoSecondDecline;
        private System.Windows.Forms.ComboBox comboSecond;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdoThirdIncreasing;
        private System.Windows.Forms.RadioButton rdoThirdDecline;
        private System.Windows.Forms.ComboBox comboThird;
        private System.Windows.Forms.TextBox txtFirst;
        private System.Windows.Forms.TextBox txtSecond;
        private System.Windows.Forms.TextBox txtThird;
        private System.Windows.Forms.Button btnFirstDelete;
        private System.Windows.Forms.Button btnFirstAdd;
        private System.Windows.Forms.Button btnSecondDelect;
        private System.Windows.Forms.Button btnSecondAdd;
        private System.Windows.Forms.Button btnThirdDelete;
        private System.Windows.Forms.Button btnThirdAdd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
