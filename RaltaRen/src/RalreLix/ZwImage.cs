/*
 * Wraps a WPF Image so its picture can be read and set through the Ribbon element tree. The
 * spinner composites create one at 16×16 with a side margin of 2 and assign Source afterwards.
 */
namespace RalreLix
{
    using System.Windows.Controls;
    using System.Windows.Media;
    using ZwRibbonBase;

    /// <summary>
    /// Image控件
    /// </summary>
    public class ZwImage : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwImage(string uid, IWPFElement parentElm, Image frameworkElm)
            : base(uid, EnumControlType.Image, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public Image _Image
        {
            get
            {
                return this.FrameworkElm as Image;
            }
        }

        /// <summary>
        /// 设置图片图源
        /// </summary>
        public ImageSource Source
        {
            get
            {
                // Source goes through _Image, which is null when FrameworkElm is not an Image, so
                // both accessors would then throw NullReferenceException.
                return _Image.Source;
            }
            set
            {
                _Image.Source = value;
            }
        }
        #endregion
    }
}
