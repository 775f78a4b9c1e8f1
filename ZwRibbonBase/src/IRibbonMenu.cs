/*
 * Ribbon menu contract. The menu is itself an IWPFElement, and its tabs can be found, added and
 * removed by position, MyDictionaryKey, display name or element. Context tabs are addressed
 * through integer handles, which can be obtained from a display name or a RibbonContextTab. Those
 * handles are then used to show, hide or query the tabs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonBase
{
    public interface IRibbonMenu : IWPFElement
    {
        int TabCounts { get;  }

        FrameworkElement ParentFrameworkElm { get;  }

        IWPFElement GetTabByIndex(int nIndex);

        IWPFElement GetTabByID(MyDictionaryKey myKey);

        IWPFElement GetTabByName(string lName);

        IWPFElement AddTab(IWPFElement tabElm);

        IWPFElement RemoveTabByIndex(int nIndex);

        IWPFElement RemoveTabByID(MyDictionaryKey myKey);

        IWPFElement RemoveTabByName(String lName);

        /// <summary>
        /// Each removal overload returns an IWPFElement, the same as the lookup methods.
        /// </summary>
        IWPFElement RemoveTab(IWPFElement tabElm);

        System.Collections.IEnumerable Tabs { get; }

        int CurrentTab { get; set; }

        int getTabHandle(String tabDisplayName);
        int getTabHandle(RibbonContextTab rct);
        bool hasTabHandle(int tabHandle);
        void modifyTabStatus(int tabHandle, bool bShow);
        /// <summary>
        /// The longer overloads add the pickfirst entity count and the selected table cell count to
        /// the show or hide request.
        /// </summary>
        void modifyTabStatus(int tabHandle, bool bShow, int numbOfEntsInPickfirst);
        void modifyTabStatus(int tabHandle, bool bShow, int numbOfEntsInPickfirst, int numbOfTableCellSelected);
        void hideRibbonContextTab();
        void hideRibbonMenu(bool bCloseBtnEable);
        void minimizeRibbonMenu();
        void restoreRibbonMenu();
        void saveCurTab();

        bool isContextTabVisible(int tabHandle);

        void updateBEditorVisibilityPanel(int tabHandle, bool bHasVisibilityParameter, int nCurrentStateIndex, List<String> listStates);
    }
}
