/*
 * Serves as the code-behind for a WPF resource dictionary whose templates raise their Initialized,
 * Loaded, Click and mouse events into this class. As ribbon elements appear, it stores the named
 * ones in static fields: the caption panel, window buttons, main-menu toggle, skin button,
 * collapse button and menu grids. It gives them images and tooltips from RibbonControlResUtil, and
 * later clicks on them are matched against those same references. Clicks go to the native
 * CuiRibbon.wrapperObj or to the shared ZwWpfHelp.m_MsgCenter, and this class also receives
 * collapse-status messages back through OnMessage. Each time the application-menu popup opens, it
 * reloads the recent-file list from the registry and the open-document list from the wrapper, and
 * a search box re-filters a command list on each key release. Because the fields are static, the
 * element that loaded most recently under a given name is the one every handler uses.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

using CppInteropWrapper;
using MenuMacro = RaltaRen.MenuMacro;
using ZwRibbonBase;
using ZwRibbonSupport;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.Controls.ZwRibbon;

namespace ZwRibbonControls
{
    public partial class ZwUCHelp : ResourceDictionary, IZwWpfMsg
    {
        /// <summary>
        /// Set by CollapsedBtn_Loaded and read by OnMessage when the collapse status changes. Like
        /// the other static element references below, each new load of a matching element replaces
        /// the stored one.
        /// </summary>
        public static Control m_pCollapsedBtn = null;
        public static RibbonButton m_pMaxButton = null;
        public static RibbonButton m_pMinButton = null;
        public static RibbonButton m_pCloseButton = null;
        public static RibbonSplitButton m_pSkinButton = null;
        public static RibbonToggleButton m_SysMenuBtn = null;
        public static System.Windows.Controls.DockPanel m_pWindowCaptionDockPanel = null;
        public static System.Windows.Controls.Border m_pBorderRibbonAppMainIconEx = null;
        public static System.Windows.Controls.Border m_pBorderRibbonAppMainIconIn = null;
        public static System.Windows.Controls.Grid m_pGridRibbonMenu = null;
        public static System.Windows.Controls.Grid m_pGridRibbonTemplate = null;
        public static System.Windows.Controls.Grid m_pGridRibbonApplicationMenu = null;
        /// <summary>
        /// IsAppTabBtnDlg looks for this text inside the name of the enclosing RibbonGroup.
        /// BtnDlg_Loaded leaves dialog-launcher buttons in such groups untouched.
        /// </summary>
        public static string APP_ID_Pre = "ID_APP_";

        
        /// <summary>
        /// Records which of the two application-menu lists was chosen last, recent (true) or open
        /// (false). The preview mouse handlers set it, and Popup_Opened restores the toggle pair
        /// from it every time the popup opens.
        /// </summary>
        private bool bRecentPressed = true;
        /// <summary>
        /// A single command object shared by every context-menu item that
        /// Element_MouseRightButtonDown builds. Its CommandText, CommandID and CommandName are
        /// written again each time an item is created.
        /// </summary>
        private static ZwCommandRibbonMenuItem m_cmdContext = ZwCommandRibbonMenuItem.CreateCommand();

        /// <summary>
        /// for cad license function
        /// </summary>
        public static List<string> m_TRIExcludeCMD = new List<string>();
        public static List<string> m_STDExcludeCMD = new List<string>();
        public static List<string> m_PROExcludeCMD = new List<string>();
        public static List<string> m_EDUExcludeCMD = new List<string>();
        public static List<string> m_DEVExcludeCMD = new List<string>();
        public static List<string> m_OEMExcludeCMD = new List<string>();
        public static List<string> m_LITExcludeCMD = new List<string>();
        public static ProdType m_ProdType = ProdType.TRI;

        public const string TABCTRL_CUSTOM = @"Customize";
        public const string TABCTRL_TRANS = @"Transfer";
        public const string STRING_BUTTONIMAGE = @"Button Image";
        public const string STRING_COMMANDLIST = @"Command List:";
        public const string STRING_COMMANDALL = @"All Command Only";
        public const string STRING_COMMANDCONTROAL = @"All Command and Controls";
        public const string STRING_GROUP = @"Panel Preiview";
        public const string STRING_INFORMATION = @"Information";
        public const string STRING_PROPERTY = @"Properties";
        public const string STRING_WORKSPACE = @"Workspace Content";
        public const string STRING_CUSTOMCONTROL = @"CustomControl";
        public const string STRING_RIBBONCONTROL = @"RIBBONCONTROL";

        /// <summary>
        /// GetResource returns these labels as they are when one of them is asked for as a resource
        /// ID. Each one is therefore both the ID and the displayed text, with no lookup.
        /// </summary>
        public static string[] tempStringRes = new string[] { TABCTRL_CUSTOM, TABCTRL_TRANS, STRING_BUTTONIMAGE, STRING_COMMANDLIST, STRING_COMMANDALL, STRING_COMMANDCONTROAL, STRING_GROUP, STRING_INFORMATION, STRING_PROPERTY, STRING_WORKSPACE };

        public ZwUCHelp()
        {
            InitializeComponent();
        }


        #region 图片更新处理部分
        /// <summary>
        /// Loads a 16-pixel image for an Image element, using the element's Tag as the resource ID.
        /// The Tag must be set, because ToString is called on it without a null check.
        /// </summary>
        private void ImageLoaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Image	img = sender as System.Windows.Controls.Image;
			if (img != null)
			{
				var image_id = img.Tag.ToString();
				img.Source = RibbonControlResUtil.GetImageSource(image_id, EnumResourceType.ERT_IMAGE, 16);
			}
        }
        #endregion

        #region 收缩按钮消息处理部分
        public void CollapsedBtn_Click(object sender, RoutedEventArgs e)
        {
            // Sends the autohide message synchronously with no sender, no target and no
            // parameters; what happens next depends on whoever handles that message type.
            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.ZWCAD_BDI_AUTOHIDE, null, null);
        }
        /// <summary>
        /// Cached in CollapsedBtn_Loaded so that OnMessage can swap images without looking them up
        /// again. They stay null when the collapse button is not a RibbonButton, and OnMessage then
        /// changes only the tooltip.
        /// </summary>
        private System.Windows.Media.ImageSource CollapseBtnMinImage;
        private System.Windows.Media.ImageSource CollapseBtnMaxImage;

        /// <summary>
        /// Holds the collapse button's tooltips. Index 0 is used when the status message carries
        /// false and index 1 when it carries true.
        /// </summary>
        List<string> m_sColBtn = new List<string>();
        public void CollapsedBtn_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribing comes before the query at the end of this handler, so a
            // MSG_COLLAPSEDSTATUSCHANGE sent in reply can reach OnMessage.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, MsgType.MSG_COLLAPSEDSTATUSCHANGE);
            
            m_pCollapsedBtn = sender as Control;
            // Only a RibbonButton has SmallImageSource, so any other Control type used as the
            // collapse button gets tooltips but no images.
            if (m_pCollapsedBtn is RibbonButton)
            {
                CollapseBtnMinImage = RibbonControlResUtil.GetImageSource("ZWRC_MINMAX", EnumResourceType.ERT_IMAGE, 16);
                CollapseBtnMaxImage = RibbonControlResUtil.GetImageSource("ZWRC_MAX", EnumResourceType.ERT_IMAGE, 16);
                (m_pCollapsedBtn as RibbonButton).SmallImageSource = CollapseBtnMaxImage;
            }
            
            // The list is rebuilt on every Loaded event, so a repeated load does not push the two
            // standard tooltips past indices 0 and 1. Entries added earlier through
            // MSG_ADDCOLLAPSEDBTNTOOLTIP are dropped at the same time.
            m_sColBtn.Clear();
            m_sColBtn.Add(RibbonControlResUtil.GetString("ID_RB2232"));
            m_sColBtn.Add(RibbonControlResUtil.GetString("ID_RB2233"));
            // The button starts with the index-0 tooltip until the status reply arrives. The
            // right-click handler is attached next so this button also gets the document-head
            // context menu.
            m_pCollapsedBtn.ToolTip = m_sColBtn[0];
            (sender as FrameworkElement).MouseRightButtonDown += Element_MouseRightButtonDown;

            // Asks the ribbon for its current collapsed status. The answer comes back as
            // MSG_COLLAPSEDSTATUSCHANGE, and OnMessage then sets the matching tooltip and image
            // and resizes the dialog bar.
            ZwWpfHelp.m_MsgCenter.SendMessage(this, CuiRibbon.cuiRibbon, MsgType.MSG_QUERYCOLLAPSEDSTATUS, null, null);
        }
        #endregion

        #region 通用控件初始化注册函数
        /// <summary>
        /// Stores named layout containers in static fields as they are initialized, which happens
        /// before they are loaded. Names are compared without regard to case, and elements with no
        /// name or an unknown name are ignored.
        /// </summary>
        public void Element_Initialized(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (sender is System.Windows.Controls.DockPanel)
            {
                System.Windows.Controls.DockPanel	dockpanel	=	sender as System.Windows.Controls.DockPanel;
                // string.Compare with ignoreCase set to true returns 0 on a match, so both
                // "WindowCaptionPanel" and "windowcaptionpanel" are accepted.
                if (dockpanel != null && !string.IsNullOrEmpty(dockpanel.Name) && string.Compare(dockpanel.Name, @"WindowCaptionPanel", true) == 0)
                {
                   	m_pWindowCaptionDockPanel = dockpanel;
                }
            }
            else if (sender is System.Windows.Controls.Border)
            {
                System.Windows.Controls.Border border = sender as System.Windows.Controls.Border;
                if (border != null && !string.IsNullOrEmpty(border.Name))
                {
                	if (string.Compare(border.Name, @"ZwRibbonAppMainIconBorderEx", true) == 0)
                	{
                		m_pBorderRibbonAppMainIconEx = border;
                	}
                	else if (string.Compare(border.Name, @"ZwRibbonAppMainIconBorderIn", true) == 0)
                	{
                		m_pBorderRibbonAppMainIconIn = border;
                	}
                }
            }
            else if (sender is System.Windows.Controls.Grid)
            {
                System.Windows.Controls.Grid grid = sender as System.Windows.Controls.Grid;
                if (grid != null && !string.IsNullOrEmpty(grid.Name))
                {
                	if (string.Compare(grid.Name, @"ZwGridRibbonMenu", true) == 0)
                	{
                		m_pGridRibbonMenu = grid;
                		// Made visible each time the template creates this grid, whatever
                		// visibility the markup gave it.
                		m_pGridRibbonMenu.Visibility = Visibility.Visible;
                	}
                	else if (string.Compare(grid.Name, @"ZwGridRibbonTemplate", true) == 0)
                	{
                		m_pGridRibbonTemplate = grid;
                		m_pGridRibbonTemplate.Visibility = Visibility.Visible;
                	} 
                	else if (string.Compare(grid.Name, @"OuterGrid", true) == 0)
                	{
                		// The grid named "OuterGrid" is the one kept as the application-menu grid.
                		m_pGridRibbonApplicationMenu = grid;
                	}
                }
            }
        }

        /// <summary>
        /// Identifies the sender by its type and then by its name, stores the known buttons, and
        /// gives them images and tooltips. Every sender that reaches the end, whether or not it
        /// matched, gets the right-click context-menu handler attached.
        /// </summary>
        public void Element_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is RibbonToggleButton)
            {
                // Stored as m_SysMenuBtn, which Element_Click compares by reference to recognise a
                // main-menu click.
                if (string.Compare((sender as RibbonToggleButton).Name, @"ID_MainMenu", true) == 0)
                {
                    m_SysMenuBtn = sender as RibbonToggleButton;
                    (sender as RibbonToggleButton).SmallImageSource = (RibbonControlResUtil.GetImageSource("ZWRC_MainMenu", EnumResourceType.ERT_IMAGE, new System.Drawing.Size(16, 16)));
                    (sender as RibbonToggleButton).ToolTipTitle = RibbonControlResUtil.GetString("ID_RB2142");
                    (sender as RibbonToggleButton).ToolTipDescription = RibbonControlResUtil.GetString("ID_RB2143");
                    (sender as RibbonToggleButton).ToolTipFooterTitle = RibbonControlResUtil.GetString("ID_RB1043");
                }
            }
            else if (sender is RibbonSplitButton)
            {
                // Stored so that Element_Click can recognise skin menu items, since their Parent
                // is this split button.
                if (string.Compare((sender as RibbonSplitButton).Name, @"ID_ChangeSkins", true) == 0)
                {
                    m_pSkinButton = sender as RibbonSplitButton;
                    (sender as RibbonSplitButton).SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_SkinChange", EnumResourceType.ERT_IMAGE, new System.Drawing.Size(16, 16));
                    (sender as RibbonSplitButton).ToolTipTitle = RibbonControlResUtil.GetString("ID_RB2144");
                    (sender as RibbonSplitButton).ToolTipDescription = RibbonControlResUtil.GetString("ID_RB2144");
                    (sender as RibbonSplitButton).ToolTipFooterTitle = RibbonControlResUtil.GetString("ID_RB1043");
                }
            }
            else if (sender is RibbonApplicationMenuItem)
            {
                // The Black and Silver items use the tooltip title as their Header, so the menu
                // label and the tooltip show the same string.
                if (string.Compare((sender as RibbonApplicationMenuItem).Name, @"Black", true) == 0)
                {
                    (sender as RibbonApplicationMenuItem).ImageSource = (RibbonControlResUtil.GetImageSource("ZWRC_SkinBlack", EnumResourceType.ERT_IMAGE, 16));
                    (sender as RibbonApplicationMenuItem).ToolTipTitle  = RibbonControlResUtil.GetString("ID_RB2141");
                    (sender as RibbonApplicationMenuItem).ToolTipDescription  = RibbonControlResUtil.GetString("ID_RB2141");
                    (sender as RibbonApplicationMenuItem).ToolTipFooterTitle = RibbonControlResUtil.GetString("ID_RB1043");
                    (sender as RibbonApplicationMenuItem).Header = (sender as RibbonApplicationMenuItem).ToolTipTitle;
                }
                else if (string.Compare((sender as RibbonApplicationMenuItem).Name, @"Silver", true) == 0)
                {
                    (sender as RibbonApplicationMenuItem).ImageSource = (RibbonControlResUtil.GetImageSource("ZWRC_SkinSilver", EnumResourceType.ERT_IMAGE, 16));
                    (sender as RibbonApplicationMenuItem).ToolTipTitle = RibbonControlResUtil.GetString("ID_RB2139");
                    (sender as RibbonApplicationMenuItem).ToolTipDescription = RibbonControlResUtil.GetString("ID_RB2139");
                    (sender as RibbonApplicationMenuItem).ToolTipFooterTitle = RibbonControlResUtil.GetString("ID_RB1043");
                    (sender as RibbonApplicationMenuItem).Header = (sender as RibbonApplicationMenuItem).ToolTipTitle;
                }
            }
            else if (sender is RibbonButton)
            {
            	// Any DPI scale above 1 switches the window-button icons from 16 to 32 pixels. For
            	// example, a scale of 1.0 gives 16 and a scale of 1.25 gives 32.
            	double dpiScale = RibbonControlResUtil.GetDpiScale();
            	int size = 16; 
            	if (dpiScale > 1)
	            {
				    size = 32;
	            }
                if (string.Compare((sender as RibbonButton).Name, @"MaxButton", true) == 0)
                {
                    m_pMaxButton = sender as RibbonButton;
                    // State stays 0 when there is no native wrapper. A state of 2 shows the
                    // MaxSize image and 0 shows the RESTORE image; any other value leaves the
                    // image unset.
                    int state = 0;
                    if (CuiRibbon.wrapperObj != null)
                    {
                        state = CuiRibbon.wrapperObj.GetWindowState();
                    }
                    if (state == 2)
                        m_pMaxButton.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_MaxSize", EnumResourceType.ERT_IMAGE, new System.Drawing.Size(size, size));
                    else if (state == 0)
                        m_pMaxButton.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_RESTORE", EnumResourceType.ERT_IMAGE, new System.Drawing.Size(size, size));
                    m_pMaxButton.ToolTip = RibbonControlResUtil.GetString("ID_RB1964");
                }
                else if (string.Compare((sender as RibbonButton).Name, @"MinButton", true) == 0)
                {
                    m_pMinButton = sender as RibbonButton;
                    m_pMinButton.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_MinSize", EnumResourceType.ERT_IMAGE, new System.Drawing.Size(size, size));
                    m_pMinButton.ToolTip = RibbonControlResUtil.GetString("ID_RB1971");
                }
                else if (string.Compare((sender as RibbonButton).Name, @"CloseButton", true) == 0)
                {
                    m_pCloseButton = sender as RibbonButton;
                    m_pCloseButton.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_CloseWindowh", EnumResourceType.ERT_IMAGE, new System.Drawing.Size(size, size));
                    m_pCloseButton.ToolTip = RibbonControlResUtil.GetString("ID_RB1967");
                }
            }
            (sender as FrameworkElement).MouseRightButtonDown += Element_MouseRightButtonDown;
        }
        #endregion
        #region 控件开关trans处理部分
        /// <summary>
        /// Reveals a tooltip footer text block after a configurable delay. It runs only when the
        /// TOOLTIPS system variable is missing or equal to 2, and the value is unboxed as short, so
        /// it must be stored as a short.
        /// </summary>
        public void ToolTipTxt_Loaded(object sender, RoutedEventArgs e)
        {
        	object show_style_obj = ZwDocNet.GetSysVar("TOOLTIPS");
			if (show_style_obj != null && (short)show_style_obj != 2) return ;
			
			// When the text is empty, the owning RibbonToolTip is asked to load its footer
			// information first. The method continues only if that leaves FooterDescription
			// non-null.
			if (string.IsNullOrEmpty((sender as System.Windows.Controls.TextBlock).Text))
			{
				RibbonToolTip toolTip = (sender as System.Windows.Controls.TextBlock).TemplatedParent as RibbonToolTip;
				if (toolTip == null)
					return;
				toolTip.LoadFooterInfoEventHandle?.Invoke(toolTip, null);
				if (toolTip.FooterDescription == null)
					return;
			}
			
			// The delay is in milliseconds and comes from TOOLTIPSHOWDELAYEXT, with 2000 as the
			// default when the variable is missing. Because it is a short, the delay cannot exceed
			// 32767.
			short ms_number;
			object delay_obj = ZwDocNet.GetSysVar("TOOLTIPSHOWDELAYEXT");
			if (delay_obj != null)
			{
				ms_number = (short)delay_obj;
			}
			else
			{
				ms_number = 2000;
			}
			
            // The animation starts after the delay, and its single discrete key frame sets
            // Visibility to Visible 10 ms later. With the default 2000, for example, the footer
            // appears 2010 ms after loading.
            ObjectAnimationUsingKeyFrames objectAnimation = new ObjectAnimationUsingKeyFrames();
            objectAnimation.BeginTime = TimeSpan.FromMilliseconds(ms_number);
            DiscreteObjectKeyFrame discreteKeyFrame = new DiscreteObjectKeyFrame();
            discreteKeyFrame.KeyTime = KeyTime.FromTimeSpan(new TimeSpan(0, 0, 0, 0, 10));
            discreteKeyFrame.Value = Visibility.Visible;
            objectAnimation.KeyFrames.Add(discreteKeyFrame);

            // The target is found by the text block's Name, resolved from the object passed to
            // Begin, which is the text block itself.
            Storyboard.SetTargetName(objectAnimation, (sender as System.Windows.Controls.TextBlock).Name);
            Storyboard.SetTargetProperty(objectAnimation, new PropertyPath("Visibility"));

            Storyboard sb = new Storyboard();
            sb.Children.Add(objectAnimation);
            sb.Begin(sender as FrameworkElement);
        }

        /// <summary>
        /// Hides the footer text 100 ms after unloading. Nothing happens when the text is empty,
        /// and unlike the Loaded handler, this one does not ask the tooltip to load footer
        /// information.
        /// </summary>
        public void ToolTipTxt_UnLoaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty((sender as System.Windows.Controls.TextBlock).Text))
                return;

            ObjectAnimationUsingKeyFrames objectAnimation = new ObjectAnimationUsingKeyFrames();
            DiscreteObjectKeyFrame discreteKeyFrame = new DiscreteObjectKeyFrame();
            discreteKeyFrame.KeyTime = KeyTime.FromTimeSpan(new TimeSpan(0, 0, 0, 0, 100));
            discreteKeyFrame.Value = Visibility.Collapsed;
            objectAnimation.KeyFrames.Add(discreteKeyFrame);

            Storyboard.SetTargetName(objectAnimation, (sender as System.Windows.Controls.TextBlock).Name);
            Storyboard.SetTargetProperty(objectAnimation, new PropertyPath("Visibility"));

            Storyboard sb = new Storyboard();
            sb.Children.Add(objectAnimation);
            sb.Begin(sender as FrameworkElement);
        }

        /// <summary>
        /// Works like ToolTipTxt_Loaded, but for the footer image, and adds a height animation so
        /// the image grows into view. The same TOOLTIPS check and the same delay source apply.
        /// </summary>
        public void ToolTipImg_Loaded(object sender, RoutedEventArgs e)
        {
        	object show_style_obj = ZwDocNet.GetSysVar("TOOLTIPS");
			if (show_style_obj != null && (short)show_style_obj != 2) return ;
			
			// When no image is set yet, the owning tooltip is asked to load its footer
			// information. The method goes on only if FooterImageSource is then non-null.
			if ((sender as System.Windows.Controls.Image).Source == null)
			{
				RibbonToolTip toolTip = (sender as System.Windows.Controls.Image).TemplatedParent as RibbonToolTip;
				if (toolTip == null)
					return;
				toolTip.LoadFooterInfoEventHandle?.Invoke(toolTip, null);
				if (toolTip.FooterImageSource == null)
					return;
			}
			
			short ms_number;
			object delay_obj = ZwDocNet.GetSysVar("TOOLTIPSHOWDELAYEXT");
			
			if (delay_obj != null)
			{
				ms_number = (short)delay_obj;
			}
			else
			{
				ms_number = 2000;
			}
			
            ObjectAnimationUsingKeyFrames objectAnimation = new ObjectAnimationUsingKeyFrames();
            objectAnimation.BeginTime = TimeSpan.FromMilliseconds(ms_number);
            DiscreteObjectKeyFrame discreteKeyFrame = new DiscreteObjectKeyFrame();
            discreteKeyFrame.KeyTime = KeyTime.FromTimeSpan(new TimeSpan(0, 0, 0, 0, 10));
            discreteKeyFrame.Value = Visibility.Visible;
            objectAnimation.KeyFrames.Add(discreteKeyFrame);

            Storyboard.SetTargetName(objectAnimation, (sender as System.Windows.Controls.Image).Name);
            Storyboard.SetTargetProperty(objectAnimation, new PropertyPath("Visibility"));

            // Starts at the same delay as the visibility frame and grows Height from 0 to the
            // image source's height over 200 ms. For example, a 64-high image with a 2000 ms delay
            // is 0 high at 2000 ms and 64 high at 2200 ms.
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.BeginTime = TimeSpan.FromMilliseconds(ms_number);
            doubleAnimation.From = 0;
            doubleAnimation.To = (sender as System.Windows.Controls.Image).Source.Height;
            doubleAnimation.Duration = new TimeSpan(0, 0, 0, 0, 200);
            Storyboard.SetTargetName(doubleAnimation, (sender as System.Windows.Controls.Image).Name);
            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath("Height"));

            Storyboard sb = new Storyboard();
            sb.Children.Add(objectAnimation);
            sb.Children.Add(doubleAnimation);
            sb.Begin(sender as FrameworkElement);
        }

        /// <summary>
        /// Collapses the footer image 100 ms after unloading, and skips this when no image was set.
        /// </summary>
        public void ToolTipImg_UnLoaded(object sender, RoutedEventArgs e)
        {
            if ((sender as System.Windows.Controls.Image).Source == null)
                return;

            ObjectAnimationUsingKeyFrames objectAnimation = new ObjectAnimationUsingKeyFrames();
            DiscreteObjectKeyFrame discreteKeyFrame = new DiscreteObjectKeyFrame();
            discreteKeyFrame.KeyTime = KeyTime.FromTimeSpan(new TimeSpan(0, 0, 0, 0, 100));
            discreteKeyFrame.Value = Visibility.Collapsed;
            objectAnimation.KeyFrames.Add(discreteKeyFrame);

            Storyboard.SetTargetName(objectAnimation, (sender as System.Windows.Controls.Image).Name);
            Storyboard.SetTargetProperty(objectAnimation, new PropertyPath("Visibility"));

            Storyboard sb = new Storyboard();
            sb.Children.Add(objectAnimation);
            sb.Begin(sender as FrameworkElement);
        }
        #endregion

        /// <summary>
        /// A new native wrapper is created for each call, and any non-zero result means the
        /// document head is hidden.
        /// </summary>
        public static bool IsHideDocHead()
        {
            CMCppWrapper global = new CMCppWrapper();
            int iValue = global.isDocHeadHidden();
            if (iValue == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Makes sure the element has a context menu holding one document-head toggle item, then
        /// shows or hides that menu depending on whether the ribbon has a document. With no menu,
        /// or more than one item, a new one-item menu is built. With exactly one item, only its
        /// check mark is refreshed. With an empty menu, a new menu is built and the method returns
        /// early.
        /// </summary>
        public static void Element_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Once any handler has marked the event handled, a second attached copy of this
            // handler, or one on an outer element, does nothing.
            if (e.Handled)
                return;

            if ((sender as FrameworkElement).ContextMenu != null)
            {
                if ((sender as FrameworkElement).ContextMenu.Items.Count > 1)
                {
                    (sender as FrameworkElement).ContextMenu = null;
                    (sender as FrameworkElement).ContextMenu = new System.Windows.Controls.ContextMenu();
                    RibbonMenuItem itemID_RB2204 = new RibbonMenuItem();
                    // The item is its own command parameter, so the shared command receives the
                    // clicked menu item when it runs.
                    itemID_RB2204.CommandParameter = itemID_RB2204;
                    // These writes change the one shared m_cmdContext, so every item this method
                    // builds points at the same command, carrying the latest ID and name.
                    m_cmdContext.CommandText = "";
                    m_cmdContext.CommandID = (int)ZwIconIDValue.ID_RB2204;
                    itemID_RB2204.Command = m_cmdContext;
                    // The item is checked while the document head is visible, that is, while
                    // IsHideDocHead returns false.
                    itemID_RB2204.IsChecked = !IsHideDocHead();
                    m_cmdContext.CommandName = RibbonControlResUtil.GetString("ID_RB2204");
                    itemID_RB2204.Header = m_cmdContext.CommandName;
                    (sender as FrameworkElement).ContextMenu.Items.Add(itemID_RB2204);
                }
                else
                {
                    if ((sender as FrameworkElement).ContextMenu.Items.Count == 0)
                    {
                        (sender as FrameworkElement).ContextMenu = new System.Windows.Controls.ContextMenu();
                        RibbonMenuItem itemID_RB2204 = new RibbonMenuItem();
                        itemID_RB2204.CommandParameter = itemID_RB2204;
                        m_cmdContext.CommandText = "";
                        m_cmdContext.CommandID = (int)ZwIconIDValue.ID_RB2204;
                        itemID_RB2204.Command = m_cmdContext;
                        itemID_RB2204.IsChecked = !IsHideDocHead();
                        m_cmdContext.CommandName = RibbonControlResUtil.GetString("ID_RB2204");
                        itemID_RB2204.Header = m_cmdContext.CommandName;
                        (sender as FrameworkElement).ContextMenu.Items.Add(itemID_RB2204);
                        e.Handled = true;
                        // Returning here skips the visibility step below, so a menu rebuilt from
                        // an empty one keeps its default visibility.
                        return;
                    }
                    // With exactly one item, the existing item is reused and only its check state
                    // is updated. If that item is not a RibbonMenuItem, nothing changes.
                    RibbonMenuItem menuItem = (sender as FrameworkElement).ContextMenu.Items[0] as RibbonMenuItem;
                    if (menuItem != null)
                    {
                    	menuItem.IsChecked = !IsHideDocHead();
                    }
                }
            }
            else
            {
                (sender as FrameworkElement).ContextMenu = new System.Windows.Controls.ContextMenu();
                RibbonMenuItem itemID_RB2204 = new RibbonMenuItem();
                itemID_RB2204.CommandParameter = itemID_RB2204;
                m_cmdContext.CommandText = "";
                m_cmdContext.CommandID = (int)ZwIconIDValue.ID_RB2204;
                itemID_RB2204.Command = m_cmdContext;
                itemID_RB2204.IsChecked = !IsHideDocHead();
                m_cmdContext.CommandName = RibbonControlResUtil.GetString("ID_RB2204");
                itemID_RB2204.Header = m_cmdContext.CommandName;
                (sender as FrameworkElement).ContextMenu.Items.Add(itemID_RB2204);
            }

            // The menu is collapsed when the ribbon has no document, so a right-click then shows
            // nothing.
            if (ZwWpfHelp.m_RibbonHasDoc)
            	(sender as FrameworkElement).ContextMenu.Visibility = Visibility.Visible;
            else
            	(sender as FrameworkElement).ContextMenu.Visibility = Visibility.Collapsed;
            
            e.Handled = true;
        }

        #region 消息注册函数
        /// <summary>
        /// Recognises the sender by comparing it with the element references stored during
        /// Element_Loaded, then forwards the click to the native wrapper or to the skin setter.
        /// </summary>
        public void Element_Click(object sender, RoutedEventArgs e)
        {
            if (sender == m_SysMenuBtn)
            {
                // Takes the screen position of the toggle button's bottom-left corner, so the
                // native main menu can open just below the button.
                Point point = (sender as RibbonToggleButton).PointToScreen(new Point(0, (sender as RibbonToggleButton).ActualHeight));


                // Packs the point into one int, with Y in the high 16 bits and X in the low 16
                // bits. For example, X=100 and Y=200 give (200<<16)|100 = 13107300. A negative X
                // is masked to 16 bits first, so -10 becomes 0xFFF6.
                Int32 nVar = (Int32)(point.Y);
                nVar = nVar << 16;
                point.X = (Int32)(point.X) & 0xffff;
                nVar = nVar | (Int32)(point.X);

                CuiRibbon.wrapperObj.ExecuteCommand("MainMenu", (int)ZwIconIDValue.ID_MainMenu, 0, nVar);
            }
            else if (sender is RibbonApplicationMenuItem)
            {
                // Only items sitting directly under the skin split button count. Black selects
                // skin 0, Silver selects skin 1, and any other name falls back to 0.
                if ((sender as FrameworkElement).Parent == m_pSkinButton)
                {
                    FrameworkElement parentElement = sender as FrameworkElement;
                    string szName = (sender as FrameworkElement).Name;
                    RibbonSplitButton splitButton = (RibbonSplitButton)parentElement.Parent;
                    switch (szName)
                    {
                        case "Black":
                            SetZWCADSkin(0, splitButton);
                            break;
                        case "Silver":
                            SetZWCADSkin(1, splitButton);
                            break;
                        default:
                            SetZWCADSkin(0, splitButton);
                            break;
                    }
                }
            }
            else if (sender == m_pMaxButton)
            {
                // Chooses the image from the window state before the maximize message is sent.
                // State 0 gives Restore and 2 gives MaxSize, while any other state sets the image
                // to null. These images are 16 pixels whatever the DPI scale.
                int state = CuiRibbon.wrapperObj.GetWindowState();
                ImageSource source = null;
                switch (state)
                {
                    case 0:
                        source = RibbonControlResUtil.GetImageSource("ZWRIBBON_16_Restore", EnumResourceType.ERT_IMAGE, 16);
                        break;
                    case 2:
                        source = RibbonControlResUtil.GetImageSource("ZWRIBBON_16_MaxSize", EnumResourceType.ERT_IMAGE, 16);
                        break;
                }
                (sender as RibbonButton).SmallImageSource = source;

                // The native side carries out the actual maximize or restore once it receives this
                // message.
                CuiRibbon.wrapperObj.SendRibbonMsg(Convert.ToInt32(CuiRibbon.EnumRibbonMsg.EnumRibbonMsg_SysMax));

            }
            else if (sender == m_pMinButton)
            {
                CuiRibbon.wrapperObj.SendRibbonMsg(Convert.ToInt32(CuiRibbon.EnumRibbonMsg.EnumRibbonMsg_SysMin));
            }
            else if (sender == m_pCloseButton)
            {
                CuiRibbon.wrapperObj.SendRibbonMsg(Convert.ToInt32(CuiRibbon.EnumRibbonMsg.EnumRibbonMsg_SysClose));
            }
        }

        /// <summary>
        /// Passes the skin index (0 or 1 from Element_Click) on to the ribbon's SETRibbonSkin.
        /// CuiRibbon.cuiRibbon must be a CuiRibbon for this call to succeed.
        /// </summary>
        public void SetZWCADSkin(int SkinValue, object Sender)
        {
            (CuiRibbon.cuiRibbon as CuiRibbon).SETRibbonSkin(SkinValue);
        }
        #endregion

        #region Ribbon菜单Popup部分

        /// <summary>
        /// This toggle pair is stored by MenuBtn_Loaded. Popup_Opened and the preview mouse
        /// handlers use both buttons without null checks, so both must have loaded first.
        /// </summary>
        RibbonToggleButton TBtnRecent = null;
        RibbonToggleButton TBtnOpen = null;
        /// <summary>
        /// Registered by ZwListBox_Loaded. RecenteFileLoad and OpenFileLoad do nothing while these
        /// are still null.
        /// </summary>
        public static UserControl UserRecent = null;
        public static UserControl UserOpen = null;


        /// <summary>
        /// Recent starts checked and Open unchecked, which matches the starting value of
        /// bRecentPressed.
        /// </summary>
        private void MenuBtn_Loaded(object sender, RoutedEventArgs e)
        {
            if (string.Compare((sender as RibbonToggleButton).Name, @"BtnRecent", true) == 0)
            {
                TBtnRecent = sender as RibbonToggleButton;
                TBtnRecent.IsChecked = true;
                TBtnRecent.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_RECENT", EnumResourceType.ERT_IMAGE, 16);
                TBtnRecent.ToolTip= RibbonControlResUtil.GetString("ID_RB2189");
            }
            else if (string.Compare((sender as RibbonToggleButton).Name, @"BtnOpen", true) == 0)
            {
                TBtnOpen = sender as RibbonToggleButton;
                TBtnOpen.IsChecked = false;
                TBtnOpen.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_OPEN", EnumResourceType.ERT_IMAGE, 16);
                TBtnOpen.ToolTip = RibbonControlResUtil.GetString("ID_RB2190");
            }
        }
		
        Popup pop	=	null;
        /// <summary>
        /// Reloads both lists each time the popup opens, so they show the current registry contents
        /// and open documents. It then restores which of the two toggles is checked.
        /// </summary>
        private void Popup_Opened(object sender, EventArgs e)
        {
            RecenteFileLoad();
            OpenFileLoad();

            if (bRecentPressed)
            {
                TBtnRecent.IsChecked = true;
                TBtnOpen.IsChecked = false;
            }
            else
            {
                TBtnRecent.IsChecked = false;
                TBtnOpen.IsChecked = true;
            }
        }


        #region 最近打开处理部分
        /// <summary>
        /// Builds the recent-file list from the File1..File9 and FilePinned1..FilePinned9 values
        /// under the Recent File List key. One pass collects pinned files and a second collects
        /// unpinned ones, and both passes share a single limit. For example, with a limit of 4 and
        /// slots 2 and 5 pinned, the result is slots 2, 5, 1, 3.
        /// </summary>
        private void RecenteFileLoad()
        {
            if (UserRecent == null)
                return;

            var rootKey = Microsoft.Win32.Registry.CurrentUser;
            string fileListKey = Utilities.getRegistryRootKey();
            fileListKey += @"\Recent File List";
            var subKey = rootKey.OpenSubKey(fileListKey);
            if (subKey == null)
                return;

            int i = 0;
            int iLoaded = 0;
            int iMaxRecentNum = GetMaxNumRecentFiles();
            List<ZwFileInfo> Data = new List<ZwFileInfo>();

            //load pinned file
            for (i = 0; i < 9; ++i)
            {
                // This test is the same as iLoaded >= iMaxRecentNum, so a limit of 0 or less loads
                // nothing.
                if (iLoaded > iMaxRecentNum - 1)
                    break;

                // Loop index i maps to the 1-based value suffix, so i=0 reads File1 and
                // FilePinned1.
                string nameKeyName = "File" + Convert.ToString(i + 1);
                string pinKeyName = "FilePinned" + Convert.ToString(i + 1);
                // The pass ends at the first slot where either value is missing, so slots after a
                // gap are never read.
                if (string.IsNullOrEmpty(nameKeyName) || string.IsNullOrEmpty(pinKeyName) || subKey.GetValue(nameKeyName) == null || subKey.GetValue(pinKeyName) == null)
                    break;

                // The pin flag is unboxed as int, so it must be a DWORD value; anything greater
                // than 0 counts as pinned.
                if ((int)subKey.GetValue(pinKeyName, 0) > 0)
                {
                    ZwFileInfo info = new ZwFileInfo();
                    string nameValue = subKey.GetValue(nameKeyName) as string;
                    // An empty file name ends the whole pass instead of skipping just that slot.
                    if (string.IsNullOrEmpty(nameValue))
                    {
                        break;
                    }
                    info.FullName = nameValue;
                    info.Pinned = true;
                    // iOrderNum keeps the 1-based registry slot number, not the item's position in
                    // the list.
                    info.iOrderNum = i + 1;
                    Data.Add(info);

                    iLoaded++;
                }
            }

            {
                // The second pass picks up unpinned slots (flag equal to 0). Because iLoaded
                // carries over from the first pass, each pinned file leaves one less place for an
                // unpinned one.
                for (i = 0; i < 9; ++i)
                {
                    if (iLoaded > iMaxRecentNum - 1)
                        break;

                    string nameKeyName = "File" + Convert.ToString(i + 1);
                    string pinKeyName = "FilePinned" + Convert.ToString(i + 1);
                    if (string.IsNullOrEmpty(nameKeyName) || string.IsNullOrEmpty(pinKeyName) || subKey.GetValue(nameKeyName) == null || subKey.GetValue(pinKeyName) == null)
                        break;

                    if ((int)subKey.GetValue(pinKeyName, 0) == 0)
                    {
                        ZwFileInfo info = new ZwFileInfo();

                        if (string.IsNullOrEmpty(subKey.GetValue(nameKeyName) as string))
                        {
                            break;
                        }
                        info.FullName = subKey.GetValue(nameKeyName) as string;
                        info.Pinned = (false);
                        info.iOrderNum = (i + 1);
                        Data.Add(info);

                        iLoaded++;
                    }
                }
            }

            (UserRecent as ZwUCRecent).Data = Data;

        }
        #endregion


        #region 打开处理部分
        /// <summary>
        /// Lists the documents the native side has open. getNextOpenedDocName returns one name and
        /// moves the position through the pointer it receives, which is why the method is unsafe;
        /// the loop stops when the position reaches IntPtr.Zero.
        /// </summary>
        private unsafe void OpenFileLoad()
        {
            if (UserOpen == null)
                return;

            List<ZwFileInfo> Data = new List<ZwFileInfo>();

            IntPtr opendDocPos = CuiRibbon.wrapperObj.getFirstOpenedDocPositioin();
            while (opendDocPos != IntPtr.Zero)
            {
                string openedFilePathName = CuiRibbon.wrapperObj.getNextOpenedDocName(&opendDocPos);
                ZwFileInfo info = new ZwFileInfo();
                info.FullName = openedFilePathName;
                Data.Add(info);
            }
            (UserOpen as ZwUCOpen).Data = Data;
        }

        #endregion

        //注册最近打开和打开列表控件
        private void ZwListBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Registers the recent or open list control by its Name, routes its item-changed event
            // to one shared handler, and applies the ribbon menu colours. Sender must actually be
            // a ZwUCRecent or ZwUCOpen, because the event is hooked through a cast.
            if (string.Compare((sender as FrameworkElement).Name, @"LstRecent", true) == 0)
            {
                UserRecent = sender as UserControl;                
                (sender as ZwUCRecent).ItemChangedEvent += new ZwUCRecent.ItemChangedHandle(CZwUIHelpSkin_ItemChangedEvent);

                // Only R, G and B are copied and FromRgb sets alpha to 255, so the brush is always
                // opaque whatever alpha the source colour has.
                SolidColorBrush background = new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonMenuBkgColor.R, ZwWpfHelp.mRibbonMenuBkgColor.G, ZwWpfHelp.mRibbonMenuBkgColor.B));
                UserRecent.Background = background;

                SolidColorBrush foreground = new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B));
                UserRecent.Foreground = foreground;

                if (UserRecent != null)
                {
                    ZwUCRecent recent	= (UserRecent as ZwUCRecent);
                    if (recent != null)
                    {
                        recent.UpdateUIStyle();
                    }
                }
            }
            else if (string.Compare((sender as FrameworkElement).Name, @"LstOpen", true) == 0)
            {
                UserOpen = sender as UserControl;
                (sender as ZwUCOpen).ItemChangedEvent += new ZwUCOpen.ItemChangedHandle(CZwUIHelpSkin_ItemChangedEvent);


                SolidColorBrush background = new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonMenuBkgColor.R, ZwWpfHelp.mRibbonMenuBkgColor.G, ZwWpfHelp.mRibbonMenuBkgColor.B));
                UserOpen.Background = background;

                SolidColorBrush foreground = new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R, ZwWpfHelp.mRibbonMenuForgColor.G, ZwWpfHelp.mRibbonMenuForgColor.B));
                UserOpen.Foreground = foreground;

                if (UserOpen != null)
                {
                    ZwUCOpen open	= (UserOpen as ZwUCOpen);
                    if (open != null)
                    {
                        open.UpdateUIStyle();
                    }
                }
            }
        }

        /// <summary>
        /// Opens or activates the file picked in either list and closes the application menu when
        /// that succeeds. Only data whose exact type is ZwFileInfo is handled, so subclasses are
        /// ignored. The event is marked handled whether or not the open succeeds.
        /// </summary>
        private void CZwUIHelpSkin_ItemChangedEvent(object sender, ZwWpfEventArgs e)
        {
            if (e.Data.GetType() != typeof(ZwFileInfo))
                return;


            if (e.Handle) return;
            if (e.Data != null)
            {
                ZwFileInfo data = e.Data as ZwFileInfo;
                bool id	=	false;
                if (sender is ZwUCRecent)
                {
                    // A recent-list item is opened through the native wrapper, while an open-list
                    // item, below, is brought forward as the active document.
                    id	=	CuiRibbon.wrapperObj.openSpecificFile(data.FullName);
                }
                if (sender is ZwUCOpen)
                {
                	id	=	ZwDocNet.MakeDocumentActived(data.FullName);
                }
                if (id)
				{
					CuiRibbon ribbon	= CuiRibbon.cuiRibbon as CuiRibbon;
					if (ribbon != null && ribbon.Ribbon != null && ribbon.Ribbon.ApplicationMenu != null)
					{
						ribbon.Ribbon.ApplicationMenu.IsDropDownOpen = false;
					}
				}
                    
                e.Handle = true;
            }
        }
        #endregion


        #region 查找处理部分
        /// <summary>
        /// Clearing the box and searching with "" puts the search list back to its unfiltered
        /// state, and marking the event handled stops the click from going any further.
        /// </summary>
        private void ImageClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TxtMenuSearch.Text = "";
            m_LstSearch.Search(TxtMenuSearch.Text);

            e.Handled = true;
        }

        /// <summary>
        /// Handling the preview event stops the toggle button's own click logic, so a second click
        /// cannot uncheck it. Nothing happens when it is already checked, which means one of the
        /// pair always stays selected.
        /// </summary>
        private void BtnOpen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if ((sender as RibbonToggleButton).IsChecked == false)
            {
                (sender as RibbonToggleButton).IsChecked = true;
                TBtnRecent.IsChecked = false;
                bRecentPressed = false;
                (sender as RibbonToggleButton).Focus();
            }

            e.Handled = true;
        }

		/// <summary>
		/// This is the mirror image of BtnOpen_PreviewMouseLeftButtonDown: it selects Recent,
		/// unchecks Open and stores true in bRecentPressed.
		/// </summary>
		private void BtnRecent_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			
			 if ((sender as RibbonToggleButton).IsChecked == false)
            {
                (sender as RibbonToggleButton).IsChecked = true;
                TBtnOpen.IsChecked = false;
                bRecentPressed = true;
                (sender as RibbonToggleButton).Focus();
            }
			e.Handled = true;
		}
        #endregion


        #region 菜单搜索处理部分
        /// <summary>
        /// The search box is static and set in TextBox_Loaded. Both ImageClose_MouseLeftButtonUp
        /// and TxtMenuSearch_KeyUp read its Text.
        /// </summary>
        public static TextBox TxtMenuSearch = null;
        public static List<string> m_cuiSearchRecords	=	new List<string>();
        
        /// <summary>
        /// Hooks the key handler that runs the search and gives the box opaque colours built from
        /// the ribbon edit-control colours.
        /// </summary>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            TxtMenuSearch = (sender as TextBox);
            TxtMenuSearch.KeyUp+=new KeyEventHandler(TxtMenuSearch_KeyUp);
            TxtMenuSearch.IsKeyboardFocusedChanged += TxtMenuSearch_IsKeyboardFocusedChanged;
            SolidColorBrush background	=	new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonEditCtrlBkgColor.R, ZwWpfHelp.mRibbonEditCtrlBkgColor.G, ZwWpfHelp.mRibbonEditCtrlBkgColor.B));
            TxtMenuSearch.Background = background;
            SolidColorBrush foreground	=	new SolidColorBrush(Color.FromRgb(ZwWpfHelp.mRibbonEditCtrlForgColor.R, ZwWpfHelp.mRibbonEditCtrlForgColor.G, ZwWpfHelp.mRibbonEditCtrlForgColor.B));
            TxtMenuSearch.Foreground = foreground;
            
        }

        private void Popup_Loaded(object sender, RoutedEventArgs e)
        {
        	pop	=	(sender as Popup);
        }
        
        void TxtMenuSearch_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
        
        /// <summary>
        /// A key released while either Ctrl key is down does not trigger a search, so shortcuts do
        /// not re-filter the list. Otherwise the whole current text is searched again after every
        /// key.
        /// </summary>
        private void TxtMenuSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (((Keyboard.GetKeyStates(Key.LeftCtrl) & KeyStates.Down) > 0) || ((Keyboard.GetKeyStates(Key.RightCtrl) & KeyStates.Down) > 0))
            	return;
            
            m_LstSearch.Search(TxtMenuSearch.Text);
            e.Handled = true;
        }


        #region 列表处理部分 
        ZwUCListMenuHelpSearch m_LstSearch = null;
        
        /// <summary>
        /// Gives the search list the ribbon as its parent and handles its selections; ImageClose
        /// and the key handler both need m_LstSearch to be set here first.
        /// </summary>
        private void ListSearch_Loaded(object sender, RoutedEventArgs e)
        {
            m_LstSearch = (sender as ZwUCListMenuHelpSearch);
            
            m_LstSearch.parent = CuiRibbon.cuiRibbon;
            m_LstSearch.ItemChangedEvent += m_LstSearch_ItemChangedEvent;
        }

        /// <summary>
        /// A selected MenuMacro whose command has a non-empty NameText is sent to be executed, with
        /// -1 as the second parameter. Any non-null data that is not yet handled is marked handled,
        /// even when it is not a MenuMacro.
        /// </summary>
        void m_LstSearch_ItemChangedEvent(object sender, ZwWpfEventArgs e)
        {
            if (e.Data != null && !e.Handle)
            {
                if (e.Data is MenuMacro)
                {
                	MenuMacro data	=	e.Data as MenuMacro;
                	if (data != null && data.Macro != null && data.Macro.Command != null && !string.IsNullOrEmpty(data.Macro.Command.NameText))
                	{
			            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.ZCRXDEmbed_ExecuteCommand, data.Macro.Command.NameText, -1);
                	}	
                }
                e.Handle = true;
            }
        }

        /// <summary>
        /// Returns an array as long as the list of all value names, with each value at the same
        /// index as its name. Names that do not start with "File" leave null entries. FilePinned
        /// names also start with "File", and since their DWORD data is not a string, they end up as
        /// null while still counting toward the limit.
        /// </summary>
        string[] GetRegistItemValues()
        {
            var rootKey = Microsoft.Win32.Registry.CurrentUser;
            string fileListKey = Utilities.getRegistryRootKey();
            fileListKey += @"\Recent File List";
            var subKey = rootKey.OpenSubKey(fileListKey);
            if (subKey == null)
                return null;


            string[] valueNames = subKey.GetValueNames();
            string[] values = new string[valueNames.Length];

            int i = 0;
            int iLoaded = 0;
            int iMaxRecentNum = GetMaxNumRecentFiles();
            foreach (string vName in valueNames)
            {
                if (iLoaded >= iMaxRecentNum)
                    break;

                if (string.IsNullOrEmpty(vName) || !vName.StartsWith("File"))
                {
                    i++;
                    continue;
                }

                // For example, the names [File1, FilePinned1, File2] with a limit of 2 give
                // [path1, null, null]: the loop stops once two "File" names have been counted.
                string value	= subKey.GetValue(vName) as string;

                values[i] = value;
                iLoaded++;
                i++;
            }
            return values;
        }

        /// <summary>
        /// Reads the profile name from the default value of the Profiles key, then reads MRUFILECNT
        /// from that profile's Config key. Any exception, such as a missing key, leaves the default
        /// of 9. Convert.ToInt32(null) returns 0, though, so a missing MRUFILECNT value under an
        /// existing key gives 0.
        /// </summary>
        int GetMaxNumRecentFiles()
        {
            int iMaxRecentNum = 9;
            try
            {
                string profilesKey = Utilities.getRegistryRootKey() + "\\Profiles";
                var userKey = Microsoft.Win32.Registry.CurrentUser;
                var profileName = userKey.OpenSubKey(profilesKey).GetValue("") as string;
                string configKey = (profilesKey + ("\\" + profileName)) + "\\Config";
                iMaxRecentNum = Convert.ToInt32(userKey.OpenSubKey(configKey).GetValue("MRUFILECNT"));
            }
            catch { }
            return iMaxRecentNum;
        }

        #endregion
        #endregion

        #region 扩展帮助信息动态从冠状设置方式获取
        /// <summary>
        /// Looks up the nearest RibbonGroup above the button and returns true when that group's
        /// name contains APP_ID_Pre. The ref argument is only read.
        /// </summary>
        private bool IsAppTabBtnDlg(ref RibbonButton sender)
        {
        	bool bRes	= false;
        	RibbonGroup gr	=	ZwWpfHelp.FindVisualParent<RibbonGroup>(sender);
        	if (gr != null && !string.IsNullOrEmpty(gr.Name) && gr.Name.Contains(ZwUCHelp.APP_ID_Pre))
        	{
        		bRes	=	true;
        	}
        	return bRes;
        }
        
        /// <summary>
        /// Sets up a dialog-launcher button from its Tag. A ZwCommand Tag is wrapped in a
        /// ZwSysCommand using its CommandText, while a ZwLauncherCommand Tag supplies the command
        /// and parameter itself. With neither kind of Tag, the method returns before setting the
        /// launcher image.
        /// </summary>
        public void BtnDlg_Loaded(object sender, RoutedEventArgs e)
        {
            RibbonButton sendButton = sender as RibbonButton;
            if (IsAppTabBtnDlg(ref sendButton))
            {
                return;
            }
            
            ZwCommand cmdInfo = sendButton.Tag as ZwCommand;
            if (cmdInfo != null)
            {
				ZwSysCommand fSysCmd = new ZwSysCommand();
				fSysCmd.CommandText	=	cmdInfo.CommandText;
				sendButton.Command	=	fSysCmd;

				// cmdInfo.Tooltip must be non-null, because its Title is read here and its
				// HelpTopic below.
				sendButton.ToolTipTitle	=	cmdInfo.Tooltip.Title;
				sendButton.ToolTipDescription	=	cmdInfo.HelpString;
            }
            else
            {
                ZwLauncherCommand fSysCmd	= sendButton.Tag as ZwLauncherCommand;
                if (fSysCmd == null)
                	return;
				sendButton.Command	=	fSysCmd.Command;
				sendButton.CommandParameter	=	fSysCmd.Parameter;
				
				sendButton.ToolTipTitle	=	fSysCmd.ToolTipTitle;
				sendButton.ToolTipDescription	=	fSysCmd.ToolTipDescription;
            }
            
			// Help callbacks are attached only for ZwCommand tags that have a help topic;
			// ZwLauncherCommand buttons never get them.
			if (cmdInfo != null && !string.IsNullOrEmpty(cmdInfo.Tooltip.HelpTopic))
			{
				// One callback object holds the help topic and command ID. Its methods are wired
				// to the tooltip's opened, closed and footer-loading events.
				RibbonMenuHelpEventCallBack fRC	=	new RibbonMenuHelpEventCallBack(cmdInfo.Tooltip.HelpTopic);
				sendButton.ToolTipOpenedEvent	=	new EventHandler(fRC.pushHelp);
				sendButton.ToolTipClosedEvent	=	new EventHandler(fRC.popHelp);
				
				fRC.m_sID	=	cmdInfo.CommandID;
				sendButton.ToolTipLoadFooterInfoEvent	=	new EventHandler(fRC.loadFooterInfo);
			}

            // Every button that reaches this point gets the same 12-pixel launcher image and the
            // same footer title, whichever kind of Tag it has.
            sendButton.SmallImageSource = RibbonControlResUtil.GetImageSource("ZWRC_DIALAUNCHER", EnumResourceType.ERT_IMAGE, 12);
            sendButton.ToolTipFooterTitle = RibbonControlResUtil.GetString("ID_RB1043");
        }

        /// <summary>
        /// Builds the path ExtendToolTips\Images\&lt;name&gt; inside the folder of the executing
        /// assembly, using everything before the last backslash of its Location. Returns null when
        /// that file does not exist.
        /// </summary>
        private ImageSource GetImageFromFile2(string sName)
        {
        	BitmapImage source	= null;
        	
			string szSsmallIcon=	sName;
			
			string sPath = Assembly.GetExecutingAssembly().Location;
            sPath = sPath.Substring(0, sPath.LastIndexOf("\\"));
            sPath = sPath + "\\" + @"ExtendToolTips\Images\" +	szSsmallIcon;

            if (System.IO.File.Exists(sPath))
			{
				source	= new BitmapImage(new Uri(sPath, UriKind.Absolute));
			}
            return source;
        }

        #endregion

        #region 消息接口
        /// <summary>
        /// Both methods below pass calls straight on to the shared message center, which gives this
        /// dictionary its part of the IZwWpfMsg interface.
        /// </summary>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            ZwWpfHelp.m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            ZwWpfHelp.m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// Handles two kinds of message: one adds a collapse-button tooltip, and the other applies
        /// a collapsed-status change to the button and the ribbon's dialog bar.
        /// </summary>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
                case MsgType.MSG_ADDCOLLAPSEDBTNTOOLTIP:
                    // Appended after the two entries that CollapsedBtn_Loaded fills. The status
                    // change below reads only indices 0 and 1.
                    m_sColBtn.Add(wParam as string);
                    break;
                case MsgType.MSG_COLLAPSEDSTATUSCHANGE:
                    // True selects the index-1 tooltip and the Min image, and false selects index
                    // 0 and the Max image. The same flag is passed to setRibbonDialogBarSize as 1
                    // or 0.
                    if (wParam != null && wParam is bool)
                    {
                        if ((bool)wParam)
                        {
                            m_pCollapsedBtn.ToolTip = m_sColBtn[1];
                            if (CollapseBtnMinImage != null)
                                (m_pCollapsedBtn as RibbonButton).SmallImageSource = CollapseBtnMinImage;
                        }
                        else
                        {
                            m_pCollapsedBtn.ToolTip = m_sColBtn[0];
                            if (CollapseBtnMaxImage != null)
                                (m_pCollapsedBtn as RibbonButton).SmallImageSource = CollapseBtnMaxImage;
                        }

                        CuiRibbon ribbon = null;
                        if (CuiRibbon.cuiRibbon != null)
                            ribbon = CuiRibbon.cuiRibbon as CuiRibbon;
                        if (ribbon != null)
                            ribbon.setRibbonDialogBarSize((bool)wParam ? 1 : 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns null whenever the resource center is missing, even for the literal labels.
        /// Otherwise a label in tempStringRes comes back as it is; for example, "Properties" gives
        /// "Properties". Strings come from RibbonControlResUtil, images and icons come back at 16
        /// pixels, and any other type gives null.
        /// </summary>
        public static object GetResource(string sID, EnumResourceType eType)
        {
            if (ZwWpfHelp.m_ResCenter == null)
                return null;

            if (tempStringRes.Contains(sID))
                return sID;

            if (eType == EnumResourceType.ERT_STRING)
                return RibbonControlResUtil.GetString(sID);

            if (eType == EnumResourceType.ERT_IMAGE || eType == EnumResourceType.ERT_ICON)
                return RibbonControlResUtil.GetImageSource(sID, eType, 16);

            return null;
        }
        #endregion
    }
}
