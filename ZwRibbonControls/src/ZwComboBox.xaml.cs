/*
 * Combo box over ComboBoxBase that loads its XAML and caps the drop-down list at 310
 * device-independent pixels.
 */
using System.Windows;
using System.Windows.Controls;

using ZwRibbonBase;
using Res = ZwRibbonBase.ZwWpfHelp;


namespace ZwRibbonControls 
{
    // <summary>
    // ZwComboBox.xaml 的交互逻辑

    // </summary>

    public partial class ZwComboBox : ComboBoxBase 
    {
        public ZwComboBox() 
        {
            this.InitializeComponent();
            this.MaxDropDownHeight = 310;
        }
    }
}
