/*
 * List box that switches between two control templates taken from its resources: a normal one and
 * a popup one for picking an item. A mouse-up on the button swaps in the popup template. When the
 * popup loads, it is placed over this control and wired to handlers. A press inside it works out
 * the clicked row from the mouse Y, restores the normal template and flags that index. When the
 * popup closes, the flagged index becomes the selection and ItemClickEvent fires. A
 * CheckMousePoint message from the shared message center closes an open popup the same way.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZwRibbonBase;
using System.Windows.Controls.Primitives;

namespace ZwRibbonControls {
    /// <summary>
    /// Interaction logic for ZwViewportList.xaml
    /// </summary>
    public partial class ZwViewportList : ListBoxBase {
        /// <summary>
        /// Template identity is compared in OnMouseLeftButtonUp to tell popup mode from normal
        /// mode.
        /// </summary>
        private ControlTemplate m_TNormal;
        private ControlTemplate m_TPop;
        private Popup m_pop;
        /// <summary>
        /// Row index from the most recent press, applied to the selection only when bSetCurIndex is
        /// true.
        /// </summary>
        private int nIndex = 0;
        public delegate void ItemClickHandle(object sender, ZwWpfEventArgs e);
        public event ItemClickHandle ItemClickEvent;
        /// <summary>
        /// Set by a press in the popup and cleared once the index is applied on close, so a close
        /// with no press leaves the selection unchanged.
        /// </summary>
        private bool bSetCurIndex = false;

        public ZwViewportList() {
            InitializeComponent();
            m_TNormal = this.Resources["ListBoxTemplate1"] as ControlTemplate;
            m_TPop = this.Resources["ListBoxTemplate2"] as ControlTemplate;
            // The subscription makes OnMessage receive CheckMousePoint.
            ZwRibbonBase.ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.CheckMousePoint);

        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e) {
            base.OnPreviewMouseWheel(e);
            // The scroll viewer is looked up by name in the current template; if it is absent, the
            // wheel gets only the base handling.
            ScrollViewer IScrollViewer = this.GetTemplateChild("DropDownScrollViewer") as ScrollViewer;
            if (IScrollViewer == null) {
                return;
            }
            double wheelChange = e.Delta;
            double newOffset = IScrollViewer.VerticalOffset;
            // Subtracting the delta makes an upward wheel move toward the top: one notch of 120 at
            // offset 300 gives 180.
            IScrollViewer.ScrollToVerticalOffset(newOffset - wheelChange);
        }

        #region Event Handlers

        private void Button_PreviewMouseLeftButtonUp(
        object sender, MouseButtonEventArgs e) {
            this.Template = m_TPop;
            e.Handled = true;
        }

        private void Popup_Loaded(object sender, RoutedEventArgs e) {
            m_pop = sender as Popup;
            // A negative offset of the control's height places the popup over the control instead
            // of below it, so the mouse Y relative to this control lines up with the popup's rows.
            m_pop.PlacementTarget = this;
            m_pop.VerticalOffset = this.ActualHeight * -1;
            m_pop.MouseEnter += new MouseEventHandler(m_pop_MouseEnter);
            m_pop.MouseMove += new MouseEventHandler(m_pop_MouseMove);
            m_pop.Closed += new EventHandler(m_pop_Closed);
            m_pop.MouseLeave += new MouseEventHandler(m_pop_MouseLeave);
            m_pop.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(m_pop_PreviewMouseLeftButtonDown);
        }

        private void m_pop_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Rows default to 22 high, and the total defaults to 22 times the item count. When the
            // popup child has a nonzero rendered height, the row height becomes that height
            // divided by the count: 110 high with 5 items gives 22, and a press at Y 50 gives row
            // 2.
            double fItemHeight = 22;
            double fAllHeight = fItemHeight * this.Items.Count;
            if (null != m_pop && null != m_pop.Child) {
                if (this.Items.Count != 0) {
                    fAllHeight = m_pop.Child.RenderSize.Height;
                    if (0 != fAllHeight) {
                        fItemHeight = fAllHeight / this.Items.Count;
                    }
                }
            }
            this.Template = m_TNormal;
            (this.Parent as FrameworkElement).Focus();
            System.Windows.Point p = Mouse.GetPosition(this);
            // A press outside the row area leaves nIndex at its old value, but the flag below is
            // still set, so the old index is applied again on close.
            if (p.X > 0 && p.Y > 0 && p.Y < fAllHeight) {
                nIndex = (int)(p.Y / fItemHeight);
            }
            bSetCurIndex = true;
            e.Handled = true;
        }
        private void m_pop_MouseLeave(object sender, MouseEventArgs e) {
            this.Template = m_TNormal;
            (this.Parent as FrameworkElement).Focus();
        }

        private void m_pop_Closed(object sender, EventArgs e) {
            // Only a prior press in the popup makes a close change the selection.
            if (bSetCurIndex) {
                this.SelectedIndex = nIndex;
                this.ScrollIntoView(this.SelectedItem);
                bSetCurIndex = false;
                // The event fires only when an item is actually selected.
                if (null != this.ItemClickEvent && this.SelectedIndex > -1) {
                    ItemClickEvent.Invoke(this, new ZwWpfEventArgs(null));
                }
            }
        }
       
        private void m_pop_MouseMove(object sender, MouseEventArgs e) {
            this.Focus();
        }

        private void m_pop_MouseEnter(object sender, MouseEventArgs e) {
            this.Focus();
        }
        public delegate void CheckMousePoint();
        public override void OnMessage(MsgType nId, object wParam, object lParam) {
            base.OnMessage(nId, wParam, lParam);
            // Acts only while the popup is open.
            if (nId == MsgType.CheckMousePoint&& null!= m_pop&&m_pop.IsOpen) {
                this.Template = m_TNormal;

                if(Mouse.LeftButton == MouseButtonState.Pressed) {
                    System.Windows.Point p = Mouse.GetPosition(this);
                    // Uses the fixed row height of 22 rather than the measured height used for
                    // presses.
                    if (p.X > 0 && p.X < this.Width && p.Y > 0 && p.Y < 22 * this.Items.Count) {
                        // The cast comes before the division, so the division is integer: Y 50.7
                        // becomes 50 / 22, which is 2.
                        nIndex = (int)p.Y / 22;
                    }
                }
                // Setting IsOpen to false raises Closed, which applies nIndex if bSetCurIndex is
                // set.
                m_pop.IsOpen = false;
            }
        }
        #endregion

        protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
            base.OnSelectionChanged(e);
        }
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonUp(e);
            // In popup mode the mouse-up belongs to the popup flow. In normal mode, a click
            // reports the current selection.
            if (this.Template == m_TPop) {
                return;
            }
            if (null != this.ItemClickEvent&& this.SelectedIndex>-1) {
                ItemClickEvent.Invoke(this, new ZwWpfEventArgs(null));
            }
        }
    }
    
}
