#pragma warning disable 1591

namespace RaltaRen {
    using ZwRibbonBase;
    using System;
    using System.Xml.Serialization;

    public partial class RibbonMenuControlFactory : IRibbonElementFactory {
        /// <summary>
        /// Builds the command for one ribbon element id by walking an if/else-if chain, so only the
        /// first matching branch runs. The tests use string equality, which is ordinal and
        /// case-sensitive. For example, "zwpropertiestogglebutton" matches nothing and falls
        /// through to the placeholder. A null strId also matches no branch and gets the
        /// placeholder. Each call makes a new ZwCommand object, and nothing here is cached.
        /// Resource lookups and, in some branches, system-variable or array-state reads run again
        /// on every call.
        /// </summary>
        protected ICommand GetElementCommand(string strId) {
            // Stays null only when no branch below matches; the check at the end of the method
            // relies on that.
            ICommand cmd = null;
            // Both ids of the pair map to the same command, so ribbon definitions that use either
            // naming scheme get identical properties.
            if (strId == "AcPropertiesCommandToggleButton" || strId == "ZwPropertiesToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                // The localized display name comes from the resource table by key. When the lookup
                // returns null, CommandName is left unassigned here rather than being set to an
                // empty string.
                res = UiCreatorResUtil.GetString("ID_RB1720");
                if (res != null) cmd.CommandName = res.ToString();
                // A fresh tooltip is attached per command. The title is copied from CommandName on
                // the next line, so the name must be assigned first or the title would not carry
                // the localized text.
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "PROPERTIES";
                // The $M= prefix makes the rest an expression that is evaluated when the button is
                // pressed. It reads opmstate and picks a command from it. A value of 1 (greater
                // than 0) yields ^C^C_propertiesclose. A value of 0 yields ^C^C_properties. So one
                // button opens or closes the palette depending on its current state. The ^C^C
                // cancels any running command before the chosen one starts.
                cmd.CommandText = @"$M=$(if,$(and,$(>,$(getvar,opmstate),0)),^C^C_propertiesclose,^C^C_properties) ";
                // The small and large image keys are set to the same resource. Every branch below
                // that sets images follows this pattern.
                cmd.SmallCommandImage = "ZWRC_MODIFY";
                cmd.LargeCommandImage = "ZWRC_MODIFY";
                // The help string uses its own resource key, separate from the name key. It is
                // null-guarded the same way, so a missing resource leaves HelpString unset.
                res = UiCreatorResUtil.GetString("ID_RB1721");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcSheetSetManagerCommandToggleButton" || strId == "ZwSheetSetManagerToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4392");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "SheetSet";
                // Same open/close pattern as the properties toggle, driven by ssmstate. Any
                // positive value picks _sheetsethide and 0 picks _sheetset.
                cmd.CommandText = @"$M=$(if,$(and,$(>,$(getvar,ssmstate),0)),^C^C_sheetsethide,^C^C_sheetset) ";
                cmd.SmallCommandImage = "ZWRC_SHEETSET_MANAGER_PALETTE";
                cmd.LargeCommandImage = "ZWRC_SHEETSET_MANAGER_PALETTE";
                res = UiCreatorResUtil.GetString("ID_RB4393");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcToolPaletteCommandToggleButton" || strId == "ZwToolPalettesToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1830");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "TOOLPALETTES";
                // This test is $(and,state,1) rather than a greater-than comparison. The close
                // command runs when tpstate and 1 test nonzero together, e.g. tpstate 1 gives
                // '_ToolPalettesClose and 0 gives '_ToolPalettes. The leading apostrophe lets the
                // command run transparently instead of cancelling the current one.
                cmd.CommandText = @"$M=$(if,$(and,$(getvar,tpstate),1),'_ToolPalettesClose,'_ToolPalettes) ";
                cmd.SmallCommandImage = "ZWRC_TPALETTE";
                cmd.LargeCommandImage = "ZWRC_TPALETTE";
                res = UiCreatorResUtil.GetString("ID_RB1831");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcCommandLineCommandToggleButton" || strId == "ZwCommandLineToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1309");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "COMMANDLINE";
                // Unlike the palette toggles above, both choices begin with ^C^C, so pressing the
                // button cancels whatever command is active before showing or hiding the command
                // line.
                cmd.CommandText = @"$M=$(if,$(and,$(getvar,clistate),1),^C^C_commandlinehide,^C^C_commandline) ";
                cmd.SmallCommandImage = "ZWRC_COMMANDLINE";
                cmd.LargeCommandImage = "ZWRC_COMMANDLINE";
                res = UiCreatorResUtil.GetString("ID_RB1311");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQuickCalcCommandToggleButton" || strId == "ZwQuickCalcToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4256");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "QUICKCALC";
                // The branch order is reversed compared with the other toggles: the test is eq 0.
                // qcstate 0 opens with '_QuickCalc and any other value closes with '_QcClose.
                cmd.CommandText = @"$M=$(if,$(eq,$(getvar,qcstate),0),'_QuickCalc,'_QcClose) ";
                cmd.SmallCommandImage = "ZWRC_QUICKCALC";
                cmd.LargeCommandImage = "ZWRC_QUICKCALC";
                res = UiCreatorResUtil.GetString("ID_RB4257");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDesignCenterCommandToggleButton" || strId == "ZwDesignCenterToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4258");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ADCENTER";
                // Design center toggle driven by adcstate with the same and-with-1 test as the
                // tool palette branch; both choices are transparent.
                cmd.CommandText = @"$M=$(if,$(and,$(getvar,adcstate),1),'_AdcClose,'_Adc) ";
                cmd.SmallCommandImage = "ZWRC_ADCENTER";
                cmd.LargeCommandImage = "ZWRC_ADCENTER";
                res = UiCreatorResUtil.GetString("ID_RB4259");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcExternalReferencesCommandToggleButton" || strId == "ZwExternalReferencesToggleButton" || "ZwExternalReferencesCommandToggleButton" == strId || "ZwDgnUnderlayExternalReferenceToggleButton" == strId || "AcDgnUnderlayExternalReferenceToggleButton" == strId || "ZwPdfUnderlayExternalReferenceToggleButton" == strId || "AcPdfUnderlayExternalReferenceToggleButton" == strId || "ZwDwfUnderlayExternalReferenceToggleButton" == strId || "AcDwfUnderlayExternalReferenceToggleButton" == strId) {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4308");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "EXTERNALREFERENCES";
                // The close or open choice depends on xrefpanelstate. A value of 1 gives
                // '_ExternalReferencesClose and 0 gives '_ExternalReferences.
                cmd.CommandText = @"$M=$(if,$(and,$(getvar,xrefpanelstate),1),'_ExternalReferencesClose,'_ExternalReferences) ";
                cmd.SmallCommandImage = "ZWRC_XREATT";
                cmd.LargeCommandImage = "ZWRC_XREATT";
                res = UiCreatorResUtil.GetString("ID_RB4309");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcSmartMouseToggleButton" || strId == "ZwSmartMouseToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB2201");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "SMARTMOUSE";
                // This is a plain command name with no $M= expression and no ^C^C or apostrophe
                // prefix. The button always issues _smartmouse and does not choose between two
                // commands.
                cmd.CommandText = @"_smartmouse";
                cmd.SmallCommandImage = "ZWRC_MOUSEGESTURE";
                cmd.LargeCommandImage = "ZWRC_MOUSEGESTURE";
                res = UiCreatorResUtil.GetString("ID_RB2202");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcAuthorPaletteCommandToggleButton" || strId == "ZwAuthorPaletteToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4260");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "BAUTHORPALETTE";
                // Same and-with-1 open/close pattern, here for the block author palette, driven by
                // apstate.
                cmd.CommandText = @"$M=$(if,$(and,$(getvar,apstate),1),'_BAuthorPaletteClose,'_BAuthorPalette) ";
                cmd.SmallCommandImage = "ZWRC_BEDIT_BAUTHORPALETTE";
                cmd.LargeCommandImage = "ZWRC_BEDIT_BAUTHORPALETTE";
                res = UiCreatorResUtil.GetString("ID_RB4261");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcLayerManagerToggleButton" || strId == "ZwLayerManagerToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB3679");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "LAYER";
                // Layer manager toggle. layermanagerstate 1 closes with '_LayerClose and 0 opens
                // with '_Layer.
                cmd.CommandText = @"$M=$(if,$(and,$(getvar,layermanagerstate),1),'_LayerClose,'_Layer) ";
                cmd.SmallCommandImage = "ZWRC_LAYERS";
                cmd.LargeCommandImage = "ZWRC_LAYERS";
                res = UiCreatorResUtil.GetString("ID_RB3680");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcPdfOsnapToggleButton" || strId == "ZwPdfOsnapToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                // This name key is also used by the DWF snap branch below, so both buttons show
                // the same localized name. Their help strings differ.
                res = UiCreatorResUtil.GetString("ID_RB4265");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "PDFOSANP";
                // This flips the pdfosnap variable instead of opening a palette. A value of 0
                // becomes 1, and any nonzero value, not only 1, becomes 0.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,pdfosnap),0),$(eval,_pdfosnap 1),$(eval,_pdfosnap 0)) ";
                cmd.SmallCommandImage = "ZWRC_PDFOSNAP";
                cmd.LargeCommandImage = "ZWRC_PDFOSNAP";
                res = UiCreatorResUtil.GetString("ID_RB4266");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDwfOsnapToggleButton" || strId == "ZwDwfOsnapToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                // Reuses the name key of the PDF snap branch. The help key below is different,
                // which is the only text that tells the two buttons apart.
                res = UiCreatorResUtil.GetString("ID_RB4265");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "DWFOSNAP";
                // Same flip as the PDF snap toggle, applied to dwfosnap.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,dwfosnap),0),$(eval,_dwfosnap 1),$(eval,_dwfosnap 0)) ";
                cmd.SmallCommandImage = "ZWRC_DWFOSNAP";
                cmd.LargeCommandImage = "ZWRC_DWFOSNAP";
                res = UiCreatorResUtil.GetString("ID_RB4267");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "ZwFielddisplayToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1551");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FIELDDISPLAY";
                // Flips fielddisplay between 0 and 1 with the same zero test, so any nonzero value
                // is switched to 0.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,fielddisplay),0),$(eval,_fielddisplay 1),$(eval,_fielddisplay 0)) ";
                cmd.SmallCommandImage = "ZWRC_FIELDDISPLAY";
                cmd.LargeCommandImage = "ZWRC_FIELDDISPLAY";
                res = UiCreatorResUtil.GetString("ID_RB1552");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATNew" || strId == "ID_QTNew") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1728");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "QNEW";
                // A one-shot command with no state test; ^C^C cancels any active command before
                // _qnew runs.
                cmd.CommandText = @"^C^C_qnew";
                cmd.SmallCommandImage = "ZWRC_NEW";
                cmd.LargeCommandImage = "ZWRC_NEW";
                res = UiCreatorResUtil.GetString("ID_RB1729");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATOpen" || strId == "ID_QTOpen") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1730");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "OPEN";
                cmd.CommandText = @"^C^C_open";
                cmd.SmallCommandImage = "ZWRC_OPEN";
                cmd.LargeCommandImage = "ZWRC_OPEN";
                res = UiCreatorResUtil.GetString("ID_RB1731");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATSave" || strId == "ID_QTSave") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1738");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "QSAVE";
                // Quick save; like the other quick-access entries, the command text carries no
                // trailing space and no expression.
                cmd.CommandText = @"^C^C_qsave";
                cmd.SmallCommandImage = "ZWRC_SAVE";
                cmd.LargeCommandImage = "ZWRC_SAVE";
                res = UiCreatorResUtil.GetString("ID_RB1739");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATSaveAs" || strId == "ID_QTSaveAs") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1740");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "SAVEAS";
                cmd.CommandText = @"^C^C_saveas";
                cmd.SmallCommandImage = "ZWRC_SAVEAS";
                cmd.LargeCommandImage = "ZWRC_SAVEAS";
                res = UiCreatorResUtil.GetString("ID_RB1741");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATSaveAll" || strId == "ID_QTSaveAll") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4381");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "SAVEALL";
                cmd.CommandText = @"^C^C_saveall";
                cmd.SmallCommandImage = "ZWRC_SAVEALL";
                cmd.LargeCommandImage = "ZWRC_SAVEALL";
                res = UiCreatorResUtil.GetString("ID_RB4382");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATPlot" || strId == "ID_QTPrint") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1732");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "PLOT";
                cmd.CommandText = @"^C^C_plot";
                cmd.SmallCommandImage = "ZWRC_PRINT";
                cmd.LargeCommandImage = "ZWRC_PRINT";
                res = UiCreatorResUtil.GetString("ID_RB1733");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATUndo" || strId == "ID_QTUndo") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1742");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "UNDO";
                cmd.CommandText = @"^C^C_undo";
                cmd.SmallCommandImage = "ZWRC_UNDO";
                cmd.LargeCommandImage = "ZWRC_UNDO";
                res = UiCreatorResUtil.GetString("ID_RB1743");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATRedo" || strId == "ID_QTRedo") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1736");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "REDO";
                cmd.CommandText = @"^C^C_redo";
                cmd.SmallCommandImage = "ZWRC_REDO";
                cmd.LargeCommandImage = "ZWRC_REDO";
                res = UiCreatorResUtil.GetString("ID_RB1737");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcQATPlotPrev" || strId == "ID_PltPrev") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB2073");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "PREVIEW";
                cmd.CommandText = @"^C^C_preview";
                cmd.SmallCommandImage = "ZWRC_PREVIEW";
                cmd.LargeCommandImage = "ZWRC_PREVIEW";
                res = UiCreatorResUtil.GetString("ID_RB2090");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "ID_QTHelp") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB1726");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "HELP";
                // The apostrophe makes help transparent, so it can open in the middle of another
                // command without cancelling it.
                cmd.CommandText = @"'_help";
                cmd.SmallCommandImage = "ZWRC_HELP";
                cmd.LargeCommandImage = "ZWRC_HELP";
                res = UiCreatorResUtil.GetString("ID_RB1727");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDrawOrderRibbonToggleButton" || strId == "ZwDrawOrderRibbonToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4268");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPFRONT";
                // Cycles FCMPFRONT between two values. A value of 1 becomes 2, and any other
                // value, including 0 or 2, becomes 1.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPFRONT),1),$(eval,_FCMPFRONT 2),$(eval,_FCMPFRONT 1)) ";
                res = UiCreatorResUtil.GetString("ID_RB4269");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDWG1On" || strId == "ZwDWG1On") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4270");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPSHOW1";
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPSHOW1),0),$(eval,_FCMPSHOW1 1),$(eval,_FCMPSHOW1 0)) ";
                // Reads FCMPSHOW1 at build time to choose the image. Convert.ToInt32 turns a null
                // result into 0, which gives the OFF image. A value that cannot be converted
                // throws, and the exception leaves this method. The image shows the state at the
                // moment this call runs.
                int i = Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPSHOW1"));
                // Only the exact value 1 selects the ON image; 0, 2 or any other value shows OFF.
                cmd.SmallCommandImage = i == 1 ? "ZWRC_FCMP_SWITCH_ON" : "ZWRC_FCMP_SWITCH_OFF";
                cmd.LargeCommandImage = i == 1 ? "ZWRC_FCMP_SWITCH_ON" : "ZWRC_FCMP_SWITCH_OFF";
                res = UiCreatorResUtil.GetString("ID_RB4271");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDWG1Color" || strId == "ZwDWG1Color") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4272");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPCOLOR1";
                res = UiCreatorResUtil.GetString("ID_RB4273");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDWG1OpenButton" || strId == "ZwDWG1OpenButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4298");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPFIRSTPATH";
                // The command text is this literal string as written, with no expression or cancel
                // prefix.
                cmd.CommandText = @"DWG1Open Command Test";
                cmd.SmallCommandImage = "ZWRC_OPEN";
                cmd.LargeCommandImage = "ZWRC_OPEN";
                res = UiCreatorResUtil.GetString("ID_RB4299");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDWG2OpenButton" || strId == "ZwDWG2OpenButton") {
                cmd = new ZwCommand();
                object res = null;
                // Same name key as the first open button; ID_RB4300 below is what distinguishes
                // this one.
                res = UiCreatorResUtil.GetString("ID_RB4298");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPSECONDPATH";
                cmd.CommandText = @"DWG2Open Command Test";
                cmd.SmallCommandImage = "ZWRC_OPEN";
                cmd.LargeCommandImage = "ZWRC_OPEN";
                res = UiCreatorResUtil.GetString("ID_RB4300");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDWG2On" || strId == "ZwDWG2On") {
                cmd = new ZwCommand();
                object res = null;
                // The three On toggles for DWG1, DWG2 and common use this same name key. Only
                // their help topics, variables and help keys differ.
                res = UiCreatorResUtil.GetString("ID_RB4270");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPSHOW2";
                // Flips FCMPSHOW2 the same way FCMPSHOW1 is flipped, with 0 becoming 1 and
                // anything else becoming 0.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPSHOW2),0),$(eval,_FCMPSHOW2 1),$(eval,_FCMPSHOW2 0)) ";
                // Same build-time read as the DWG1 toggle, applied to FCMPSHOW2. For example, a
                // value of 1 gives ZWRC_FCMP_SWITCH_ON for both image sizes.
                int i = Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPSHOW2"));
                cmd.SmallCommandImage = i == 1 ? "ZWRC_FCMP_SWITCH_ON" : "ZWRC_FCMP_SWITCH_OFF";
                cmd.LargeCommandImage = i == 1 ? "ZWRC_FCMP_SWITCH_ON" : "ZWRC_FCMP_SWITCH_OFF";
                res = UiCreatorResUtil.GetString("ID_RB4274");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcDWG2Color" || strId == "ZwDWG2Color") {
                cmd = new ZwCommand();
                object res = null;
                // Reuses the color name key shared by all three color entries; help key ID_RB4275
                // is specific to this one.
                res = UiCreatorResUtil.GetString("ID_RB4272");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPCOLOR2";
                res = UiCreatorResUtil.GetString("ID_RB4275");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcCommonOn" || strId == "ZwCommonOn") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4270");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPSHOWCOMMON";
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPSHOWCOMMON),0),$(eval,_FCMPSHOWCOMMON 1),$(eval,_FCMPSHOWCOMMON 0)) ";
                // Chooses the image from FCMPSHOWCOMMON at build time, with the same null and
                // conversion behaviour as the FCMPSHOW1 read.
                int i = Convert.ToInt32(ZwRibbonSupport.ZwDocNet.GetSysVar("FCMPSHOWCOMMON"));
                cmd.SmallCommandImage = i == 1 ? "ZWRC_FCMP_SWITCH_ON" : "ZWRC_FCMP_SWITCH_OFF";
                cmd.LargeCommandImage = i == 1 ? "ZWRC_FCMP_SWITCH_ON" : "ZWRC_FCMP_SWITCH_OFF";
                res = UiCreatorResUtil.GetString("ID_RB4276");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcCommonColor" || strId == "ZwCommonColor") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4272");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPCOLORCOMMON";
                res = UiCreatorResUtil.GetString("ID_RB4277");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if ("ZwFCmpToggleReference" == strId) {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4416");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPTOGGLEREFERENCE";
                // A one-shot command after ^C^C, with no variable test.
                cmd.CommandText = @"^C^C_FCMPTOGGLEREFERENCE";
                cmd.SmallCommandImage = "ZWRC_FCMPTOGGLEREFERENCE";
                cmd.LargeCommandImage = "ZWRC_FCMPTOGGLEREFERENCE";
                res = UiCreatorResUtil.GetString("ID_RB4417");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if ("ZwFCmpShowContext" == strId) {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4418");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPSHOWCONTEXT";
                // Flips FCMPSHOWCONTEXT with the same zero test, so any nonzero value becomes 0.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPSHOWCONTEXT),0),$(eval,_FCMPSHOWCONTEXT 1),$(eval,_FCMPSHOWCONTEXT 0)) ";
                cmd.SmallCommandImage = "ZWRC_FCMPSHOWCONTEXT";
                cmd.LargeCommandImage = "ZWRC_FCMPSHOWCONTEXT";
                res = UiCreatorResUtil.GetString("ID_RB4419");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if ("ZwXFCmpColorMode" == strId) {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4420");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "XFCMPCOLORMODE";
                // Flips XFCMPCOLORMODE between 0 and 1 with the same zero test used by the other
                // FCMP flips.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,XFCMPCOLORMODE),0),$(eval,_XFCMPCOLORMODE 1),$(eval,_XFCMPCOLORMODE 0)) ";
                cmd.SmallCommandImage = "ZWRC_XFCMPCOLORMODE";
                cmd.LargeCommandImage = "ZWRC_XFCMPCOLORMODE";
                res = UiCreatorResUtil.GetString("ID_RB4421");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcCompareIncludeTextToggleButton" || strId == "ZwCompareIncludeTextToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4278");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPTEXT";
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPTEXT),0),$(eval,_FCMPTEXT 1),$(eval,_FCMPTEXT 0)) ";
                // The image is fixed to the ON variant and does not depend on FCMPTEXT, unlike the
                // FCMPSHOW branches above.
                cmd.SmallCommandImage = "ZWRC_FCMP_TEXT_ON";
                cmd.LargeCommandImage = "ZWRC_FCMP_TEXT_ON";
                res = UiCreatorResUtil.GetString("ID_RB4279");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcCompareIncludeHatchToggleButton" || strId == "ZwCompareIncludeHatchToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                // Shares name key ID_RB4278 with the text toggle; the help topic, variable, image
                // and help key differ.
                res = UiCreatorResUtil.GetString("ID_RB4278");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPHATCH";
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPHATCH),0),$(eval,_FCMPHATCH 1),$(eval,_FCMPHATCH 0)) ";
                cmd.SmallCommandImage = "ZWRC_FCMP_HATCH_ON";
                cmd.LargeCommandImage = "ZWRC_FCMP_HATCH_ON";
                res = UiCreatorResUtil.GetString("ID_RB4280");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcAutoRevCloudToggleButton" || strId == "ZwAutoRevCloudToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4281");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "FCMPSHOWRC";
                // Flips FCMPSHOWRC with the same zero test and uses a fixed ON image that does not
                // follow the variable.
                cmd.CommandText = @"$M=$(if,$(=,$(getvar,FCMPSHOWRC),0),$(eval,_FCMPSHOWRC 1),$(eval,_FCMPSHOWRC 0)) ";
                cmd.SmallCommandImage = "ZWRC_FCMP_SHOWRC_ON";
                cmd.LargeCommandImage = "ZWRC_FCMP_SHOWRC_ON";
                res = UiCreatorResUtil.GetString("ID_RB4282");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcPolarArrayRotateItemsToggle" || strId == "ZwPolarArrayRotateItemsToggle") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4360");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ARRAYEDIT";
                // The command text is set to an empty string, so the button issues no macro from
                // this definition.
                cmd.CommandText = @"";
                cmd.SmallCommandImage = "ZWRC_ARRAYPOLARROTATE";
                cmd.LargeCommandImage = "ZWRC_ARRAYPOLARROTATE";
                // Starts from the help key used when no array is being created; the check below
                // can replace it.
                string strRes = "ID_RB4362";
                // Asks for the object id of an associative array that is currently being created.
                // The result selects which help text applies.
                EvnoTec.ZaldeLix.DatabaseServices.ObjectId objId = EvnoTec.ZaldeLix.ApplicationServices.Utilities.GetAssocArrayCreatingObjectId();
                // A valid id means an array creation is in progress, so the alternate key
                // ID_RB4361 is used. Otherwise ID_RB4362 is kept.
                if (objId.IsValid) {
                    strRes = "ID_RB4361";
                }
                // The lookup runs only after the key is chosen, so the help text reflects the
                // array state at the moment this method is called.
                res = UiCreatorResUtil.GetString(strRes);
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcPolarArrayDirectionToggle" || strId == "ZwPolarArrayDirectionToggle") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4363");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ARRAYEDIT";
                cmd.CommandText = @"";
                cmd.SmallCommandImage = "ZWRC_ARRAYPOLARDIRECTION";
                cmd.LargeCommandImage = "ZWRC_ARRAYPOLARDIRECTION";
                // Default help key for the direction toggle; ID_RB4364 replaces it below when a
                // valid creating-array id is returned.
                string strRes = "ID_RB4365";
                EvnoTec.ZaldeLix.DatabaseServices.ObjectId objId = EvnoTec.ZaldeLix.ApplicationServices.Utilities.GetAssocArrayCreatingObjectId();
                if (objId.IsValid) {
                    strRes = "ID_RB4364";
                }
                res = UiCreatorResUtil.GetString(strRes);
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcPathArrayAlignItemsToggle" || strId == "ZwPathArrayAlignItemsToggle") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4366");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ARRAYEDIT";
                cmd.CommandText = @"";
                cmd.SmallCommandImage = "ZWRC_ARRAYPATHALIGN";
                cmd.LargeCommandImage = "ZWRC_ARRAYPATHALIGN";
                // Default help key for the align-items toggle; ID_RB4367 replaces it when an array
                // is being created.
                string strRes = "ID_RB4368";
                EvnoTec.ZaldeLix.DatabaseServices.ObjectId objId = EvnoTec.ZaldeLix.ApplicationServices.Utilities.GetAssocArrayCreatingObjectId();
                if (objId.IsValid) {
                    strRes = "ID_RB4367";
                }
                res = UiCreatorResUtil.GetString(strRes);
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcPathArrayZDirectionToggle" || strId == "ZwPathArrayZDirectionToggle") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4369");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ARRAYEDIT";
                cmd.CommandText = @"";
                cmd.SmallCommandImage = "ZWRC_ARRAYPATHZDIR";
                cmd.LargeCommandImage = "ZWRC_ARRAYPATHZDIR";
                // Default help key for the Z-direction toggle; ID_RB4370 replaces it when the
                // creating-array id is valid.
                string strRes = "ID_RB4371";
                EvnoTec.ZaldeLix.DatabaseServices.ObjectId objId = EvnoTec.ZaldeLix.ApplicationServices.Utilities.GetAssocArrayCreatingObjectId();
                if (objId.IsValid) {
                    strRes = "ID_RB4370";
                }
                res = UiCreatorResUtil.GetString(strRes);
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcRectArrayAssociativeToggle" || strId == "ZwRectArrayAssociativeToggle") {
                cmd = new ZwCommand();
                object res = null;
                // The rectangular, path and polar associative toggles all share name key
                // ID_RB4372.
                res = UiCreatorResUtil.GetString("ID_RB4372");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ARRAYEDIT";
                cmd.CommandText = @"";
                cmd.SmallCommandImage = "ZWRC_ARRAYRECTASSOCIATIVE";
                cmd.LargeCommandImage = "ZWRC_ARRAYRECTASSOCIATIVE";
                // Unlike the four array toggles above, the associative toggles skip the
                // creating-array check and always use a single fixed help key.
                res = UiCreatorResUtil.GetString("ID_RB4373");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcPathArrayAssociativeToggle" || strId == "ZwPathArrayAssociativeToggle") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4372");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ARRAYEDIT";
                cmd.CommandText = @"";
                cmd.SmallCommandImage = "ZWRC_ARRAYPAASSOCIATIVE";
                cmd.LargeCommandImage = "ZWRC_ARRAYPAASSOCIATIVE";
                res = UiCreatorResUtil.GetString("ID_RB4375");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "AcPolarArrayAssociativeToggle" || strId == "ZwPolarArrayAssociativeToggle") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4372");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "ARRAYEDIT";
                cmd.CommandText = @"";
                cmd.SmallCommandImage = "ZWRC_ARRAYPOASSOCIATIVE";
                cmd.LargeCommandImage = "ZWRC_ARRAYPOASSOCIATIVE";
                res = UiCreatorResUtil.GetString("ID_RB4374");
                if (res != null) cmd.HelpString = res.ToString();
            }
            else if (strId == "ZwSmartVoiceManagerToggleButton" || strId == "AcSmartVoiceManagerToggleButton") {
                cmd = new ZwCommand();
                object res = null;
                res = UiCreatorResUtil.GetString("ID_RB4383");
                if (res != null) cmd.CommandName = res.ToString();
                cmd.Tooltip = new RalreLix.ZwTooltip();
                cmd.Tooltip.Title = cmd.CommandName;
                cmd.Tooltip.HelpTopic = "VOICEMAN";
                // Driven by smartvoicemanagerstate with the and-with-1 test. A state of 1 gives
                // '_VoiceManClose and 0 gives '_VoiceMan.
                cmd.CommandText = @"$M=$(if,$(and,$(getvar,smartvoicemanagerstate),1),'_VoiceManClose,'_VoiceMan) ";
                cmd.SmallCommandImage = "ZWRC_VOICEMAN";
                cmd.LargeCommandImage = "ZWRC_VOICEMAN";
                res = UiCreatorResUtil.GetString("ID_RB4384");
                if (res != null) cmd.HelpString = res.ToString();
            }
            // True only when none of the branches above matched. Every branch assigns cmd before
            // anything else, so a matched id never reaches this block.
            if (cmd == null) {
                cmd = new ZwCommand();
                // The placeholder gets only an image and an empty tooltip. It has no name, command
                // text or help string, so an unknown id still yields a usable object.
                cmd.SmallCommandImage = "ZWRC_TB_SMILEY";
                cmd.LargeCommandImage = "ZWRC_TB_SMILEY";
                // The tooltip is created even for the placeholder, so callers can read cmd.Tooltip
                // without a null check after any call.
                cmd.Tooltip = new RalreLix.ZwTooltip();
            }
            // The result is never null: either a branch built a command or the fallback above did.
            return cmd;
        }
    }
}
#pragma warning restore 1591
