// Stand-in for the host ribbon framework's Win32 wrappers (EvnoTec.Windows.NativeMethods): calls into user32 and gdi32.
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace EvnoTec.Windows
{
    internal static class NativeMethods
    {
        internal const uint SWP_NOSIZE = 0x0001;
        internal const uint SWP_NOMOVE = 0x0002;
        internal const uint SWP_NOACTIVATE = 0x0010;
        private const uint GW_ENABLEDPOPUP = 6;
        private const uint MONITOR_DEFAULTTONEAREST = 2;
        private const int LOGPIXELSX = 88;

        internal enum WindowLongParam { GWL_EXSTYLE = -20, GWL_STYLE = -16 }

        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT { public int Left, Top, Right, Bottom; }

        [StructLayout(LayoutKind.Sequential)]
        internal struct POINT { public int X, Y; }

        [StructLayout(LayoutKind.Sequential)]
        private struct MONITORINFO { public int cbSize; public RECT rcMonitor; public RECT rcWork; public uint dwFlags; }

        [DllImport("user32.dll")] internal static extern IntPtr GetParent(IntPtr hWnd);
        [DllImport("user32.dll")] internal static extern bool IsWindowVisible(IntPtr hWnd);
        [DllImport("user32.dll")] internal static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);
        [DllImport("user32.dll")] internal static extern bool EnableWindow(IntPtr hWnd, int enable);
        [DllImport("user32.dll")] internal static extern IntPtr GetFocus();
        [DllImport("user32.dll")] internal static extern IntPtr GetCapture();
        [DllImport("user32.dll")] internal static extern bool BringWindowToTop(IntPtr hWnd);
        [DllImport("user32.dll")] internal static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")] internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
        [DllImport("user32.dll")] internal static extern bool GetCursorPos(out POINT point);
        [DllImport("user32.dll")] private static extern IntPtr GetWindow(IntPtr hWnd, uint cmd);
        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")] private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int index);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")] private static extern IntPtr GetWindowLong32(IntPtr hWnd, int index);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")] private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int index, IntPtr value);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")] private static extern IntPtr SetWindowLong32(IntPtr hWnd, int index, IntPtr value);
        [DllImport("user32.dll")] private static extern IntPtr MonitorFromRect(ref RECT rect, uint flags);
        [DllImport("user32.dll")] private static extern bool GetMonitorInfo(IntPtr monitor, ref MONITORINFO info);
        [DllImport("user32.dll")] private static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")] private static extern int ReleaseDC(IntPtr hWnd, IntPtr hdc);
        [DllImport("gdi32.dll")] private static extern int GetDeviceCaps(IntPtr hdc, int index);

        internal static IntPtr GetWindowLongPtr(IntPtr hWnd, WindowLongParam index)
        {
            return IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, (int)index) : GetWindowLong32(hWnd, (int)index);
        }

        internal static IntPtr SetWindowLongPtr(IntPtr hWnd, WindowLongParam index, IntPtr value)
        {
            return IntPtr.Size == 8 ? SetWindowLongPtr64(hWnd, (int)index, value) : SetWindowLong32(hWnd, (int)index, value);
        }

        internal static IntPtr GetEnabledPopup(IntPtr hWnd) { return GetWindow(hWnd, GW_ENABLEDPOPUP); }

        /// Screen pixels per device-independent unit.
        internal static double GetDpiScale()
        {
            IntPtr hdc = GetDC(IntPtr.Zero);
            try { return GetDeviceCaps(hdc, LOGPIXELSX) / 96.0; }
            finally { ReleaseDC(IntPtr.Zero, hdc); }
        }

        /// The work area (or, with wholeMonitor, the bounds) of the monitor nearest to a screen rectangle.
        internal static Rect GetCurrentWorkArea(Rect rect, bool wholeMonitor)
        {
            RECT r = new RECT { Left = (int)rect.Left, Top = (int)rect.Top, Right = (int)rect.Right, Bottom = (int)rect.Bottom };
            MONITORINFO info = new MONITORINFO { cbSize = Marshal.SizeOf(typeof(MONITORINFO)) };
            if (!GetMonitorInfo(MonitorFromRect(ref r, MONITOR_DEFAULTTONEAREST), ref info)) { return SystemParameters.WorkArea; }
            RECT area = wholeMonitor ? info.rcMonitor : info.rcWork;
            return new Rect(area.Left, area.Top, area.Right - area.Left, area.Bottom - area.Top);
        }
    }
}
