using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  /// <summary>
  /// A helper class that allows for embedding a Ribbon based Hwnd (RibbonHwnd)
  /// into your WPF application.
  /// </summary>
  internal class RibbonHwndHost : HwndHost
  {
    public RibbonHwndHost()
    {
      // We need to do this since we have our own ribbonhwnd constructs already, but
      // the user will be encapsulating our ribbon hwnd within *hwndhost* too.
      Loaded += OnRibbonHwndHostLoaded;
      Unloaded += OnRibbonHwndHostUnloaded;
    }

    void OnRibbonHwndHostLoaded(object sender, RoutedEventArgs e)
    {
      // The handler is removed on Unloaded, so a host that stays loaded keeps InputManager holding
      // a reference to it.
      InputManager.Current.PreProcessInput += PreProcessInput;
    }

    void OnRibbonHwndHostUnloaded(object sender, RoutedEventArgs e)
    {
      InputManager.Current.PreProcessInput -= PreProcessInput;
    }
    /// <summary>
    /// Listens for the IsEnabled property to change then updates the associated ribbonhwnd
    /// accordingly.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      base.OnPropertyChanged(e);
      if(e.Property == IsEnabledProperty)
      {
        UpdateEnableState();
      }
    }

    private IntPtr mHwnd;

    private void PreProcessInput(object sender, PreProcessInputEventArgs e)
    {
      if(e.InputManager.PrimaryKeyboardDevice.Target == this)
        e.Cancel();
    }

    protected override HandleRef BuildWindowCore(HandleRef hwndParent)
    {
      // If no ribbonhwnd has been associated to our DataContext then
      // we can't create any meaningful hwnd.
      RibbonHwnd rh = DataContext as RibbonHwnd;
      if(rh == null)
        return new HandleRef();

      mHwnd = IntPtr.Zero;

      // Create the RibbonHwnd now....
      HandleRef handleRef = rh.BuildWindowCore(hwndParent);

      if(handleRef.Handle == IntPtr.Zero)
        return handleRef;

      mHwnd = handleRef.Handle;

      Focusable = true;

      NativeMethods.RECT rect;
      NativeMethods.GetWindowRect(handleRef.Handle, out rect);

      // The host takes its height from the native window created just above; width is left to WPF
      // layout.
      Height = Math.Abs(rect.Bottom - rect.Top);

      // IsEnabled may have changed before the handle existed, so the native window is synced once
      // it is created.
      UpdateEnableState();

      return handleRef;
    }

    protected override void DestroyWindowCore(HandleRef hwnd)
    {
      if(hwnd.Handle == IntPtr.Zero)
        return;

      RibbonHwnd rh = DataContext as RibbonHwnd;
      if(rh != null)
      {
        rh.DestroyWindowCore(hwnd);
        mHwnd = IntPtr.Zero;
      }
    }

    private void UpdateEnableState()
    {
      // Before BuildWindowCore and after DestroyWindowCore there is no window to enable or
      // disable.
      if(mHwnd == IntPtr.Zero)
        return;

      NativeMethods.EnableWindow(mHwnd, IsEnabled ? 1 : 0);
    }
  }
}
