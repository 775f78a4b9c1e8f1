/*
 * Holds a display name, a string id and an integer tag for one combo-box entry. The combo fill
 * methods store the row position in the tag, and ToString returns the name so the list shows it as
 * the entry text.
 */
namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 选择列表框项
    /// </summary>
    public class SmartComboxItem
    {
        #region 成员变量

        private string name = string.Empty;

        /// <summary>
        /// Stored as text; the combo controls read it back with int.Parse, so it must hold an
        /// integer when they do.
        /// </summary>
        private string id = string.Empty;

        private int tag = 0;
        #endregion

        #region 属性访问器
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public int Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }
        #endregion 

        #region 构造函数

        public SmartComboxItem(string name, string id, int tag)
        {
            this.Name = name;
            this.Id = id;
            this.Tag = tag;
        }
        #endregion

        #region 方法

        /// <summary>
        /// ComboBox falls back on ToString for an entry's text, so returning Name shows the name
        /// even without DisplayMember.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion
    }
}
