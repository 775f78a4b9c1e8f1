/*
 * Entity editor that shows only a designer label and inherits all UCEntityBase handlers unchanged.
 */
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 块定义的控件
    /// </summary>
    public partial class UCEntityBlockDefine : UCEntityBase
    {
        public UCEntityBlockDefine()
        {
            InitializeComponent();
        }
    }
}
