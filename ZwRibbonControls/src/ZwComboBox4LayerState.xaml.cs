/*
 * Layer-state drop-down with two buttons: one raises the base DataUpdateEvent and the other
 * DataManageEvent, each through ComboBoxBase.RaiseEvent with an empty StringBuilder payload.
 * BtnNameCreate and BtnNameManage are dependency properties, so markup can bind or style their
 * text.
 */
using System.Collections.Specialized;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls
{
	public partial class ZwComboBox4LayerState : ComboBoxBase
	{
        /// <summary>
        /// Backed by BtnNameCreateProperty and null until set.
        /// </summary>
        public string BtnNameCreate
		{
			get
			{
				return (string)base.GetValue(ZwComboBox4LayerState.BtnNameCreateProperty);
			}
			set
			{
				base.SetValue(ZwComboBox4LayerState.BtnNameCreateProperty, value);
			}
		}

		public string BtnNameManage
		{
			get
			{
				return (string)base.GetValue(ZwComboBox4LayerState.BtnNameManageProperty);
			}
			set
			{
				base.SetValue(ZwComboBox4LayerState.BtnNameManageProperty, value);
			}
		}

		public ZwComboBox4LayerState()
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
			RaiseEvent(ComboBoxBase.EnumEvent.DataUpdateEvent, eventArgs);
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			ZwWpfEventArgs eventArgs = new ZwWpfEventArgs(new StringBuilder(""));
			RaiseEvent(ComboBoxBase.EnumEvent.DataManageEvent, eventArgs);
		}

		/// <summary>
		/// Registered against this type with null defaults; the CLR wrappers above only get and set
		/// these values.
		/// </summary>
		private static DependencyProperty BtnNameCreateProperty = DependencyProperty.Register("BtnNameCreate", typeof(string), typeof(ZwComboBox4LayerState), new FrameworkPropertyMetadata(null));
		private static DependencyProperty BtnNameManageProperty = DependencyProperty.Register("BtnNameManage", typeof(string), typeof(ZwComboBox4LayerState), new FrameworkPropertyMetadata(null));
	}
}
