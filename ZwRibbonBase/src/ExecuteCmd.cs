using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZwRibbonBase
{
    /// <summary>
    /// Runs a command of the CAD program: the request goes through the message centre as
    /// MsgType.ExecuteCommand, with the command text as wParam and the command id as lParam (-1 for
    /// none), to the ribbon that hands it to the program.
    /// </summary>
    public static class ExecuteCmd
    {
        public static void ExecuteCommand(string sCommand, object param = null)
        {
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.ExecuteCommand, sCommand, param ?? -1);
        }

        public static void ExecuteCommandById(int nCommandId)
        {
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.ExecuteCommand, string.Empty, nCommandId);
        }
    }

    /// <summary>
    /// Windows functions the ribbon calls.
    /// </summary>
    public static class Win32
    {
        [DllImport("kernel32.dll")]
        public static extern int GetUserDefaultLCID();

        internal const uint LOAD_LIBRARY_AS_DATAFILE = 0x2;
        internal const uint IMAGE_BITMAP = 0;
        internal const uint IMAGE_ICON = 1;
        internal const uint LR_CREATEDIBSECTION = 0x2000;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags);

        [DllImport("kernel32.dll")]
        internal static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern int LoadString(IntPtr hInstance, uint uID, StringBuilder lpBuffer, int nBufferMax);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr LoadImage(IntPtr hInst, string name, uint type, int cx, int cy, uint fuLoad);

        [DllImport("user32.dll")]
        internal static extern IntPtr LoadImage(IntPtr hInst, IntPtr name, uint type, int cx, int cy, uint fuLoad);

        [DllImport("user32.dll")]
        internal static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        internal static extern bool DeleteObject(IntPtr hObject);
    }
}
