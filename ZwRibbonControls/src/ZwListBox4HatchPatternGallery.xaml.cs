/*
 * Hatch-pattern gallery list box that switches between two templates: the normal one
 * (ListBoxTemplate1) shown in place with row paging, and the pop one (ListBoxTemplate2) whose
 * Popup shows the list over the control. While in pop mode a pick is not applied at once:
 * OnSelectionChanged stores the index in nIndex and sets bSetCurIndex, a mouse-up in the popup
 * switches back to the normal template, and when the popup's Closed event fires the stored index
 * is applied and ItemClickEvent is raised. Escape, keyboard focus leaving the list, or a
 * MENU_PATTERN_SELECTIONCHANGED message also return the control to the normal template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// ZwListBox4HatchPatternGallery.xaml 的交互逻辑
    /// </summary>
    public partial class ZwListBox4HatchPatternGallery : ListBoxBase
    {
        /// <summary>
        /// Height of one gallery row in pixels; paging scrolls by one row and PageDownHandler
        /// assumes four items per row.
        /// </summary>
        private static double m_Offset = 81;
        public delegate void CheckMousePoint();
        public delegate void ItemClickHandle(object sender, ZwWpfEventArgs e);
        public bool bCanCurSelSendMsg = false;
        private ControlTemplate m_TNormal;
        private ControlTemplate m_TPop;
        private Popup m_pop = null;
        /// <summary>
        /// Index picked in the popup, waiting to be applied; bSetCurIndex marks that it is pending.
        /// </summary>
        private int nIndex = 0;
        private bool bSetCurIndex = false;
        public event ItemClickHandle ItemClickEvent;


        public ZwListBox4HatchPatternGallery()
        {
            InitializeComponent();
            // Enables the base class's message sending for this gallery.
            bCanSendMsg = true;
            m_TNormal = this.Resources["ListBoxTemplate1"] as ControlTemplate;
            m_TPop = this.Resources["ListBoxTemplate2"] as ControlTemplate;
            this.KeyUp += new KeyEventHandler(HatchGallery_KeyUp);
            // Subscribed here so OnMessage can collapse an open popup when the pattern selection
            // changes elsewhere.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.MENU_PATTERN_SELECTIONCHANGED);
        }

        void HatchGallery_KeyUp(object sender, KeyEventArgs e)
        {
            KeyHandler(e);
        }

        private void Close()
        {
            // Does nothing when the normal template is already active, so repeated calls are
            // harmless.
            if (this.Template == this.m_TPop)
            {
                this.Template = this.m_TNormal;
            }
        }

        void m_pop_Closed(object sender, EventArgs e)
        {
            // The pending pick is applied only once; the flag is cleared after the index is set.
            if (bSetCurIndex)
            {
                this.SelectedIndex = nIndex;
                bSetCurIndex = false;
                // 图案预览
                if (ItemClickEvent != null && this.SelectedIndex > -1)
                {
                    ItemClickEvent(this, new ZwWpfEventArgs(null));
                }
            }
            // Runs even with nothing pending, so the current selection is scrolled into view in
            // the normal template.
            if (this.SelectedIndex >= 0)
            {
                ScrollIntoView(SelectedItem);
            }
        }


        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            // In the normal template the wheel pages by one row and the event is marked handled;
            // in the pop template it is left unhandled.
            if (this.Template != this.m_TPop)
            {
                if (e.Delta > 0)
                {
                    PageUpHandler();
                }
                else
                {
                    PageDownHandler();
                }
                e.Handled = true;
            }
            base.OnPreviewMouseWheel(e);
        }

        private void PageUpHandler()
        {
            // The scroll viewer is looked up in the current template; if that template has none,
            // paging silently does nothing.
            ScrollViewer sv = this.GetTemplateChild("DropDownScrollViewer") as ScrollViewer;
            if (sv == null)
            {
                return;
            }
            double offset = sv.VerticalOffset;
            sv.ScrollToVerticalOffset(offset - m_Offset);
        }
        private void PageUpButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PageUpHandler();
        }
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            // Focus staying on the control or on one of its item containers keeps the popup; focus
            // anywhere else, or on nothing, closes it.
            DependencyObject Dpobj = Keyboard.FocusedElement as DependencyObject;
            if (Dpobj == this)
            {
                return;
            }
            if ((Dpobj == null) || (ItemsControl.ItemsControlFromItemContainer(Dpobj) != this))
            {
                Close();
            }
        }
        private void PageDownHandler()
        {
            ScrollViewer sv = this.GetTemplateChild("DropDownScrollViewer") as ScrollViewer;
            if (sv == null)
            {
                return;
            }
            double offset = sv.VerticalOffset;
            // Integer division rounds rows down, then one row is added: with 10 items, (10/4+1)*81
            // = 243, so from offset 162 no further scroll happens because 162+81 is not below 243.
            double listHeight = (this.Items.Count / 4 + 1) * m_Offset;
            if ((offset + m_Offset) < listHeight)
            {
                sv.ScrollToVerticalOffset(offset + m_Offset);
            }
        }
        private void PageDownButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PageDownHandler();
        }

        private void Button_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Switching to the pop template brings in its Popup, whose Loaded event runs
            // Popup_Loaded.
            this.Template = this.m_TPop;
        }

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
            m_pop.PlacementTarget = this;
            // A negative offset equal to the control's height places the popup over the control,
            // and the width is matched to it.
            m_pop.VerticalOffset = this.ActualHeight * (-1);
            m_pop.Width = this.ActualWidth;
            m_pop.Closed += new EventHandler(m_pop_Closed);
            m_pop.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(m_pop_PreviewMouseLeftButtonUp);
            m_pop.PreviewKeyDown += new KeyEventHandler(m_pop_PreviewKeyDown);
            // Deferred at Input priority so focusing and scrolling run after the popup's current
            // loading work has been processed.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new Action(() =>
                {
                    setFocus();
                    ScrollIntoView(this.SelectedItem);
                }));
        }

        void m_pop_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            KeyHandler(e);
        }

        private void KeyHandler(KeyEventArgs e)
        {
            bool isHandle = false;
            // With Alt held WPF reports Key.System, so SystemKey supplies the real key.
            Key key = e.Key != Key.System ? e.Key : e.SystemKey;
            if (key == Key.Escape)    //Esc
            {
                Close();
            }
            if (isHandle)
            {
                e.Handled = true;
            }
        }

        void m_pop_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only when a pick is pending does a mouse-up leave pop mode and swallow the click;
            // clicks without a new pick keep the popup open.
            if (bSetCurIndex)
            {
                this.Template = this.m_TNormal;
                e.Handled = true;
            }
        }

        public override void OnMessage(MsgType nId, object wParam, object lParam)
        {
            base.OnMessage(nId, wParam, lParam);
            if (nId == MsgType.MENU_PATTERN_SELECTIONCHANGED)
            {
                // A selection change reported by another sender closes an open popup by restoring
                // the normal template.
                if (m_pop != null && m_pop.IsOpen)
                {
                    this.Template = this.m_TNormal;
                }
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (this.Template == this.m_TPop)
            {
                // Only a change adding exactly one item is recorded as a pending pick.
                if (e.AddedItems.Count == 1)
                {
                    ZwHatchPatternGalleryInfo info = e.AddedItems[0] as ZwHatchPatternGalleryInfo;
                    if (info != null)
                    {
                        // Requires the change to come from a ZwListBox4HatchPatternGallery before
                        // recording its index.
                        ZwListBox4HatchPatternGallery comboBox = e.OriginalSource as ZwListBox4HatchPatternGallery;
                        if (comboBox != null)
                        {
                            bSetCurIndex = true;
                            nIndex = comboBox.Items.IndexOf(info);
                        }
                    }
                }
                ((this.Parent as FrameworkElement)).Focus();
                // In pop mode the base handler is skipped, so the base class's selection handling
                // does not run for picks made in the popup.
                e.Handled = true;
            }
            else
            {
                base.OnSelectionChanged(e);
                ScrollIntoView(SelectedItem);
            }
        }
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            //处理鼠标点击事件
            base.OnMouseLeftButtonUp(e);
            // In pop mode the pick is reported later from m_pop_Closed, so ItemClickEvent is
            // raised here only in the normal template.
            if (this.Template == this.m_TPop)
            {
                return;
            }
            if (ItemClickEvent != null && this.SelectedIndex > -1)
            {
                ItemClickEvent(this, new ZwWpfEventArgs(null));
            }
        }

        static void OnMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            Popup pop = sender as Popup;
            e.Handled = true;
            // Closes only when the popup holds mouse capture and the press hit the popup itself
            // rather than its content; the press is marked handled in either case.
            if (Mouse.Captured == pop && e.OriginalSource == pop)
            {
                ZwListBox4HatchPatternGallery comboBox = pop.TemplatedParent as ZwListBox4HatchPatternGallery;
                if (comboBox != null)
                {
                    comboBox.Close();
                }
            }
        }

    }
}
