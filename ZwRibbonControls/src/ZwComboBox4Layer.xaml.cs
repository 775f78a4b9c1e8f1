/*
 * Drop-down of layers whose item rows carry clickable state images and a colour rectangle, so a
 * layer can be toggled or recoloured without selecting it. An image click walks up to its
 * ComboBoxItem and LayerInfo, and ChangeState flips the matching flag, raises
 * PreLayerStateChangeEvent, then either rolls the flags back when LayerStateCanBeChanged is false
 * or raises LayerStateChangeEvent. A rectangle click raises LayerStateChangeEvent directly and
 * repaints. Both click handlers share bChangingState as a reentry guard while the pre-change event
 * runs.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Interaction logic for ZwComboBox4Layer.xaml
    /// </summary>
    public partial class ZwComboBox4Layer : ComboBoxBase
    {
        public delegate void LayerStateChangeHandle(object sender, ZwWpfEventArgs e);
        public delegate void PreLayerStateChangeHandle(object sender, ZwWpfEventArgs e);

        /// <summary>
        /// Raised after a toggle is kept and after a colour-rectangle click; the LayerInfo in the
        /// arguments carries the new flags and its nIndex code.
        /// </summary>
        public event LayerStateChangeHandle LayerStateChangeEvent = null;
        /// <summary>
        /// Raised before the veto check, so a handler can set LayerStateCanBeChanged to false and
        /// ChangeState will roll the flags back.
        /// </summary>
        public event PreLayerStateChangeHandle PreLayerStateChangeEvent = null;

        /// <summary>
        /// Values match the nIndex codes ChangeState sets for the Switch, Frozen and Lock tags.
        /// </summary>
        private enum ImageType
        {
            Switch  = 0,        // 开关
            Frozen  = 1,        // 冻结
            Lock	= 2,        // 锁定
        }
        private bool bChangingState = false;        // 防止重入

        /// <summary>
        /// ChangeState reads this only after the pre-change event, so its value at that moment
        /// decides whether the toggle is kept.
        /// </summary>
        bool bFlagChange = true;
        public bool LayerStateCanBeChanged                  // 是否可以改变图层的状态，如果不能改变，则这个控件就是一般的下拉控件
        {
            get
            {
                return bFlagChange;
            }
            set
            {
                bFlagChange = value;
            }
        }

        public bool LayerStateBeChanging                    // 供扩展使用，判断这个控件当前是否正处于图层状态改变的流程
        {
            get
            {
                return bChangingState;
            }
            set
            {
                bChangingState = value;
            }
        }

        public ZwComboBox4Layer()
        {
            InitializeComponent();
            // Longer layer lists scroll inside this height.
            MaxDropDownHeight = 310;
            // Model templates are the default until a caller passes false.
            Switch(true);
        }
        /// <summary>
        /// Swaps the control template and the item template together; the four keys must exist in
        /// this control's XAML resources, since a missing one leaves the property null.
        /// </summary>
        public void Switch(bool bUnderModel)
        {
            if(bUnderModel)
            {
                ItemTemplate = Resources["ItemTemplateModel"] as DataTemplate;
                Template = Resources["CmbTemplateModel"] as ControlTemplate;
            }
            else
            {
                ItemTemplate = Resources["ItemTemplateLayout"] as DataTemplate;
                Template = Resources["CmbTemplateLayout"] as ControlTemplate;
            }
        }
        
        // image 的单击事件，其事件不会传递到 comboboxitem 上去
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (bChangingState) // 如果正处于图层状态的改变流程中，则不受理此事件，防止重入
            {
                e.Handled = true;
                return;
            }

            // The image sits inside the item's visual tree, so the owning ComboBoxItem is found by
            // walking up visual parents.
            Image img = sender as Image;
            ComboBoxItem item = ZwWpfHelp.FindVisualParent<ComboBoxItem>(img);
            if (item == null)
                return;

            LayerInfo layerInfo = item.Content as LayerInfo;
            if (layerInfo == null)
                return;
            int nIndex = this.Items.IndexOf(layerInfo);

            // The image's Tag names the flag to toggle and must be one of the strings ChangeState
            // compares against.
            ChangeState(img.Tag.ToString(), nIndex, img);
            
            e.Handled = true;
        }
        /// <summary>
        /// For Tag "Frozen" on a thawed layer, IsFrozen becomes true and nIndex 1, the pre-change
        /// event fires, then LayerStateChangeEvent fires if LayerStateCanBeChanged is still true;
        /// if false, all four flags are copied back from the clone and no change event fires. An
        /// unrecognised tag toggles nothing but still raises both events.
        /// </summary>
        private void ChangeState(string sType, int nIndex, Image p)
        {
            LayerInfo layerInfo = Items[nIndex] as LayerInfo;
            if (layerInfo == null)
                return;

            // True only around the pre-change event, so clicks arriving while its handlers run are
            // swallowed by the mouse handlers.
            bChangingState = true;      // 正处于图层状态的改变流程中

            // 做个备份，以便用于判断最终改变图层状态是否成功
            LayerInfo infoBackup = layerInfo.Clone();

            if (string.Compare(sType, "Switch") == 0)
            {
                layerInfo.nIndex = 0;
                layerInfo.IsSwitchOn = !layerInfo.IsSwitchOn;
            }
            else if (string.Compare(sType, "Frozen") == 0)
            {
                layerInfo.nIndex = 1;
                layerInfo.IsFrozen = !layerInfo.IsFrozen;
            }
            else if (string.Compare(sType, "Lock") == 0)
            {
                layerInfo.nIndex = 2;
                layerInfo.IsLocked = !layerInfo.IsLocked;
            }
            else if (string.Compare(sType, "FrozenLayout") == 0)
            {
                layerInfo.nIndex = 5;
                layerInfo.IsLayFrozen = !layerInfo.IsLayFrozen;
            }

			OnPreLayerStateChange(new ZwWpfEventArgs(layerInfo));           // 图层状态即将改变的事件

            bChangingState = false;         // 结束图层状态的改变
            
            // The rollback restores the four flags but leaves nIndex at the code set above.
            if(!bFlagChange) // 不允许改变图层的状态
            {
                layerInfo.IsSwitchOn = infoBackup.IsSwitchOn;
                layerInfo.IsFrozen = infoBackup.IsFrozen;
                layerInfo.IsLocked = infoBackup.IsLocked;
                layerInfo.IsLayFrozen = infoBackup.IsLayFrozen;
                return;
            }

            // 构造事件参数，触发 LayerChange 事件
            ZwWpfEventArgs rEvent = new ZwWpfEventArgs(layerInfo);
            OnLayerStateChange(rEvent);
        }
        /// <summary>
        /// Subclasses can override this to intercept the notification; the base raises
        /// LayerStateChangeEvent with this control as sender when anyone is subscribed.
        /// </summary>
        protected virtual void OnLayerStateChange(ZwWpfEventArgs e)             // Layer 状态改变的消息
        {
            if (LayerStateChangeEvent != null)
            {
                LayerStateChangeEvent(this, e);
            }
        }
        protected virtual void OnPreLayerStateChange(ZwWpfEventArgs e)          // 即将改变 Layer 状态改变的消息
        {
            if (PreLayerStateChangeEvent != null)
            {
                PreLayerStateChangeEvent(this, e);
            }
        }

        /// <summary>
        /// Matches LayerName ignoring case and returns the first matching item's position, or -1;
        /// every item is cast to LayerInfo, so the list is expected to hold only LayerInfo.
        /// </summary>
        public int GetItemIndexFromName(string sName)               // 按名称获取索引号
        {
            int nIndex = -1;
			foreach (object obj in this.Items)
			{
				LayerInfo _layerInfo = obj as LayerInfo;
				if (string.Compare(sName, _layerInfo.LayerName, true) == 0)
				{
					return this.Items.IndexOf(obj);
				}
			}
			return nIndex;
        }
        /// <summary>
        /// Same case-insensitive search as GetItemIndexFromName, but returns the item itself, or
        /// null when no layer has that name.
        /// </summary>
        public LayerInfo GetItemFromName(string sName)              // 按名称获取 LayerInfo
        {
			foreach (object obj in this.Items)
			{
				LayerInfo _layerInfo = obj as LayerInfo;
				if (string.Compare(sName, _layerInfo.LayerName, true) == 0)
				{
					return _layerInfo;
				}
			}
			return null;
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
        }

        /// <summary>
        /// Closes the drop-down, raises LayerStateChangeEvent with nIndex 4 so handlers can tell a
        /// colour click from a state toggle, then paints the rectangle with LayerColor as it stands
        /// after the handlers ran.
        /// </summary>
        private void Rectangle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (bChangingState) // 如果正处于图层状态的改变流程中，则不受理此事件，防止重入
            {
                e.Handled = true;
                return;
            }
            Rectangle rect = sender as Rectangle;
            ComboBoxItem item = ZwWpfHelp.FindVisualParent<ComboBoxItem>(rect);
            if (item == null)
                return;

            LayerInfo layerInfo = item.Content as LayerInfo;
            if (layerInfo == null)
                return;
            int nIndex = this.Items.IndexOf(layerInfo);

            layerInfo.nIndex = 4;
            this.IsDropDownOpen = false;
            ZwWpfEventArgs rEvent = new ZwWpfEventArgs(layerInfo);
            OnLayerStateChange(rEvent);

            rect.Fill = new SolidColorBrush(layerInfo.LayerColor);
            // Setting the selection to -1 and back makes the selected item be applied again, so
            // the closed box shows the new colour; bCanSendMsg is false only across these two
            // assignments.
            if (this.SelectedIndex == nIndex)
            {
                bCanSendMsg = false;
                this.SelectedIndex = -1;
                this.SelectedIndex = nIndex;
                bCanSendMsg = true;
            }

            e.Handled = true;
        }

		/// <summary>
		/// This empty override keeps the base ComboBox handling of keyboard focus leaving the
		/// control from running, so that handling does not close the drop-down.
		/// </summary>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
		}
	}
}
