/*
 * Style gallery list box that switches between two control templates: a normal form, and a pop-up
 * form for picking from the whole list. A button click applies the pop-up template, and
 * Popup_Loaded then places the popup over the control and hooks its close, mouse and key events. A
 * selection made in the pop-up form is only remembered in nIndex and bSetCurIndex. Releasing the
 * mouse in the popup restores the normal template, and when the popup closes the remembered index
 * is applied and ItemClickEvent is raised. Escape, focus leaving the box's items, and the
 * ZeventNames4CurrentMtextStyle message also restore the normal template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZwRibbonControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using ZwRibbonBase;
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// ZwListBox4MtextStyleGallery.xaml 的交互逻辑
    /// </summary>
    public partial class ZwListBox4MtextStyleGallery : ListBoxBase
    {
        /// <summary>
        /// 偏移值
        /// </summary>
        static double m_Offset = 81;

        /// <summary>
        /// 构建代理
        /// </summary>    
        public delegate void CheckMousePoint();
        /// <summary>
        /// 事件
        /// </summary>   
        public event ItemClickHandle ItemClickEvent;

        /// <summary>
        /// 事件代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ItemClickHandle(object sender, ZwWpfEventArgs e);

        public bool bCanCurSelSendMsg;
        /// <summary>
        /// Comparing Template with m_TPop is how every method here tells which form is active.
        /// </summary>
        private ControlTemplate m_TNormal;
        private ControlTemplate m_TPop;
        /// <summary>
        /// Popup taken from the pop-up template when it loads; null until then.
        /// </summary>
        private Popup m_pop;
        public ZwListBox4MtextStyleGallery()
        {
            InitializeComponent();
            bCanSendMsg = true;
            // Both templates come from the control's own resources; a missing key leaves the field
            // null.
            m_TNormal = this.Resources["ListBoxTemplate1"] as ControlTemplate;
            m_TPop = this.Resources["ListBoxTemplate2"] as ControlTemplate;
            this.KeyUp += new KeyEventHandler(HatchGallery_KeyUp);
            // Registers for the current-style message handled in OnMessage.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.ZeventNames4CurrentMtextStyle);
        }

        private void HatchGallery_KeyUp(object sender, KeyEventArgs e)
        {
            KeyHandler(e);
        }

        void Close()
        {
            // Only the pop-up template is swapped back; in the normal form Close does nothing.
            if (this.Template == m_TPop)
            {
                this.Template = m_TNormal;
            }
        }

        /// <summary>
        /// 记录当前选的index
        /// </summary>
        int nIndex;
        /// <summary>
        /// 是否当前选的index
        /// </summary>
        bool bSetCurIndex;
        private void m_pop_Closed(object sender, EventArgs e)
        {
            // A choice made in the popup is applied only once it has closed: the stored index is
            // selected, the flag is cleared, and listeners are told through ItemClickEvent.
            if (bSetCurIndex)
            {
                this.SelectedIndex = nIndex;
                #region 记录当前选中的
                bSetCurIndex = false;
                if (ItemClickEvent != null && this.SelectedIndex > -1)
                {
                    ItemClickEvent.Invoke(this, new ZwWpfEventArgs(null));
                }
                #endregion
            }


            // The selection is scrolled into view whether or not it changed.
            if (this.SelectedIndex >= 0)
            {
                ScrollIntoView(SelectedItem);
            }
        }
        /// <summary>
        /// 滑动滚轮按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            //平铺时禁止鼠标选择
            if (this.Template != m_TPop)
            {
                //向上滚动
                if (e.Delta > 0)
                    PageUpHandler();
                //向下滚动
                else
                    PageDownHandler();
                //屏蔽掉ListBoxItem无法相应功能
                e.Handled = true;
            }
            // In the normal form each wheel event scrolls by m_Offset, 81 units, whatever the
            // delta, so 120 and 240 both move 81, and Handled keeps items from reacting; the base
            // handler still runs afterwards.
            base.OnPreviewMouseWheel(e);
        }
        /// <summary>
        /// 向上滚动列表
        /// </summary>
        private void PageUpHandler()
        {
            // Looked up on every call; when the current template has no part of that name, nothing
            // scrolls.
            ScrollViewer scr = GetTemplateChild("DropDownScrollViewer") as ScrollViewer;
            if (scr == null)
                return;
            double offset = scr.VerticalOffset;
            // ScrollViewer clamps the offset to its range, so scrolling up at the top simply stays
            // at 0.
            scr.ScrollToVerticalOffset(offset - m_Offset);
        }

        /// <summary>
        /// 向上滚动列表
        /// </summary>
        void PageUpButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //向上滚动列表
            PageUpHandler();
        }

        /// <summary>
        /// 设置弹出时的状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);

            //获取当前聚焦的元素
            DependencyObject d = Keyboard.FocusedElement as DependencyObject;
            // Focus on the box itself keeps the pop-up form open.
            if (d == this)
                return;
            // Focus that goes nowhere, or to an element that is not one of this box's item
            // containers, restores the normal form.
            if (d == null
                || ItemsControl.ItemsControlFromItemContainer(d) != this)
            {
                Close();
            }
        }

        /// <summary>
        /// 向下滚动列表
        /// </summary>
        private void PageDownHandler()
        {
            ScrollViewer scr = GetTemplateChild("DropDownScrollViewer") as ScrollViewer;
            if (scr == null)
                return;
            double offset = scr.VerticalOffset;
            scr.ScrollToVerticalOffset(offset + m_Offset);
        }
        /// <summary>
        /// 向下滚动列表
        /// </summary>
        void PageDownButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //向下滚动列表
            PageDownHandler();
        }

        /// <summary>
        /// 展开弹出列表
        /// </summary>
        void Button_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Applying this template is what opens the pop-up form; Popup_Loaded finishes the
            // setup.
            this.Template = m_TPop;
        }

        /// <summary>
        /// 设置焦点函数
        /// </summary>
        private void setFocus()
        {
            this.Focus();
            System.Windows.Input.Keyboard.Focus(this);
        }

        private void Popup_Loaded(object sender, RoutedEventArgs e)
        {
            m_pop = sender as Popup;
            m_pop.Focusable = true;
            m_pop.IsEnabled = true;
            // The popup is shifted up by the control's height and sized to its width, so it lies
            // over the control.
            m_pop.PlacementTarget = this;
            m_pop.VerticalOffset = this.ActualHeight * -1;
            m_pop.Width = this.ActualWidth;
            m_pop.Closed += new EventHandler(m_pop_Closed);
            m_pop.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(m_pop_PreviewMouseLeftButtonUp);
            m_pop.PreviewKeyDown += new KeyEventHandler(m_pop_PreviewKeyDown);
            //Focus获取焦点
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new Action(() =>
            {
                // Deferred to Input priority so focus and scrolling happen after the loading work
                // has finished.
                setFocus();
                ScrollIntoView(this.SelectedItem);

            }));
        }

        void m_pop_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            KeyHandler(e);
        }

        void KeyHandler(KeyEventArgs e)
        {
            bool bHandle = false;

            Key key = e.Key;

            // With Alt held, the real key arrives in SystemKey.
            if (key == Key.System)
                key = e.SystemKey;

            //处理Esc按下
            if (key == Key.Escape)
            {
                Close();
            }

            if (bHandle)
                e.Handled = true;
        }

        void m_pop_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A pending choice means the click picked an item, so the normal form is restored and
            // the click is marked handled.
            if (bSetCurIndex)
            {
                this.Template = m_TNormal;
                e.Handled = true;
            }
        }
        #region 消息

        public override void OnMessage(MsgType nId, object wParam, object lParam)
        {
            base.OnMessage(nId, wParam, lParam);
            switch (nId)
            {
                case MsgType.ZeventNames4CurrentMtextStyle:
                    // The message restores the normal form only while the popup is open.
                    if (m_pop != null && m_pop.IsOpen)
                    {
                        this.Template = m_TNormal;
                    }
                    break;
            }
        }
        #endregion

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            #region  弹窗的item索引值处理           
            // In the pop-up form the selection is only recorded and is not passed to the base
            // class.
            if (this.Template == m_TPop)
            {
                if (e.AddedItems.Count == 1
                && e.AddedItems[0] is FontMetaInfo)
                {

                    // The index is taken from the gallery that raised the change, and only a
                    // single added FontMetaInfo is recorded.
                    ZwListBox4MtextStyleGallery p = e.OriginalSource as ZwListBox4MtextStyleGallery;
                    if (p != null)
                    {
                        nIndex = p.Items.IndexOf(e.AddedItems[0] as FontMetaInfo);

                        bSetCurIndex = true;
                    }
                }
                //将焦点从内部抽取出来，让其父母，成员来处理数据
                (Parent as FrameworkElement).Focus();
                // Handled stops the change from bubbling further while the choice waits for the
                // popup to close.
                e.Handled = true;
            }
            else
            {
                // In the normal form selection works as usual, and the new item is scrolled into
                // view.
                base.OnSelectionChanged(e);
                ScrollIntoView(SelectedItem);
            }
            #endregion
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            //先触发事件，为了实现单击也能输出
            //为了平铺时不去触发这个事件，
            //去掉OnSelectionChanged事件中e.Handled = true会产生同样的问题 
            base.OnMouseLeftButtonUp(e);
            // In the pop-up form the click is not reported here; m_pop_Closed raises
            // ItemClickEvent once the popup closes.
            if (this.Template == m_TPop)
                return;
            // Fires only when there is a selection; SelectedIndex -1 raises nothing.
            if (ItemClickEvent != null && this.SelectedIndex > -1)
            {
                ItemClickEvent.Invoke(this, new ZwWpfEventArgs(null));
            }
        }


        /// <summary>
        /// 点击弹出窗口本身时关闭下拉窗口
        /// </summary>
        static void OnMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            Popup pop = sender as Popup;
            // The button event is marked handled even when the checks below return early.
            e.Handled = true;

            // Acts only when the popup holds mouse capture and the click landed on the popup
            // itself rather than on an item; the owning gallery, found through TemplatedParent,
            // then returns to its normal form.
            if (Mouse.Captured != pop)
                return;

            if (e.OriginalSource != pop)
                return;

            ZwListBox4MtextStyleGallery box = pop.TemplatedParent as ZwListBox4MtextStyleGallery;
            if (box != null)
            {
                box.Close();
            }
        }
    }
}
