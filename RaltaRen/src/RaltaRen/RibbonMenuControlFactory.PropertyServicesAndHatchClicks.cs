/*
 * Handles ribbon property-panel clicks for hatch and point-cloud editing, and maps array property
 * ids to image names, as part of the RibbonMenuControlFactory partial class. Toggle clicks go to
 * per-id setters and, when one is applied, to Utils.SynchCyvovelDisplay. A button click either
 * runs the element's command with its text briefly swapped for a short keyword, or, for an item
 * inside a split button, copies the chosen item onto the split button and forwards to
 * ProcessHatchSplitBtnItemClick. That method finds the clicked item's index among its siblings and
 * dispatches on the parent split button's Id. The id switches accept both an Ac- and a Zw-prefixed
 * spelling, except the point-cloud ids, which have only Zw forms.
 */
using System;
using System.Windows;
using EvnoTec.Controls.ZwRibbon;
using EvnoTec.Windows;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;
using ZwRibbonBase;
using static ZwRibbonControls.CuiRibbon;
using ZwRibbonSupport;
using System.Windows.Media;
using EvnoTec.ZaldeLix.Colors;
using RalreLix;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Application menu item whose right-click context menu is suppressed: the handler below
        /// marks every ContextMenuOpening event on this type as handled.
        /// </summary>
        public class RibbonApplicationContextMenuItem : EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem
        {
            public RibbonApplicationContextMenuItem()
            {
                // Registers a class handler, which applies to every instance of the type. Passing
                // true for handledEventsToo lets it still run when an inner element has already
                // handled the event. The registration is made in each constructor call.
                EventManager.RegisterClassHandler(typeof(RibbonApplicationContextMenuItem),
                     FrameworkElement.ContextMenuOpeningEvent,
                     new System.Windows.Controls.ContextMenuEventHandler(OnContextMenuOpeningThunk),
                     true);
            }

            /// <summary>
            /// Static because class handlers belong to the type. Setting Handled here stops WPF
            /// from opening the element's context menu.
            /// </summary>
            private static void OnContextMenuOpeningThunk(object sender, System.Windows.Controls.ContextMenuEventArgs e)
            {
                e.Handled = true;// 因为应用菜单写的是属性栏中的右键菜单，所以此时可以将右键菜单事件给屏蔽了
            }
        }

        /// <summary>
        /// Resource helper created once per type, for the language short name that ZwWpfHelp holds
        /// when the type is initialized.
        /// </summary>
        protected static SupportResourceUtil mSupportResDll = new SupportResourceUtil(ZwRibbonBase.ZwWpfHelp.m_sCurLanguageShortName);

        /// <summary>
        /// Property-service wrappers, one per kind of drawing property. Each is created once when
        /// the type is initialized and is shared by every factory instance; RedoUndoNet is also
        /// public.
        /// </summary>
        private static ZwLayerNet LayerNet = new ZwLayerNet();
        private static ZwColorNet ColorNet = new ZwColorNet();
        private static ZwLineWeightNet LineWeightNet = new ZwLineWeightNet();
        private static ZwLineTypeNet LineTypeNet = new ZwLineTypeNet();
        private static ZwTextStyleNet TextStyleNet = new ZwTextStyleNet();
        private static ZwFontSizeNet FontSizeNet = new ZwFontSizeNet();
        private static ZwDimStyleNet DimStyleNet = new ZwDimStyleNet();
        private static ZwMleaderStyleNet MLStyleNet = new ZwMleaderStyleNet();
        private static zwTableStyleNet tblStyleNet = new zwTableStyleNet();
        private static ZwUCSNet UcsNet = new ZwUCSNet();
        private static ZwVisualStyleNet VisStyleNet = new ZwVisualStyleNet();
        private static ZwCirclSideNet CircleSideNet = new ZwCirclSideNet();
        private static ZwViewNet ViewNet = new ZwViewNet();
        private static ZwViewportNet ViewportNet = new ZwViewportNet();
        public static ZwRedoUndoNet RedoUndoNet = new ZwRedoUndoNet();
        private static ZwTransparencyNet TransparencyNet = new ZwTransparencyNet();

        /// <summary>
        /// Maps an array property id to the image resource name shown beside it. Each case accepts
        /// both prefixes, so "AcArrayRowCount" and "ZwArrayRowCount" both give "ZWRC_ARRAYROWS".
        /// Null, empty or unlisted ids give string.Empty, meaning no image is mapped.
        /// </summary>
        protected string GetImageName(string strId)
        {
            string strImageName = string.Empty;

            if (string.IsNullOrEmpty(strId))
            {
                return strImageName;
            }

            switch (strId)
            {
                case "AcRectArrayType":
                case "ZwRectArrayType":
                    strImageName = "ZWRC_ARRAYRECT";
                    break;
                case "AcPathArrayType":
                case "ZwPathArrayType":
                    strImageName = "ZWRC_ARRAYPATH";
                    break;
                case "AcPolarArrayType":
                case "ZwPolarArrayType":
                    strImageName = "ZWRC_ARRAYPOLAR";
                    break;
                case "AcRectArrayColumnCount":
                case "ZwRectArrayColumnCount":
                    strImageName = "ZWRC_ARRAYCOLUMNS";
                    break;
                case "AcRectArrayColumnSpacing":
                case "ZwRectArrayColumnSpacing":
                    strImageName = "ZWRC_ARRAYCOBETWEEN";
                    break;
                case "AcRectArrayColumnSpan":
                case "ZwRectArrayColumnSpan":
                    strImageName = "ZWRC_ARRAYCOTOTAL";
                    break;
                case "AcPathArrayItemCount":
                case "ZwPathArrayItemCount":
                    strImageName = "ZWRC_ARRAYPATHITEMS";
                    break;
                case "AcPathArrayItemSpacing":
                case "ZwPathArrayItemSpacing":
                    strImageName = "ZWRC_ARRAYPAITBETWEEN";
                    break;
                case "AcPathArrayItemSpan":
                case "ZwPathArrayItemSpan":
                    strImageName = "ZWRC_ARRAYPAITTOTAL";
                    break;
                case "AcPolarArrayItemCount":
                case "ZwPolarArrayItemCount":
                    strImageName = "ZWRC_ARRAYPOLARITEMS";
                    break;
                case "AcPolarArrayItemSpacing":
                case "ZwPolarArrayItemSpacing":
                    strImageName = "ZWRC_ARRAYPOITBETWEEN";
                    break;
                case "AcPolarArrayItemSpan":
                case "ZwPolarArrayItemSpan":
                    strImageName = "ZWRC_ARRAYPOITFILL";
                    break;
                case "AcArrayRowCount":
                case "ZwArrayRowCount":
                    strImageName = "ZWRC_ARRAYROWS";
                    break;
                case "AcArrayRowSpacing":
                case "ZwArrayRowSpacing":
                    strImageName = "ZWRC_ARRAYROBETWEEN";
                    break;
                case "AcArrayRowSpan":
                case "ZwArrayRowSpan":
                    strImageName = "ZWRC_ARRAYROTOTAL";
                    break;
                case "AcArrayRowElevation":
                case "ZwArrayRowElevation":
                    strImageName = "ZWRC_ARRAYROINCREMENT";
                    break;
                case "AcArrayLevelCount":
                case "ZwArrayLevelCount":
                    strImageName = "ZWRC_ARRAYLEVELS";
                    break;
                case "AcArrayLevelSpacing":
                case "ZwArrayLevelSpacing":
                    strImageName = "ZWRC_ARRAYLEBETWEEN";
                    break;

                case "AcArrayLevelSpan":
                case "ZwArrayLevelSpan":
                    strImageName = "ZWRC_ARRAYLETOTAL";
                    break;

                default:
                    strImageName = string.Empty;
                    break;
            }

            return strImageName;
        }

        /// <summary>
        /// Applies a hatch toggle-button state through HatchNet and returns true only when a case
        /// sets bRes, after resyncing the display. Several inputs return false without a sync:
        /// null, empty or unlisted ids, the paper-space toggle while the hatch is not editable, and
        /// the gradient color-state toggle without the 1 suffix.
        /// </summary>
        protected bool ProcessHatchToggleButtonClick(string strId, bool bIsChecked)
        {
            bool bRes = false;

            if (string.IsNullOrEmpty(strId))
            {
                return bRes;
            }

            switch (strId)
            {
                // The suffix-1 toggle passes the inverted state: checking it (bIsChecked true)
                // calls setGradientOneColorMode(false).
                case "ZwHatchGradientColorStateToggle1":
                case "AcHatchGradientColorStateToggle1":
                    HatchNet.setGradientOneColorMode(!bIsChecked);
                    bRes = true;
                    break;
                // Applies the state as given but leaves bRes false, so no display sync follows and
                // the caller sees false.
                case "ZwHatchGradientColorStateToggle":
                case "AcHatchGradientColorStateToggle":
                    HatchNet.setGradientOneColorMode(bIsChecked);
                    break;
                case "ZwHatchRelativeToPaperSpaceToggle":
                case "AcHatchRelativeToPaperSpaceToggle":
                    // Paper-space relativity changes only while the hatch entity is editable.
                    // Otherwise nothing is set and false is returned before any sync.
                    if (!HatchNet.getHatchEntEditable())
                    {
                        return false;
                    }
                    HatchNet.setRelativeToPaperSpace(bIsChecked);
                    bRes = true;
                    break;
                case "AcHatchUserDefinedDoubleToggle":
                case "ZwHatchUserDefinedDoubleToggle":
                    HatchNet.setUserDefinedDouble(bIsChecked);
                    bRes = true;
                    break;
                case "ZwHatchGradientShiftToggle":
                case "AcHatchGradientShiftToggle":
                    HatchNet.setGradientShift(bIsChecked);
                    bRes = true;
                    break;
                case "ZwHatchAssociativeToggle":
                case "AcHatchAssociativeToggle":
                    HatchNet.setAssociative(bIsChecked);
                    bRes = true;
                    break;
                case "ZwHatchAnnotativeToggle":
                case "AcHatchAnnotativeToggle":
                    HatchNet.setAnnotative(bIsChecked);
                    bRes = true;
                    break;
                case "ZwHatchSeparateToggle":
                case "AcHatchSeparateToggle":
                    HatchNet.setSeparate(bIsChecked);
                    bRes = true;
                    break;
                default:
                    break;
            }
            // The sync runs only after a setting was applied, so unrecognised ids never reach
            // SynchCyvovelDisplay.
            if (bRes)
            {
                Utils.SynchCyvovelDisplay();
            }

            return bRes;
        }

        /// <summary>
        /// Click handler for a hatch split button or a command item. It reads the ZwWpfElement
        /// stored in the sender's Tag and finds the command item the click stands for: the first
        /// sub-element of a split button, or the Data itself. If that item has its own
        /// CommandHandler, the method returns without touching e.Handled, so the routed event keeps
        /// going. Otherwise the click goes to ProcessHatchSplitBtnItemClick.
        /// </summary>
        private void HatchSplitBtn_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a FrameworkElement. A Tag that is not a ZwWpfElement ends the
            // handler without marking the event handled.
            ZwWpfElement eleInfo = (sender as FrameworkElement).Tag as ZwWpfElement;
            if (null == eleInfo)
            {
                return;
            }
            if (null != eleInfo.Data)
            {
                CommandItemCuiObject commandItemObj = null;
                // For a split button, its first sub-element stands for the whole button. An empty
                // or non-container sub-element list leaves commandItemObj null.
                RibbonSplitButton splitButton = eleInfo.Data as RibbonSplitButton;
                if (null != splitButton)
                {
                    if (null != splitButton.RibboSplitButtonSubElements)
                    {
                        CuiObjectContainer subObjContainer = splitButton.RibboSplitButtonSubElements as CuiObjectContainer;
                        if (null != subObjContainer && subObjContainer.ChildCount > 0)
                        {
                            commandItemObj = subObjContainer[0] as CommandItemCuiObject;
                        }
                    }
                }
                else
                {
                    commandItemObj = eleInfo.Data as CommandItemCuiObject;
                }

                // Items with their own CommandHandler are left to it: returning here skips both
                // the hatch processing and e.Handled.
                if (null != commandItemObj && null != commandItemObj.CommandHandler)
                {
                    return;
                }

                ProcessHatchSplitBtnItemClick(eleInfo);
            }

            // Also reached when Data is null, so a tagged element with no data still consumes the
            // click.
            e.Handled = true;
        }

        /// <summary>
        /// Click handler for hatch buttons and for menu items inside a hatch split button. It runs
        /// the element's command, but while HatchNet.inCreating() is true the command text is
        /// swapped for a short keyword; for example, pick points becomes "_K". An item whose parent
        /// is a split button with RibbonSplitButton data instead updates that split button's look
        /// and goes to ProcessHatchSplitBtnItemClick, without running the command here.
        /// </summary>
        private void HatchButton_Click(object sender, RoutedEventArgs e)
        {
            ZwWpfElement eleInfo = (sender as FrameworkElement).Tag as ZwWpfElement;
            if (null == eleInfo)
            {
                return;
            }

            ZwRibbonBase.ICommand obj = eleInfo.Command;
            if (null != obj)
            {
                // commSave holds the text to execute. It starts as the command's own text, so
                // outside creation mode the command runs unchanged; null means run nothing.
                string commSave = obj.CommandText;
                if (null != eleInfo.Data)
                {
                    RibbonButton rb = eleInfo.Data as RibbonButton;
                    if (null != rb)
                    {
                        // A RibbonButton click while the hatch entity is not editable returns
                        // without executing anything and without setting e.Handled.
                        if (!HatchNet.getHatchEntEditable())
                        {
                            return;
                        }
                        // Each listed button changes commSave only while a hatch is being created.
                        // Outside creation, its command runs with its own text.
                        switch (rb.Id)
                        {
                            case "ZwHatchPickPointsButton":
                            case "AcHatchPickPointsButton":
                                if (HatchNet.inCreating())
                                {
                                    commSave = "_K";
                                }
                                break;
                            case "ZwHatchSelectObjectsButton":
                            case "AcHatchSelectObjectsButton":
                                if (HatchNet.inCreating())
                                {
                                    commSave = "_S";
                                }
                                break;
                            case "ZwHatchRemoveBoundariesButton":
                            case "AcHatchRemoveBoundariesButton":
                                if (HatchNet.inCreating())
                                {
                                    commSave = "_B";
                                }
                                break;
                            case "ZwHatchRecreateBoundariesButton":
                            case "AcHatchRecreateBoundariesButton":
                                // While creating, recreate boundaries runs no command at all,
                                // because a null commSave skips obj.Execute below.
                                if (HatchNet.inCreating())
                                {
                                    commSave = null;
                                }
                                break;
                            case "AcHatchSetOriginButton":
                            case "ZwHatchSetOriginButton":
                                if (HatchNet.inCreating())
                                {
                                    commSave = "_OR";
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Only an element whose Parent is a RalreLix.ZwRibbonSplitButton carrying
                // RibbonSplitButton data takes the split-button path below.
                RalreLix.ZwRibbonSplitButton parentControl = eleInfo.Parent as RalreLix.ZwRibbonSplitButton;
                RibbonSplitButton dataParentControl = null;
                if (null != parentControl)
                {
                    dataParentControl = parentControl.Data as RibbonSplitButton;
                }

                if (null != dataParentControl)
                {
                    // The clicked menu item's tooltip fields and Tag are copied to the enclosing
                    // split button, so the split button then presents the last chosen item.
                    // Anything that reads the split button's Tag afterwards gets this item's
                    // ZwWpfElement.
                    EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem button = sender as EvnoTec.Controls.ZwRibbon.RibbonApplicationMenuItem;
                    EvnoTec.Controls.ZwRibbon.RibbonSplitButton splitButton = button.Parent as EvnoTec.Controls.ZwRibbon.RibbonSplitButton;
                    if (null != splitButton)
                    {
                        splitButton.ToolTipTitle = button.ToolTipTitle;
                        splitButton.ToolTipDescription = button.ToolTipDescription;
                        splitButton.ToolTipFooterTitle = button.ToolTipFooterTitle;
                        splitButton.ToolTipOpenedEvent = button.ToolTipOpenedEvent;
                        splitButton.ToolTipClosedEvent = button.ToolTipClosedEvent;
                        splitButton.ToolTipLoadFooterInfoEvent = button.ToolTipLoadFooterInfoEvent;
                        splitButton.ToolTipFooterDescription = button.ToolTipFooterDescription;
                        splitButton.ToolTipFooterImageSource = button.ToolTipFooterImageSource;
                        splitButton.Tag = button.Tag;

                        // The Behavior property decides what else follows the chosen item,
                        // compared case-insensitively. "SplitFollow" copies the label and the
                        // image, "SplitFollowStaticText" copies only the image, and any other
                        // value copies neither.
                        string strBehaveType = ((FrameworkElement)splitButton).GetValue(RalreLix.ZwDependencyProperty.BehaviorProperty) as string;
                        //一般情况下，右键菜单会同步主按钮的label和icon,但有些按钮不需要同步label，这时候可以通过下面的标记告诉程序。
                        if (0 == string.Compare(strBehaveType, "SplitFollow", true) ||
                            0 == string.Compare(strBehaveType, "SplitFollowStaticText", true))
                        {
                            if (0 != string.Compare(strBehaveType, "SplitFollowStaticText", true))
                            {
                                // The label is replaced only when the split button already shows
                                // one. Carriage returns are removed from the item header first, so
                                // a header "A\r\nB" becomes "A\nB".
                                if (splitButton.Label != null)
                                {
                                    string label = button.Header as string;
                                    label = label.Replace("\r", "");
                                    splitButton.Label = label;
                                }
                            }


                            // A split button that already has a large image gets the item's image
                            // as its large image. Otherwise its small image is rebuilt from the
                            // command's SmallCommandImage, looked up against the CUI file of the
                            // item's database.
                            if (null != splitButton.LargeImageSource)
                            {
                                splitButton.LargeImageSource = button.ImageSource;
                            }
                            else
                            {
                                string strCuiFileName = null;

                                CuiObject cuiObj = eleInfo.Data as CuiObject;
                                if (null != cuiObj)
                                {
                                    strCuiFileName = GetCuiFileNameByObj(cuiObj);
                                }
                                splitButton.SmallImageSource = GetImageSource(cuiObj.Database, strCuiFileName, obj.SmallCommandImage, false);
                            }
                        }

                    }
                    // The split-button path ends here: the item click is dispatched by the
                    // parent's Id, and the command-text swap below does not run.
                    ProcessHatchSplitBtnItemClick(eleInfo);
                    e.Handled = true;
                    return;

                }

                // The command text is swapped only for the Execute call and then restored, so the
                // shared command object keeps its own text for later clicks.
                string strPrevComm = obj.CommandText;
                if (null != commSave)
                {
                    obj.CommandText = commSave;
                    obj.Execute();
                }
                obj.CommandText = strPrevComm;
            }

            // A null Command still marks the event handled.
            e.Handled = true;
        }

        /// <summary>
        /// Applies a choice made in a hatch or point-cloud split button. The element may be the
        /// split button itself, in which case its first child counts as the chosen item, or a
        /// child, in which case its Parent is the split button. The item's position among the
        /// parent's children selects the option, and the parent's RibbonSplitButton Id selects the
        /// setting it drives. Some cases set HatchNet or PointCloudExNet directly and clear
        /// commSave; others let the item's command run.
        /// </summary>
        private void ProcessHatchSplitBtnItemClick(ZwWpfElement element)
        {
            if (null == element)
            {
                return;
            }
            ZwWpfElement realElement = null;
            RalreLix.ZwRibbonSplitButton parentSplitButton = element as RalreLix.ZwRibbonSplitButton;
            if (null == parentSplitButton)
            {
                parentSplitButton = element.Parent as RalreLix.ZwRibbonSplitButton;
                realElement = element;
            }
            else
            {
                // Passing the split button itself acts as if its first child were chosen. A
                // missing or non-ZwWpfElement first child ends the method.
                realElement = parentSplitButton.GetChildElement(0) as ZwWpfElement;
            }

            if (null == realElement)
            {
                return;
            }

            RibbonSplitButton parentCommand = null;
            if (null != parentSplitButton)
            {
                parentCommand = parentSplitButton.Data as RibbonSplitButton;
            }

            ZwRibbonBase.ICommand obj = realElement.Command;

            // All three must exist, so an element without a split-button parent, or a parent whose
            // Data is not a RibbonSplitButton, does nothing.
            if (null != obj && null != parentSplitButton && null != parentCommand)
            {
                string commSave = obj.CommandText;
                int itemIndex = -1;
                // The index is found by matching UID, not by reference, and stays -1 when no child
                // matches. For example, the third child of the drop-down gives itemIndex 2.
                for (int i = 0; i < parentSplitButton.NumbOfChildren; i++)
                {
                    ZwWpfElement childEle = parentSplitButton.GetChildElement(i) as ZwWpfElement;
                    if (null != childEle && childEle.UID == realElement.UID)
                    {
                        itemIndex = i;
                        break;
                    }
                }

                string parentCommandId = parentCommand.Id;
                switch (parentCommandId)
                {
                    case "ZwHatchTransparencyMethodSplitDropDown":
                    case "AcHatchTransparencyMethodSplitDropDown":
                        {
                            // Transparency choices never run the command. Each of the first four
                            // items passes its own fixed first argument to setTransparency, and
                            // any other index sets nothing.
                            commSave = null;
                            if (0 == itemIndex)
                            {
                                HatchNet.setTransparency(4, 0);
                            }
                            else if (1 == itemIndex)
                            {
                                HatchNet.setTransparency(0, 0);
                            }
                            else if (2 == itemIndex)
                            {
                                HatchNet.setTransparency(1, 0);
                            }
                            else if (3 == itemIndex)
                            {
                                HatchNet.setTransparency(2, 0);
                            }
                        }
                        break;
                    case "AcHatchMatchPropertiesMenu":
                    case "ZwHatchMatchPropertiesMenu":
                        {
                            // While creating, the command runs with "_MA"; otherwise it runs with
                            // its own text. Both are skipped when the hatch is not editable, since
                            // that check returns before Execute.
                            if (HatchNet.inCreating())
                            {
                                commSave = "_MA";
                            }
                            if (!HatchNet.getHatchEntEditable())
                            {
                                return;
                            }
                            // Item 0 calls setHpInherit(false) and item 1 calls
                            // setHpInherit(true); any other index only runs the command.
                            if (0 == itemIndex)
                            {
                                HatchNet.setHpInherit(false);
                            }
                            else if (1 == itemIndex)
                            {
                                HatchNet.setHpInherit(true);
                            }
                        }
                        break;
                    case "AcHatchIslandDetectionDropDown":
                    case "ZwHatchIslandDetectionDropDown":
                        {
                            commSave = null;
                            // The index is passed straight through, so an item not found among the
                            // children passes -1.
                            HatchNet.setHatchIslandDetectionMode(itemIndex);
                        }
                        break;
                    case "ZwHatchDrawOrderDropDown":
                    case "AcHatchDrawOrderDropDown":
                        // The three draw-order cases behave alike. If the hatch is not editable,
                        // the method returns with nothing done; during creation the index goes to
                        // setHatchDrawOrder and the command is suppressed; otherwise the command
                        // runs with its own text.
                        if (!HatchNet.getHatchEntEditable())
                        {
                            return;
                        }
                        if (HatchNet.inCreating())
                        {
                            commSave = null;
                            HatchNet.setHatchDrawOrder(itemIndex);
                        }
                        break;
                    case "ZwAssocHatchEditDrawOrderDropDown":
                    case "AcAssocHatchEditDrawOrderDropDown":
                        if (!HatchNet.getHatchEntEditable())
                        {
                            return;
                        }
                        if (HatchNet.inCreating())
                        {
                            commSave = null;
                            HatchNet.setHatchDrawOrder(itemIndex);
                        }
                        break;
                    case "ZwNoneAssocHatchEditDrawOrderDropDown":
                    case "AcNoneAssocHatchEditDrawOrderDropDown":
                        if (!HatchNet.getHatchEntEditable())
                        {
                            return;
                        }
                        if (HatchNet.inCreating())
                        {
                            commSave = null;
                            HatchNet.setHatchDrawOrder(itemIndex);
                        }
                        break;
                    case "ZwPointCloudBoundaryDropDown":
                        {
                            // Items 0, 1 and 2 select BOUND_MIDDLE, BOUND_FRAME and BOUND_NONE.
                            // Any other index keeps this value cast from -1, which is still passed
                            // to setPointCloudBoundary.
                            ZwRibbonSupport.ZwPointCloudExNet.PointCloudBoundary bound = (ZwRibbonSupport.ZwPointCloudExNet.PointCloudBoundary)(-1);
                            switch (itemIndex)
                            {
                                case 0:
                                    bound = ZwRibbonSupport.ZwPointCloudExNet.PointCloudBoundary.BOUND_MIDDLE;
                                    break;

                                case 1:
                                    bound = ZwRibbonSupport.ZwPointCloudExNet.PointCloudBoundary.BOUND_FRAME;
                                    break;

                                case 2:
                                    bound = ZwRibbonSupport.ZwPointCloudExNet.PointCloudBoundary.BOUND_NONE;
                                    break;
                            }

                            commSave = null;
                            ZwRibbonControls.CuiRibbon.PointCloudExNet.setPointCloudBoundary(bound);
                        }
                        break;
                    case "ZwPointCloudStylization":
                        {
                            commSave = null;
                            // The setter receives the index plus one, so item 0 gives 1 and item 2
                            // gives 3.
                            ZwRibbonControls.CuiRibbon.PointCloudExNet.setStylizationType(itemIndex + 1);
                        }
                        break;
                    // Unlisted parent ids run the item's command with its own text.
                    default:
                        break;
                }
                // Same swap-and-restore as in HatchButton_Click: the command text is changed only
                // around Execute.
                string commandText = obj.CommandText;
                if (null != commSave)
                {
                    obj.CommandText = commSave;
                    obj.Execute();
                }
                obj.CommandText = commandText;
            }
        }

        /// <summary>
        /// Applies a point-cloud toggle-button state through PointCloudExNet. Each of the three
        /// recognised ids, which have Zw forms only, sets one flag, resyncs the display and returns
        /// true. Null, empty or other ids return false with no sync.
        /// </summary>
        protected bool ProcessPointCloudExToggleButtonClick(string strId, bool bIsChecked)
        {
            bool bRes = false;

            if (string.IsNullOrEmpty(strId))
            {
                return bRes;
            }

            switch (strId)
            {
                case "ZwPointCloudVisibleToggleButton":
                    PointCloudExNet.setPointCloudVisible(bIsChecked);
                    bRes = true;
                    break;
                case "ZwPointCloudCropShowHideToggleButton":
                    PointCloudExNet.setCropShow(bIsChecked);
                    bRes = true;
                    break;
                case "ZwPointCloudCropInverToggleButton":
                    PointCloudExNet.setCroppingInvert(bIsChecked);
                    bRes = true;
                    break;
                default:
                    break;
            }

            if (bRes)
            {
                Utils.SynchCyvovelDisplay();
            }

            return bRes;
        }

        /// <summary>
        /// Returns the CuixFilePathName of the database the CUI object belongs to, or null when the
        /// object or its Database is null. HatchButton_Click passes the result to GetImageSource.
        /// </summary>
        protected string GetCuiFileNameByObj(CuiObject cuiObj)
        {
            if (null == cuiObj || null == cuiObj.Database)
            {
                return null;
            }

            return cuiObj.Database.CuixFilePathName;
        }
    }
}
