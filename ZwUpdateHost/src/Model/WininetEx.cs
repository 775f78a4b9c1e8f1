/*
 * Declares P/Invoke signatures and constants for the Windows wininet and user32 APIs. The wininet
 * part checks connectivity, opens a session and a URL, and queries the Content-Length header. It
 * also reads the response body and enumerates or deletes URL cache entries. The user32 part finds
 * a process's windows, checks their state, brings one to the front and posts it a close message.
 * Every declaration sets SetLastError, so after a failed call Marshal.GetLastWin32Error gives a
 * code to compare with the constants at the end.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ZwUpdateHost.Model
{
    class WininetEx
    {
        /// <summary>
        /// Passed as dwFlags to InternetCheckConnection.
        /// </summary>
        public const int FLAG_ICC_FORCE_CONNECTION = 0x00000001;//强制创建连接。

        /// <summary>
        /// Flags for InternetOpenUrl's dwFlags and can be combined with OR, e.g. 0x00000002 |
        /// 0x00000100 gives 0x00000102.
        /// </summary>
        public const Int32 INTERNET_FLAG_TRANSFER_BINARY = 0x00000002;
        public const Int32 INTERNET_FLAG_PRAGMA_NOCACHE = 0x00000100;
        public const Int32 INTERNET_OPEN_TYPE_PRECONFIG = 0;
        public const Int32 INTERNET_OPEN_TYPE_DIRECT = 1;
        public const Int32 INTERNET_OPEN_TYPE_PROXY = 3;
        public const Int32 INTERNET_OPEN_TYPE_PRECONFIG_WITH_NO_AUTOPROXY = 4;
        /// <summary>
        /// Used as dwAccessType for InternetOpen, so the session takes its proxy settings from the
        /// system configuration.
        /// </summary>
        public const Int32 LOCAL_INTERNET_ACCESS = INTERNET_OPEN_TYPE_PRECONFIG; //按系统的网络设置访问
        /// <summary>
        /// Info level for HttpQueryInfo; the length comes back as decimal text in the StringBuilder
        /// and has to be parsed into a number.
        /// </summary>
        public const Int32 HTTP_QUERY_CONTENT_LENGTH = 5;

        /// <summary>
        /// description receives a bit mask of connection flags, and reserved must be 0.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool InternetGetConnectedState(out int description, int reserved);//判断网络状况的方法，传出连接状态。



        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool InternetCheckConnection(string lpszUrl, int dwFlags, int dwReserved);//测试网络是否连接资源可用的方法

        /// <summary>
        /// Returns a session handle, or IntPtr.Zero on failure; it must be released with
        /// InternetCloseHandle after any URL handles opened from it.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static IntPtr InternetOpen(string lpszAgent, int dwAccessType, string lpszProxyName, string lpszProxyBypass, int dwFlags);

        /// <summary>
        /// Returns a request handle opened from the session, or IntPtr.Zero on failure; it is also
        /// released with InternetCloseHandle.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static IntPtr InternetOpenUrl(IntPtr hInternet, string lpszUrl, string lpszHeaders, int dwHeadersLength, int dwFlags, IntPtr dwContext);//获取URL资源

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool InternetCloseHandle(IntPtr hInternet);//关闭http连接和ftp连接的方法，和InternetOpen () 对应。

        /// <summary>
        /// lpdwBufferLength works both ways: the buffer size in bytes goes in and the written size
        /// comes back. If the buffer is too small, the call fails with ERROR_INSUFFICIENT_BUFFER
        /// and the variable holds the size needed. With CharSet.Auto the text is UTF-16, so a
        /// StringBuilder of 32 characters is passed with a length of 64.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool HttpQueryInfo(IntPtr hRequest, uint dwInfoLevel, StringBuilder lpBuffer, ref uint lpdwBufferLength, ref uint lpdwIndex);


        /// <summary>
        /// Read in a loop until it returns true with lpNumberOfBytesRead of 0, which marks the end
        /// of the data; each call fills at most dwNumberOfBytesToRead bytes.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool InternetReadFile(IntPtr hFile, [Out] Byte[] lpBuffer, uint dwNumberOfBytesToRead, out uint lpNumberOfBytesRead);//Buffer存储信息的变量数组，由应用程序初始化和管理，写入工作也由系统完成

        //dwNumberOfBytesToRead 想要读取的字节数

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static IntPtr FindFirstUrlCacheEntry(string lpszUrlSearchPattern, IntPtr lpFirstCacheEntryInfo, ref uint lpdwFirstCacheEntryInfoBufferSize);//枚举器。返回一个枚举的句柄。

        /// <summary>
        /// Cache enumeration uses two calls. A call with a buffer that is too small fails with
        /// ERROR_INSUFFICIENT_BUFFER and sets the size variable, and the caller then allocates that
        /// many bytes and calls again. The loop ends when FindNextUrlCacheEntry fails with
        /// ERROR_NO_MORE_ITEMS.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool FindNextUrlCacheEntry(IntPtr hFind, IntPtr lpNextCacheEntryInfo, ref uint lpdwNextCacheEntryInfoBufferSize);//继续枚举

        /// <summary>
        /// Releases the handle from FindFirstUrlCacheEntry once the enumeration loop is left,
        /// however it ended.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool FindCloseUrlCache(IntPtr hFind);//关闭上面的枚举器，通过句柄

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public extern static bool DeleteUrlCacheEntry(string urlName);//根据URL删除缓存项


        #region CacheEntry相关
        /// <summary>
        /// Layout of an entry written into the unmanaged cache buffer, read with
        /// Marshal.PtrToStructure. The string members point into that buffer, so they must be read
        /// with Marshal.PtrToStringAuto before it is freed. The size is split in two: dwSizeHigh 1
        /// and dwSizeLow 16 give 4294967312 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]

        public struct INTERNET_CACHE_ENTRY_INFOA
        {
            public UInt32 dwStructSize;
            public IntPtr lpszSourceUrlName;
            public IntPtr lpszLocalFileName;
            public UInt32 CacheEntryType;
            public UInt32 dwUseCount;
            public UInt32 dwHitRate;
            public UInt32 dwSizeLow;
            public UInt32 dwSizeHigh;
            public System.Runtime.InteropServices.FILETIME LastModifiedTime;
            public System.Runtime.InteropServices.FILETIME ExpireTime;
            public System.Runtime.InteropServices.FILETIME LastAccessTime;
            public System.Runtime.InteropServices.FILETIME LastSyncTime;
            public IntPtr lpHeaderInfo;
            public UInt32 dwHeaderInfoSize;
            public IntPtr lpszFileExtension;
            public UInt32 dwReserved;
        }
        #endregion

        /// <summary>
        /// Queues the message and returns without waiting for the window to handle it; with
        /// WM_CLOSE it asks the window to close.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public extern static bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Returning false from the callback stops EnumWindows early, and the delegate must stay
        /// referenced until EnumWindows returns.
        /// </summary>
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool EnumWindows(EnumWindowsProc enumProc, IntPtr lParam);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool IsWindowVisible(IntPtr hWnd);
        /// <summary>
        /// Called with GWL_STYLE; a window is disabled when the style ANDed with WS_DISABLED is
        /// non-zero, e.g. style 0x18CF0000 gives 0x08000000.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool IsWindow(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        public const Int32 GWL_STYLE = -16;
        public const uint WS_DISABLED = 0x08000000;//禁用
        #region 常量定义
        /// <summary>
        /// 操作成功
        /// </summary>
        public const Int64 ERROR_SUCCESS = 0;
        /// <summary>
        /// 缓冲区不足
        /// </summary>
        public const Int64 ERROR_INSUFFICIENT_BUFFER = 0x7A;
        /// <summary>
        /// 无更多项
        /// </summary>
        public const Int64 ERROR_NO_MORE_ITEMS = 259;
        /// <summary>
        /// 关闭窗口消息
        /// </summary>
        public const uint WM_CLOSE = 0x0010;
        #endregion
    }
}
