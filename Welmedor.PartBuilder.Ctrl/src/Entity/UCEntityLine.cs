/*
 * Edits a line entity defined by a start point and an end point picked from a part's point tree.
 * ShowEntity fills the start combo from the part's points, copies its tree into the end combo,
 * then loads the entity's line row and shows both point names. OnAddEntity stores a new row with
 * both points at 1, and OnDeleteEntity removes the stored row. OnSaveEntity and SaveEntity run
 * baseCheck on both combos before baseSaveEntity writes the chosen point ids back. Exceptions are
 * shown in a message box, not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCEntityLine : UCEntityBase
    {

        /// <summary>
        /// Set by ShowEntity; SaveEntity returns early while it or its entity row is null, and
        /// baseSaveEntity takes the file name and entity row from it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        private String errorStartPointMessage = Properties.CtrlResources.String106;
        private String errorEndPointMessage = Properties.CtrlResources.String107;

        /// <summary>
        /// Holds the shown entity's line row; the save path writes only when it holds exactly one
        /// row.
        /// </summary>
        private ZWEnt_LineDataTable dtLine = new ZWEnt_LineDataTable();
        public ZWEnt_LineDataTable DtLine
        {
            get { return dtLine; }
            set { dtLine = value; }
        }

        public UCEntityLine()
        {
            InitializeComponent();
        }


        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);

                entityTreeNodeInfo = entityNodeInfo;
                // Both combos are cleared first so that a failure later in loading leaves no
                // points or text from the previously shown entity.
                cboStartPoint.Items.Clear();
                cboStartPoint.Text = String.Empty;
                cboEndPoint.Items.Clear();
                cboEndPoint.Text = String.Empty;

                ZWPartPointsTreeDataTable dtPointsTree = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                cboStartPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dtPointsTree);
                // The end combo reuses the start combo's filled tree instead of reading the point
                // tree again, so both offer the same points.
                cboEndPoint.Clone(cboStartPoint.TreeView);

                DtLine = SPBHelper.GetEntityLine(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // Point names are shown only when exactly one row comes back; zero or several rows
                // leave both combos empty.
                if (DtLine != null && DtLine.Rows.Count == 1)
                {
                    foreach (DataRow drLine in DtLine)
                    {
                        // Columns 2 and 3 are read by index and parsed from their string form; a
                        // value that does not format as an integer makes Int32.Parse throw, which
                        // the catch below reports.
                        int startPoint = Int32.Parse(String.Format("{0}", drLine[2]));
                        int endPoint = Int32.Parse(String.Format("{0}", drLine[3]));

                        cboStartPoint.Text = cboStartPoint.GetPointName(startPoint);
                        cboEndPoint.Text = cboEndPoint.GetPointName(endPoint);

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 新增实体的事件
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                // Clearing first keeps the table at a single row, which the save path requires.
                DtLine.Clear();
                ZWEnt_LineRow drLine = DtLine.NewZWEnt_LineRow();
                drLine.PartID = e.entityRow.PartID;
                drLine.EntityID = e.entityRow.EntityID;

                // A new line starts with point id 1 at both ends until the user picks points and
                // saves.
                drLine.StartPoint = 1;
                drLine.EndPoint = 1;

                DtLine.AddZWEnt_LineRow(drLine);
                SPBHelper.UpdateLine(e.fileNameSPB, DtLine);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnDeleteEntity(sender, e);
                // The cached table is cleared after the delete so that a later save finds no row
                // and writes nothing.
                SPBHelper.DeleteLine(e.fileNameSPB, e.entityRow);
                DtLine.Clear();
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

                // A failed check has already shown a message and focused the combo at fault, so
                // returning without saving is enough.
                if (!baseCheck())
                {
                    return;
                }

                baseSaveEntity();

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
                if (this.entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }

                if (!baseCheck())
                {
                    return;
                }

                baseSaveEntity();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 基类检查
        /// </summary>
        private bool baseCheck()
        {
            // Text passes only if GetPointId maps it to an id other than -1, so typed text that
            // names no point fails here.
            if (string.IsNullOrEmpty(this.cboStartPoint.Text) || this.cboStartPoint.GetPointId(this.cboStartPoint.Text) == -1)
            {
                MessageBox.Show(errorStartPointMessage);
                cboStartPoint.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(this.cboEndPoint.Text) || this.cboEndPoint.GetPointId(this.cboEndPoint.Text) == -1)
            {
                MessageBox.Show(errorEndPointMessage);
                cboEndPoint.Focus();
                return false;
            }

            return true;
        }

        private void baseSaveEntity()
        {
            if (DtLine != null && this.DtLine.Rows.Count == 1)
            {
                foreach (ZWEnt_LineRow drParam in DtLine)
                {
                    // The names shown in the combos are turned back into point ids; baseCheck has
                    // already ruled out -1 for both.
                    drParam.StartPoint = this.cboStartPoint.GetPointId(this.cboStartPoint.Text);
                    drParam.EndPoint = this.cboEndPoint.GetPointId(this.cboEndPoint.Text);
                    SPBHelper.UpdateEntityLineInfo(this.entityTreeNodeInfo.fileNameSPB, drParam);

                }
                // The saved row is read back so that a further save without another ShowEntity
                // still finds exactly one row.
                DtLine = SPBHelper.GetEntityLine(this.entityTreeNodeInfo.fileNameSPB, this.entityTreeNodeInfo.entityRow);
            }
        }
    }
}
