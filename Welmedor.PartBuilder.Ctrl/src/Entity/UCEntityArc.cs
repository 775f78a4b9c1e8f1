/*
 * Edits one arc entity of a part in three alternative ways: through three points, through a center
 * with start and end points, or through a center with start angle, end angle and radius picked
 * from structure parameters. ShowEntity fills the combo boxes from the part's points and structure
 * parameters, reads the arc row through SPBHelper, and selects the tab and radio button for its
 * stored type. That row stays in DtArc and the node info in a field, so the save methods can check
 * the controls for the chosen mode and write them back into the same row. Adding an entity stores
 * a row of defaults, and deleting removes it and empties the table.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCEntityArc : UCEntityBase
    {
        /// <summary>
        /// Set by ShowEntity and read by baseSaveEntity for the file name. It stays null until an
        /// entity has been shown, which is what SaveEntity tests before saving.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo = null;
        /// <summary>
        /// As used here it holds zero or one arc row. Loading and saving only act when there is
        /// exactly one row.
        /// </summary>
        private ZWEnt_ArcDataTable dtArc = new ZWEnt_ArcDataTable();

        public UCEntityArc()
        {
            InitializeComponent();
        }

        #region Property

        public ZWEnt_ArcDataTable DtArc
        {
            get
            {
                return this.dtArc;
            }
            set
            {
                this.dtArc = value;
            }
        }

        #endregion

        #region method

        /// <summary>
        /// ShowEntity must run before any save, because it loads the row and the node info that the
        /// save path writes through.
        /// </summary>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);

                entityTreeNodeInfo = entityNodeInfo;
                ZWPartPointsTreeDataTable dt = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);

                // The point tree is loaded once into cboArcPoint. The other six point combos then
                // copy its tree view, so FillPoints has to run before the Clone calls below.
                cboArcPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dt);

                cboStartPoint1.Clone(cboArcPoint.TreeView);
                cboEndPoint1.Clone(cboArcPoint.TreeView);

                cboCenterPoint.Clone(cboArcPoint.TreeView);
                cboStartPoint2.Clone(cboArcPoint.TreeView);
                cboEndPoint2.Clone(cboArcPoint.TreeView);
                cboCenterPoint2.Clone(cboArcPoint.TreeView);

                // The two angle combos and the radius combo draw their lists from the same
                // structure parameter table. Saved values are matched by id to a list index.
                ZWPartStructureParasDataTable structParaDt = SPBHelper.GetPartStructPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboStartAngle.FillStructureParams(structParaDt);
                cboEndAngle.FillStructureParams(structParaDt);
                cboRadius.FillStructureParams(structParaDt);

                DtArc = SPBHelper.GetEntityArc(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);

                // With zero rows or more than one, nothing below runs. The combos keep the lists
                // filled above, their text is left unchanged, and the current tab and radio button
                // stay as they were.
                if (DtArc != null && DtArc.Rows.Count == 1)
                {
                    foreach (ZWEnt_ArcRow dr in DtArc)
                    {
                        // Columns are read by position and passed through string.Format before
                        // parsing. A DBNull value formats as an empty string, so int.Parse throws,
                        // and the catch below shows the error and ends the load. Positions 2 to 8
                        // match the order in which baseSaveEntity writes CenterPoint, Radius,
                        // StartAngle, EndAngle, StartPoint, EndPoint and Type.
                        int arcPointId = int.Parse(string.Format("{0}", dr[2]));
                        int radius = int.Parse(string.Format("{0}", dr[3]));
                        int startAnglePointId = int.Parse(string.Format("{0}", dr[4]));
                        int endAnglePointId = int.Parse(string.Format("{0}", dr[5]));
                        int startPointId = int.Parse(string.Format("{0}", dr[6]));
                        int endPointId = int.Parse(string.Format("{0}", dr[7]));
                        int nType = int.Parse(string.Format("{0}", dr[8]));

                        // InitTabPage first sets every point combo to point id 1, so the tabs not
                        // chosen by nType show that default. SwitchTabPage then shows the one tab
                        // that fits nType.
                        InitTabPage();
                        SwitchTabPage(nType);
                        switch (nType)
                        {
                            // Type 0 is the three-point mode. The stored center id is shown as the
                            // point on the arc, matching how baseSaveEntity stores cboArcPoint
                            // into CenterPoint.
                            case 0:
                                cboArcPoint.Text = cboArcPoint.GetPointName(arcPointId);
                                cboStartPoint1.Text = cboStartPoint1.GetPointName(startPointId);
                                cboEndPoint1.Text = cboEndPoint1.GetPointName(endPointId);
                                break;
                            case 1:
                                cboCenterPoint.Text = cboCenterPoint.GetPointName(arcPointId);
                                cboStartPoint2.Text = cboStartPoint2.GetPointName(startPointId);
                                cboEndPoint2.Text = cboEndPoint2.GetPointName(endPointId);
                                break;
                            // Type 2 reads the angle and radius columns as structure parameter
                            // ids, and GetSelectIndex turns each id into a list index. Any other
                            // type value fills nothing.
                            case 2:
                                cboCenterPoint2.Text = cboCenterPoint2.GetPointName(arcPointId);
                                cboStartAngle.SelectedIndex = cboStartAngle.GetSelectIndex(startAnglePointId);
                                cboEndAngle.SelectedIndex = cboEndAngle.GetSelectIndex(endAnglePointId);
                                cboRadius.SelectedIndex = cboRadius.GetSelectIndex(radius);

                                break;
                        }
                    }
                    DtArc = DtArc;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// A new arc row gets fixed defaults: point and angle ids of 1, radius 0 and type 0 (three
        /// points). It is written at once, so a later ShowEntity finds exactly one row and opens
        /// the three-point tab.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                // The table is cleared first so it holds only the new row. UpdateArc then receives
                // the same table object through the dtArc field.
                DtArc.Clear();
                ZWEnt_ArcRow drArc = DtArc.NewZWEnt_ArcRow();
                drArc.PartID = e.entityRow.PartID;
                drArc.EntityID = e.entityRow.EntityID;
                drArc.CenterPoint = 1;
                drArc.Radius = 0;
                drArc.StartAngle = 1;
                drArc.EndAngle = 1;
                drArc.StartPoint = 1;
                drArc.EndPoint = 1;
                drArc.Type = 0;
                DtArc.AddZWEnt_ArcRow(drArc);
                SPBHelper.UpdateArc(e.fileNameSPB, dtArc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The stored arc is deleted before the local table is cleared. After that, baseSaveEntity
        /// sees zero rows and writes nothing until ShowEntity or OnAddEntity runs again.
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);

                SPBHelper.DeleteArc(e.fileNameSPB, e.entityRow);
                DtArc.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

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

        public override void SaveEntity()
        {
            try
            {
                // Guards against saving before ShowEntity has set the node info. As in
                // OnSaveEntity, any exception here ends the save and is shown in a message box.
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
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
        /// Only the controls of the checked mode are tested, in on-screen order. The first one that
        /// fails shows the error and gets focus. A check fails on empty text, or on text whose
        /// GetPointId lookup returns -1. In angle mode only the center point is tested, because the
        /// angle and radius combos are drop-down lists.
        /// </summary>
        private bool baseCheck()
        {
            if (rdoThreePooints.Checked)
            {
                if (string.IsNullOrEmpty(cboArcPoint.Text) ||
                    cboArcPoint.GetPointId(cboArcPoint.Text) == -1)
                {
                    MessageBox.Show(CtrlResources.StringEntityError);
                    cboArcPoint.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cboStartPoint1.Text) ||
                    cboStartPoint1.GetPointId(cboStartPoint1.Text) == -1)
                {
                    MessageBox.Show(CtrlResources.StringEntityError);
                    cboStartPoint1.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cboEndPoint1.Text) ||
                    cboEndPoint1.GetPointId(cboEndPoint1.Text) == -1)
                {
                    MessageBox.Show(CtrlResources.StringEntityError);
                    cboEndPoint1.Focus();
                    return false;
                }
            }
            else if (rdoEndCenterPoint.Checked)
            {
                if (string.IsNullOrEmpty(cboCenterPoint.Text) ||
                    cboCenterPoint.GetPointId(cboCenterPoint.Text) == -1)
                {
                    MessageBox.Show(CtrlResources.StringEntityError);
                    cboCenterPoint.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cboStartPoint2.Text) ||
                    cboStartPoint2.GetPointId(cboStartPoint2.Text) == -1)
                {
                    MessageBox.Show(CtrlResources.StringEntityError);
                    cboStartPoint2.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(cboEndPoint2.Text) ||
                    cboEndPoint2.GetPointId(cboEndPoint2.Text) == -1)
                {
                    MessageBox.Show(CtrlResources.StringEntityError);
                    cboEndPoint2.Focus();
                    return false;
                }
            }
            else if (rdoAngle.Checked)
            {
                if (string.IsNullOrEmpty(cboCenterPoint2.Text) ||
                    cboCenterPoint2.GetPointId(cboCenterPoint2.Text) == -1)
                {
                    MessageBox.Show(CtrlResources.StringEntityError);
                    cboCenterPoint2.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each mode writes only its own columns plus Type. For example, saving in angle mode
        /// leaves the stored StartPoint and EndPoint unchanged, and saving in a point mode leaves
        /// StartAngle, EndAngle and Radius unchanged.
        /// </summary>
        private void baseSaveEntity()
        {
            if (DtArc != null && DtArc.Rows.Count == 1)
            {
                foreach (ZWEnt_ArcRow drArc in DtArc)
                {
                    if (rdoThreePooints.Checked)
                    {
                        drArc.CenterPoint = cboArcPoint.GetPointId(cboArcPoint.Text);
                        drArc.StartPoint = cboStartPoint1.GetPointId(cboStartPoint1.Text);
                        drArc.EndPoint = cboEndPoint1.GetPointId(cboEndPoint1.Text);
                        drArc.Type = 0;
                    }
                    else if (rdoEndCenterPoint.Checked)
                    {
                        drArc.CenterPoint = cboCenterPoint.GetPointId(cboCenterPoint.Text);
                        drArc.StartPoint = cboStartPoint2.GetPointId(cboStartPoint2.Text);
                        drArc.EndPoint = cboEndPoint2.GetPointId(cboEndPoint2.Text);
                        drArc.Type = 1;
                    }
                    else if (rdoAngle.Checked)
                    {
                        drArc.CenterPoint = cboCenterPoint2.GetPointId(cboCenterPoint2.Text);
                        drArc.StartAngle = cboStartAngle.GetSelectId();
                        drArc.EndAngle = cboEndAngle.GetSelectId();
                        drArc.Radius = cboRadius.GetSelectId();
                        drArc.Type = 2;
                    }

                    // Each row is written on its own through UpdateEntityArcInfo, using the file
                    // name from the node info saved by ShowEntity.
                    SPBHelper.UpdateEntityArcInfo(entityTreeNodeInfo.fileNameSPB, drArc);
                }

                // After writing, the row is kept and its changes accepted, so a later save
                // without a fresh ShowEntity still writes the new edits.
                DtArc.AcceptChanges();
            }
        }

        /// <summary>
        /// Point id 1 is the same default that OnAddEntity stores, so a new entity and the unused
        /// tabs show the same starting point.
        /// </summary>
        internal void InitTabPage()
        {
            this.cboArcPoint.Text = cboArcPoint.GetPointName(1);

            this.cboStartPoint1.Text = cboStartPoint1.GetPointName(1);
            this.cboEndPoint1.Text = cboEndPoint1.GetPointName(1);

            this.cboCenterPoint.Text = cboCenterPoint.GetPointName(1);
            this.cboStartPoint2.Text = cboStartPoint2.GetPointName(1);
            this.cboEndPoint2.Text = cboEndPoint2.GetPointName(1);

            this.cboCenterPoint2.Text = cboCenterPoint2.GetPointName(1);
        }

        /// <summary>
        /// TabPages.Remove does nothing for a page that is not in the control, so it can run
        /// whatever tab is showing.
        /// </summary>
        internal void RemoveAllTabPages()
        {
            this.tabArc.TabPages.Remove(this.tabPageThreePoints);
            this.tabArc.TabPages.Remove(this.tabPageEndCenterPoint);
            this.tabArc.TabPages.Remove(this.tabPageAngle);
        }

        /// <summary>
        /// Exactly one tab is added for types 0 to 2. For any other value all three tabs are
        /// removed and no radio button changes. Setting Checked here also raises the CheckedChanged
        /// handlers below, which remove and add tab pages as well.
        /// </summary>
        internal void SwitchTabPage(int nType)
        {
            this.RemoveAllTabPages();
            switch (nType)
            {
                case 0:
                    this.tabArc.TabPages.Add(this.tabPageThreePoints);
                    this.rdoThreePooints.Checked = true;
                    this.rdoEndCenterPoint.Checked = false;
                    this.rdoAngle.Checked = false;
                    break;
                case 1:
                    this.tabArc.TabPages.Add(this.tabPageEndCenterPoint);
                    this.rdoThreePooints.Checked = false;
                    this.rdoEndCenterPoint.Checked = true;
                    this.rdoAngle.Checked = false;
                    break;
                case 2:
                    this.tabArc.TabPages.Add(this.tabPageAngle);
                    this.rdoThreePooints.Checked = false;
                    this.rdoEndCenterPoint.Checked = false;
                    this.rdoAngle.Checked = true;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region event

        /// <summary>
        /// The handler does not read Checked. Because CheckedChanged is raised both when a button
        /// is checked and when it is unchecked, it runs on either change of rdoThreePooints.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.RemoveAllTabPages();
            this.tabArc.TabPages.Add(this.tabPageThreePoints);
        }

        /// <summary>
        /// Wired to rdoEndCenterPoint. Like the other two handlers, it clears the tabs and then
        /// shows only this mode's page.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            this.RemoveAllTabPages();
            this.tabArc.TabPages.Add(this.tabPageEndCenterPoint);
        }

        /// <summary>
        /// Wired to rdoAngle. It shows the page with the center point, the angle combos and the
        /// radius combo.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            this.RemoveAllTabPages();
            this.tabArc.TabPages.Add(this.tabPageAngle);
        }

        #endregion
    }
}
