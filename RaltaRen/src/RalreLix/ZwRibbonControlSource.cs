/*
 * Wraps ribbon controls (tabs, groups, contextual tab groups, stack panels, buttons, toggle
 * buttons, labels and separators) in element classes derived from ZwWpfElement, which holds the
 * real WPF control in FrameworkElm and the child wrappers in ChildElements. Each wrapper casts
 * FrameworkElm with `as` on every access and forwards its properties to the control it gets. Many
 * accessors turn a failed cast into a fallback value (null, Collapsed, Horizontal, Center) or a
 * no-op instead of an exception. The container wrappers pass UpdateUIStyle down to each non-null
 * child, so one call on a tab walks the whole subtree below it. ZwRibbonCommandButton serves both
 * plain ribbon buttons and application-menu items, and picks which control type to cast to from
 * ControlType on every call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using ZwRibbonControls;
using ZwRibbonBase;
using System.Windows.Threading;

namespace RalreLix
{
    /// <summary>
    /// Wraps a ribbon tab. The tab's name is kept only in the control's Header, and the wrapper
    /// itself holds the merged-display and context-tab flags plus a list of ints that is created on
    /// first use.
    /// </summary>
    public class ZwRibbonTabSource : ZwWpfElement
    {
        /// <summary>
        /// Backing field for isMergedDisplay. It starts false, and inside this class it is only
        /// stored and returned, never used to change the tab's layout.
        /// </summary>
        protected bool bDisplayTypeMerged = false;
        protected bool bIsContextTab = false;
        /// <summary>
        /// Stays null until ContextTabsHandleMerged is first read, so a tab that never uses the
        /// list never allocates one.
        /// </summary>
        protected List<int> mContextTabMergedList;//STD-8969面向多文档的环境选项卡自动合并方案

        /// <summary>
        /// C# runs the base constructor before this body, so the name is written to the header only
        /// after the base has received frameworkElm. If that element is not a RibbonTab, the name
        /// is dropped without error.
        /// </summary>
        public ZwRibbonTabSource(string uid, ZwRibbonBase.IWPFElement parentElm, FrameworkElement frameworkElm,
            string tabName)
            : base(uid, ZwRibbonBase.EnumControlType.RibbonTab, parentElm, frameworkElm)
        {
            TabName = tabName;
        }

        /// <summary>
        /// Refreshes the subtree. Unlike the panel and stack-panel versions, it also returns early
        /// when the wrapped element is not a RibbonTab, so a tab wrapper around any other control
        /// refreshes none of its children.
        /// </summary>
        public override void UpdateUIStyle()
        {
            if (ChildElements == null) return;

            if (_RibbonTab == null) return;

            foreach (IWPFElement wpfChild in ChildElements)
            {
                // Skipping null entries keeps a single empty slot from stopping the refresh of the
                // siblings that come after it.
                if (wpfChild == null)
                    continue;
                wpfChild.UpdateUIStyle();
            }
        }

        /// <summary>
        /// The name is not cached in the wrapper. The getter reads Header back and calls ToString
        /// on it, so a RibbonTab whose Header is null makes the getter throw, while a missing tab
        /// returns null.
        /// </summary>
        public string TabName
        {
            set
            {
                if (_RibbonTab != null)
                {
                    _RibbonTab.Header = value;
                }
            }
            get
            {
                if (_RibbonTab != null)
                {
                    return _RibbonTab.Header.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// When there is no RibbonTab, the getter reports Collapsed, so callers treat a missing tab
        /// as hidden, and the setter does nothing.
        /// </summary>
        public Visibility Visibility
        {
            get
            {
                if (_RibbonTab != null)
                {
                    return _RibbonTab.Visibility;
                }
                return Visibility.Collapsed;
            }
            set
            {
                if (_RibbonTab != null)
                {
                    _RibbonTab.Visibility = value;
                }
            }
        }

        /// <summary>
        /// The cast runs on every access and nothing is cached. It gives null both when
        /// FrameworkElm is null and when it holds some other control type.
        /// </summary>
        public EvnoTec.Controls.ZwRibbon.RibbonTab _RibbonTab
        {
            get
            {
                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonTab;
            }
        }

        /// <summary>
        /// Plain flag kept on the wrapper for other code to read and write. Nothing in this class
        /// acts on it.
        /// </summary>
        public bool isMergedDisplay
        {
            get { return bDisplayTypeMerged; }
            set { bDisplayTypeMerged = value; }
        }
        
        //STD-8969面向多文档的环境选项卡自动合并方案
        public bool isContextTab
        {
            get { return bIsContextTab; }
            set { bIsContextTab = value; }
        }

        //面向多文档的环境选项卡自动合并方案
        public List<int> ContextTabsHandleMerged
        {
            get
            {
                if (mContextTabMergedList == null)
                {
                    mContextTabMergedList = new List<int>();
                }

                return mContextTabMergedList;
            }
        }
    }

    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. It wraps a ribbon group and
    /// stores the group name in the group's Header.
    /// </summary>
    class ZwRibbonPanelSource : ZwWpfElement
    {
        protected bool bDisplayTypeMerged = false;

        public ZwRibbonPanelSource(string uid, ZwRibbonBase.IWPFElement parentElm, FrameworkElement frameworkElm,
            string tabPanelName)
            : base(uid, ZwRibbonBase.EnumControlType.RibbonPanel, parentElm, frameworkElm)
        {
            TabPanelName = tabPanelName;
        }

        /// <summary>
        /// Refreshes every non-null child whether or not FrameworkElm really is a RibbonGroup. Only
        /// a null ChildElements stops it.
        /// </summary>
        public override void UpdateUIStyle()
        {
            if (ChildElements == null)
            {
                return;
            }

            foreach (IWPFElement wpfChild in ChildElements)
            {
                if (wpfChild == null)
                    continue;

                wpfChild.UpdateUIStyle();
            }
        }

        /// <summary>
        /// Follows the same rules as TabName. The value lives only in the group Header, a missing
        /// group gives null, and a null Header makes the getter throw.
        /// </summary>
        public string TabPanelName
        {
            set
            {
                if (_RibbonGroup != null)
                {
                    _RibbonGroup.Header = value;
                }
            }
            get
            {
                if (_RibbonGroup != null)
                {
                    return _RibbonGroup.Header.ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Cast on every access. It is null when FrameworkElm is not a RibbonGroup, and every
        /// accessor above checks for that.
        /// </summary>
        public EvnoTec.Controls.ZwRibbon.RibbonGroup _RibbonGroup
        {
            get
            {
                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonGroup;
            }
        }

        /// <summary>
        /// This flag belongs to the panel alone and is set separately from the isMergedDisplay flag
        /// of the tab that holds it.
        /// </summary>
        public bool isMergedDisplay
        {
            get { return bDisplayTypeMerged; }
            set { bDisplayTypeMerged = value; }
        }
    }

    /// <summary>
    /// Joins two separate controls: the contextual group header taken from FrameworkElm and a
    /// RibbonTab handed in at construction. It also keeps a rule string. Visibility drives both
    /// controls, while IsSelected acts only on the tab.
    /// </summary>
    public class ZwRibbonContextualTabGroup : ZwWpfElement
    {
        protected EvnoTec.Controls.ZwRibbon.RibbonTab mRibbonTab;
        protected bool bDisplayTypeMerged = false;
        /// <summary>
        /// Starts as the empty string but is always overwritten by the constructor argument, which
        /// may be null. After that it can only be read, through Rule.
        /// </summary>
        protected string mRuleName = string.Empty;

        /// <summary>
        /// TabGroupName is set before mRibbonTab is assigned. Its setter only touches the group
        /// header, so that order has no effect on the tab.
        /// </summary>
        public ZwRibbonContextualTabGroup(string uid, ZwRibbonBase.IWPFElement parentElm, FrameworkElement frameworkElm,
            string tabGroupName, string strRuleName, EvnoTec.Controls.ZwRibbon.RibbonTab rbTabFramework)
            : base(uid, ZwRibbonBase.EnumControlType.RibbonPanel, parentElm, frameworkElm)
        {
            TabGroupName = tabGroupName;
            mRuleName = strRuleName;
            mRibbonTab = rbTabFramework;
        }

        /// <summary>
        /// Read-only access to the rule string from the constructor. No code here interprets its
        /// content.
        /// </summary>
        public string Rule
        {
            get { return mRuleName; }
        }

        public string TabGroupName
        {
            set
            {
                if (_RibbonContextualTabGroup != null)
                {
                    _RibbonContextualTabGroup.Header = value;
                }
            }
            get
            {
                if (_RibbonContextualTabGroup != null)
                {
                    return _RibbonContextualTabGroup.Header.ToString();
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the same value as _RibbonContextualTabGroup. It is null when FrameworkElm is
        /// null or is not a contextual tab group.
        /// </summary>
        public EvnoTec.Controls.ZwRibbon.RibbonContextualTabGroup RibbonContextualTabGroup
        {
            get
            {
                if (FrameworkElm == null) return null;

                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonContextualTabGroup;
            }
        }

        /// <summary>
        /// The tab passed to the constructor. It does not depend on FrameworkElm and may be null.
        /// </summary>
        public EvnoTec.Controls.ZwRibbon.RibbonTab RibbonTab
        {
            get { return mRibbonTab; }
        }

        /// <summary>
        /// The getter reads only the group header, while the setter writes to both controls. For
        /// example, setting Collapsed with both present hides the header and the tab. If the group
        /// control is missing, the getter returns Collapsed even while the tab itself is still
        /// visible.
        /// </summary>
        public Visibility Visibility
        {
            get
            {
                if (RibbonContextualTabGroup != null)
                {
                    return RibbonContextualTabGroup.Visibility;
                }
                return Visibility.Collapsed;
            }
            set
            {
                if (RibbonContextualTabGroup != null)
                {
                    RibbonContextualTabGroup.Visibility = value;
                }
                if (RibbonTab != null)
                {
                    RibbonTab.Visibility = value;
                }
            }
        }

        /// <summary>
        /// Without a tab, the getter returns false and the setter is a no-op. The group header has
        /// no part in selection.
        /// </summary>
        public bool IsSelected
        {
            get { return RibbonTab != null && RibbonTab.IsSelected; }
            set
            {
                if (RibbonTab != null)
                {
                    RibbonTab.IsSelected = value;
                }
            }
        }

        public bool isMergedDisplay
        {
            get { return bDisplayTypeMerged; }
            set { bDisplayTypeMerged = value; }
        }

        /// <summary>
        /// Same cast as RibbonContextualTabGroup. TabGroupName uses it to reach the header.
        /// </summary>
        public EvnoTec.Controls.ZwRibbon.RibbonContextualTabGroup _RibbonContextualTabGroup
        {
            get
            {
                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonContextualTabGroup;
            }
        }
    }

    /// <summary>
    /// Holds one shared dependency property used by other wrappers.
    /// </summary>
    public class ZwDependencyProperty
    {
        /// <summary>
        /// Registers a String property named "Behavior" with RibbonSplitButton as owner and a
        /// default of null. The static initializer runs once, before the class is first used, and
        /// WPF rejects a second registration of the same name for the same owner.
        /// </summary>
        public static System.Windows.DependencyProperty BehaviorProperty =
            System.Windows.DependencyProperty.Register("Behavior", typeof(String), typeof(EvnoTec.Controls.ZwRibbon.RibbonSplitButton), new
            System.Windows.FrameworkPropertyMetadata(null));
    }

    /// <summary>
    /// Wraps a WPF StackPanel that groups ribbon items.
    /// </summary>
    public class ZwStackPanel : ZwWpfElement
    {
        public ZwStackPanel(string uid, EnumControlType ctrlType, IWPFElement parentElm, FrameworkElement frameworkElm) : base(uid, ZwRibbonBase.EnumControlType.StackPanel, parentElm, frameworkElm) { }

        /// <summary>
        /// Passes the style refresh to each non-null child. Only a null ChildElements stops it,
        /// whatever FrameworkElm holds.
        /// </summary>
        public override void UpdateUIStyle()
        {
            if (ChildElements == null) return;

            foreach (IWPFElement wpfChild in ChildElements)
            {
                if (wpfChild == null) continue;

                wpfChild.UpdateUIStyle();
            }
        }

        public System.Windows.Controls.StackPanel _StackPanel
        {
            get
            {
                return FrameworkElm as System.Windows.Controls.StackPanel;
            }
        }

        /// <summary>
        /// When there is no StackPanel, the getter returns Horizontal, although a real WPF
        /// StackPanel defaults to Vertical. A missing panel and a fresh panel therefore report
        /// different orientations.
        /// </summary>
        public System.Windows.Controls.Orientation Orientation
        {
            get
            {
                if (_StackPanel != null)
                {
                    return _StackPanel.Orientation;
                }
                return System.Windows.Controls.Orientation.Horizontal;
            }
            set
            {
                if (_StackPanel != null)
                {
                    _StackPanel.Orientation = value;
                }
            }
        }

        /// <summary>
        /// The fallback is Center, while a WPF FrameworkElement defaults to Stretch. When there is
        /// no StackPanel, the setter does nothing.
        /// </summary>
        public VerticalAlignment VerticalAlignment
        {
            get
            {
                if (_StackPanel != null)
                {
                    return _StackPanel.VerticalAlignment;
                }
                return VerticalAlignment.Center;
            }
            set
            {
                if (_StackPanel != null)
                {
                    _StackPanel.VerticalAlignment = value;
                }
            }
        }
    }

    /// <summary>
    /// Common base for the button-like wrappers. Id is held only by the wrapper, while Tag and
    /// IsEnabled go straight to FrameworkElm with no null check, so these two throw if the wrapper
    /// holds no element.
    /// </summary>
    public class ZwRibbonButtonBase : ZwWpfElement
    {
        /// <summary>
        /// Not pushed to any control. It stays null until Id is assigned.
        /// </summary>
        protected string mId;

        public ZwRibbonButtonBase(string uid, EnumControlType ctrlType,
            IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ctrlType, parentElm, frameworkElm)
        {
        }

        /// <summary>
        /// Returns FrameworkElm without a cast, so the members below work for any control kind that
        /// derives from FrameworkElement.
        /// </summary>
        public System.Windows.FrameworkElement _RibbonButtonBase
        {
            get
            {
                return FrameworkElm;
            }
        }

        public string Id
        {
            get { return mId; }
            set { mId = value; }
        }

        /// <summary>
        /// Uses FrameworkElement.Tag, so whatever is stored here sits on the control itself and can
        /// be read back from either side.
        /// </summary>
        public object Tag
        {
            set
            {
                _RibbonButtonBase.Tag = value;
            }

            get
            {
                return _RibbonButtonBase.Tag;
            }
        }

        /// <summary>
        /// Forwards to the control's own IsEnabled. WPF may still report false when an ancestor is
        /// disabled, even after true has been set here.
        /// </summary>
        public bool IsEnabled
        {
            get { return _RibbonButtonBase.IsEnabled; }
            set { _RibbonButtonBase.IsEnabled = value; }
        }
    }

    /// <summary>
    /// Fixes the control type to RibbonButton. Every property here checks the cast and falls back
    /// to null or a no-op.
    /// </summary>
    public class ZwRibbonButton : ZwRibbonButtonBase
    {
        public ZwRibbonButton(string uid, IWPFElement parentElm,
            FrameworkElement frameworkElm)
            : base(uid, EnumControlType.RibbonButton, parentElm, frameworkElm)
        {
        }

        /// <summary>
        /// The explicit null test gives the same result as `as` alone: null for a missing element
        /// and null for any control that is not a RibbonButton.
        /// </summary>
        public EvnoTec.Controls.ZwRibbon.RibbonButton _RibbonButton
        {
            get
            {
                if (FrameworkElm == null) return null;

                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonButton;
            }
        }

        /// <summary>
        /// Returns null both when no image has been set and when the wrapper does not hold a
        /// RibbonButton.
        /// </summary>
        public System.Windows.Media.ImageSource LargeImageSource
        {
            get
            {
                System.Windows.Media.ImageSource image = null;

                if (_RibbonButton != null)
                {
                    image = _RibbonButton.LargeImageSource;
                }

                return image;
            }
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.LargeImageSource = value;
                }
            }
        }

        public System.Windows.Media.ImageSource SmallImageSource
        {
            get
            {
                System.Windows.Media.ImageSource image = null;

                if (_RibbonButton != null)
                {
                    image = _RibbonButton.SmallImageSource;
                }

                return image;
            }
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.SmallImageSource = value;
                }
            }
        }

        /// <summary>
        /// Passes the title to the button's own tooltip title. Reading it without a button gives
        /// null.
        /// </summary>
        public string ToolTipTitle
        {
            get {
                if (_RibbonButton != null)
                {
                    return _RibbonButton.ToolTipTitle;
                }
                return null;
            }
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.ToolTipTitle = value;
                }
            }
        }

        public string ToolTipDescription
        {
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.ToolTipDescription = value;
                }
            }

            get
            {
                if (_RibbonButton != null)
                {
                    return _RibbonButton.ToolTipDescription;
                }
                return null;
            }
        }

        /// <summary>
        /// This is a delegate-typed property, not an event, so callers assign with = rather than
        /// +=. To keep an existing handler, read it, combine it with + and assign the result.
        /// </summary>
        public EventHandler ToolTipOpenedEvent
        {
            get
            {
                if (_RibbonButton != null)
                {
                    return _RibbonButton.ToolTipOpenedEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.ToolTipOpenedEvent = value;
                }
            }
        }

        public EventHandler ToolTipClosedEvent
        {
            get
            {
                if (_RibbonButton != null)
                {
                    return _RibbonButton.ToolTipClosedEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.ToolTipClosedEvent = value;
                }
            }
        }

        /// <summary>
        /// Same delegate-property pattern as ToolTipOpenedEvent. Assigning null passes null on to
        /// the button.
        /// </summary>
        public EventHandler ToolTipLoadFooterInfoEvent
        {
            get
            {
                if (_RibbonButton != null)
                {
                    return _RibbonButton.ToolTipLoadFooterInfoEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.ToolTipLoadFooterInfoEvent = value;
                }
            }
        }

        /// <summary>
        /// Footer title for the button's tooltip. Reading it without a button gives null.
        /// </summary>
        public string ToolTipFooterTitle
        {
            get
            {
                if (_RibbonButton != null)
                {
                    return _RibbonButton.ToolTipFooterTitle;
                }
                return null;
            }
            set
            {
                if (_RibbonButton != null)
                {
                    _RibbonButton.ToolTipFooterTitle = value;
                }
            }
        }
    }

    /// <summary>
    /// One wrapper for two control kinds, chosen by the ControlType passed in. RibbonButton means a
    /// ribbon button, and anything else is cast as an application-menu item. Header and ImageSource
    /// act only on menu items, and the large and small images act only on buttons. For the other
    /// kind these members do nothing on set and return null on get.
    /// </summary>
    public class ZwRibbonCommandButton : ZwRibbonButtonBase
    {
        public ZwRibbonCommandButton(string uid, EnumControlType ctrlType,
            IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ctrlType, parentElm, frameworkElm)
        {
        }

        /// <summary>
        /// ControlType chooses the cast. Any type other than RibbonButton is cast to
        /// RibbonApplicationMenuItem, and the result is null when FrameworkElm does not match.
        /// </summary>
        public System.Windows.Controls.Control _RibbonCommandButton
        {
            get
            {
                if (ControlType == EnumControlType.RibbonButton)
                {
                    return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonButton;
                }

                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem;
            }
        }

        /// <summary>
        /// Acts only on menu items. The cast result is used without a null check, so a menu-item
        /// wrapper whose element is some other control throws here. For any other ControlType, set
        /// is ignored and get returns null.
        /// </summary>
        public object Header
        {
            set
            {
                if ((ControlType == EnumControlType.RibbonApplicationMenuItem))
                {
                    object temp = value;
                    if (temp is string)
                    {
                        // Only "\r" is replaced, each time it appears, so "Save\rAs" becomes "Save
                        // As" and "A\r\nB" becomes "A \nB". Headers that are not strings pass
                        // through unchanged.
                        temp = (value as string).Replace("\r", " ");
                    }
                    (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).Header = temp;
                }
            }

            get
            {
                if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                {
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).Header;
                }
                return null;
            }
        }

        /// <summary>
        /// The two kinds handle text differently. A menu item gets the raw value in Header, with no
        /// "\r" replacement and null allowed. A button gets null turned into "" and each "\r"
        /// turned into a space, so "Line1\rLine2" becomes "Line1 Line2". The getter reads
        /// Header.ToString() for menu items and Label for buttons.
        /// </summary>
        public string Label
        {
            set
            {
                if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                {
                    (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).Header = value;

                }
                else
                {
                    string temp = value;
                    // Turning null into "" gives Replace a string to work on and leaves the button
                    // label empty rather than null.
                    if (temp == null) temp = string.Empty;
                    temp = temp.Replace("\r", " ");
                    (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).Label = temp;
                }
            }

            get
            {
                string result;

                if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                {
                    result = (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).Header.ToString();
                }
                else
                {
                    result = (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).Label;
                }

                return result;
            }
        }

        /// <summary>
        /// Menu-item icon only. Buttons use LargeImageSource and SmallImageSource, so for a button
        /// this getter always returns null.
        /// </summary>
        public System.Windows.Media.ImageSource ImageSource
        {
            get
            {
                System.Windows.Media.ImageSource image = null;

                if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                {
                    image = (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ImageSource;
                }

                return image;
            }
            set
            {
                if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                {
                    (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ImageSource = value;
                }
            }

        }

        /// <summary>
        /// Acts only on buttons. For menu items, set is ignored and get returns null.
        /// </summary>
        public System.Windows.Media.ImageSource LargeImageSource
        {
            set
            {
                if (ControlType == EnumControlType.RibbonButton)
                {
                    (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).LargeImageSource = value;
                }
            }

            get
            {
                System.Windows.Media.ImageSource image = null;

                if (ControlType == EnumControlType.RibbonButton)
                {
                    image = (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).LargeImageSource;
                }

                return image;
            }
        }

        /// <summary>
        /// Acts only on buttons, like LargeImageSource. Menu items read null here.
        /// </summary>
        public System.Windows.Media.ImageSource SmallImageSource
        {
            get
            {
                System.Windows.Media.ImageSource image = null;

                if (ControlType == EnumControlType.RibbonButton)
                {
                    image = (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).SmallImageSource;
                }

                return image;
            }
            set
            {
                if (ControlType == EnumControlType.RibbonButton)
                {
                    (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).SmallImageSource = value;
                }
            }
        }

        /// <summary>
        /// The outer null check catches a failed cast. When ControlType is RibbonButton or
        /// RibbonApplicationMenuItem, a non-null value means the inner cast matches the same kind,
        /// so writes always reach the right control.
        /// </summary>
        public string TooltipTitle
        {
            set
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipTitle = value;
                    }
                    else
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipTitle = value;
                    }
                }
            }

            get
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipTitle;
                    }
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipTitle;
                }
                return null;
            }
        }

        /// <summary>
        /// Same dispatch as TooltipTitle, sending the text to the tooltip description of whichever
        /// kind the wrapper holds.
        /// </summary>
        public string TooptipDescription
        {
            set
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipDescription = value;
                    }
                    else
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipDescription = value;
                    }
                }

            }

            get
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipDescription;
                    }
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipDescription;
                }
                return null;
            }
        }

        /// <summary>
        /// Same dispatch as TooltipTitle, aimed at the tooltip footer title.
        /// </summary>
        public string TooltipFooterTitle
        {
            set
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipFooterTitle = value;
                    }
                    else
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipFooterTitle = value;
                    }
                }
            }

            get
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipFooterTitle;
                    }
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipFooterTitle;
                }
                return null;
            }
        }

        public string ToolTipFooterDescription
        {
            // The setter does not touch the control. It writes ExpandText on the Command's Tooltip
            // from the base class and is skipped when either of those is null.
            set
            {
                if (Command != null
                    && Command.Tooltip != null)
                {
                    Command.Tooltip.ExpandText = value;
                }
            }
            get
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipTitle;
                    }
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipTitle;
                }
                return null;

            }

        }

        /// <summary>
        /// Same dispatch as TooltipTitle. The value is a delegate, so assigning replaces the one
        /// passed before rather than adding to it.
        /// </summary>
        public System.EventHandler ToolTipOpenedEvent
        {
            get
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipOpenedEvent;
                    }
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipOpenedEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipOpenedEvent = value;
                    }
                    else
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipOpenedEvent = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same dispatch and replacement rule as ToolTipOpenedEvent.
        /// </summary>
        public System.EventHandler ToolTipClosedEvent
        {
            get
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipClosedEvent;
                    }
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipClosedEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipClosedEvent = value;
                    }
                    else
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipClosedEvent = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same dispatch and replacement rule as ToolTipOpenedEvent, for the handler that loads the
        /// tooltip footer.
        /// </summary>
        public System.EventHandler ToolTipLoadFooterInfoEvent
        {
            get
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipLoadFooterInfoEvent;
                    }
                    return (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipLoadFooterInfoEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonCommandButton != null)
                {
                    if (ControlType == EnumControlType.RibbonApplicationMenuItem)
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem).ToolTipLoadFooterInfoEvent = value;
                    }
                    else
                    {
                        (_RibbonCommandButton as EvnoTec.Controls.ZwRibbon.RibbonButton).ToolTipLoadFooterInfoEvent = value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Always registers as RibbonToggleButton. Label and the two images use the cast without a
    /// check and throw when FrameworkElm is not a toggle button, while the tooltip members check it
    /// and fall back to null.
    /// </summary>
    public class ZwRibbonToggleButton : ZwRibbonButtonBase
    {
        public ZwRibbonToggleButton(string uid, EnumControlType ctrlType,
            IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ZwRibbonBase.EnumControlType.RibbonToggleButton, parentElm, frameworkElm)
        {
        }

        /// <summary>
        /// Sets any dependency property directly on FrameworkElm, for example
        /// ZwDependencyProperty.BehaviorProperty, without needing a typed wrapper member. It throws
        /// when FrameworkElm is null.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            this.FrameworkElm.SetValue(dp, value);
        }

        public EvnoTec.Controls.ZwRibbon.RibbonToggleButton _RibbonToggleButton
        {
            get
            {
                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonToggleButton;
            }
        }

        /// <summary>
        /// No null check. The wrapper must hold a RibbonToggleButton before Label is read or
        /// written.
        /// </summary>
        public string Label
        {
            set
            {
                _RibbonToggleButton.Label = value;
            }

            get
            {
                return _RibbonToggleButton.Label;
            }
        }

        /// <summary>
        /// No null check, the same as Label.
        /// </summary>
        public System.Windows.Media.ImageSource LargeImageSource
        {
            set
            {
                _RibbonToggleButton.LargeImageSource = value;
            }

            get
            {
                return _RibbonToggleButton.LargeImageSource;
            }
        }

        /// <summary>
        /// No null check, the same as Label.
        /// </summary>
        public System.Windows.Media.ImageSource SmallImageSource
        {
            set
            {
                _RibbonToggleButton.SmallImageSource = value;
            }

            get
            {
                return _RibbonToggleButton.SmallImageSource;
            }
        }

        /// <summary>
        /// Checked, unlike Label. Without a toggle button, set is ignored and get returns null.
        /// </summary>
        public string TooltipTitle
        {
            set
            {
                if (_RibbonToggleButton != null)
                {
                    _RibbonToggleButton.ToolTipTitle = value;
                }

            }
            get
            {
                if (_RibbonToggleButton != null)
                {
                    return _RibbonToggleButton.ToolTipTitle;
                }
                return null;

            }
        }

        /// <summary>
        /// Checked, like TooltipTitle, and aimed at the tooltip description.
        /// </summary>
        public string TooptipDescription
        {
            set
            {
                if (_RibbonToggleButton != null)
                {
                    _RibbonToggleButton.ToolTipDescription = value;
                }
            }
            get
            {
                if (_RibbonToggleButton != null)
                {
                    return _RibbonToggleButton.ToolTipDescription;
                }
                return null;
            }
        }

        /// <summary>
        /// Checked, like TooltipTitle, and aimed at the tooltip footer title.
        /// </summary>
        public string TooltipFooterTitle
        {
            set
            {
                if (_RibbonToggleButton != null)
                {
                    _RibbonToggleButton.ToolTipFooterTitle = value;
                }

            }
            get
            {
                if (_RibbonToggleButton != null)
                {
                    return _RibbonToggleButton.ToolTipFooterTitle;
                }
                return null;

            }
        }

        /// <summary>
        /// A delegate-typed property, so assigning replaces the earlier value rather than adding to
        /// it. It is null when no toggle button is present.
        /// </summary>
        public System.EventHandler ToolTipOpenedEvent
        {
            get
            {
                if (_RibbonToggleButton != null)
                {
                    return _RibbonToggleButton.ToolTipOpenedEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonToggleButton != null)
                {
                    _RibbonToggleButton.ToolTipOpenedEvent = value;
                }
            }
        }

        /// <summary>
        /// Same checked forwarding and replacement rule as ToolTipOpenedEvent.
        /// </summary>
        public EventHandler ToolTipClosedEvent
        {
            get
            {
                if (_RibbonToggleButton != null)
                {
                    return _RibbonToggleButton.ToolTipClosedEvent;
                }
                return null;
            }
            set
            {
                if (_RibbonToggleButton != null)
                {
                    _RibbonToggleButton.ToolTipClosedEvent = value;
                }
            }
        }

        /// <summary>
        /// Same checked forwarding as the other tooltip handlers. A missing toggle button gives
        /// null and ignores writes.
        /// </summary>
        public System.EventHandler ToolTipLoadFooterInfoEvent
        {
            get
            {
                if (this._RibbonToggleButton != null)
                {
                    return this._RibbonToggleButton.ToolTipLoadFooterInfoEvent;
                }
                return null;
            }

            set
            {
                if (_RibbonToggleButton != null)
                {
                    _RibbonToggleButton.ToolTipLoadFooterInfoEvent = value;
                }
            }
        }

    }

    /// <summary>
    /// Adds no members. It passes the given control type to the base and gets Id, Tag and IsEnabled
    /// from ZwRibbonButtonBase.
    /// </summary>
    public class ZwRibbonDataBoundDropDown : ZwRibbonButtonBase
    {
        public ZwRibbonDataBoundDropDown(string uid, EnumControlType ctrlType,
            IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ctrlType, parentElm, frameworkElm)
        {
        }
    }

    /// <summary>
    /// Adds nothing beyond its constructor. It carries only what ZwWpfElement provides.
    /// </summary>
    public class ZwRibbonSeparator : ZwWpfElement
    {
        public ZwRibbonSeparator(string uid, ZwRibbonBase.EnumControlType ctrlType,
            IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ZwRibbonBase.EnumControlType.RibbonToggleButton, parentElm, frameworkElm)
        {
        }
    }

    /// <summary>
    /// Always registers as RibbonLabel. Its only member sets dependency properties on the wrapped
    /// element.
    /// </summary>
    public class ZwRibbonLabel : ZwWpfElement
    {
        public ZwRibbonLabel(string uid, ZwRibbonBase.EnumControlType ctrlType,
            IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ZwRibbonBase.EnumControlType.RibbonLabel, parentElm, frameworkElm)
        {
        }

        /// <summary>
        /// Writes the value straight onto FrameworkElm. It throws when no element is held.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            this.FrameworkElm.SetValue(dp, value);
        }  

    }
}
