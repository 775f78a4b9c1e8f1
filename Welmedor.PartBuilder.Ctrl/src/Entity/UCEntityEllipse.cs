/*
 * Edits the parameters of one ellipse entity. ShowEntity fills the point pickers and the
 * structure-parameter combos from the SPB file of the given part. When exactly one stored ellipse
 * row exists, it also selects that row's values. The save paths validate the two point pickers,
 * copy the control values back into that row and write it. DtEllipse is the shared state:
 * ShowEntity replaces it with the loaded table, OnAddEntity resets it to one default row,
 * OnDeleteEntity empties it, and baseSaveEntity writes only when it holds a single row. The node
 * last passed to ShowEntity supplies the target file for both save paths.
 */
using System;
using System.Windows.Forms;

using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 椭圆参数控件
    /// </summary>
    public partial class UCEntityEllipse : Welmedor.PartBuilder.Ctrl.Entity.UCEntityBase
    {
        /// <summary>
        /// Node last passed to ShowEntity. SaveEntity requires it, and baseSaveEntity takes the SPB
        /// file name from it, also when called from OnSaveEntity.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        /// <summary>
        /// Starts as an empty table so OnAddEntity and OnDeleteEntity can call Clear before any
        /// ShowEntity. ShowEntity replaces it with the table GetEntityEllipse returns.
        /// </summary>
        private ZWEnt_EllipseDataTable dtEllipse = new ZWEnt_EllipseDataTable();

        /// <summary>
        /// 椭圆参数构造函数
        /// </summary>
        public UCEntityEllipse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 椭圆参数数据集
        /// </summary>
        public ZWEnt_EllipseDataTable DtEllipse
        {
            get { return dtEllipse; }
            set { dtEllipse = value; }
        }

        /// <summary>
        /// 显示椭圆参数节点
        /// </summary>
        /// <param name="entityNodeInfo">节点传递的参数</param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);

                // Kept so SaveEntity and baseSaveEntity can reach the file name and entity row
                // later.
                entityTreeNodeInfo = entityNodeInfo;

                //结构树的点集
                ZWPartPointsDataTable dtStructPoints = SPBHelper.GetPartPoints(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                // cboCenter is filled from this tree of part points, keyed by the part name, the
                // file and the part id.
                ZWPartPointsTreeDataTable dtPointsTree = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);

                //装载数据
                cboCenter.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dtPointsTree);

                // One structure-parameter table is read and shared by four combos, so the long
                // radius, the short radius and both angles offer the same list.
                ZWPartStructureParasDataTable dtStructPara = SPBHelper.GetPartStructPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboLongRadius.FillStructureParams(dtStructPara);

                // cboLongRadiusVector copies cboCenter's tree, so cboCenter must be filled first.
                // Both pickers then list the same points.
                cboLongRadiusVector.Clone(cboCenter.TreeView);

                cboShortRadius.FillStructureParams(dtStructPara);

                cboStartAngle.FillStructureParams(dtStructPara);
                cboEndAngle.FillStructureParams(dtStructPara);

                //读取存在的椭圆参数数据
                DtEllipse = SPBHelper.GetEntityEllipse(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);

                if (DtEllipse != null)
                {
                    // Stored values are applied only when exactly one ellipse row exists. With
                    // none or several, the lists stay filled but no stored value is applied.
                    if (DtEllipse.Rows.Count == 1)
                    {
                        foreach (ZWEnt_EllipseRow row in DtEllipse)
                        {
                            // Columns 2 to 9 are read by position and converted through their
                            // string form. An empty or non-integer value makes int.Parse throw,
                            // and the catch below shows it before any control is set from this
                            // row.
                            int centerPoint = int.Parse(string.Format("{0}", row[2]));
                            int majorRadius = int.Parse(string.Format("{0}", row[3]));
                            int minorRadius = int.Parse(string.Format("{0}", row[4]));

                            int startAngle = int.Parse(string.Format("{0}", row[5]));
                            int endAngle = int.Parse(string.Format("{0}", row[6]));

                            int majorAxis = int.Parse(string.Format("{0}", row[7]));

                            int minorAxis = int.Parse(string.Format("{0}", row[8]));
                            int isEllipseOArc = int.Parse(string.Format("{0}", row[9]));

                            // Point ids go back to the pickers as display names, and
                            // structure-parameter ids become list positions through
                            // GetSelectIndex. The value read into majorAxis feeds the vector
                            // picker.
                            cboCenter.Text = cboCenter.GetPointName(centerPoint);
                            cboLongRadius.SelectedIndex = cboLongRadius.GetSelectIndex(majorRadius);

                            cboLongRadiusVector.Text = cboLongRadiusVector.GetPointName(majorAxis);

                            cboShortRadius.SelectedIndex = cboShortRadius.GetSelectIndex(minorRadius);

                            cboStartAngle.SelectedIndex = cboStartAngle.GetSelectIndex(startAngle);
                            cboEndAngle.SelectedIndex = cboEndAngle.GetSelectIndex(endAngle);

                            // Only 0 and 1 change the radio buttons. A stored 2, for example,
                            // leaves both buttons as they were before this call.
                            if (isEllipseOArc == 0)
                            {
                                rdoEllipse.Checked = true;
                                rdoEllipseArc.Checked = false;
                            }
                            else if (isEllipseOArc == 1)
                            {
                                rdoEllipse.Checked = false;
                                rdoEllipseArc.Checked = true;
                            }
                        }

                        DtEllipse = DtEllipse;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure while loading is reported with the full exception text, and controls
                // keep whatever was filled before it.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 添加节点后所做的操作
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);
                // The table is emptied first, so it holds only the new entity's default row, the
                // single-row state that baseSaveEntity needs.
                DtEllipse.Clear();
                ZWEnt_EllipseRow rowNew = DtEllipse.NewZWEnt_EllipseRow();

                rowNew.PartID = e.entityRow.PartID;
                rowNew.EntityID = e.entityRow.EntityID;
                // Defaults are point id 1 for CenterPoint and MajorAxis, and 0 for both radii,
                // both angles and MinorAxis. The type is 0, which ShowEntity maps to rdoEllipse.
                rowNew.CenterPoint = 1;
                rowNew.MajorRadius = 0;
                rowNew.MinorRadius = 0;
                rowNew.StartAngle = 0;
                rowNew.EndAngle = 0;
                rowNew.MajorAxis = 1;
                rowNew.MinorAxis = 0;
                rowNew.isEllipseOArc = 0;

                DtEllipse.AddZWEnt_EllipseRow(rowNew);

                //更新到SPB
                SPBHelper.UpdateEllipse(e.fileNameSPB, DtEllipse);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// 删除节点后所做的操作
        /// </summary>
        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);

                // The stored row is deleted before the local table is cleared, so a delete that
                // throws leaves DtEllipse as it was.
                SPBHelper.DeleteEllipse(e.fileNameSPB, e.entityRow);

                DtEllipse.Clear();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 右键保存实体节点
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

                // The base handler runs before validation, so it runs even when the check fails
                // and nothing is saved.
                if (!baseCheck()) return;

                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 保存实体节点
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // Unlike OnSaveEntity, this path does nothing without a shown entity. Any
                // exception is shown in a message box, as in OnSaveEntity.
                if (null == this.entityTreeNodeInfo) return;

                if (null == entityTreeNodeInfo.entityRow) return;

                if (!baseCheck()) return;

                baseSaveEntity();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Checks only the two point pickers, centre first. Each must have non-empty text that
        /// resolves to a point id other than -1. On failure it shows one error, focuses that picker
        /// and returns false. The radius and angle combos are not checked.
        /// </summary>
        private bool baseCheck()
        {
            if (string.IsNullOrEmpty(cboCenter.Text) || (cboCenter.GetPointId(cboCenter.Text) == -1))
            {
                MessageBox.Show(Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                cboCenter.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(cboLongRadiusVector.Text) || (cboLongRadiusVector.GetPointId(cboLongRadiusVector.Text) == -1))
            {
                MessageBox.Show(Welmedor.PartBuilder.Ctrl.Properties.CtrlResources.StringEntityError);
                cboLongRadiusVector.Focus();
                return false;
            }

            return true;
        }

        private void baseSaveEntity()
        {
            //保存椭圆参数
            if (DtEllipse != null)
            {
                // Only the single loaded row is written; an empty table skips the write.
                if (1 == DtEllipse.Rows.Count)
                {
                    foreach (ZWEnt_EllipseRow row in DtEllipse)
                    {
                        // Each field is read back from its control: point ids from the pickers'
                        // text, and structure-parameter ids from the combo selections.
                        row.CenterPoint = cboCenter.GetPointId(cboCenter.Text);
                        row.MajorRadius = cboLongRadius.GetSelectId();
                        row.MajorAxis = cboLongRadiusVector.GetPointId(cboLongRadiusVector.Text);
                        row.MinorRadius = cboShortRadius.GetSelectId();
                        row.StartAngle = cboStartAngle.GetSelectId();
                        row.EndAngle = cboEndAngle.GetSelectId();

                        // If neither radio button is checked, isEllipseOArc keeps the value loaded
                        // by ShowEntity or set by OnAddEntity.
                        if (rdoEllipse.Checked)
                        {
                            row.isEllipseOArc = 0;
                        }
                        else if (rdoEllipseArc.Checked)
                        {
                            row.isEllipseOArc = 1;
                        }

                        // Writes to the file of the node last shown, not to the file named in an
                        // OnSaveEntity event.
                        SPBHelper.UpdateEntityEllipseInfo(entityTreeNodeInfo.fileNameSPB, row);
                    }

                    // The row is kept after the write, so a later save without ShowEntity writes
                    // the new edits.
                    DtEllipse.AcceptChanges();
                }
            }
        }
    }
}
