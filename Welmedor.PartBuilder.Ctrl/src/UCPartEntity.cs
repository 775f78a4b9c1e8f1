/*
 * Lists a part's entities in three tabbed trees (by type, by order, by level) and shows the
 * selected node in the base-info editor and the all-entity panel. ShowPart must run first, because
 * the selection and tab handlers read treeNodeInfo. On every selection change, the entity shown
 * before is saved first, either silently or after a Yes/No prompt, depending on the flag in
 * commonValues. entityNodeInfo and selectNode track the node now on screen, and switching tabs
 * rebuilds that tab's tree from the part's data. Add, delete and save events from the by-type tree
 * are passed on to both editors.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.CommonValues;
using Welmedor.PartBuilder.Ctrl.Entity;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    public partial class UCPartEntity : UserControl
    {
        /// <summary>
        /// The part whose entities are shown, set by ShowPart or the property. The AfterSelect
        /// handlers and ShowSelectedTabControl dereference it without a null check.
        /// </summary>
        private PartTreeNodeInfo treeNodeInfo;
        /// <summary>
        /// The tree node of the current selection. After a save, its Text is overwritten with the
        /// saved entity's name, so it must belong to the same tree as entityNodeInfo.
        /// </summary>
        private TreeNode selectNode;
        /// <summary>
        /// The info of the node now on screen. If its nodeType is Entity, leaving that node
        /// triggers a save, and it is handed to a tree as EntityNodeInfo whenever a tab is rebuilt.
        /// </summary>
        public EntityTreeNodeInfo entityNodeInfo;
        /// <summary>
        /// Holds the prompt-save flag read by all three AfterSelect handlers.
        /// </summary>
        private WelmedorCommonValues commonValues = new WelmedorCommonValues();
        public UCPartEntity()
        {
            InitializeComponent();
        }

        public PartTreeNodeInfo TreeNodeInfo
        {
            get { return treeNodeInfo; }
            set { treeNodeInfo = value; }
        }

        public WelmedorCommonValues CommonValues
        {
            get { return commonValues; }
            set { commonValues = value; }
        }

        public TreeNode SelectNode
        {
            get { return selectNode; }
            set { selectNode = value; }
        }

        /// <summary>
        /// Reloads the part's entity table from its SPB file and fills only the by-type tree, while
        /// the other tabs are filled when they are selected. ucAllEntity stays hidden until an
        /// entity node is chosen, and any exception is shown in full in a message box.
        /// </summary>
        internal void ShowPart(PartTreeNodeInfo nodeInfo)
        {
            try
            {
                treeNodeInfo = nodeInfo;
                ZWPartEntitiesDataTable entities = SPBHelper.GetPartEntity(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow);
                cmpTypeEntityTree1.ShowEntityByType(treeNodeInfo, entities);
                ucAllEntity.Visible = false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Wired to the by-type tree (cmpTypeEntityTree1). If the previous node was an entity, it
        /// is saved before moving on; with prompting on, answering No skips both the save and the
        /// node rename.
        /// </summary>
        private void cmpEntityTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (entityNodeInfo != null && entityNodeInfo.nodeType == EntityTreeNodeType.Entity)
            {
                if (commonValues.GetPromptSaveCommand())
                {
                    if (MessageBox.Show(CtrlResources.Message20, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        SaveEntity();
                        // Re-reads the entity row's name after the save so the old tree node shows
                        // the name currently held in the row.
                        selectNode.Text = entityNodeInfo.entityRow.Name;
                    }
                }
                else
                {
                    SaveEntity();
                    selectNode.Text = entityNodeInfo.entityRow.Name;
                }
            }

            // The new node's Tag must be an EntityTreeNodeInfo: otherwise "as" yields null and the
            // next line throws, which is not caught here.
            entityNodeInfo = e.Node.Tag as EntityTreeNodeInfo;
            entityNodeInfo.treeNodeInfo = treeNodeInfo;
            if (entityNodeInfo.nodeType == EntityTreeNodeType.Entity)
            {
                ucAllEntity.Visible = true;
                // The editors receive the part's INI file name through the node info, so it is
                // copied before either ShowEntity call.
                entityNodeInfo.fileNameINI = treeNodeInfo.fileNameINI;
                ucEntityBasicInfo1.ShowEntity(entityNodeInfo);
                ucAllEntity.ShowEntity(entityNodeInfo);
                selectNode = cmpTypeEntityTree1.SelectedNode;
            }
            else
            {
                // A non-entity node (such as a group) carries no row, so entityRow is cleared
                // before both editors are given it. ucAllEntity.Visible is left as it was.
                entityNodeInfo.entityRow = null;
                ucEntityBasicInfo1.ShowEntity(entityNodeInfo);
                ucAllEntity.ShowEntity(entityNodeInfo);
                selectNode = cmpTypeEntityTree1.SelectedNode;
            }
        }

        /// <summary>
        /// Wired to the by-order tree (cmpEntityTree1), with the same save-then-show steps as
        /// cmpEntityTree1_AfterSelect. Only the tree whose SelectedNode is recorded differs.
        /// </summary>
        private void cmpEntityTree2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (entityNodeInfo != null && entityNodeInfo.nodeType == EntityTreeNodeType.Entity)
            {
                if (commonValues.GetPromptSaveCommand())
                {
                    if (MessageBox.Show(CtrlResources.Message20, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        SaveEntity();
                        selectNode.Text = entityNodeInfo.entityRow.Name;
                    }
                }
                else
                {
                    SaveEntity();
                    selectNode.Text = entityNodeInfo.entityRow.Name;
                }
            }

            entityNodeInfo = e.Node.Tag as EntityTreeNodeInfo;
            entityNodeInfo.treeNodeInfo = treeNodeInfo;
            if (entityNodeInfo.nodeType == EntityTreeNodeType.Entity)
            {
                ucAllEntity.Visible = true;
                entityNodeInfo.fileNameINI = treeNodeInfo.fileNameINI;
                ucEntityBasicInfo1.ShowEntity(entityNodeInfo);
                ucAllEntity.ShowEntity(entityNodeInfo);
                selectNode = cmpEntityTree1.SelectedNode;
            }
            else
            {
                entityNodeInfo.entityRow = null;
                ucEntityBasicInfo1.ShowEntity(entityNodeInfo);
                ucAllEntity.ShowEntity(entityNodeInfo);
                selectNode = cmpEntityTree1.SelectedNode;
            }
        }

        /// <summary>
        /// Wired to the by-level tree (cmpLevelEntityTree1), with the same steps as the other two
        /// AfterSelect handlers.
        /// </summary>
        private void cmpEntityTree3_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (entityNodeInfo != null && entityNodeInfo.nodeType == EntityTreeNodeType.Entity)
            {
                if (commonValues.GetPromptSaveCommand())
                {
                    if (MessageBox.Show(CtrlResources.Message20, CtrlResources.Message6, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        SaveEntity();
                        selectNode.Text = entityNodeInfo.entityRow.Name;
                    }
                }
                else
                {
                    SaveEntity();
                    selectNode.Text = entityNodeInfo.entityRow.Name;
                }
            }

            entityNodeInfo = e.Node.Tag as EntityTreeNodeInfo;
            entityNodeInfo.treeNodeInfo = treeNodeInfo;
            if (entityNodeInfo.nodeType == EntityTreeNodeType.Entity)
            {
                ucAllEntity.Visible = true;
                entityNodeInfo.fileNameINI = treeNodeInfo.fileNameINI;
                ucEntityBasicInfo1.ShowEntity(entityNodeInfo);
                ucAllEntity.ShowEntity(entityNodeInfo);
                selectNode = cmpLevelEntityTree1.SelectedNode;
            }
            else
            {
                entityNodeInfo.entityRow = null;
                ucEntityBasicInfo1.ShowEntity(entityNodeInfo);
                ucAllEntity.ShowEntity(entityNodeInfo);
                selectNode = cmpLevelEntityTree1.SelectedNode;
            }
        }
        /// <summary>
        /// Only the by-type tree raises AddEntity, DeleteEntity and SaveEntity. Each is passed on
        /// unchanged, to the base-info editor first and then to ucAllEntity.
        /// </summary>
        private void cmpTypeEntityTree1_AddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            ucEntityBasicInfo1.OnAddEntity(sender, e);
            ucAllEntity.OnAddEntity(sender, e);
        }
        private void cmpTypeEntityTree1_DeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            ucEntityBasicInfo1.OnDeleteEntity(sender, e);
            ucAllEntity.OnDeleteEntity(sender, e);
        }
        private void cmpTypeEntityTree1_SaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            ucEntityBasicInfo1.OnSaveEntity(sender, e);
            ucAllEntity.OnSaveEntity(sender, e);
        }
        /// <summary>
        /// Saves both panels, base info first. The AfterSelect handlers call it when leaving an
        /// entity node, and outside callers can call it too.
        /// </summary>
        public void SaveEntity()
        {
            ucEntityBasicInfo1.SaveEntity();
            ucAllEntity.SaveEntity();
        }

        /// <summary>
        /// True makes every selection change ask before saving the previous entity; false saves
        /// without asking.
        /// </summary>
        public void SetPromptSaveCommand(bool save)
        {
            commonValues.SetPromptSaveCommand(save);
        }

        public bool GetPromptSaveCommand()
        {
            return commonValues.GetPromptSaveCommand();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedTabControl(tabControl1.SelectedIndex);
        }
        /// <summary>
        /// Rebuilds the chosen tab's tree each time: 0 is by type, 1 is by order, 2 is by level,
        /// and any other index does nothing. The current entityNodeInfo is passed to the tree
        /// before the rebuild. The type and level trees get the entity table freshly read from the
        /// SPB file, while the order tree receives only treeNodeInfo.
        /// </summary>
        private void ShowSelectedTabControl(int tabControlIndex)
        {
            try
            {
                if (tabControlIndex == 0)
                {
                    ZWPartEntitiesDataTable entities = SPBHelper.GetPartEntity(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow);
                    cmpTypeEntityTree1.EntityNodeInfo = entityNodeInfo;
                    cmpTypeEntityTree1.ShowEntityByType(treeNodeInfo, entities);
                }
                else if (tabControlIndex == 1)
                {
                    cmpEntityTree1.EntityNodeInfo = entityNodeInfo;
                    cmpEntityTree1.FillEntityByOrder(treeNodeInfo);
                }
                else if (tabControlIndex == 2)
                {
                    ZWPartEntitiesDataTable entities = SPBHelper.GetPartEntity(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow);
                    cmpLevelEntityTree1.EntityNodeInfo = entityNodeInfo;
                    cmpLevelEntityTree1.ShowEntityTree(treeNodeInfo.fileNameSPB, treeNodeInfo.partRow, entities);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// The direct call makes the tree refresh even when curIndex equals the current index,
        /// since then no SelectedIndexChanged fires. When the index does change, the event also
        /// fires, so the tree is built twice.
        /// </summary>
        public void SetCurrentTabControlIndex(int curIndex)
        {
            tabControl1.SelectedIndex = curIndex;
            ShowSelectedTabControl(curIndex);
        }
        public int GetCurrentTabControlIndex()
        {
            return tabControl1.SelectedIndex;
        }

        /// <summary>
        /// A right click selects the node under the cursor. Setting SelectedNode raises
        /// AfterSelect, so a right click on another node goes through the same save step as a left
        /// click.
        /// </summary>
        private void cmpTypeEntityTree1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.cmpTypeEntityTree1.SelectedNode = this.cmpTypeEntityTree1.GetNodeAt(e.X, e.Y);
            }
        }
        private void cmpEntityTree1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.cmpEntityTree1.SelectedNode = this.cmpEntityTree1.GetNodeAt(e.X, e.Y);
            }
        }
        private void cmpLevelEntityTree1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.cmpLevelEntityTree1.SelectedNode = this.cmpLevelEntityTree1.GetNodeAt(e.X, e.Y);
            }
        }
    }
}
