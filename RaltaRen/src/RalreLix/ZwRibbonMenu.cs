/*
 * Wraps a CuiRibbon framework element as the root ribbon node of the WPF element tree, keeps its
 * tabs as child elements and hands the tree bookkeeping to a WpfElementData instance. Tabs are
 * identified by integer handles: the hash code of a tab's Data object, or of a RibbonTabSource
 * reached through the RibbonTabSelectors of the Database held in Data, with 0 meaning no tab.
 * Showing a contextual tab goes through getTabByHandle, which can build it on demand. It builds
 * either a standalone tab or merged panels inside the currently selected tab, and records merged
 * handles in ContextTabsHandleMerged so they can later be moved or stripped. hideRibbonMenu caches
 * the current tab in mCurTabHandleCached before tearing down contextual content, and
 * restoreRibbonMenu reselects that cached tab afterwards. UpdateUIStyle pushes brushes built from
 * ZwWpfHelp colours into the ribbon's merged resource dictionaries and then into child elements
 * and related controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using ZwRibbonBase;

using ZwRibbonControls;
using ZwRibbonSupport;

using RaltaRen;

namespace RalreLix
{
    /// <summary>
    /// Implements both the ribbon menu interface and the element-tree interface: the tree
    /// operations forward to mElmData, and the ribbon operations treat those same children as tabs
    /// and look them up by index, key, name or handle.
    /// </summary>
    public class ZwRibbonMenu : IRibbonMenu, IWPFElement
    {
        //=============================================================
        //IWPFElement Members
        //=============================================================
        protected WpfElementData mElmData;
        /// <summary>
        /// Stores the identity, the fixed EnumRibbon control type, the parent and the framework
        /// element in one WpfElementData record; the tree members below read or change that single
        /// record, so no other field in this class duplicates that state.
        /// </summary>
        public ZwRibbonMenu(string uid,
                            IWPFElement parentElm,
                            System.Windows.FrameworkElement frameworkElm)
        {
            mElmData = new WpfElementData(uid,
                                          EnumControlType.EnumRibbon,
                                          parentElm,
                                          frameworkElm);
        }
        /// <summary>
        /// Uses an as-cast, so it yields null when the wrapped element is not a CuiRibbon;
        /// UpdateUIStyle, CurrentTab, hideRibbonMenu, minimizeRibbonMenu, restoreRibbonMenu and
        /// saveCurTab then skip their ribbon work instead of throwing.
        /// </summary>
        public ZwRibbonControls.CuiRibbon _ribbon
        {
            get
            {
                return mElmData.FrameworkElm as ZwRibbonControls.CuiRibbon;
            }
        }
        public System.Windows.FrameworkElement FrameworkElm
        {
            get { return mElmData.FrameworkElm; }
        }
        public EnumControlType ControlType
        {
            get { return mElmData.ControlType; }
        }
        public ICommand Command
        {
            get { return mElmData.Command; }
            set { mElmData.Command = value; }
        }

        public DGUpdateData UPDelegate
        {
            get
            {
                return null;
            }

            set
            {
                
            }
        }

        public string UID
        {
            get { return mElmData.UID; }
        }
        public IWPFElement Parent
        {
            get { return mElmData.Parent; }
        }
        //must use methods
        protected object mData;
        /// <summary>
        /// Handle of the tab that was selected before contextual content was torn down.
        /// hideRibbonMenu and the CurrentTab setter write it; hideRibbonContextTab,
        /// removeRibbonContextTab and restoreRibbonMenu read it to reselect a tab or to find the
        /// tab hosting merged groups. Zero means nothing is cached.
        /// </summary>
        protected int mCurTabHandleCached = 0;
        protected int mCurContextTabHandleCached = 0;
        protected bool mCurContextTabHandleValid = false;
        protected Dictionary<System.Windows.FrameworkElement, EvnoTec.Controls.ZwRibbon.RibbonGroup> mCmdList = new Dictionary<System.Windows.FrameworkElement, EvnoTec.Controls.ZwRibbon.RibbonGroup>();

        /// <summary>
        /// Exposes the cached handle so callers can read or replace it; writing through this
        /// property skips the visibility check that the CurrentTab setter applies before it caches
        /// a handle.
        /// </summary>
        public int CurTabHandleCached
        {
            get { return mCurTabHandleCached; ; }
            set { mCurTabHandleCached = value; }
        }

        public int CurContextTabHandleCached
        {
            get { return mCurContextTabHandleCached; }
            set { mCurContextTabHandleCached = value; }
        }

        public bool CurContextTabHandleValid
        {
            get { return mCurContextTabHandleValid; }
            set { mCurContextTabHandleValid = value; }
        }

        //=============================================================
        //IWPFElementMembers End
        //IRibbonElement
        //=============================================================
        public void RefreshData()
        {

        }

        /// <summary>
        /// Rebuilds the colour resources and then cascades. It updates the three merged
        /// dictionaries of the ribbon, then every child element, the quick access toolbar items,
        /// the application menu's own resources, the Recent and Open user controls and the
        /// title-bar buttons, and finally requests a redraw. It returns before any of this when
        /// ChildElements is null or the framework element is not a CuiRibbon. The method is
        /// virtual, so an override replaces the whole cascade unless it calls the base.
        /// </summary>
        public virtual void UpdateUIStyle()
        {
            if (ChildElements == null)
            {
                return;
            }
            if (_ribbon == null)
            {
                return;
            }
            // Dictionary styling is skipped when Resources holds two entries or fewer, which
            // leaves the existing brushes in place; the restyling of child elements and other
            // controls below still runs.
            if (_ribbon.Resources != null && _ribbon.Resources.Count > 2)
            {
                // Color.FromRgb sets alpha to 255, so each brush built in this block is fully
                // opaque whatever alpha the ZwWpfHelp colours carry; only their R, G and B bytes
                // are copied across.
                System.Windows.Media.SolidColorBrush scbLeft = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrLeft = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBkgColor.R, ZwWpfHelp.mRibbonMenuBkgColor.G, ZwWpfHelp.mRibbonMenuBkgColor.B);
                scbLeft.Color = clrLeft;
                // Whatever the variable names suggest, scbLeft holds the menu background colour
                // and scbTop the menu foreground colour; the keys they are stored under below,
                // RibbonBackground and RibbonForeground, decide where they show.
                System.Windows.Media.SolidColorBrush scbTop = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrTop = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B);
                scbTop.Color = clrTop;

                System.Windows.Media.SolidColorBrush scbRTFg = new System.Windows.Media.SolidColorBrush();
                scbRTFg.Color = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleForgColor.R, ZwWpfHelp.mRibbonTitleForgColor.G, ZwWpfHelp.mRibbonTitleForgColor.B);


                System.Windows.Media.SolidColorBrush scbRTBk = new System.Windows.Media.SolidColorBrush();
                scbRTBk.Color = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleBkgColor.R, ZwWpfHelp.mRibbonTitleBkgColor.G, ZwWpfHelp.mRibbonTitleBkgColor.B);
                


                System.Windows.Media.SolidColorBrush scbButtonBkgHover = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrButtonBkgHover = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuHoverHLBkgColor.R, ZwWpfHelp.mRibbonMenuHoverHLBkgColor.G, ZwWpfHelp.mRibbonMenuHoverHLBkgColor.B);
                scbButtonBkgHover.Color = clrButtonBkgHover;

                System.Windows.Media.SolidColorBrush scbButtonFgHover = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrButtonFgHover = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuHoverHLForgColor.R, ZwWpfHelp.mRibbonMenuHoverHLForgColor.G, ZwWpfHelp.mRibbonMenuHoverHLForgColor.B);
                scbButtonFgHover.Color = clrButtonFgHover;

                System.Windows.Media.SolidColorBrush scbButtonBkgSel = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrButtonBkgSel = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuSelectedBkgColor.R, ZwWpfHelp.mRibbonMenuSelectedBkgColor.G, ZwWpfHelp.mRibbonMenuSelectedBkgColor.B);
                scbButtonBkgSel.Color = clrButtonBkgSel;


                System.Windows.Media.SolidColorBrush scbSelFg = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrSelFg = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionForgSelectedColor.R, ZwWpfHelp.mRibbonTabCaptionForgSelectedColor.G, ZwWpfHelp.mRibbonTabCaptionForgSelectedColor.B);
                scbSelFg.Color = clrSelFg;

                System.Windows.Media.SolidColorBrush scbButtonBorder = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrButtonBorder = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBorderBkgColor.R, ZwWpfHelp.mRibbonMenuBorderBkgColor.G, ZwWpfHelp.mRibbonMenuBorderBkgColor.B);
                scbButtonBorder.Color = clrButtonBorder;


                System.Windows.Media.Color clrShadow = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBorderHoverHLBkgColor.R, ZwWpfHelp.mRibbonMenuBorderHoverHLBkgColor.G, ZwWpfHelp.mRibbonMenuBorderHoverHLBkgColor.B);
                System.Windows.Media.SolidColorBrush scbButtonBorderHover = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrButtonBorderHover = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBorderSelectedBkgColor.R, ZwWpfHelp.mRibbonMenuBorderSelectedBkgColor.G, ZwWpfHelp.mRibbonMenuBorderSelectedBkgColor.B);
                scbButtonBorderHover.Color = clrButtonBorderHover;




                // The application button and its main icon get separate brushes for the normal,
                // selected and hover states; they are stored under the RibbonApplicationMenu and
                // RibbonAppMainIcon keys in the third merged dictionary.
                System.Windows.Media.SolidColorBrush scbAppBtnBkg = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrAppBtnBkg = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonApplicationButtonBkgColor.R, ZwWpfHelp.mRibbonApplicationButtonBkgColor.G, ZwWpfHelp.mRibbonApplicationButtonBkgColor.B);
                scbAppBtnBkg.Color = clrAppBtnBkg;


                System.Windows.Media.SolidColorBrush scbAppBtnBorder = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrAppBtnBorder = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonApplicationButtonBorderBkgColor.R, ZwWpfHelp.mRibbonApplicationButtonBorderBkgColor.G, ZwWpfHelp.mRibbonApplicationButtonBorderBkgColor.B);
                scbAppBtnBorder.Color = clrAppBtnBorder;

                System.Windows.Media.SolidColorBrush scbAppMainIconBkg = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrAppMainIconBkg = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonAppIconBkgColor.R, ZwWpfHelp.mRibbonAppIconBkgColor.G, ZwWpfHelp.mRibbonAppIconBkgColor.B);
                scbAppMainIconBkg.Color = clrAppMainIconBkg;

                System.Windows.Media.SolidColorBrush scbAppMainIconBkgSel = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrAppMainIconBkgSel = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonAppIconBkgSelectColor.R, ZwWpfHelp.mRibbonAppIconBkgSelectColor.G, ZwWpfHelp.mRibbonAppIconBkgSelectColor.B);
                scbAppMainIconBkgSel.Color = clrAppMainIconBkgSel;

                System.Windows.Media.SolidColorBrush scbAppMainIconBkgHover = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrAppMainIconBkgHover = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonAppIconBkgHoverColor.R, ZwWpfHelp.mRibbonAppIconBkgHoverColor.G, ZwWpfHelp.mRibbonAppIconBkgHoverColor.B);
                scbAppMainIconBkgHover.Color = clrAppMainIconBkgHover;
                
                System.Windows.Media.SolidColorBrush scbAppMainIconBorderColor = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrAppMainIconBorderColor = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonAppIconBorderColor.R, ZwWpfHelp.mRibbonAppIconBorderColor.G, ZwWpfHelp.mRibbonAppIconBorderColor.B);
                scbAppMainIconBorderColor.Color = clrAppMainIconBorderColor;
                
                System.Windows.Media.SolidColorBrush scbButtonSelectedBkgColor = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrButtonSelectedBkgColor = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonSelectedBkgColor.R, ZwWpfHelp.mRibbonButtonSelectedBkgColor.G, ZwWpfHelp.mRibbonButtonSelectedBkgColor.B);
                scbButtonSelectedBkgColor.Color = clrButtonSelectedBkgColor;
              
                System.Windows.Media.SolidColorBrush scbScrollControlBkgColor = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrScrollControlBkgColor = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBkgGrayColor.R, ZwWpfHelp.mRibbonMenuBkgGrayColor.G, ZwWpfHelp.mRibbonMenuBkgGrayColor.B);
                scbScrollControlBkgColor.Color = clrScrollControlBkgColor;


                // The tooltip brushes reuse the menu background and foreground colours but are new
                // brush instances, so the second merged dictionary owns them independently of the
                // brushes placed in the third.
                System.Windows.Media.SolidColorBrush tooltipBackground = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrTooltipBackground = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBkgColor.R, ZwWpfHelp.mRibbonMenuBkgColor.G, ZwWpfHelp.mRibbonMenuBkgColor.B);
                tooltipBackground.Color = clrTooltipBackground;


                System.Windows.Media.SolidColorBrush tooltipForeground = new System.Windows.Media.SolidColorBrush();
                System.Windows.Media.Color clrTooltipForeground = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B);
                tooltipForeground.Color = clrTooltipForeground;


                System.Windows.Media.SolidColorBrush scbClctrlBg = new System.Windows.Media.SolidColorBrush();
                scbClctrlBg.Color = System.Windows.Media.Color.FromRgb((byte)255, 0, 0);
                

                // The steps below index MergedDictionaries at positions 0, 1 and 2, so the
                // ribbon's resources must carry at least three merged dictionaries in that order;
                // the indexer throws ArgumentOutOfRangeException otherwise. Dictionary 0 takes
                // tooltip settings, dictionary 1 tooltip brushes, and dictionary 2 everything
                // else.
                System.Windows.ResourceDictionary mainResDict = _ribbon.Resources.MergedDictionaries[0];
                if (mainResDict != null)
                {
                    // TOOLTIPSHOWDELAY is unboxed as short before widening to int, so the system
                    // variable must come back as a boxed short; a boxed int or a string would make
                    // the cast throw InvalidCastException. Example: a boxed short 500 is stored as
                    // the int 500. A null variable leaves the old delay.
                    object ttsd = ZwDocNet.GetSysVar("TOOLTIPSHOWDELAY");
                    if (ttsd != null)
                    {
                        mainResDict["ToolTipShowDelay"] = (int)(short)ttsd;
                    }
                    // TOOLTIPS maps 0 to ToolTipEnable false and any other value, such as 1 or 2,
                    // to true; the same boxed-short requirement applies, and a null variable
                    // leaves the previous setting unchanged.
                    object ttsd2 = ZwDocNet.GetSysVar("TOOLTIPS");
                    if (ttsd2 != null)
                    {
                        if ((short)ttsd2 == 0)
                        {
                            mainResDict["ToolTipEnable"] = false;
                        }
                        else
                        {
                            mainResDict["ToolTipEnable"] = true;
                        }
                    }
                }
                // Merged dictionary 1 receives only the two tooltip brushes; a null entry at that
                // position is skipped without error.
                System.Windows.ResourceDictionary resDicXBap = _ribbon.Resources.MergedDictionaries[1];
                if (resDicXBap != null)
                {
                    resDicXBap["RibbonToolTipBackground"] = tooltipBackground;
                    resDicXBap["RibbonToolTipForeground"] = tooltipForeground;
                }
                // Merged dictionary 2 receives all remaining keys. Each assignment replaces the
                // existing entry, so elements that reference these keys as DynamicResource pick up
                // the new value, while StaticResource references keep the value they first
                // resolved.
                System.Windows.ResourceDictionary resDicMain = _ribbon.Resources.MergedDictionaries[2];
                if (resDicMain != null)
                {
                    resDicMain["RibbonBackground"] = scbLeft;
                    resDicMain["RibbonForeground"] = scbTop;

                    // RibbonBorderBrush shares the very same brush instance as RibbonBackground,
                    // so the ribbon border takes the menu background colour.
                    resDicMain["RibbonBorderBrush"] = scbLeft;

                    // The tab header bar and the tab header background are built from the same
                    // caption colour but as separate brush instances.
                    resDicMain["RibbonTabHeaderBarBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBkgColor.R, ZwWpfHelp.mRibbonTabCaptionBkgColor.G, ZwWpfHelp.mRibbonTabCaptionBkgColor.B));
                    resDicMain["RibbonTitleBarBackground"] = scbRTBk;
                    resDicMain["RibbonTabHeaderBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBkgColor.R, ZwWpfHelp.mRibbonTabCaptionBkgColor.G, ZwWpfHelp.mRibbonTabCaptionBkgColor.B));
                    resDicMain["RibbonTabHeaderHoverBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBorderHoverColor.R, ZwWpfHelp.mRibbonTabCaptionBorderHoverColor.G, ZwWpfHelp.mRibbonTabCaptionBorderHoverColor.B));
                    resDicMain["RibbonTabHeaderSelectedBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBkgSelectColor.R, ZwWpfHelp.mRibbonTabCaptionBkgSelectColor.G, ZwWpfHelp.mRibbonTabCaptionBkgSelectColor.B));
                    resDicMain["RibbonTabHeaderSelectedBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBorderSelectColor.R, ZwWpfHelp.mRibbonTabCaptionBorderSelectColor.G, ZwWpfHelp.mRibbonTabCaptionBorderSelectColor.B));
                    resDicMain["RibbonTabHeaderForeground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionForgColor.R, ZwWpfHelp.mRibbonTabCaptionForgColor.G, ZwWpfHelp.mRibbonTabCaptionForgColor.B));
                    resDicMain["RibbonTabHeaderSelectedForeground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionForgSelectedColor.R, ZwWpfHelp.mRibbonTabCaptionForgSelectedColor.G, ZwWpfHelp.mRibbonTabCaptionForgSelectedColor.B));
                    resDicMain["RibbonTabHeaderBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBorderColor.R, ZwWpfHelp.mRibbonTabCaptionBorderColor.G, ZwWpfHelp.mRibbonTabCaptionBorderColor.B));
                    resDicMain["RibbonTabHeaderHoverBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBkgHoverColor.R, ZwWpfHelp.mRibbonTabCaptionBkgHoverColor.G, ZwWpfHelp.mRibbonTabCaptionBkgHoverColor.B));
                    // RibbonTabOuterLineStroke reuses the selected tab border colour and
                    // TabInnerBorderSelBrush reuses the hover background colour, so these lines
                    // follow those tab caption settings rather than having colours of their own.
                    resDicMain["RibbonTabOuterLineStroke"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBorderSelectColor.R, ZwWpfHelp.mRibbonTabCaptionBorderSelectColor.G, ZwWpfHelp.mRibbonTabCaptionBorderSelectColor.B));
                    resDicMain["TabInnerBorderSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabCaptionBkgHoverColor.R, ZwWpfHelp.mRibbonTabCaptionBkgHoverColor.G, ZwWpfHelp.mRibbonTabCaptionBkgHoverColor.B));
                    resDicMain["RibbonGroupBorderBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabPaneBkgColor.R, ZwWpfHelp.mRibbonTabPaneBkgColor.G, ZwWpfHelp.mRibbonTabPaneBkgColor.B));
                    resDicMain["RibbonGroupBorderSeperatorBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabPaneBorderColor.R, ZwWpfHelp.mRibbonTabPaneBorderColor.G, ZwWpfHelp.mRibbonTabPaneBorderColor.B));
                    resDicMain["RibbonGroupBorderLabelBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabColumnBottomBkgColor.R, ZwWpfHelp.mRibbonTabColumnBottomBkgColor.G, ZwWpfHelp.mRibbonTabColumnBottomBkgColor.B));
                    resDicMain["RibbonGroupBorderLabelBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabPaneBorderColor.R, ZwWpfHelp.mRibbonTabPaneBorderColor.G, ZwWpfHelp.mRibbonTabPaneBorderColor.B));
                    resDicMain["RibbonGroupBorderLabelSeperatorBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabColumnBottomBorderColor.R, ZwWpfHelp.mRibbonTabColumnBottomBorderColor.G, ZwWpfHelp.mRibbonTabColumnBottomBorderColor.B));
                    resDicMain["RibbonGroupForeground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTabPaneForgColor.R, ZwWpfHelp.mRibbonTabPaneForgColor.G, ZwWpfHelp.mRibbonTabPaneForgColor.B));

                    resDicMain["RibbonApplicationMenuBackground"] = scbAppBtnBkg;
                    resDicMain["RibbonApplicationMenuBorderBrush"] = scbAppBtnBorder;
                    resDicMain["RibbonAppMainIconBackground"] = scbAppMainIconBkg;
                    resDicMain["RibbonAppMainIconBackgroundSel"] = scbAppMainIconBkgSel;
                    resDicMain["RibbonAppMainIconBackgroundHover"] = scbAppMainIconBkgHover;
                    resDicMain["RibbonAppMainIconBorderBrush"] = scbAppMainIconBorderColor;
                    // Pressed and checked buttons use the same select colour, each as its own
                    // brush; hover gets separate border and background colours.
                    resDicMain["RibbonButtonHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonPaneIconBtnBorderHoverColor.R, ZwWpfHelp.mRibbonPaneIconBtnBorderHoverColor.G, ZwWpfHelp.mRibbonPaneIconBtnBorderHoverColor.B));
                    resDicMain["RibbonButtonHoverBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonPaneIconBtnBkgHoverColor.R, ZwWpfHelp.mRibbonPaneIconBtnBkgHoverColor.G, ZwWpfHelp.mRibbonPaneIconBtnBkgHoverColor.B));
                    resDicMain["RibbonButtonDownBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonPaneIconBtnBkgSelectColor.R, ZwWpfHelp.mRibbonPaneIconBtnBkgSelectColor.G, ZwWpfHelp.mRibbonPaneIconBtnBkgSelectColor.B));
                    resDicMain["RibbonButtonCheckedBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonPaneIconBtnBkgSelectColor.R, ZwWpfHelp.mRibbonPaneIconBtnBkgSelectColor.G, ZwWpfHelp.mRibbonPaneIconBtnBkgSelectColor.B));
                    resDicMain["RibbonButtonNormalBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonPaneIconBtnBkgColor.R, ZwWpfHelp.mRibbonPaneIconBtnBkgColor.G, ZwWpfHelp.mRibbonPaneIconBtnBkgColor.B));
                    // The minimize and maximize buttons take the title MinMax colours;
                    // SysButtonHighlightBorder and SysButtonHoverHighlightBorder both use the
                    // hover border colour. Of the close button, only the hover and pressed
                    // backgrounds get their own colours here.
                    resDicMain["SysButtonNormalBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleMinMaxBtnBkgColor.R, ZwWpfHelp.mRibbonTitleMinMaxBtnBkgColor.G, ZwWpfHelp.mRibbonTitleMinMaxBtnBkgColor.B));
                    resDicMain["SysButtonDownBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleMinMaxBtnBkgSelectColor.R, ZwWpfHelp.mRibbonTitleMinMaxBtnBkgSelectColor.G, ZwWpfHelp.mRibbonTitleMinMaxBtnBkgSelectColor.B));
                    resDicMain["SysButtonHoverBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleMinMaxBtnBkgHoverColor.R, ZwWpfHelp.mRibbonTitleMinMaxBtnBkgHoverColor.G, ZwWpfHelp.mRibbonTitleMinMaxBtnBkgHoverColor.B));
                    resDicMain["SysButtonDownBorder"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleMinMaxBtnBorderSelectColor.R, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderSelectColor.G, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderSelectColor.B));
                    resDicMain["SysButtonHighlightBorder"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleMinMaxBtnBorderHoverColor.R, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderHoverColor.G, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderHoverColor.B));
                    resDicMain["SysButtonHoverHighlightBorder"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleMinMaxBtnBorderHoverColor.R, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderHoverColor.G, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderHoverColor.B));
                    resDicMain["SysButtonNormalBorder"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleMinMaxBtnBorderColor.R, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderColor.G, ZwWpfHelp.mRibbonTitleMinMaxBtnBorderColor.B));
                    resDicMain["CloseButtonHoverBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleCloseBtnBkgHoverColor.R, ZwWpfHelp.mRibbonTitleCloseBtnBkgHoverColor.G, ZwWpfHelp.mRibbonTitleCloseBtnBkgHoverColor.B));
                    resDicMain["CloseButtonDownBackground"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTitleCloseBtnBkgSelectColor.R, ZwWpfHelp.mRibbonTitleCloseBtnBkgSelectColor.G, ZwWpfHelp.mRibbonTitleCloseBtnBkgSelectColor.B)); 
                    resDicMain["RibbonTitleBarForeground"] = scbRTFg;
              
                    // ShadowBrush receives clrShadow, a Color struct built from the border hover
                    // colour, rather than a brush, so whatever reads this key gets a Color value.
                    resDicMain["ShadowBrush"] = clrShadow;
                    resDicMain["EditCtrlForegBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonEditCtrlForgColor.R, ZwWpfHelp.mRibbonEditCtrlForgColor.G, ZwWpfHelp.mRibbonEditCtrlForgColor.B));
                    resDicMain["EditCtrlBkgBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonEditCtrlBkgColor.R, ZwWpfHelp.mRibbonEditCtrlBkgColor.G, ZwWpfHelp.mRibbonEditCtrlBkgColor.B));
                    resDicMain["EditCtrlBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonEditCtrlBorderColor.R, ZwWpfHelp.mRibbonEditCtrlBorderColor.G, ZwWpfHelp.mRibbonEditCtrlBorderColor.B));
                    resDicMain["EditCtrlBorderHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonEditCtrlBorderHoverColor.R, ZwWpfHelp.mRibbonEditCtrlBorderHoverColor.G, ZwWpfHelp.mRibbonEditCtrlBorderHoverColor.B));
                    resDicMain["EditCtrlBorderSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonEditCtrlBorderSelectColor.R, ZwWpfHelp.mRibbonEditCtrlBorderSelectColor.G, ZwWpfHelp.mRibbonEditCtrlBorderSelectColor.B));
                    resDicMain["ListCtrlForegBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlForgColor.R, ZwWpfHelp.mRibbonListCtrlForgColor.G, ZwWpfHelp.mRibbonListCtrlForgColor.B));
                    resDicMain["ListCtrlBkgBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBkgColor.R, ZwWpfHelp.mRibbonListCtrlBkgColor.G, ZwWpfHelp.mRibbonListCtrlBkgColor.B));
                    resDicMain["ListCtrlBkgHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBkgHoverColor.R, ZwWpfHelp.mRibbonListCtrlBkgHoverColor.G, ZwWpfHelp.mRibbonListCtrlBkgHoverColor.B));
                    resDicMain["ListCtrlBkgSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBkgSelectColor.R, ZwWpfHelp.mRibbonListCtrlBkgSelectColor.G, ZwWpfHelp.mRibbonListCtrlBkgSelectColor.B));
                    resDicMain["ListCtrlBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBorderColor.R, ZwWpfHelp.mRibbonListCtrlBorderColor.G, ZwWpfHelp.mRibbonListCtrlBorderColor.B));
                    resDicMain["ListCtrlBorderHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBorderHoverColor.R, ZwWpfHelp.mRibbonListCtrlBorderHoverColor.G, ZwWpfHelp.mRibbonListCtrlBorderHoverColor.B));
                    resDicMain["ListCtrlBorderSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBorderSelectColor.R, ZwWpfHelp.mRibbonListCtrlBorderSelectColor.G, ZwWpfHelp.mRibbonListCtrlBorderSelectColor.B));
                    // Keys ending in Color hold Color structs rather than brushes, for resources
                    // that need a colour value; each carries the same RGB as its brush twin above.
                    resDicMain["ListCtrlBkgColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBkgColor.R, ZwWpfHelp.mRibbonListCtrlBkgColor.G, ZwWpfHelp.mRibbonListCtrlBkgColor.B);
                    resDicMain["ListCtrlBorderColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBorderColor.R, ZwWpfHelp.mRibbonListCtrlBorderColor.G, ZwWpfHelp.mRibbonListCtrlBorderColor.B);
                    resDicMain["ListItemForegBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemForgColor.R, ZwWpfHelp.mRibbonListCtrlItemForgColor.G, ZwWpfHelp.mRibbonListCtrlItemForgColor.B));
                    resDicMain["ListItemBkgBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgColor.B));
                    resDicMain["ListItemBkgHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.B));
                    resDicMain["ListItemBkgSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.B));
                    resDicMain["ListItemBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBorderColor.R, ZwWpfHelp.mRibbonListCtrlItemBorderColor.G, ZwWpfHelp.mRibbonListCtrlItemBorderColor.B));
                    resDicMain["ListItemBorderHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.B));
                    resDicMain["ListItemBorderSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBorderSelectColor.R, ZwWpfHelp.mRibbonListCtrlItemBorderSelectColor.G, ZwWpfHelp.mRibbonListCtrlItemBorderSelectColor.B));
                    resDicMain["ComboCtrlForegBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrForgColor.R, ZwWpfHelp.mRibbonComboCtrForgColor.G, ZwWpfHelp.mRibbonComboCtrForgColor.B));
                    resDicMain["ComboCtrlBkgBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBkgColor.R, ZwWpfHelp.mRibbonComboCtrBkgColor.G, ZwWpfHelp.mRibbonComboCtrBkgColor.B));
                    resDicMain["ComboCtrlBkgHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBkgHoverColor.R, ZwWpfHelp.mRibbonComboCtrBkgHoverColor.G, ZwWpfHelp.mRibbonComboCtrBkgHoverColor.B));
                    resDicMain["ComboCtrlBkgSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBkgSelectColor.R, ZwWpfHelp.mRibbonComboCtrBkgSelectColor.G, ZwWpfHelp.mRibbonComboCtrBkgSelectColor.B));
                    resDicMain["ComboCtrlBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBorderColor.R, ZwWpfHelp.mRibbonComboCtrBorderColor.G, ZwWpfHelp.mRibbonComboCtrBorderColor.B));
                    resDicMain["ComboCtrlBorderHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBorderHoverColor.R, ZwWpfHelp.mRibbonComboCtrBorderHoverColor.G, ZwWpfHelp.mRibbonComboCtrBorderHoverColor.B));
                    resDicMain["ComboCtrlBorderSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBorderSelectColor.R, ZwWpfHelp.mRibbonComboCtrBorderSelectColor.G, ZwWpfHelp.mRibbonComboCtrBorderSelectColor.B));
                    resDicMain["ComboItemForegBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemForgColor.R, ZwWpfHelp.mRibbonComboItemForgColor.G, ZwWpfHelp.mRibbonComboItemForgColor.B));
                    resDicMain["ComboItemBkgBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBkgColor.R, ZwWpfHelp.mRibbonComboItemBkgColor.G, ZwWpfHelp.mRibbonComboItemBkgColor.B));
                    resDicMain["ComboItemBkgHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBkgHoverColor.R, ZwWpfHelp.mRibbonComboItemBkgHoverColor.G, ZwWpfHelp.mRibbonComboItemBkgHoverColor.B));
                    resDicMain["ComboItemBkgSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBkgSelectColor.R, ZwWpfHelp.mRibbonComboItemBkgSelectColor.G, ZwWpfHelp.mRibbonComboItemBkgSelectColor.B));
                    resDicMain["ComboItemBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBorderColor.R, ZwWpfHelp.mRibbonComboItemBorderColor.G, ZwWpfHelp.mRibbonComboItemBorderColor.B));
                    resDicMain["ComboItemBorderHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBorderHoverColor.R, ZwWpfHelp.mRibbonComboItemBorderHoverColor.G, ZwWpfHelp.mRibbonComboItemBorderHoverColor.B));
                    resDicMain["ComboItemBorderSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBorderSelectColor.R, ZwWpfHelp.mRibbonComboItemBorderSelectColor.G, ZwWpfHelp.mRibbonComboItemBorderSelectColor.B));
                    

                    // The Color versions of the combo and list keys mirror the brush keys above
                    // with the same RGB; ListCtrlBorderColor and ListCtrlBkgColor are written a
                    // second time with identical values.
                    resDicMain["ComboCtrlBkgColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBkgColor.R, ZwWpfHelp.mRibbonComboCtrBkgColor.G, ZwWpfHelp.mRibbonComboCtrBkgColor.B);
                    resDicMain["ComboCtrlBorderColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBorderColor.R, ZwWpfHelp.mRibbonComboCtrBorderColor.G, ZwWpfHelp.mRibbonComboCtrBorderColor.B);
                    resDicMain["ComboCtrlBorderHoverColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrBorderHoverColor.R, ZwWpfHelp.mRibbonComboCtrBorderHoverColor.G, ZwWpfHelp.mRibbonComboCtrBorderHoverColor.B);
                    resDicMain["ComboCtrlForegColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboCtrForgColor.R, ZwWpfHelp.mRibbonComboCtrForgColor.G, ZwWpfHelp.mRibbonComboCtrForgColor.B);
                    resDicMain["ComboItemBkgColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBkgColor.R, ZwWpfHelp.mRibbonComboItemBkgColor.G, ZwWpfHelp.mRibbonComboItemBkgColor.B);
                    resDicMain["ComboItemBorderColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBorderColor.R, ZwWpfHelp.mRibbonComboItemBorderColor.G, ZwWpfHelp.mRibbonComboItemBorderColor.B);
                    resDicMain["ComboItemBorderHoverColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemBorderHoverColor.R, ZwWpfHelp.mRibbonComboItemBorderHoverColor.G, ZwWpfHelp.mRibbonComboItemBorderHoverColor.B);
                    resDicMain["ComboItemForegColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboItemForgColor.R, ZwWpfHelp.mRibbonComboItemForgColor.G, ZwWpfHelp.mRibbonComboItemForgColor.B);
                    resDicMain["ListItemBorderColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBorderColor.R, ZwWpfHelp.mRibbonListCtrlItemBorderColor.G, ZwWpfHelp.mRibbonListCtrlItemBorderColor.B);
                    resDicMain["ListCtrlBorderColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBorderColor.R, ZwWpfHelp.mRibbonListCtrlBorderColor.G, ZwWpfHelp.mRibbonListCtrlBorderColor.B);
                    resDicMain["ListCtrlBkgColor"] = System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlBkgColor.R, ZwWpfHelp.mRibbonListCtrlBkgColor.G, ZwWpfHelp.mRibbonListCtrlBkgColor.B);

                    // The scroll slider background uses the gray menu colour, while its border
                    // takes the button border colour instead.
                    resDicMain["ScrollSliderBkgBrush"] = scbScrollControlBkgColor;
                    resDicMain["ScrollSliderBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonBorderBkgColor.R, ZwWpfHelp.mRibbonButtonBorderBkgColor.G, ZwWpfHelp.mRibbonButtonBorderBkgColor.B));
                    resDicMain["ComboDropDownForegBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboDropDownForgColor.R, ZwWpfHelp.mRibbonComboDropDownForgColor.G, ZwWpfHelp.mRibbonComboDropDownForgColor.B));
                    resDicMain["ComboDropDownBkgBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboDropDownBkgColor.R, ZwWpfHelp.mRibbonComboDropDownBkgColor.G, ZwWpfHelp.mRibbonComboDropDownBkgColor.B));
                    resDicMain["ComboDropDownBkgHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboDropDownBkgHoverColor.R, ZwWpfHelp.mRibbonComboDropDownBkgHoverColor.G, ZwWpfHelp.mRibbonComboDropDownBkgHoverColor.B));
                    resDicMain["ComboDropDownBkgSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboDropDownBkgSelectColor.R, ZwWpfHelp.mRibbonComboDropDownBkgSelectColor.G, ZwWpfHelp.mRibbonComboDropDownBkgSelectColor.B));
                    resDicMain["ComboDropDownBorderBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboDropDownBorderColor.R, ZwWpfHelp.mRibbonComboDropDownBorderColor.G, ZwWpfHelp.mRibbonComboDropDownBorderColor.B));
                    resDicMain["ComboDropDownBorderHoverBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboDropDownBorderHoverColor.R, ZwWpfHelp.mRibbonComboDropDownBorderHoverColor.G, ZwWpfHelp.mRibbonComboDropDownBorderHoverColor.B));
                    resDicMain["ComboDropDownBorderSelBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonComboDropDownBorderSelectColor.R, ZwWpfHelp.mRibbonComboDropDownBorderSelectColor.G, ZwWpfHelp.mRibbonComboDropDownBorderSelectColor.B));
                    resDicMain["TextBoxDisableBkgBrush"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonTextboxDisableBkgColor.R, ZwWpfHelp.mRibbonTextboxDisableBkgColor.G, ZwWpfHelp.mRibbonTextboxDisableBkgColor.B));
                }
            }

            
            // Child elements are restyled after the dictionaries are rewritten, so any lookup they
            // make in the ribbon resources finds the new brushes; null entries in the child list
            // are skipped.
            foreach (IWPFElement subElm in ChildElements)
            {
                if (subElm != null)
                {
                    subElm.UpdateUIStyle();
                }
            }
            if (_ribbon != null)
            {

                if (_ribbon._ribbon != null)
                {

                    EvnoTec.Controls.ZwRibbon.Ribbon ribbon = _ribbon._ribbon;
                    if (ribbon != null)
                    {
                        if (ribbon.QuickAccessToolBar != null)
                        {
                            // Quick access toolbar items are restyled through the ZwWpfElement
                            // held in each item's Tag, and items with any other Tag are left as
                            // they are. The foreach casts each item to FrameworkElement, so the
                            // toolbar must hold only framework elements.
                            foreach (System.Windows.FrameworkElement form in (IEnumerable)ribbon.QuickAccessToolBar.Items)
                            {
                                if (form != null)
                                {
                                    ZwWpfElement zwEle = form.Tag as ZwWpfElement;
                                    if (zwEle != null)
                                    {
                                        zwEle.UpdateUIStyle();
                                    }
                                }
                            }
                        }
                        // The application menu keeps its own resource entries, set directly on it
                        // rather than through the ribbon's merged dictionaries.
                        // ControlBackgroundColor and CustomControlBackgroundColorBrush both get
                        // the button background colour, as separate brushes.
                        if (ribbon.ApplicationMenu != null)
                        {

                            System.Windows.Media.SolidColorBrush scbItemSelectBake = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.B));
                            ribbon.ApplicationMenu.Resources["ItemSelected"] = scbItemSelectBake;
                            System.Windows.Media.SolidColorBrush scbBakeGround = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.B));
                            ribbon.ApplicationMenu.Resources["ItemMouseOver"] = scbBakeGround;
                            System.Windows.Media.SolidColorBrush scbBordColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.R, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.G, ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.B));
                            ribbon.ApplicationMenu.Resources["ItemMouseOverBorder"] = scbBordColor;
                            System.Windows.Media.SolidColorBrush scbMenu = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuBkgColor.R, ZwWpfHelp.mRibbonMenuBkgColor.G, ZwWpfHelp.mRibbonMenuBkgColor.B));
                            ribbon.ApplicationMenu.Resources["RibbonBackground"] = scbMenu;
                            System.Windows.Media.SolidColorBrush scbBtnBk = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonBkgColor.R, ZwWpfHelp.mRibbonButtonBkgColor.G, ZwWpfHelp.mRibbonButtonBkgColor.B));
                            ribbon.ApplicationMenu.Resources["ControlBackgroundColor"] = scbBtnBk;
                            System.Windows.Media.SolidColorBrush scbCustomBtnColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonBkgColor.R, ZwWpfHelp.mRibbonButtonBkgColor.G, ZwWpfHelp.mRibbonButtonBkgColor.B));
                            ribbon.ApplicationMenu.Resources["CustomControlBackgroundColorBrush"] = scbCustomBtnColor;
                        }
                    }
                }
            }

            // The Recent and Open user controls and the title-bar buttons live in static fields of
            // ZwUCHelp, outside this element tree, so they are restyled explicitly; each is
            // skipped when null or, for the user controls, when it is not of the expected type.
            if (ZwUCHelp.UserRecent != null)
            {

                ZwUCRecent pUCRecent = ZwUCHelp.UserRecent as ZwUCRecent;
                if (pUCRecent != null)
                {
                    pUCRecent.UpdateUIStyle();
                }
            }
            if (ZwUCHelp.UserOpen != null)
            {

                ZwUCOpen pUCOpen = ZwUCHelp.UserOpen as ZwUCOpen;
                if (pUCOpen != null)
                {
                    pUCOpen.UpdateUIStyle();
                }
            }

            // The close, collapse, system menu and skin buttons all take the menu foreground
            // colour, each as its own brush instance.
            if (ZwUCHelp.m_pCloseButton != null)
            {
                ZwUCHelp.m_pCloseButton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B));
            }
            if (ZwUCHelp.m_pCollapsedBtn != null)
            {
                ZwUCHelp. m_pCollapsedBtn.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B));
            }
            if (ZwUCHelp.m_SysMenuBtn != null)
            {
                ZwUCHelp.m_SysMenuBtn.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B));
            }
            if (ZwUCHelp.m_pSkinButton != null)
            {
                ZwUCHelp.m_pSkinButton.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B));
            }

            // FrameworkElm is non-null here because the method returned earlier when _ribbon was
            // null; InvalidateVisual asks WPF to render the ribbon again after the resource swap.
            FrameworkElm.InvalidateVisual();
        }
        //=============================================================
        //IWPFElement Members
        //=============================================================
        public object Data
        {
            // Data is expected to hold the customization Database. The contextual-tab lookups cast
            // it with as Database and return 0, false or null when it is null or of another type.
            get { return mData; }
            set { mData = value; }
        }
        /// <summary>
        /// Tabs are children: AddTab, the RemoveTab methods, Tabs and TabCounts all work on this
        /// same mElmData collection, so a child added here counts as a tab.
        /// </summary>
        public IWPFElement AddChildElement(IWPFElement child)
        {
            return mElmData.AddChildElement(child);
        }
        /// <summary>
        /// Keyed lookup that GetTabByID also uses; how MyDictionaryKey values are matched is
        /// decided by WpfElementData.
        /// </summary>
        public IWPFElement GetChildElement(MyDictionaryKey myKey)
        {
            return mElmData.GetChildElement(myKey);
        }
        public IWPFElement RemoveChildElement(MyDictionaryKey myKey)
        {
            return mElmData.RemoveChildElement(myKey);
        }
        /// <summary>
        /// Removal by element, used by RemoveTabByIndex and RemoveTabByName once their lookup has
        /// resolved which element to remove.
        /// </summary>
        public IWPFElement RemoveChildElement(IWPFElement wpfElm)
        {
            return mElmData.RemoveChildElement(wpfElm);
        }
        public void ClearAllChildElement()
        {
            mElmData.ClearAllChildElement();
        }
        public IEnumerable ChildElements
        {
            get { return mElmData.ChildElements; }
        }
        public int NumbOfChildren
        {
            get { return mElmData.NumbOfChildren; }
        }
        //=============================================================
        //IWPFElementMembers End
        //=============================================================
        //IRibbonMenu Members
        //=============================================================
        //property
        public int TabCounts
        {
            // Counts every child element, including any that are not ZwRibbonTabSource, so the
            // name and handle lookups may examine fewer items than this total.
            get
            {
                return NumbOfChildren;
            }
        }
        /// <summary>
        /// Returns null for a menu with no parent instead of throwing.
        /// </summary>
        public System.Windows.FrameworkElement ParentFrameworkElm
        {
            get
            {
                if (Parent == null)
                {
                    return null;
                }
                return Parent.FrameworkElm;
            }
        }
        /// <summary>
        /// Walks the child enumeration, skips nIndex items and returns the next one. Example: with
        /// four tabs and nIndex 2 it skips the first two and returns the third. Negative indexes
        /// and indexes equal to or above TabCounts return null before the walk, and the order is
        /// the order ChildElements enumerates.
        /// </summary>
        public IWPFElement GetTabByIndex(int nIndex)
        {
            if (nIndex < 0 || nIndex >= TabCounts)
            {
                return null;
            }
            int nCount = 0;
            IWPFElement foundValue = null;
            foreach (IWPFElement iwi in mElmData.ChildElements)
            {
                if (nCount < nIndex)
                {
                    nCount++;
                    continue;
                }
                else
                {
                    foundValue = iwi;
                    break;
                }
            }
            return foundValue;
        }
        public IWPFElement GetTabByID(MyDictionaryKey myKey)
        {
            return mElmData.GetChildElement(myKey);
        }
        /// <summary>
        /// Returns the first ZwRibbonTabSource whose TabName matches with a current-culture,
        /// case-insensitive comparison, so Home and HOME find the same tab; children of other types
        /// are skipped, and no match gives null.
        /// </summary>
        public IWPFElement GetTabByName(string lName)
        {
            foreach (IWPFElement iwi in mElmData.ChildElements)
            {
                if (iwi != null)
                {
                    if (iwi is ZwRibbonTabSource)
                    {
                        ZwRibbonTabSource tab = (ZwRibbonTabSource)iwi;
                        if (tab.TabName.Equals(lName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            return tab;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// AddTab accepts any element, but only ZwRibbonTabSource children take part in the name
        /// and handle lookups.
        /// </summary>
        public IWPFElement AddTab(IWPFElement tabElm)
        {
            return AddChildElement(tabElm);
        }
        /// <summary>
        /// Resolves the tab first and then removes that element, returning it; an out-of-range
        /// index returns null and removes nothing.
        /// </summary>
        public IWPFElement RemoveTabByIndex(int nIndex)
        {
            IWPFElement rmv = GetTabByIndex(nIndex);
            if (rmv != null)
            {
                RemoveChildElement(rmv);
            }
            return rmv;
        }
        public IWPFElement RemoveTabByID(MyDictionaryKey myKey)
        {
            return RemoveChildElement(myKey);
        }
        /// <summary>
        /// Only the first name match is removed; later tabs with the same name stay.
        /// </summary>
        public IWPFElement RemoveTabByName(string lName)
        {
            IWPFElement rmv = GetTabByName(lName);
            if (rmv != null)
            {
                RemoveChildElement(rmv);
            }
            return rmv;
        }
        public IWPFElement RemoveTab(IWPFElement tabElm)
        {
            return RemoveChildElement(tabElm);
        }
        /// <summary>
        /// Tabs is the same enumeration as ChildElements; the handle methods below iterate it and
        /// inspect only its ZwRibbonTabSource entries.
        /// </summary>
        public IEnumerable Tabs
        {
            get { return mElmData.ChildElements; }
        }

        /// <summary>
        /// The context menu is stored in mElmData with the rest of the element state; this class
        /// only passes it through.
        /// </summary>
        public System.Windows.Controls.MenuItem ContextMenu
        {
            get
            {
                return mElmData.ContextMenu;
            }

            set
            {
                mElmData.ContextMenu = value;
            }
        }

        /// <summary>
        /// Searches depth-first for the first usable image. Containers (RibbonGroup items,
        /// StackPanel and Grid children, split-button items) recurse into their children in order
        /// and stop at the first non-null result; leaf controls yield their own image. Unrecognised
        /// element types and null yield null. The method is static and reads nothing from a menu
        /// instance.
        /// </summary>
        public static System.Windows.Media.ImageSource GetIconFromFirstItem(System.Windows.FrameworkElement element)
        {
            System.Windows.Media.ImageSource retVal = null;
            if (element is EvnoTec.Controls.ZwRibbon.RibbonGroup)
            {
                // Each container branch casts its items or children to FrameworkElement in the
                // foreach, so those collections are expected to hold framework elements only.
                var elms = (element as EvnoTec.Controls.ZwRibbon.RibbonGroup).Items;
                foreach (System.Windows.FrameworkElement ele in elms)
                {
                    retVal = GetIconFromFirstItem(ele);
                    if (retVal != null)
                    {
                        break;
                    }
                }
            }
            else if (element is System.Windows.Controls.StackPanel)
            {
                var childrens = (element as System.Windows.Controls.StackPanel).Children;
                foreach (System.Windows.FrameworkElement ele in childrens)
                {
                    retVal = GetIconFromFirstItem(ele);
                    if (retVal != null)
                    {
                        break;
                    }
                }
            }
            else if (element is EvnoTec.Controls.ZwRibbon.RibbonSplitButton)
            {
                // A split button's own large image wins; its drop-down items are searched only
                // when it has none.
                if ((element as EvnoTec.Controls.ZwRibbon.RibbonSplitButton).LargeImageSource != null)
                {
                    retVal = (element as EvnoTec.Controls.ZwRibbon.RibbonSplitButton).LargeImageSource;
                }
                else
                {
                    var elms = (element as EvnoTec.Controls.ZwRibbon.RibbonSplitButton).Items;
                    foreach (System.Windows.FrameworkElement ele in elms)
                    {
                        retVal = GetIconFromFirstItem(ele);
                        if (retVal != null)
                        {
                            break;
                        }
                    }
                }
            }
            else if (element is EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem)
            {
                // Application menu items offer only ImageSource; a null here makes the parent
                // container move on to the next sibling.
                retVal = (element as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ImageSource;
            }
            else if (element is EvnoTec.Controls.ZwRibbon.RibbonButton)
            {
                // A plain RibbonButton without a large image reloads its command's
                // SmallCommandImage at 32 by 32 through UiCreatorResUtil. The database and cuix
                // path come from the button's CuiObject when the Tag's Data is one; otherwise db
                // stays null and the path empty.
                retVal = (element as EvnoTec.Controls.ZwRibbon.RibbonButton).LargeImageSource;
                if (retVal == null)
                {
                    var cui = (element as EvnoTec.Controls.ZwRibbon.RibbonButton).Tag as ZwWpfElement;
                    if (cui != null)
                    {
                        var iCammand = cui.Command;
                        if (iCammand != null)
                        {
                            string strIconFileName = iCammand.SmallCommandImage;
                            Database db = null;
                            string strWorkPath = String.Empty;
                            if (cui.Data != null)
                            {
                                CuiObject cuiObj = cui.Data as CuiObject;
                                if (cuiObj != null)
                                {
                                    db = cuiObj.Database;
                                }
                                if (db != null)
                                {
                                    strWorkPath = cuiObj.Database.CuixFilePathName;
                                }
                            }
                            // A null load result leaves retVal null, so the caller keeps searching
                            // the remaining siblings.
                            object wpfImag = UiCreatorResUtil.GetImageFromFile(db, strWorkPath, strIconFileName, new System.Drawing.Size(32, 32));
                            if (wpfImag != null)
                            {
                                retVal = wpfImag as System.Windows.Media.ImageSource;
                            }
                        }
                    }
                }
            }
            else if (element is System.Windows.Controls.Grid)
            {
                // Grid children are searched like StackPanel children, in child order.
                var elms = (element as System.Windows.Controls.Grid).Children;
                foreach (System.Windows.FrameworkElement ele in elms)
                {
                    retVal = GetIconFromFirstItem(ele);
                    if (retVal != null)
                    {
                        break;
                    }
                }
            }
            else if (element is System.Windows.Controls.Image)
            {
                // An Image whose source is 16 high, whose source string lacks ZWRIBBON_16_ and
                // whose Tag is a string is reloaded at 32 by 32 from that string and returned at
                // once. In every other case, or when the reload yields null, the existing Source
                // is returned.
                System.Windows.Media.ImageSource imgSrc = (element as System.Windows.Controls.Image).Source;
                if (imgSrc != null)
                {
                    if (!imgSrc.ToString().Contains("ZWRIBBON_16_") && imgSrc.Height == 16 && element.Tag is string)
                    {
                        Database db = null;
                        string strWorkPath = String.Empty;
                        var wpfEle = element.Tag as ZwWpfElement;
                        if (wpfEle != null && wpfEle.Data != null)
                        {
                            CuiObject cuiObj = wpfEle.Data as CuiObject;
                            if (cuiObj != null)
                            {
                                db = cuiObj.Database;
                            }
                            if (db != null)
                            {
                                strWorkPath = cuiObj.Database.CuixFilePathName;
                            }
                        }
                        var img = UiCreatorResUtil.GetImageFromFile(db, strWorkPath, element.Tag.ToString(), new System.Drawing.Size(32, 32));
                        if (img != null)
                        {
                            retVal = img as System.Windows.Media.ImageSource;
                            return retVal;
                        }
                    }
                    retVal = (element as System.Windows.Controls.Image).Source;
                }

            }

            else if (element is EvnoTec.Controls.ZwRibbon.RibbonToggleButton)
            {
                // A toggle button only offers its large image; a null result lets the search
                // continue.
                retVal = (element as EvnoTec.Controls.ZwRibbon.RibbonToggleButton).LargeImageSource;
            }

            return retVal;
        }

        /// <summary>
        /// A tab handle is the hash code of the tab's Data object. 0 comes back when there are no
        /// tabs, no tab has that display name, the match is not a ZwRibbonTabSource, or it has no
        /// Data, and the methods below treat 0 as no tab.
        /// </summary>
        public int getTabHandle(string tabDisplayName)
        {
            if (Tabs == null || TabCounts == 0)
            {
                return 0;
            }

            IWPFElement wpfElm = GetTabByName(tabDisplayName);
            if (wpfElm == null)
            {
                return 0;
            }
            ZwRibbonTabSource rts = wpfElm as ZwRibbonTabSource;
            if (rts == null)
            {
                return 0;
            }
            if (rts.Data == null)
            {
                return 0;
            }
            // The same Data.GetHashCode rule is used by hasTabHandle, getTabByHandle and the
            // CurrentTab setter, so a handle from here can be passed to any of them.
            return rts.Data.GetHashCode();
        }
        /// <summary>
        /// Translates a contextual state into selector rule names: the Ac-prefixed rule is tried
        /// first, and the Zw-prefixed one only when that yields 0. Example: EnumHatchGradientSel
        /// looks up AcHatchSelected, then ZwHatchSelected. Enum values without a case leave both
        /// names empty and return 0 without touching the database.
        /// </summary>
        public int getTabHandle(RibbonContextTab rct)
        {
            int tabHandle = 0;
            string strContextualTabGroupName = string.Empty;
            string strOldCntxTabName = string.Empty;
            switch (rct)
            {
                case RibbonContextTab.EnumXrefMenuBrowser:
                    strContextualTabGroupName = "AcXrefSelected";
                    strOldCntxTabName = "ZwXrefSelected";
                    break;
                case RibbonContextTab.EnumTableCellMenubrowser:
                    strContextualTabGroupName = "AcTableCellSelected";
                    strOldCntxTabName = "ZwTableCellSelected";
                    break;
                case RibbonContextTab.EnumRefEditMenuBrowser:
                    strContextualTabGroupName = "AcRefEditInProgress";
                    strOldCntxTabName = "ZwRefEditInProgress";
                    break;
                case RibbonContextTab.EnumTextEditorMenuBrowser:
                    strContextualTabGroupName = "AcTextEditorInProgress";
                    strOldCntxTabName = "ZwTextEditorInProgress";
                    break;
                case RibbonContextTab.EnumBlockEditorMenuBrowser:
                    strContextualTabGroupName = "AcBlockEditorInProgress";
                    strOldCntxTabName = "ZwBlockEditorInProgress";
                    break;
                case RibbonContextTab.EnumPdfUnderlayMenuBrowser:
                    strContextualTabGroupName = "AcPdfUnderlaySelected";
                    strOldCntxTabName = "ZwPdfUnderlaySelected";
                    break;
                case RibbonContextTab.EnumDwfUnderlayMenuBrowser:
                    strContextualTabGroupName = "AcDwfUnderlaySelected";
                    strOldCntxTabName = "ZwDwfUnderlaySelected";
                    break;
                case RibbonContextTab.EnumDgnUnderlayMenuBrowser:
                    strContextualTabGroupName = "AcDgnUnderlaySelected";
                    strOldCntxTabName = "ZwDgnUnderlaySelected";
                    break;
                case RibbonContextTab.EnumDWGCompareMenuBrowser:
                    strContextualTabGroupName = "AcDWGCompareEnabled";
                    strOldCntxTabName = "ZwDWGCompareEnabled";
                    break;
                case RibbonContextTab.EnumXRefCompareMenuBrowser:
                    strContextualTabGroupName = "AcXRefCompareEnabled";
                    strOldCntxTabName = "ZwXRefCompareEnabled";
                    break;
                case RibbonContextTab.EnumAssocArrayEditInProgress:
                    strContextualTabGroupName = "AcAssocArrayEditInProgress";
                    strOldCntxTabName = "ZwAssocArrayEditInProgress";
                    break;
                case RibbonContextTab.EnumRectangularAssocArraySel:
                    strContextualTabGroupName = "AcRectangularAssociativeArraySelected";
                    strOldCntxTabName = "ZwRectangularAssociativeArraySelected";
                    break;
                case RibbonContextTab.EnumPathAssocArraySel:
                    strContextualTabGroupName = "AcPathAssociativeArraySelected";
                    strOldCntxTabName = "ZwPathAssociativeArraySelected";
                    break;
                case RibbonContextTab.EnumPolarAssocArraySel:
                    strContextualTabGroupName = "AcPolarAssociativeArraySelected";
                    strOldCntxTabName = "ZwPolarAssociativeArraySelected";
                    break;
                case RibbonContextTab.EnumRectangularAssocArrayCreate:
                    strContextualTabGroupName = "AcRectangularAssociativeArrayCreation";
                    strOldCntxTabName = "ZwRectangularAssociativeArrayCreation";
                    break;
                case RibbonContextTab.EnumPathAssocArrayCreate:
                    strContextualTabGroupName = "AcPathAssociativeArrayCreation";
                    strOldCntxTabName = "ZwPathAssociativeArrayCreation";
                    break;
                case RibbonContextTab.EnumPolarAssocArrayCreate:
                    strContextualTabGroupName = "AcPolarAssociativeArrayCreation";
                    strOldCntxTabName = "ZwPolarAssociativeArrayCreation";
                    break;
                case RibbonContextTab.EnumCreateHatchGradient:
                    strContextualTabGroupName = "AcHatchCreation";
                    strOldCntxTabName = "ZwHatchCreation";
                    break;
                case RibbonContextTab.EnumHatchGradientSel:
                    strContextualTabGroupName = "AcHatchSelected";
                    strOldCntxTabName = "ZwHatchSelected";
                    break;
                case RibbonContextTab.EnumPointCloudExSel:
                    strContextualTabGroupName = "AcPointCloudExSelected";
                    strOldCntxTabName = "ZwPointCloudExSelected";
                    break;
                case RibbonContextTab.EnumMtextEditor:
                    strContextualTabGroupName = "AcMtextEditor";
                    strOldCntxTabName = "ZwMtextEditor";
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(strContextualTabGroupName))
            {
                // A zero from the first lookup means no selector with the Ac rule resolved to a
                // tab source, so the Zw name is tried; if both fail the result stays 0.
                tabHandle = GetContextualTabGroupHandleByName(strContextualTabGroupName);
                if (tabHandle == 0)
                {
                    tabHandle = GetContextualTabGroupHandleByName(strOldCntxTabName);

                }
            }
            return tabHandle;
        }
        /// <summary>
        /// True when a loaded tab's Data hashes to the handle, or else when a contextual tab
        /// selector resolves to a tab source with that hash, even if no tab has been built for it
        /// yet. It returns false early when the menu has no tabs at all, and then the contextual
        /// selectors are not consulted.
        /// </summary>
        public bool hasTabHandle(int tabHandle)
        {
            bool yes = false;
            if (Tabs == null || TabCounts == 0)
            {
                return yes;
            }
            // Only ZwRibbonTabSource children with Data are compared, and the first match ends the
            // loop.
            foreach (IWPFElement wpfElm in Tabs)
            {
                if (wpfElm != null)
                {
                    ZwRibbonTabSource rts = wpfElm as ZwRibbonTabSource;
                    if (rts != null)
                    {
                        if (rts.Data != null)
                        {
                            int hashCode = rts.Data.GetHashCode();
                            if (hashCode == tabHandle)
                            {
                                yes = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (!yes)
            {
                yes = hasContextualTabGroupHandle(tabHandle);
            }
            return yes;
        }
        /// <summary>
        /// Works in two steps, in this order. First, standalone contextual tabs are hidden and the
        /// cached tab is reselected. Second, merged panels are stripped from the tab whose handle
        /// was cached. hideRibbonMenu fills mCurTabHandleCached beforehand; with a zero cache the
        /// second step does nothing.
        /// </summary>
        public void hideRibbonContextTab()
        {
            if (Tabs == null || TabCounts == 0)
            {
                return;
            }
            removeRibbonContextTab();
            hideRibbonContextTabGroup(mCurTabHandleCached);
            return;
        }
        /// <summary>
        /// Looks the tab up and strips its merged panels. Context tabs themselves, and tabs that
        /// are not in merged display, are left alone because both checks are passed as true.
        /// </summary>
        public void hideRibbonContextTabGroup(int tabHandle)
        {
            if (tabHandle == 0)
            {
                return;
            }
            if (Tabs == null || TabCounts == 0)
            {
                return;
            }
            // No creation here: a group that was never built has no merged panels to remove.
            IWPFElement wpfElm = getTabByHandle(tabHandle, false);
            if (wpfElm == null)
            {
                return;
            }
            removeChildFromRibbonTabSource(wpfElm, true, true);
            return;
        }
        /// <summary>
        /// Undoes merging on a host tab. It removes the child panels flagged isMergedDisplay,
        /// empties ContextTabsHandleMerged and clears the tab's isMergedDisplay flag, while the
        /// tab's own panels stay. bCheckIsContextTab exempts context tabs and bCheckIsMergedDisplay
        /// exempts tabs that are not merged. Elements that are not a ZwRibbonTabSource are ignored.
        /// </summary>
        public void removeChildFromRibbonTabSource(IWPFElement wpfElem, bool bCheckIsContextTab, bool bCheckIsMergedDisplay)
        {
            ZwRibbonTabSource rts = null;
            if (wpfElem != null)
            {
                if (wpfElem is ZwRibbonTabSource)
                {
                    rts = wpfElem as ZwRibbonTabSource;
                }
            }
            if (rts == null)
            {
                return;
            }
            // These early returns leave a context tab, or an unmerged tab, with its panels and its
            // ContextTabsHandleMerged list untouched.
            if (bCheckIsContextTab && rts.isContextTab)
            {
                return;
            }
            if (bCheckIsMergedDisplay && !rts.isMergedDisplay)
            {
                return;
            }
            if (rts.ChildElements != null)
            {
                // Merged panels are collected first and removed afterwards, so rts.ChildElements
                // is not modified while it is being enumerated.
                List<ZwRibbonPanelSource> listRPS = new List<ZwRibbonPanelSource>();
                foreach (IWPFElement childElm in rts.ChildElements)
                {
                    if (childElm != null)
                    {
                        if (childElm is ZwRibbonPanelSource)
                        {
                            ZwRibbonPanelSource panelSource = childElm as ZwRibbonPanelSource;
                            // Panels not flagged isMergedDisplay belong to the tab itself and are
                            // kept.
                            if (panelSource.isMergedDisplay)
                            {
                                listRPS.Add(panelSource);
                            }
                        }
                    }
                }
                int n = listRPS.Count;
                for (int i = 0; i < n; i++)
                {
                    ZwRibbonPanelSource rp = listRPS[i];
                    if (rp != null)
                    {
                        rts.RemoveChildElement(rp);
                    }
                }
            }
            // Clearing the handle list lets getTabByHandle merge the same contextual groups into
            // this tab again later, instead of treating them as already present.
            if (rts.ContextTabsHandleMerged != null)
            {
                rts.ContextTabsHandleMerged.Clear();
            }
            rts.isMergedDisplay = false;
        }

        /// <summary>
        /// Getter: the hash code of the selected RibbonTab's Tag, or 0 when nothing is selected,
        /// the selection is not a RibbonTab, or its Tag is null. Setter: selects the first visible
        /// tab whose RibbonTabSource Data hashes to the value and records that value in
        /// mCurTabHandleCached; with no visible match, the selection and the cache stay unchanged.
        /// </summary>
        public int CurrentTab
        {
            get
            {
                if (_ribbon != null)
                {
                    if (_ribbon._ribbon != null)
                    {
                        EvnoTec.Controls.ZwRibbon.Ribbon ribbon = _ribbon._ribbon;

                        if (ribbon.SelectedItem != null)
                        {
                            if (ribbon.SelectedItem is EvnoTec.Controls.ZwRibbon.RibbonTab)
                            {
                                EvnoTec.Controls.ZwRibbon.RibbonTab curRibbonTab = ribbon.SelectedItem as EvnoTec.Controls.ZwRibbon.RibbonTab;
                                if (curRibbonTab != null)
                                {
                                    if (curRibbonTab.Tag != null)
                                    {
                                        // Reading and then writing this property selects the same
                                        // tab only when each RibbonTab's Tag holds the same object
                                        // as the Data of its ZwRibbonTabSource, because the getter
                                        // hashes Tag while the setter hashes Data.
                                        return curRibbonTab.Tag.GetHashCode();
                                    }
                                }
                            }
                        }
                    }
                }
                return 0;
            }
            set
            {
                if (Tabs != null)
                {
                    foreach (IWPFElement tabElm in Tabs)
                    {
                        if (tabElm != null)
                        {
                            ZwRibbonTabSource tab = tabElm as ZwRibbonTabSource;
                            if (tab != null)
                            {
                                if (tab.Data != null)
                                {
                                    if (tab.FrameworkElm != null)
                                    {
                                        RibbonTabSource rts = tab.Data as RibbonTabSource;
                                        if (rts != null)
                                        {
                                            EvnoTec.Controls.ZwRibbon.RibbonTab zwTab = tab.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonTab;
                                            if (zwTab != null)
                                            {
                                                // Tabs set to Hidden by setRibbonMenuVisible or
                                                // removeRibbonContextTab cannot be selected here,
                                                // because the Visibility of the ZwRibbonTabSource
                                                // must be Visible.
                                                if (rts.GetHashCode() == value && tab.Visibility == System.Windows.Visibility.Visible)
                                                {
                                                    // Selecting here also caches the handle, which is
                                                    // the handle hideRibbonContextTab later uses to find
                                                    // merged panels.
                                                    zwTab.IsSelected = true;
                                                    mCurTabHandleCached = value;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Never creates a missing tab. The result is true only for a tab flagged isContextTab
        /// whose RibbonTab is Visible. A merged group has no tab of its own, and its handle matches
        /// no loaded tab's Data, so it reports false.
        /// </summary>
        public bool isContextTabVisible(int tabHandle)
        {
            bool yes = false;
            if (tabHandle == 0)
            {
                return yes;
            }
            IWPFElement wpfElem = getTabByHandle(tabHandle, false);
            if (wpfElem == null)
            {
                return yes;
            }
            ZwRibbonTabSource rts = wpfElem as ZwRibbonTabSource;
            if (rts == null)
            {
                return yes;
            }
            if (rts.isContextTab)
            {
                if (rts.Data == null)
                {
                    return false;
                }
                if (rts.FrameworkElm == null)
                {
                    return false;
                }
                EvnoTec.Controls.ZwRibbon.RibbonTab rbTabFramework = rts.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonTab;
                if (rbTabFramework == null)
                {
                    return false;
                }
                if (rbTabFramework.Visibility == System.Windows.Visibility.Visible)
                {
                    return true;
                }
            }
            return yes;
        }
        /// <summary>
        /// Shows or hides the tab, building a missing contextual tab first; the success flag and
        /// the element are discarded.
        /// </summary>
        public void modifyTabStatus(int tabHandle, bool bShow)
        {
            IWPFElement tabElem;
            modifiedTabDisplayStatus(tabHandle, bShow, out tabElem);
        }
        /// <summary>
        /// After the same show or hide step, the method goes on only after a successful show with
        /// at least one entity in the pickfirst selection. Buttons with the EnableEqualToOne ID are
        /// then enabled for exactly one entity and disabled for more. Example: 3 disables them, 1
        /// enables them, and 0 leaves them as they were.
        /// </summary>
        public void modifyTabStatus(int tabHandle, bool bShow, int numbOfEntsInPickfirst)
        {
            IWPFElement TabElm;
            // The method stops when the tab could not be shown or hidden as a RibbonTab.
            Boolean bret = modifiedTabDisplayStatus(tabHandle, bShow, out TabElm);
            if (!bret)
            {
                return;
            }
            if (TabElm == null)
            {
                return;
            }
            if (TabElm.FrameworkElm == null)
            {
                return;
            }
            EvnoTec.Controls.ZwRibbon.RibbonTab tab = TabElm.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonTab;
            if (tab == null)
            {
                return;
            }
            if (bShow)
            {
                if (numbOfEntsInPickfirst >= 1)
                {
                    //AcRibbonCommandButtonEnableEqualToOne
                    List<System.Windows.FrameworkElement> listEnableEqualToOne = null;
                    // The Ac-prefixed button ID is searched first; the Zw-prefixed ID is used only
                    // when no button had the Ac ID.
                    listEnableEqualToOne = GetContextTabButtons(tab, "AcRibbonCommandButtonEnableEqualToOne");
                    if ((listEnableEqualToOne == null || listEnableEqualToOne.Count == 0))
                    {
                        listEnableEqualToOne = GetContextTabButtons(tab, "ZwRibbonCommandButtonEnableEqualToOne");
                    }
                    // The DGN, PDF and DWF underlay tabs are recognised by UID, compared ignoring
                    // case, and each sends two tab messages to the message center. Several
                    // entities send TABS_REMOVE_FROM_TAIL_ONE then TABS_MOVE_FIRST; exactly one
                    // sends TABS_REMOVE_FROM_TAIL_ONE then TABS_RM_FROM_HEAD_ONE. The three
                    // branches differ only in the UID.
                    string lID = TabElm.UID;
                    if (string.Compare("ID_DGNUnderlayTab", lID, true) == 0)
                    {
                        if (numbOfEntsInPickfirst > 1)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_REMOVE_FROM_TAIL_ONE, null, null);
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_MOVE_FIRST, null, null);
                        }
                        else if (numbOfEntsInPickfirst == 1)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_REMOVE_FROM_TAIL_ONE, null, null);
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_RM_FROM_HEAD_ONE, null, null);
                        }
                    }
                    else if (string.Compare("ID_PDFUnderlayTab", lID, true) == 0)
                    {
                        if (numbOfEntsInPickfirst > 1)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_REMOVE_FROM_TAIL_ONE, null, null);
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_MOVE_FIRST, null, null);
                        }
                        else if (numbOfEntsInPickfirst == 1)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_REMOVE_FROM_TAIL_ONE, null, null);
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_RM_FROM_HEAD_ONE, null, null);
                        }
                    }
                    else if (string.Compare("ID_DWFUnderlayTab", lID, true) == 0)
                    {
                        if (numbOfEntsInPickfirst > 1)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_REMOVE_FROM_TAIL_ONE, null, null);
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_MOVE_FIRST, null, null);
                        }
                        else if (numbOfEntsInPickfirst == 1)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_REMOVE_FROM_TAIL_ONE, null, null);
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.TABS_RM_FROM_HEAD_ONE, null, null);
                        }
                    }
                    if (listEnableEqualToOne != null)
                    {
                        if (listEnableEqualToOne.Count > 0)
                        {
                            for (int i = 0; i < listEnableEqualToOne.Count; i++)
                            {
                                System.Windows.FrameworkElement ele = listEnableEqualToOne[i];
                                if (ele != null)
                                {
                                    // More than one entity disables the button and exactly one
                                    // enables it; this branch is only reached with at least one
                                    // entity.
                                    if (numbOfEntsInPickfirst > 1)
                                    {
                                        ele.IsEnabled = false;
                                    }
                                    else
                                    {
                                        ele.IsEnabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        public void modifyTabStatus(int tabHandle, bool bShow, int numbOfEntsInPickfirst, int numbOfTableCellSelected)
        {
            IWPFElement TabElm;
            Boolean bret = modifiedTabDisplayStatus(tabHandle, bShow, out TabElm);
        }
        public void processContextTab(int tabHandleOld, int tabHandleNewSel)
        {
            processContexTabGroup(tabHandleOld, tabHandleNewSel);
        }
        /// <summary>
        /// Moves merged contextual groups from the previously selected host tab to the newly
        /// selected one. Nothing happens when either handle is 0, when both are equal, or when the
        /// old tab is missing, has no Data, or is not in merged display. Each handle merged into
        /// the old tab that the new tab lacks is rebuilt in the new tab and recorded there.
        /// </summary>
        public void processContexTabGroup(int tabHandleOld, int tabHandleNewSel)
        {
            if (tabHandleOld == 0 || tabHandleNewSel == 0)
            {
                return;
            }
            if (tabHandleOld == tabHandleNewSel)
            {
                return;
            }
            // The old tab is looked up without creation; a tab that was never built has nothing to
            // transfer.
            IWPFElement wpfElem = getTabByHandle(tabHandleOld, false);
            if (wpfElem == null)
            {
                return;
            }

            ZwRibbonTabSource rts = wpfElem as ZwRibbonTabSource;
            if (rts == null)
            {
                return;
            }
            if (rts.Data == null)
            {
                return;
            }
            // Only a host that carries merged groups has anything to move.
            if (!rts.isMergedDisplay)
            {
                return;
            }
            IWPFElement wpfElem2 = getTabByHandle(tabHandleNewSel, false);
            if (wpfElem2 != null)
            {
                ZwRibbonTabSource rts2 = wpfElem2 as ZwRibbonTabSource;
                if (rts2 != null)
                {
                    int nNumberOfContextualTabs = 0;
                    // The old tab's handle list is read here, before hideRibbonContextTabGroup
                    // clears it at the end; if the old tab were stripped first, nothing would be
                    // left to transfer.
                    List<int> mixHandleOld = rts.ContextTabsHandleMerged;
                    if (mixHandleOld != null)
                    {
                        nNumberOfContextualTabs = mixHandleOld.Count;
                    }
                    for (int i = 0; i < nNumberOfContextualTabs; i++)
                    {
                        int tabHandle = mixHandleOld[i];
                        if (tabHandle != 0)
                        {
                            RibbonTabSource cTab = getContextualTabSource(tabHandle);
                            // The Contains check keeps a group from being merged twice into a tab
                            // that already holds it; handles whose tab source no longer resolves
                            // are skipped.
                            if (cTab != null && !rts2.ContextTabsHandleMerged.Contains(tabHandle))
                            {
                                // The group is rebuilt from its RibbonTabSource into the new tab,
                                // which is marked merged first, in the same way as the Merged
                                // branch of getTabByHandle.
                                RaltaRen.UiCreator uiCreator = new RaltaRen.UiCreator(cTab.Database.DatabaseSetContext);
                                uiCreator.ControlFactory = new RaltaRen.RibbonMenuControlFactory();
                                rts2.isMergedDisplay = true;
                                uiCreator.CreateContexTabGroup(this, rts2, cTab);
                                rts2.ContextTabsHandleMerged.Add(tabHandle);
                            }
                        }
                    }
                }
            }
            // The old tab is stripped even when the new tab could not be found, so its merged
            // panels do not remain on a tab that is no longer selected.
            hideRibbonContextTabGroup(tabHandleOld);
            return;
        }
        /// <summary>
        /// Never builds missing tabs, so a contextual handle that has not been shown yet returns
        /// false, as do handles of groups merged into a host tab.
        /// </summary>
        public bool isContextTab(int tabHandle)
        {
            bool yes = false;
            if (tabHandle == 0)
            {
                return yes;
            }
            IWPFElement wpfElem = getTabByHandle(tabHandle, false);
            if (wpfElem == null)
            {
                return yes;
            }
            ZwRibbonTabSource rts = wpfElem as ZwRibbonTabSource;
            if (rts == null)
            {
                return yes;
            }
            return rts.isContextTab;
        }
        //=============================================================
        //Help 2
        //=============================================================
        private int GetContextualTabGroupHandleByName(string lName)
        {
            // Scans the ribbon tab selectors of the Database in Data for the first one whose Rule
            // equals lName, ignoring case, and whose Tabs ID resolves through GetTabSourceById;
            // the handle is that tab source's hash code. Any missing link among Data, RibbonRoot
            // and the selector list yields 0.
            int tabHandle = 0;
            if (Data == null)
            {
                return tabHandle;
            }
            if (string.IsNullOrEmpty(lName))
            {
                return tabHandle;
            }
            Database cDb = Data as Database;
            if (cDb == null)
            {
                return tabHandle;
            }
            RibbonRoot cRR = cDb.RibbonRoot;
            if (cRR == null)
            {
                return tabHandle;
            }
            RibbonTabSelectors cRTS = cRR.RibbonTabSelectors;
            if (cRTS == null)
            {
                return tabHandle;
            }
            if (cRTS.RibbonTabSelectorss == null)
            {
                return tabHandle;
            }
            foreach (RaltaRen.CuiObject cO in cDb.RibbonRoot.RibbonTabSelectors.RibbonTabSelectorss)
            {
                if (cO != null)
                {
                    RibbonTabSelector rts = cO as RibbonTabSelector;
                    if (rts != null)
                    {
                        // Selectors with a null or empty rule never match, whatever lName is.
                        string ruleName = rts.Rule;
                        //not null
                        if (!string.IsNullOrEmpty(ruleName) && string.Compare(lName, ruleName,true)==0)
                        {
                            string tabId = rts.Tabs;
                            RibbonTabSource rbTabSrc = cRR.GetTabSourceById(tabId, null);
                            if (rbTabSrc != null)
                            {
                                // A selector whose rule matches but whose tab ID does not resolve
                                // is passed over; the first match that resolves wins, so duplicate
                                // rules resolve to the earliest such selector.
                                tabHandle = rbTabSrc.GetHashCode();
                                break;
                            }
                        }

                    }
                }
            }
            return tabHandle;
        }
        private Boolean modifiedTabDisplayStatus(int tabHandle,
                                                 bool bShow,
                                                 out IWPFElement wpfElem)
        {
            // Resolves the handle with creation allowed, so the first show of a contextual tab
            // builds it. For a merged group the element returned is the host tab, so a show
            // selects that host. The result is true only when the element's framework element is a
            // RibbonTab, and wpfElem is set even when false comes back.
            wpfElem = null;
            //if a tab which hashcode is the same as tabHandle has found
            if (tabHandle == 0)
            {
                return false;
            }
            wpfElem = getTabByHandle(tabHandle, true);
            if (wpfElem == null)
            {
                return false;
            }
            if (wpfElem.FrameworkElm == null)
            {
                return false;
            }
            bool bL = false;
            if (wpfElem.FrameworkElm is EvnoTec.Controls.ZwRibbon.RibbonTab)
            {
                EvnoTec.Controls.ZwRibbon.RibbonTab tab = wpfElem.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonTab;
                if (tab != null)
                {

                    if (bShow)
                    {
                        tab.Visibility = System.Windows.Visibility.Visible;
                        tab.IsSelected = true;
                        ZwRibbonTabSource rts = null;
                        if ((wpfElem as IWPFElement) is ZwRibbonTabSource)
                        {
                            rts = wpfElem as ZwRibbonTabSource;
                        }
                        if (rts != null)
                        {
                            if (rts.isContextTab)
                            {
                                // Only standalone context tabs send UpdateContextualTabElement,
                                // with this ribbon as the second argument; merged hosts and
                                // ordinary tabs do not.
                                ZwWpfHelp.m_MsgCenter.SendMessage(null, _ribbon, MsgType.UpdateContextualTabElement, null, null);
                            }
                        }
                    }
                    else
                    {
                        // Collapsed takes the tab out of layout entirely, unlike the Hidden used
                        // by setRibbonMenuVisible and removeRibbonContextTab, which keeps layout
                        // space.
                        tab.Visibility = System.Windows.Visibility.Collapsed;
                        tab.IsSelected = false;
                    }
                    bL = true;
                }
            }
            return bL;
        }
        private IWPFElement getTabByHandle(int tabHandle, bool bIfNotExistCreate)
        {
            // Finds a loaded tab by the hash of its Data, and hasTabHandle gates the search so
            // unknown handles return null at once. When no loaded tab matches, the handle belongs
            // to a contextual selector and bIfNotExistCreate is true, the tab is built. It is
            // built as merged panels in the selected tab when DisplayType is Merged (ignoring
            // case), otherwise as a new standalone tab flagged isContextTab.
            if (Tabs == null || TabCounts == 0)
            {
                return null;
            }
            // hasTabHandle also accepts contextual handles with no built tab, so those reach the
            // creation branch below instead of returning null here.
            if (!hasTabHandle(tabHandle))
            {
                return null;
            }
            // A loaded tab is returned before any creation, so a contextual tab that already
            // exists is reused as it is.
            foreach (IWPFElement wpfElm in Tabs)
            {
                if (wpfElm != null)
                {
                    ZwRibbonTabSource rts = wpfElm as ZwRibbonTabSource;
                    if (rts != null)
                    {
                        if (rts.Data != null)
                        {
                            int hashCode = rts.Data.GetHashCode();
                            if (hashCode == tabHandle)
                            {
                                return rts;
                            }
                        }
                    }
                }
            }
            if (hasContextualTabGroupHandle(tabHandle) & bIfNotExistCreate)
            {
                RibbonTabSource cTab = getContextualTabSource(tabHandle);
                if (cTab == null)
                {
                    return null;
                }
                // Each build gets its own UiCreator bound to the database set context of the
                // contextual tab source, with a RibbonMenuControlFactory to make the controls.
                RaltaRen.UiCreator uiCreator = new RaltaRen.UiCreator(cTab.Database.DatabaseSetContext);
                uiCreator.ControlFactory = new RaltaRen.RibbonMenuControlFactory();
                if (String.Compare(cTab.DisplayType, "Merged", true) == 0)
                {
                    // Merging needs a host: the current selection is resolved without creation,
                    // and when nothing suitable is selected the group is not built and null is
                    // returned.
                    int currentHandle = CurrentTab;
                    IWPFElement wpfElment = getTabByHandle(currentHandle, false);
                    if (wpfElment == null)
                    {
                        return null;
                    }
                    ZwRibbonTabSource rts = wpfElment as ZwRibbonTabSource;
                    if (rts == null)
                    {
                        return null;
                    }
                    // The contextual tab source's own hash is recorded on the host, so a second
                    // request for the same group returns the host without building duplicate
                    // panels.
                    int zwHandle = cTab.GetHashCode();
                    if (rts.ContextTabsHandleMerged.Contains(zwHandle))
                    {
                        return rts;
                    }
                    rts.isMergedDisplay = true;
                    uiCreator.CreateContexTabGroup(this, rts, cTab);
                    rts.ContextTabsHandleMerged.Add(zwHandle);
                    return rts;
                }
                else
                {
                    // A standalone contextual tab is flagged isContextTab and not merged, so
                    // removeRibbonContextTab hides it, and hideRibbonContextTabGroup, which
                    // exempts context tabs, leaves it alone.
                    ZwRibbonTabSource wpfElem = null;
                    uiCreator.CreateContextTab(this, cTab, out wpfElem);
                    if (wpfElem != null)
                    {
                        wpfElem.isContextTab = true;
                        wpfElem.isMergedDisplay = false;
                    }
                    return wpfElem;
                }
            }
            return null;
        }
        /// <summary>
        /// Collects elements in the tab's groups whose Tag is an IWPFElement with a
        /// RibbonCommandButton as Data. Id is matched ignoring case when strBtnId is non-empty, and
        /// all command buttons are taken otherwise. It looks only one StackPanel level deep and
        /// ignores string tags, unlike GetContextTabFrameworkElement. Null means the tab or its
        /// Items was null; no match gives an empty list.
        /// </summary>
        private List<System.Windows.FrameworkElement> GetContextTabButtons(EvnoTec.Controls.ZwRibbon.RibbonTab tab, string strBtnId)
        {
            if (tab == null)
            {
                return null;
            }
            if (tab.Items == null)
            {
                return null;
            }
            List<System.Windows.FrameworkElement> lret = new List<System.Windows.FrameworkElement>();
            bool bGetSpecifyID = false;
            if (!String.IsNullOrEmpty(strBtnId))
            {
                bGetSpecifyID = true;
            }
            // The foreach casts each tab item to RibbonGroup, so the tab's Items must hold only
            // RibbonGroup instances or the loop throws InvalidCastException.
            foreach (EvnoTec.Controls.ZwRibbon.RibbonGroup p1RibbonGroup in tab.Items)
            {
                if (p1RibbonGroup.Items != null)
                {
                    foreach (System.Windows.FrameworkElement eFrameworkElement in p1RibbonGroup.Items)
                    {
                        if (eFrameworkElement is System.Windows.Controls.StackPanel)
                        {
                            System.Windows.Controls.StackPanel pSubStackPanel = eFrameworkElement as System.Windows.Controls.StackPanel;
                            if (pSubStackPanel != null)
                            {
                                if (pSubStackPanel.Children != null)
                                {
                                    foreach (System.Windows.FrameworkElement subItemFramework in pSubStackPanel.Children)
                                    {
                                        if (subItemFramework != null)
                                        {
                                            if (subItemFramework.Tag == null)
                                            {
                                                continue;
                                            }

                                            // Tags that are not IWPFElement, such as plain
                                            // strings, are skipped here.
                                            ZwRibbonBase.IWPFElement wpfEle = subItemFramework.Tag as ZwRibbonBase.IWPFElement;
                                            if (wpfEle == null)
                                            {
                                                continue;
                                            }
                                            if (wpfEle.Data == null) continue;
                                            RaltaRen.CuiObject cuiE = wpfEle.Data as RaltaRen.CuiObject;
                                            if (cuiE == null)
                                            {
                                                continue;
                                            }
                                            if ((cuiE is RaltaRen.RibbonCommandButton))
                                            {
                                                RaltaRen.RibbonCommandButton btn = cuiE as RaltaRen.RibbonCommandButton;
                                                if (bGetSpecifyID)
                                                {
                                                    if (string.Compare(btn.Id, strBtnId, true) == 0)
                                                    {
                                                        lret.Add(subItemFramework);
                                                    }
                                                }
                                                else
                                                {
                                                    lret.Add(subItemFramework);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (eFrameworkElement != null)
                            {
                                if (eFrameworkElement.Tag == null)
                                {
                                    continue;
                                }

                                ZwRibbonBase.IWPFElement wpfEle = eFrameworkElement.Tag as ZwRibbonBase.IWPFElement;
                                if (wpfEle == null)
                                {
                                    continue;
                                }
                                if (wpfEle.Data == null) continue;
                                RaltaRen.CuiObject cuiE = wpfEle.Data as RaltaRen.CuiObject;
                                if (cuiE == null)
                                {
                                    continue;
                                }
                                if ((cuiE is RaltaRen.RibbonCommandButton))
                                {
                                    RaltaRen.RibbonCommandButton btn = cuiE as RaltaRen.RibbonCommandButton;
                                    if (bGetSpecifyID)
                                    {
                                        if (string.Compare(btn.Id, strBtnId, true) == 0)
                                        {
                                            lret.Add(eFrameworkElement);
                                        }
                                    }
                                    else
                                    {
                                        lret.Add(eFrameworkElement);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return lret;
        }
        private bool hasContextualTabGroupHandle(int tabHandle)
        {
            // Any selector with a non-empty Rule counts, whatever the rule name; the handle is
            // compared with the hash of the tab source that each selector's Tabs ID resolves to. A
            // missing link in the Database chain, or a zero handle, gives false.
            bool yes = false;
            if (Data == null || tabHandle == 0)
            {
                return yes;
            }
            Database cDb = Data as Database;
            if (cDb == null)
            {
                return yes;
            }
            RibbonRoot cRR = cDb.RibbonRoot;
            if (cRR == null)
            {
                return yes;
            }
            RibbonTabSelectors cRTS = cRR.RibbonTabSelectors;
            if (cRTS == null)
            {
                return yes;
            }
            if (cRTS.RibbonTabSelectorss == null)
            {
                return yes;
            }
            foreach (RaltaRen.CuiObject cO in cDb.RibbonRoot.RibbonTabSelectors.RibbonTabSelectorss)
            {
                if (cO != null)
                {
                    RibbonTabSelector rts = cO as RibbonTabSelector;
                    if (rts != null)
                    {
                        string ruleName = rts.Rule;
                        // Selectors without a rule name are ignored, so only ruled selectors
                        // define contextual tabs for these lookups.
                        if (string.IsNullOrEmpty(ruleName))
                        {
                            continue;
                        }
                        string tabId = rts.Tabs;
                        RibbonTabSource rbTabSrc = cRR.GetTabSourceById(tabId, null);
                        if (rbTabSrc != null)
                        {
                            if (rbTabSrc.GetHashCode() == tabHandle)
                            {
                                yes = true;
                                break;
                            }
                        }
                    }
                }
            }
            return yes;
        }
        /// <summary>
        /// Runs the same scan as hasContextualTabGroupHandle but returns the matching tab source
        /// itself, which UiCreator needs to build the tab or group; null when nothing matches or
        /// Data is not a Database.
        /// </summary>
        private RibbonTabSource getContextualTabSource(int tabHandle)
        {

            if (Data == null || tabHandle == 0)
            {
                return null;
            }
            Database cDb = Data as Database;
            if (cDb == null)
            {
                return null;
            }
            RibbonRoot cRR = cDb.RibbonRoot;
            if (cRR == null)
            {
                return null;
            }
            RibbonTabSelectors cRTS = cRR.RibbonTabSelectors;
            if (cRTS == null)
            {
                return null;
            }
            if (cRTS.RibbonTabSelectorss == null)
            {
                return null;
            }
            foreach (RaltaRen.CuiObject cO in cDb.RibbonRoot.RibbonTabSelectors.RibbonTabSelectorss)
            {
                if (cO != null)
                {
                    RibbonTabSelector rts = cO as RibbonTabSelector;
                    if (rts != null)
                    {
                        string ruleName = rts.Rule;
                        if (string.IsNullOrEmpty(ruleName))
                        {
                            continue;
                        }
                        string tabId = rts.Tabs;
                        RibbonTabSource rbTabSrc = cRR.GetTabSourceById(tabId, null);
                        if (rbTabSrc != null)
                        {
                            if (rbTabSrc.GetHashCode() == tabHandle)
                            {
                                return rbTabSrc;
                            }
                        }
                    }
                }
            }
            return null;
        }

        private IWPFElement createContextualTabGroup(int tabHandle)
        {
            if (hasContextualTabGroupHandle(tabHandle))
            {
                RibbonTabSource cTab = getContextualTabSource(tabHandle);
                if (cTab == null)
                {
                    return null;
                }
                RaltaRen.UiCreator uiCreator = new RaltaRen.UiCreator(cTab.Database.DatabaseSetContext);
                uiCreator.ControlFactory = new RaltaRen.RibbonMenuControlFactory();
                if (String.Compare(cTab.DisplayType, "Merged", true) == 0)
                {
                    int currentHandle = CurrentTab;
                    IWPFElement wpfElment = getTabByHandle(currentHandle, false);
                    if (wpfElment == null)
                    {
                        return null;
                    }
                    ZwRibbonTabSource rts = wpfElment as ZwRibbonTabSource;
                    if (rts == null)
                    {
                        return null;
                    }
                    rts.isMergedDisplay = true;
                    uiCreator.CreateContexTabGroup(this, rts, cTab);
                    return rts;
                }
                else
                {
                    ZwRibbonTabSource wpfElem = null;
                    uiCreator.CreateContextTab(this, cTab, out wpfElem);
                    if (wpfElem != null)
                    {
                        wpfElem.isContextTab = true;
                        wpfElem.isMergedDisplay = false;
                    }
                    return wpfElem;
                }
            }
            return null;
        }
        /// <summary>
        /// Hides every standalone contextual tab that has Data. When at least one such tab exists,
        /// the cached tab is first reselected through CurrentTab, so the selection moves off the
        /// tabs about to be hidden; that works only if the cached tab is itself visible.
        /// </summary>
        private void removeRibbonContextTab()
        {
            if (Tabs == null || TabCounts == 0)
            {
                return;
            }
            List<ZwRibbonTabSource> lZRibbonTabSource = new List<ZwRibbonTabSource>();
            foreach (IWPFElement wpfElm in Tabs)
            {
                if (wpfElm != null)
                {
                    ZwRibbonTabSource rts = wpfElm as ZwRibbonTabSource;
                    if (rts != null)
                    {
                        if (rts.Data != null)
                        {
                            if (rts.isContextTab)
                            {
                                lZRibbonTabSource.Add(rts);
                            }
                        }
                    }
                }
            }
            int n = lZRibbonTabSource.Count;
            if (n > 0)
            {

                // The reselection runs only when there is at least one contextual tab to hide;
                // otherwise the current selection is kept.
                CurrentTab = mCurTabHandleCached;
            }
            for (int i = 0; i < n; i++)
            {
                ZwRibbonTabSource rts = lZRibbonTabSource[i];
                if (rts != null)
                {
                    // Hidden keeps layout space, unlike the Collapsed used by modifyTabStatus.
                    // With its context check off, removeChildFromRibbonTabSource then strips
                    // merged panels only if this tab is in merged display.
                    rts.Visibility = System.Windows.Visibility.Hidden;
                    removeChildFromRibbonTabSource(rts, false, true);
                }
            }
            return;
        }
        /// <summary>
        /// Shows or hides the whole ribbon content. Every ZwRibbonTabSource tab, the quick access
        /// items, and the collapse, system menu and skin buttons switch between Visible and Hidden
        /// together. bCloseBtnEable separately drives the enabled state of the close button, the
        /// application menu and the New and Open toolbar items. The visible state is also written
        /// to ZwWpfHelp.m_RibbonHasDoc.
        /// </summary>
        private void setRibbonMenuVisible(bool bVisible, bool bCloseBtnEable)
        {
            System.Windows.Visibility vc = System.Windows.Visibility.Visible;
            if (!bVisible)
            {
                vc = System.Windows.Visibility.Hidden;
            }
            ZwRibbonControls.CuiRibbon r = _ribbon;

            if (Tabs != null)
            {
                foreach (IWPFElement wpfElm in Tabs)
                {
                    if (wpfElm != null)
                    {
                        ZwRibbonTabSource t = wpfElm as ZwRibbonTabSource;
                        if (t != null)
                        {
                            // Visibility is set on the ZwRibbonTabSource itself, which is what the
                            // CurrentTab setter checks when choosing a tab.
                            t.Visibility = vc;
                        }
                    }
                }
            }
            if (r != null)
            {
                if (r._ribbon != null)
                {
                    EvnoTec.Controls.ZwRibbon.Ribbon Ribbon = r._ribbon;
                    //QuickAccessToolBar
                    foreach (System.Windows.FrameworkElement e in Ribbon.QuickAccessToolBar.Items)
                    {
                      
                            ZwWpfElement ele = e.Tag as ZwWpfElement;

                        if (e != null)
                        {
                            e.Visibility = vc;
                        }

                        if (ele != null)
                        {
                            // New and Open toolbar items, known by four IDs compared ignoring
                            // case, stay visible even while the ribbon is hidden and only switch
                            // their enabled state, so those two commands stay on screen; other
                            // standard items follow the ribbon's visibility.
                            if (ele.Data is QuickAccessToolbarStandardItem)
                            {
                                string id = (ele.Data as QuickAccessToolbarStandardItem).Id;
                                if (string.Compare(id, "AcQATNew", true) == 0 ||
                                    string.Compare(id, "ID_QTNew", true) == 0 ||

                                    string.Compare(id, "AcQATOpen", true) == 0 ||
                                    string.Compare(id, "ID_QTOpen", true) == 0)
                                {
                                    if (e != null)
                                    {
                                        e.Visibility = System.Windows.Visibility.Visible;
                                        e.IsEnabled = bCloseBtnEable;
                                    }
                                }
                                else
                                {
                                    if (e != null)
                                    {
                                        e.Visibility = vc;
                                    }
                                }
                            }
                        }
                    }
                    // CLICKAPPBTN equal to 0 disables the application menu whatever bCloseBtnEable
                    // says; any other value, or a missing variable, defers to bCloseBtnEable. The
                    // value must be a boxed short for the cast to succeed.
                    object ovar = ZwDocNet.GetSysVar("CLICKAPPBTN");
                    if (ovar != null && (short)ovar == 0)
                    {
                        Ribbon.ApplicationMenu.IsEnabled = false;
                    }
                    else
                    {
                        Ribbon.ApplicationMenu.IsEnabled = bCloseBtnEable;
                    }
                    r.SetApplicationMenuOnRibbonVisibleEvent(bVisible);//set visible state
                    if (bVisible)
                    {
                        r.ReRegMessage();
                    }
                    else
                    {
                        r.UnRegMessage();
                    }
                    // m_RibbonHasDoc mirrors bVisible and is written only when the ribbon control
                    // exists.
                    ZwWpfHelp.m_RibbonHasDoc = bVisible;
                }
            }

            // Here the close button changes only its enabled state and is not hidden, while the
            // collapse, system menu and skin buttons change only their visibility.
            if (ZwRibbonControls.ZwUCHelp.m_pCloseButton != null)
            {
                ZwRibbonControls.ZwUCHelp.m_pCloseButton.IsEnabled = bCloseBtnEable;
            }
            if (ZwRibbonControls.ZwUCHelp.m_pCollapsedBtn != null)
            {
                ZwRibbonControls.ZwUCHelp.m_pCollapsedBtn.Visibility = vc;
            }
            if (ZwRibbonControls.ZwUCHelp.m_SysMenuBtn != null)
            {
                ZwRibbonControls.ZwUCHelp.m_SysMenuBtn.Visibility = vc;
            }
            if (ZwRibbonControls.ZwUCHelp.m_pSkinButton != null)
            {
                ZwRibbonControls.ZwUCHelp.m_pSkinButton.Visibility = vc;
            }
            return;
        }

        /// <summary>
        /// Order matters here. The ribbon is minimized, and then the current tab handle is cached
        /// before hideRibbonContextTab runs, because that step reselects the cached tab and strips
        /// merged panels from it; only then is everything hidden. When the framework element is not
        /// a CuiRibbon nothing happens, including the caching.
        /// </summary>
        public void hideRibbonMenu(bool bCloseBtnEable)
        {
            ZwRibbonControls.CuiRibbon r = _ribbon;
            if (r != null)
            {

                if (r._ribbon != null)
                {
                    EvnoTec.Controls.ZwRibbon.Ribbon Ribbon = r._ribbon;
                    if (Ribbon != null)
                    {
                        Ribbon.IsMinimized = true;//ribbon pane auto min
                        r.minimizeRibbonDialogBar();
                        // CurrentTab reads the live selection, so a contextual tab that is
                        // selected at this moment is cached like any other tab; restoreRibbonMenu
                        // relies on this for the compare tab.
                        mCurTabHandleCached = CurrentTab;
                        hideRibbonContextTab();
                        setRibbonMenuVisible(false, bCloseBtnEable);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Only collapses the ribbon pane and the dialog bar; unlike hideRibbonMenu it leaves the
        /// tabs, the cache and the contextual content untouched.
        /// </summary>
        public void minimizeRibbonMenu()
        {
            ZwRibbonControls.CuiRibbon r = _ribbon;
            if (r != null)
            {

                if (r._ribbon != null)
                {
                    EvnoTec.Controls.ZwRibbon.Ribbon Ribbon = r._ribbon;
                    if (Ribbon != null)
                    {
                        Ribbon.IsMinimized = true;//ribbon pane auto min
                        r.minimizeRibbonDialogBar();
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Reverses hideRibbonMenu. The pane's minimized state follows ZWRIBBONTABHIDE, and
        /// everything is made visible and enabled. The drawing-compare contextual tab is shown
        /// again when needed, and the tab cached at hide time is reselected last.
        /// </summary>
        public void restoreRibbonMenu()
        {
            ZwRibbonControls.CuiRibbon r = _ribbon;
            if (r != null)
            {

                if (r._ribbon != null)
                {
                    EvnoTec.Controls.ZwRibbon.Ribbon Ribbon = r._ribbon;
                    if (Ribbon != null)
                    {
                        // ZWRIBBONTABHIDE is parsed from its string form, so any boxed numeric
                        // type works; a value that is missing or cannot be parsed counts as 0 and
                        // leaves the pane expanded. Example: a value of 1 keeps it minimized.
                        object ovar = ZwDocNet.GetSysVar("ZWRIBBONTABHIDE");
                        int d = 0;
                        if (ovar != null)
                        {
                            Int32.TryParse(ovar.ToString(), out d);
                        }
                        if (d == 0)
                        {
                            Ribbon.IsMinimized = false;
                        }
                        else
                        {
                            Ribbon.IsMinimized = true;
                        }
                        r.restoreRibbonDialogBar();
                        setRibbonMenuVisible(true, true);
                        // The cached handle is copied before modifyTabStatus runs, because showing
                        // the compare tab selects it; the final CurrentTab assignment then
                        // restores the earlier selection.
                        int mCachedTab = mCurTabHandleCached;
                        int contexTabHandle = getTabHandle(RibbonContextTab.EnumDWGCompareMenuBrowser);
                        int handle3 = 0;
                        var objV = ZwDocNet.GetSysVar("FCMPMODE");
                        if (objV != null)
                        {
                            int.TryParse(objV.ToString(), out handle3);
                        }
                        // The compare tab returns when it was the tab selected at hide time, or
                        // when FCMPMODE parses to a non-zero value such as 1; an FCMPMODE that is
                        // missing or cannot be parsed counts as 0.
                        if (contexTabHandle != 0)
                        {
                            if (mCurTabHandleCached == contexTabHandle || handle3 != 0)
                            {
                                modifyTabStatus(contexTabHandle, true);
                            }
                        }
                        CurrentTab = mCachedTab;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Hands the save to the CuiRibbon; it does not touch mCurTabHandleCached.
        /// </summary>
        public void saveCurTab()
        {
            ZwRibbonControls.CuiRibbon ribbonFE = _ribbon;
            if (ribbonFE != null)
            {
                ribbonFE.SaveCurTab();
            }
        }

        private Boolean CheckFrameworkElementTypeAndId(System.Windows.FrameworkElement subItemFramework,
                  string strElementType,
                  bool bGetSpecifyID,
                  string strElementId)
        {
            // Decides whether one element matches a type name and an optional ID. A string Tag
            // equal to the ID, ignoring case, matches at once without any type check. Otherwise
            // the Tag must be an IWPFElement whose Data is a CuiObject of the named type
            // (RibbonControl, RibbonButton or RibbonCommandButton, named ignoring case). With
            // bGetSpecifyID false, each object of that type matches; an unknown type name matches
            // only through the string-Tag path.
            if (subItemFramework == null || subItemFramework.Tag == null)
            {
                return false;
            }
            string strID = subItemFramework.Tag as string;
            if (!string.IsNullOrEmpty(strID) && bGetSpecifyID)
            {
                if (string.Compare(strID, strElementId, true) == 0)
                {
                    return true;

                }
            }
            ZwRibbonBase.IWPFElement wpfEle = subItemFramework.Tag as ZwRibbonBase.IWPFElement;
            if (wpfEle == null || wpfEle.Data == null)
            {
                return false;
            }
            RaltaRen.CuiObject cuiE = wpfEle.Data as RaltaRen.CuiObject;
            if (cuiE == null)
            {
                return false;
            }
            // Example: type RibbonButton with ID AcBlockVisibilityShowButton matches an element
            // whose Data is a RaltaRen.RibbonButton with Id acblockvisibilityshowbutton; since the
            // checks use is, instances of derived classes also pass.
            if (string.Compare(strElementType, "RibbonControl", true) == 0)
            {


                if (cuiE is RaltaRen.RibbonControl)
                {
                    RaltaRen.RibbonControl btn = cuiE as RaltaRen.RibbonControl;
                    if (bGetSpecifyID)
                    {
                        if (string.Compare(btn.Id, strElementId, true) == 0)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else if (string.Compare(strElementType, "RibbonButton", true) == 0)
            {


                if (cuiE is RaltaRen.RibbonButton)
                {
                    RaltaRen.RibbonButton btn = cuiE as RaltaRen.RibbonButton;
                    if (bGetSpecifyID)
                    {
                        if (string.Compare(btn.Id, strElementId, true) == 0)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else if (string.Compare(strElementType, "RibbonCommandButton", true) == 0)
            {

                if (cuiE is RaltaRen.RibbonCommandButton)
                {
                    RaltaRen.RibbonCommandButton btn = cuiE as RaltaRen.RibbonCommandButton;
                    if (bGetSpecifyID)
                    {
                        if (string.Compare(btn.Id, strElementId, true) == 0)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        private List<System.Windows.FrameworkElement> GetPanelSubFrameworkElement(System.Windows.Controls.StackPanel stackPanelFramework,
                  string strElementType,
                  bool bGetSpecifyID,
                  string strElementId)
        {
            // Recurses through nested StackPanels depth-first, so matches come back in child order
            // at any depth; null only when the panel or its Children is null.
            if (stackPanelFramework == null || stackPanelFramework.Children == null)
            {
                return null;
            }
            List<System.Windows.FrameworkElement> lret = new List<System.Windows.FrameworkElement>();
            foreach (System.Windows.FrameworkElement subItemFramework in stackPanelFramework.Children)
            {
                if (subItemFramework != null)
                {
                    if (subItemFramework is System.Windows.Controls.StackPanel)
                    {
                        List<System.Windows.FrameworkElement> retSubElement = GetPanelSubFrameworkElement(subItemFramework as System.Windows.Controls.StackPanel,
                                                                                                          strElementType,
                                                                                                          bGetSpecifyID,
                                                                                                          strElementId);
                        if (retSubElement != null && retSubElement.Count > 0)
                        {
                            lret.AddRange(retSubElement);
                        }
                    }
                    else
                    {
                        bool check = CheckFrameworkElementTypeAndId(subItemFramework,
                                                                    strElementType,
                                                                    bGetSpecifyID,
                                                                    strElementId);
                        if (check)
                        {
                            lret.Add(subItemFramework);
                        }
                    }
                }
            }
            return lret;
        }
        private List<System.Windows.FrameworkElement> GetContextTabFrameworkElement(EvnoTec.Controls.ZwRibbon.RibbonTab tab,
                   string strElementType,
                   string strElementId)
        {
            // Like GetContextTabButtons, but with a selectable type, nested StackPanels of any
            // depth, and string-tag matching through CheckFrameworkElementTypeAndId. An empty
            // strElementId matches every element of the type, and null comes back only when the
            // tab or its Items is null.
            if (tab == null)
            {
                return null;
            }
            if (tab.Items == null)
            {
                return null;
            }
            List<System.Windows.FrameworkElement> lret = new List<System.Windows.FrameworkElement>();
            bool bGetSpecifyID = false;
            if (!String.IsNullOrEmpty(strElementId))
            {
                bGetSpecifyID = true;
            }
            // The foreach casts each tab item to RibbonGroup, the same precondition as in
            // GetContextTabButtons.
            foreach (EvnoTec.Controls.ZwRibbon.RibbonGroup p1RibbonGroup in tab.Items)
            {
                if (p1RibbonGroup.Items != null)
                {
                    foreach (System.Windows.FrameworkElement eFrameworkElement in p1RibbonGroup.Items)
                    {
                        if (eFrameworkElement != null)
                        {
                            if (eFrameworkElement is System.Windows.Controls.StackPanel)
                            {
                                List<System.Windows.FrameworkElement> retSubElement = GetPanelSubFrameworkElement(eFrameworkElement as System.Windows.Controls.StackPanel,
                                                                                                                    strElementType,
                                                                                                                    bGetSpecifyID,
                                                                                                                    strElementId);
                                if (retSubElement != null && retSubElement.Count > 0)
                                {
                                    lret.AddRange(retSubElement);
                                }
                            }
                            else if (eFrameworkElement != null)
                            {
                                bool check = CheckFrameworkElementTypeAndId(eFrameworkElement,
                                                                            strElementType,
                                                                            bGetSpecifyID,
                                                                            strElementId);
                                if (check)
                                {
                                    lret.Add(eFrameworkElement);
                                }
                            }
                        }
                    }
                }
            }
            return lret;
        }

        /// <summary>
        /// Enables or disables the matching buttons. The Ac ID is looked up as a RibbonButton and,
        /// only when that finds nothing, the Zw ID as a RibbonCommandButton. Whatever its name
        /// says, bShow sets IsEnabled, not visibility.
        /// </summary>
        void modifyBeditorButtonsDisplayStatus(EvnoTec.Controls.ZwRibbon.RibbonTab rbTabFramework, string strBtnIdA, string strBtnIdZ, bool bShow)
        {

            List<System.Windows.FrameworkElement> listBtn = null;
            listBtn = GetContextTabFrameworkElement(rbTabFramework, "RibbonButton", strBtnIdA);
            if ((listBtn == null || listBtn.Count == 0))
            {
                listBtn = GetContextTabFrameworkElement(rbTabFramework, "RibbonCommandButton", strBtnIdZ);
            }


            if (listBtn != null)
            {
                if (listBtn.Count > 0)
                {
                    for (int i = 0; i < listBtn.Count; i++)
                    {
                        System.Windows.FrameworkElement ele = listBtn[i];
                        if (ele != null)
                        {
                            ele.IsEnabled = bShow;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Brings the block editor's visibility panel in line with the current block. The tab is
        /// resolved with creation allowed, the four visibility buttons are enabled only when the
        /// block has a visibility parameter, and the states combo is refilled.
        /// </summary>
        public void updateBEditorVisibilityPanel(int tabHandle,
                                                 bool bHasVisibilityParameter,
                                                 int nCurrentStateIndex,
                                                 List<string> listStates)
        {
            IWPFElement TabElem;

            if (tabHandle == 0)
            {
                return;
            }
            TabElem = getTabByHandle(tabHandle, true);
            if (TabElem == null)
            {
                return;
            }
            if (TabElem.FrameworkElm == null)
            {
                return;
            }
            EvnoTec.Controls.ZwRibbon.RibbonTab rbTabFramework = TabElem.FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonTab;
            if (rbTabFramework == null)
            {
                return;
            }
            // Each of the four buttons is tried under its Ac ID first and its Zw ID second.
            modifyBeditorButtonsDisplayStatus(rbTabFramework, "AcBlockVisibilityHideButton", "ZwBlockVisibilityHideButton", bHasVisibilityParameter);
            modifyBeditorButtonsDisplayStatus(rbTabFramework, "AcBlockVisibilityShowButton", "ZwBlockVisibilityShowButton", bHasVisibilityParameter);
            modifyBeditorButtonsDisplayStatus(rbTabFramework, "AcBlockVisibilityModeButton", "ZwBlockVisibilityModeButton", bHasVisibilityParameter);
            modifyBeditorButtonsDisplayStatus(rbTabFramework, "AcBlockVisibilityStatesButton", "ZwBlockVisibilityStatesButton", bHasVisibilityParameter);
            List<System.Windows.FrameworkElement> listComb = null;
            // The states combo is a RibbonControl, looked up under the Ac ID and then under the Zw
            // ID.
            listComb = GetContextTabFrameworkElement(rbTabFramework, "RibbonControl", "AcBlockVisibilitiesCombo");
            if ((listComb == null || listComb.Count == 0))
            {
                listComb = GetContextTabFrameworkElement(rbTabFramework, "RibbonControl", "ZwBlockVisibilitiesCombo");
            }
            if (listComb != null)
            {
                // The combo is changed only when exactly one match exists; zero or several matches
                // leave it alone.
                if (listComb.Count == 1)
                {
                    System.Windows.FrameworkElement ele = listComb[0];
                    if (ele != null)
                    {
                        ele.IsEnabled = bHasVisibilityParameter;
                        // The control is enabled from the same flag as the buttons, but only a
                        // ZwComboBox4MtextAutoHeight is refilled.
                        ZwRibbonControls.ZwComboBox4MtextAutoHeight zwComb = ele as ZwRibbonControls.ZwComboBox4MtextAutoHeight;

                        if (zwComb != null)
                        {
                            // CanSendMsg is held false across Clear, Add and the SelectedIndex
                            // change and is set back to true only afterwards, so the whole refill
                            // runs with that flag off.
                            zwComb.CanSendMsg = false;
                            zwComb.Items.Clear();
                            if (bHasVisibilityParameter && listStates != null && listStates.Count > 0)
                            {
                                // Null or empty states are dropped, so nCurrentStateIndex refers
                                // to the filtered list and lines up with listStates only when no
                                // entry before it was dropped. Example: states A, B, C with index
                                // 1 select B.
                                foreach (string sitem in listStates)
                                {
                                    if (!string.IsNullOrEmpty(sitem))
                                    {
                                        zwComb.Items.Add(sitem);

                                    }
                                }
                                zwComb.SelectedIndex = nCurrentStateIndex;
                            }
                            else
                            {
                                // Without a visibility parameter or states, the combo holds a
                                // single string from UiCreatorResUtil.GetString for that resource
                                // ID, and that entry is selected.
                                zwComb.Items.Add(UiCreatorResUtil.GetString("ID_RB4264"));
                                zwComb.SelectedIndex = 0;
                            }
                            zwComb.CanSendMsg = true;
                        }
                    }
                }
            }
        }
    }
}
