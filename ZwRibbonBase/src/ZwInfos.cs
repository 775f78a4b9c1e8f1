using System;
using System.IO;
using System.Windows.Media;

namespace ZwRibbonBase
{
    /// <summary>
    /// A layer as the layer combo box shows it: name, colour, the state switches and the index of
    /// the switch last toggled (-1 for none).
    /// </summary>
    public class LayerInfo
    {
        public string LayerName { get; set; }
        public Color LayerColor { get; set; }
        public bool IsSwitchOn { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsLayFrozen { get; set; }
        public bool IsLocked { get; set; }
        public bool IsOverride { get; set; }
        public int nIndex { get; set; } = -1;

        public LayerInfo Clone()
        {
            return (LayerInfo)MemberwiseClone();
        }
    }

    /// <summary>
    /// A colour entry of the colour combo boxes: its index (above 256 for true colours), its name
    /// and its colour.
    /// </summary>
    public class LayerMetaInfo
    {
        public int ColorIndex { get; set; }
        public string ColorName { get; set; }
        public Color LayerColor { get; set; }
    }

    /// <summary>
    /// A text style entry: its name and the drawing's object id of the style.
    /// </summary>
    public class FontMetaInfo
    {
        public string sName { get; set; }
        public object ObjectId { get; set; }
    }

    /// <summary>
    /// A linetype entry: the drawing's object id and the handle of its preview bitmap.
    /// </summary>
    public class LineTypeInfo
    {
        public object ObjId { get; set; }
        public IntPtr hBitmap { get; set; }
    }

    /// <summary>
    /// A lineweight entry: its value and the handle of its preview bitmap.
    /// </summary>
    public class LineWeightInfo
    {
        public int LWValue { get; set; }
        public IntPtr hBitmap { get; set; }
    }

    /// <summary>
    /// A recent or open file of the application menu. Information describes the file at FullName.
    /// </summary>
    public class ZwFileInfo
    {
        public string FullName { get; set; }
        public FileInfo Information { get { return new FileInfo(FullName); } }
        public bool Pinned { get; set; }
        public ImageSource PreImage { get; set; }
        public int iOrderNum { get; set; }
    }

    /// <summary>
    /// A named view or preset view: its name and the flag that tells the kind.
    /// </summary>
    public class ZwViewListInfo
    {
        public string ViewName { get; set; }
        public int Flag { get; set; }
    }

    /// <summary>
    /// A user coordinate system, or a transparency entry, by name and kind flag.
    /// </summary>
    public class UCSInfo
    {
        public string szUcsName { get; set; }
        public int ucsFlag { get; set; }
    }

    /// <summary>
    /// A table cell style: its name and the handle of its preview bitmap.
    /// </summary>
    public class ZwTableCellStyleInfo
    {
        public string cellStyleName { get; set; }
        public IntPtr cellStylePreviewImageHandle { get; set; }
    }

    /// <summary>
    /// A hatch pattern of the pattern gallery.
    /// </summary>
    public class ZwHatchPatternGalleryInfo
    {
        public string HatchPatternName { get; set; }
    }

    /// <summary>
    /// A crop state of a point cloud.
    /// </summary>
    public class ZwPointCloudExCropInfo
    {
        public string CropName { get; set; }
    }

    /// <summary>
    /// An entry of a ribbon combo box: the ribbon item, the name shown and its image.
    /// </summary>
    public class CommonComboInfo
    {
        public object mItem { get; set; }
        public string szShowName { get; set; }
        public ImageSource mImageSource { get; set; }

        public override string ToString()
        {
            return szShowName;
        }
    }
}
