/*
 * Shows one part's parameter tree: a root node named after the part, directory nodes built from
 * the rows that SPBHelper.GetParaTree reads from the file, and parameter nodes from the
 * structure-parameter table passed in. Each TreeNode's Tag holds a ParaTreeNodeInfo that marks it
 * as root, directory or parameter and links it to its data row. The context menu adds, deletes and
 * renames directories, and drag and drop moves a directory or parameter into a directory. Each
 * edit changes the row and then writes the whole table back through SPBHelper, and a deletion
 * rebuilds the tree. ShowParaTree must run first, because every handler uses the fields it sets.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
  public partial class UCParaTree : UserControl
  {
    public UCParaTree()
    {
      InitializeComponent();
    }

    string fileNameSPB = string.Empty;
    CalculatorHelper _calculatorHelper = new CalculatorHelper();
    ZWPartSParasTreeDataTable dtParaTree;
    ZWPartsRow m_partRow;
    ZWPartStructureParasDataTable dtStructPara;
    /// <summary>
    /// Set by SetNextID from the loaded tree table and consumed with post-increment when a
    /// directory is added, so each directory added in one session gets a new NodeID and Position
    /// without rereading the table.
    /// </summary>
    int nextID;
    int nextPosition;

    public void ShowParaTree(string fileNameSPB, ZWPartsRow partRow, ZWPartStructureParasDataTable dtStructPara)
    {
      try
      {
        m_partRow = partRow;
        this.fileNameSPB = fileNameSPB;

        this.dtStructPara = dtStructPara;

        // The tree is rebuilt from scratch, which is why deleting a directory can simply call this
        // method again.
        treeView1.Nodes.Clear();

        TreeNode newNode = treeView1.Nodes.Add(partRow.Name);
        newNode.Tag = new ParaTreeNodeInfo();
        newNode.ImageIndex = 3;
        newNode.SelectedImageIndex = 3;

        dtParaTree = SPBHelper.GetParaTree(fileNameSPB, partRow.PartID);

        // Nodes are keyed by NodeID so a second pass can link each child to its father whatever
        // the row order; if two rows share a NodeID, the indexer keeps only the later one.
        System.Collections.Generic.SortedDictionary<int, TreeNode> dicpNode = new System.Collections.Generic.SortedDictionary<int, TreeNode>();

        foreach (ZWPartSParasTreeRow item in dtParaTree)
        {
          TreeNode node = new TreeNode(item.NodeName);
          node.Tag = new ParaTreeNodeInfo(item);
          dicpNode[item.NodeID] = node;
        }

        foreach (var item in dicpNode)
        {
          ZWPartSParasTreeRow row = ((ParaTreeNodeInfo)item.Value.Tag).paraTreeRow;
          // A null or 0 FatherNodeID marks a top-level directory under the root; a father ID with
          // no matching row leaves that node out of the tree.
          if (!row.IsFatherNodeIDNull() && row.FatherNodeID != 0)
          {
            TreeNode fatherNode;
            if (dicpNode.TryGetValue(row.FatherNodeID, out fatherNode))
            {
              fatherNode.Nodes.Add(item.Value);
            }
          }
          else
          {
            TreeNode node = item.Value;
            node.ImageIndex = 1;
            node.SelectedImageIndex = 2;
            newNode.Nodes.Add(item.Value);
          }
        }

        // A parameter goes under the directory whose NodeID equals its own NodeID; a null or 0
        // NodeID, or one with no matching directory, places it under the root.
        foreach (ZWPartStructureParasRow item in dtStructPara)
        {
          TreeNode node = new TreeNode(item.Name);
          node.Tag = new ParaTreeNodeInfo(item);
          if (!item.IsNodeIDNull() && item.NodeID != 0)
          {
            TreeNode fatherNode;
            if (dicpNode.TryGetValue(item.NodeID, out fatherNode))
            {
              fatherNode.Nodes.Add(node);
            }
            else
            {
              newNode.Nodes.Add(node);
            }
          }
          else
          {
            newNode.Nodes.Add(node);
          }
        }

        newNode.Expand();
        // Counters are computed only after the tree table has been loaded from the file.
        SetNextID();

        this.treeView1.Click += new System.EventHandler(this.treeView1_Click);
        this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
    }

    /// <summary>
    /// Selecting the node under the cursor makes the context menu and the menu handlers act on the
    /// clicked node; a click on empty space sets the selection to null.
    /// </summary>
    private void treeView1_MouseDown(object sender, MouseEventArgs e)
    {
      if (sender is TreeView)
      {
        treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
      }
    }

    /// <summary>
    /// Restores the icons for the root (3) and for directories (1 when closed, 2 when selected).
    /// </summary>
    private void treeView1_Click(object sender, EventArgs e)
    {
      TreeNode node = treeView1.SelectedNode;
      if (node == null)
      {
        return;
      }
      ParaTreeNodeInfo info = (ParaTreeNodeInfo)treeView1.SelectedNode.Tag;
      if (info.nodeType == ParaTreeNodeType.Root)
      {
        node.ImageIndex = 3;
        node.SelectedImageIndex = 3;
        return;
      }
      else if (info.nodeType == ParaTreeNodeType.Dir)
      {
        node.ImageIndex = 1;
        node.SelectedImageIndex = 2;
        return;
      }
    }

    void SetNextID()
    {
      // nextID follows the NodeID column and nextPosition follows the Position column of the same
      // table.
      nextID = CommonHelper.ComputeNext(dtParaTree, "NodeID");
      nextPosition = CommonHelper.ComputeNext(dtParaTree, "[Position]");
    }

    private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
    {
      TreeNode node = e.Item as TreeNode;
      // The root node cannot be dragged.
      if (((ParaTreeNodeInfo)node.Tag).nodeType == ParaTreeNodeType.Root)
      {
        return;
      }
      treeView1.DoDragDrop(node, DragDropEffects.Move);
    }

    /// <summary>
    /// Shows the move cursor only when the target is a directory, the data is a TreeNode, and
    /// CommonHelper.IsDropChild does not reject the source and target pair; otherwise Effect stays
    /// None.
    /// </summary>
    private void treeView1_DragOver(object sender, DragEventArgs e)
    {
      TreeNode target = CommonHelper.GetTargetNode(treeView1, e.X, e.Y);
      // allow drop?
      e.Effect = DragDropEffects.None;

      // end if no target node
      if (target == null)
      {
        return;
      }

      // object dropped can be coerced to TreeNode?
      if (!e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
      {
        return;
      }

      if (((ParaTreeNodeInfo)target.Tag).nodeType != ParaTreeNodeType.Dir)
      {
        return;
      }

      // dropping onto itself?
      if (CommonHelper.IsDropChild(CommonHelper.GetDragSourceNode(e), target))
      {
        return;
      }
      //ok, we can be dropped!
      e.Effect = DragDropEffects.Move;
    }

    private void treeView1_DragDrop(object sender, DragEventArgs e)
    {
      // This runs only after DragOver allowed the move, so the target is a directory, and the
      // source has a parent because the root cannot be dragged.
      TreeNode source = CommonHelper.GetDragSourceNode(e);
      TreeNode target = CommonHelper.GetTargetNode(treeView1, e.X, e.Y);

      ParaTreeNodeInfo sourceInfo = source.Tag as ParaTreeNodeInfo;
      ParaTreeNodeInfo targetInfo = target.Tag as ParaTreeNodeInfo;
      // The data row is updated and saved first, then the node is moved in the view.
      UpdateData(sourceInfo, targetInfo);
      source.Parent.Nodes.Remove(source);
      target.Nodes.Add(source);
    }
    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="sourceInfo"></param>
    /// <param name="targetInfo"></param>
    private void UpdateData(ParaTreeNodeInfo sourceInfo, ParaTreeNodeInfo targetInfo)
    {
      try
      {
        // 0 is the parent value for the top level, so a root target keeps 0 and a directory target
        // supplies its NodeID; dropping a parameter on directory 5, for example, sets its NodeID
        // to 5 and saves the structure-parameter table.
        int newParentID = 0;
        switch (targetInfo.nodeType)
        {
          case ParaTreeNodeType.Root:
            break;
          case ParaTreeNodeType.Dir:
            newParentID = targetInfo.paraTreeRow.NodeID;
            break;
          case ParaTreeNodeType.Para:
            break;
        }
        switch (sourceInfo.nodeType)
        {
          case ParaTreeNodeType.Root:
            break;
          case ParaTreeNodeType.Dir:
            sourceInfo.paraTreeRow.FatherNodeID = newParentID;
            SPBHelper.UpdateParaTree(fileNameSPB, dtParaTree);
            break;
          case ParaTreeNodeType.Para:
            sourceInfo.structParaRow.NodeID = newParentID;
            SPBHelper.UpdateStructureParas(fileNameSPB, dtStructPara);
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
    }
    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
      // Cancel starts as true so the menu opens only for root and directory nodes; its items are
      // rebuilt on each opening: Add for the root, and Add, Delete and Rename for a directory.
      e.Cancel = true;
      TreeNode newNode = treeView1.SelectedNode;
      if (newNode == null)
      {
        return;
      }
      ParaTreeNodeInfo info = newNode.Tag as ParaTreeNodeInfo;
      this.contextMenuStrip1.Items.Clear();
      switch (info.nodeType)
      {
        case ParaTreeNodeType.Root:
          this.contextMenuStrip1.Items.Add(ToolStripMenuItemAddDir);
          e.Cancel = false;
          break;
        case ParaTreeNodeType.Dir:
          this.contextMenuStrip1.Items.Add(ToolStripMenuItemAddDir);
          this.contextMenuStrip1.Items.Add(ToolStripMenuItemDeleteDir);
          this.contextMenuStrip1.Items.Add(ToolStripMenuItemRenameDir);
          e.Cancel = false;
          break;
        case ParaTreeNodeType.Para:
          break;
      }
    }

    //添加子目录
    private void ToolStripMenuItemAddDir_Click(object sender, EventArgs e)
    {
      try
      {
        ZWPartSParasTreeRow row = dtParaTree.NewZWPartSParasTreeRow();
        // Example: with nextID 7 the row gets NodeID 7, a name made of the resource text followed
        // by 7, and nextID becomes 8.
        row.NodeID = nextID++;
        row.NodeName = string.Format(Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.String125 + "{0}", row.NodeID);
        row.Position = nextPosition++;
        row.PartID = m_partRow.PartID;
        ParaTreeNodeInfo info = ((ParaTreeNodeInfo)treeView1.SelectedNode.Tag);
        switch (info.nodeType)
        {
          case ParaTreeNodeType.Root:
            row.FatherNodeID = 0;
            break;
          case ParaTreeNodeType.Dir:
            row.FatherNodeID = info.paraTreeRow.NodeID;
            break;
          case ParaTreeNodeType.Para:
            break;
        }
        // The row is added and the table saved before the node is shown, so a failed save shows
        // the error and adds no node.
        dtParaTree.AddZWPartSParasTreeRow(row);
        SPBHelper.UpdateParaTree(fileNameSPB, dtParaTree);
        TreeNode newNode = new TreeNode(row.NodeName);
        newNode.Tag = new ParaTreeNodeInfo(row);
        newNode.ImageIndex = 1;
        newNode.SelectedImageIndex = 2;
        InsertDirNode(newNode);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
    }

    /// <summary>
    /// Puts the new directory after the existing directory children and before the first parameter,
    /// matching the order ShowParaTree builds; for children [DirA, DirB, ParaX] the index is 2.
    /// </summary>
    private void InsertDirNode(TreeNode newNode)
    {
      int index = 0;
      foreach (TreeNode node in treeView1.SelectedNode.Nodes)
      {
        if (((ParaTreeNodeInfo)node.Tag).nodeType == ParaTreeNodeType.Para)
        {
          break;
        }
        index = node.Index + 1;
      }
      treeView1.SelectedNode.Nodes.Insert(index, newNode);
    }

    //删除目录
    private void ToolStripMenuItemDeleteDir_Click(object sender, EventArgs e)
    {
      try
      {
        ParaTreeNodeInfo info = ((ParaTreeNodeInfo)treeView1.SelectedNode.Tag);
        if (info.nodeType != ParaTreeNodeType.Dir)
        {
          return;
        }
        // After the deletion the whole tree is reloaded from the file, so the view shows whatever
        // the deletion changed.
        SPBHelper.DeleteParaTreeNode(fileNameSPB, info.paraTreeRow);
        ShowParaTree(fileNameSPB, m_partRow, dtStructPara);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
    }

    //修改目录名称
    private void ToolStripMenuItemRenameDir_Click(object sender, EventArgs e)
    {
      TreeNode node = treeView1.SelectedNode;
      // Label editing is switched on only for this rename; AfterLabelEdit switches it off again.
      treeView1.LabelEdit = true;
      if (!node.IsEditing)
      {
        node.BeginEdit();
      }
    }

    //treeView1节点成功被编辑后触发该事件
    private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      // Label is null when the edit is cancelled, and then nothing is saved; otherwise the new
      // name goes into the directory row and the tree table is written back.
      treeView1.LabelEdit = false;
      try
      {
        if (e.Label == null)
        {
          return;
        }
        ((ParaTreeNodeInfo)e.Node.Tag).paraTreeRow.NodeName = e.Label;
        SPBHelper.UpdateParaTree(fileNameSPB, dtParaTree);
        return;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
    }

  }

  /// <summary>
  /// The constructor used decides nodeType: none for the root, a tree row for a directory, and a
  /// structure-parameter row for a parameter. Only the matching row field is set, and the root has
  /// neither.
  /// </summary>
  public class ParaTreeNodeInfo
  {
    public ParaTreeNodeType nodeType;
    public ZWPartSParasTreeRow paraTreeRow;
    public ZWPartStructureParasRow structParaRow;
    public ParaTreeNodeInfo()
    {
      nodeType = ParaTreeNodeType.Root;
    }
    public ParaTreeNodeInfo(ZWPartSParasTreeRow paraTreeRow)
    {
      this.paraTreeRow = paraTreeRow;
      nodeType = ParaTreeNodeType.Dir;
    }
    public ParaTreeNodeInfo(ZWPartStructureParasRow structParaRow)
    {
      this.structParaRow = structParaRow;
      nodeType = ParaTreeNodeType.Para;
    }
  }
}
