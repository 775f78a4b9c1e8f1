/*
 * Line-weight drop-down with an edit button: PreviewMouseDown sets m_bIsEditButtonClicked before
 * Click runs, and Click closes the list and raises DataUpdateEvent carrying an empty
 * StringBuilder. Item size is 64 by 32 through static fields shared by all instances.
 */
using System.Collections.Specialized;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls
{
	public partial class ZwComboBox4LineWeight : ComboBoxBase
	{
		public int ItemWidth
		{
			get
			{
				return ZwComboBox4LineWeight.m_ItemWidth;
			}
		}

		public int ItemHeight
		{
			get
			{
				return ZwComboBox4LineWeight.m_ItemHeight;
			}
		}
		public string BtnName
		{
			get
			{
				return (string)base.GetValue(ZwComboBox4LineWeight.BtnNameProperty);
			}
			set
			{
				base.SetValue(ZwComboBox4LineWeight.BtnNameProperty, value);
			}
		}

		public ZwComboBox4LineWeight()
		{
			this.InitializeComponent();
		}

		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			ZwWpfEventArgs eventArgs = new ZwWpfEventArgs(new StringBuilder(""));
			// The list is closed before the event is raised, so handlers run with the drop-down
			// already shut.
			base.IsDropDownOpen = false; 
			RaiseEvent(ComboBoxBase.EnumEvent.DataUpdateEvent, eventArgs);
			e.Handled = true;
		}

		private void Button_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.m_bIsEditButtonClicked = true;
		}

		public bool m_bIsEditButtonClicked;
		protected static int m_ItemWidth = 64;
		protected static int m_ItemHeight = 32;
		private static DependencyProperty BtnNameProperty = DependencyProperty.Register("BtnName", typeof(string), typeof(ZwComboBox4LineWeight), new FrameworkPropertyMetadata(null));
	}
}
