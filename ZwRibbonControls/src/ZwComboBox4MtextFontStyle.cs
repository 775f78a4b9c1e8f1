/*
 * Partial class whose constructor only loads its XAML through InitializeComponent; it adds no
 * other members.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonControls
{
    using ZwRibbonBase;
    using EvnoTec.ZaldeLix.Internal;
    /// <summary>
    /// ZwComboBox4MtextFontStyle.xaml 的交互逻辑
    /// </summary>
    public partial class ZwComboBox4MtextFontStyle : ComboBoxBase
    {
        public ZwComboBox4MtextFontStyle()
        {
            InitializeComponent();
        }
    }
}
