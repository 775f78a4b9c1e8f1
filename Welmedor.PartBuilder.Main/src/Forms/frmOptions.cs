/*
 * Runs an options dialog whose controls are loaded through the Set methods and read back either
 * live through the Get methods or, after OK, through the HidePartAndPartTree and PromptSaveCommand
 * properties. OK copies the control states into those properties and closes with DialogResult.OK,
 * while Cancel closes without touching them. The two block buttons act at once, apart from OK or
 * Cancel: after a Yes answer they walk the children of the first root node of the assigned tree
 * and apply the parts option to each SPB root's file.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Main.Properties;
using Welmedor.PartBuilder.Ctrl;

namespace Welmedor.PartBuilder.Main.Forms
{
    public partial class frmOptions : global::System.Windows.Forms.Form
    {
        public frmOptions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Holds the last confirmed value and changes only when OK is pressed, so it can differ
        /// from the check box while the dialog is open.
        /// </summary>
        public bool HidePartAndPartTree
        {
            get
            {
                return this.hidePartAndPartTree;
            }
            set
            {
                this.hidePartAndPartTree = value;
            }
        }

        public bool PromptSaveCommand
        {
            get
            {
                return this.promptSaveCommand;
            }
            set
            {
                this.promptSaveCommand = value;
            }
        }

        public void SetHidePartAndPartTree(bool hide)
        {
            this.chkHidePartAndPartTree.Checked = hide;
        }

        public bool GetPromptSaveCommand()
        {
            return this.rdoPromptSaveCommand.Checked && !this.rdoDirectSaveCommand.Checked;
        }

        /// <summary>
        /// Sets both radio buttons explicitly, so exactly one ends up checked whichever value is
        /// passed.
        /// </summary>
        public void SetPromptSaveCommand(bool save)
        {
            if (save)
            {
                this.rdoPromptSaveCommand.Checked = true;
                this.rdoDirectSaveCommand.Checked = false;
                return;
            }
            this.rdoPromptSaveCommand.Checked = false;
            this.rdoDirectSaveCommand.Checked = true;
        }

        public bool GetHidePartAndPartTree()
        {
            return this.chkHidePartAndPartTree.Checked;
        }

        private void btnOK_Click(object sender, global::System.EventArgs e)
        {
            this.PromptSaveCommand = this.rdoPromptSaveCommand.Checked;
            this.HidePartAndPartTree = this.chkHidePartAndPartTree.Checked;
            base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        private void btnCancel_Click(object sender, global::System.EventArgs e)
        {
            base.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// The tree must be assigned and have at least one root node; only direct children of that
        /// node are visited, and entries that are not SPB roots are skipped.
        /// </summary>
        private void btnAllBlock_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show(MainResources.StringAllBlock, MainResources.StringCaption, MessageBoxButtons.YesNo))
            {
                return;
            }
            foreach (var item in tree.Nodes[0].Nodes)
            {
                var part = ((TreeNode)item).Tag as PartTreeNodeInfo;

                if (part.nodeType == PartTreeNodeType.SPBRoot)
                {
                    PartBuilder.Data.Controller.SPBHelper.CheckPartsOption(part.fileNameSPB, 1, true);
                }
            }
        }

        /// <summary>
        /// Walks the same nodes as btnAllBlock_Click but passes false instead of true.
        /// </summary>
        private void btnAllBlockCancel_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show(MainResources.StringAllBlockCancel, MainResources.StringCaption, MessageBoxButtons.YesNo))
            {
                return;
            }
            foreach (var item in tree.Nodes[0].Nodes)
            {
                var part = ((TreeNode)item).Tag as PartTreeNodeInfo;

                if (part.nodeType == PartTreeNodeType.SPBRoot)
                {
                    PartBuilder.Data.Controller.SPBHelper.CheckPartsOption(part.fileNameSPB, 1, false);//取消
                }
            }
        }

        public Welmedor.PartBuilder.Ctrl.CompPartTree tree { get; set; }

        /// <summary>
        /// Stays true until OK is first pressed; promptSaveCommand starts as false.
        /// </summary>
        private bool hidePartAndPartTree = true;

        private bool promptSaveCommand;
    }
}
