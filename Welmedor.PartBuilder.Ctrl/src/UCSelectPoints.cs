/*
 * Lets the user pick reference points of a part. FillPoints reads the part's views and points from
 * the SPB file through SPBHelper. It puts every point whose id is in PointFilter into the selected
 * list and every other point into a tree under a single root node. The right and left buttons move
 * points between the tree and the list, and the up and down buttons reorder the list. ShowEntity
 * fills both controls and then reorders the list to follow PointFilter, and GetRefPointId reads
 * the result back as point ids in list order. Each tree node's tag is a SmartComboxItem whose Tag
 * is -1 for the root, -2 for a view node and the point id for a point.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using Welmedor.PartBuilder.Data;

namespace Welmedor.PartBuilder.Ctrl
{
    public partial class UCSelectPoints : UserControl
    {
        #region Field...

        /// <summary>
        /// Text that marks a view node; btnLeft_Click looks for it among the root's children to
        /// decide whether a point may be dropped on the root.
        /// </summary>
        private string viewName = Properties.CtrlResources.String142;
        private string rootName = string.Empty;

        private string spbFile = string.Empty;
        private int partId = -1;
        private int entityListId = -1;

        /// <summary>
        /// Ids of already chosen points, held as boxed ints; each element is cast to int when read,
        /// so any other element type throws. Its order sets the list order in ShowEntity.
        /// </summary>
        private ArrayList pointFilter = new ArrayList();

        #endregion

        #region Property...

        public string RootName
        {
            get { return rootName; }
            set { rootName = value; }
        }

        /// <summary>
        /// Path of the SPB file that FillPoints reads views and points from; FillPoints overwrites
        /// it from the entity.
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        public int PartId
        {
            get { return partId; }
            set { partId = value; }
        }

        public int EntityListId
        {
            get { return entityListId; }
            set { entityListId = value; }
        }

        /// <summary>
        /// Replacing this before FillPoints or ShowEntity changes which points start in the
        /// selected list.
        /// </summary>
        public ArrayList PointFilter
        {
            get { return pointFilter; }
            set { pointFilter = value; }
        }

        #endregion

        public UCSelectPoints()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filling clears and rebuilds the list, so the reordering must come after it; a duplicate
        /// point id in the list makes the dictionary add throw here, outside FillPoints' catch.
        /// </summary>
        public void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            FillPoints(entityNodeInfo);
            sortLstSelectedPoints();
        }


        /// <summary>
        /// Rebuilds the selected list in PointFilter order by mapping each item's point id to its
        /// item. Items whose id is not in PointFilter are dropped, and filter ids with no item are
        /// skipped; e.g. list ids [5, 9] with filter [9, 5, 7] become [9, 5].
        /// </summary>
        private void sortLstSelectedPoints()
        {
            Dictionary<int, ListBoxItem> dic = new Dictionary<int, ListBoxItem>();
            for (int i = 0; i < lstSelectedPoints.Items.Count; i++)
            {
                ListBoxItem item = (ListBoxItem)this.lstSelectedPoints.Items[i];
                SmartComboxItem itemFilter = (SmartComboxItem)item.objectValue;
                if (itemFilter != null)
                {
                    dic.Add(itemFilter.Tag, item);
                }
            }

            // When no item carries a SmartComboxItem, returning here leaves the list untouched
            // instead of clearing it.
            if (dic.Count == 0)
            {
                return;
            }
            lstSelectedPoints.Items.Clear();
            foreach (int currId in PointFilter)
            {
                ListBoxItem found;
                if (dic.TryGetValue(currId, out found))
                {
                    lstSelectedPoints.Items.Add(found);
                }
            }
        }

        /// <summary>
        /// Rebuilds both controls from the SPB file for the given entity. Any exception is shown in
        /// a message box and leaves the tree and list as far as they were filled.
        /// </summary>
        public void FillPoints(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                RootName = entityNodeInfo.entityRow.Name;
                SPBFile = entityNodeInfo.fileNameSPB;
                PartId = entityNodeInfo.entityRow.PartID;
                trvCanSelectPoints.Nodes.Clear();

                // Clear the Selected points first.
                lstSelectedPoints.Items.Clear();

                // Fill Points
                if (string.IsNullOrEmpty(rootName))
                {
                    // A blank entity name would give an unlabeled root, so a fixed label is used;
                    // only the field changes, not the entity row.
                    rootName = @"Root";
                }
                trvCanSelectPoints.Nodes.Clear();
                TreeNode root = new TreeNode(rootName);
                // The -1 tag marks the root; btnLeft_Click relies on it.
                root.Tag = new SmartComboxItem(rootName, rootName, -1);
                trvCanSelectPoints.Nodes.Add(root);



                DataSetModel.ZWPartViewsDataTable dtPartView = Data.Controller.SPBHelper.GetPartViews(spbFile, partId);
                // Stays -1 only when no view table comes back, so the flat branch below runs
                // whenever a table is returned, even an empty one.
                int iCntPartView = -1;

                if (dtPartView != null)
                {
                    iCntPartView = dtPartView.Count;
                }

                // fill in filter
                HashSet<int> hs = new HashSet<int>();
                // The set gives constant-time lookups in the flat branch; the per-view branch
                // below scans pointFilter one element at a time instead.
                foreach (int ids in pointFilter)
                {
                    hs.Add(ids);
                }


                if (iCntPartView >= 0)
                {

                    // Flat layout: every point of the part goes straight under the root, or into
                    // the list if its id is in the filter. Column 1 of a row holds the point id
                    // and column 2 its name.
                    DataSetModel.ZWPartPointsDataTable dtAllPoints = Data.Controller.SPBHelper.GetPartPoints(spbFile, partId);

                    if (dtAllPoints == null)
                    {
                        return;
                    }

                    foreach (System.Data.DataRow dtRow in dtAllPoints)
                    {
                        // The id cell is formatted to text and parsed, so a null or non-numeric
                        // cell throws and ends filling through the catch.
                        int iPointId = int.Parse(string.Format("{0}", dtRow[1]));
                        if (hs.Contains(iPointId))
                        {
                            string pName = string.Format("{0}", dtRow[2]);
                            TreeNode pNode = new TreeNode(pName);
                            pNode.Tag = new SmartComboxItem(pName, pName, iPointId);
                            // The display and value members are set before each add, so the list
                            // shows textValue and yields objectValue whichever path filled it.
                            lstSelectedPoints.DisplayMember = "textValue";
                            lstSelectedPoints.ValueMember = "objectValue";
                            lstSelectedPoints.Items.Add(new ListBoxItem() { textValue = pNode.Text, objectValue = pNode.Tag });
                        }
                        else
                        {
                            string pName = string.Format("{0}", dtRow[2]);
                            TreeNode pNode = new TreeNode(pName);
                            pNode.Tag = new SmartComboxItem(pName, pName, iPointId);
                            trvCanSelectPoints.Nodes[0].Nodes.Add(pNode);

                        }




                    }

                    // Returning keeps the per-view layout below from also running.
                    return;
                }


                // Index of the view node just added under the root; it matches the root's child
                // index because the root has no other children at this point.
                int currentNodeIndex = -1;
                // Total point rows read across all views, checked after the loop.
                int currPointCnt = 0;
                // Fill the  Giving Points.
                foreach (System.Data.DataRow dtPartViewRow in dtPartView)
                {
                    // Fill Views
                    int viewId = int.Parse(string.Format("{0}", dtPartViewRow[1]));
                    // This local hides the viewName field for the rest of the loop.
                    string viewName = string.Format("{0}", dtPartViewRow[2]);
                    TreeNode viewNode = new TreeNode(viewName);
                    // -2 marks a view node, so btnRight_Click will not move it into the list.
                    viewNode.Tag = new SmartComboxItem(viewName, viewName, -2);
                    trvCanSelectPoints.Nodes[0].Nodes.Add(viewNode);
                    currentNodeIndex++;
                    // Points are fetched per view, using the view id read from column 1 of the
                    // view row.
                    DataSetModel.ZWPartPointsDataTable dtPoints = Data.Controller.SPBHelper.GetPartPoints(spbFile, partId, viewId);
                    if (dtPoints != null)
                    {
                        // Fill Points

                        foreach (System.Data.DataRow dtRow in dtPoints)
                        {
                            currPointCnt++;
                            int pointId = int.Parse(string.Format("{0}", dtRow[1]));

                            // With an empty filter every point goes to the tree.
                            if (pointFilter.Count <= 0)
                            {
                                string pName = string.Format("{0}", dtRow[2]);
                                TreeNode pNode = new TreeNode(pName);
                                pNode.Tag = new SmartComboxItem(pName, pName, pointId);
                                trvCanSelectPoints.Nodes[0].Nodes[currentNodeIndex].Nodes.Add(pNode);
                            }
                            else
                            {
                                bool isInFilter = false;
                                foreach (object id in this.pointFilter)
                                {
                                    if (((int)id) == pointId)
                                    {
                                        isInFilter = true;
                                        break;
                                    }
                                }

                                if (!isInFilter)
                                {
                                    string pName = string.Format("{0}", dtRow[2]);
                                    TreeNode pNode = new TreeNode(pName);
                                    pNode.Tag = new SmartComboxItem(pName, pName, pointId);
                                    trvCanSelectPoints.Nodes[0].Nodes[currentNodeIndex].Nodes.Add(pNode);
                                }
                                else
                                {
                                    string pName = string.Format("{0}", dtRow[2]);
                                    TreeNode pNode = new TreeNode(pName);
                                    pNode.Tag = new SmartComboxItem(pName, pName, pointId);
                                    lstSelectedPoints.DisplayMember = "textValue";
                                    lstSelectedPoints.ValueMember = "objectValue";
                                    lstSelectedPoints.Items.Add(new ListBoxItem() { textValue = pNode.Text, objectValue = pNode.Tag });


                                }
                            }
                        }

                    }


                }

                // When the views yielded at most one point row in total, all of the part's points
                // are read again and added directly under the root, with the same filter rule;
                // e.g. one view holding a single point adds that point under the view and again
                // under the root.
                if (currPointCnt <= 1)
                {
                    DataSetModel.ZWPartPointsDataTable dtAllPoints = Data.Controller.SPBHelper.GetPartPoints(spbFile, partId);
                    if (dtAllPoints != null)
                    {
                        foreach (System.Data.DataRow dtRow in dtAllPoints)
                        {
                            int vPointId = int.Parse(string.Format("{0}", dtRow[1]));
                            if (pointFilter.Count <= 0)
                            {
                                string pName = string.Format("{0}", dtRow[2]);
                                TreeNode pNode = new TreeNode(pName);
                                pNode.Tag = new SmartComboxItem(pName, pName, vPointId);
                                trvCanSelectPoints.Nodes[0].Nodes.Add(pNode);
                            }
                            else
                            {
                                bool isInFilter = false;
                                foreach (object id in this.pointFilter)
                                {
                                    if (((int)id) == vPointId)
                                    {
                                        isInFilter = true;
                                        break;
                                    }
                                }

                                if (!isInFilter)
                                {
                                    string pName = string.Format("{0}", dtRow[2]);
                                    TreeNode pNode = new TreeNode(pName);
                                    pNode.Tag = new SmartComboxItem(pName, pName, vPointId);
                                    trvCanSelectPoints.Nodes[0].Nodes.Add(pNode);
                                }
                                else
                                {
                                    string pName = string.Format("{0}", dtRow[2]);
                                    TreeNode pNode = new TreeNode(pName);
                                    pNode.Tag = new SmartComboxItem(pName, pName, vPointId);
                                    lstSelectedPoints.DisplayMember = "textValue";
                                    lstSelectedPoints.ValueMember = "objectValue";
                                    lstSelectedPoints.Items.Add(new ListBoxItem() { textValue = pNode.Text, objectValue = pNode.Tag });


                                }
                            }
                        }

                    }
                }




            }
            catch (System.Exception ex)
            {
                // Shows the full exception text, including the stack trace, instead of rethrowing.
                MessageBox.Show(ex.ToString());
            }
        }



        /// <summary>
        /// Returns the point ids of the list items in their current order, skipping items without a
        /// SmartComboxItem; an item that is not a ListBoxItem makes the cast throw.
        /// </summary>
        public ArrayList GetRefPointId()
        {
            ArrayList pointIds = new ArrayList();
            for (int i = 0; i < lstSelectedPoints.Items.Count; i++)
            {
                SmartComboxItem item = (SmartComboxItem)((ListBoxItem)lstSelectedPoints.Items[i]).objectValue;
                if (item != null)
                {
                    pointIds.Add(item.Tag);
                }
            }
            return pointIds;
        }

        /// <summary>
        /// Moves the selected tree node into the list. Only nodes with a positive tag, which are
        /// points, move; root and view nodes are ignored. The list item keeps the same
        /// SmartComboxItem, so its id survives a later move back.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (trvCanSelectPoints.SelectedNode != null)
            {
                TreeNode itemNode = trvCanSelectPoints.SelectedNode;
                SmartComboxItem sItem = (SmartComboxItem)itemNode.Tag;
                if (sItem.Tag > 0)  //取Point
                {

                    lstSelectedPoints.DisplayMember = "textValue";
                    lstSelectedPoints.ValueMember = "objectValue";
                    lstSelectedPoints.Items.Add(new ListBoxItem() { textValue = itemNode.Text, objectValue = sItem });
                    // TreeNodeCollection.Remove detaches the node from whichever parent holds it,
                    // so this also works for points under a view.
                    trvCanSelectPoints.Nodes.Remove(trvCanSelectPoints.SelectedNode);
                }

            }

        }

        /// <summary>
        /// Moves the selected list item back into the tree. The selected tree node chooses the
        /// target: a point sends it to that point's parent, and a view takes it directly. The root
        /// takes it only when no child's text contains viewName, so parts with views need a view
        /// chosen. With no tree node selected a message is shown; with no list item selected
        /// nothing happens.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = trvCanSelectPoints.SelectedNode;
            if (selectedNode == null)
            {
                MessageBox.Show(Properties.CtrlResources.Message22);
                return;
            }
            SmartComboxItem currSelectedItem = (SmartComboxItem)selectedNode.Tag;
            if (currSelectedItem.Tag > 0)
            {
                // Point
                selectedNode = selectedNode.Parent;
            }
            else if (currSelectedItem.Tag == -1)
            {
                // Entity
                int views = selectedNode.GetNodeCount(false);
                for (int i = 0; i < views; i++)
                {
                    if (selectedNode.Nodes[i].Text.IndexOf(viewName) != -1)
                    {
                        return;
                    }
                }
            }



            if (lstSelectedPoints.Items.Count > 0)
            {
                ListBoxItem xItem = (ListBoxItem)lstSelectedPoints.SelectedItem;
                if (xItem != null)
                {
                    // The new node gets the list item's SmartComboxItem back, keeping its point id
                    // and name.
                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = xItem.textValue;
                    treeNode.Tag = (SmartComboxItem)xItem.objectValue;

                    lstSelectedPoints.Items.Remove(lstSelectedPoints.SelectedItem);
                    selectedNode.Nodes.Add(treeNode);

                }
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveDown();

        }

        public void MoveUp()
        {
            MoveItem(-1);
        }

        public void MoveDown()
        {
            MoveItem(1);
        }

        /// <summary>
        /// Shifts the selected list item by direction positions, -1 up and 1 down, and ignores
        /// moves past either end. Removing and then inserting at newIndex works because newIndex
        /// was checked against the count before removal; e.g. with items [a, b, c] and b selected,
        /// MoveItem(1) removes b and inserts it at 2, giving [a, c, b].
        /// </summary>
        public void MoveItem(int direction)
        {
            if (lstSelectedPoints.SelectedItem == null || lstSelectedPoints.SelectedIndex < 0)
            {
                return; // No selected item - nothing to do
            }
            // Calculate new index using move direction
            int newIndex = this.lstSelectedPoints.SelectedIndex + direction;
            if (newIndex < 0 || newIndex >= lstSelectedPoints.Items.Count)
            {
                return; // Index out of range - nothing to do
            }
            // Held in a local because the item is removed before it is inserted again and
            // reselected.
            object selected = lstSelectedPoints.SelectedItem;

            // Removing removes from the ListBox.
            this.lstSelectedPoints.Items.Remove(selected);

            // Insert the item at the new location.
            this.lstSelectedPoints.Items.Insert(newIndex, selected);

            // Restore selection
            this.lstSelectedPoints.SetSelected(newIndex, true);
        }
    }
}
