namespace MIVOLOR
{
    partial class FormClassification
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
            this.labelFirst = new System.Windows.Forms.Label();
            this.comboFirst = new System.Windows.Forms.ComboBox();
            this.labelSecond = new System.Windows.Forms.Label();
            this.comboSecond = new System.Windows.Forms.ComboBox();
            this.labelThird = new System.Windows.Forms.Label();
            this.comboThird = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFirst
            // 
            this.labelFirst.AutoSize = true;
            this.labelFirst.Location = new System.Drawing.Point(16, 24);
            this.labelFirst.Name = "labelFirst";
            this.labelFirst.Size = new System.Drawing.Size(82, 15);
            this.labelFirst.TabIndex = 0;
            this.labelFirst.Text = "第一关键字";
            // 
            // comboFirst
            // 
            this.comboFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFirst.FormattingEnabled = true;
            this.comboFirst.Location = new System.Drawing.Point(112, 20);
            this.comboFirst.Name = "comboFirst";
            this.comboFirst.Size = new System.Drawing.Size(200, 23);
            this.comboFirst.TabIndex = 1;
            // 
            // labelSecond
            // 
            this.labelSecond.AutoSize = true;
            this.labelSecond.Location = new System.Drawing.Point(16, 64);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Size = new System.Drawing.Size(82, 15);
            this.labelSecond.TabIndex = 2;
            this.labelSecond.Text = "第二关键字";
            // 
            // comboSecond
            // 
            this.comboSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSecond.FormattingEnabled = true;
            this.comboSecond.Location = new System.Drawing.Point(112, 60);
            this.comboSecond.Name = "comboSecond";
            this.comboSecond.Size = new System.Drawing.Size(200, 23);
            this.comboSecond.TabIndex = 3;
            // 
            // labelThird
            // 
            this.labelThird.AutoSize = true;
            this.labelThird.Location = new System.Drawing.Point(16, 104);
            this.labelThird.Name = "labelThird";
            this.labelThird.Size = new System.Drawing.Size(82, 15);
            this.labelThird.TabIndex = 4;
            this.labelThird.Text = "第三关键字";
            // 
            // comboThird
            // 
            this.comboThird.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboThird.FormattingEnabled = true;
            this.comboThird.Location = new System.Drawing.Point(112, 100);
            this.comboThird.Name = "comboThird";
            this.comboThird.Size = new System.Drawing.Size(200, 23);
            this.comboThird.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 29);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(212, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormClassification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 184);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboThird);
            this.Controls.Add(this.labelThird);
            this.Controls.Add(this.comboSecond);
            this.Controls.Add(this.labelSecond);
            this.Controls.Add(this.comboFirst);
            this.Controls.Add(this.labelFirst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClassification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分类定义";
            this.Load += new System.EventHandler(this.FormClassification_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFirst;
        private System.Windows.Forms.ComboBox comboFirst;
        private System.Windows.Forms.Label labelSecond;
        private System.Windows.Forms.ComboBox comboSecond;
        private System.Windows.Forms.Label labelThird;
        private System.Windows.Forms.ComboBox comboThird;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
