/*
 * Combo box over ComboBoxBase; its only code loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls {
    public partial class ZwCmb4VisualStyle : ComboBoxBase {

        public ZwCmb4VisualStyle() {
            InitializeComponent();
        }
    }
}
