/*
 * Shows text in a standard WPF message box owned by the given window, with a title taken from the
 * language resources.
 */
using System.Windows;

namespace ZwUpdateHost.View
{
    /// <summary>
    /// 在线更新的提示框，标题取自语言资源
    /// </summary>
    public class CustomMessageBox
    {
        public void ShowCustomMessageBox(Window owner, string text)
        {
            MessageBox.Show(owner, text, ZwUpdateResourceManager.GetLanguageResource("ID_Title_OnlineUpdate"));
        }
    }
}
