using System.Windows.Controls;

namespace ZwRibbonControls
{
    /// <summary>
    /// Text box of a ribbon text box control.
    /// </summary>
    public class ZwTextBox : TextBox
    {
    }
}
