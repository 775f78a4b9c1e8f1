/*
 * Edits one 2D polyline entity of a part: a single header row (line type, constant width, closed
 * flag, point list ID) plus an ordered list of the part's key points. ShowEntity loads the header
 * into the combo boxes and check box, then splits the part's points between an "available" list
 * and an ordered "selected" list; the four buttons move points between the lists and reorder the
 * selected ones. Saving writes the header, deletes the stored point list and rewrites it from the
 * selected list in display order, then reloads the header table. Saving reads the entity info that
 * ShowEntity stores, so a save relies on an earlier ShowEntity call. Adding creates a zeroed
 * header row, and deleting removes both the header and the point list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCEntityPolyline2D : UCEntityBase
    {
        /// <summary>
        /// Set by ShowEntity and read by SaveEntity and baseSaveEntity to find the file, part and
        /// entity to write.
        /// </summary>
        EntityTreeNodeInfo entityTreeNodeInfo;
        /// <summary>
        /// Holds the header rows of the entity being shown; ShowEntity replaces it, and so does
        /// each successful save when it reloads from the file.
        /// </summary>
        private ZWEnt_2dPolylineDataTable dt2dPolyline = new ZWEnt_2dPolylineDataTable();

        /// <summary>
        /// 图元2D 多段线
        /// </summary>
        public UCEntityPolyline2D()
        {
            // Width presets are built with the current culture's ToString, the same culture that
            // double.Parse uses when saving, so a preset such as 0.5 parses back to the same
            // value.
            InitializeComponent();
            cboFixedWidth.Items.Add("0");
            cboFixedWidth.Items.Add((0.1).ToString());
            cboFixedWidth.Items.Add((0.5).ToString());
            cboFixedWidth.Items.Add("1");
            // Index 0 is the "0" preset, which stays as the width until ShowEntity loads a stored
            // value.
            cboFixedWidth.SelectedIndex = 0;

            // Four type entries; the chosen index is stored as PlineType, so stored types 0 to 3
            // map directly onto these items.
            this.cboType.Items.Add(Properties.CtrlResources.String109);
            this.cboType.Items.Add(Properties.CtrlResources.String110);
            this.cboType.Items.Add(Properties.CtrlResources.String111);
            this.cboType.Items.Add(Properties.CtrlResources.String112);
            this.cboType.SelectedIndex = 0;
        }

        /// <summary>
        /// The setter swaps in a new table reference; the save methods return early if it is null.
        /// </summary>
        public ZWEnt_2dPolylineDataTable Dt2dPolyline
        {
            get { return dt2dPolyline; }
            set { dt2dPolyline = value; }
        }

        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;
                // Stays -1 unless exactly one header row is found; that value is then passed as
                // the list ID when fetching the point list.
                int pointListId = -1;
                Dt2dPolyline = SPBHelper.GetEntity2dPolyline(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);

                // With zero rows or more than one, the controls keep their previous values and the
                // point list is fetched with ID -1.
                if (Dt2dPolyline.Rows.Count == 1)
                {
                    foreach (ZWEnt_2dPolylineRow dr in Dt2dPolyline)
                    {
                        // Columns are read by position: 2 is the type, 3 the point list ID, 4 the
                        // width and 5 the closed flag.
                        double constantWidth = double.Parse(string.Format("{0}", dr[4]));
                        int myType = int.Parse(string.Format("{0}", dr[2]));
                        int isClosed = int.Parse(string.Format("{0}", dr[5]));
                        pointListId = int.Parse(string.Format("{0}", dr[3]));

                        //设定组合箱
                        cboFixedWidth.Text = string.Format("{0}", constantWidth);
                        // A stored type outside 0 to 3 makes WinForms throw
                        // ArgumentOutOfRangeException, which the catch below shows in a message
                        // box.
                        cboType.SelectedIndex = myType;
                        // Only 0 and 1 change the check box; any other stored value leaves it as
                        // it was.
                        if (isClosed == 0)
                        {
                            chkClosed.Checked = false;
                        }
                        else if (isClosed == 1)
                        {
                            chkClosed.Checked = true;
                        }                        
                    }
                    Dt2dPolyline = Dt2dPolyline;
                }
                //判断此图元是否已存在图元关键点表
                //绘制图元1 基点列表。数据为图元的基点
                ZWPartPointsDataTable dtPoints = SPBHelper.GetPartPoints(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                // Returning here, or at the next check, leaves both point lists showing whatever
                // the previous entity left in them, because they are cleared only further down.
                if (dtPoints == null)
                {
                    return;
                }
                //绘制图元2 有序列表。数据为图元表的选定列表
                //列表中没有数据时，返回0行
                ZWPartPointIdListDataTable dtPointIdList = SPBHelper.GetPartPointsList(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID, pointListId);
                if (dtPointIdList == null)
                {
                    return;
                }

                int index;

                //绘制左侧可选择的关键点列表。
                //初始化index
                index = -1;
                //清除Item
                lstCanSelectPoints.Items.Clear();
                //将所有关键点放置于左侧作为默认项
                foreach (ZWPartPointsRow pointsRow in dtPoints)
                {
                    // index counts every part point, including the ones skipped below, so each
                    // item keeps its row position in dtPoints rather than its position in this
                    // list.
                    index = index + 1;//索引+1 for循环外初始化为-1
                    int pointID = int.Parse(string.Format("{0}", pointsRow[1]));
                    bool isExisted = false;
                    // Linear search, so building the list costs points × list entries comparisons;
                    // column 1 of a point row and column 3 of a list row both hold the point ID
                    // being matched.
                    foreach(ZWPartPointIdListRow pointIdRow in dtPointIdList)
                    {
                        int pointIDLst = int.Parse(string.Format("{0}", pointIdRow[3]));
                        if(pointID == pointIDLst)
                        {
                            isExisted = true;//判断是否在列表中
                            break;
                        }
                    }
                    if (!isExisted)
                    {
                        // Only points not already in the stored list are shown here, so one point
                        // never appears in both lists.
                        SmartComboxItem item = new SmartComboxItem(string.Format("{0}", pointsRow[2]), string.Format("{0}", pointsRow[1]), index);
                        lstCanSelectPoints.Items.Add(item);
                    }
                }

                lstCanSelectPoints.DisplayMember = "Name";
                lstCanSelectPoints.ValueMember = "Id";

                //初始化index
                index = -1;
                lstSelectedPoints.Items.Clear();
                //表里有关键点ID列表。默认的左侧备选列表，需要将列表里指定的点移动到右侧列表
                foreach (ZWPartPointIdListRow pointIdListRow in dtPointIdList)
                {
                    // Here index is the row position in dtPointIdList, so the selected list keeps
                    // the stored order; a stored ID with no matching part point is skipped, and
                    // the index still advances.
                    index = index + 1;//索引+1 for循环外初始化为-1
                    int pointID = int.Parse(string.Format("{0}", pointIdListRow[3]));
                    foreach (ZWPartPointsRow pointsRow in dtPoints)
                    {
                        int poinstRowID = int.Parse(string.Format("{0}", pointsRow[1]));
                        if (pointID == poinstRowID)
                        {
                            SmartComboxItem item = new SmartComboxItem(string.Format("{0}", pointsRow[2]), string.Format("{0}", pointsRow[1]), index);
                            lstSelectedPoints.Items.Add(item);
                            break;//已添加一行，结束本次for语句
                        }
                    }
                }
                lstSelectedPoints.DisplayMember = "Name";
                lstSelectedPoints.ValueMember = "Id";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 新增图元
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // The table is cleared first, so only the new default row is written: type 0, list
                // ID 0, width 0, open.
                base.OnAddEntity(sender, e);
                Dt2dPolyline.Clear();
                ZWEnt_2dPolylineRow row = Dt2dPolyline.NewZWEnt_2dPolylineRow();//新建行
                row.PartID = e.entityRow.PartID;
                row.EntityID = e.entityRow.EntityID;
                row.PlineType = 0;
                row.PointListID = 0;
                row.ConstantWidth = 0;
                row.isClosed = 0;
                Dt2dPolyline.AddZWEnt_2dPolylineRow(row);
                SPBHelper.Update2dPolyline(e.fileNameSPB, dt2dPolyline);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 删除图元
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                // The header and the point list are deleted in two separate helper calls, and the
                // local table is then emptied so a later save finds no row to write.
                base.OnDeleteEntity(sender, e);
                SPBHelper.Delete2dPolyline(e.fileNameSPB, e.entityRow);
                SPBHelper.DeletePartPointsList(e.fileNameSPB, e.entityRow);
                Dt2dPolyline.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存图元
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);
                // The null table check runs before validation, so no message appears when there is
                // no table.
                if(this.Dt2dPolyline == null)
                {
                    return;
                }
                // On a failed check baseCheck has already shown the error message, so this only
                // stops the save.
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
        /// Variant of OnSaveEntity without event args: it does nothing when no entity is shown, and
        /// any exception is shown in a message box.
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                if (this.Dt2dPolyline == null)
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
        /// 检查数据格式是否有误
        /// </summary>
        /// <returns></returns>
        private bool baseCheck()
        {
            // A polyline needs at least one selected point; with an empty list nothing is written.
            if (lstSelectedPoints.Items.Count < 1)
            {
                MessageBox.Show(Properties.CtrlResources.StringEntityError);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void baseSaveEntity()
        {
            //删除修改
            if (this.Dt2dPolyline.Rows.Count == 1)
            {
                // Only the single row is processed; the break at the end of the body stops the
                // loop after the first pass.
                foreach (ZWEnt_2dPolylineRow dr in Dt2dPolyline)
                {
                    // double.Parse throws on text that is not a number, because cboFixedWidth can
                    // be edited freely. The caller's catch then shows the exception after nothing
                    // of this row has been written.
                    dr.ConstantWidth = double.Parse(cboFixedWidth.Text);
                    // PlineType is stored as the combo index (0 to 3), and isClosed as 0 or 1 from
                    // the check box.
                    dr.PlineType = cboType.SelectedIndex;
                    if (!chkClosed.Checked)
                    {
                        dr.isClosed = 0;
                    }
                    else if (chkClosed.Checked)
                    {
                        dr.isClosed = 1;
                    }

                    //将界面修改更新到数据库
                    SPBHelper.UpdateEntity2dPolylineInfo(entityTreeNodeInfo.fileNameSPB, dr);
                    //同时删除已有的关键点列表
                    SPBHelper.DeletePartPointsList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);

                    // These two values feed the rows built below, which read the same fields again
                    // directly.
                    int partID = entityTreeNodeInfo.entityRow.PartID;
                    int entityID = entityTreeNodeInfo.entityRow.EntityID;

                    // Each selected item is written as its own one-row table in its own helper
                    // call, with a 1-based Position taken from display order: three items are
                    // saved at positions 1, 2 and 3 under the header's PointListID.
                    for (int i = 0; i < lstSelectedPoints.Items.Count; i++)
                    {
                        SmartComboxItem item = (SmartComboxItem)lstSelectedPoints.Items[i];
                        ZWPartPointIdListDataTable dtPoints = new ZWPartPointIdListDataTable();
                        ZWPartPointIdListRow row = dtPoints.NewZWPartPointIdListRow();
                        row.PartID = entityTreeNodeInfo.entityRow.PartID;
                        row.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                        row.PointListID = dr.PointListID;
                        row.PointID = int.Parse(item.Id);
                        row.Position = i + 1;
                        dtPoints.AddZWPartPointIdListRow(row);

                        SPBHelper.UpdatePartPointsList(entityTreeNodeInfo.fileNameSPB, dtPoints);
                    }
                    //退出当前ForEach循环
                    break;
                }
                //初始化DataSet
                Dt2dPolyline = SPBHelper.GetEntity2dPolyline(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);
            }
        }

        /// <summary>
        /// 向右移动选择列表
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // Moves only the first selected item (the lowest index) and appends it to the end of
            // the selected list; with nothing selected, nothing happens.
            for (int i = 0; i < lstCanSelectPoints.Items.Count; i++)
            {
                Object item = lstCanSelectPoints.Items[i];
                if (lstCanSelectPoints.SelectedIndices.Contains(i))
                {
                    lstCanSelectPoints.Items.RemoveAt(i);
                    lstSelectedPoints.Items.Add(item);
                    break;
                }
            }
        }
        /// <summary>
        /// 向左移动选择列表
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Same as btnRight_Click in the other direction: the first selected item goes to the
            // end of the available list, so its former position there is not restored.
            for (int i = 0; i < lstSelectedPoints.Items.Count; i++)
            {
                Object item = lstSelectedPoints.Items[i];
                if (lstSelectedPoints.SelectedIndices.Contains(i))
                {
                    lstSelectedPoints.Items.RemoveAt(i);
                    lstCanSelectPoints.Items.Add(item);
                    break;
                }
            }
        }

        /// <summary>
        /// 选择列表向上
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveUp();
        }

        /// <summary>
        /// 选择列表向下
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveDown();
        }

        public enum enum2dPolyline
        {
            acSimplePoly,      // Standard 2d polyline.
            acFitCurvePoly,    // Smoothed by bulging the verteces.
            acQuadSplinePoly,  // Smoothed and pulled around the verteces.
            acCubicSplinePoly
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
        /// 选择列表中向上或向下调整
        /// </summary>
        /// <param name="direction">-1向上；1向下</param>
        public void MoveItem(int direction)
        {
            // With no selection, or when the move would leave the list, nothing changes; for
            // example the top item moved up gives newIndex -1 and returns.
            if (lstSelectedPoints.SelectedItem == null || lstSelectedPoints.SelectedIndex < 0)
            {
                return;
            }
            // Example: with the item at index 2 and direction -1, newIndex is 1; it is removed and
            // inserted at 1, swapping places with its former upper neighbour.
            int newIndex = lstSelectedPoints.SelectedIndex + direction;
            if (newIndex < 0 || newIndex >= lstSelectedPoints.Items.Count)
            {
                return;
            }
            Object selected = lstSelectedPoints.SelectedItem;
            lstSelectedPoints.Items.Remove(selected);
            lstSelectedPoints.Items.Insert(newIndex, selected);
            // Reselecting the moved item lets repeated clicks keep moving the same point.
            lstSelectedPoints.SetSelected(newIndex, true);
        }
    }
}
