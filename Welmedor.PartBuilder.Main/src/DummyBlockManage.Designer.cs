namespace Welmedor.PartBuilder.Main
{
    partial class DummyBlockManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ctrl.UCControl.UCBlock ucBlock1;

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
            this.ucBlock1 = new Welmedor.PartBuilder.Ctrl.UCControl.UCBlock( );
            this.SuspendLayout( );
            // 
            // ucBlock1
            // 
            this.ucBlock1.DrBlockRow = null;
            this.ucBlock1.Location = new System.Drawing.Point( 0, 0 );
            this.ucBlock1.Name = "ucBlock1";
            this.ucBlock1.Size = new System.Drawing.Size( 588, 470 );
            this.ucBlock1.StrFileNameSPB = "";
            this.ucBlock1.TabIndex = 0;
            // 
            // DummyBlockManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 588, 477 );
            this.Controls.Add( this.ucBlock1 );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DummyBlockManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "块管理";
            this.ResumeLayout( false );

        }

        #endregion

    }
}
