/*
 * Static checks used around download and install: free disk space, running copies of the product
 * inside the install directory, and closing a process's visible windows by posting WM_CLOSE
 * through WininetEx and polling until they are gone. EnumWindowCallback fills the shared static
 * WinHWndList, which each close attempt clears first, so two attempts running at once would share
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using ZwUpdateHost.Model;
using ZwUpdateHost.View;

namespace ZwUpdateHost
{
    public static class ZwPreInstallValidator
    {
        public static List<IntPtr> WinHWndList = new List<IntPtr>();

        //下载时的磁盘空间校验
        static public bool VerifyDiskSpaceBeforeDownload(string sDestinationPath, int iSize)
        {
            try
            {
                long iFreeByte = CheckDiskSpace(sDestinationPath);

                // Needs strictly more than twice the size free. The cast to long comes before
                // doubling, because an int size of 1,500,000,000 doubled would overflow int. If
                // the space cannot be read, the exception is caught and the download is allowed.
                return (iFreeByte > (long)iSize * 2);
            }
            catch (Exception) //权限问题无法获取，会报错，此时进行允许下载操作
            {
                return true;
            }
        }

        //安装时的磁盘空间校验
        static public bool VerifyDiskSpaceBeforeInstall(string sInstallationDirectory, int iSize)
        {
            try
            {
                long iFreeByte = CheckDiskSpace(sInstallationDirectory);

                // Same as the download check, but needs more than four times the size free.
                return (iFreeByte > (long)iSize * 4);
            }
            catch (Exception) //权限问题无法获取，会报错，此时进行允许下载操作
            {
                return true;
            }
        }

        static public string GetDriveName(string sFilePath)
        {
            try
            {
                // "C:\dir\file" gives the root "C:\", which becomes "C:" after backslashes are
                // removed. Any exception here returns an empty string.
                string sDriveName = Path.GetPathRoot(sFilePath);

                sDriveName = sDriveName.Replace("\\", "");

                return sDriveName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        static long CheckDiskSpace(string sFilePath)
        {
            string sDriveName = Path.GetPathRoot(sFilePath);
            // DriveInfo can throw for an empty or invalid root; this method does not catch that,
            // but both Verify methods do.
            long iFreeByte = new DriveInfo(sDriveName).AvailableFreeSpace;

            return iFreeByte;
        }

        /// <summary>
        /// Looks up processes by the Product name first. It falls back to ZALDELIXExeName only when
        /// nothing was found and the two names differ.
        /// </summary>
        public static bool CheckWhetherTheZALDELIXExists(out List<int> ProcessIdList)
        {
            ProcessIdList = new List<int>();
             
            string sPlugIn = LocalConfig.Instance.Product;
            Process[] aEachProcess = Process.GetProcessesByName(sPlugIn);
            if (aEachProcess.Length == 0 && !sPlugIn.Equals(LocalConfig.Instance.ZALDELIXExeName))
                aEachProcess = Process.GetProcessesByName(LocalConfig.Instance.ZALDELIXExeName);

            // 当前CAD路径
            string sCurrentCADDir = LocalConfig.Instance.InstallationDirectory;

            foreach (Process process in aEachProcess)
            {
                // Keeps only processes whose executable path contains the install directory as an
                // ordinal, case-sensitive substring.
                if (!process.MainModule.FileName.Contains(sCurrentCADDir))
                    continue;
             
                ProcessIdList.Add(process.Id);
            }

            if (ProcessIdList.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Returns false for -1. Otherwise it collects the process's visible top-level windows,
        /// treats the last one collected as the main window and brings it to the front. If that
        /// window is disabled, which is tested here as a sign of a blocking dialog, the first
        /// window collected is closed first. Returns true only if the main window disappears within
        /// the polling limit.
        /// </summary>
        public static bool CloseTheZALDELIXMainWindow(int iProcessId)
        {
            if (iProcessId == -1)
            {
                return false;
            }

            WinHWndList.Clear();

            IntPtr intPtr = new IntPtr(iProcessId);
            // The process id travels to EnumWindowCallback as lParam and is read back there with
            // ToInt32.
            WininetEx.EnumWindows(EnumWindowCallback, intPtr);
            if (WinHWndList.Count == 0)
            {
                return false;
            }

            IntPtr iWindowHandle = WinHWndList.LastOrDefault();
            if (iWindowHandle == IntPtr.Zero)
            {
                return false;
            }
            WininetEx.SetForegroundWindow(iWindowHandle);

            //判断是否存在弹窗
            //WS_DISABLED
            if ((WininetEx.GetWindowLong(iWindowHandle, WininetEx.GWL_STYLE).ToInt64() & WininetEx.WS_DISABLED) == WininetEx.WS_DISABLED)
            {
                IntPtr firstHandle = WinHWndList.FirstOrDefault();
                if (firstHandle == IntPtr.Zero)
                {
                    return false;
                }
                // The first window must close before the main window is sent WM_CLOSE, otherwise
                // the method gives up with false.
                WininetEx.PostMessage(firstHandle, WininetEx.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);

                // 卡顿可能会弹保存编辑提示框
                if (!IsWindowClosed(firstHandle))
                {
                    return false;
                }
            }

            // 关闭主窗口
            WininetEx.PostMessage(iWindowHandle, WininetEx.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            if (!IsWindowClosed(iWindowHandle))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A zero handle counts as closed. Otherwise it polls up to 20 times at 500 ms, blocking
        /// the calling thread for up to about 10 seconds before returning false.
        /// </summary>
        public static bool IsWindowClosed(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero)
            {
                return true;
            }

            // 尝试20次,间隔500ms
            for (int j = 0; j < 20; j++)
            {
                if (!WininetEx.IsWindow(hWnd))
                {
                    return true;
                }

                System.Threading.Thread.Sleep(500);
            }

            return false;
        }

        private static bool IsProcessRunning(string exeFile)
        {
            // "app.exe" becomes "app", because GetProcessesByName expects the name without its
            // extension.
            string sProcessName = Path.GetFileNameWithoutExtension(exeFile);
            Process[] processes = Process.GetProcessesByName(sProcessName);

            // 当前CAD路径
            string sCurrentCADDir = LocalConfig.Instance.InstallationDirectory;

            foreach (Process process in processes)
            {
                // 进程是在当前CAD路径下的才判断，其他目录不考虑
                if (!process.MainModule.FileName.Contains(sCurrentCADDir))
                    continue;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Always returns true, so enumeration goes on through every window; it collects only the
        /// visible windows whose owning process id equals the one passed in lParam.
        /// </summary>
        private static bool EnumWindowCallback(IntPtr hWnd, IntPtr lParam)
        {
            if (!WininetEx.IsWindowVisible(hWnd))
            {
                return true;
            }

            uint win_processid = 0;
            WininetEx.GetWindowThreadProcessId(hWnd, out win_processid);
            if (win_processid == 0)
            {
                return true;
            }

            int findid = lParam.ToInt32();
            if (findid == win_processid)
            {
                WinHWndList.Add(hWnd);
            }

            return true;
        }
    }
}
