/*
 * Maps ribbon control ID strings to tooltip commands, associative-array property reads and writes,
 * toggle actions, input validation and label text. Each method switches on the ID, and most cases
 * put an "Ac" and a "Zw" spelling of the same ID under one branch. Property access goes through
 * ZwNetBase.GetAssocArrayPropertity and SetAssocArrayPropertity, with an integer index chosen per
 * ID. The getter and setter use the same ID-to-index mapping, so a value read for a control is
 * written back under the same index. AssocArrayInputValidation turns typed text into an int or
 * double object, which is the kind of value SetAssocArrayObjPropertity accepts. IDs that match no
 * case yield null, an empty string or false, and every write that reports success is followed by
 * SynchCyvovelDisplay.
 */
using System;
using ZwRibbonBase;
using ZwRibbonSupport;
using RalreLix;

namespace RaltaRen
{
    public partial class RibbonMenuControlFactory : IRibbonElementFactory
    {
        /// <summary>
        /// Builds a command whose only payload is a tooltip for the given control ID. The switch
        /// picks a title resource, a help-text resource and a help topic. A command is created only
        /// when both looked-up strings are non-empty; otherwise the method returns null.
        /// </summary>
        protected ICommand CreateCommand(string strId)
        {
            // All three strings start as null, so an ID that no case lists leaves them null and
            // the method ends with a null command.
            string strTitle = null;
            string strHelpText = null;
            string strHelpTopic = null;
            IWPFToolTip pTooltip = null;
            ICommand pCommand = null;

            // Matching is exact and case-sensitive, because a C# string switch compares ordinally.
            // "zwlayercombo" or "LayerControl " with a trailing space matches nothing and yields
            // null.
            switch (strId)
            {
                // LayerControl has a single spelling, while most of the following cases accept
                // both an Ac-prefixed and a Zw-prefixed form of the same control.
                case "LayerControl":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3679");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3680");
                    strHelpTopic = "LAYER";
                    break;
                case "AcObjectColorCombo":
                case "ZwObjectColorCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB2165");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3682");
                    strHelpTopic = "COLOR";
                    break;
                case "AcLineWeightCombo":
                case "ZwLineWeightCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3683");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3684");
                    strHelpTopic = "LWEIGHT";
                    break;
                case "AcLinetypeCombo":
                case "ZwLinetypeCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3685");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB2182");
                    strHelpTopic = "LINETYPE";
                    break;
                case "AcTextStyleCombo":
                case "ZwTextStyleCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3687");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3688");
                    strHelpTopic = "TEXTSTYLE";
                    break;

                case "AcRibbonFindTextControl":
                case "ZwRibbonFindTextControl":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3701");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3801");
                    strHelpTopic = "FIND";
                    break;

                case "AcTFontSizeCombo":
                case "ZwTFontSizeCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3689");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3690");
                    strHelpTopic = "TEXTSIZE";
                    break;
                case "AcDimensionStyleCombo":
                case "ZwDimensionStyleCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3691");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3692");
                    strHelpTopic = "DIMSTYLE";
                    break;
                case "AcMultiLeaderStyleCombo":
                case "ZwMultiLeaderStyleCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3695");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3696");
                    strHelpTopic = "MLEADERSTYLE";
                    break;
                case "AcTableStyleCombo":
                case "ZwTableStyleCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3693");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3694");
                    strHelpTopic = "TABLESTYLE";
                    break;
                case "AcNamedUcsCombo":
                case "ZwNamedUcsCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB1860");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB1859");
                    strHelpTopic = "UCSMAN";
                    break;
                case "AcVisualStyleGalleryControl":
                case "ZwVisualStyleGalleryControl":
                    strTitle = UiCreatorResUtil.GetString("ID_RB2174");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB2188");
                    strHelpTopic = "SHADEMODE";
                    break;
                case "AcArcCircleSmoothingSpinner":
                case "ZwArcCircleSmoothingSpinner":
                    strTitle = UiCreatorResUtil.GetString("ID_RB2206");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB2207");
                    strHelpTopic = "VIEWRES";
                    break;
                case "AcNamedViewControl":
                case "ZwNamedViewControl":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3702");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3703");
                    strHelpTopic = "VIEW";
                    break;
                case "AcViewPortList":
                case "ZwViewPortList":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3705");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3706");
                    strHelpTopic = "VPORTS";
                    break;
                // This pair joins AcQATWorkspace with ID_QTWorkspace rather than with a
                // Zw-prefixed ID, so both strings get the WSCURRENT tooltip.
                case "AcQATWorkspace":
                case "ID_QTWorkspace":
                    strTitle = UiCreatorResUtil.GetString("ID_RB3699");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB3700");
                    strHelpTopic = "WSCURRENT";
                    break;
                // Four IDs, the spinner and the combo forms in both spellings, share one title,
                // one text and the CETRANSPARENCY topic.
                case "AcTransparencySpinner":
                case "ZwTransparencySpinner":
                case "AcTransCombo":
                case "ZwTransCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4306");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4307");
                    strHelpTopic = "CETRANSPARENCY";
                    break;
                case "AcBlockVisibilitiesCombo":
                case "ZwBlockVisibilitiesCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4262");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4263");
                    strHelpTopic = "BVSTATE";
                    break;
                case "AcCompareRCShapeCombo":
                case "ZwCompareRCShapeCombo":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4283");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4284");
                    strHelpTopic = "FCMPRCSHAPE";
                    break;
                case "AcCompareRCOffsetSlider":
                case "ZwCompareRCOffsetSlider":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4285");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4286");
                    strHelpTopic = "FCMPRCMARGIN";
                    break;
                case "AcShowingRCIndexTextControl":
                case "ZwShowingRCIndexTextControl":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4287");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4288");
                    strHelpTopic = "FCMPDIFFINDEX";
                    break;
                case "AcRectArrayType":
                case "ZwRectArrayType":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4322");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4323");
                    strHelpTopic = "ARRAYRECT";
                    break;
                case "AcPathArrayType":
                case "ZwPathArrayType":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4344");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4345");
                    strHelpTopic = "ARRAYPATH";
                    break;
                case "AcPolarArrayType":
                case "ZwPolarArrayType":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4352");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4353");
                    strHelpTopic = "ARRAYPOLAR";
                    break;
                // From here to the end of the switch, every count, spacing, span and elevation
                // field uses the ARRAYEDIT help topic. Each field still has its own pair of title
                // and text resource keys.
                case "AcRectArrayColumnCount":
                case "ZwRectArrayColumnCount":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4324");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4325");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcRectArrayColumnSpacing":
                case "ZwRectArrayColumnSpacing":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4326");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4327");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcRectArrayColumnSpan":
                case "ZwRectArrayColumnSpan":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4328");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4329");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcPathArrayItemCount":
                case "ZwPathArrayItemCount":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4346");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4347");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcPathArrayItemSpacing":
                case "ZwPathArrayItemSpacing":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4348");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4349");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcPathArrayItemSpan":
                case "ZwPathArrayItemSpan":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4350");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4351");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcPolarArrayItemCount":
                case "ZwPolarArrayItemCount":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4354");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4355");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcPolarArrayItemSpacing":
                case "ZwPolarArrayItemSpacing":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4356");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4357");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcPolarArrayItemSpan":
                case "ZwPolarArrayItemSpan":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4358");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4359");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcArrayRowCount":
                case "ZwArrayRowCount":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4330");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4331");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcArrayRowSpacing":
                case "ZwArrayRowSpacing":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4332");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4333");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcArrayRowSpan":
                case "ZwArrayRowSpan":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4334");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4335");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcArrayRowElevation":
                case "ZwArrayRowElevation":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4336");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4337");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcArrayLevelCount":
                case "ZwArrayLevelCount":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4338");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4339");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcArrayLevelSpacing":
                case "ZwArrayLevelSpacing":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4340");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4341");
                    strHelpTopic = "ARRAYEDIT";
                    break;
                case "AcArrayLevelSpan":
                case "ZwArrayLevelSpan":
                    strTitle = UiCreatorResUtil.GetString("ID_RB4342");
                    strHelpText = UiCreatorResUtil.GetString("ID_RB4343");
                    strHelpTopic = "ARRAYEDIT";
                    break;

 
                // Unlisted IDs keep all three strings null, which makes the check below fail and
                // the method return null.
                default:
                    break;
            }

            // Both title and help text must resolve to non-empty strings. If the resource lookup
            // gives null or empty for either one, a listed ID still produces no command. The help
            // topic is not part of this test.
            if (!string.IsNullOrEmpty(strTitle) && !string.IsNullOrEmpty(strHelpText))
            {  
                // A new tooltip and a new command are made on each call. Nothing here caches them,
                // so two calls with the same ID return distinct objects.
                pTooltip = new ZwTooltip();
                pCommand = new ZwCommand();
                pTooltip.Title = strTitle;
                pTooltip.Text = strHelpText;
                pTooltip.HelpTopic = strHelpTopic;
                pCommand.Tooltip = pTooltip;
            }
            // The result is null for an unlisted ID or an unresolved resource. Callers must handle
            // that case before they use the command.
            return pCommand;
        }

        #region 关联阵列

        /// <summary>
        /// 根据控件ID设置关联阵列属性值
        /// </summary>
        protected bool SetAssocArrayObjPropertity(string strId, object objectPropertityValue)
        {
            // Writes one associative-array property chosen by the control ID and returns whether
            // the write reported success. A false result comes from an empty ID, a null value, an
            // ID with no case, or a failed SetAssocArrayPropertity call.
            bool bRet = false;

            // Both guards return before any property access. A null value is therefore never
            // passed on, and the display is not synchronised.
            if (string.IsNullOrEmpty(strId) || null == objectPropertityValue)
            {
                return bRet;
            }
            // The index comes from the ID. Rect columns, path items and polar items share indices
            // 1, 2 and 3 for count, spacing and span. Rows use 4 to 7, levels use 8 to 10, and the
            // path method uses 13. GetAssocArrayObjPropertity repeats this mapping, so a change
            // here must be made in both switches.
            switch (strId)
            {
                case "AcRectArrayColumnCount":
                case "ZwRectArrayColumnCount":
                case "AcPathArrayItemCount":
                case "ZwPathArrayItemCount":
                case "AcPolarArrayItemCount":
                case "ZwPolarArrayItemCount":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(1, objectPropertityValue);
                    break;
                case "AcRectArrayColumnSpacing":
                case "ZwRectArrayColumnSpacing":
                case "AcPathArrayItemSpacing":
                case "ZwPathArrayItemSpacing":
                case "AcPolarArrayItemSpacing":
                case "ZwPolarArrayItemSpacing":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(2, objectPropertityValue);
                    break;
                case "AcRectArrayColumnSpan":
                case "ZwRectArrayColumnSpan":
                case "AcPathArrayItemSpan":
                case "ZwPathArrayItemSpan":
                case "AcPolarArrayItemSpan":
                case "ZwPolarArrayItemSpan":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(3, objectPropertityValue);
                    break;
                case "AcArrayRowCount":
                case "ZwArrayRowCount":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(4, objectPropertityValue);
                    break;
                case "AcArrayRowSpacing":
                case "ZwArrayRowSpacing":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(5, objectPropertityValue);
                    break;
                case "AcArrayRowSpan":
                case "ZwArrayRowSpan":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(6, objectPropertityValue);
                    break;
                case "AcArrayRowElevation":
                case "ZwArrayRowElevation":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(7, objectPropertityValue);
                    break;
                case "AcArrayLevelCount":
                case "ZwArrayLevelCount":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(8, objectPropertityValue);
                    break;
                case "AcArrayLevelSpacing":
                case "ZwArrayLevelSpacing":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(9, objectPropertityValue);
                    break;
                case "AcArrayLevelSpan":
                case "ZwArrayLevelSpan":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(10, objectPropertityValue);
                    break;
                // Only the Zw spelling is listed for the path method. "AcPathArrayMethod" matches
                // no case here and returns false.
                case "ZwPathArrayMethod":
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(13, objectPropertityValue);
                    break;
            }

            // The display is synchronised only after a successful write. An unknown ID or a failed
            // set leaves the display as it was.
            if (bRet)
            {
                EvnoTec.ZaldeLix.Internal.Utils.SynchCyvovelDisplay();
            }
            return bRet;
        }

        /// <summary>
        /// 根据控件ID获取关联阵列属性值
        /// </summary>
        protected string GetAssocArrayObjPropertity(string strId)
        {
            // Reads the property mapped from the control ID and returns it as text.
            object objectPropertityValue = null;

            string strRetValue = string.Empty;

            // An empty or null ID returns the empty string at once. An ID that matches no case
            // also returns empty, because strRetValue is never replaced.
            if (string.IsNullOrEmpty(strId))
            {
                return strRetValue;
            }
            // This mapping mirrors SetAssocArrayObjPropertity. For example,
            // "ZwPolarArrayItemSpacing" reads index 2, and if that returns a double 30.0, the
            // result is its ToString() text "30". ToString uses the current culture, so a
            // fractional value may use a comma on some systems.
            switch (strId)
            {
                case "AcRectArrayColumnCount":
                case "ZwRectArrayColumnCount":
                case "AcPathArrayItemCount":
                case "ZwPathArrayItemCount":
                case "AcPolarArrayItemCount":
                case "ZwPolarArrayItemCount":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(1);
                    // The null check keeps the result empty instead of calling ToString on null.
                    // Each case below repeats the same guard for its own index.
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcRectArrayColumnSpacing":
                case "ZwRectArrayColumnSpacing":
                case "AcPathArrayItemSpacing":
                case "ZwPathArrayItemSpacing":
                case "AcPolarArrayItemSpacing":
                case "ZwPolarArrayItemSpacing":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(2);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcRectArrayColumnSpan":
                case "ZwRectArrayColumnSpan":
                case "AcPathArrayItemSpan":
                case "ZwPathArrayItemSpan":
                case "AcPolarArrayItemSpan":
                case "ZwPolarArrayItemSpan":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(3);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcArrayRowCount":
                case "ZwArrayRowCount":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(4);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcArrayRowSpacing":
                case "ZwArrayRowSpacing":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(5);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcArrayRowSpan":
                case "ZwArrayRowSpan":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(6);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcArrayRowElevation":
                case "ZwArrayRowElevation":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(7);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcArrayLevelCount":
                case "ZwArrayLevelCount":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(8);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcArrayLevelSpacing":
                case "ZwArrayLevelSpacing":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(9);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                case "AcArrayLevelSpan":
                case "ZwArrayLevelSpan":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(10);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
                // As in the setter, only the Zw spelling of the path method is read, from index
                // 13.
                case "ZwPathArrayMethod":
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(13);
                    if (objectPropertityValue != null)
                    {
                        strRetValue = objectPropertityValue.ToString();
                    }
                    break;
            }
            return strRetValue;
        }

        /// <summary>
        /// 处理关联阵列ToggleButton点击事件
        /// </summary>
        protected bool ProcessAssocArrayToggleButtonClick(string strId)
        {
            // Flips a boolean setting for a toggle button and returns true only when the flipped
            // value was written. The display is synchronised after any success.
            bool bRet = false;

            object objectPropertityValue = null;

            // An empty ID returns false before any setting is read or written.
            if (string.IsNullOrEmpty(strId))
            {
                return bRet;
            }
            // Most toggles read a boolean property, parse its text and write back the negation.
            // The associativity toggles work on a system variable instead. The path item-count ID
            // also appears here, as a toggle on index 14, which is separate from the count value
            // stored under index 1.
            switch (strId)
            {
                case "ZwRectArrayAssociativeToggle":
                case "AcRectArrayAssociativeToggle":
                case "ZwPathArrayAssociativeToggle":
                case "AcPathArrayAssociativeToggle":
                case "ZwPolarArrayAssociativeToggle":
                case "AcPolarArrayAssociativeToggle":
                    // The current ARRAYASSOCIATIVITY value is converted to int. A value of 0 is
                    // written back as 1, and any other value, such as 1 or 2, is written back as
                    // 0. Convert.ToInt32 returns 0 for a null object, so a null read leads to
                    // writing 1.
                    int retval = System.Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("ARRAYASSOCIATIVITY"));
                    // The active document is locked for the write. The using block releases the
                    // lock when it exits, including when SetSysVarValue throws.
                    using (EvnoTec.ZaldeLix.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument())
                    {
                        //锁定文档
                        ZwRibbonSupport.ZwNetBase.SetSysVarValue("ARRAYASSOCIATIVITY", retval == 0 ? 1 : 0);
                        // Success is reported once SetSysVarValue returns, because its result is
                        // not read.
                        bRet = true;
                    }
                    break; 
                case "ZwPathArrayZDirectionToggle":
                case "AcPathArrayZDirectionToggle":
                    // The Z-direction flag is read from index 12 as text. bool.TryParse accepts
                    // "True" or "False" in any letter case. For a null or unparsable value, the
                    // case breaks with bRet false and writes nothing.
                    bool bRetFlipZDirection=false;
                    objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(12);
                    // When the check passes, the parsed value is negated. For example, "True"
                    // leads to writing false under index 12.
                    if (null == objectPropertityValue || !bool.TryParse(objectPropertityValue.ToString(),out bRetFlipZDirection))
	                {
                        break;
	                }
                    // bRet takes the setter's own result, so a rejected write leaves the display
                    // unsynchronised.
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(12, !bRetFlipZDirection);
                    break;
                case "ZwPathArrayAlignItemsToggle":
                case "AcPathArrayAlignItemsToggle":
                    bool bRetAlignItems=false;
                    // The align-items toggle follows the same read, parse and negate pattern on
                    // index 11.
                    objectPropertityValue= ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(11);
                    if (null == objectPropertityValue || !bool.TryParse(objectPropertityValue.ToString(),out bRetAlignItems))
	                {
                        break;
	                }
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(11, !bRetAlignItems);
                    break;
                case "ZwPolarArrayDirectionToggle":
                case "AcPolarArrayDirectionToggle":
                    bool bRotateRetNumDir=false;
                    // The polar direction toggle uses the same pattern on index 16.
                    objectPropertityValue= ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(16);
                    if (null == objectPropertityValue || !bool.TryParse(objectPropertityValue.ToString(),out bRotateRetNumDir))
	                { 
                        break;
	                }
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(16, !bRotateRetNumDir);
                    break;
                case "ZwPolarArrayRotateItemsToggle":
                case "AcPolarArrayRotateItemsToggle":
                    bool bRetLockRot=false;
                    // The polar rotate-items toggle uses the same pattern on index 15.
                    objectPropertityValue= ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(15);
                    if (null == objectPropertityValue || !bool.TryParse(objectPropertityValue.ToString(),out bRetLockRot))
	                {
                        break;
	                }
                    bRet = ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(15, !bRetLockRot);
                    break;
                // For this ID the click flips the boolean at index 14. It does not change the item
                // count itself, which lives under index 1.
                case "ZwPathArrayItemCount":
                case "AcPathArrayItemCount":
                    bool bEditLastCount=false;
                    objectPropertityValue= ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(14);
                    // The condition is written positively here, but the outcome matches the other
                    // toggles: a null or unparsable value writes nothing and leaves bRet false.
                    if (null != objectPropertityValue && bool.TryParse(objectPropertityValue.ToString(),out bEditLastCount))
                    {
                        bRet= ZwRibbonSupport.ZwNetBase.SetAssocArrayPropertity(14, !bEditLastCount);
                        if (bRet)
                        {
                           //通过向导入口则不需要又设置属性又弹出窗口
                          if (ZwRibbonSupport.ZwNetBase.IsInAssocArrayCreating())
                          {
                             // The wizard message is sent only after a successful write and only
                             // while IsInAssocArrayCreating reports true. All other arguments are
                             // null, and only the message type carries meaning.
                             ZwWpfHelp.m_MsgCenter.SendMessage(null, null, MsgType.WizardSection_Switch_EditLastCount, null, null);
                          }
                        }
                    }
                    break;
                default:
                    break;
            }
            // This sync runs once for whichever case succeeded, including the associativity
            // toggle, which does not go through SetAssocArrayPropertity.
            if (bRet)
            {
                EvnoTec.ZaldeLix.Internal.Utils.SynchCyvovelDisplay();
            }
            return bRet;
        }
        #endregion 关联阵列

        #region 向导

        /// <summary>
        /// 阵列输入验证
        /// </summary>
        protected bool AssocArrayInputValidation(string strId,string strInputValue,out object outResult)
        {
            // Checks typed text for a field and, on success, returns the parsed value through
            // outResult. Count fields yield an int and all other fields a double. On any
            // rejection, outResult stays null and the method returns false.
            bool bRet = false;
            outResult =null;

            // Empty ID or empty input returns false with outResult still null.
            if (string.IsNullOrEmpty(strId) ||string.IsNullOrEmpty(strInputValue))
            {
                return bRet;
            }
            //判断分割符
            if (1036 == ZwRibbonBase.Win32.GetUserDefaultLCID())
            {
                strInputValue = strInputValue.Replace('.', ',');
            }
            switch (strId)
            {
                case "AcRectArrayColumnCount":
                case "ZwRectArrayColumnCount":
                    // Counts are parsed as doubles and floored. "3.9" gives 3, "0.5" gives 0 and
                    // is rejected, and "-2" stays -2 and is rejected. A parse failure leaves the
                    // count at 0, so it is rejected as well.
                    int nCol = 0;
                    double dCol = 0.0;
                    if (double.TryParse(strInputValue.ToString(), out dCol))
	                {
                        // Math.Floor rounds toward negative infinity, so "-0.5" becomes -1, which
                        // the next check also refuses.
                        nCol = (int)Math.Floor(dCol);
	                }
                    // Only counts of 1 or more pass. An accepted count is returned boxed as an
                    // int.
                    if (nCol <= 0)  
                    {
                        break;
                    }
                    outResult = nCol;
                    bRet = true;
                    break;
                // Path item counts follow the same floor-and-positive rule as column counts.
                case "AcPathArrayItemCount":
                case "ZwPathArrayItemCount":
                    int nPath = 0;
                    double dPath = 0.0;
                    if (double.TryParse(strInputValue.ToString(), out dPath))
                    {
                        nPath = (int)Math.Floor(dPath);
                    }
                    if (nPath <= 0)
                    {
                        break;
                    }
                    outResult = nPath;
                    bRet = true;
                    break;
                // Polar item counts use the same floor-and-positive rule.
                case "AcPolarArrayItemCount":
                case "ZwPolarArrayItemCount":
                    int nPolar = 0;
                    double dPolar = 0.0;
                    if (double.TryParse(strInputValue.ToString(), out dPolar))
                    {
                        nPolar = (int)Math.Floor(dPolar);
                    }
                    if (nPolar <= 0)
                    {
                        break;
                    }
                    outResult = nPolar;
                    bRet = true;
                    break;
                case "AcRectArrayColumnSpacing":
                case "ZwRectArrayColumnSpacing":
                    double outPutValue = 0;
                    // Rect column spacing rejects unparsable text and any value that IsZero treats
                    // as zero. Negative spacing is accepted, so "-10" passes while "0" fails.
                    if (!double.TryParse(strInputValue.ToString(), out outPutValue) ||
                EvnoTec.ZaldeLix.Internal.Utils.IsZero(outPutValue))
                    {
                        break;
                    }
                    outResult = outPutValue;
                    bRet = true;
                    break;
                case "AcPathArrayItemSpacing":
                case "ZwPathArrayItemSpacing":
                    double outPutPathValue = 0;
                    // Path item spacing must be strictly positive. Writing the test as !(x > 0)
                    // also rejects NaN, because every comparison with NaN is false.
                    if (!double.TryParse(strInputValue.ToString(), out outPutPathValue) || !(outPutPathValue > 0))
                    {
                        break;
                    }
                    outResult = outPutPathValue;
                    bRet = true;
                    break;
                case "AcPolarArrayItemSpacing":
                case "ZwPolarArrayItemSpacing":
                    double outPolarColSpace = 0;
                    // Polar item spacing uses the same strictly-positive rule as path spacing.
                    if (!double.TryParse(strInputValue.ToString(), out outPolarColSpace) || !(outPolarColSpace > 0))
                    {
                        break;
                    }
                    outResult = outPolarColSpace;
                    bRet = true;
                    break;
                case "AcRectArrayColumnSpan":
                case "ZwRectArrayColumnSpan":
                    double outPutColumnSpan = 0;
                    // Span fields accept any parsable number, including zero and negative values.
                    // Only text that fails to parse is rejected.
                    if (!double.TryParse(strInputValue.ToString(), out outPutColumnSpan))
                    {
                        break;
                    }
                    outResult = outPutColumnSpan;
                    bRet = true;
                    break;
                case "AcPathArrayItemSpan":
                case "ZwPathArrayItemSpan":
                    double outPutPathspan = 0;
                    if (!double.TryParse(strInputValue.ToString(), out outPutPathspan))
                    {
                        break;
                    }
                    outResult = outPutPathspan;
                    bRet = true;
                    break;
                case "AcPolarArrayItemSpan":
                case "ZwPolarArrayItemSpan":
                    double outPolarColSpan = 0;
                    if (!double.TryParse(strInputValue.ToString(), out outPolarColSpan))
                    {
                        break;
                    }
                    outResult = outPolarColSpan;
                    bRet = true;
                    break;
                case "AcArrayRowCount":
                case "ZwArrayRowCount":
                    int nRow = 0;
                    double dRow = 0.0;
                    if (double.TryParse(strInputValue.ToString(), out dRow))
                    {
                        nRow = (int)Math.Floor(dRow);
                    }
                    if (nRow <= 0)
                    {
                        break;
                    }
                    outResult = nRow;
                    bRet = true;
                    break;
                case "AcArrayRowSpacing":
                case "ZwArrayRowSpacing":
                    // Row spacing rules depend on the array type read from index 0. The type
                    // starts at -1 so that a missing parse can be told apart.
                    int nArrayType = -1;
                    // A null array type returns false directly instead of breaking, with outResult
                    // still null.
                    object objectPropertityValue = ZwRibbonSupport.ZwNetBase.GetAssocArrayPropertity(0);
                    if (null == objectPropertityValue)
                    {
                        return bRet;
                    }

                    // int.TryParse writes 0 to nArrayType when parsing fails. The -1 check that
                    // follows is reached only when the type text actually parses as -1.
                    int.TryParse(objectPropertityValue.ToString(), out nArrayType);

                    // A type of -1 rejects the input before the text is parsed.
                    if (-1 == nArrayType)
                    {
                        break;
                    }
                    double dRowValue = 0.0;
                    if (!double.TryParse(strInputValue.ToString(), out dRowValue))
                    {
                        break;
                    }
                    // For types 0 and 1, any non-zero spacing, negative included, is accepted. For
                    // example, "-5" passes and "0" fails.
                    if (0 == nArrayType || 1 == nArrayType)
                    {
                        if (EvnoTec.ZaldeLix.Internal.Utils.IsZero(dRowValue))
                        {
                            break;
                        }
                        outResult = dRowValue;
                        bRet = true;
                    }
                    else if (2 == nArrayType)
                    {
                        // For type 2 the spacing must be strictly positive, so "-5" fails here.
                        // Any other type value matches neither branch and returns false.
                        if (!(dRowValue > 0))
                        {
                            break;
                        }
                        outResult = dRowValue;
                        bRet = true;
                    }

                    break;
                case "AcArrayRowSpan":
                case "ZwArrayRowSpan":
                    // Row span accepts any parsable number, as the other span fields do.
                    double dRowSpan = 0.0;
                    if (!double.TryParse(strInputValue.ToString(), out dRowSpan))
                    {
                        break;
                    }
                    outResult = dRowSpan;
                    bRet = true;
                    break;
                case "AcArrayRowElevation":
                case "ZwArrayRowElevation":
                    // Row elevation accepts any parsable number, including zero and negatives.
                    double dRowElevation = 0.0;
                    if (!double.TryParse(strInputValue.ToString(), out dRowElevation))
                    {
                        break;
                    }
                    outResult = dRowElevation;
                    bRet = true;
                    break;
                case "AcArrayLevelCount":
                case "ZwArrayLevelCount":
                    // Level counts are floored and must be at least 1, as the other counts are.
                    // For example, "2.7" gives 2.
                    int nLevelCount = 0;
                    double dLevelCount = 0.0;
                    if (double.TryParse(strInputValue.ToString(), out dLevelCount))
                    {
                        nLevelCount = (int)Math.Floor(dLevelCount);
                    }
                    if (nLevelCount <= 0)
                    {
                        break;
                    }
                    outResult = nLevelCount;
                    bRet = true;
                    break;
                case "AcArrayLevelSpacing":
                case "ZwArrayLevelSpacing":
                    double outSpace = 0;
                    // Level spacing rejects only unparsable text or a value that IsZero treats as
                    // zero, so negative spacing passes.
                    if (!double.TryParse(strInputValue.ToString(), out outSpace) ||
                EvnoTec.ZaldeLix.Internal.Utils.IsZero(outSpace))
                    {
                        break;
                    }
                    outResult = outSpace;
                    bRet = true;
                    break;
                case "AcArrayLevelSpan":
                case "ZwArrayLevelSpan":
                    // Level span accepts any parsable value.
                    double outLevelSpan = 0.0;
                    if (!double.TryParse(strInputValue.ToString(), out outLevelSpan))
                    {
                        break;
                    }
                    outResult = outLevelSpan;
                    bRet = true;
                    break;
            }

            // bRet is true only for a case that assigned outResult, so an unlisted ID returns
            // false with outResult null.
            return bRet;
        }

        /// <summary>
        /// Returns the localized label text for a control ID by choosing a resource key and looking
        /// it up. An unknown or empty ID gives the empty string.
        /// </summary>
        protected string GetLabelContent(string strId)
        {
            string strValue = string.Empty;
            string strRetVal = string.Empty;
            if (string.IsNullOrEmpty(strId))
            {
                return strRetVal;
            }
            // Several IDs share one key, such as all spacing fields except the polar one. Changing
            // a shared key changes the label of every ID in that case.
            switch (strId)
            {
                case "AcRectArrayType":
                case "ZwRectArrayType":
                    strValue = "ID_RB4311";
                    break;
                case "AcPathArrayType":
                case "ZwPathArrayType":
                    strValue = "ID_RB4312";
                    break;
                case "AcPolarArrayType":
                case "ZwPolarArrayType":
                    strValue = "ID_RB4313";
                    break;
                case "AcRectArrayColumnCount":
                case "ZwRectArrayColumnCount":
                    strValue = "ID_RB4314";
                    break;
                case "AcPathArrayItemCount":
                case "ZwPathArrayItemCount":
                case "AcPolarArrayItemCount":
                case "ZwPolarArrayItemCount":
                    strValue = "ID_RB4315";
                    break;
                case "AcRectArrayColumnSpacing":
                case "ZwRectArrayColumnSpacing":
                case "AcPathArrayItemSpacing":
                case "ZwPathArrayItemSpacing":
                case "AcArrayRowSpacing":
                case "ZwArrayRowSpacing":
                case "AcArrayLevelSpacing":
                case "ZwArrayLevelSpacing":
                    strValue = "ID_RB4316";
                    break; 
                // Polar item spacing uses a key of its own instead of the shared spacing key.
                case "AcPolarArrayItemSpacing":
                case "ZwPolarArrayItemSpacing":
                    strValue = "ID_RB4380";
                    break; 
                case "AcRectArrayColumnSpan":
                case "ZwRectArrayColumnSpan":
                case "AcPathArrayItemSpan":
                case "ZwPathArrayItemSpan":
                case "AcArrayRowSpan":
                case "ZwArrayRowSpan":
                case "AcArrayLevelSpan":
                case "ZwArrayLevelSpan":
                    strValue = "ID_RB4317";
                    break;   
                case "AcArrayRowCount":
                case "ZwArrayRowCount":
                    strValue = "ID_RB4318";
                    break;    
                case "AcArrayRowElevation":
                case "ZwArrayRowElevation":
                    strValue = "ID_RB4319";
                    break;       
                case "AcArrayLevelCount":
                case "ZwArrayLevelCount":
                    strValue = "ID_RB4320";
                    break;
                // Polar item span also uses its own key, while the other span fields share a
                // single key.
                case "AcPolarArrayItemSpan":
                case "ZwPolarArrayItemSpan":
                    strValue = "ID_RB4321";
                    break;
            }
            // The resource lookup runs only when a key was chosen, so unknown IDs never reach
            // UiCreatorResUtil.
            if (!string.IsNullOrEmpty(strValue))
            {
                strRetVal = UiCreatorResUtil.GetString(strValue);
            }
            // The lookup's own result is returned as is, so a missing resource can make this null
            // or empty even for a listed ID.
            return strRetVal;
        }
        #endregion
    }
}
