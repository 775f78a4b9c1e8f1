/*
 * Pairs a MsgType value with two untyped parameter objects.
 */
using System.Windows.Forms;

namespace ZwRibbonBase
{
    public class ZwWpfMessage
    {
        public MsgType type;
        public object wParam;
        public object lParam;
    }
}
