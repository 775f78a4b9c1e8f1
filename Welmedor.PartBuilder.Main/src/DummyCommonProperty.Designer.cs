namespace Welmedor.PartBuilder.Main
{
    partial class DummyCommonProperty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ctrl.UCControl.UCCommonProperty ucCommonProperty1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( )
        {
            this.ucCommonProperty1 = new Ctrl.UCControl.UCCommonProperty();
            this.SuspendLayout();
            // 
            // ucCommonProperty1
            // 
            this.ucCommonProperty1.Location = new System.Drawing.Point(0, 0);
            this.ucCommonProperty1.Name = "ucCommonProperty1";
            this.ucCommonProperty1.Size = new System.Drawing.Size(588, 470);
            this.ucCommonProperty1.StrFileNameSPB = "";
            this.ucCommonProperty1.TabIndex = 0;
            // 
            // DummyCommonProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 474);
            this.Controls.Add(this.ucCommonProperty1);
            this.Name = "DummyCommonProperty";
            this.Text = "库通用属性";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
