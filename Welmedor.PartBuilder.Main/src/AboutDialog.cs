/*
 * Builds a small fixed-size dialog in code: a label shows the product name and version on two
 * lines, and an OK button whose DialogResult closes the dialog when it is shown with ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Main
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutDialog : Form
    {
        public AboutDialog()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = Application.ProductName + "\n" + Application.ProductVersion;
            Button ok = new Button();
            ok.Dock = DockStyle.Bottom;
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            // The label is added first, so it is in front; docking starts with the control at the
            // back, so the button takes the bottom strip and the label fills the rest.
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = Application.ProductName;
            ClientSize = new Size(300, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
