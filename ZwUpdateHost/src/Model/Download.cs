/*
 * Wraps WinINet calls through the WininetEx class to test connectivity, read a server file's
 * Content-Length, download that file to disk while reporting progress, and purge the URL from the
 * WinINet cache. All members are static and share the static ContentLength and isEndDownload
 * fields, so only one download should run at a time. CheckServerConnection may fill ContentLength
 * first, DownloadShow reports it in its first callback and then replaces it with the length it
 * reads itself. After the read loop, DownloadShow calls ClearInternetCacheFile on the same
 * time-stamped URL so the fetched copy does not stay in the cache.
 */
using System;
using System.IO;
using System.Text;

using System.Threading;
using System.Runtime.InteropServices;

namespace ZwUpdateHost.Model
{
    [Serializable]
    public class Download
    {
        /// <summary>
        /// 获取下载文件的大小函数传入参数（文件大小，处理程度， 当前下载速度）
        /// </summary>
        /// <param name="lPackageSize"></param>
        /// <param name="lDownloadProgress"></param>
        /// <param name="fSpeed"></param>
        public delegate void Callback(long lPackageSize, long lDownloadProgress, float fSpeed, bool bDownloadState);
        
        /// <summary>
        /// 访问升级服务器的最大次数
        /// </summary>
        private const int RetryMaxTimes = 15;

        /// <summary>
        /// 测试服务器是否有响应的最小字节值
        /// </summary>
        private const int ContentMinSize = 8192;

        /// <summary>
        /// 每次读取文件的最大字节大小
        /// </summary>
        private const int BufferSizeBig = 1024;

        private static string fileSize = string.Empty;

        //Response返回的长度
        public static int ContentLength = 0;

        //是否结束下载
        private static bool isEndDownload = false;
        /// <summary>
        /// 检查网络是否可用
        /// </summary>
        /// <returns></returns>
        public static bool CheckInternetConnection()
        {
            int iCheckFlags = 0;
            // Polls up to RetryMaxTimes (15) times with a 50 ms pause after each miss, so a
            // machine with no connection returns false after about 750 ms of sleeping.
            for (int iRetryTimes = 0; iRetryTimes < RetryMaxTimes; iRetryTimes++)
            {
                if (WininetEx.InternetGetConnectedState(out iCheckFlags, 0))
                {
                    return true;
                }
                else
                {
                    //间隔一段时间再次访问服务器
                    Thread.Sleep(50);
                    continue;
                }
            }
            return false;
        }

        /// <summary>
        /// 调用后台服务返回
        /// </summary>
        /// <param name="serverUrl"></param>
        /// <returns></returns>
        public static bool CheckServerConnection(string serverUrl)
        {
            // Same 15-try loop as CheckInternetConnection, except that two specific error codes
            // end it at once with false instead of retrying.
            for (int iRetryTimes = 0; iRetryTimes < RetryMaxTimes; iRetryTimes++)
            {
                if(WininetEx.InternetCheckConnection(serverUrl, WininetEx.FLAG_ICC_FORCE_CONNECTION, 0))
                {
                    // On success the file's length is cached in the shared ContentLength, so
                    // DownloadShow can report a total in its first callback before it has opened
                    // the URL itself.
                    ContentLength = FileSizeM(serverUrl);
                    //文件有效，比较文件大小
                    return true;
                }
                else
                {
                    // The last Win32 error has to be read right after the failed call, before
                    // Thread.Sleep or another interop call can replace it.
                    int iError = Marshal.GetLastWin32Error();
                    //判断文件无效
                    if (iError == 12029 || iError == 12007)
                    {
                        return false;
                    }
                    else
                    {
                        //间隔一段时间再次访问服务器
                        Thread.Sleep(50);
                        continue;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens its own session and URL handle and returns the Content-Length header as an int, or
        /// 0 when the session or URL cannot be opened or the query fails with any error other than
        /// an undersized buffer. A header value that is not a valid int makes int.Parse throw, and
        /// this method does not catch it.
        /// </summary>
        public static int FileSizeM(string url)
        {
            IntPtr hInternetSession = IntPtr.Zero;   //InternetOpen回话句柄
            IntPtr hInternetOpenUrl = IntPtr.Zero;
            int size = 0;
            StringBuilder sbContentLength = new StringBuilder(4096);

            hInternetSession = WininetEx.InternetOpen(null, WininetEx.LOCAL_INTERNET_ACCESS, null, null, 0);
            if (hInternetSession == IntPtr.Zero)
            {
                return size;
            }

            hInternetOpenUrl = WininetEx.InternetOpenUrl(hInternetSession, url, null, 0, 258, IntPtr.Zero);
            if (hInternetOpenUrl == IntPtr.Zero)
            {
                WininetEx.InternetCloseHandle(hInternetSession);
                return size;
            }

            uint dwContentLength = 0;
            uint dwIndex = 0;

            // The 4096-character buffer usually holds the header on the first call; if not, the
            // call fails with ERROR_INSUFFICIENT_BUFFER and dwContentLength reports the size
            // needed for the retry below.
            bool QueryInfo = WininetEx.HttpQueryInfo(hInternetOpenUrl, WininetEx.HTTP_QUERY_CONTENT_LENGTH, sbContentLength, ref dwContentLength, ref dwIndex);

            int ierrorNo = Marshal.GetLastWin32Error();

            //判定是否要分配缓冲区
            if (!QueryInfo)
            {
                if (ierrorNo != WininetEx.ERROR_INSUFFICIENT_BUFFER)
                {
                    //其它错误，直接返回
                    WininetEx.InternetCloseHandle(hInternetSession);
                    return size;
                }

                //拷贝长度信息到缓冲区后返回
                sbContentLength.EnsureCapacity((int)dwContentLength);
                WininetEx.HttpQueryInfo(hInternetOpenUrl, WininetEx.HTTP_QUERY_CONTENT_LENGTH, sbContentLength, ref dwContentLength, ref dwIndex);
            }
            size = int.Parse(sbContentLength.ToString());
            WininetEx.InternetCloseHandle(hInternetSession);
            if(ContentLength < ContentMinSize)
            {
                //文件太小，没有意义
                return size;
            }
            return size;
        }
        
        

        /// <summary>
        /// Downloads url to path and returns true only when a read returns no data after at least
        /// ContentLength bytes have arrived. byteDown gives the number of bytes received even on
        /// failure, and callback, if not null, is called once before the connection check, once per
        /// chunk, and once at the end. Any exception, for example from int.Parse on the header or
        /// from file I/O, is caught and gives false.
        /// </summary>
        public static bool DownloadShow(string url, string path,out int byteDown,Callback callback)
        {
            byteDown = 0;
            try
            {
                IntPtr hInternetSession; //InternetOpen回话句柄
                IntPtr hInternetOpenUrl;

                DateTime now = DateTime.Now;

                //增加时间参数，避免远程文件缓存
                if (url.Contains(" "))
                {
                    // Spaces are removed rather than encoded, so "a b.zip" is requested as
                    // "ab.zip".
                    url = url.Replace(" ", "");
                }
                // The tick count makes every request URL unique, for example
                // "pkg.zip?t=638000000000000000", so a cached copy is not served;
                // ClearInternetCacheFile later receives this same suffixed URL.
                url = url + string.Format("?t={0}", now.Ticks);
               
                if (callback != null)
                {
                    // Reports the length cached by CheckServerConnection (0 if that has not run)
                    // with zero progress, before any connection is made.
                    callback(ContentLength, 0, 0, false);
                }

                //检查网络是否可用
                if (!CheckInternetConnection())
                {
                    return false;
                }

                string userAgent = "ZwUpdate/1.0";
                
                hInternetSession = WininetEx.InternetOpen(userAgent, WininetEx.LOCAL_INTERNET_ACCESS, null, null, 0);
                if (hInternetSession == IntPtr.Zero)
                {
                    return false;
                }

                hInternetOpenUrl = WininetEx.InternetOpenUrl(hInternetSession, url, null, 0, 258, IntPtr.Zero);
                if (hInternetOpenUrl == IntPtr.Zero)
                {
                    WininetEx.InternetCloseHandle(hInternetSession);
                    return false;
                }

                StringBuilder sbContentLength = new StringBuilder(4096);
                uint dwContentLength = 0;
                uint dwIndex = 0;

                // Same two-step Content-Length query as FileSizeM, but here a missing header ends
                // the download with false.
                bool QueryInfo = WininetEx.HttpQueryInfo(hInternetOpenUrl, WininetEx.HTTP_QUERY_CONTENT_LENGTH, sbContentLength, ref dwContentLength, ref dwIndex);

                int ierrorNo = Marshal.GetLastWin32Error();

                //判定是否要分配缓冲区
                if (!QueryInfo)
                {
                    if (ierrorNo != WininetEx.ERROR_INSUFFICIENT_BUFFER)
                    {
                        //其它错误，直接返回
                        WininetEx.InternetCloseHandle(hInternetSession);
                        return false;
                    }

                    //拷贝长度信息到缓冲区后返回
                    sbContentLength.EnsureCapacity((int)dwContentLength);
                    WininetEx.HttpQueryInfo(hInternetOpenUrl, WininetEx.HTTP_QUERY_CONTENT_LENGTH, sbContentLength, ref dwContentLength, ref dwIndex);
                }
                
                // From here ContentLength is the length of this response, and it is the target
                // that byteDown must reach for the download to count as complete.
                ContentLength = int.Parse(sbContentLength.ToString());
                // Deleting first makes the FileMode.Append stream below start from an empty file
                // instead of adding to an earlier download.
                if(File.Exists(path))
                {
                    File.Delete(path);
                }
                
                float fSpeed = 0.0f;
                bool bDownloadState = false;
                using (FileStream fs = new FileStream(path, FileMode.Append))
                {
                    if (fs == null)
                    {
                        WininetEx.InternetCloseHandle(hInternetSession);                        
                        return false;
                    }

                    bool bIsRead = false;
                    byte[] ReadData = new byte[BufferSizeBig];
                    Array.Clear(ReadData, 0, ReadData.Length);
                    uint length = 0;

                    long speedCounter = 0;         //下载累计次数
                    
                    int elapseMs = 100;
                    DateTime last = DateTime.Now;
                    //设置访问服务器不成功的最大次数
                    int iRetryTimes = 0;
                    // Each pass reads up to BufferSizeBig (1024) bytes; the loop ends on a lost
                    // connection, on a completed file, after too many empty reads in a row, or
                    // when isEndDownload becomes true.
                    while (!isEndDownload)
                    {
                        // Called on every chunk, so a dropped connection can stall each pass by up
                        // to about 750 ms before the loop gives up with bDownloadState still
                        // false.
                        if(!CheckInternetConnection())
                        {
                            break;
                        }

                        Array.Clear(ReadData, 0, ReadData.Length);

                        bIsRead = WininetEx.InternetReadFile(hInternetOpenUrl, ReadData, BufferSizeBig, out length);
                        if (length == 0 || !bIsRead)
                        {
                            // An empty or failed read before ContentLength bytes have arrived
                            // counts as a stall rather than the end of the stream.
                            if (byteDown < ContentLength)//没有结束
                            {
                                // Post-increment lets 15 retries pass, 5 ms apart; the 16th empty
                                // read in a row ends the loop with false.
                                if (iRetryTimes++ < RetryMaxTimes)//重新打开连接
                                {
                                    Thread.Sleep(5);
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else//正常结束
                            {
                                // Reaching ContentLength bytes and then getting an empty read is
                                // the only way bDownloadState becomes true.
                                bDownloadState = true;
                                break;
                            }
                        }

                        //服务器有响应，循环计数器清零
                        iRetryTimes = 0;

                        byteDown += (int)length;

                        // Speed is total bytes so far divided by elapsed seconds, in KB/s: with
                        // byteDown 204800 and elapseMs 2000 it gives 204800 / 2 / 1024 = 100. The
                        // first chunk uses the initial elapseMs of 100.
                        fSpeed = byteDown;
                        fSpeed /= ((float)elapseMs / 1000.0f);
                        fSpeed /= 1024.0f;

                        if (callback != null)
                        {
                            //下载状态，包名，下载的字节数,下载速度
                            callback(ContentLength, byteDown, fSpeed, bDownloadState);
                        }

                        DateTime current = DateTime.Now;
                        // Elapsed time is measured from the start of the loop and is used by the
                        // next chunk's speed; a reading of 0 ms is replaced by 100 to avoid
                        // dividing by zero.
                        elapseMs = (int)((current - last).Ticks / TimeSpan.TicksPerMillisecond);
                        if (elapseMs == 0) elapseMs = 100;
                        speedCounter++;

                        // The chunk is written after the callback, so the callback can report
                        // bytes that are not yet on disk.
                        fs.Write(ReadData, 0, (int)length);
                    }
                }

                WininetEx.InternetCloseHandle(hInternetOpenUrl);
                
                //恢复下载结束前标志
                if (isEndDownload)
                {
                    // The stop flag is cleared so that the next call to DownloadShow can run its
                    // loop again.
                    isEndDownload = false;
                }

                if (callback != null)
                {
                    if (bDownloadState)
                    {
                        // A finished download reports a speed of 0 in the final callback; a failed
                        // one keeps the last measured speed.
                        fSpeed = 0;
                    }
                    //下载状态，包名，下载的字节数,下载速度
                    callback(ContentLength, byteDown, fSpeed, bDownloadState);
                }        

                // The result of the cache purge is ignored and does not change the value returned.
                ClearInternetCacheFile(url);
                return bDownloadState;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Walks the WinINet URL cache as a small state machine driven by lastresult:
        /// ERROR_INSUFFICIENT_BUFFER (re)allocates the entry buffer and fetches an entry, 0
        /// inspects the entry in the buffer, ERROR_NO_MORE_ITEMS ends with true, and any other
        /// error ends with false. The result is true both when a matching entry was deleted and
        /// when the whole cache was scanned without a match.
        /// </summary>
        public static bool ClearInternetCacheFile(string fileName)
        {
            bool bSuccess = false;
            bool bEnd = false;
            IntPtr hEntry = IntPtr.Zero;
            uint dwEntrySize;
            uint dwSize = 4096;
            IntPtr hCacheDir = IntPtr.Zero;
            // Starting in the insufficient-buffer state makes the first pass allocate 4096 bytes
            // and call FindFirstUrlCacheEntry.
            Int64 lastresult = WininetEx.ERROR_INSUFFICIENT_BUFFER;
            do
            {
                switch (lastresult)
                {
                    case WininetEx.ERROR_INSUFFICIENT_BUFFER:
                        // A new buffer of dwSize bytes is allocated whenever the previous call
                        // reported that the entry did not fit; dwSize was set to the size WinINet
                        // asked for.
                        hEntry = Marshal.AllocHGlobal((int)dwSize);
                        dwEntrySize = dwSize;
                        bool bFound;
                        if (hCacheDir == IntPtr.Zero)
                        {
                            //开始搜索
                            hCacheDir = WininetEx.FindFirstUrlCacheEntry(null, hEntry, ref dwEntrySize);
                            // A zero search handle marks that FindFirstUrlCacheEntry has not yet
                            // succeeded, so a repeated first lookup after a buffer resize goes
                            // back to FindFirst instead of FindNext.
                            bFound = hCacheDir != IntPtr.Zero;
                        }
                        else
                        {
                            // 遍历
                            bFound = WininetEx.FindNextUrlCacheEntry(hCacheDir, hEntry, ref dwEntrySize);
                        }

                        if (bFound)
                        {
                            lastresult = 0;
                        }
                        else
                        {
                            lastresult = Marshal.GetLastWin32Error();
                            // On ERROR_INSUFFICIENT_BUFFER, dwEntrySize now holds the required
                            // size, which the next pass allocates.
                            dwSize = dwEntrySize;
                        }
                        break;
                    case 0:
                        // The buffer is read as an ANSI cache-entry header so that the source URL
                        // pointer inside it can be followed.
                        WininetEx.INTERNET_CACHE_ENTRY_INFOA cacheEntry = (WininetEx.INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(hEntry, typeof(WininetEx.INTERNET_CACHE_ENTRY_INFOA));

                        string strText = Marshal.PtrToStringAnsi(cacheEntry.lpszSourceUrlName);

                        // A substring match is used, so any cached URL that contains fileName
                        // counts; only the first match is handled.
                        if (strText.Contains(fileName))
                        {
                            // The entry deleted is the one keyed by fileName itself, and the
                            // search then stops by moving to the no-more-items state.
                            WininetEx.DeleteUrlCacheEntry(fileName);
                            lastresult = WininetEx.ERROR_NO_MORE_ITEMS;

                            break;
                        }

                        //遍历下一个
                        dwEntrySize = dwSize;
                        // dwEntrySize is reset to the current buffer size before each FindNext,
                        // because the previous call may have changed it.
                        if (WininetEx.FindNextUrlCacheEntry(hCacheDir, hEntry, ref dwEntrySize))
                        {
                            lastresult = 0;
                        }
                        else
                        {
                            lastresult = Marshal.GetLastWin32Error();
                            dwSize = dwEntrySize;
                        }
                        break;
                    case WininetEx.ERROR_NO_MORE_ITEMS:
                        bSuccess = true;
                        bEnd = true;
                        break;
                    // Any other error ends the search with bSuccess still false.
                    default:
                        bEnd = true;
                        break;
                }

                // The current entry buffer and the search handle are released only once, when the
                // loop is about to end.
                if (bEnd)
                {
                    //释放
                    Marshal.FreeHGlobal(hEntry);
                    if (hCacheDir != IntPtr.Zero)
                    {
                        //结束搜索
                        WininetEx.FindCloseUrlCache(hCacheDir);
                    }
                }
            } while (!bEnd);

            return bSuccess;
        }

        /// <summary>
        /// Fetches a fixed remote URL with an empty user-agent string, joins the whole response
        /// body as UTF-8 text, and writes it to UserAgent.txt in a fixed temp directory on drive D.
        /// A failure to open the session or the URL returns silently and writes no file.
        /// </summary>
        public static void GetWininetUserAgent()
        {
            IntPtr hInternetSession;
            IntPtr hInternetOpenUrl;
            uint NumBytes = 0;
            byte[] result = new byte[BufferSizeBig];

            Array.Clear(result, 0, result.Length);

            hInternetSession = WininetEx.InternetOpen("", WininetEx.LOCAL_INTERNET_ACCESS, null, null, 0);
            if (hInternetSession == IntPtr.Zero)
            {               
                return ;
            }

            hInternetOpenUrl = WininetEx.InternetOpenUrl(hInternetSession, "http://httpbin.org/user-agent", null, 0, 258, IntPtr.Zero);
            if (hInternetOpenUrl == IntPtr.Zero)
            {
                WininetEx.InternetCloseHandle(hInternetSession);
                return ;
            }
            
            string content = string.Empty;
            // Reads 1024-byte chunks until a read fails or returns 0 bytes, decoding each chunk on
            // its own before appending it.
            while (WininetEx.InternetReadFile(hInternetOpenUrl, result, BufferSizeBig, out NumBytes) && NumBytes != 0)
            {
                content += Encoding.UTF8.GetString(result, 0, (int)NumBytes);
            }

            WininetEx.InternetCloseHandle(hInternetSession);
            WininetEx.InternetCloseHandle(hInternetOpenUrl);

            // The directory is created if it is missing, and StreamWriter overwrites any earlier
            // UserAgent.txt.
            string tmpFileDirectory = @"D:\ZwUpdateTemp\";
            if (!Directory.Exists(tmpFileDirectory))
            {
                Directory.CreateDirectory(tmpFileDirectory);
            }
            string writePath = tmpFileDirectory + "UserAgent.txt";
            using (StreamWriter sw = new StreamWriter(writePath))
            {
                sw.Write(content);
            }
        }
    }
}
