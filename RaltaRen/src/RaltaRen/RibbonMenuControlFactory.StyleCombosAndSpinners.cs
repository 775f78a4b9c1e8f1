/*
 * Builds ribbon widgets from CUI definition objects: style pickers for font size, dimension,
 * multileader, table, transparency, named UCS and visual style, plus two numeric spinners. Every
 * builder first returns null when the data or UiCreator.sRibbonRootCtrl is null. It then reads
 * UID, Id and MinWidth from the data, resolves a command with CreateCommand, and wraps an inner
 * control in a ribbon wrapper. Next it attaches a styled tooltip, whose help callbacks are wired
 * only when the command carries a help topic. Finally it registers the inner control with the
 * shared ZwWpfHelp.m_MsgCenter for a Begin/End message range and attaches its event handlers.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using ZwRibbonControls;
using RalreLix;
using ZwRibbonBase;
using ICommand = ZwRibbonBase.ICommand;

using RaltaRen;
namespace RaltaRen
{
    /// <summary>
    /// 建立界面元素工厂中关于Ribbon界面的菜单工厂类
    /// </summary>
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        #region 创建不同类型的组件

        /// <summary>
        /// Builds the font-size combo: a ZwComboBox inside a ZwRibbonComboBoxBase, 100 wide unless
        /// MinWidth says otherwise, bound to the Msg_Net_FontSize range and the COMBOCHANGE kind.
        /// It is the only builder here that stores the wrapper back on the inner combo's Tag and
        /// hooks a right-button-up handler.
        /// </summary>
        protected IWPFElement createAcTFontSizeCombo(CuiObject data, IWPFElement parentElm)
        {
            // A null definition yields null before anything is created, so callers must accept a
            // null element; the same holds when the ribbon root is not set.
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            // The tooltip style is read from the ribbon root's resources, so without
            // UiCreator.sRibbonRootCtrl no control is built; that static must be set before any
            // builder runs.
            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            // The style is looked up by key in the second merged dictionary, so the indexer throws
            // if fewer than two dictionaries are merged. A missing key gives null and leaves the
            // tooltip with its default style.
            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }

            // Only the two CUI kinds are read; any other Name leaves id, uId and width null, so
            // CreateCommand gets a null id and the width falls back to the default.
            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            // The result is checked for null below; with no command the wrapper carries a null
            // Command and the tooltip gets no DataContext and no help hooks.
            cmd = CreateCommand(id);


            ZwComboBox comboBox = new ZwComboBox();

            // The wrapper takes the UID, the parent element and the inner combo; sizing, Data,
            // Tag, Command and ToolTip go on the wrapper, while message registration and events go
            // on the inner combo.
            ZwRibbonComboBoxBase RibCom = new ZwRibbonComboBoxBase(uId, parentElm, comboBox);


            RibCom.Data = data;
            RibCom.Tag = id;
            // MinWidth is a string: null or empty gives 100, otherwise Convert.ToInt32 parses it,
            // so "80" gives 80, and a non-numeric string throws FormatException instead of falling
            // back.
            RibCom.Width = string.IsNullOrEmpty(width) ? 100 : System.Convert.ToInt32(width);
            RibCom.Height = 22;
            RibCom.Margin = new Thickness(1);
            RibCom.Command = cmd;
            // The tooltip's DataContext is the command's Tooltip object, so bindings in the
            // tooltip style resolve against it.
            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                // Help callbacks are attached only when a help topic exists; one
                // RibbonMenuHelpEventCallBack per control holds both the topic and the command id.
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    // loadFooterInfo is added after pushHelp on the same Opened event, so on each
                    // opening pushHelp runs first; m_sID is already set before the tooltip can
                    // open.
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibCom.ToolTip = tooltip;

            // The kinds and range passed to the message center are passed again to the combo's own
            // AddSubMessage and SetRegMessage; every builder here keeps the two in step, so change
            // both together.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comboBox, MsgType.COMBOCHANGE);

            ZwWpfHelp.m_MsgCenter.RegistObject(comboBox, (int)MsgType.Msg_Net_FontSize_Begin, (int)MsgType.Msg_Net_FontSize_End);
            comboBox.AddSubMessage(MsgType.COMBOCHANGE);
            comboBox.SetRegMessage((int)MsgType.Msg_Net_FontSize_Begin, (int)MsgType.Msg_Net_FontSize_End);
            comboBox.MessageProcudureEvent += fontsize_MessageProcudureEvent;
            comboBox.DropDownOpened += new EventHandler(fontsize_DropDownOpened);
            comboBox.DropDownClosed += new EventHandler(fontsize_DropDownClosed);
            comboBox.MouseRightButtonUp += rBtn_Up;


            // The inner combo's Tag points back at its wrapper, whose own Tag holds the command
            // id, so code holding only the combo can reach the wrapper, its Data and the id.
            comboBox.Tag = RibCom;


            return RibCom;

        }
        /// <summary>
        /// Builds the dimension-style combo like the font-size one, but 150 wide by default. It
        /// subscribes to both COMBOCHANGE and COMBOCLICK, registers for the Msg_Net_DimStyle range,
        /// and has a SelectionChanged handler instead of a right-button handler.
        /// </summary>
        protected IWPFElement createAcDimensionStyleCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }
            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);

            ZwComboBox comboBox = new ZwComboBox();

            // Data and Tag are set in the object initializer, which runs right after the
            // constructor and before the sizing below, with the same effect as the separate
            // assignments in the font-size builder.
            ZwRibbonComboBoxBase RibCom = new ZwRibbonComboBoxBase(uId, parentElm, comboBox)
            {
                Data = data,
                Tag = id
            };

            // The default width here is 150, against 100 for the font-size combo and 120 for the
            // multileader and table-style combos.
            RibCom.Width = string.IsNullOrEmpty(width) ? 150 : System.Convert.ToInt32(width);
            RibCom.Height = 22;
            RibCom.Margin = new Thickness(1);
            RibCom.Command = cmd;
            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibCom.ToolTip = tooltip;

            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comboBox, MsgType.COMBOCHANGE);
            // Unlike the font-size combo, this one also takes COMBOCLICK, both at the center and
            // through AddSubMessage below.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comboBox, MsgType.COMBOCLICK);


            ZwWpfHelp.m_MsgCenter.RegistObject(comboBox, (int)MsgType.Msg_Net_DimStyle_Begin, (int)MsgType.Msg_Net_DimStyle_End);
            comboBox.AddSubMessage(MsgType.COMBOCHANGE);
            comboBox.AddSubMessage(MsgType.COMBOCLICK);
            comboBox.SetRegMessage((int)MsgType.Msg_Net_DimStyle_Begin, (int)MsgType.Msg_Net_DimStyle_End);
            comboBox.MessageProcudureEvent += dimstyle_MessageProcudureEvent;
            comboBox.DropDownOpened += new EventHandler(dimstyle_DropDownOpened);
            comboBox.DropDownClosed += new EventHandler(dimstyle_DropDownClosed);
            // SelectionChanged is attached last, after all message registration and the drop-down
            // handlers.
            comboBox.SelectionChanged += new SelectionChangedEventHandler(dimstyle_SelectionChanged);

            return RibCom;

        }

        /// <summary>
        /// Builds the multileader-style combo: 120 wide by default and registered only for the
        /// Msg_Net_MLeaderStyleInfo range, with no SubscribeMsg or AddSubMessage calls.
        /// </summary>
        protected IWPFElement createAcMultiLeaderStyleCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }
            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);

            ZwComboBox comboBox = new ZwComboBox();

            ZwRibbonComboBoxBase RibCom = new ZwRibbonComboBoxBase(uId, parentElm, comboBox)
            {
                Data = data,
                Tag = id
            };

            RibCom.Width = string.IsNullOrEmpty(width) ? 120 : System.Convert.ToInt32(width);
            RibCom.Height = 22;
            RibCom.Margin = new Thickness(1);
            RibCom.Command = cmd;
            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);//指向loadFooterInfo函数
                }

            }


            RibCom.ToolTip = tooltip;

            // Only the range registration is made here; this combo has no COMBOCHANGE or
            // COMBOCLICK subscription, unlike the font-size and dimension-style combos.
            ZwWpfHelp.m_MsgCenter.RegistObject(comboBox, (int)MsgType.Msg_Net_MLeaderStyleInfo_Begin, (int)MsgType.Msg_Net_MLeaderStyleInfo_End);
            comboBox.SetRegMessage((int)MsgType.Msg_Net_MLeaderStyleInfo_Begin, (int)MsgType.Msg_Net_MLeaderStyleInfo_End);
            comboBox.MessageProcudureEvent += mlStyleCom_MessageProcudureEvent;
            comboBox.SelectionChanged += new SelectionChangedEventHandler(mlStyleCom_SelectionChanged);
            comboBox.DropDownClosed += new EventHandler(mlStyleCom_DropDownClosed);
            comboBox.DropDownOpened += new EventHandler(mlStyleCom_DropDownOpened);

            return RibCom;

        }

        /// <summary>
        /// Builds the table-style combo; it follows the multileader builder step for step except
        /// for the Msg_Net_TableStyleInfo range and the tableStyle_ handlers.
        /// </summary>
        protected IWPFElement createAcTableStyleCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }
            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);

            ZwComboBox comboBox = new ZwComboBox();

            ZwRibbonComboBoxBase RibCom = new ZwRibbonComboBoxBase(uId, parentElm, comboBox)
            {
                Data = data,
                Tag = id
            };

            // Same 120 default and Thickness(1) margin as the multileader combo.
            RibCom.Width = string.IsNullOrEmpty(width) ? 120 : System.Convert.ToInt32(width);
            RibCom.Height = 22;
            RibCom.Margin = new Thickness(1);
            RibCom.Command = cmd;
            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibCom.ToolTip = tooltip;

            ZwWpfHelp.m_MsgCenter.RegistObject(comboBox, (int)MsgType.Msg_Net_TableStyleInfo_Begin, (int)MsgType.Msg_Net_TableStyleInfo_End);
            comboBox.SetRegMessage((int)MsgType.Msg_Net_TableStyleInfo_Begin, (int)MsgType.Msg_Net_TableStyleInfo_End);
            comboBox.MessageProcudureEvent += tableStyle_MessageProcudureEvent;
            comboBox.SelectionChanged += new SelectionChangedEventHandler(tableStyle_SelectionChanged);
            comboBox.DropDownClosed += new EventHandler(tableStyle_DropDownClosed);
            comboBox.DropDownOpened += new EventHandler(tableStyle_DropDownOpened);

            return RibCom;

        }

        /// <summary>
        /// Builds the transparency combo from a ZwComboBox4Trans, fills it from
        /// TransparencyNet.defaultList and selects the first entry. It leaves the wrapper's Tag
        /// unset and uses a margin of 4 instead of 1.
        /// </summary>
        protected IWPFElement createTransStyleCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }

            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);


            // The inner MinWidth of 40 is separate from the wrapper width, which is 100 or
            // MinWidth below.
            ZwComboBox4Trans comboBox = new ZwComboBox4Trans();
            comboBox.MinWidth = 40;

            ZwRibbonComboBoxBase RibCom = new ZwRibbonComboBoxBase(uId, parentElm, comboBox);


            RibCom.Data = data;
            RibCom.Width = string.IsNullOrEmpty(width) ? 100 : System.Convert.ToInt32(width);
            RibCom.Height = 22;
            RibCom.Margin = new Thickness(4);
            RibCom.Command = cmd;
            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibCom.ToolTip = tooltip;


            // The foreach casts each element of defaultList to UCSInfo, and the combo items are
            // those UCSInfo objects.
            foreach (UCSInfo dic in TransparencyNet.defaultList)
            {
                comboBox.Items.Add(dic);
            }

            // The first item is selected before transCombo_SelectionChanged is attached, so this
            // initial selection never reaches that handler; with a non-empty list, moving the
            // handler above this line would make it fire during construction.
            comboBox.SelectedIndex = 0;

            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comboBox, MsgType.COMBOCHANGE);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comboBox, MsgType.COMBOCLICK);
            // The right-button click kind is taken here, which the font-size and style combos do
            // not take.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(comboBox, MsgType.COMBORIGHTBTNCLICK);

            // createTransparencySpinner registers the same Msg_Net_Transparency range and the same
            // three kinds, so the combo and the spinner stand at the message center on identical
            // terms.
            ZwWpfHelp.m_MsgCenter.RegistObject(comboBox, (int)MsgType.Msg_Net_Transparency_Begin, (int)MsgType.Msg_Net_Transparency_End);
            comboBox.AddSubMessage(MsgType.COMBOCHANGE);
            comboBox.AddSubMessage(MsgType.COMBOCLICK);
            comboBox.AddSubMessage(MsgType.COMBORIGHTBTNCLICK);
            comboBox.SetRegMessage((int)MsgType.Msg_Net_Transparency_Begin, (int)MsgType.Msg_Net_Transparency_End);
            comboBox.MessageProcudureEvent += transCombo_MessageProcudureEvent;
            comboBox.SelectionChanged += new SelectionChangedEventHandler(transCombo_SelectionChanged);

            return RibCom;

        }

        /// <summary>
        /// Builds the named-UCS combo from a ZwComboBoxIcon: 100 wide by default, margin 4, and no
        /// wrapper Tag. Its only message registration is the Msg_Net_UCSInfo range.
        /// </summary>
        protected IWPFElement createAcNamedUcsCombo(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }

            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);


            ZwComboBoxIcon comboBox = new ZwComboBoxIcon();
            ZwRibbonComboBoxBase RibCom = new ZwRibbonComboBoxBase(uId, parentElm, comboBox)
            {
                Data = data
            };

            RibCom.Width = string.IsNullOrEmpty(width) ? 100 : System.Convert.ToInt32(width);
            RibCom.Height = 22;
            RibCom.Margin = new Thickness(4);
            RibCom.Command = cmd;
            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibCom.ToolTip = tooltip;

            ZwWpfHelp.m_MsgCenter.RegistObject(comboBox, (int)MsgType.Msg_Net_UCSInfo_Begin, (int)MsgType.Msg_Net_UCSInfo_End);
            comboBox.SetRegMessage((int)MsgType.Msg_Net_UCSInfo_Begin, (int)MsgType.Msg_Net_UCSInfo_End);
            comboBox.MessageProcudureEvent += UCScombo_MessageProcudureEvent;
            comboBox.DropDownClosed += new EventHandler(UCScombo_DropDownClosed);
            comboBox.DropDownOpened += new EventHandler(UCScombo_DropDownOpened);
            comboBox.SelectionChanged += new SelectionChangedEventHandler(UCScombo_SelectionChanged);

            return RibCom;

        }
        /// <summary>
        /// Builds the visual-style picker: a ZwCmb4VisualStyle inside a ZwRibbonGalleryCtrlBase
        /// rather than a combo wrapper, 150 wide by default and registered for the
        /// Msg_Net_VisualStyle range.
        /// </summary>
        protected IWPFElement createAcVisualStyleGalleryControl(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;


            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }

            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);

            ZwCmb4VisualStyle comboBox = new ZwCmb4VisualStyle();

            // The gallery wrapper takes the same UID, parent and Data as the combo wrappers, and
            // the same sizing, Command and ToolTip steps follow.
            ZwRibbonGalleryCtrlBase RibGall = new ZwRibbonGalleryCtrlBase(uId, parentElm, comboBox)
            {
                Data = data
            };

            RibGall.Width = string.IsNullOrEmpty(width) ? 150 : System.Convert.ToInt32(width);
            RibGall.Height = 22;
            RibGall.Margin = new Thickness(4);
            RibGall.Command = cmd;
            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibGall.ToolTip = tooltip;
            ZwWpfHelp.m_MsgCenter.RegistObject(comboBox, (int)MsgType.Msg_Net_VisualStyle_Begin, (int)MsgType.Msg_Net_VisualStyle_End);
            comboBox.SetRegMessage((int)MsgType.Msg_Net_VisualStyle_Begin, (int)MsgType.Msg_Net_VisualStyle_End);
            comboBox.MessageProcudureEvent += visualStyle_MessageProcudureEvent;
            comboBox.SelectionChanged += new SelectionChangedEventHandler(visualStyle_SelectionChanged);
            // Only DropDownClosed is hooked; unlike the font-size, style and UCS combos, this
            // picker has no DropDownOpened handler.
            comboBox.DropDownClosed += new EventHandler(visualStyle_DropDownClosed);

            return RibGall;

        }
        /// <summary>
        /// Builds the spinner for arc and circle smoothing, with the range 0 to 20000 and a start
        /// value of 1000. Its icon is looked up through the CUI file that owns the data, and it is
        /// wired to the Msg_CircSides_CAD range. The caller receives the wrapper's ZwGrid rather
        /// than the wrapper.
        /// </summary>
        protected IWPFElement createAcArcCircleSmoothingSpinner(CuiObject data, IWPFElement parentElm)
        {

            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;
            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }

            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);

            // The CUI file name is resolved from the data object and used only for the icon lookup
            // below.
            string cuiFilename = GetCuiFileNameByObj(data);

            NumericSpinnerControl ZwNumericSpinnerControl = new NumericSpinnerControl();

            // The fourth constructor argument is true here and false in the transparency spinner.
            ZwRibbonNumericSpinnerControl RibNumericSpinnerControl = new ZwRibbonNumericSpinnerControl(uId, parentElm, ZwNumericSpinnerControl, true)
            {
                Data = data
            };

            // The conditional operator binds looser than the subtraction, so 20 is taken off only
            // a parsed MinWidth: "120" gives 100, while an empty MinWidth gives 150 with nothing
            // taken off.
            RibNumericSpinnerControl.Width = string.IsNullOrEmpty(width) ? 150 : System.Convert.ToInt32(width) - 20;
            RibNumericSpinnerControl.Margin = new Thickness(4);
            // The start value of 1000 lies inside the 0 to 20000 range set on the wrapper just
            // before it.
            RibNumericSpinnerControl.Maximum = 20000;
            RibNumericSpinnerControl.Minimum = 0;
            RibNumericSpinnerControl.Value = 1000;
            RibNumericSpinnerControl.Precision = 0;
            // The icon key "ZWRC_SMOOTH" is looked up in the data's Database together with the
            // resolved CUI file name.
            RibNumericSpinnerControl.Source = GetImageSource(data.Database, cuiFilename, "ZWRC_SMOOTH", false);
            RibNumericSpinnerControl.Command = cmd;

            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibNumericSpinnerControl.ToolTip = tooltip;

            // Only the Msg_CircSides_CAD range is registered, with no SubscribeMsg or
            // AddSubMessage; arrow clicks, Enter, value changes and center messages each get their
            // own combo_ handler.
            ZwWpfHelp.m_MsgCenter.RegistObject(ZwNumericSpinnerControl, (int)MsgType.Msg_CircSides_CAD_Begin, (int)MsgType.Msg_CircSides_CAD_End);
            ZwNumericSpinnerControl.SetRegMessage((int)MsgType.Msg_CircSides_CAD_Begin, (int)MsgType.Msg_CircSides_CAD_End);
            ZwNumericSpinnerControl.UpArrowClickEvent += combo_UpArrowClickEvent;
            ZwNumericSpinnerControl.DownArrowClickEvent += combo_DownArrowClickEvent;
            ZwNumericSpinnerControl.MessageProcudureEvent += combo_MessageProcudureEvent;
            ZwNumericSpinnerControl.ValueChanged += combo_ValueChanged;
            ZwNumericSpinnerControl.KeyEnterEvent += combo_KeyEnterEvent;

            // The wrapper's ZwGrid is what the caller receives; the wrapper object itself is not
            // returned.
            return RibNumericSpinnerControl.ZwGrid;

        }

        /// <summary>
        /// Builds the transparency spinner: range 0 to 90, starting at 0, no icon, and the full
        /// MinWidth (or 150) as width with no offset. It uses the same Msg_Net_Transparency range
        /// and three message kinds as the transparency combo.
        /// </summary>
        protected IWPFElement createTransparencySpinner(CuiObject data, IWPFElement parentElm)
        {
            if (data == null) return null;

            string Type = data.Name;

            string id = null;
            string uId = null;
            string width = null;
            ICommand cmd = null;

            if (UiCreator.sRibbonRootCtrl == null)
                return null;

            object obj = UiCreator.sRibbonRootCtrl.Resources.MergedDictionaries[1]["RibbonToolTipCustom"];
            System.Windows.Controls.ToolTip tooltip = new System.Windows.Controls.ToolTip();
            if (obj != null)
            {
                tooltip.OverridesDefaultStyle = true;
                tooltip.Style = obj as System.Windows.Style;
            }

            if (Type == "RibbonControl")
            {
                RibbonControl XCtrl = data as RibbonControl;
                uId = XCtrl.UID;
                id = XCtrl.Id;
                width = XCtrl.MinWidth;
            }
            else if (Type == "RibbonGalleryControl")
            {
                RibbonGalleryControl XGallery = data as RibbonGalleryControl;
                uId = XGallery.UID;
                id = XGallery.Id;
                width = XGallery.MinWidth;
            }

            cmd = CreateCommand(id);

            string cuiFilename = GetCuiFileNameByObj(data);

            NumericSpinnerControl ZwNumericSpinnerControl = new NumericSpinnerControl();

            // The constructor flag is false here, against true for the smoothing spinner.
            ZwRibbonNumericSpinnerControl RibNumericSpinnerControl = new ZwRibbonNumericSpinnerControl(uId, parentElm, ZwNumericSpinnerControl, false)
            {
                Data = data
            };

            RibNumericSpinnerControl.Width = string.IsNullOrEmpty(width) ? 150 : System.Convert.ToInt32(width);
            RibNumericSpinnerControl.Margin = new Thickness(4);
            // With the range 0 to 90 and an IncrementValue of 10, the multiples of the increment
            // in range are 0, 10, through 90, ten values in all.
            RibNumericSpinnerControl.Maximum = 90;
            RibNumericSpinnerControl.Minimum = 0;
            RibNumericSpinnerControl.Value = 0;
            RibNumericSpinnerControl.Precision = 0;
            // IncrementValue and bIsTransparencySpinner are set on the inner
            // NumericSpinnerControl, not on the wrapper, unlike Maximum, Minimum, Value and
            // Precision.
            ZwNumericSpinnerControl.IncrementValue = 10;
            ZwNumericSpinnerControl.bIsTransparencySpinner = true;
            RibNumericSpinnerControl.Command = cmd;

            if (cmd != null)
            {
                tooltip.DataContext = cmd.Tooltip;
                if (!string.IsNullOrEmpty(cmd.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack eventCallBack = new RibbonMenuHelpEventCallBack(cmd.Tooltip.HelpTopic);
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.pushHelp);
                    tooltip.Closed += new RoutedEventHandler(eventCallBack.popHelp);
                    eventCallBack.m_sID = id;
                    tooltip.Opened += new RoutedEventHandler(eventCallBack.loadFooterInfo);
                }

            }

            RibNumericSpinnerControl.ToolTip = tooltip;
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(ZwNumericSpinnerControl, MsgType.COMBOCHANGE);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(ZwNumericSpinnerControl, MsgType.COMBOCLICK);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(ZwNumericSpinnerControl, MsgType.COMBORIGHTBTNCLICK);

            // The range and the COMBOCHANGE, COMBOCLICK and COMBORIGHTBTNCLICK kinds match
            // createTransStyleCombo, recorded both at the center and on the spinner itself.
            ZwWpfHelp.m_MsgCenter.RegistObject(ZwNumericSpinnerControl, (int)MsgType.Msg_Net_Transparency_Begin, (int)MsgType.Msg_Net_Transparency_End);
            ZwNumericSpinnerControl.AddSubMessage(MsgType.COMBOCHANGE);
            ZwNumericSpinnerControl.AddSubMessage(MsgType.COMBOCLICK);
            ZwNumericSpinnerControl.AddSubMessage(MsgType.COMBORIGHTBTNCLICK);

            ZwNumericSpinnerControl.SetRegMessage((int)MsgType.Msg_Net_Transparency_Begin, (int)MsgType.Msg_Net_Transparency_End);
            ZwNumericSpinnerControl.UpArrowClickEvent += combo_TransUpArrowClickEvent;
            ZwNumericSpinnerControl.DownArrowClickEvent += combo_TransDownArrowClickEvent;
            ZwNumericSpinnerControl.MessageProcudureEvent += combo_TransMessageProcudureEvent;
            ZwNumericSpinnerControl.ValueChanged += combo_TransValueChanged;
            ZwNumericSpinnerControl.KeyEnterEvent += combo_TransKeyEnterEvent;
            // As with the smoothing spinner, the caller gets the wrapper's ZwGrid rather than the
            // wrapper.
            return RibNumericSpinnerControl.ZwGrid;
        }
        #endregion
    }
}
