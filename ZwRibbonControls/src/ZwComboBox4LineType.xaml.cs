/*
 * Line-type drop-down whose item list is an inner ListBox, with that list's selection copied into
 * the combo's SelectedIndex. The edit button records its press in m_bIsEditButtonClicked on
 * PreviewMouseDown, which runs before Click; Click then closes the list and raises DataUpdateEvent
 * with a new LineTypeInfo.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls
{
	public partial class ZwComboBox4LineType : ComboBoxBase
	{
		/// <summary>
		/// Reads a static value shared by all instances, 64 unless a subclass changes it.
		/// </summary>
		public int ItemWidth
		{
			get
			{
				return ZwComboBox4LineType.m_ItemWidth;
			}
		}

		public int ItemHeight
		{
			get
			{
				return ZwComboBox4LineType.m_ItemHeight;
			}
		}
		public string BtnName
		{
			get
			{
				return (string)base.GetValue(ZwComboBox4LineType.BtnNameProperty);
			}
			set
			{
				base.SetValue(ZwComboBox4LineType.BtnNameProperty, value);
			}
		}

		public ZwComboBox4LineType()
		{
			this.InitializeComponent();
		}

		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			ZwWpfEventArgs eventArgs = new ZwWpfEventArgs(new LineTypeInfo());
			base.IsDropDownOpen = false;
			RaiseEvent(ComboBoxBase.EnumEvent.DataUpdateEvent, eventArgs);
			// Marking the click handled stops it from bubbling further up to the combo box.
			e.Handled = true;
		}

		private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// An empty list selection gives -1, which clears the combo's selection too.
			base.SelectedIndex = (e.Source as ListBox).SelectedIndex;
		}

		private void Button_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			this.m_bIsEditButtonClicked = true;
		}

		public bool m_bIsEditButtonClicked;
		protected static int m_ItemWidth = 64;
		protected static int m_ItemHeight = 32;
		private static DependencyProperty BtnNameProperty = DependencyProperty.Register("BtnName", typeof(string), typeof(ZwComboBox4LineType), new FrameworkPropertyMetadata(null));
	}
}
