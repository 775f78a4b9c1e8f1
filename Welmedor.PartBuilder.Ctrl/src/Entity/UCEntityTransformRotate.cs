/*
 * Edits the rotate transform of one entity stored in an SPB file. ShowEntity reads the entity's
 * rotate row through SPBHelper, fills the base point and rotation combos, and copies the stored
 * values onto the controls. Saving goes the other way: it rewrites the referenced-entity id list
 * and the rotate row from the controls. OnAddEntity writes a default row, and OnDeleteEntity
 * removes the row and its id list. entityTreeNodeInfo and DtRotateData are set by ShowEntity and
 * OnAddEntity and are then read by the save paths.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using Welmedor.PartBuilder.Ctrl.Properties;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
	public class UCEntityTransformRotate : UCEntityBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkIsHide;
		private System.Windows.Forms.CheckBox chkIsGroup;
		private System.Windows.Forms.CheckBox chkIsBlock;
		private System.Windows.Forms.CheckBox chkbEraseOld;
		private System.Windows.Forms.Label lblSecondPoint;
		private System.Windows.Forms.Label lblFirstPoint;
		private CompEntityTreeByOrder lsvtCanBeSelected;
		private CompPointsTreeviewCombox cboBasepoint;
		private UCSelectEntity ucSelectEntity;
		private CompStructureCombox cboRotation;

		public UCEntityTransformRotate()
		{
			InitializeComponent();
		}

		private EntityTreeNodeInfo entityTreeNodeInfo = null;
		private string spbFile = string.Empty;
		private int partId = -1;
		public string SPBFile
		{
			get { return this.spbFile; }
			set { this.spbFile = value; }
		}

		public int PartID
		{
			get { return this.partId; }
			set { this.partId = value; }
		}

		/// <summary>
		/// Holds the rotate row between loading and saving; both ShowEntity and baseSaveEntity act
		/// only when it holds exactly one row.
		/// </summary>
		private ZWEntTrans_RotateDataTable dtRotateData = new ZWEntTrans_RotateDataTable();
		public ZWEntTrans_RotateDataTable DtRotateData
		{
			get { return this.dtRotateData; }
			set { this.dtRotateData = value; }
		}

		public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
		{
			try
			{
				base.ShowEntity(entityNodeInfo);
				entityTreeNodeInfo = entityNodeInfo;
				this.spbFile = entityNodeInfo.fileNameSPB;
				this.partId = entityNodeInfo.entityRow.PartID;

				this.cboBasepoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
				this.cboRotation.FillStructureParams(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
				this.DtRotateData = SPBHelper.GetEntityTrans_Rotate(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
				// With zero or several rows the controls keep their previous values. Columns are
				// read by position: 2 entity list id, 3 base point, 4 rotation, 5 erase flag, 6
				// output option. A null cell formats to an empty string, so int.Parse throws and
				// the catch below shows the error.
				if (this.DtRotateData != null && this.DtRotateData.Rows.Count == 1)
				{
					foreach (DataRow row in this.DtRotateData)
					{
						int entityListID = int.Parse(string.Format("{0}", row[2]));
						ucSelectEntity.EntityListId = entityListID;

						int basePoint = int.Parse(string.Format("{0}", row[3])); ;
						int rotation = int.Parse(string.Format("{0}", row[4]));
						int eraseOld = int.Parse(string.Format("{0}", row[5]));
						int outOption = int.Parse(string.Format("{0}", row[6]));

						this.cboBasepoint.Text = this.cboBasepoint.GetPointName(basePoint);
						this.cboRotation.SelectedIndex = this.cboRotation.GetSelectIndex(rotation);
						this.chkbEraseOld.Checked = eraseOld == 1;

						// OutOption is a bit field: 1 block, 2 group, 4 hide. For example, 5
						// checks block and hide and leaves group unchecked.
						int isBlock = outOption & 1;
						int isGroup = outOption & 2;
						int isHide = outOption & 4;
						this.chkIsBlock.Checked = isBlock == 1;
						this.chkIsGroup.Checked = isGroup == 2;
						this.chkIsHide.Checked = isHide == 4;
					}

					DtRotateData = DtRotateData;
				}

				// Runs after EntityListId has been taken from the row when one was found, so the
				// selector starts from the stored list id.
				ucSelectEntity.ShowEntity(entityNodeInfo);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
		{
			try
			{
				base.OnAddEntity(sender, e);
				// Clearing first leaves exactly one row, which satisfies the one-row rule used by
				// saving. The defaults are base point 1, rotation 0, no erase and no output flags.
				this.DtRotateData.Clear();
                ZWEntTrans_RotateRow row = this.DtRotateData.NewZWEntTrans_RotateRow();
                row.PartID = e.entityRow.PartID;
                row.EntityID = e.entityRow.EntityID;
                row.EntityListID = 0;
                row.BasePoint = 1;
                row.Rotation = 0;
                row.bEraseOld = 0;
                row.OutOption = 0;
                this.DtRotateData.AddZWEntTrans_RotateRow(row);
                SPBHelper.UpdateTrans_Rotate(e.fileNameSPB, this.dtRotateData);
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
				// The id list is deleted using the list id currently held by the selector, so it
				// comes from the last ShowEntity call.
				SPBHelper.DeleteTrans_Rotate(e.fileNameSPB, e.entityRow);
				SPBHelper.DeleteEntityIdList(e.fileNameSPB, e.entityRow, this.ucSelectEntity.EntityListId);

				this.DtRotateData.Clear();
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

				// Saving stops when the base point text is empty; baseCheck has already shown the
				// error message.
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
				// Called without an event, so it returns quietly when no entity has been shown;
				// errors are shown in a message box.
				if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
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

		private bool baseCheck()
		{
			if (this.cboBasepoint.Text == string.Empty)
			{
				MessageBox.Show(CtrlResources.StringEntityError);
				return false;
			}

			return true;
		}

		private void baseSaveEntity()
		{
			// At least one referenced entity is required; with none, a message naming the entity
			// is shown and nothing is written.
			ArrayList refEntityIds = this.ucSelectEntity.GetRefEntityId();
			if (refEntityIds.Count <= 0)
			{
				string entityName = entityTreeNodeInfo.entityRow.Name;
				MessageBox.Show(string.Format("{0}"+Properties.CtrlResources.Message13, entityName));
				return;
			}

			// Removes the old list so the loop below rebuilds it from the current selection
			// instead of appending to it.
			SPBHelper.DeleteEntityIdList(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow, this.ucSelectEntity.EntityListId);

			for (int i = 0; i < refEntityIds.Count; i++)
			{
				// Each item must format as an integer string; negative ids are skipped, and each
				// kept id is written in its own UpdateEntityIdList call with EntityListID 0.
				int refEnityId = int.Parse(refEntityIds[i].ToString());
				if (refEnityId >= 0)
				{
                    ZWEntityIdListDataTable dt = new ZWEntityIdListDataTable();
                    ZWEntityIdListRow row = dt.NewZWEntityIdListRow();
                    row.PartID = entityTreeNodeInfo.entityRow.PartID;
                    row.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                    row.EntityListID = 0;
                    row.RefEntityIDs = refEnityId;
                    dt.AddZWEntityIdListRow(row);
                    SPBHelper.UpdateEntityIdList(entityTreeNodeInfo.fileNameSPB, dt);
				}
			}

			// The rotate settings are written only when ShowEntity or OnAddEntity has left exactly
			// one row loaded. The table is kept afterwards, so a later save
			// writes the current settings again.
			if (this.DtRotateData != null && this.DtRotateData.Rows.Count == 1)
			{
				foreach (ZWEntTrans_RotateRow row in this.DtRotateData)
				{
					row.BasePoint = this.cboBasepoint.GetPointId(this.cboBasepoint.Text);
					row.Rotation = this.cboRotation.GetSelectId();
					row.bEraseOld = this.chkbEraseOld.Checked == true ? 1 : 0;

					bool isBlock = this.chkIsBlock.Checked == true ? true : false;
					int isGroup = this.chkIsGroup.Checked == true ? 1 : 0;
					int isHide = this.chkIsHide.Checked == true ? 1 : 0;
					// Rebuilds the same bit field that ShowEntity decodes. For example, block plus
					// group gives 1 + 2 = 3.
					int outOption = 0;
					if ((isBlock ? 1 : 0) == 1)
					{
						outOption += 1;
					}

					if (isGroup == 1)
					{
						outOption += 2;
					}

					if (isHide == 1)
					{
						outOption += 4;
					}

					row.OutOption = outOption;
					SPBHelper.UpdateEntityTrans_Rotate(entityTreeNodeInfo.fileNameSPB, row);
				}

				// Marks the row as unchanged after it has been written, so the table stays in step
				// with the file for the next save.
				this.DtRotateData.AcceptChanges();
			}
		}

		/// <summary>
		/// The components container owns the combos and the tree that were created with it, so
		/// disposing it releases them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sizes and texts come from resources, and lsvtCanBeSelected is placed inside
		/// ucSelectEntity. The selector's ids start at -1 until ShowEntity sets them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityTransformRotate));
			this.chkIsHide = new System.Windows.Forms.CheckBox();
			this.chkIsGroup = new System.Windows.Forms.CheckBox();
			this.chkIsBlock = new System.Windows.Forms.CheckBox();
			this.chkbEraseOld = new System.Windows.Forms.CheckBox();
			this.lblSecondPoint = new System.Windows.Forms.Label();
			this.lblFirstPoint = new System.Windows.Forms.Label();
			this.lsvtCanBeSelected = new CompEntityTreeByOrder(this.components);
			this.cboBasepoint = new CompPointsTreeviewCombox(this.components);
			this.ucSelectEntity = new UCSelectEntity();
			this.cboRotation = new CompStructureCombox(this.components);
			this.ucSelectEntity.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkIsHide
			// 
			resources.ApplyResources(this.chkIsHide, "chkIsHide");
			this.chkIsHide.Name = "chkIsHide";
			this.chkIsHide.UseVisualStyleBackColor = true;
			// 
			// chkIsGroup
			// 
			resources.ApplyResources(this.chkIsGroup, "chkIsGroup");
			this.chkIsGroup.Name = "chkIsGroup";
			this.chkIsGroup.UseVisualStyleBackColor = true;
			// 
			// chkIsBlock
			// 
			resources.ApplyResources(this.chkIsBlock, "chkIsBlock");
			this.chkIsBlock.Name = "chkIsBlock";
			this.chkIsBlock.UseVisualStyleBackColor = true;
			// 
			// chkbEraseOld
			// 
			resources.ApplyResources(this.chkbEraseOld, "chkbEraseOld");
			this.chkbEraseOld.Name = "chkbEraseOld";
			this.chkbEraseOld.UseVisualStyleBackColor = true;
			// 
			// lblSecondPoint
			// 
			resources.ApplyResources(this.lblSecondPoint, "lblSecondPoint");
			this.lblSecondPoint.Name = "lblSecondPoint";
			// 
			// lblFirstPoint
			// 
			resources.ApplyResources(this.lblFirstPoint, "lblFirstPoint");
			this.lblFirstPoint.Name = "lblFirstPoint";
			// 
			// lsvtCanBeSelected
			// 
			resources.ApplyResources(this.lsvtCanBeSelected, "lsvtCanBeSelected");
			this.lsvtCanBeSelected.EntityNodeInfo = null;
			this.lsvtCanBeSelected.EntityType = ((System.Collections.ArrayList)(resources.GetObject("lsvtCanBeSelected.EntityType")));
			this.lsvtCanBeSelected.MoveTreeNode = null;
			this.lsvtCanBeSelected.Name = "lsvtCanBeSelected";
			this.lsvtCanBeSelected.NodeParent = null;
			// 
			// cboBasepoint
			// 
			resources.ApplyResources(this.cboBasepoint, "cboBasepoint");
			this.cboBasepoint.FormattingEnabled = true;
			this.cboBasepoint.Name = "cboBasepoint";
			this.cboBasepoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboBasepoint.PointFilter")));
			this.cboBasepoint.PointName = "";
			this.cboBasepoint.RootName = null;
			// 
			// ucSelectEntity
			// 
			resources.ApplyResources(this.ucSelectEntity, "ucSelectEntity");
			this.ucSelectEntity.Controls.Add(this.lsvtCanBeSelected);
			this.ucSelectEntity.EntityId = -1;
			this.ucSelectEntity.EntityListId = -1;
			this.ucSelectEntity.Name = "ucSelectEntity";
			this.ucSelectEntity.PartID = -1;
			this.ucSelectEntity.Position = -1;
			this.ucSelectEntity.RefEntityId = ((System.Collections.ArrayList)(resources.GetObject("ucSelectEntity.RefEntityId")));
			this.ucSelectEntity.SPBFile = "";
			// 
			// cboRotation
			// 
			resources.ApplyResources(this.cboRotation, "cboRotation");
			this.cboRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRotation.FormattingEnabled = true;
			this.cboRotation.Name = "cboRotation";
			// 
			// UCEntityTransformRotate
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboRotation);
			this.Controls.Add(this.chkIsHide);
			this.Controls.Add(this.chkIsGroup);
			this.Controls.Add(this.chkIsBlock);
			this.Controls.Add(this.chkbEraseOld);
			this.Controls.Add(this.lblSecondPoint);
			this.Controls.Add(this.lblFirstPoint);
			this.Controls.Add(this.cboBasepoint);
			this.Controls.Add(this.ucSelectEntity);
			this.Name = "UCEntityTransformRotate";
			this.ucSelectEntity.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
