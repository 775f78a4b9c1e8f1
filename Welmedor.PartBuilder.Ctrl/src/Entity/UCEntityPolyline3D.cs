/*
 * Edits one 3D polyline entity of a part held in an SPB file, reading and writing it through
 * SPBHelper. ShowEntity loads the polyline row into the type combo box and the closed check box.
 * It then splits the part's points into two lists: points not in the polyline's point list, and
 * points in it, kept in the list's row order. The arrow buttons move points between the lists and
 * reorder the chosen ones. OnSaveEntity or SaveEntity then checks that at least one point is
 * chosen, updates the row and rebuilds the stored point list. Saving relies on the
 * entityTreeNodeInfo stored by ShowEntity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public class UCEntityPolyline3D : UCEntityBase
    {

        /// <summary>
        /// Set by ShowEntity. baseSaveEntity reads the SPB file name and the part and entity IDs
        /// from it. SaveEntity returns early while it is null, so that path saves nothing before
        /// the first ShowEntity.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;

        /// <summary>
        /// The values 0 to 2 match the order of the three items the constructor adds to cboType.
        /// The combo's SelectedIndex is what gets stored as PlineType.
        /// </summary>
        public enum enum3dPolyline
        {
            k3dSimplePoly = 0,
            k3dQuadSplinePoly = 1,
            k3dCubicSplinePoly = 2
        }

        /// <summary>
        /// Holds the polyline row of the entity on show. Both loading and saving act only when it
        /// has exactly one row.
        /// </summary>
        private ZWEnt_3dPolylineDataTable dt3dPolyline = new ZWEnt_3dPolylineDataTable();
        public ZWEnt_3dPolylineDataTable Dt3dPolyline
        {
            get { return this.dt3dPolyline; }
            set { this.dt3dPolyline = value; }
        }

        public UCEntityPolyline3D()
        {
            this.InitializeComponent();

            // Item order fixes the stored type: index 0, 1 and 2 are written as PlineType 0, 1 and
            // 2. Index 0 matches the PlineType 0 that OnAddEntity writes.
            this.cboType.Items.Add(Properties.CtrlResources.String109);
            this.cboType.Items.Add(Properties.CtrlResources.String111);
            this.cboType.Items.Add(Properties.CtrlResources.String112);
            this.cboType.SelectedIndex = 0;
        }

        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                this.entityTreeNodeInfo = entityNodeInfo;

                int plineId = -1;
                // The table is replaced. When it does not hold exactly one row, the type and
                // closed controls keep their earlier values and plineId stays -1, which is then
                // passed to GetPartPointsList.
                this.Dt3dPolyline = SPBHelper.GetEntity3dPolyline(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                if (this.Dt3dPolyline.Rows.Count == 1)
                {
                    foreach (DataRow dr in this.Dt3dPolyline)
                    {
                        // Columns are read by position: 2 is the type, 3 the point list ID and 4
                        // the closed flag. A DBNull formats as an empty string, so int.Parse
                        // throws and the catch below shows the error.
                        plineId = int.Parse(string.Format("{0}", dr[3]));
                        int type = int.Parse(string.Format("{0}", dr[2]));
                        int isClosed = int.Parse(string.Format("{0}", dr[4]));

                        // The stored type is used directly as the index. A value outside 0 to 2
                        // makes the setter throw ArgumentOutOfRangeException, which the catch
                        // below shows.
                        this.cboType.SelectedIndex = type;

                        // Only 0 and 1 change the check box. Any other value leaves it as the
                        // previous entity set it.
                        if (isClosed == 0)
                        {
                            this.chkClosed.Checked = false;
                        }
                        else if (isClosed == 1)
                        {
                            this.chkClosed.Checked = true;
                        }
                    }
                    this.Dt3dPolyline = this.Dt3dPolyline;
                }

                // An early return here or below leaves both lists as they were for the previous
                // entity.
                ZWPartPointsDataTable dtPartPoints = SPBHelper.GetPartPoints(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                if (dtPartPoints == null)
                {
                    return;
                }

                ZWPartPointIdListDataTable dtPointList = SPBHelper.GetPartPointsList(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID, plineId);
                if (dtPointList == null)
                {
                    return;
                }

                // i counts every row of dtPartPoints, including skipped ones. Each item therefore
                // carries its row index in the part's point table. For example, if rows 0 and 1
                // are already in the list, the first available item gets 2.
                int i = -1;
                this.lstCanSelectPoints.Items.Clear();
                // Each part point (column 1 is its ID, column 2 its name) is compared with every
                // list entry (column 3 is the point ID). The cost is points times entries.
                foreach (DataRow r in dtPartPoints)
                {
                    i++;
                    int pointid = int.Parse(string.Format("{0}", r[1]));
                    bool isin = false;
                    foreach (DataRow rlist in dtPointList)
                    {
                        int pid = int.Parse(string.Format("{0}", rlist[3]));
                        if (pointid == pid)
                        {
                            isin = true;
                            break;
                        }
                    }

                    if (!isin)
                    {
                        SmartComboxItem cbi = new SmartComboxItem(string.Format("{0}", r[2]), string.Format("{0}", r[1]), i);
                        this.lstCanSelectPoints.Items.Add(cbi);
                    }
                }
                // Items show their Name. baseSaveEntity later reads each item's Id back to get the
                // point ID it writes.
                this.lstCanSelectPoints.DisplayMember = "Name";
                this.lstCanSelectPoints.ValueMember = "Id";

                // Second pass, in dtPointList's row order, which becomes the display and save
                // order. Here i is the entry's index in the point list. Entries whose point ID
                // matches no part point get no item, so the next save does not write them.
                i = -1;
                this.lstSelectedPoints.Items.Clear();
                foreach (DataRow rlist in dtPointList)
                {
                    i++;
                    int pid = int.Parse(string.Format("{0}", rlist[3]));
                    foreach (DataRow r in dtPartPoints)
                    {
                        int pointid = int.Parse(string.Format("{0}", r[1]));
                        if (pid == pointid)
                        {
                            SmartComboxItem cbi = new SmartComboxItem(string.Format("{0}", r[2]), string.Format("{0}", r[1]), i);
                            this.lstSelectedPoints.Items.Add(cbi);
                            break;
                        }
                    }
                }
                this.lstSelectedPoints.DisplayMember = "Name";
                this.lstSelectedPoints.ValueMember = "Id";
            }
            catch (Exception ex)
            {
                // The exception text is shown and not rethrown. The caller returns normally, and
                // the lists may be only partly filled.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the table, then writes one default row: type 0, point list ID 0, not closed.
        /// entityTreeNodeInfo is not changed here.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                this.Dt3dPolyline.Clear();
                ZWEnt_3dPolylineRow dr = Dt3dPolyline.NewZWEnt_3dPolylineRow();
                dr.PartID = e.entityRow.PartID;
                dr.EntityID = e.entityRow.EntityID;
                dr.PlineType = 0;
                dr.PointListID = 0;
                dr.isClosed = 0;
                this.Dt3dPolyline.AddZWEnt_3dPolylineRow(dr);
                SPBHelper.Update3dPolyline(e.fileNameSPB, this.Dt3dPolyline);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the polyline row and its point list from the file. It then empties the table, so
        /// a later save sees zero rows and writes nothing.
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);
                SPBHelper.Delete3dPolyline(e.fileNameSPB, e.entityRow);
                SPBHelper.DeletePartPointsList(e.fileNameSPB, e.entityRow);
                this.Dt3dPolyline.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The base handler runs first. A failed check shows a message and returns before anything
        /// is written.
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                if (this.Dt3dPolyline == null)
                {
                    return;
                }

                if (!this.baseCheck())
                {
                    return;
                }

                this.baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Save without event args. It needs entityTreeNodeInfo set by an earlier ShowEntity, and
        /// any exception is shown in a message box.
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                if (this.entityTreeNodeInfo == null || this.entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                if (this.Dt3dPolyline == null)
                {
                    return;
                }

                if (!this.baseCheck())
                {
                    return;
                }

                this.baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The one rule here is that at least one point must be in the selected list.
        /// </summary>
        private bool baseCheck()
        {
            if (this.lstSelectedPoints.Items.Count < 1)
            {
                MessageBox.Show(Properties.CtrlResources.StringEntityError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rewrites the point list in full: delete all entries, then insert one row per selected
        /// point. Position is 1-based in display order. For example, three points give positions 1,
        /// 2, 3. Afterwards the in-memory table keeps its row, so a second save without ShowEntity
        /// writes the new edits.
        /// </summary>
        private void baseSaveEntity()
        {
            if (this.Dt3dPolyline.Rows.Count == 1)
            {
                // The trailing break makes the loop body run once, for the single row.
                foreach (ZWEnt_3dPolylineRow dr in this.Dt3dPolyline)
                {
                    dr.PlineType = this.cboType.SelectedIndex;
                    if (!this.chkClosed.Checked)
                    {
                        dr.isClosed = 0;
                    }
                    else if (this.chkClosed.Checked)
                    {
                        dr.isClosed = 1;
                    }
                    // Order of writes: the row first, then the old point list is deleted, then one
                    // entry is inserted per point. If an insert throws, the entries written so far
                    // stay in the file and the caller's catch shows the error.
                    SPBHelper.UpdateEntity3dPolylineInfo(this.entityTreeNodeInfo.fileNameSPB, dr);
                    SPBHelper.DeletePartPointsList(this.entityTreeNodeInfo.fileNameSPB, this.entityTreeNodeInfo.entityRow);

                    int partid = this.entityTreeNodeInfo.entityRow.PartID;
                    int entityid = this.entityTreeNodeInfo.entityRow.EntityID;

                    for (int i = 0; i < this.lstSelectedPoints.Items.Count; i++)
                    {
                        SmartComboxItem cbi = (SmartComboxItem)this.lstSelectedPoints.Items[i];
                        // A new one-row table is built for each point, so UpdatePartPointsList is
                        // called once per point. Three points give three calls.
                        ZWPartPointIdListDataTable dtPointList = new ZWPartPointIdListDataTable();
                        ZWPartPointIdListRow drList = dtPointList.NewZWPartPointIdListRow();

                        drList.PartID = this.entityTreeNodeInfo.entityRow.PartID;
                        drList.EntityID = this.entityTreeNodeInfo.entityRow.EntityID;
                        // Reuses the point list ID of the row as loaded by ShowEntity or created
                        // by OnAddEntity.
                        drList.PointListID = dr.PointListID;
                        drList.PointID = int.Parse(cbi.Id);
                        drList.Position = i + 1;

                        dtPointList.AddZWPartPointIdListRow(drList);

                        SPBHelper.UpdatePartPointsList(this.entityTreeNodeInfo.fileNameSPB, dtPointList);
                    }
                    
                    break;
                }
                this.Dt3dPolyline.AcceptChanges();
            }
        }

        /// <summary>
        /// Moves only the lowest-index selected item per click, because of the break, and appends
        /// it to the end of the selected list. With nothing selected, nothing happens.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.lstCanSelectPoints.Items.Count; i++)
            {
                object v = this.lstCanSelectPoints.Items[i];
                if (this.lstCanSelectPoints.SelectedIndices.Contains(i))
                {
                    this.lstCanSelectPoints.Items.RemoveAt(i);
                    this.lstSelectedPoints.Items.Add(v);
                    break;
                }
            }
        }

        /// <summary>
        /// Mirrors btnRight_Click. The point goes to the end of the available list, not back to its
        /// first place.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.lstSelectedPoints.Items.Count; i++)
            {
                object v = this.lstSelectedPoints.Items[i];
                if (this.lstSelectedPoints.SelectedIndices.Contains(i))
                {
                    this.lstSelectedPoints.Items.RemoveAt(i);
                    this.lstCanSelectPoints.Items.Add(v);
                    break;
                }
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            this.MoveUp();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            this.MoveDown();
        }

        /// <summary>
        /// Public, so callers can reorder without the buttons. Up means toward index 0.
        /// </summary>
        public void MoveUp()
        {
            this.MoveItem(-1);
        }

        public void MoveDown()
        {
            this.MoveItem(+1);
        }

        /// <summary>
        /// Moves the selected point one place within lstSelectedPoints. Remove runs before Insert,
        /// so newIndex counts positions in the list without the item, and the move acts as a swap
        /// with the neighbour. For example, with a,b,c,d and c at 2, moving down gives newIndex 3;
        /// removing c leaves a,b,d, and inserting at 3 gives a,b,d,c.
        /// </summary>
        public void MoveItem(int direction)
        {
            if (this.lstSelectedPoints.SelectedItem == null || this.lstSelectedPoints.SelectedIndex < 0)
            {
                return; // No selected item - nothing to do
            }
                
            // Calculate new index using move direction
            int newIndex = this.lstSelectedPoints.SelectedIndex + direction;
                
            // With four items, moving down from index 3 gives 4, which is not below Count, so the
            // call does nothing.
            if (newIndex < 0 || newIndex >= this.lstSelectedPoints.Items.Count)
            {
                return; // Index out of range - nothing to do
            }
                
            object selected = this.lstSelectedPoints.SelectedItem;
                
            this.lstSelectedPoints.Items.Remove(selected);
            this.lstSelectedPoints.Items.Insert(newIndex, selected);
            // Selecting the item again lets repeated clicks keep moving the same point.
            this.lstSelectedPoints.SetSelected(newIndex, true);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the disposing path and only when not null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityPolyline3D));
            this.chkClosed = new System.Windows.Forms.CheckBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.grpButton = new System.Windows.Forms.GroupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.lstSelectedPoints = new System.Windows.Forms.ListBox();
            this.lstCanSelectPoints = new System.Windows.Forms.ListBox();
            this.grpButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkClosed
            // 
            resources.ApplyResources(this.chkClosed, "chkClosed");
            this.chkClosed.Name = "chkClosed";
            this.chkClosed.UseVisualStyleBackColor = true;
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // cboType
            // 
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Name = "cboType";
            // 
            // grpButton
            // 
            resources.ApplyResources(this.grpButton, "grpButton");
            this.grpButton.Controls.Add(this.btnDown);
            this.grpButton.Controls.Add(this.btnUp);
            this.grpButton.Controls.Add(this.btnLeft);
            this.grpButton.Controls.Add(this.btnRight);
            this.grpButton.Name = "grpButton";
            this.grpButton.TabStop = false;
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.Name = "btnRight";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lstSelectedPoints
            // 
            resources.ApplyResources(this.lstSelectedPoints, "lstSelectedPoints");
            this.lstSelectedPoints.FormattingEnabled = true;
            this.lstSelectedPoints.Name = "lstSelectedPoints";
            // 
            // lstCanSelectPoints
            // 
            resources.ApplyResources(this.lstCanSelectPoints, "lstCanSelectPoints");
            this.lstCanSelectPoints.FormattingEnabled = true;
            this.lstCanSelectPoints.Name = "lstCanSelectPoints";
            // 
            // UCEntityPolyline3D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkClosed);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.lstSelectedPoints);
            this.Controls.Add(this.lstCanSelectPoints);
            this.Name = "UCEntityPolyline3D";
            this.grpButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox grpButton;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        /// <summary>
        /// Its item order is the Position order written by baseSaveEntity.
        /// </summary>
        private System.Windows.Forms.ListBox lstSelectedPoints;
        /// <summary>
        /// Part points that are not in the polyline's point list.
        /// </summary>
        private System.Windows.Forms.ListBox lstCanSelectPoints;
        private System.Windows.Forms.CheckBox chkClosed;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// A DropDownList, so its SelectedIndex stays among the three items added in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.ComboBox cboType;
        #endregion
    }
}
