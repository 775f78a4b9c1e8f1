// Stand-in for the CAD program's ribbon bridge (ZwRibbonSupport): the Zw...Net classes through which the ribbon reads and sets the drawing's state.
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using ZwRibbonBase;
using CadColor = EvnoTec.ZaldeLix.Colors.Color;

namespace ZwRibbonSupport
{
    /// <summary>
    /// Properties of an associative array, by number.
    /// </summary>
    public enum ArrayPropertity
    {
        ARRAY_PATH_ALIGN = 101,
        ARRAY_PATH_Z_DIRECTION,
        ARRAY_PATH_UI_DIVIDE,
        ARRAY_PATH_ITEM_COUNT,
        ARRAY_POLAR_DIRECTION,
        ARRAY_POLAR_ROTATE_ITEMS,
    }

    /// <summary>
    /// Messages of the CAD main window that refresh a contextual tab.
    /// </summary>
    public static class ZCWnd
    {
        public const MsgType ID_Message_ARSTRINGCHANGED = (MsgType)0x8101;
        public const MsgType ID_MESSAGE_SELECTED_CELL_CHANGED = (MsgType)0x8102;
        public const MsgType ID_MOTION_QSELECT = (MsgType)0x8103;
        public const MsgType ID_MESSAGE_FPACEMATCH_FORMAT = (MsgType)0x8104;
    }

    /// <summary>
    /// Commands, system variables and images of the drawing. System variables are those of
    /// Application; the drawing has no colours or compared drawings.
    /// </summary>
    public partial class ZwNetBase
    {
        public static void ExecuteCommand(string sCommand)
        {
        }

        public static void SetSysVarValue(string sName, object value)
        {
            Application.SetSystemVariable(sName, value);
        }

        public static object GetAssocArrayPropertity(int nProperty)
        {
            return null;
        }

        public static CadColor getZcCmColorFromSysVar(string sName)
        {
            return Application.GetSystemVariable(sName) as CadColor;
        }

        public static CadColor getCompareRevCloudZcCmColor()
        {
            return null;
        }

        public static ImageSource getBitmapImage(CadColor color)
        {
            return DrawSwatch(color, 16, Colors.Gray);
        }

        public static ImageSource getBitmapLargeImage(CadColor color, bool bMouseOver = false, bool bPressed = false)
        {
            return DrawSwatch(color, 32, bMouseOver || bPressed ? Colors.Black : Colors.Gray);
        }

        /// <summary>
        /// A square of the colour's screen colour in a one-pixel frame; null for no colour.
        /// </summary>
        private static ImageSource DrawSwatch(CadColor color, int nSize, Color frame)
        {
            if (color == null)
                return null;
            Color fill = ZwColorNet.GetColorInfoFromCyvovelColor(color).LayerColor;
            int[] pixels = new int[nSize * nSize];
            for (int i = 0; i < pixels.Length; i++)
            {
                int x = i % nSize, y = i / nSize;
                Color c = x == 0 || y == 0 || x == nSize - 1 || y == nSize - 1 ? frame : fill;
                pixels[i] = c.R << 16 | c.G << 8 | c.B;
            }
            return BitmapSource.Create(nSize, nSize, 96, 96, PixelFormats.Bgr32, null, pixels, nSize * 4);
        }

        public static ImageSource getBitmapImageForDrawOrder(bool bMouseOver)
        {
            return null;
        }

        /// <summary>
        /// Name and three tooltip lines of a compared drawing; empty while nothing is compared.
        /// </summary>
        public static List<string> getFCmpDrawingInfo(bool bFirstDrawing)
        {
            return new List<string>();
        }
    }

    /// <summary>
    /// The active document: system variables, model or paper space, document reactors.
    /// </summary>
    public partial class ZwDocNet
    {
        public static object GetSysVar(string sName)
        {
            return Application.GetSystemVariable(sName);
        }

        /// <summary>
        /// True in model space (TILEMODE 1, its default).
        /// </summary>
        public static bool GetTileMode()
        {
            object value = GetSysVar("TILEMODE");
            return value == null || System.Convert.ToInt32(value) != 0;
        }

        public static bool MakeDocumentActived(string sFullName)
        {
            return false;
        }

        public void SetNeedActivateAllCC()
        {
        }

        public void regDocReactor(Document doc)
        {
        }

        public void unRegDocReactor(Document doc)
        {
        }

        public void regCtxReactor()
        {
        }

        public void unRegCtxReactor()
        {
        }
    }

    /// <summary>
    /// The selected table cells; the stand-in has none.
    /// </summary>
    public partial class ZwTableCellNet
    {
        public enum TableCellDataFormat
        {
            Invalid,
            General,
            DateTime,
            Time,
            Percent,
            Scientific,
            Decimal,
            Fraction,
            SecondaryUnit,
            Custom,
        }

        public bool IsTableCellValid;
        public bool m_bCanTopInsert;
        public bool m_bCanBottomInsert;
        public bool m_bCanRowDelete;
        public bool m_bCanLeftInsert;
        public bool m_bCanRightInsert;
        public bool m_bCanColumnDelete;
        public bool m_bCanMergeCells;
        public bool m_bCanUnMergeCells;
        public bool m_bIsSelectSingleCell;
        public bool m_bFormatEditable;
        public bool m_bContentEditable;
        public bool m_bCanManageContent;
        public bool m_bCanDataLink;
        public bool m_bIsLockedContent;
        public bool m_bCanDownloadChange;
        public int m_nDataLinkCount;

        public void CalcCurrTableCell()
        {
        }

        public CellAlignment getCellAlignment(ref bool bValid)
        {
            bValid = false;
            return CellAlignment.TopLeft;
        }

        public TableCellDataFormat getTableCellDataFormat()
        {
            return TableCellDataFormat.Invalid;
        }
    }

    /// <summary>
    /// The hatch being created or the selected hatches; the stand-in has none.
    /// </summary>
    public partial class ZwHatchNet
    {
        public bool isDirty;

        public void calcHatchInfo()
        {
        }

        public bool inCreating()
        {
            return false;
        }

        public int SelectedObjectNum()
        {
            return 0;
        }

        public bool patternTypeExist()
        {
            return false;
        }

        public bool isGradient()
        {
            return false;
        }

        public bool isUserDefined()
        {
            return false;
        }

        public bool isSelectedUserDefined()
        {
            return false;
        }

        public int getTransparencyInfo(out int nValue)
        {
            nValue = -1;
            return -1;
        }

        public int getCurrentIslandDetection(ref bool bSame)
        {
            bSame = false;
            return 0;
        }

        public int getCurrentDrawOrder(ref bool bSame)
        {
            bSame = false;
            return 0;
        }

        public bool isAssociative(ref bool bSame)
        {
            bSame = false;
            return false;
        }

        public bool isAnnotative(ref bool bSame)
        {
            bSame = false;
            return false;
        }

        public bool isGradientShift(ref bool bSame)
        {
            bSame = false;
            return false;
        }

        public bool getGradientOneColorMode(ref bool bSame)
        {
            bSame = false;
            return false;
        }

        public bool getUserDefinedDouble(ref bool bSame)
        {
            bSame = false;
            return false;
        }

        public bool getSeparate(ref bool bSelectedOne)
        {
            bSelectedOne = false;
            return false;
        }
    }

    /// <summary>
    /// The selected point cloud; the stand-in has none.
    /// </summary>
    public partial class ZwPointCloudExNet
    {
        public enum PointCloudBoundary
        {
            PCBM_NONE,
            PCBM_CONVEXHULL,
            PCBM_OBB,
            BOUND_NONE,
            BOUND_MIDDLE,
            BOUND_FRAME,
        }

        public bool findCurrentCrop()
        {
            return false;
        }

        public bool getCroppingInvert()
        {
            return false;
        }

        public bool getCropShow()
        {
            return false;
        }

        public bool IsCurrentInPerspectiveMode()
        {
            return false;
        }

        public int getStylizationType()
        {
            return 0;
        }

        public PointCloudBoundary getPointCloudBoundary()
        {
            return PointCloudBoundary.PCBM_NONE;
        }
    }

    /// <summary>
    /// The selected DGN, PDF or DWF underlay; the stand-in has none.
    /// </summary>
    public partial class ZwDgnNet
    {
        public bool getIsMonochrome()
        {
            return false;
        }

        public bool getIsOn()
        {
            return false;
        }
    }

    /// <summary>
    /// The multiline text being edited; the stand-in edits none.
    /// </summary>
    public partial class ZwMtextNet
    {
        public int textSizeIndex;

        public void setTextSize(double dSize)
        {
        }

        public bool isSimpleMtext() { return false; }
        public bool IsSelected() { return false; }
        public bool IsForbitColumn() { return false; }
        public bool IsCanStack() { return false; }
        public bool IsCanUnStack() { return false; }
        public bool canUndo() { return false; }
        public bool canRedo() { return false; }
        public bool canSuperscriptOrSubscript() { return false; }
        public bool GetSpellingCheckOn() { return false; }
        public bool getAutoCaps() { return false; }
        public bool getRulerStatus() { return false; }
        public bool getIsMultipleParagraphs() { return false; }
        public bool isAnnotative() { return false; }
        public bool isAutolistEnabled() { return false; }
        public bool isDetectSpaceEnabled() { return false; }
        public bool isBold() { return false; }
        public bool isItalic() { return false; }
        public bool isUnderlined() { return false; }
        public bool isOverlined() { return false; }
        public bool isStrikeThough() { return false; }
        public bool isSubscript() { return false; }
        public bool isSuperscript() { return false; }
        public bool isFontUnless() { return false; }
        public bool isFontBoldUnless() { return false; }
        public bool isFontItalicUnless() { return false; }
        public bool isUnderlinedUnless() { return false; }
        public bool isOverlinedUnless() { return false; }
        public bool isStrikeThroughUnless() { return false; }
        public bool isParagraphIndentUnless() { return false; }
        public bool isNumberUnless() { return false; }
        public bool isNumberingClosed() { return false; }
        public bool isNumberingEnabled() { return false; }
        public bool isMatching() { return false; }
        public bool isNotDimOrTableType() { return false; }
        public bool isUseLineSpacing() { return false; }
        public bool isShowToolbar() { return false; }
        public bool isShowOption() { return false; }
        public bool isShowWYSIWYG() { return false; }
        public bool isShowMtextWAI() { return false; }
        public bool isShowExitWAI() { return false; }
        public bool isFontOfSHX(string sFontName) { return false; }
        public string getFontName() { return null; }
        public int getAlignType() { return 0; }
        public int getColumnType() { return 0; }
        public int getNumberType() { return 0; }
        public int getCurrentAttachmentType() { return 0; }
        public double getCurrentLineSpacing() { return 0; }

        public void OnColumn(int nType, bool bFlag1, bool bFlag2)
        {
        }

        public void OnParagraphDialog()
        {
        }

        public void ChangeSpellingRule()
        {
        }
    }

    /// <summary>
    /// Strings and images of the ribbon bridge; the stand-in has no resource library, so every
    /// lookup comes back empty.
    /// </summary>
    public class SupportResourceUtil
    {
        public SupportResourceUtil(string sLang)
        {
        }

        public static string GetString(string sID)
        {
            return null;
        }

        public static ImageSource GetPngImgSource(string sName)
        {
            return null;
        }
    }
}
