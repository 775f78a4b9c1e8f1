/*
 * Wraps a slider element and exposes its Maximum and Minimum by casting FrameworkElm to ZwSlider
 * on each access. When the cast fails, reads return 0 and writes are ignored. Text hides the
 * inherited member with a setter that discards its value.
 */
using System.Runtime.CompilerServices;
using ZwRibbonBase;
using ZwRibbonControls;
using FrameworkElement = System.Windows.FrameworkElement;

namespace RalreLix
{
    public class ZwRibbonSlider : ZwCustomControlBase
    {
        //文本  最大值  最小值
        public new string Text
        {
            // Because new hides rather than overrides, assignments through a ZwRibbonSlider
            // reference are discarded here, while a base-typed reference still reaches the
            // inherited Text.
            set
            {
            }
        }

        public double Maximum
        {
            get
            {
                ZwSlider zwslider = null;
                zwslider = FrameworkElm as ZwSlider;
                if (zwslider != null)
                {
                    return zwslider.Maximum;
                }
                return 0;
            }
            set
            {
                ZwSlider zwslider = null;
                zwslider = FrameworkElm as ZwSlider;
                if (zwslider != null)
                {
                    zwslider.Maximum = value;
                }
            }
        }

        public double Minimum
        {
            get
            {
                ZwSlider zwslider = null;
                zwslider = FrameworkElm as ZwSlider;
                if (zwslider != null)
                {
                    return zwslider.Minimum;
                }
                return 0;
            }
            set
            {
                ZwSlider zwslider = null;
                zwslider = FrameworkElm as ZwSlider;
                if (zwslider != null)
                {
                    zwslider.Minimum = value;
                }
            }
        }

        public ZwRibbonSlider(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) : base(uid, EnumControlType.GRID, parentElm, frameworkElm)
        {
            // The only setup is a 1-pixel margin on this wrapper, and the slider itself is the
            // element passed in.
            this.Margin = new System.Windows.Thickness(1);
        }


    }
}
