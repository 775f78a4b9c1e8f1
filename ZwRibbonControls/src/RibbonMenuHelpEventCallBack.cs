/*
 * Keeps one help topic and an optional ID for a ribbon item, and exposes three event handlers.
 * pushHelp applies the topic as the help context through the CuiRibbon wrapper, and popHelp pops
 * it again. loadFooterInfo fills the extended tooltip footer from the ID when the sender is a
 * RibbonToolTip.
 */
using System;
using System.Text;
using System.Windows;
using ZwRibbonBase;
using ZwRibbonSupport;
using EvnoTec.Controls.ZwRibbon;

namespace ZwRibbonControls
{
    public class RibbonMenuHelpEventCallBack
    {
        string m_strHelpTopic;
        /// <summary>
        /// Public and set after construction. While it stays null, loadFooterInfo leaves the footer
        /// untouched.
        /// </summary>
        public string m_sID;
        public RibbonMenuHelpEventCallBack(string strHelpTopic)
        {
            m_strHelpTopic = strHelpTopic;
        }

        public void pushHelp(object sender, EventArgs e)
        {
            CuiRibbon.wrapperObj.applyHelpContext(m_strHelpTopic);
        }

        public void popHelp(object sender, EventArgs e)
        {
            CuiRibbon.wrapperObj.popHelpContext();
        }

        public void loadFooterInfo(Object sender, EventArgs e)//extended tips
        {
            RibbonToolTip RTip = sender as RibbonToolTip;
            if (RTip != null)
            {
                // Only empty footer parts are filled, so a description or image set earlier is
                // kept across calls.
                if (m_sID != null && RTip.FooterDescription == null)
                {
                    // 中文翻译
                    RTip.FooterDescription = SupportResourceUtil.GetString(ZwWpfHelp.getExtTipString(m_sID));
                }
                if (m_sID != null && RTip.FooterImageSource == null)
                {
                    // COLORTHEME 0 picks the image name requested with false and 1 the one
                    // requested with true. Any other value leaves FooterImageSource null.
                    int nTheme = CuiRibbon.GetConfigIntValue("COLORTHEME");
                    if (nTheme == 0)
                    {
                        RTip.FooterImageSource = SupportResourceUtil.GetPngImgSource(ZwWpfHelp.getExtTipImgName(m_sID,false));
                    }
                    else if(nTheme == 1)
                    {
                        RTip.FooterImageSource = SupportResourceUtil.GetPngImgSource(ZwWpfHelp.getExtTipImgName(m_sID,true));
                    }
                }
            }
        }
    }
}
