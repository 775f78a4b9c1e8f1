/*
 * Borderless, always-on-top splash window that fills its progress bar while loading and shows
 * status text set by callers through ISplashForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace Welmedor.PartBuilder.Main
{
    public class SplashForm : Form, ISplashForm
    {
        private IContainer components;

        public SplashForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Explicit implementation, so callers must reach it through an ISplashForm reference.
        /// </summary>
        void ISplashForm.SetStatusInfo(string NewStatusInfo)
        {
            lbStatusInfo.Text = NewStatusInfo;
        }

        private void SplashForm_Load(object sender, EventArgs e)
        {
            this.progressBar1.Maximum = 100;
            this.progressBar1.Value = 0;
            this.progressBar1.Step = 20;
            // Five one-second sleeps of Step 20 take Value from 0 to exactly Maximum 100. More
            // steps or a larger Step would push Value past Maximum and throw.
            for (int i = 0; i < 5; i++)
            {
                Thread.Sleep(1000);
                this.progressBar1.Value += this.progressBar1.Step;
            }
        }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashForm));
            this.lbStatusInfo = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // lbStatusInfo
            // 
            resources.ApplyResources(this.lbStatusInfo, "lbStatusInfo");
            this.lbStatusInfo.BackColor = Color.Transparent;
            this.lbStatusInfo.ForeColor = Color.FromArgb(128,128,255);
            this.lbStatusInfo.Name = "lbStatusInfo";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // SplashForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbStatusInfo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashForm";
            this.TopMost = true;
            this.Load += new EventHandler(this.SplashForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Label lbStatusInfo;
        private ProgressBar progressBar1;
        #endregion
    }
}
