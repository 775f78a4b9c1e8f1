/*
 * Wraps a RibbonSplitButton, registered as a RibbonSplitButton element, and exposes its label,
 * images, tooltip texts, tooltip event handlers, alignment and a behaviour string as properties.
 * Each accessor goes through _RibbonSplitButton and guards against null. So when the wrapped
 * element is not a RibbonSplitButton, getters return a default and setters do nothing instead of
 * throwing. The wrapper holds no state itself; every value lives on the WPF control.
 */
namespace RalreLix

{
    using System.Windows;
    using System.Windows.Media;
    using System;
    using EvnoTec.Controls.ZwRibbon;
    using ZwRibbonBase;

    /// <summary>
    /// RibbonSplitButton控件
    /// </summary>

    public class ZwRibbonSplitButton : ZwRibbonButtonBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="ctrlType">Ribbon树节点控件类型</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonSplitButton(string uid, EnumControlType ctrlType, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.RibbonSplitButton, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public RibbonSplitButton _RibbonSplitButton
        {
            get
            {
                // The cast yields null for any other element type, which is the case every member
                // below checks for.
                return this.FrameworkElm as RibbonSplitButton;
            }
        }

        /// <summary>
        /// 与文本或控件内容相关的垂直轴对齐设置
        /// </summary>
        public VerticalAlignment VerticalAlignment
        {
            get
            {
                // Without a split button, the getter reports Center because VerticalAlignment is a
                // value type and cannot be null; setting it then has no effect.
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.VerticalAlignment;
                }
                else
                {
                    return VerticalAlignment.Center;
                }
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.VerticalAlignment = value;
                }
            }
        }

        /// <summary>
        /// 控件的显示文字
        /// </summary>
        public string Label
        {
            get
            {
                // Returns null when there is no split button, and the setter then discards the
                // value.
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.Label;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    string label = value;

                    this._RibbonSplitButton.Label = label;
                }

            }
        }

        /// <summary>
        /// 控件的显示大图标
        /// </summary>
        public ImageSource LargeImageSource
        {
            get
            {
                // LargeImageSource and SmallImageSource follow the same pattern: a null result
                // when there is no split button, and a setter that does nothing.
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.LargeImageSource;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.LargeImageSource = value;
                }

            }
        }

        /// <summary>
        /// 当RibbonStatus为Docked状态时，面板显示的Button的小图标
        /// </summary>
        public ImageSource SmallImageSource
        {
            get
            {
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.SmallImageSource;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.SmallImageSource = value;
                }

            }
        }

        /// <summary>
        /// The tooltip heading text, read from and written to the split button's ToolTipTitle; it
        /// is null when there is no split button.
        /// </summary>
        public string TooltipTitle
        {
            get
            {
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.ToolTipTitle;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.ToolTipTitle = value;
                }

            }
        }

        /// <summary>
        /// The tooltip body text on ToolTipDescription, with the same null handling as
        /// TooltipTitle.
        /// </summary>
        public string TooptipDescription
        {
            get
            {
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.ToolTipDescription;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.ToolTipDescription = value;
                }

            }
        }
        /// <summary>
        /// 当工具的Tooltip开启时，工具使用页脚显示有关该工具的附加信息。
        /// </summary>
        public string TooltipFooterTitle
        {
            get
            {
                // The footer heading is stored on ToolTipFooterTitle, with the same null handling
                // as the other tooltip texts.
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.ToolTipFooterTitle;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.ToolTipFooterTitle = value;
                }

            }
        }

        /// <summary>
        /// 注释列表的打开事件处理函数
        /// </summary>
        public EventHandler ToolTipOpenedEvent
        {
            get
            {
                // These handler members are plain properties, so assigning one replaces the stored
                // delegate instead of adding to it. To keep an existing handler, read it, combine
                // it with the new one, and assign the result.
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.ToolTipOpenedEvent;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.ToolTipOpenedEvent = value;
                }

            }
        }
        /// <summary>
        /// 注释列表的关闭事件处理函数
        /// </summary>
        public EventHandler ToolTipClosedEvent
        {
            get
            {
                // The same replace-on-assign rule as ToolTipOpenedEvent applies here.
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.ToolTipClosedEvent;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.ToolTipClosedEvent = value;
                }

            }
        }

        /// <summary>
        /// 动态加载注释页脚内容事件处理函数
        /// </summary>
        public EventHandler ToolTipLoadFooterInfoEvent
        {
            get
            {
                if (this._RibbonSplitButton != null)
                {
                    return this._RibbonSplitButton.ToolTipLoadFooterInfoEvent;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    this._RibbonSplitButton.ToolTipLoadFooterInfoEvent = value;
                }

            }
        }

        /// <summary>
        /// A behaviour string kept in the ZwDependencyProperty.BehaviorProperty dependency property
        /// on the split button, not in a CLR property.
        /// </summary>
        public string Behavior
        {
            get
            {
                if (this._RibbonSplitButton != null)
                {
                    // The as-string cast turns any non-string stored value into null, so only
                    // string values come back.
                    return this._RibbonSplitButton.GetValue(ZwDependencyProperty.BehaviorProperty) as string;
                }
                return null;
            }

            set
            {
                if (this._RibbonSplitButton != null)
                {
                    // SetValue writes a local value on the split button; even null is stored as a
                    // local value rather than resetting the property to its default.
                    this._RibbonSplitButton.SetValue(ZwDependencyProperty.BehaviorProperty, value);
                }
            }

        }

        #endregion

    }
}
