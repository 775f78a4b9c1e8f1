/*
 * Entity editor with no controls of its own; it inherits all UCEntityBase behavior unchanged.
 */
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 属性的用户控件
    /// </summary>
    public partial class UCEntityAttribute : UCEntityBase
    {
        public UCEntityAttribute()
        {
            InitializeComponent();
        }
    }
}
