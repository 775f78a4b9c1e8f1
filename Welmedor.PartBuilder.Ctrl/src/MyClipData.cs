/*
 * Serializable holder for one tree node copied through ClipboardHelper.
 */
using System;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl
{
    [Serializable]
    public class MyClipData
    {
        public TreeNode partTreeNode;
    }
}
