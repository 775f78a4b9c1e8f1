/*
 * Edits one circle entity of a part in one of three modes chosen by radio buttons: center and
 * radius (Type 0), two points (Type 1) or three points (Type 2). ShowEntity loads the part's point
 * tree and structure parameters into the combo boxes. It then reads the entity's circle row into
 * the cached table and selects the matching radio and tab page. The save paths check only the
 * combos of the checked mode, copy their ids into that cached row and write it back to the SPB
 * file. Add and delete store a default row or remove it, and each of the five overridden entry
 * points shows exceptions in a message box instead of passing them on.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
	public class UCEntityCircle : UCEntityBase
	{
		/// <summary>
		/// Cached circle rows for the entity on screen; show, add, delete and save all work on it,
		/// and a save writes only when it holds exactly one row.
		/// </summary>
		private ZWEnt_CircleDataTable dtCircle = new ZWEnt_CircleDataTable();

		/// <summary>
		/// Set by ShowEntity; baseSaveEntity takes its SPB file name as the place to write.
		/// </summary>
		private EntityTreeNodeInfo entityTreeNodeInfo;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblFirstEndPoint;

		private System.Windows.Forms.Label lblSecondEndPoint;

		private System.Windows.Forms.GroupBox grpCrilcleType;

		private System.Windows.Forms.RadioButton rdoThreePoints;

		private System.Windows.Forms.RadioButton rdoTwoPoints;

		private System.Windows.Forms.RadioButton rdoCenterRadius;

		private System.Windows.Forms.TabControl tabCircle;

		private System.Windows.Forms.TabPage tabPageCenterRadius;

		private System.Windows.Forms.Label lblRadius;

		private System.Windows.Forms.Label lblCenter;

		private System.Windows.Forms.TabPage tabPageTwoPoints;

		private System.Windows.Forms.TabPage tabPageThreePoints;

		private System.Windows.Forms.Label lblThirdPoint;

		private System.Windows.Forms.Label lblSecondPoint;

		private System.Windows.Forms.Label lblFirstPoint;

		private CompPointsTreeviewCombox cboCenter;

		private CompStructureCombox cboRadius;

		private CompPointsTreeviewCombox cboSecondEndPoint;

		private CompPointsTreeviewCombox cboFirstEndPoint;

		private CompPointsTreeviewCombox cboThirdPoint;

		private CompPointsTreeviewCombox cboSecondPoint;

		private CompPointsTreeviewCombox cboFirstPoint;

		/// <summary>
		/// 圆实体的数据的集合
		/// </summary>
		public ZWEnt_CircleDataTable DtCircle
		{
			get { return dtCircle; }
			set { dtCircle = value; }
		}

		public UCEntityCircle()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 从数据库中读取数据赋值到控件
		/// </summary>
		public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
		{
			try
			{
                base.ShowEntity(entityNodeInfo);
                this.entityTreeNodeInfo = entityNodeInfo;
				//先加载控件的选择数据，然后才能在控件中做设置
				ZWPartPointsTreeDataTable partpoints = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
				// Only cboCenter is filled from the part's points, and the other five point combos
				// copy its tree below, so this has to run before the Clone calls.
				this.cboCenter.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, partpoints);
				
				// The radius combo lists structure parameters, and the circle's Radius column
				// holds the id of one of them rather than a length.
				ZWPartStructureParasDataTable dtStructPara = SPBHelper.GetPartStructPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
				this.cboRadius.FillStructureParams(dtStructPara);//结构参数的数据

				this.cboFirstEndPoint.Clone(this.cboCenter.TreeView); //先克隆数据然后再定位选择的数据
				this.cboSecondEndPoint.Clone(this.cboCenter.TreeView);

				this.cboFirstPoint.Clone(this.cboCenter.TreeView);
				this.cboSecondPoint.Clone(this.cboCenter.TreeView);
				this.cboThirdPoint.Clone(this.cboCenter.TreeView);

				//查询实体圆，然后赋值
				this.DtCircle = SPBHelper.GetEntityCircle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
				// Only a single row is loaded; with zero or several rows, the mode, tab and combo
				// texts stay as they were before this call.
				if (this.DtCircle.Rows.Count == 1)
				{
					foreach (ZWEnt_CircleRow circlerow in this.DtCircle)
					{
						// Columns are read by position, not by name, so this depends on the
						// table's column order. A stored Radius of 1.0 formats as "1", which
						// int.Parse turns into structure parameter id 1.
						int nCenterPoint = int.Parse(string.Format("{0}", circlerow[2]));
						int nRadius = int.Parse(string.Format("{0}", circlerow[3]));

						int nFirstEndPoint = int.Parse(string.Format("{0}", circlerow[4]));
						int nSecondEndPoint = int.Parse(string.Format("{0}", circlerow[5]));

						int nType = int.Parse(string.Format("{0}", circlerow[6]));

						// InitTabPage first resets all six point combos to point 1, so combos of
						// the inactive modes don't show another entity's points; SwitchTabPage
						// then checks the radio and shows the page for the stored Type.
						InitTabPage();
						SwitchTabPage(nType);
						switch (nType)
						{
							case 0://圆心半径
								this.cboCenter.Text = cboCenter.GetPointName(nCenterPoint);
								cboRadius.SelectedIndex = cboRadius.GetSelectIndex(nRadius);
								break;
							case 1://两点确定圆
								this.cboFirstEndPoint.Text = cboFirstEndPoint.GetPointName(nFirstEndPoint);
								this.cboSecondEndPoint.Text = cboSecondEndPoint.GetPointName(nSecondEndPoint);
								break;
							case 2://三点确定圆
								// Three-point circles keep their points in the slots read above as
								// center, first end and second end, matching how baseSaveEntity
								// writes Type 2.
								this.cboFirstPoint.Text = cboFirstPoint.GetPointName(nCenterPoint);
								this.cboSecondPoint.Text = cboSecondPoint.GetPointName(nFirstEndPoint);
								this.cboThirdPoint.Text = cboThirdPoint.GetPointName(nSecondEndPoint);
								break;
						}
					}
					this.DtCircle = this.DtCircle;
				}
				
			}
			catch (Exception ex)
			{
				// Errors are shown, not rethrown; the controls keep whatever was filled before the
				// failure.
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// 添加初始设置
		/// </summary>
		public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
		{
			try
			{
				base.OnAddEntity(sender, e);
				
				// Emptying the cache makes the new default row its only row, which is what
				// baseSaveEntity needs in order to write.
				this.DtCircle.Clear();
				ZWEnt_CircleRow row = this.DtCircle.NewZWEnt_CircleRow();
				row.PartID = e.entityRow.PartID;
				row.EntityID = e.entityRow.EntityID;

				// Defaults are point id 1 for every point column, radius 1.0 and Type 0 (center
				// and radius). InitTabPage likewise shows point 1 in each combo.
				row.CenterPoint = 1;
				row.Radius = 1.0;

				row.FirstPoint = 1;
				row.SecondPoint = 1;

				row.Type = 0;
				
				this.DtCircle.AddZWEnt_CircleRow(row);
				// Writes the whole cached table, here its one new row, to the SPB file named in
				// the event args.
				SPBHelper.UpdateCircle(e.fileNameSPB, this.dtCircle);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// 删除实体
		/// </summary>
		public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
		{
			try
			{
				base.OnDeleteEntity(sender, e);
				SPBHelper.DeleteCircle(e.fileNameSPB, e.entityRow);
				// With the cache empty, a later save finds no row and writes nothing for the
				// deleted entity.
				this.DtCircle.Clear();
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
				// baseCheck has already shown a message and focused the bad combo, so a failed
				// check simply ends the save.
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
			// This save runs without user action. It does nothing when no entity has been shown,
			// and it shows any exception, as OnSaveEntity does.
			try
			{
				if (this.entityTreeNodeInfo == null || this.entityTreeNodeInfo.entityRow == null)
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
		/// 检查实体的数据
		/// </summary>
		private bool baseCheck()
		{
			// Only the combos of the checked mode are tested, and if no radio is checked the
			// method returns true. A point passes when its text maps to an id other than -1, and
			// the radius passes when its selected id is not 0.
			if (this.rdoCenterRadius.Checked)
			{
				if (string.IsNullOrEmpty(this.cboCenter.Text) || this.cboCenter.GetPointId(this.cboCenter.Text) == -1)
				{
					MessageBox.Show(CtrlResources.StringEntityError);
					this.cboCenter.Focus();
					return false;
				}
				if (string.IsNullOrEmpty(this.cboRadius.Text) || this.cboRadius.GetSelectId() == 0)
				{
					MessageBox.Show(CtrlResources.StringEntityError);
					this.cboRadius.Focus();
					return false;
				}
			}
			else if (this.rdoTwoPoints.Checked)
			{
				if (string.IsNullOrEmpty(this.cboFirstEndPoint.Text) || this.cboFirstEndPoint.GetPointId(this.cboFirstEndPoint.Text) == -1)
				{
					MessageBox.Show(CtrlResources.StringEntityError);
					this.cboFirstEndPoint.Focus();
					return false;
				}
				if (string.IsNullOrEmpty(this.cboSecondEndPoint.Text) || this.cboSecondEndPoint.GetPointId(this.cboSecondEndPoint.Text) == -1)
				{
					MessageBox.Show(CtrlResources.StringEntityError);
					this.cboSecondEndPoint.Focus();
					return false;
				}
			}
			else if (this.rdoThreePoints.Checked)
			{
				if (string.IsNullOrEmpty(this.cboFirstPoint.Text) || this.cboFirstPoint.GetPointId(this.cboFirstPoint.Text) == -1)
				{
					MessageBox.Show(CtrlResources.StringEntityError);
					this.cboFirstPoint.Focus();
					return false;
				}
				if (string.IsNullOrEmpty(this.cboSecondPoint.Text) || this.cboSecondPoint.GetPointId(this.cboSecondPoint.Text) == -1)
				{
					MessageBox.Show(CtrlResources.StringEntityError);
					this.cboSecondPoint.Focus();
					return false;
				}
				if (string.IsNullOrEmpty(this.cboThirdPoint.Text) || this.cboThirdPoint.GetPointId(this.cboThirdPoint.Text) == -1)
				{
					MessageBox.Show(CtrlResources.StringEntityError);
					this.cboThirdPoint.Focus();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 保存实体的数据
		/// </summary>
		private void baseSaveEntity()
		{
			// The cached table keeps its row after every save, so a second save without a new
			// ShowEntity writes the latest edits.
			if (this.DtCircle != null && this.DtCircle.Rows.Count == 1)
			{
				foreach (ZWEnt_CircleRow circlerow in this.DtCircle)
				{
					// Only the columns of the checked mode are overwritten; the other columns keep
					// their earlier values in the row.
					if (this.rdoCenterRadius.Checked)
					{
						circlerow.CenterPoint = this.cboCenter.GetPointId(this.cboCenter.Text);
						// The radius stored is the selected structure parameter id as a double: id
						// 3 becomes "3" and then 3.0, which ShowEntity turns back into id 3.
						circlerow.Radius = double.Parse(string.Format("{0}", this.cboRadius.GetSelectId()));
						circlerow.Type = 0;
					}
					else if (this.rdoTwoPoints.Checked)
					{

						circlerow.FirstPoint = this.cboFirstEndPoint.GetPointId(this.cboFirstEndPoint.Text);
						circlerow.SecondPoint = this.cboSecondEndPoint.GetPointId(this.cboSecondEndPoint.Text);

						circlerow.Type = 1;
					}
					else if (this.rdoThreePoints.Checked)
					{
						circlerow.CenterPoint = this.cboFirstPoint.GetPointId(this.cboFirstPoint.Text);
						circlerow.FirstPoint = this.cboSecondPoint.GetPointId(this.cboSecondPoint.Text);
						circlerow.SecondPoint = this.cboThirdPoint.GetPointId(this.cboThirdPoint.Text);
						
						circlerow.Type = 2;
					}
					// Each row is written to the file of the entity last passed to ShowEntity.
					SPBHelper.UpdateEntityCircleInfo(this.entityTreeNodeInfo.fileNameSPB, circlerow);
				}
				// Marks the written row as unchanged in the cache.
				this.DtCircle.AcceptChanges();
			}
		}

		internal void InitTabPage()
		{
			// Every combo gets the name of point id 1 from cboCenter, whose tree the others were
			// cloned from; this matches the default point id that OnAddEntity stores.
			this.cboCenter.Text = cboCenter.GetPointName(1);

			this.cboFirstEndPoint.Text = cboCenter.GetPointName(1);
			this.cboSecondEndPoint.Text = cboCenter.GetPointName(1);

			this.cboFirstPoint.Text = cboCenter.GetPointName(1);
			this.cboSecondPoint.Text = cboCenter.GetPointName(1);
			this.cboThirdPoint.Text = cboCenter.GetPointName(1);
		}

		/// <summary>
		/// 移除所有的TabPage
		/// </summary>
		internal void RemoveAllTabPages()
		{
			// Removing a page that is not in the control does nothing, so this can run whichever
			// pages are showing.
			this.tabCircle.TabPages.Remove(this.tabPageTwoPoints);
			this.tabCircle.TabPages.Remove(this.tabPageThreePoints);
			this.tabCircle.TabPages.Remove(this.tabPageCenterRadius);
		}

		/// <summary>
		/// An nType other than 0, 1 or 2 leaves no page showing and the radios unchanged. Each
		/// Checked change also raises that radio's CheckedChanged handler, which replaces the page
		/// again, so the page left showing is the one added by the last handler to run.
		/// </summary>
		internal void SwitchTabPage(int nType)
		{
			this.RemoveAllTabPages();
			switch (nType)
			{
				case 0:
					this.tabCircle.TabPages.Add(this.tabPageCenterRadius);
					this.rdoCenterRadius.Checked = true;
					this.rdoTwoPoints.Checked = false;
					this.rdoThreePoints.Checked = false;
					break;
				case 1:
					this.tabCircle.TabPages.Add(this.tabPageTwoPoints);
					this.rdoCenterRadius.Checked = false;
					this.rdoTwoPoints.Checked = true;
					this.rdoThreePoints.Checked = false;
					break;
				case 2:
					this.tabCircle.TabPages.Add(this.tabPageThreePoints);
					this.rdoCenterRadius.Checked = false;
					this.rdoTwoPoints.Checked = false;
					this.rdoThreePoints.Checked = true;
					break;
			}
		}

		#region 事件响应

		/// <summary>
		/// Runs on unchecking as well as checking, so a mode change runs more than one of these
		/// handlers, and the page shown is the one from whichever runs last.
		/// </summary>
		private void rdoCenterRadius_CheckedChanged(object sender, EventArgs e)
		{
			//根据选项卡显示对应的面板
			this.RemoveAllTabPages();
			this.tabCircle.TabPages.Add(this.tabPageCenterRadius);
		}

		private void rdoTwoPoints_CheckedChanged(object sender, EventArgs e)
		{
			//根据选项卡显示对应的面板
			this.RemoveAllTabPages();
			this.tabCircle.TabPages.Add(this.tabPageTwoPoints);
		}

		private void rdoThreePoints_CheckedChanged(object sender, EventArgs e)
		{
			//根据选项卡显示对应的面板
			this.RemoveAllTabPages();
			this.tabCircle.TabPages.Add(this.tabPageThreePoints);
		}

		#endregion

		#region 自动生成的代码

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// All three pages start in tabCircle and rdoCenterRadius starts checked, with its handler
		/// attached only after that, so it doesn't fire here. SwitchTabPage cuts the pages down to
		/// one once an entity is shown.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityCircle));
            this.lblFirstEndPoint = new System.Windows.Forms.Label();
            this.lblSecondEndPoint = new System.Windows.Forms.Label();
            this.grpCrilcleType = new System.Windows.Forms.GroupBox();
            this.rdoThreePoints = new System.Windows.Forms.RadioButton();
            this.rdoTwoPoints = new System.Windows.Forms.RadioButton();
            this.rdoCenterRadius = new System.Windows.Forms.RadioButton();
            this.tabCircle = new System.Windows.Forms.TabControl();
            this.tabPageCenterRadius = new System.Windows.Forms.TabPage();
            this.cboRadius = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.cboCenter = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.lblRadius = new System.Windows.Forms.Label();
            this.lblCenter = new System.Windows.Forms.Label();
            this.tabPageTwoPoints = new System.Windows.Forms.TabPage();
            this.cboSecondEndPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboFirstEndPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.tabPageThreePoints = new System.Windows.Forms.TabPage();
            this.cboThirdPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboSecondPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.cboFirstPoint = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.lblThirdPoint = new System.Windows.Forms.Label();
            this.lblSecondPoint = new System.Windows.Forms.Label();
            this.lblFirstPoint = new System.Windows.Forms.Label();
            this.grpCrilcleType.SuspendLayout();
            this.tabCircle.SuspendLayout();
            this.tabPageCenterRadius.SuspendLayout();
            this.tabPageTwoPoints.SuspendLayout();
            this.tabPageThreePoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFirstEndPoint
            // 
            resources.ApplyResources(this.lblFirstEndPoint, "lblFirstEndPoint");
            this.lblFirstEndPoint.Name = "lblFirstEndPoint";
            // 
            // lblSecondEndPoint
            // 
            resources.ApplyResources(this.lblSecondEndPoint, "lblSecondEndPoint");
            this.lblSecondEndPoint.Name = "lblSecondEndPoint";
            // 
            // grpCrilcleType
            // 
            resources.ApplyResources(this.grpCrilcleType, "grpCrilcleType");
            this.grpCrilcleType.Controls.Add(this.rdoThreePoints);
            this.grpCrilcleType.Controls.Add(this.rdoTwoPoints);
            this.grpCrilcleType.Controls.Add(this.rdoCenterRadius);
            this.grpCrilcleType.Name = "grpCrilcleType";
            this.grpCrilcleType.TabStop = false;
            // 
            // rdoThreePoints
            // 
            resources.ApplyResources(this.rdoThreePoints, "rdoThreePoints");
            this.rdoThreePoints.Name = "rdoThreePoints";
            this.rdoThreePoints.UseVisualStyleBackColor = true;
            this.rdoThreePoints.CheckedChanged += new System.EventHandler(this.rdoThreePoints_CheckedChanged);
            // 
            // rdoTwoPoints
            // 
            resources.ApplyResources(this.rdoTwoPoints, "rdoTwoPoints");
            this.rdoTwoPoints.Name = "rdoTwoPoints";
            this.rdoTwoPoints.UseVisualStyleBackColor = true;
            this.rdoTwoPoints.CheckedChanged += new System.EventHandler(this.rdoTwoPoints_CheckedChanged);
            // 
            // rdoCenterRadius
            // 
            resources.ApplyResources(this.rdoCenterRadius, "rdoCenterRadius");
            this.rdoCenterRadius.Checked = true;
            this.rdoCenterRadius.Name = "rdoCenterRadius";
            this.rdoCenterRadius.TabStop = true;
            this.rdoCenterRadius.UseVisualStyleBackColor = true;
            this.rdoCenterRadius.CheckedChanged += new System.EventHandler(this.rdoCenterRadius_CheckedChanged);
            // 
            // tabCircle
            // 
            resources.ApplyResources(this.tabCircle, "tabCircle");
            this.tabCircle.Controls.Add(this.tabPageCenterRadius);
            this.tabCircle.Controls.Add(this.tabPageTwoPoints);
            this.tabCircle.Controls.Add(this.tabPageThreePoints);
            this.tabCircle.Name = "tabCircle";
            this.tabCircle.SelectedIndex = 0;
            // 
            // tabPageCenterRadius
            // 
            resources.ApplyResources(this.tabPageCenterRadius, "tabPageCenterRadius");
            this.tabPageCenterRadius.Controls.Add(this.cboRadius);
            this.tabPageCenterRadius.Controls.Add(this.cboCenter);
            this.tabPageCenterRadius.Controls.Add(this.lblRadius);
            this.tabPageCenterRadius.Controls.Add(this.lblCenter);
            this.tabPageCenterRadius.Name = "tabPageCenterRadius";
            this.tabPageCenterRadius.UseVisualStyleBackColor = true;
            // 
            // cboRadius
            // 
            resources.ApplyResources(this.cboRadius, "cboRadius");
            this.cboRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRadius.FormattingEnabled = true;
            this.cboRadius.Name = "cboRadius";
            // 
            // cboCenter
            // 
            resources.ApplyResources(this.cboCenter, "cboCenter");
            this.cboCenter.FormattingEnabled = true;
            this.cboCenter.Name = "cboCenter";
            this.cboCenter.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboCenter.PointFilter")));
            this.cboCenter.PointName = "";
            this.cboCenter.RootName = null;
            // 
            // lblRadius
            // 
            resources.ApplyResources(this.lblRadius, "lblRadius");
            this.lblRadius.Name = "lblRadius";
            // 
            // lblCenter
            // 
            resources.ApplyResources(this.lblCenter, "lblCenter");
            this.lblCenter.Name = "lblCenter";
            // 
            // tabPageTwoPoints
            // 
            resources.ApplyResources(this.tabPageTwoPoints, "tabPageTwoPoints");
            this.tabPageTwoPoints.Controls.Add(this.cboSecondEndPoint);
            this.tabPageTwoPoints.Controls.Add(this.cboFirstEndPoint);
            this.tabPageTwoPoints.Controls.Add(this.lblSecondEndPoint);
            this.tabPageTwoPoints.Controls.Add(this.lblFirstEndPoint);
            this.tabPageTwoPoints.Name = "tabPageTwoPoints";
            this.tabPageTwoPoints.UseVisualStyleBackColor = true;
            // 
            // cboSecondEndPoint
            // 
            resources.ApplyResources(this.cboSecondEndPoint, "cboSecondEndPoint");
            this.cboSecondEndPoint.FormattingEnabled = true;
            this.cboSecondEndPoint.Name = "cboSecondEndPoint";
            this.cboSecondEndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboSecondEndPoint.PointFilter")));
            this.cboSecondEndPoint.PointName = "";
            this.cboSecondEndPoint.RootName = null;
            // 
            // cboFirstEndPoint
            // 
            resources.ApplyResources(this.cboFirstEndPoint, "cboFirstEndPoint");
            this.cboFirstEndPoint.FormattingEnabled = true;
            this.cboFirstEndPoint.Name = "cboFirstEndPoint";
            this.cboFirstEndPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboFirstEndPoint.PointFilter")));
            this.cboFirstEndPoint.PointName = "";
            this.cboFirstEndPoint.RootName = null;
            // 
            // tabPageThreePoints
            // 
            resources.ApplyResources(this.tabPageThreePoints, "tabPageThreePoints");
            this.tabPageThreePoints.Controls.Add(this.cboThirdPoint);
            this.tabPageThreePoints.Controls.Add(this.cboSecondPoint);
            this.tabPageThreePoints.Controls.Add(this.cboFirstPoint);
            this.tabPageThreePoints.Controls.Add(this.lblThirdPoint);
            this.tabPageThreePoints.Controls.Add(this.lblSecondPoint);
            this.tabPageThreePoints.Controls.Add(this.lblFirstPoint);
            this.tabPageThreePoints.Name = "tabPageThreePoints";
            this.tabPageThreePoints.UseVisualStyleBackColor = true;
            // 
            // cboThirdPoint
            // 
            resources.ApplyResources(this.cboThirdPoint, "cboThirdPoint");
            this.cboThirdPoint.FormattingEnabled = true;
            this.cboThirdPoint.Name = "cboThirdPoint";
            this.cboThirdPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboThirdPoint.PointFilter")));
            this.cboThirdPoint.PointName = "";
            this.cboThirdPoint.RootName = null;
            // 
            // cboSecondPoint
            // 
            resources.ApplyResources(this.cboSecondPoint, "cboSecondPoint");
            this.cboSecondPoint.FormattingEnabled = true;
            this.cboSecondPoint.Name = "cboSecondPoint";
            this.cboSecondPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboSecondPoint.PointFilter")));
            this.cboSecondPoint.PointName = "";
            this.cboSecondPoint.RootName = null;
            // 
            // cboFirstPoint
            // 
            resources.ApplyResources(this.cboFirstPoint, "cboFirstPoint");
            this.cboFirstPoint.FormattingEnabled = true;
            this.cboFirstPoint.Name = "cboFirstPoint";
            this.cboFirstPoint.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboFirstPoint.PointFilter")));
            this.cboFirstPoint.PointName = "";
            this.cboFirstPoint.RootName = null;
            // 
            // lblThirdPoint
            // 
            resources.ApplyResources(this.lblThirdPoint, "lblThirdPoint");
            this.lblThirdPoint.Name = "lblThirdPoint";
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
            // UCEntityCircle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCircle);
            this.Controls.Add(this.grpCrilcleType);
            this.Name = "UCEntityCircle";
            this.grpCrilcleType.ResumeLayout(false);
            this.grpCrilcleType.PerformLayout();
            this.tabCircle.ResumeLayout(false);
            this.tabPageCenterRadius.ResumeLayout(false);
            this.tabPageCenterRadius.PerformLayout();
            this.tabPageTwoPoints.ResumeLayout(false);
            this.tabPageTwoPoints.PerformLayout();
            this.tabPageThreePoints.ResumeLayout(false);
            this.tabPageThreePoints.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
