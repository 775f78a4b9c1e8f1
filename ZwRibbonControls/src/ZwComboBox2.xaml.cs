/*
 * Combo box over ComboBoxBase that can repaint itself from the ribbon colour values held in
 * ZwWpfHelp (aliased Res). UpdateUIStyle copies each colour's RGB channels into the control's
 * Background and Foreground and into named resources. Each resource is stored both as a Color and
 * as a SolidColorBrush under separate keys, for the XAML to look up by key. The method must be
 * called again whenever those colour values change, because nothing here watches them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using ZwRibbonBase;
using Res = ZwRibbonBase.ZwWpfHelp;

namespace ZwRibbonControls 
{
    // <summary>
    // ZwComboBox2.xaml 的交互逻辑

    // </summary>

    public partial class ZwComboBox2 : ComboBoxBase 
    {
        public ZwComboBox2() 
        {
            this.InitializeComponent();
            // Clears m_bDropDownClosedLostFocus once the XAML is loaded.
            m_bDropDownClosedLostFocus = false;
        }
        #region function
        public void UpdateUIStyle() 
        {
            // Color.FromRgb takes only R, G and B, so every colour set here is fully opaque,
            // whatever alpha the source colour has.
            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrBkgColor.R, Res.mRibbonComboCtrBkgColor.G, Res.mRibbonComboCtrBkgColor.B));
            this.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrForgColor.R, Res.mRibbonComboCtrForgColor.G, Res.mRibbonComboCtrForgColor.B));

            // Replacing resource entries reaches only templates that use DynamicResource for these
            // keys; a StaticResource reference keeps the value it resolved first.
            this.Resources["ComboCtrlBkgColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrBkgColor.R, Res.mRibbonComboCtrBkgColor.G, Res.mRibbonComboCtrBkgColor.B);
            this.Resources["ComboCtrlBorderColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrBorderColor.R, Res.mRibbonComboCtrBorderColor.G, Res.mRibbonComboCtrBorderColor.B);
            this.Resources["ComboCtrlBorderHoverColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrBorderHoverColor.R, Res.mRibbonComboCtrBorderHoverColor.G, Res.mRibbonComboCtrBorderHoverColor.B);
            this.Resources["ComboCtrlForegColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrForgColor.R, Res.mRibbonComboCtrForgColor.G, Res.mRibbonComboCtrForgColor.B);

            //下拉项颜色

            this.Resources["ComboItemBkgColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemBkgColor.R, Res.mRibbonComboItemBkgColor.G, Res.mRibbonComboItemBkgColor.B);
            this.Resources["ComboItemBorderColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemBorderColor.R, Res.mRibbonComboItemBorderColor.G, Res.mRibbonComboItemBorderColor.B);
            this.Resources["ComboItemBorderHoverColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemBorderHoverColor.R, Res.mRibbonComboItemBorderHoverColor.G, Res.mRibbonComboItemBorderHoverColor.B);
            this.Resources["ComboItemForegColor"] = System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemForgColor.R, Res.mRibbonComboItemForgColor.G, Res.mRibbonComboItemForgColor.B);

            // The hover brushes reuse the item hover colours, and the item border hover colour is
            // stored both as a Color and as a brush.
            this.Resources["ComboItemBkgHoverBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemBkgHoverColor.R, Res.mRibbonComboItemBkgHoverColor.G, Res.mRibbonComboItemBkgHoverColor.B));
            this.Resources["ComboItemBorderHoverBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemBorderHoverColor.R, Res.mRibbonComboItemBorderHoverColor.G, Res.mRibbonComboItemBorderHoverColor.B));

            this.Resources["ComboItemBkgBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemBkgColor.R, Res.mRibbonComboItemBkgColor.G, Res.mRibbonComboItemBkgColor.B));
            this.Resources["ComboItemBorderBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboItemBorderColor.R, Res.mRibbonComboItemBorderColor.G, Res.mRibbonComboItemBorderColor.B));

            this.Resources["ComboCtrlBkgBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrBkgColor.R, Res.mRibbonComboCtrBkgColor.G, Res.mRibbonComboCtrBkgColor.B));
            this.Resources["ComboCtrlBorderBrush"] = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Res.mRibbonComboCtrBorderColor.R, Res.mRibbonComboCtrBorderColor.G, Res.mRibbonComboCtrBorderColor.B));

            // Forces layout and a redraw so the new colours appear at once.
            this.UpdateLayout();
            this.InvalidateVisual();
        }
        #endregion
    }
}
