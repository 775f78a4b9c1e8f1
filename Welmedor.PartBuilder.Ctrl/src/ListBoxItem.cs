using System;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 列表框项
    /// </summary>
    class ListBoxItem
    {
        /// <summary>
        /// 显示的文本值
        /// </summary>
        public String textValue
        {
            get;
            set;
        }

        /// <summary>
        /// 对应的Object值
        /// </summary>
        public Object objectValue
        {
            // Holds any value, so readers must cast it back to the type that was stored.
            get;
            set;
        }
    }
}
