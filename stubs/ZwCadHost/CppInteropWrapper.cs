// Stand-in for the CAD program's native wrapper (CppInteropWrapper.CMCppWrapper): commands, window state, help, files.
using System;

namespace CppInteropWrapper
{
    /// <summary>
    /// Command ids of the CAD program's main frame.
    /// </summary>
    public enum ZwIconIDValue
    {
        ID_MainMenu = 33000,
        ID_RB2204 = 33001,
    }

    /// <summary>
    /// Calls into the CAD program's main frame. The stand-in has no main frame: commands go
    /// nowhere, no document is open, the window is normal (state 1) and the licence is not
    /// granted.
    /// </summary>
    public partial class CMCppWrapper
    {
        public void ExecuteCommand(string sCommand, int nID)
        {
        }

        public void ExecuteCommand(string sCommand, int nID, int wParam, int lParam)
        {
        }

        public void SendRibbonMsg(int nMsg)
        {
        }

        public void SetRibbonMinimize(int nState)
        {
        }

        public void setCollapsedBtnState(int nState)
        {
        }

        public void ReturnFocusToMainframe()
        {
        }

        public void recordRibbonException(string sText)
        {
        }

        public void applyHelpContext(string sTopic)
        {
        }

        public void popHelpContext()
        {
        }

        /// <summary>
        /// The licence state; its top bit marks a granted licence. The stand-in never grants one.
        /// </summary>
        public int GetCurrentAuthType()
        {
            return 0;
        }

        public int GetWindowState()
        {
            return 1;
        }

        public int isDocHeadHidden()
        {
            return 0;
        }

        /// <summary>
        /// The program folder, ending in a backslash.
        /// </summary>
        public string ReturnProgramDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public string GetRoamableSupportFolder()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public string getCustomResFileName()
        {
            return null;
        }

        public string getOemProductName()
        {
            return null;
        }

        public bool openSpecificFile(string sFullName)
        {
            return false;
        }

        public IntPtr getFirstOpenedDocPositioin()
        {
            return IntPtr.Zero;
        }

        public unsafe string getNextOpenedDocName(IntPtr* pPosition)
        {
            *pPosition = IntPtr.Zero;
            return null;
        }
    }
}
