/*
 * Combo box whose layout comes from its XAML and whose behaviour comes from ComboBoxBase; its
 * item-change override only forwards to the base.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonControls
{
    /// <summary>
    /// Interaction logic for ZwComboBox4MtextAutoHeight.xaml
    /// </summary>
    public partial class ZwComboBox4MtextAutoHeight : ComboBoxBase
    {
        public ZwComboBox4MtextAutoHeight()
        {
            InitializeComponent();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
        }
    }
}
