/*
 * Shows a list box whose items can be pulled out into a floating popup. A button in the normal
 * template swaps the control to a second template that holds the popup, and mouse handlers on that
 * popup work out which row was clicked. The row is stored in nIndex with bSetCurIndex raised, then
 * applied as SelectedIndex when the popup closes or the mouse leaves it, after which
 * ItemClickEvent fires. A subscribed 3D grip-cursor message can end the popup the same way, and a
 * click in the normal template raises ItemClickEvent directly.
 */
namespace ZwRibbonControls
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Effects;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using ZwRibbonBase;


    /// <summary>
    /// 20181217
    /// 从原来的ListBox改为把可拉出的item漂浮出来。
    /// 优化逻辑，使用Button的预览鼠标消息来判断是否选择了不同的消息。
    /// </summary>
    public partial class ZwListBox4Visual : ListBoxBase, IStyleConnector
    {
        /// <summary>
        /// Signature of ItemClickEvent; both places that raise it in this class pass a
        /// ZwWpfEventArgs built from null, so the chosen row is only known through the sender's
        /// SelectedIndex.
        /// </summary>
        public delegate void ItemClickHandle(object sender, ZwWpfEventArgs e);
        public delegate void CheckMousePoint();

        /// <summary>
        /// 暂存的comboboxproxy，只有在ribbonproc使用，这里不需要处理。
        /// </summary>
        public IntPtr m_pComboProxy = (IntPtr)0;
        public void setComboProxy(IntPtr proxy)
        {
            m_pComboProxy = proxy;
        }
        public IntPtr comboProxy()
        {
            return m_pComboProxy;
        }

        /// <summary>
        /// 表示可以发送消息。一些只能发送toolstateMessage ByFocus查看状态的，不能发送toolstate，否则就会跳出dialog
        /// </summary>
       public bool bCanCurSelSendMsg = false;

        /// <summary>
        /// 定义两种状态的style，分别是普通态和漂浮态。为啥要这么做呢,因为当处于普通态时，在ribbon panel上面，点击的时候，ribbonpanel
        /// 会自动确定gainfocus元素。使用button的预览消息的话，会被ribbonpanel的消息截获。

        /// </summary>
        private ControlTemplate m_TNormal;
        /// <summary>
        /// Both templates are kept so Template can be swapped between them, and OnMouseLeftButtonUp
        /// compares Template with m_TPop by reference to tell which layout is active.
        /// </summary>
        private ControlTemplate m_TPop;
        public event ItemClickHandle ItemClickEvent;
        /// <summary>
        /// Set by Popup_Loaded; it stays null until the pop template's popup has loaded, which
        /// OnMessage checks before using it.
        /// </summary>
        Popup m_pop = null; 
          /// <summary>
          /// Row index worked out from the mouse position and waiting to be applied; bSetCurIndex
          /// marks that one is pending and is cleared once m_pop_Closed has applied it.
          /// </summary>
          int nIndex = 0;
          bool bSetCurIndex = false;

        
        public ZwListBox4Visual()
        {
            this.InitializeComponent();
            this.bCanSendMsg = true;

            m_TNormal = this.Resources["ListBoxTemplate1"] as ControlTemplate;
            m_TPop = this.Resources["ListBoxTemplate2"] as ControlTemplate;

            // 注册三维视图游标消息
            ZwRibbonBase.ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.ID_3DGripCursor);
            
        }



         /// <summary>
         /// Applies a pending row: selects it, scrolls it into view and clears the flag so a later
         /// close does nothing, then raises ItemClickEvent if a row ended up selected.
         /// m_pop_MouseLeave also calls this directly.
         /// </summary>
         private void m_pop_Closed(object sender, EventArgs e)
          {
            if (bSetCurIndex)
            {
                this.SelectedIndex = nIndex;
                this.ScrollIntoView(this.SelectedItem);

                this.bSetCurIndex = false;
                if (ItemClickEvent != null && this.SelectedIndex > -1)
                {
                    ItemClickEvent(this, new ZwWpfEventArgs(null));
                }
            }
          }
         protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
         {
             base.OnPreviewMouseWheel(e);
             // The scroll viewer is looked up by name in the current template; if that template
             // has none, only the base handling runs.
             ScrollViewer scrollvieer = this.GetTemplateChild("DropDownScrollViewer") as ScrollViewer;
             if (scrollvieer == null)
             {
                 return;
             }
             // Wheel up gives a positive Delta, so the offset shrinks: an offset of 240 with a
             // Delta of 120 becomes 120.
             double ndelta = (double)(e.Delta);
             double noffset = scrollvieer.VerticalOffset;
             scrollvieer.ScrollToVerticalOffset(noffset - ndelta);
         }
          /// <summary>
          /// A preview mouse-up on a Button switches to the pop template, whose popup then runs
          /// Popup_Loaded.
          /// </summary>
          private void Button_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
          {
              this.Template = m_TPop;
          }
          private void Popup_Loaded(object sender, RoutedEventArgs e)
          {
              this.m_pop = sender as Popup;
              this.m_pop.PlacementTarget = this;
              // The popup is placed against this control, moved up by the control's own height and
              // given the same width, so it sits over the control rather than below it.
              this.m_pop.VerticalOffset = this.ActualHeight * -1.0d;
              this.m_pop.Width = this.ActualWidth; 
              
             
              this.m_pop.MouseEnter += new MouseEventHandler(m_pop_MouseEnter);
              this.m_pop.Closed += new EventHandler(m_pop_Closed);
              this.m_pop.MouseMove += new MouseEventHandler(m_pop_MouseMove);
              this.m_pop.MouseLeave += new MouseEventHandler(m_pop_MouseLeave);
              this.m_pop.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(m_pop_PreviewMouseLeftButtonDown);
          }
          /// <summary>
          /// Row height defaults to 22, and the list height to 22 per item. When the popup child
          /// has a measured height, that height is divided evenly over the items. For example, a
          /// child 110 high with 5 items gives rows of 22, so a click at Y 50 gives nIndex 2.
          /// </summary>
          void m_pop_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
          {
              double ncont_h = 22.0d; // image height
              double nitem_h = ncont_h * (double)(this.Items.Count);
              //popup 高度有时候会为零 不知道为什么 先这样判断避免异常
              if( null != m_pop && null != m_pop.Child )
              {
                  Size sizeToShow = m_pop.Child.RenderSize;
                  if( 0 < this.Items.Count )
                  {
                      nitem_h = m_pop.Child.RenderSize.Height;
                      if( 0.0 != nitem_h )
                          ncont_h = nitem_h / (double)(this.Items.Count);
                  }
              }
              this.Template = m_TNormal;
              (this.Parent as FrameworkElement).Focus();
              System.Windows.Point p = Mouse.GetPosition(this);
              // A click outside the rows leaves nIndex at its previous value, but bSetCurIndex is
              // still raised, so that earlier index is the one applied on close.
              if (p.X > 0.0d && p.Y > 0.0d && p.Y < nitem_h)
                  nIndex = (int)(p.Y / ncont_h);
              bSetCurIndex = true;
              e.Handled = true;
          }
          /// <summary>
          /// Leaving the popup ends the pull-out: the normal template returns, the parent takes
          /// focus and any pending row is applied at once.
          /// </summary>
          void m_pop_MouseLeave(object sender, MouseEventArgs e)
          {
              this.Template = m_TNormal;
              (this.Parent as FrameworkElement).Focus();
              m_pop_Closed(sender, e);
          }

          void m_pop_MouseMove(object sender, MouseEventArgs e)
          {
              this.Focus();
          }

          void m_pop_MouseEnter(object sender, MouseEventArgs e)
          {
              this.Focus();
          }



        /// <summary>
        /// 当popup可视化弹出上拉菜单时，临时设置模板，防止其获取焦点。如果在dwgview上右击，上拉菜单消失。没有本消息没有此功能
        /// </summary>
        /// <param name="nId"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
         public override void OnMessage(ZwRibbonBase.MsgType nId, object wParam, object lParam)
         {
             base.OnMessage(nId, wParam, lParam);

             // Acts only while the popup is open. Any such message restores the normal template,
             // and a row is picked only while the left button is down.
             if (nId == MsgType.ID_3DGripCursor && this.m_pop != null && this.m_pop.IsOpen)
             {
                 this.Template = m_TNormal;

                 if (Mouse.LeftButton == MouseButtonState.Pressed)
                 {
                     System.Windows.Point p = Mouse.GetPosition(this);
                     // Rows are taken as a fixed 22 high here. With 4 items the accepted band is Y
                     // from 0 to 88, and Y 50 maps to row 2 by integer division.
                     if (p.X > 0.0d && p.X < Width && p.Y > 0.0d && p.Y < 22 * this.Items.Count)
                     {
                         nIndex = (int)p.Y / 22;
                         bSetCurIndex = true;
                     }
                     // Closing the popup raises m_pop_Closed, which applies the index if one was
                     // set.
                     this.m_pop.IsOpen = false;
                 }
             }
         }

        /// <summary>
        /// 当选择选项时，触发！一般而言，此选项选中时，自动触发消息发送，但是，一部分消息不能发送，只能更改tool state，因为很多dialog不能正常显示。

        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
        }

        //当此控件需要显示不同item的模式时，必须在lbx mouse left up事件时，触发ItemClickEvent事件
         protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
         {
             base.OnMouseLeftButtonUp(e);
             //如果当前模板是pop的，那么直接退出。因为ListboxBase的消息发送机制，会导致错误。如果弹出的是pop，那么横向按钮不能触发。

             // 直接在其mousebuttonevent中发送通知消息!网络中发送msg之前先判断是否CanSend，思想一致。
             if (this.Template == m_TPop)
                 return;
             // 分开判断，分开注释为了让分支注释明了，易理解，便于以后查bug
             else if (ItemClickEvent != null && this.SelectedIndex > -1)
             {
                 ItemClickEvent(this, new ZwWpfEventArgs(null)); // 转移至此处 默认拾取为空,此为横向listbox处理，处理方式不是用消息机制，主要用回调机制，不需要参数。
             }
         }
    }
}
