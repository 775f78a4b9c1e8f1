// Stand-in for the CAD program's ribbon bridge (ZwRibbonSupport), the members the ribbon builder calls: the property lists of the drawing (layers, colours, line types, styles, views) and the editors of the selected objects. The stand-in's drawing is empty, so only the colours and line weights, which need no drawing, are listed, and nothing is selected or edited; values the ribbon sets are kept where a later call reads them back.
using System;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using ZwRibbonBase;
using CadColor = EvnoTec.ZaldeLix.Colors.Color;

namespace ZwRibbonSupport
{
    /// <summary>
    /// The properties of the hatch being created or edited.
    /// </summary>
    public class HatchInfo
    {
        public enum HatchPatternFlags
        {
            hpfPredefined,
            hpfUserdefined,
            hpfCustomdefined,
            hpfPaperSpace,
        }

        public HatchPatternFlags m_PatternType;
    }

    /// <summary>
    /// The hatch patterns the pattern gallery offers.
    /// </summary>
    public class HatchPatternGallery
    {
        public List<ZwHatchPatternGalleryInfo> m_PatternGalleryInfoListDef = new List<ZwHatchPatternGalleryInfo>();
    }

    public class DimStyleInfo
    {
        public string sName { get; set; }
        public object ObjectId { get; set; }
    }

    public class ViewportListInfo
    {
        public string sCmd { get; set; }
    }

    public class ZwShadeModeComboInfo
    {
        public string ShadeModeCommand { get; set; }
    }

    /// <summary>
    /// One command of the undo or redo history.
    /// </summary>
    public class MgdUndoCommandInfo
    {
        public string globalName;
        public string localName;
        public int snapshotId = -1;
    }

    /// <summary>
    /// The text heights the text styles are used with, by style.
    /// </summary>
    public class TextSizeManager
    {
        private readonly Dictionary<ObjectId, double> m_Sizes = new Dictionary<ObjectId, double>();

        /// <summary>
        /// Reads the heights again from the drawing; the stand-in's drawing holds none, so the
        /// heights set here stay.
        /// </summary>
        public void updateFromCurrentDb()
        {
        }

        public bool GetFontSize(ObjectId id, out double size)
        {
            return m_Sizes.TryGetValue(id, out size);
        }

        public void UpdateFontSize(ObjectId id, double size)
        {
            m_Sizes[id] = size;
        }
    }

    public partial class ZwNetBase
    {
        public static bool IsInAssocArrayCreating()
        {
            return false;
        }

        /// <summary>
        /// Sets a property of the array being created; there is none, so nothing is set.
        /// </summary>
        public static bool SetAssocArrayPropertity(int nProperty, object value)
        {
            return false;
        }

        /// <summary>
        /// The colour chosen in the CAD program's colour dialog; the stand-in shows none, so the
        /// choice is cancelled (null).
        /// </summary>
        public static CadColor GetColorFromColorDialog(CadColor color, bool bByLayerByBlock)
        {
            return null;
        }

        public static void setSysVarFromZcCmColor(string sName, CadColor color)
        {
            Application.SetSystemVariable(sName, color);
        }

        public static void setCompareRevCloudZcCmColor(CadColor color)
        {
            Application.SetSystemVariable("FCMPREVCLOUDCOLOR", color);
        }
    }

    public partial class ZwDocNet
    {
        /// <summary>
        /// The objects selected before a command; nothing is selected.
        /// </summary>
        public static List<ObjectId> ImpliedSelection
        {
            get { return new List<ObjectId>(); }
        }

        public static bool IsObjectSelected()
        {
            return false;
        }

        /// <summary>
        /// The database of the active drawing; the stand-in's drawing has none.
        /// </summary>
        public static EvnoTec.ZaldeLix.DatabaseServices.Database CurDwg()
        {
            return null;
        }
    }

    /// <summary>
    /// Layers of the drawing: the stand-in's drawing has none, and the layer set current is kept.
    /// </summary>
    public class ZwLayerNet
    {
        private LayerInfo m_Current;

        public bool NeedSetValue = true;
        public bool NeedUpdateContent;

        public List<LayerInfo> GetAllLayersFromDb()
        {
            return new List<LayerInfo>();
        }

        public LayerInfo GetDisplayLayerInfo()
        {
            return m_Current;
        }

        public bool SetLayer(LayerInfo info)
        {
            m_Current = info;
            return true;
        }

        /// <summary>
        /// Changes a layer's on, frozen or locked state; there is no layer to change.
        /// </summary>
        public bool ModifyLayer(LayerInfo info)
        {
            return false;
        }
    }

    /// <summary>
    /// The colour of new objects, chosen from ByLayer, ByBlock and the index colours.
    /// </summary>
    public class ZwColorNet
    {
        private LayerMetaInfo m_Current;

        public bool NeedSetValue = true;

        /// <summary>
        /// ByLayer, ByBlock and the seven standard colours; other index colours are added as used.
        /// </summary>
        public List<LayerMetaInfo> GetInitColorInfoList()
        {
            List<LayerMetaInfo> list = new List<LayerMetaInfo> { GetColorInfoFromIndex(256), GetColorInfoFromIndex(0) };
            for (int i = 1; i <= 7; i++)
                list.Add(GetColorInfoFromIndex(i));
            return list;
        }

        public LayerMetaInfo GetDisplayColorInfo()
        {
            return m_Current;
        }

        public LayerMetaInfo GetByLayerColorInfo()
        {
            return GetColorInfoFromIndex(256);
        }

        public void SetColor(LayerMetaInfo info)
        {
            m_Current = info;
        }

        public void SetColorFromColorDialog()
        {
        }

        /// <summary>
        /// The colour of an index: 0 ByBlock, 256 ByLayer, otherwise "Color n".
        /// </summary>
        public static LayerMetaInfo GetColorInfoFromIndex(int nIndex)
        {
            string name = nIndex == 0 ? "ByBlock" : nIndex == 256 ? "ByLayer" : "Color " + nIndex;
            return new LayerMetaInfo { ColorIndex = nIndex, ColorName = name, LayerColor = GetIndexColor(nIndex) };
        }

        public static LayerMetaInfo GetColorInfoFromCyvovelColor(CadColor color)
        {
            return color == null ? null : GetColorInfoFromIndex(color.ColorIndex);
        }

        /// <summary>
        /// The screen colour of an index: 1 to 9 the standard colours, 10 to 249 24 hues 15
        /// degrees apart in five shades, each full and pale, 250 to 255 greys. ByLayer and ByBlock
        /// show white, the colour of layer 0.
        /// </summary>
        private static System.Windows.Media.Color GetIndexColor(int nIndex)
        {
            if (nIndex < 1 || nIndex > 255)
                return System.Windows.Media.Colors.White;
            if (nIndex < 10)
            {
                int rgb = new[] { 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 }[nIndex - 1];
                return System.Windows.Media.Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
            }
            if (nIndex >= 250)
            {
                byte grey = (byte)(51 + (nIndex - 250) * 204 / 5);
                return System.Windows.Media.Color.FromRgb(grey, grey, grey);
            }
            int n = nIndex - 10;
            double high = new[] { 255, 165, 127, 76, 38 }[n % 10 / 2];
            double low = n % 2 == 0 ? 0 : high / 2;
            double hue = n / 10 / 4.0;
            int sector = (int)hue;
            double rising = low + (high - low) * (hue - sector), falling = high + low - rising;
            double[] rgbs = { high, rising, low, falling, high, low, low, high, rising, low, falling, high, rising, low, high, high, low, falling };
            return System.Windows.Media.Color.FromRgb((byte)rgbs[sector * 3], (byte)rgbs[sector * 3 + 1], (byte)rgbs[sector * 3 + 2]);
        }
    }

    public class ZwLineWeightNet
    {
        public bool NeedSetValue = true;

        /// <summary>
        /// ByLayer (-1), ByBlock (-2), Default (-3) and the standard line weights, in hundredths
        /// of a millimetre.
        /// </summary>
        public List<LineWeightInfo> GetAllLineWeights()
        {
            List<LineWeightInfo> list = new List<LineWeightInfo>();
            foreach (int nValue in new[] { -1, -2, -3, 0, 5, 9, 13, 15, 18, 20, 25, 30, 35, 40, 50, 53, 60, 70, 80, 90, 100, 106, 120, 140, 158, 200, 211 })
                list.Add(new LineWeightInfo { LWValue = nValue });
            return list;
        }

        public IntPtr GetByLayerLWBitmap()
        {
            return IntPtr.Zero;
        }

        public IntPtr GetDefaultLWBitmap()
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// The line weight of new objects (system variable CELWEIGHT, -1 ByLayer by default).
        /// </summary>
        public int GetDisplayLineWeight()
        {
            object value = Application.GetSystemVariable("CELWEIGHT");
            return value == null ? -1 : Convert.ToInt32(value);
        }

        public void SetLineWeight(LineWeightInfo info)
        {
            Application.SetSystemVariable("CELWEIGHT", info.LWValue);
        }

        public void ReleaseBitmap(LineWeightInfo info)
        {
        }

        public void UpdateLWName(LineWeightInfo info)
        {
        }
    }

    public class ZwLineTypeNet
    {
        public bool NeedSetValue = true;

        public List<LineTypeInfo> GetAllLineTypesFromDb()
        {
            return new List<LineTypeInfo>();
        }

        public LineTypeInfo GetDisplayLineType()
        {
            return null;
        }

        public void SetLineTypeOfSelectedObjects(LineTypeInfo info)
        {
        }

        public void ReleaseBitmap(LineTypeInfo info)
        {
        }

        public void ReleaseInfoList()
        {
        }
    }

    public class ZwTextStyleNet
    {
        public static TextSizeManager textSizeManger = new TextSizeManager();

        public bool NeedSetValue = true;
        public bool ObjectWithNoTextSelected;
        public List<FontMetaInfo> TextStyleList = new List<FontMetaInfo>();

        public List<FontMetaInfo> GetAllTextStylesFromDb()
        {
            return new List<FontMetaInfo>();
        }

        public FontMetaInfo GetDisplayTextStyle()
        {
            return null;
        }

        public void SetDefaultTextStyleId(object id, double size)
        {
        }

        public void SetTextStyleIdOfSelectedObjects(object id)
        {
        }

        public void ReleaseBitmap(FontMetaInfo info)
        {
        }

        public void ReleaseInfoList()
        {
        }
    }

    /// <summary>
    /// The text height of new text (system variable TEXTSIZE).
    /// </summary>
    public class ZwFontSizeNet
    {
        public string GetDisplayTextSize()
        {
            object value = Application.GetSystemVariable("TEXTSIZE");
            return value == null ? null : Convert.ToString(value);
        }

        public void SetDisplayTextSize(string sSize)
        {
            Application.SetSystemVariable("TEXTSIZE", sSize);
        }
    }

    public class ZwDimStyleNet
    {
        public bool NeedSetValue = true;
        public bool ObjectIsNotDimSelected = true;

        public List<DimStyleInfo> GetAllDimStylesFromDb()
        {
            return new List<DimStyleInfo>();
        }

        public DimStyleInfo GetDisplayDimStyle()
        {
            return null;
        }

        public void SetDimStyle(object id)
        {
        }
    }

    public class ZwMleaderStyleNet
    {
        public Dictionary<object, string> GetAllMleaderStyle()
        {
            return new Dictionary<object, string>();
        }

        public string GetCurMLeaderStyleName(Dictionary<object, string> styles = null)
        {
            return null;
        }

        public bool IsAllMLeaderStyle()
        {
            return true;
        }

        public void SetCurMLeaderStyleId(object id)
        {
        }
    }

    public class zwTableStyleNet
    {
        public Dictionary<object, string> GetAllTableStyle()
        {
            return new Dictionary<object, string>();
        }

        public string GetCurTableStyleName(Dictionary<object, string> styles = null)
        {
            return null;
        }

        public bool IsAllTableStyle()
        {
            return true;
        }

        public void SetCurTableStyleId(object id)
        {
        }
    }

    public class ZwUCSNet
    {
        public List<UCSInfo> defaultList = new List<UCSInfo>();

        public List<UCSInfo> GetAllUCS()
        {
            return new List<UCSInfo>();
        }

        public UCSInfo GetCurUCS()
        {
            return null;
        }

        public bool UnNamedUCSInfo()
        {
            return false;
        }

        public bool PreviousUcsInfo()
        {
            return false;
        }

        public void SetCurUCS(int nFlag, string sName)
        {
        }
    }

    public class ZwVisualStyleNet
    {
        public bool NeedSetCurVs = true;

        public List<ZwShadeModeComboInfo> GetAllVisualStyle()
        {
            return new List<ZwShadeModeComboInfo>();
        }

        public int GetDisplayShModeInfo()
        {
            return -1;
        }
    }

    /// <summary>
    /// The number of segments of circles and arcs on screen (system variable VIEWRES, 1000 by default).
    /// </summary>
    public class ZwCirclSideNet
    {
        public bool bResetValue;

        public int GetCurCircleSide()
        {
            object value = Application.GetSystemVariable("VIEWRES");
            return value == null ? 1000 : Convert.ToInt32(value);
        }
    }

    public class ZwViewNet
    {
        public List<ZwViewListInfo> ViewListDef = new List<ZwViewListInfo>();
        public List<ZwViewListInfo> ViewListofMS = new List<ZwViewListInfo>();
        public List<ZwViewListInfo> ViewListofPS = new List<ZwViewListInfo>();

        public void GetViewofModelSpace()
        {
        }

        public void GetViewofPaperSpace()
        {
        }

        public bool IsPaperSpaceofView()
        {
            return !ZwDocNet.GetTileMode();
        }

        public ZwViewListInfo GetCurViewInfo()
        {
            return null;
        }

        public void SetCurView(int nFlag, string sName)
        {
        }
    }

    public class ZwViewportNet
    {
        public bool EnableofVpBox()
        {
            return false;
        }

        public List<ViewportListInfo> GetAllVpInfo()
        {
            return new List<ViewportListInfo>();
        }
    }

    /// <summary>
    /// The undo and redo history of the drawing; it is empty.
    /// </summary>
    public class ZwRedoUndoNet
    {
        public List<MgdUndoCommandInfo> GetUndoHistory()
        {
            return new List<MgdUndoCommandInfo>();
        }

        public List<MgdUndoCommandInfo> GetRedoHistory()
        {
            return new List<MgdUndoCommandInfo>();
        }

        public void SetUndoEnabled(bool bEnabled)
        {
        }

        public void SetRedoEnabled(bool bEnabled)
        {
        }
    }

    /// <summary>
    /// The transparency of new objects.
    /// </summary>
    public class ZwTransparencyNet
    {
        private Transparency m_Current;

        public List<UCSInfo> defaultList = new List<UCSInfo>();
        public bool isUpdateEnt = true;

        /// <summary>
        /// The transparency kind (-1 when unset) and its value.
        /// </summary>
        public int GetDisplayTransparencyInfo(out int nValue)
        {
            nValue = m_Current == null ? 0 : m_Current.Alpha;
            return m_Current == null ? -1 : (int)m_Current.Method;
        }

        public void SetTransparency(Transparency transparency)
        {
            m_Current = transparency;
        }
    }

    public partial class ZwTableCellNet
    {
        public bool NeedSetValue = true;

        public List<ZwTableCellStyleInfo> getTableCellStyleInfoList()
        {
            return new List<ZwTableCellStyleInfo>();
        }

        public string getTableCellStyleName(ref bool bSame)
        {
            bSame = false;
            return null;
        }

        public void setTableCellStyle(ZwTableCellStyleInfo info)
        {
        }

        public void ReleaseBitmap(ZwTableCellStyleInfo info)
        {
        }

        public List<LayerMetaInfo> getInitColorInfoForTableCellBGColor()
        {
            return new List<LayerMetaInfo>();
        }

        public LayerMetaInfo getTableCellBGColorInfo(ref bool bSame)
        {
            bSame = false;
            return null;
        }

        public void setTableCellBGColor(LayerMetaInfo info)
        {
        }

        public void setTableCellBGColorFromColorDialog()
        {
        }
    }

    public partial class ZwHatchNet
    {
        public bool NeedSetValue = true;
        public HatchPatternGallery m_PatternGallery = new HatchPatternGallery();
        private readonly HatchInfo m_HatchInfo = new HatchInfo();

        /// <summary>
        /// Fills the pattern gallery with the patterns the program ships; the stand-in ships none.
        /// </summary>
        public void GetDefaultPatternGallery()
        {
        }

        public HatchInfo getHatchInfo()
        {
            return m_HatchInfo;
        }

        public bool getHatchEntEditable() { return false; }
        public bool isPattern() { return false; }
        public bool isSolid() { return false; }
        public string getPatternName(ref bool bSame) { bSame = false; return null; }
        public int getHatchPatternType(ref bool bSame) { bSame = false; return 0; }
        public double getPatternAngle(ref bool bVaries) { bVaries = false; return 0; }
        public double getPatternScale(ref bool bVaries) { bVaries = false; return 1; }
        public double getPatternSpace(ref bool bVaries) { bVaries = false; return 1; }
        public double getUserAngle(ref bool bVaries) { bVaries = false; return 0; }
        public double getGradientAngle(ref bool bVaries) { bVaries = false; return 0; }
        public double getGradientTint(ref bool bVaries) { bVaries = false; return 0; }
        public LayerInfo getCurLayerInfo() { return null; }
        public LayerInfo getLayerInfoUseCur() { return null; }
        public LayerMetaInfo getPatternColorInfo() { return null; }
        public LayerMetaInfo getBackgroundColorInfo() { return null; }
        public LayerMetaInfo getGradientColorInfo1() { return null; }
        public LayerMetaInfo getGradientColorInfo2() { return null; }
        public LayerMetaInfo getByLayerColorInfo() { return ZwColorNet.GetColorInfoFromIndex(256); }
        public List<LayerMetaInfo> getInitColorInfoListForPattern() { return new List<LayerMetaInfo>(); }
        public List<LayerMetaInfo> getInitColorInfoListForPatternBG() { return new List<LayerMetaInfo>(); }
        public List<LayerMetaInfo> getInitColorInfoListForGradient() { return new List<LayerMetaInfo>(); }
        public bool setHatchLayer(LayerInfo info) { return false; }
        public void setCurHatchPattern(int nIndex) { }
        public void setCurHatchPatternByName(string sName) { }
        public void setHatchScale(double dValue) { }
        public void setHatchSpace(double dValue) { }
        public void setHatchPatternAngle(double dValue) { }
        public void setHatchUserAngle(double dValue) { }
        public void setHatchGradientAngle(double dValue) { }
        public void setHatchGradientTint(double dValue) { }
        public void setTransparency(int nType, int nValue) { }
        public void setPatternColor(LayerMetaInfo info) { }
        public void setBackgroundColor(LayerMetaInfo info) { }
        public void setGradientColor1(LayerMetaInfo info) { }
        public void setGradientColor2(LayerMetaInfo info) { }
        public void setColorFromColorDialog(int nWhich) { }
        public void setGradientOneColorMode(bool bOn) { }
        public void setGradientShift(bool bOn) { }
        public void setHatchDrawOrder(int nIndex) { }
        public void setHatchIslandDetectionMode(int nIndex) { }
        public void setHpInherit(bool bOn) { }
        public void setAnnotative(bool bOn) { }
        public void setAssociative(bool bOn) { }
        public void setRelativeToPaperSpace(bool bOn) { }
        public void setSeparate(bool bOn) { }
        public void setUserDefinedDouble(bool bOn) { }
    }

    public partial class ZwPointCloudExNet
    {
        public bool NeedSetValue = true;

        public List<ZwPointCloudExCropInfo> getCropStateInfoList() { return new List<ZwPointCloudExCropInfo>(); }
        public int getCurrentCropStateName() { return -1; }
        public int getPointCloudLOD() { return 0; }
        public int getPointCloudPointSize() { return 0; }
        public int getTransparencyInfo(out int nValue) { nValue = -1; return -1; }
        public void setCurrentCropStateName(string sName) { }
        public void setPointCloudBoundary(PointCloudBoundary boundary) { }
        public void setPointCloudLOD(int nValue) { }
        public void setPointCloudPointSize(int nValue) { }
        public void setStylizationType(int nType) { }
        public void setTransparency(int nType, int nValue) { }
        public void setCropShow(bool bOn) { }
        public void setCroppingInvert(bool bOn) { }
        public void setPointCloudVisible(bool bOn) { }
    }

    public partial class ZwDgnNet
    {
        public enum UnderlayProperty
        {
            Contrast,
            Fade,
            Monochrome,
            Show,
            PdfContrast,
            PdfFade,
            DwfContrast,
            DwfFade,
        }

        public bool NeedSetValue = true;
        public bool MultipleMonochrome;
        public bool MultipleOn;

        public int getContrast() { return 0; }
        public int getFade() { return 0; }
        public bool IsContrastEqual() { return true; }
        public bool IsFadeEqual() { return true; }
        public void setDgnProperty(UnderlayProperty property, int nValue) { }
    }

    public partial class ZwMtextNet
    {
        public bool NeedSetValue = true;
        public int textStyleIndex;
        public string textColorName;

        public int CurrentRenderMode() { return 0; }
        public int GetColumnCount() { return 0; }
        public int getCurrentCharsetType() { return 0; }
        public List<string> getFontsList() { return new List<string>(); }
        public string getStyleName() { return null; }
        public string getTextColor() { return null; }
        public string getTextColorBookName() { return null; }
        public int getTransparencyType() { return 0; }
        public double obliqueAngle() { return 0; }
        public double textSize() { return 0; }
        public double trackingPercent() { return 1; }
        public double xScale() { return 1; }
        public bool isAutoHeight() { return true; }
        public bool isNumberCapital() { return false; }
        public bool isAngleFactorUnless() { return false; }
        public bool isTextColorUnless() { return false; }
        public bool isTextSizeUnless() { return false; }
        public bool isTracingFactorUnless() { return false; }
        public bool isWidthFactorUnless() { return false; }
        public LayerMetaInfo SetColorFromColorDialog() { return null; }
        public void ChangeSpellingDictionary() { }
        public void OnBold() { }
        public void OnItalic() { }
        public void OnLeftAlign(bool bOn) { }
        public void OnCenterAlign(bool bOn) { }
        public void OnRightAlign(bool bOn) { }
        public void OnJustiFiedAlign(bool bOn) { }
        public void OnDistributedAlign(bool bOn) { }
        public void SetSpellingCheckOn(bool bOn) { }
        public void changeBackground() { }
        public void changeCase(bool bUpper) { }
        public void changeMatchProperties() { }
        public void changeSubscript() { }
        public void changeSuperscript() { }
        public void combineParagraphs() { }
        public void decreaseIndent() { }
        public void increaseIndent() { }
        public void doShowRuler() { }
        public void findAndReplace() { }
        public void insertField() { }
        public void insertSymbol(int nIndex) { }
        public void insertText() { }
        public void removeAllFormatting() { }
        public void removeCharacterFormatting() { }
        public void removeParagraphFormatting() { }
        public void setAnnotative(bool bOn) { }
        public void setAutoCaps(bool bOn) { }
        public void setCharSet(int nIndex) { }
        public void setEditor(int nIndex) { }
        public void setFont(string sName) { }
        public void setJustification(int nIndex) { }
        public void setNumberCapital(bool bOn) { }
        public void setNumberingContinue() { }
        public void setNumberingRestart() { }
        public void setNumberingType(int nIndex) { }
        public void setObliquingAngle(double dValue) { }
        public void setOverlined(bool bOn) { }
        public void setParagraphIndent(int nIndex) { }
        public void setRedo() { }
        public void setUndo() { }
        public void setStack(bool bOn) { }
        public void setStrikeThrough(bool bOn) { }
        public void setUnderlined(bool bOn) { }
        public void setStyleName(string sName) { }
        public void setTextColor(LayerMetaInfo info) { }
        public void setTrackingPercent(double dValue) { }
        public void setTransparency(int nIndex) { }
        public void setXScale(double dValue) { }
        public void specialPaste(int nIndex) { }
        public void textCopy() { }
        public void textCut() { }
        public void textOK() { }
    }
}

namespace EvnoTec.ZaldeLix.Colors
{
    public partial class Color
    {
        /// <summary>
        /// The colour's index: 0 ByBlock, 256 ByLayer, 1 to 255 an index colour.
        /// </summary>
        public short ColorIndex { get; set; }
    }
}
