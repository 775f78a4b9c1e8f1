/*
 * Extends the combo box wrapper with write-only settings that are passed on only to particular
 * specialised ZwRibbonControls combo boxes. Each setter checks the runtime type of FrameworkElm
 * and writes to the matching control. If the type does not match, or the value is null or empty,
 * the setter has no effect.
 */
namespace RalreLix
{
    using System.Windows;
    using ZwRibbonBase;

    /// <summary>
    /// 属性页ComboBox自定义基类
    /// </summary>
    public class ZwRibbonExpandComboBox : ZwRibbonComboBoxBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonExpandComboBox(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, parentElm, frameworkElm)
        {

        }
        
        /// <summary>
        /// 设置下拉按钮的名称。
        /// </summary>
        public string BtnName
        {
            set
            {
                // A null or empty name is ignored, so a name once set cannot be cleared through
                // this property.
                if (!string.IsNullOrEmpty(value))
                {
                    // Four control types accept a button name, and they are tested in this order.
                    // Each branch casts the element to the type it has just tested, and any other
                    // type leaves the value unused.
                    if (this.FrameworkElm is ZwRibbonControls.ZwComboBox4Color)
                    {
                        (this.FrameworkElm as ZwRibbonControls.ZwComboBox4Color).BtnName = value;
                    }
                    else if (this.FrameworkElm is ZwRibbonControls.ZwComboBox4LineWeight)
                    {
                        (this.FrameworkElm as ZwRibbonControls.ZwComboBox4LineWeight).BtnName = value;
                    }
                    else if (this.FrameworkElm is ZwRibbonControls.ZwComboBox4LineType)
                    {
                        (this.FrameworkElm as ZwRibbonControls.ZwComboBox4LineType).BtnName = value;
                    }
                    else if (this.FrameworkElm is ZwRibbonControls.ZwComboBox4Font)
                    {
                        (this.FrameworkElm as ZwRibbonControls.ZwComboBox4Font).BtnName = value;
                    }
                }
            }
        }

        /// <summary>
        /// 设置ComboBoxWorkSpace下拉按钮的打开时响应的命令。
        /// </summary>
        public string BtnWSset
        {
            set
            {
                // BtnWSset, BtnSaveAs and BtnCUI apply only to a ZwComboBoxWorkSpace element and,
                // like BtnName, skip null or empty strings.
                if (!string.IsNullOrEmpty(value) && this.FrameworkElm is ZwRibbonControls.ZwComboBoxWorkSpace)
                {
                    (this.FrameworkElm as ZwRibbonControls.ZwComboBoxWorkSpace).BtnWSset = value;
                }
            }
        }

        /// <summary>
        /// 设置ComboBoxWorkSpace下拉按钮的保存为时响应的命令。
        /// </summary>
        public string BtnSaveAs
        {
            set
            {
                if (!string.IsNullOrEmpty(value) && this.FrameworkElm is ZwRibbonControls.ZwComboBoxWorkSpace)
                {
                    (this.FrameworkElm as ZwRibbonControls.ZwComboBoxWorkSpace).BtnSaveAs = value;
                }
            }
        }

        /// <summary>
        /// 设置ComboBoxWorkSpace下拉按钮的自定义界面时响应的命令。
        /// </summary>
        public string BtnCUI
        {
            set
            {
                if (!string.IsNullOrEmpty(value) && this.FrameworkElm is ZwRibbonControls.ZwComboBoxWorkSpace)
                {
                    (this.FrameworkElm as ZwRibbonControls.ZwComboBoxWorkSpace).BtnCUI = value;
                }
            }
        }
        
        #endregion
    }
    
}
