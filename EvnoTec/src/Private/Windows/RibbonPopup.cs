/*
 * Implements a panel slide-out popup that closes itself once the mouse has left and nothing keeps
 * it open. Two DispatcherTimers cooperate. The check timer polls every 100 ms whether CanCloseNow
 * holds; when it does, it hands over to the close timer, which waits CloseDelay milliseconds and
 * then closes the popup, or resumes polling if the popup is no longer closable. Polling starts on
 * open, on mouse leave and on focus loss. Focus loss is seen through a window-procedure hook added
 * in OnOpened, which also adjusts the popup's z-order against the ribbon window and forwards
 * WM_CLOSE to the application window. Setting KeepOpen stops both timers, and clearing it restarts
 * polling.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /**************************************************************************/
    /// <summary>
    /// A flyout slideout for panel
    /// </summary>
    public class RibbonPopup : RibbonBasicPopup
    {
        #region Const
        /// <summary>
        /// Win32 message and extended-style identifiers examined by WndProc.
        /// </summary>
        private const int WM_ACTIVATE = 0x0006;
        private const int WM_KILLFOCUS = 0x0008;
        private const int WM_CLOSE = 0x0010;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        /// <summary>
        /// Passed to SetWindowPos, this value places the window above all non-topmost windows and
        /// removes any topmost status.
        /// </summary>
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
        #endregion

        #region Dependency property
        /// <summary>
        /// Defaults to 500 ms. The value is read only when the close timer is first created, so
        /// later changes do not affect an existing timer.
        /// </summary>
        public static readonly DependencyProperty CloseDelayProperty =
                                DependencyProperty.Register("CloseDelay", typeof(int), typeof(RibbonPopup),
                                                            new FrameworkPropertyMetadata(500,
                                                                FrameworkPropertyMetadataOptions.None, null));
        public static readonly DependencyProperty KeepOpenProperty =
                                DependencyProperty.Register("KeepOpen", typeof(bool), typeof(RibbonPopup),
                                            new FrameworkPropertyMetadata(false,
                                                    FrameworkPropertyMetadataOptions.None,
                                                    OnKeepOpenPropertyChanged));
        #endregion

        #region Member variables
        /// <summary>
        /// Both timers are created lazily and reused for the popup's lifetime.
        /// </summary>
        internal DispatcherTimer CheckTimer { get; set; } = default;
        internal DispatcherTimer CloseTimer { get; set; } = default;

        /// <summary>
        /// Set from DataContext on Loaded and cleared on Unloaded. The RibbonPanel property falls
        /// back to DataContext while this is null.
        /// </summary>
        internal RibbonPanel CurRibbonPanel { get; set; } = default;
        #endregion

        #region Properties

        /**********************************************************************/
        /// <summary>
        /// The time it takes for the popup to close.
        /// </summary>
        public int CloseDelay
        {
            get
            {
                return (int)GetValue(CloseDelayProperty);
            }
            set
            {
                SetValue(CloseDelayProperty, value);
            }
        }

        /**********************************************************************/
        /// <summary>
        /// Whether to Keep the RibbonPopup coexist.
        /// Sometimes the panel might toppled if we keep a dialog coexist.
        /// </summary>
        public bool KeepOpen
        {
            get
            {
                return (bool)GetValue(KeepOpenProperty);
            }
            set
            {
                SetValue(KeepOpenProperty, value);
            }
        }

        protected RibbonPanel RibbonPanel
        {
            get
            {
                if (CurRibbonPanel == null)
                {
                    return (DataContext) as RibbonPanel;
                }
                return CurRibbonPanel;
            }
        }

        /// <summary>
        /// Evaluated on each timer tick. It also stops both timers when KeepOpen is set. Keyboard
        /// focus on an item control inside this popup's window keeps the popup open. Otherwise the
        /// popup is closable only when the cursor is outside both the popup and its placement
        /// target, no window holds mouse capture and no enabled popup is shown over it. The pinned
        /// state is not checked here.
        /// </summary>
        internal bool CanCloseNow
        {
            get
            {
                if (KeepOpen)
                {
                    StopCheckTimer();
                    StopCloseTimer();
                    return false;
                }

                if (Child != null)
                {
                    HwndSource source = PresentationSource.FromVisual(Child) as HwndSource;
                    if (source != null && source.Handle == NativeMethods.GetFocus())
                    {
                        FrameworkElement ele;
                        if (System.Windows.Input.Keyboard.FocusedElement is FrameworkElement)
                        {
                            ele = System.Windows.Input.Keyboard.FocusedElement as FrameworkElement;
                            if (ele != null)
                            {
                                RibbonItemControl rbiCtrl = RibbonUtil.GetAncestor(ele, typeof(RibbonItemControl)) as RibbonItemControl;
                                if (rbiCtrl != null)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                if (!IsCursorInside() && NativeMethods.GetCapture() == IntPtr.Zero)
                {
                    if (IsHasEnabledPopup())
                    {
                        return false;
                    }
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region Constructors

        private static void OnKeepOpenPropertyChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            RibbonPopup popup = element as RibbonPopup;
            if (popup != null)
            {
                popup.OnKeepOpenChanged(e);
            }
        }
        #endregion

        #region Protected/Internal methods

        /**********************************************************************/
        /// <summary>
        /// Is the popup can be closed
        /// </summary>
        /// <returns></returns>
        internal bool CanClose()
        {
            // This check looks only at KeepOpen and the pinned state, not at cursor position or
            // focus.
            if (KeepOpen ||
                (RibbonPanel != null && RibbonPanel.IsPinned))
                return false;
            return true;
        }

        /**********************************************************************/
        /// <summary>
        /// Raises the Loaded event
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // The panel is captured at load, so RibbonPanel keeps returning it even if DataContext
            // changes later.
            CurRibbonPanel = DataContext as RibbonPanel;
        }

        /**********************************************************************/
        /// <summary>
        /// Raises the Unloaded event
        /// </summary>
        protected override void OnUnloaded()
        {
            CurRibbonPanel = null;
            base.OnUnloaded();
        }

        /**********************************************************************/
        /// <summary>
        /// Raises the Opened event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);

            // The hook is attached to the popup's own window each time it opens, so WndProc sees
            // its activation, focus and mouse messages.
            HwndSource source = (HwndSource)PresentationSource.FromVisual(Child);
            if (source != null)
            {
                IntPtr handle;

                source.AddHook(new HwndSourceHook(WndProc));
                handle = source.Handle;

                // When the ComponentManager host flag is set, WS_EX_NOACTIVATE is cleared so the
                // popup window can take activation.
                if (ComponentManager.IsAutoCADOrAutoCADVerticals)
                {
                    // Allow the popup window to be activated.
                    NativeMethods.SetWindowLongPtr(handle, NativeMethods.WindowLongParam.GWL_EXSTYLE,
                        new IntPtr(NativeMethods.GetWindowLongPtr(handle, NativeMethods.WindowLongParam.GWL_EXSTYLE).ToInt32() & ~WS_EX_NOACTIVATE));
                }
                // Strips topmost status without moving, resizing or activating the window.
                NativeMethods.SetWindowPos(handle, HWND_NOTOPMOST, 0, 0, 0, 0,
                    NativeMethods.SWP_NOMOVE | NativeMethods.SWP_NOSIZE | NativeMethods.SWP_NOACTIVATE);
            }

            // Polling starts right away, so a popup the mouse never enters still closes.
            BeginClose();
        }

        /**********************************************************************/
        /// <summary>
        /// Raises the Closed event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Both timers are stopped so no tick runs against a closed popup.
            StopCheckTimer();
            StopCloseTimer();
        }

        /**********************************************************************/
        /// <summary>
        /// Raises the MouseLeave event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);

            BeginClose();
        }

        #endregion

        #region Private methods
        /// <summary>
        /// It only reacts to messages: it never sets handled and always returns zero, so default
        /// processing continues.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (WM_ACTIVATE == msg ||
                WM_KILLFOCUS == msg ||
                WM_ACTIVATEAPP == msg)
            {
                if (!KeepOpen)
                {
                    // WM_ACTIVATE with a low word of zero means the window is being deactivated.
                    // That case and WM_KILLFOCUS start close polling, unless an enabled popup such
                    // as a dialog is shown over this one.
                    if (msg == WM_KILLFOCUS ||
                        msg == WM_ACTIVATE && RibbonUtil.Loword((int)wParam) == 0)
                    {
                        if (!IsHasEnabledPopup())
                        {
                            BeginClose();
                        }
                    }
                    else if (msg == WM_ACTIVATEAPP && wParam.ToInt32() == 0)
                    {
                        Close();
                    }
                }
                else if (msg == WM_KILLFOCUS ||
                         msg == WM_ACTIVATE && RibbonUtil.Loword((int)wParam) == 0)
                {
                    if (ComponentManager.IsAutoCADOrAutoCADVerticals)
                    {
                        // Keep the popup window from being activated.
                        NativeMethods.SetWindowLongPtr(
                            hwnd,
                            NativeMethods.WindowLongParam.GWL_EXSTYLE,
                            new IntPtr(
                                NativeMethods.GetWindowLongPtr(hwnd, NativeMethods.WindowLongParam.GWL_EXSTYLE).ToInt32() |
                                WS_EX_NOACTIVATE));
                    }

                    InsertPopupAfterRibbon(hwnd);
                }
            }
            else if (WM_LBUTTONDOWN == msg ||
                     WM_RBUTTONDOWN == msg ||
                     WM_MBUTTONDOWN == msg)
            {
                // A click on a kept-open popup lets it take activation again under the host flag.
                if (KeepOpen)
                {
                    if (ComponentManager.IsAutoCADOrAutoCADVerticals)
                    {
                        // Allow the popup window to be activated.
                        NativeMethods.SetWindowLongPtr(hwnd, NativeMethods.WindowLongParam.GWL_EXSTYLE,
                            new IntPtr(NativeMethods.GetWindowLongPtr(hwnd, NativeMethods.WindowLongParam.GWL_EXSTYLE).ToInt32() & ~WS_EX_NOACTIVATE));
                    }
                }
            }
            else if (WM_CLOSE == msg)
            {
                // Since handled is never set, the popup still processes WM_CLOSE itself; a copy is
                // also posted to the application window when one is known.
                if (ComponentManager.ApplicationWindow != IntPtr.Zero)
                {
                    NativeMethods.PostMessage(ComponentManager.ApplicationWindow, (uint)msg, wParam, lParam);
                }
            }
            return IntPtr.Zero;
        }

        private void InsertPopupAfterRibbon(IntPtr hwnd)
        {
            // The ribbon comes from the templated parent, or else from the panel. Without either,
            // or without a window for the ribbon, the z-order is left unchanged.
            RibbonControl ribCtrl = TemplatedParent as RibbonControl;
            if (ribCtrl == null && RibbonPanel != null)
                ribCtrl = RibbonPanel.RibbonControl;

            if (ribCtrl == null)
                return;

            HwndSource ribbonHwnd = PresentationSource.FromVisual(ribCtrl) as HwndSource;
            if (ribbonHwnd == null)
                return;

            IntPtr ribbonHwndHandle = ribbonHwnd.Handle;
            // Passing the ribbon handle as insert-after places the popup directly behind the
            // ribbon window in z-order.
            NativeMethods.SetWindowPos(hwnd, ribbonHwnd.Handle, 0, 0, 0, 0,
                NativeMethods.SWP_NOMOVE | NativeMethods.SWP_NOSIZE | NativeMethods.SWP_NOACTIVATE);
        }

        /// <summary>
        /// This only starts polling and never closes directly; with KeepOpen set it does nothing.
        /// </summary>
        private void BeginClose()
        {
            if (!KeepOpen)
            {
                StartCheckTimer();
            }
        }

        private void CloseAfterDelay()
        {
            StartCloseTimer();
        }

        internal void Close()
        {
            IsOpen = false;
            StopCheckTimer();
            StopCloseTimer();
        }
        /// <summary>
        /// Once closable, the check timer hands over to the close timer, which stops the check
        /// timer as it starts.
        /// </summary>
        private void OnCheckTimerTick(object sender, EventArgs e)
        {
            if (CanCloseNow) 
            {
                CloseAfterDelay();
            }
        }

        /// <summary>
        /// After the delay the state is checked again. For example, if the mouse leaves at 0 ms and
        /// the check passes at 100 ms, the popup closes at about 600 ms, unless the mouse has come
        /// back, in which case polling resumes.
        /// </summary>
        private void OnCloseTimerTick(object sender, EventArgs e)
        {
            if (CanCloseNow)
            {
                Close();
            }
            else
            {
                CloseTimer?.Stop();
                StartCheckTimer();
            }
        }

        /// <summary>
        /// The cursor is compared against the popup window's screen rectangle, edges included. When
        /// it is outside, the placement target's bounds are tried, converting the screen point into
        /// target coordinates.
        /// </summary>
        private bool IsCursorInside()
        {
            Point cursorPos = RibbonUtil.GetCursorPosition();
            HwndSource source = (HwndSource)PresentationSource.FromVisual(Child);
            if (source == null)
            {
                return false;
            }

            IntPtr handle = source.Handle;
            NativeMethods.RECT winRect;
            NativeMethods.GetWindowRect(source.Handle, out winRect);

            bool bIsCursorInsideWindow =
                (cursorPos.X >= winRect.Left && cursorPos.X <= winRect.Right &&
                 cursorPos.Y >= winRect.Top && cursorPos.Y <= winRect.Bottom);

            if (!bIsCursorInsideWindow)
            {
                FrameworkElement target;
                if ((target = PlacementTarget as FrameworkElement) != null)
                {
                    try
                    {
                        Point pt = target.PointFromScreen(cursorPos);
                        return pt.X >= 0 && pt.X <= target.ActualWidth &&
                                    pt.Y >= 0 && pt.Y <= target.ActualHeight;
                    }
                    catch (InvalidOperationException) { }
                }
            }
            return bIsCursorInsideWindow;
        }

        /// <summary>
        /// The result of GetEnabledPopup counts only when it is neither zero nor the popup's own
        /// handle.
        /// </summary>
        private bool IsHasEnabledPopup()
        {
            HwndSource source = (HwndSource)PresentationSource.FromVisual(Child);
            if (source != null)
            {
                IntPtr handleParent = source.Handle;
                IntPtr popup = NativeMethods.GetEnabledPopup(handleParent);
                if (popup != handleParent && popup != IntPtr.Zero)
                {
                    return true;
                }
            }
            return false;
        }

        private void OnKeepOpenChanged(DependencyPropertyChangedEventArgs e)
        {
            RibbonUtil.UnreferencedParameter(e);

            // Setting KeepOpen halts any pending close at once; clearing it restarts polling.
            if (KeepOpen)
            {
                StopCheckTimer();
                StopCloseTimer();
            }
            else if (!KeepOpen)
            {
                BeginClose();
            }
        }

        /// <summary>
        /// The Tick handler is attached only once, at creation. An already running timer is not
        /// restarted, so repeated BeginClose calls do not reset the 100 ms cadence.
        /// </summary>
        private void StartCheckTimer()
        {
            if (CheckTimer is null)
            {
                CheckTimer = new DispatcherTimer();
                CheckTimer.Interval = TimeSpan.FromMilliseconds(100);
                CheckTimer.Tick += OnCheckTimerTick;
            }
            if (!CheckTimer.IsEnabled)
            {
                CheckTimer.Start();
            }
        }

        private void StopCheckTimer()
        {
            if (CheckTimer != null && CheckTimer.IsEnabled)
            {
                CheckTimer.Stop();
            }
        }

        /// <summary>
        /// The check timer is stopped first, so at most one of the two timers runs at a time.
        /// </summary>
        private void StartCloseTimer()
        {
            StopCheckTimer();
            if (CloseTimer is null)
            {
                CloseTimer = new DispatcherTimer();
                CloseTimer.Interval = TimeSpan.FromMilliseconds(CloseDelay);
                CloseTimer.Tick += OnCloseTimerTick;
            }
            if (!CloseTimer.IsEnabled)
            {
                CloseTimer.Start();
            }
        }

        private void StopCloseTimer()
        {
            if (CloseTimer != null && CloseTimer.IsEnabled)
            {
                CloseTimer.Stop();
            }
        }
        #endregion
    }
}
