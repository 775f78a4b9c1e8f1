/*
 * Turns ribbon split-button and toggle-button definitions into WPF ribbon controls wrapped in
 * IWPFElement objects for the factory. For a split button, certain IDs go to dedicated
 * contextual-tab builders. Otherwise the selected sub-item, or the first one if none is selected,
 * supplies the command, image, tooltip and click wiring. Each sub-item is then built through
 * createElement as a child, and the label comes from static text or from the selected child.
 * Path-array method buttons then have their label and image replaced according to an associativity
 * property. Toggle buttons get a command, an image and a tooltip the same way, a click handler
 * chosen by ID group, and, for listed IDs, a place in static CuiRibbon fields that other code
 * reads later.
 */
using System;
using System.Text;
using ZwRibbonBase;
using ZwRibbonSupport;
using ZwRibbonControls;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;
using EvnoTec.Controls.ZwRibbon;
using System.Windows.Controls.Primitives;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory: IRibbonElementFactory
    {
        /// <summary>
        /// Returns null when data is not a RibbonSplitButton. For special IDs it returns whatever
        /// the dedicated builder produces. Otherwise it returns a new wrapper whose children are
        /// built from the sub-elements. The ID checks come first, so a matching ID never reaches
        /// the generic construction, and its children are not created here.
        /// </summary>
        protected IWPFElement createRibbonSplitButton(CuiObject data, IWPFElement parentElm)
        {
            RalreLix.ZwRibbonSplitButton zwElm = null;
            RibbonSplitButton buttonElm = data as RibbonSplitButton;
            if (buttonElm == null) return zwElm;

            // Hatch contextual-tab IDs, in both the Zenvelix and Ac forms, are built by a dedicated
            // builder and skip the generic construction below.
            if( buttonElm.Id == "ZwHatchTransparencyMethodSplitDropDown" ||
                buttonElm.Id == "AcHatchTransparencyMethodSplitDropDown" ||
                buttonElm.Id == "ZwHatchMatchPropertiesMenu" ||
                buttonElm.Id == "AcHatchMatchPropertiesMenu" ||
                buttonElm.Id == "ZwHatchIslandDetectionDropDown" ||
                buttonElm.Id == "AcHatchIslandDetectionDropDown" ||
                buttonElm.Id == "ZwHatchDrawOrderDropDown" ||
                buttonElm.Id == "AcHatchDrawOrderDropDown" ||
                buttonElm.Id == "ZwAssocHatchEditDrawOrderDropDown" ||
                buttonElm.Id == "AcAssocHatchEditDrawOrderDropDown" ||
                buttonElm.Id == "ZwNoneAssocHatchEditDrawOrderDropDown" ||
                buttonElm.Id == "AcNoneAssocHatchEditDrawOrderDropDown" )
            {
                return createRibbonSplitButtonForHatchContextualTab(data, parentElm);
            }

           // Table-cell contextual IDs, in both prefixes, go to the table-cell builder and skip
           // everything below.
           if( buttonElm.Id == "ZwTableInsertFormulaMenu" ||
               buttonElm.Id == "AcTableInsertFormulaMenu" ||
               buttonElm.Id == "ZwTableCellDataFormatMenu" ||
               buttonElm.Id == "AcTableCellDataFormatMenu" ||
               buttonElm.Id == "ZwTableCellLockMenu" ||
               buttonElm.Id == "AcTableCellLockMenu" ||
               buttonElm.Id == "ZwTableMergeSplitButton" ||
               buttonElm.Id == "AcTableMergeSplitButton")
            {
                return createRibbonSplitButtonForTableCellContextualTab(data, parentElm);
            }
            
            // These point-cloud IDs go to the same builder as the hatch IDs above, not to a
            // point-cloud-specific one.
            if("ZwPointCloudBoundaryDropDown" == buttonElm.Id || "ZwPointCloudUncropDropDown" == buttonElm.Id||
                "ZwPointCloudCroppingDropDown" == buttonElm.Id || "ZwPointCloudStylization" == buttonElm.Id)
            {
                return createRibbonSplitButtonForHatchContextualTab(data, parentElm);
            }

            // Mtext contextual IDs have only the Zw prefix here and are handed to the Mtext
            // builder.
            if (buttonElm.Id == "ZwMtextCaseConversionDropDown" ||
                buttonElm.Id == "ZwMtextAdjustMenu" ||
                buttonElm.Id == "ZwMtextRowSpacingDropDown" ||
                buttonElm.Id == "ZwMtextNumberMenu" ||
                buttonElm.Id == "ZwMtextColumnarMenu" ||
                buttonElm.Id == "ZwMtextFormatPasteMenu" ||
                buttonElm.Id == "ZwMtextDeleteAllFormatDropDown" ||
                buttonElm.Id == "ZwMtextSymbolMenu" ||
                buttonElm.Id == "ZwMtextEditorDropDown" ||
                buttonElm.Id == "ZwMtextCharacterSetDropDown")
            {
                    return createRibbonSplitButtonForMtextContextualTab(data, parentElm); ;
            }

            // subElms stays null when there are no sub-elements or they are not a
            // CuiObjectContainer. In that case the whole child-building block is skipped, and the
            // button ends up with no command, no children and no click handler.
            CuiObjectContainer subElms = null;
            if (buttonElm.RibboSplitButtonSubElements != null)
            {
                subElms = buttonElm.RibboSplitButtonSubElements as CuiObjectContainer;
            }

            string uid = buttonElm.UID;
            string fileName = GetCuiFileNameByObj(buttonElm);
            
            // splitElm is the WPF control that the wrapper holds. Later steps attach handlers and
            // commands directly to splitElm, while images, tooltips and labels go through the
            // wrapper.
            EvnoTec.Controls.ZwRibbon.RibbonSplitButton splitElm = new EvnoTec.Controls.ZwRibbon.RibbonSplitButton();
            zwElm = new RalreLix.ZwRibbonSplitButton(uid, EnumControlType.SplitButton, parentElm, splitElm);
            zwElm.Data = data;
            zwElm.VerticalAlignment = VerticalAlignment.Center;
            // The wrapper stores itself in Tag.
            zwElm.Tag = zwElm;
            zwElm.Behavior = buttonElm.Behavior;

            // seletedIndex keeps its default of 0 unless the loop below finds the selected item
            // among the created children. So when nothing is selected, the label is taken from the
            // first created child.
            int seletedIndex = 0;
            bool isPathArrayMethod = false;
            CuiObject selectedItem = buttonElm.Current as CuiObject;
            if (subElms != null && subElms.ChildCount > 0)
            {
                RibbonCommandButton subCommand = null;
                // With no current item, the first sub-element drives the button's command, image
                // and tooltip. With a current item, the current item does, even if it is not the
                // first child.
                if(selectedItem == null)
                {
                    subCommand = subElms[0] as RibbonCommandButton;
                }else
                {
                    subCommand = selectedItem as RibbonCommandButton;
                }
                // If the driving item is a RibbonCommandButton, this branch runs. Otherwise the
                // else branch tries CommandItemCuiObject. If it is neither, the button gets no
                // command, image, tooltip or click handler, although children are still created.
                if (subCommand != null)
                {
                    // Command lookup prefers the macro ID. Without one, it uses the item's Id, or
                    // the item itself when it carries a CommandHandler.
                    if (string.IsNullOrEmpty(subCommand.MenuMacroID))
                    {
                        if (subCommand.CommandHandler == null)
                        {
                            zwElm.Command = GetElementCommand(subCommand.Id);
                        }
                        else
                        {
                            zwElm.Command = GetElementCommand(subCommand);
                        }
                    }
                    else
                    {
                        zwElm.Command = GetElementCommand(buttonElm.Database, subCommand.MenuMacroID);
                        // Only items resolved through a macro ID can be marked as path-array
                        // method buttons. This flag later suppresses rBtn_Click and triggers the
                        // label and image override further down.
                        isPathArrayMethod = IsPathArrayMethodButton(subCommand.MenuMacroID);
                    }
                    // A null command skips all image, tooltip and click setup for the split
                    // button, but child creation below still runs.
                    if (zwElm.Command != null)
                    {
                        switch (buttonElm.ButtonStyle)
                        {
                            case "LargeWithText":
                            case "LargeWithoutText":
                            case "LargeWithHorizontalText":
                                // An image set directly on the sub-item wins. Otherwise the image
                                // name from the command is resolved against this button's CUI
                                // file, and the last argument marks the large size. Button styles
                                // not listed here get no image at all.
                                if (subCommand.LargeImageEx == null)
                                {
                                    zwElm.LargeImageSource = GetImageSource(data.Database, fileName, zwElm.Command.LargeCommandImage, true);
                                }
                                else
                                {
                                    zwElm.LargeImageSource = subCommand.LargeImageEx;
                                }
                                break;
                            case "SmallWithText":
                            case "SmallWithoutText":
                                if (subCommand.ImageEx == null)
                                {
                                    zwElm.SmallImageSource = GetImageSource(data.Database, fileName, zwElm.Command.SmallCommandImage, false);
                                }
                                else
                                {
                                    zwElm.SmallImageSource = subCommand.ImageEx;
                                }
                                break;
                        }
                        // The tooltip starts from the command's title and help string, and the
                        // footer title comes from the resource key shown.
                        zwElm.TooltipTitle = zwElm.Command.Tooltip.Title;
                        zwElm.TooptipDescription = zwElm.Command.HelpString;
                        zwElm.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                        // With DropDownNoFollow, the split button's own tooltip title replaces the
                        // command's title, but only when that title is non-empty. If a Description
                        // object exists, its text replaces the help string, and an empty text
                        // blanks it. A null Description leaves the command's help string in place.
                        if("DropDownNoFollow" == zwElm.Behavior)
                        {
                            if(buttonElm.TooltipTitle != null && !string.IsNullOrEmpty(buttonElm.TooltipTitle.AbcText))
                            {
                                zwElm.TooltipTitle = buttonElm.TooltipTitle.AbcText;
                            }
                            if(buttonElm.Description != null)
                            {
                                if(!string.IsNullOrEmpty(buttonElm.Description.AbcText))
                                {
                                    zwElm.TooptipDescription = buttonElm.Description.AbcText;
                                }
                                else
                                {
                                    zwElm.TooptipDescription = string.Empty;
                                }
                            }
                        }

                        // A help callback is attached only when the command has a help topic. Its
                        // ID is the macro ID when present, else the item Id, which matches the key
                        // that was used to look up the command.
                        if (!string.IsNullOrEmpty(zwElm.Command.Tooltip.HelpTopic))
                        {
                            RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(zwElm.Command.Tooltip.HelpTopic);
                            zwElm.ToolTipOpenedEvent = new EventHandler(callBack.pushHelp);
                            zwElm.ToolTipClosedEvent = new EventHandler(callBack.popHelp);
                            callBack.m_sID = string.IsNullOrEmpty(subCommand.MenuMacroID) ? subCommand.Id : subCommand.MenuMacroID;

                            zwElm.ToolTipLoadFooterInfoEvent = new EventHandler(callBack.loadFooterInfo);
                        }
                        // The command parameter is the WPF split control itself, not the wrapper.
                        zwElm.Command.CommandParameter = splitElm;
                        // Path-array method buttons get no rBtn_Click handler on the split
                        // control.
                        if (!isPathArrayMethod)
                        {
                            splitElm.Click += new RoutedEventHandler(rBtn_Click);
                        }
                        // When the sub-item has its own CommandHandler, it is also bound to the
                        // WPF control's Command, with the item's tag as the parameter. This
                        // binding is in addition to the click handler.
                        if (subCommand.CommandHandler != null)
                        {
                            splitElm.Command = subCommand.CommandHandler;
                            splitElm.CommandParameter = subCommand.getTag();
                        }

                        string subId = subCommand.MenuMacroID;

                        // string.Compare with ignoreCase true matches any casing of the macro ID.
                        // On a match, the split control is passed to the message center under the
                        // viewport-scale message type.
                        if (string.Compare(subId, "ID_Vports", true) == 0 || string.Compare(subId, "ID_VPORTS", true) == 0)
                        {
                            ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Ribbon_ViewportScale_Splitbutton, splitElm, null);
                        }
                    }
                }
                else
                {
                    // This branch handles sub-items that are not RibbonCommandButton but are
                    // CommandItemCuiObject. The command always comes from the item object itself.
                    CommandItemCuiObject subCommandButton = null;
                    if (selectedItem == null)
                    {
                        subCommandButton = subElms[0] as CommandItemCuiObject;
                    }
                    else
                    {
                        subCommandButton = selectedItem as CommandItemCuiObject;
                    }
                    if (subCommandButton != null)
                    {
                        zwElm.Command = GetElementCommand(subCommandButton);
                        if(zwElm.Command != null)
                        {
                            // Unlike the branch above, only the item's own Ex images are used,
                            // with no fallback to the command's image names. A null Ex image
                            // leaves the wrapper's image unset.
                            switch (buttonElm.ButtonStyle)
                            {
                                case "LargeWithText":
                                case "LargeWithoutText":
                                case "LargeWithHorizontalText":
                                    zwElm.LargeImageSource = subCommandButton.LargeImageEx;
                                    break;
                                case "SmallWithText":
                                case "SmallWithoutText":
                                    zwElm.SmallImageSource = subCommandButton.ImageEx;
                                    break;
                            }
                            zwElm.TooltipTitle = zwElm.Command.Tooltip.Title;
                            zwElm.TooptipDescription = zwElm.Command.HelpString;
                            zwElm.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                            // The same DropDownNoFollow override rules apply as in the
                            // RibbonCommandButton branch.
                            if ("DropDownNoFollow" == zwElm.Behavior)
                            {
                                if (buttonElm.TooltipTitle != null && !string.IsNullOrEmpty(buttonElm.TooltipTitle.AbcText))
                                {
                                    zwElm.TooltipTitle = buttonElm.TooltipTitle.AbcText;
                                }
                                if (buttonElm.Description != null)
                                {
                                    if (!string.IsNullOrEmpty(buttonElm.Description.AbcText))
                                    {
                                        zwElm.TooptipDescription = buttonElm.Description.AbcText;
                                    }
                                    else
                                    {
                                        zwElm.TooptipDescription = string.Empty;
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(zwElm.Command.Tooltip.HelpTopic))
                            {
                                RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(zwElm.Command.Tooltip.HelpTopic);
                                zwElm.ToolTipOpenedEvent = new EventHandler(callBack.pushHelp);
                                zwElm.ToolTipClosedEvent = new EventHandler(callBack.popHelp);
                                // The help ID here is always the item Id, because this branch
                                // never uses a macro ID.
                                callBack.m_sID = subCommandButton.Id;

                                zwElm.ToolTipLoadFooterInfoEvent = new EventHandler(callBack.loadFooterInfo);
                            }
                            zwElm.Command.CommandParameter = splitElm;
                            // This branch always hooks the click handler, and it is the only
                            // branch that also hooks the drop-down opened and closed events.
                            splitElm.Click += new RoutedEventHandler(rBtn_Click);
                            splitElm.DropDownOpened += new EventHandler(splitButton_DropDownOpened);
                            splitElm.DropDownClosed += new EventHandler(splitButton_DropDownClosed);
                            if (subCommandButton.CommandHandler != null)
                            {
                                splitElm.Command = subCommandButton.CommandHandler;
                                splitElm.CommandParameter = subCommandButton.getTag();
                            }
                        }
                    }
                }
                // index counts only sub-elements for which createElement produced a child. It
                // therefore equals that child's position in zwElm. Example: if the first item
                // fails to build and the third is selected, the third becomes child 1, so
                // seletedIndex is 1.
                int index = 0;
                // The loop walks the original RibboSplitButtonSubElements collection, not the cast
                // container, and hands every entry to createElement, including null entries.
                foreach (CuiObject data1 in buttonElm.RibboSplitButtonSubElements)
                {
                    CuiObject subElm = data1;
                    // A nested split button is shown through its first child. If it has an empty
                    // container, it is shown as a button generated from it. If it has no container
                    // at all, the nested split button itself is passed on.
                    if (null != data1 && data1.Name == "RibbonSplitButton")
                    {
                        RibbonSplitButton splitBtn = data1 as RibbonSplitButton;
                        CuiObjectContainer subContainer = splitBtn.RibboSplitButtonSubElements as CuiObjectContainer;
                        if (subContainer != null && subContainer.ChildCount > 0)
                        {
                            subElm = subContainer[0];
                        }
                        else if(subContainer != null && subContainer.ChildCount == 0)
                        {
                            subElm = generateRibbonButton(splitBtn);
                        }
                    }
                    // Each child is built through the factory's generic createElement with this
                    // wrapper as its parent, so nested types use their own builders.
                    IWPFElement childElm = createElement(subElm, zwElm);
                    if (zwElm != null && childElm != null)
                    {
                        if (selectedItem != null && subElm == selectedItem)
                        {
                            seletedIndex = index;
                        }
                        index++;
                        zwElm.AddChildElement(childElm);
                    }
                }
            }

            // A label is set only for styles that show text. Other styles leave the label unset.
            if (buttonElm.ButtonStyle == "LargeWithText" ||
                buttonElm.ButtonStyle == "SmallWithText" || 
                buttonElm.ButtonStyle == "LargeWithHorizontalText")
            {
                // Any of these conditions fixes the label to the split button's own text:
                // SplitFollowStaticText behavior, one of the two listed UIDs, a static-item
                // synchronize option, or synchronization turned off. In every other case the label
                // follows the selected child.
                if (buttonElm.Behavior == "SplitFollowStaticText" ||
                    buttonElm.UID == "Id_PlineArray" || buttonElm.UID == "Id_EditAttr" ||
                    buttonElm.SynchronizeOption == SynchronizeOption.StaticItem ||
                    false == buttonElm.IsSynchronizedWithCurrentItem)
                {
                    zwElm.Label = buttonElm.Text;
                }
                else
                {
                    // The label comes from the header of the child at seletedIndex, but only when
                    // that child's control is a RibbonApplicationMenuItem. Otherwise no label is
                    // set.
                    IWPFElement subElm = zwElm.GetChildElement(seletedIndex);
                    if (subElm != null)
                    {
                        RibbonApplicationMenuItem menuItem = subElm.FrameworkElm as RibbonApplicationMenuItem;
                        if (menuItem != null)
                        {
                            zwElm.Label = menuItem.Header.ToString();
                        }
                    }
                }
            }

            // The path-array override runs after the children exist, because it reads a child's
            // header. A property value that is missing or cannot be parsed as a boolean skips the
            // override entirely.
            if(isPathArrayMethod && zwElm != null)
            {
                bool isAssociative = true;
                string propertity = GetAssocArrayObjPropertity("ZwPathArrayMethod");
                if(!string.IsNullOrEmpty(propertity) &&
                   Boolean.TryParse(propertity.ToString(), out isAssociative))
                {
                    // A parsed "True" selects child 1 and "False" selects child 0. The bounds
                    // check keeps an out-of-range index from being read when fewer children were
                    // created.
                    seletedIndex = 0;
                    if(isAssociative)seletedIndex = 1;
                    IWPFElement subElm = null;
                    RibbonApplicationMenuItem menuItem = null;
                    if (zwElm.NumbOfChildren > 0 && seletedIndex < zwElm.NumbOfChildren)
                    {
                        subElm = zwElm.GetChildElement(seletedIndex);
                    }
                    if (subElm != null)
                    {
                        menuItem = subElm.FrameworkElm as RibbonApplicationMenuItem;
                    }
                    if (menuItem != null)
                    {
                        zwElm.Label = menuItem.Header.ToString();
                    }

                    ZwRibbonBase.ICommand command = null;
                    RibbonCommandButton subCommand = null;
                    // The command for the image is looked up in subElms only when there are
                    // exactly two sub-elements, using the same index. With any other count, no new
                    // image is set, though the label may already have changed.
                    if (subElms.ChildCount == 2)
                    {
                        subCommand = subElms[seletedIndex] as RibbonCommandButton;
                    }
                    if (subCommand != null && buttonElm != null)
                    {
                        command = GetElementCommand(buttonElm.Database, subCommand.MenuMacroID);
                    }

                    // The image is replaced only when a command was found and the CUI file name is
                    // non-empty, using the same style rules as the generic image code above.
                    if(command != null && !string.IsNullOrEmpty(fileName))
                    {
                        switch (buttonElm.ButtonStyle)
                        {
                            case "LargeWithText":
                            case "LargeWithoutText":
                            case "LargeWithHorizontalText":
                                zwElm.LargeImageSource = GetImageSource(buttonElm.Database, fileName, command.LargeCommandImage, true);
                                break;
                            case "SmallWithText":
                            case "SmallWithoutText":
                                zwElm.SmallImageSource = GetImageSource(buttonElm.Database, fileName, command.SmallCommandImage, false);
                                break;
                        }
                    }
                }
            }
            
            // This static field receives the split button only for path-array method buttons.
            if (isPathArrayMethod)
            {
                // The split control is stored here only after the full setup above is complete.
                ZwRibbonControls.CuiRibbon.m_ribbonPathArrayMethod = splitElm;
            }

            return zwElm;
        }
        /// <summary>
        /// Returns null when data is not a RibbonToggleButton. Otherwise it always returns a
        /// wrapper, even when no command resolves. In that case the toggle has no click handler,
        /// tooltip or image, and its label comes from its text alone.
        /// </summary>
        protected IWPFElement createRibbonToggleButton(CuiObject data, IWPFElement parentElm)
        {
            RalreLix.ZwRibbonToggleButton zwElm = null;
            RibbonToggleButton buttonElm = data as RibbonToggleButton;
            if (buttonElm == null) return zwElm;

            string uid = buttonElm.UID;
            string fileName = GetCuiFileNameByObj(buttonElm);

            EvnoTec.Controls.ZwRibbon.RibbonToggleButton toggleElm = new EvnoTec.Controls.ZwRibbon.RibbonToggleButton();

            // The initial check state and three-state mode come from the definition. The
            // author-palette toggle below may overwrite the check state.
            toggleElm.IsChecked = buttonElm.CheckState;
            toggleElm.IsThreeState = buttonElm.IsThreeState;

            zwElm = new RalreLix.ZwRibbonToggleButton(uid, EnumControlType.ToggleButton, parentElm, toggleElm);
            zwElm.Data = data;
            zwElm.Tag = zwElm;

            // Command lookup prefers the macro ID. Without one, it uses the Id together with the
            // database, or the definition itself when it has a CommandHandler.
            if (string.IsNullOrEmpty(buttonElm.MenuMacroID))
            {
                if (buttonElm.CommandHandler == null)
                {
                    zwElm.Command = GetElementCommand(buttonElm.Id, buttonElm.Database);
                }
                else
                {
                    zwElm.Command = GetElementCommand(buttonElm);
                }
            }
            else
            {
                zwElm.Command = GetElementCommand(buttonElm.Database, buttonElm.MenuMacroID);
            }

            // Draw-order toggles skip the configured images. A generated image is set later
            // directly on the WPF control.
            bool isDrawOrder = (buttonElm.Id == "ZwDrawOrderRibbonToggleButton" || buttonElm.Id == "AcDrawOrderRibbonToggleButton");
            if (zwElm.Command != null)
            {
                // Images are set only when ShowImage is true, following the same rule as split
                // buttons: a per-definition Ex image wins, otherwise the command's image name is
                // resolved through the CUI file.
                if (buttonElm.ShowImage)
                {
                    switch (buttonElm.ButtonStyle)
                    {
                        case "LargeWithText":
                        case "LargeWithoutText":
                        case "LargeWithHorizontalText":
                            if (!isDrawOrder)
                            {
                                if (buttonElm.LargeImageEx == null)
                                {
                                    zwElm.LargeImageSource = GetImageSource(data.Database, fileName, zwElm.Command.LargeCommandImage, true);
                                }
                                else
                                {
                                    zwElm.LargeImageSource = buttonElm.LargeImageEx;
                                }
                            }
                            break;
                        case "SmallWithText":
                        case "SmallWithoutText":
                            if (!isDrawOrder)
                            {
                                if (buttonElm.ImageEx == null)
                                {
                                    zwElm.SmallImageSource = GetImageSource(data.Database, fileName, zwElm.Command.SmallCommandImage, false);
                                }
                                else
                                {
                                    zwElm.SmallImageSource = buttonElm.ImageEx;
                                }
                            }
                            break;
                    }
                }

                // For these two IDs, the check state is taken from the APSTATE system variable
                // converted to an integer. Zero gives unchecked and any other value gives checked,
                // replacing the CheckState from the definition.
                if (buttonElm.Id == "AcAuthorPaletteCommandToggleButton" || buttonElm.Id == "ZwAuthorPaletteToggleButton")
                {
                    toggleElm.IsChecked = Convert.ToInt32(ZwDocNet.GetSysVar("APSTATE")) == 0 ? false : true;
                }
                zwElm.TooltipTitle = zwElm.Command.Tooltip.Title;
                zwElm.TooptipDescription = zwElm.Command.HelpString;
                zwElm.TooltipFooterTitle = UiCreatorResUtil.GetString("ID_RB1043");
                if (!string.IsNullOrEmpty(zwElm.Command.Tooltip.HelpTopic))
                {
                    RibbonMenuHelpEventCallBack callBack = new RibbonMenuHelpEventCallBack(zwElm.Command.Tooltip.HelpTopic);
                    zwElm.ToolTipOpenedEvent = new EventHandler(callBack.pushHelp);
                    zwElm.ToolTipClosedEvent = new EventHandler(callBack.popHelp);
                    // The help callback ID is the macro ID when present, else the Id, matching the
                    // key used to look up the command.
                    callBack.m_sID = string.IsNullOrEmpty(buttonElm.MenuMacroID) ? buttonElm.Id : buttonElm.MenuMacroID;

                    zwElm.ToolTipLoadFooterInfoEvent = new EventHandler(callBack.loadFooterInfo);
                }

                // The command parameter is the WPF toggle control, not the wrapper.
                zwElm.Command.CommandParameter = toggleElm;

                // Each ID group gets its own click handler instead of rBtn_Click. Several toggles
                // are also kept in static CuiRibbon fields so other code can update their state
                // later. Both the Zenvelix and Ac ID forms map to the same field.
                if (buttonElm.Id == "ZwPolarArrayRotateItemsToggle" || buttonElm.Id == "AcPolarArrayRotateItemsToggle" ||
                    buttonElm.Id == "ZwPolarArrayDirectionToggle" || buttonElm.Id == "AcPolarArrayDirectionToggle"||
                    buttonElm.Id == "ZwPathArrayAlignItemsToggle" || buttonElm.Id == "AcPathArrayAlignItemsToggle" ||
                    buttonElm.Id == "ZwPathArrayZDirectionToggle" || buttonElm.Id == "AcPathArrayZDirectionToggle" ||
                    buttonElm.Id == "ZwRectArrayAssociativeToggle" || buttonElm.Id == "AcRectArrayAssociativeToggle" ||
                    buttonElm.Id == "ZwPathArrayAssociativeToggle" || buttonElm.Id == "AcPathArrayAssociativeToggle" ||
                    buttonElm.Id == "ZwPolarArrayAssociativeToggle" || buttonElm.Id == "AcPolarArrayAssociativeToggle")
                {
                    toggleElm.Click += new RoutedEventHandler(AssocArray_ToggleButtonClick);
                }
                else if(buttonElm.Id == "ZwHatchGradientColorStateToggle1" || buttonElm.Id == "AcHatchGradientColorStateToggle1" ||
                        buttonElm.Id == "ZwHatchGradientColorStateToggle" || buttonElm.Id == "AcHatchGradientColorStateToggle" ||
                        buttonElm.Id == "ZwHatchRelativeToPaperSpaceToggle" || buttonElm.Id == "AcHatchRelativeToPaperSpaceToggle" ||
                        buttonElm.Id == "AcHatchUserDefinedDoubleToggle" || buttonElm.Id == "ZwHatchUserDefinedDoubleToggle" ||
                        buttonElm.Id == "ZwHatchAssociativeToggle" || buttonElm.Id == "AcHatchAssociativeToggle" ||
                        buttonElm.Id == "ZwHatchAnnotativeToggle" || buttonElm.Id == "AcHatchAnnotativeToggle" ||
                        buttonElm.Id == "ZwHatchSeparateToggle" || buttonElm.Id == "AcHatchSeparateToggle" ||
                        buttonElm.Id == "ZwHatchGradientShiftToggle" || buttonElm.Id == "AcHatchGradientShiftToggle" )
                {
                    toggleElm.Click += new RoutedEventHandler(Hatch_ToggleButtonClick);
                    // Within the hatch group, each listed ID pair stores the control in its own
                    // static field. Any later toggle with the same ID replaces the stored
                    // reference.
                    if(buttonElm.Id == "ZwHatchGradientColorStateToggle1" || buttonElm.Id == "AcHatchGradientColorStateToggle1")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchGradientColorStateToggle1 = toggleElm;
                    }
                    else if(buttonElm.Id == "ZwHatchGradientColorStateToggle" || buttonElm.Id == "AcHatchGradientColorStateToggle")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchGradientColorStateToggle = toggleElm;
                    }
                    else if (buttonElm.Id == "ZwHatchRelativeToPaperSpaceToggle" || buttonElm.Id == "AcHatchRelativeToPaperSpaceToggle")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchRelativeToPaperSpaceToggle = toggleElm;
                    }
                    else if (buttonElm.Id == "ZwHatchUserDefinedDoubleToggle" || buttonElm.Id == "AcHatchUserDefinedDoubleToggle")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchUserDefinedDoubleToggle = toggleElm;
                    }
                    else if (buttonElm.Id == "ZwHatchGradientShiftToggle" || buttonElm.Id == "AcHatchGradientShiftToggle")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchGradientShiftToggle = toggleElm;
                    }
                    else if (buttonElm.Id == "ZwHatchAssociativeToggle" || buttonElm.Id == "AcHatchAssociativeToggle")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchAssociativeToggle = toggleElm;
                    }
                    else if (buttonElm.Id == "ZwHatchAnnotativeToggle" || buttonElm.Id == "AcHatchAnnotativeToggle")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchAnnotativeToggle = toggleElm;
                    }
                    else if (buttonElm.Id == "ZwHatchSeparateToggle" || buttonElm.Id == "AcHatchSeparateToggle")
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonHatchSeparateToggle = toggleElm;
                    }
                }
                else if("ZwPointCloudVisibleToggleButton" == buttonElm.Id ||
                        "ZwPointCloudCropShowHideToggleButton" == buttonElm.Id ||
                        "ZwPointCloudCropInverToggleButton" == buttonElm.Id)
                {
                    toggleElm.Click += new RoutedEventHandler(PointCloudEx_ToggleButtonClick);
                    if("ZwPointCloudCropShowHideToggleButton" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonPointCloudCropShowHideToggleButton = toggleElm;
                    }
                    else if("ZwPointCloudCropInverToggleButton" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonPointCloudCropInverToggleButton = toggleElm;
                    }
                }
                else if (buttonElm.Id == "ZwDgnUnderlayMonochromeToggleButton" || buttonElm.Id == "AcDgnUnderlayMonochromeToggleButton" ||
                        buttonElm.Id == "ZwDgnUnderlayShowToggleButton" || buttonElm.Id == "AcDgnUnderlayShowToggleButton" ||
                        buttonElm.Id == "ZwPdfUnderlayMonochromeToggleButton" || buttonElm.Id == "AcPdfUnderlayMonochromeToggleButton" ||
                        buttonElm.Id == "ZwDwfUnderlayMonochromeToggleButton" || buttonElm.Id == "AcDwfUnderlayMonochromeToggleButton")
                {
                    toggleElm.Click += new RoutedEventHandler(DgnUnderlay_ToggleButtonClick);
                    // Each underlay ID pair maps to one static field. The show toggle's field is
                    // named for "On" rather than "Show".
                    if ("ZwDgnUnderlayMonochromeToggleButton" == buttonElm.Id || "AcDgnUnderlayMonochromeToggleButton" == buttonElm.Id )
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonDgnUnderlayMonochromeToggleButton = toggleElm;
                    }
                    else if ("ZwDgnUnderlayShowToggleButton" == buttonElm.Id || "AcDgnUnderlayShowToggleButton" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonDgnUnderlayOnToggleButton = toggleElm;
                    }
                    else if ("ZwPdfUnderlayMonochromeToggleButton" == buttonElm.Id || "AcPdfUnderlayMonochromeToggleButton" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonPdfUnderlayMonochromeToggleButton = toggleElm;
                    }
                    else if ("ZwDwfUnderlayMonochromeToggleButton" == buttonElm.Id || "AcDwfUnderlayMonochromeToggleButton" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonDwfUnderlayMonochromeToggleButton = toggleElm;
                    }
                }else if( "ZwMtextAnnotativeToggle" == buttonElm.Id ||
                    "ZwMtextBoldToggle" == buttonElm.Id ||
                    "ZwMtextObliqueToggle" == buttonElm.Id ||
                    "ZwMtextStackingToggle" == buttonElm.Id ||
                    "ZwMtextOverscribeToggle" == buttonElm.Id ||
                    "ZwMtextUnderlineToggle" == buttonElm.Id ||
                    "ZwMtextStrikethroughToggle" == buttonElm.Id ||
                    "ZwMtextSuperscriptToggle" == buttonElm.Id ||
                    "ZwMtextSubscriptToggle" == buttonElm.Id ||
                    "ZwMtextAlignLeftToggle" == buttonElm.Id ||
                    "ZwMtextAlignCenterToggle" == buttonElm.Id ||
                    "ZwMtextAlignRightToggle" == buttonElm.Id ||
                    "ZwMtextAlignDistributeToggle" == buttonElm.Id ||
                    "ZwMtextAlignJustifyToggle" == buttonElm.Id ||
                    "ZwMtextFormatBrushToggle" == buttonElm.Id ||
                    "ZwMtextSpellExamineToggle" == buttonElm.Id ||
                    "ZwMtextAutoCapsToggle" == buttonElm.Id ||
                    "ZwMtextRulerToggle" == buttonElm.Id)
                {
                    toggleElm.Click += new RoutedEventHandler(Mtext_ToggleButtonClick);
                    if ("ZwMtextAnnotativeToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextAnnotativeToggle = toggleElm;
                    }
                    else if ("ZwMtextBoldToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextBoldToggle = toggleElm;
                    }
                    else if ("ZwMtextObliqueToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextItalicToggle = toggleElm;
                    }
                    else if ("ZwMtextStackingToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextStackingToggle = toggleElm;
                    }
                    else if ("ZwMtextOverscribeToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextOverlineToggle = toggleElm;
                    }
                    else if ("ZwMtextUnderlineToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextUnderlineToggle = toggleElm;
                    }
                    else if ("ZwMtextStrikethroughToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextStrikethroughToggle = toggleElm;
                    }
                    else if ("ZwMtextSuperscriptToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextSuperscriptToggle = toggleElm;
                    }
                    else if ("ZwMtextSubscriptToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextSubscriptToggle = toggleElm;
                    }
                    else if ("ZwMtextAlignLeftToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignLeftToggle = toggleElm;
                    }
                    else if ("ZwMtextAlignCenterToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignCenterToggle = toggleElm;
                    }
                    else if ("ZwMtextAlignRightToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignRightToggle = toggleElm;
                    }
                    else if ("ZwMtextAlignDistributeToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignDistributeToggle = toggleElm;
                    }
                    else if ("ZwMtextAlignJustifyToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextAlignJustifyToggle = toggleElm;
                    }
                    else if ("ZwMtextFormatBrushToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextFormatBrushToggle = toggleElm;
                    }
                    else if ("ZwMtextSpellExamineToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextSpellExamineToggle = toggleElm;
                    }
                    else if ("ZwMtextAutoCapsToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextAutoCapsToggle = toggleElm;
                    }
                    else if ("ZwMtextRulerToggle" == buttonElm.Id)
                    {
                        ZwRibbonControls.CuiRibbon.m_ribbonMtextRulerToggle = toggleElm;
                    }
                }else
                {
                    toggleElm.Click += new RoutedEventHandler(rBtn_Click);
                }

                // Every toggle with a command gets these enter and leave handlers, whichever click
                // handler it received above.
                toggleElm.MouseEnter += new MouseEventHandler(rBtn_MouseEnter);
                toggleElm.MouseLeave += new MouseEventHandler(rBtn_MouseLeave);

                // This block is a separate chain from the click-handler chain, so a toggle here
                // also keeps the click handler chosen above.
                if (isDrawOrder)
                {
                    // The draw-order toggle is disabled when either FCMPSHOW1 or FCMPSHOW2 reads
                    // as 0, and enabled only when both are non-zero. For example, values 1 and 0
                    // disable it.
                    toggleElm.LargeImageSource = ZwNetBase.getBitmapImageForDrawOrder(false);
                    int fcmpshow1 = Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSHOW1"));
                    int fcmpshow2 = Convert.ToInt32(ZwDocNet.GetSysVar("FCMPSHOW2"));
                    if (fcmpshow1 == 0 || fcmpshow2 == 0)
                    {
                        toggleElm.IsEnabled = false;
                    }
                    else
                    {
                        toggleElm.IsEnabled = true;
                    }
                    toggleElm.MouseMove += new MouseEventHandler(ribbonTogBtnDrawOrder_MouseMove);
                    // This adds a second MouseLeave handler, so on leave both rBtn_MouseLeave and
                    // this handler run, in the order they were attached.
                    toggleElm.MouseLeave += new MouseEventHandler(ribbonToggleButton_MouseLeave);
                    ZwRibbonControls.CuiRibbon.m_ribbonTogBtnDrawOrder = toggleElm;
                }
                else if ("ZwFCmpToggleReference" == buttonElm.Id)
                {
                    // These three toggles get a fixed height of 25.24, and each is stored in its
                    // own static field.
                    toggleElm.Height = 25.24;
                    ZwRibbonControls.CuiRibbon.m_ribbonToggleButtonFCmpToggleReference = toggleElm;
                }
                else if ("ZwFCmpShowContext" == buttonElm.Id)
                {
                    toggleElm.Height = 25.24;
                    ZwRibbonControls.CuiRibbon.m_ribbonToggleButtonFCmpShowContext = toggleElm;
                }
                else if ("ZwXFCmpColorMode" == buttonElm.Id)
                {
                    toggleElm.Height = 25.24;
                    ZwRibbonControls.CuiRibbon.m_ribbonToggleButtonXFCmpColorMode = toggleElm;
                }

                // A definition's CommandHandler is also bound to the WPF Command, with its tag as
                // the parameter. This binding is in addition to the click handler.
                if (buttonElm.CommandHandler != null)
                {
                    toggleElm.Command = buttonElm.CommandHandler;
                    toggleElm.CommandParameter = buttonElm.getTag();
                }
                // Every toggle that resolved a command is announced to the message center once its
                // setup is complete.
                ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.Ribbon_Element_ToggleBtn, toggleElm, null);
            }

            // The label uses the definition's text and falls back to the command name when the
            // text is empty. The fallback needs a resolved command, so without one an empty text
            // leaves the label empty.
            if (buttonElm.ButtonStyle == "LargeWithText" ||
                buttonElm.ButtonStyle == "SmallWithText" || 
                buttonElm.ButtonStyle == "LargeWithHorizontalText")
            {
                zwElm.Label = buttonElm.Text;
                if(string.IsNullOrEmpty(zwElm.Label) && zwElm.Command != null)
                {
                    zwElm.Label = zwElm.Command.CommandName;
                }
            }

            return zwElm;
        }
    }
}
