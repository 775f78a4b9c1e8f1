/*
 * Shows one part node as a dockable panel. The node goes to two controls, one for the part's
 * definition and one for its configuration, and save and prompt-save calls go to the matching
 * control.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Welmedor.PartBuilder.Ctrl;

namespace Welmedor.PartBuilder.Main
{
    public partial class DummyPartPropertyForm : DockContent
    {
        public DummyPartPropertyForm()
        {
            InitializeComponent();
        }

        internal void ShowPart(PartTreeNodeInfo nodeInfo)
        {
            ucPartDefine1.ShowPart(nodeInfo);

            ucPartProperty1.ShowPart(nodeInfo);
        }

        internal void SaveEntity()
        {
            // The configuration control saves first, then the definition entity.
            ucPartProperty1.SaveAll();

            ucPartDefine1.SaveEntity();
        }

        internal void SetPromptSaveCommand(bool save)
        {
            // Only the definition control holds the prompt-save flag, so both the setter and
            // getter go to it.
            ucPartDefine1.SetPromptSaveCommand(save);

        }

        internal bool GetPromptSaveCommand()
        {
            return ucPartDefine1.GetPromptSaveCommand();

        }
    }
}
