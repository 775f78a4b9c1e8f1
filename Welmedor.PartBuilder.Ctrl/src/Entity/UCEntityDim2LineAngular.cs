/*
 * Edits one two-line angular dimension entity of a part stored in an SPB file. The dimension's
 * data lives in three one-row tables: the point IDs for the two extension lines and the arc point,
 * the dimension text, and the dimension style. ShowEntity loads those rows and turns point IDs
 * into names in the combo boxes. OnAddEntity writes a default row to each table, and
 * OnDeleteEntity removes them. OnSaveEntity and SaveEntity check that every field is filled,
 * optionally validate the text as a formula, then turn names back into IDs and write the rows
 * back.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Welmedor.PartBuilder;
using Welmedor.PartBuilder.Ctrl;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

using Welmedor.PartBuilder.Ctrl.FilterExp;

namespace Welmedor.PartBuilder.Ctrl.Entity {
    public partial class UCEntityDim2LineAngular : UCEntityBase {
		/// <summary>
		/// Set only by ShowEntity and stays null until then, which is why SaveEntity returns early
		/// when it is missing.
		/// </summary>
		private EntityTreeNodeInfo entityTreeNodeInfo;
		/// <summary>
		/// Reused for every formula check, and CheckFilterExpress sets the file, part and formula
		/// again before each check.
		/// </summary>
		private CalculatorHelper _calculatorHelper = new CalculatorHelper();
		private string spbFile = string.Empty;
		/// <summary>
		/// -1 means no entity has been shown yet; CheckFilterExpress and the text double-click
		/// handler both refuse to act while partId is negative.
		/// </summary>
		private int partId = -1;
        private int entityId = -1;
        private int entityType = -1;
        /// <summary>
        /// Each table holds at most one row for the current entity; the load and save paths act
        /// only when Rows.Count is exactly 1.
        /// </summary>
        private ZWEnt_Dim2LineAngularDataTable dt2LineAngular = new ZWEnt_Dim2LineAngularDataTable();
        private ZWEnt_DimCommonTextDataTable dtDimCommonText = new ZWEnt_DimCommonTextDataTable();
		private ZWEnt_DimCommonStyleDataTable dtDimCommonStyle = new ZWEnt_DimCommonStyleDataTable();

		public UCEntityDim2LineAngular() {
			InitializeComponent();
			InitializeComponentVariables();
        }

		/// <summary>
		/// Fills the read-only preset list whose selection is copied into the text box; "&lt;&gt;"
		/// is also the TextString that OnAddEntity gives a new entity.
		/// </summary>
		public void InitializeComponentVariables() {
			cboTextString.Items.Add("<>");
			cboTextString.Items.Add("100");
			cboTextString.Items.Add("200");
			cboTextString.Items.Add("300");
			cboTextString.Items.Add("400");
			cboTextString.Items.Add("500");
			cboTextString.Items.Add("600");
			cboTextString.Items.Add("700");
		}

		public string SPBFile {
            get { return spbFile; }
            set { spbFile = value; }
        }

		public int PartId {
            get { return partId; }
            set { partId = value; }
        }

		public int EntityId {
            get { return entityId; }
            set { entityId = value; }
        }

		public int EntityType {
            get { return entityType; }
            set { entityType = value; }
        }

		public ZWEnt_Dim2LineAngularDataTable Dt2LineAngular {
            get { return dt2LineAngular; }
            set { dt2LineAngular = value; }
        }

		public ZWEnt_DimCommonTextDataTable DtDimCommonText {
            get { return dtDimCommonText; }
            set { dtDimCommonText = value; }
        }

		public ZWEnt_DimCommonStyleDataTable DtDimCommonStyle {
            get { return dtDimCommonStyle; }
            set { dtDimCommonStyle = value; }
        }

		/// <summary>
		/// Loads a selected entity into the controls. Any failure, such as a point column that
		/// can't be parsed as an integer, ends the load at that point, and the full exception is
		/// shown in a message box.
		/// </summary>
		public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo) {
			try {
				base.ShowEntity(entityNodeInfo);

				entityTreeNodeInfo = entityNodeInfo;
				SPBFile = entityNodeInfo.fileNameSPB;
				PartId = entityNodeInfo.entityRow.PartID;
				EntityId = entityNodeInfo.entityRow.EntityID;
				EntityType = entityNodeInfo.entityRow.EntityType;

                // 填充点名下拉数据列表
                ZWPartPointsTreeDataTable dtPointsTree = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);

				// Only this combo queries the point tree. The other five copy its TreeView, so
				// FillPoints must run before the Clone calls.
				cboExtLine1StartPoint.FillPoints(entityNodeInfo.treeNodeInfo.partRow.Name, entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, dtPointsTree);
				cboExtLine1EndPoint.Clone(cboExtLine1StartPoint.TreeView);
				cboExtLine2StartPoint.Clone(cboExtLine1StartPoint.TreeView);
				cboExtLine2EndPoint.Clone(cboExtLine1StartPoint.TreeView);
				cboArcPoint.Clone(cboExtLine1StartPoint.TreeView);
                cboTextPosition.Clone(cboExtLine1StartPoint.TreeView);

                Dt2LineAngular = SPBHelper.GetEntityDim2LineAngular(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                if (Dt2LineAngular != null && Dt2LineAngular.Rows.Count == 1) {
                    foreach (DataRow dr in Dt2LineAngular) {
                        // The columns are read by position: 2 through 6 hold the ExtLine1Start,
                        // ExtLine1End, ExtLine2Start, ExtLine2End and Arc point IDs that
                        // baseSaveEntity later writes by name.
                        int iPointExtLine1StartPointID = int.Parse(string.Format("{0}", dr[2]));
                        // ExtLine1EndPoint alone falls back to point 1 when its column is empty; a
                        // DBNull formats to "" and so keeps the 1. An empty value in the other
                        // columns makes int.Parse throw.
                        int iPointExtLine1EndPointID = 1;
                        if (dr[3] != null) {
                            string strField = string.Format("{0}", dr[3]);
                            if (!string.IsNullOrEmpty(strField)) {
                                iPointExtLine1EndPointID = int.Parse(strField);
                            }
                        }
                        int iPointExtLine2StartPointID = int.Parse(string.Format("{0}", dr[4]));
                        int iPointExtLine2EndPointID = int.Parse(string.Format("{0}", dr[5]));
                        int iPointArcPointID = int.Parse(string.Format("{0}", dr[6]));

                        cboExtLine1StartPoint.Text = cboExtLine1StartPoint.GetPointName(iPointExtLine1StartPointID);
                        cboExtLine1EndPoint.Text = cboExtLine1EndPoint.GetPointName(iPointExtLine1EndPointID);
                        cboExtLine2StartPoint.Text = cboExtLine2StartPoint.GetPointName(iPointExtLine2StartPointID);
                        cboExtLine2EndPoint.Text = cboExtLine2EndPoint.GetPointName(iPointExtLine2EndPointID);
                        cboArcPoint.Text = cboArcPoint.GetPointName(iPointArcPointID);
                    }
                    Dt2LineAngular = Dt2LineAngular;
                }
                
                // The style row is only kept in the table for saving and for the style dialog; no
                // control shows it.
                DtDimCommonStyle = SPBHelper.GetEntityDimCommonStyle(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID, entityNodeInfo.entityRow.EntityID);
                DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1) {
                    foreach (DataRow dr in DtDimCommonText) {
                        // Text columns by position: 2 is the text position point ID, 3 the string,
                        // 4 the expression flag, where any value other than 0 counts as checked.
                        int iTextPosition = int.Parse(string.Format("{0}", dr[2]));
                        string strTextString = string.Format("{0}", dr[3]);
                        int ifIsExpression = int.Parse(string.Format("{0}", dr[4]));

                        cboTextPosition.Text = cboTextPosition.GetPointName(iTextPosition);
                        txtTextString.Text = strTextString;
                        chkIsExpression.Checked = (ifIsExpression == 0) ? false : true;
                    }
                    DtDimCommonText = DtDimCommonText;
                }
            
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
		}

		/// <summary>
		/// 添加实体事件
		/// </summary>
		public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e) {
            // Creates the storage for a newly added entity: one default row in each of the three
            // tables, each saved to the SPB file at once. The tables are cleared first so that
            // each ends up with exactly the one row the other methods expect.
            try {
                base.OnAddEntity(sender, e);
                Dt2LineAngular.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();

                ZWEnt_Dim2LineAngularRow drEnt2LineAngular = Dt2LineAngular.NewZWEnt_Dim2LineAngularRow();
                drEnt2LineAngular.PartID = e.entityRow.PartID;
                drEnt2LineAngular.EntityID = e.entityRow.EntityID;
                // Every point reference starts at point ID 1 until the user picks points and
                // saves.
                drEnt2LineAngular.ExtLine1StartPoint = 1;
                drEnt2LineAngular.ExtLine1EndPoint = 1;
                drEnt2LineAngular.ExtLine2StartPoint = 1;
                drEnt2LineAngular.ExtLine2EndPoint = 1;
                drEnt2LineAngular.ArcPoint = 1;
                Dt2LineAngular.AddZWEnt_Dim2LineAngularRow(drEnt2LineAngular);
                // save to Spb file
                SPBHelper.UpdateDim2LineAngular(e.fileNameSPB, Dt2LineAngular);
                
                ZWEnt_DimCommonTextRow drEntDimCommonText = DtDimCommonText.NewZWEnt_DimCommonTextRow();
				drEntDimCommonText.PartID        = e.entityRow.PartID;
				drEntDimCommonText.EntityID      = e.entityRow.EntityID;
				drEntDimCommonText.TextPosition  = 1;
				drEntDimCommonText.TextString    = "<>";
				drEntDimCommonText.isExpression  = 0;
				drEntDimCommonText.isRotateText  = 0;
				drEntDimCommonText.TextRotation  = 0.0f;
				drEntDimCommonText.isHaveTolNo   = 0;
				drEntDimCommonText.str_DimTolNo  = string.Empty;
				drEntDimCommonText.isHaveTolVal  = 0;
				drEntDimCommonText.fTopTol       = 0.0f;
				drEntDimCommonText.fBottomTol    = 0.0f;
				drEntDimCommonText.isHaveFollow  = 0;
				drEntDimCommonText.str_DimFollow = string.Empty;
				drEntDimCommonText.str_DimFront  = string.Empty;
				drEntDimCommonText.str_TolUnit   = string.Empty;
				drEntDimCommonText.isRectText    = 0;
				drEntDimCommonText.dimdec        = 0;
				drEntDimCommonText.dimtdec       = 0;
                DtDimCommonText.AddZWEnt_DimCommonTextRow(drEntDimCommonText);
                // save to Spb file
                SPBHelper.UpdateDimCommonText(e.fileNameSPB, DtDimCommonText);

				ZWEnt_DimCommonStyleRow drEntDimCommonStyle = DtDimCommonStyle.NewZWEnt_DimCommonStyleRow();
				drEntDimCommonStyle.PartID        = e.entityRow.PartID;
				drEntDimCommonStyle.EntityID      = e.entityRow.EntityID;
				// Marks the shared style row as belonging to a two-line angular dimension.
				drEntDimCommonStyle.DimType       = (int)POINT_DIM_TYPE.DIM_TYPE_2LINEANGULAR;
				drEntDimCommonStyle.iOutIndex     = 0;
				drEntDimCommonStyle.iInIndex      = 0;
				drEntDimCommonStyle.isHasLAngle   = 0;
				drEntDimCommonStyle.dLAngle       = 0.0f;
				drEntDimCommonStyle.DimJust       = (int)JUSTIFY.LEFT;
                drEntDimCommonStyle.DimDad        = (int)JUSTIFY.UP;
				drEntDimCommonStyle.HasFirstArr   = 1;
				drEntDimCommonStyle.HasSecondArr  = 1;
				drEntDimCommonStyle.HasFirstLine  = 1;
				drEntDimCommonStyle.HasSecondLine = 1;
                DtDimCommonStyle.AddZWEnt_DimCommonStyleRow(drEntDimCommonStyle);
                // save to Spb file
                SPBHelper.UpdateDimCommonStyle(e.fileNameSPB, DtDimCommonStyle);
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

		/// <summary>
		/// 删除实体事件
		/// </summary>
		public override void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e) {
		    // The entity's rows are deleted from the file first, and then the in-memory copies are
		    // cleared, so a later save on this control finds no row and writes nothing.
		    try {
				base.OnDeleteEntity(sender, e);
				// 删除该实体数据表记录
				SPBHelper.DeleteDim2LineAngular(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteDimCommonText(e.fileNameSPB, e.entityRow);
				SPBHelper.DeleteDimCommonStyle(e.fileNameSPB, e.entityRow);
                Dt2LineAngular.Clear();
                DtDimCommonText.Clear();
                DtDimCommonStyle.Clear();
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

		/// <summary>
		/// 保存实体事件
		/// </summary>
		public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e) {
            try {
                base.OnSaveEntity(sender, e);

                // Validation messages are shown by baseCheck, and any exception from saving is
                // shown in a message box.
                if (!baseCheck())
                    return;

                // Unlike SaveEntity, this path doesn't check entityTreeNodeInfo for null;
                // baseSaveEntity reads its fileNameSPB when a table has a row.
                baseSaveEntity();
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }


		/// <summary>
		/// Save entry point that needs no tree event. It does nothing until ShowEntity has set an
		/// entity with a row, and then runs the same check-then-save steps as OnSaveEntity.
		/// </summary>
		public override void SaveEntity() {
			try {
				if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
					return;
				
				if (!baseCheck())
					return;
				
				baseSaveEntity();
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

        /// <summary>
        /// Checks the six point combos and the text box in turn and stops at the first empty one.
        /// Every failure shows the same StringEntityError message, and the method returns false.
        /// </summary>
        private bool baseCheck() {
			if (cboExtLine1StartPoint.Text == string.Empty){
				MessageBox.Show(CtrlResources.StringEntityError);
				return false;
			}
			if (cboExtLine1EndPoint.Text == string.Empty) {
				MessageBox.Show(CtrlResources.StringEntityError);
				return false;
			}
			if (cboExtLine2StartPoint.Text == string.Empty) {
				MessageBox.Show(CtrlResources.StringEntityError);
				return false;
			}
			if (cboExtLine2EndPoint.Text == string.Empty) {
				MessageBox.Show(CtrlResources.StringEntityError);
				return false;
			}
			if (cboArcPoint.Text == string.Empty) {
				MessageBox.Show(CtrlResources.StringEntityError);
				return false;
			}
			if (cboTextPosition.Text == string.Empty) {
                MessageBox.Show(CtrlResources.StringEntityError);
				return false;
			}
			if (txtTextString.Text == string.Empty) {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the control values into the single row of each table, one row at a time through
		/// the UpdateEntity calls. When the expression box is checked and the formula fails
		/// CheckFilterExpress, nothing at all is written.
		/// </summary>
		private void baseSaveEntity() {
			// 判断表达式是否正确
			if (chkIsExpression.Checked && !CheckFilterExpress()) {
				return;
			}
				
			// 保存到Dt2LineAngular数据表
			if (Dt2LineAngular != null && Dt2LineAngular.Rows.Count == 1) {
				foreach (ZWEnt_Dim2LineAngularRow dr in Dt2LineAngular) {
					// GetPointId converts the shown point name back to the ID stored in the file,
					// the reverse of the GetPointName calls in ShowEntity.
					dr.ExtLine1StartPoint = cboExtLine1StartPoint.GetPointId(cboExtLine1StartPoint.Text);
					dr.ExtLine1EndPoint   = cboExtLine1EndPoint.GetPointId(cboExtLine1EndPoint.Text);
					dr.ExtLine2StartPoint = cboExtLine2StartPoint.GetPointId(cboExtLine2StartPoint.Text);
                    dr.ExtLine2EndPoint = cboExtLine2EndPoint.GetPointId(cboExtLine2EndPoint.Text);
                    dr.ArcPoint = cboArcPoint.GetPointId(cboArcPoint.Text);

					// 保存到Spb文件
					SPBHelper.UpdateEntityDim2LineAngular(entityTreeNodeInfo.fileNameSPB, dr);	 
				}
				// After a save the angle and text tables keep their row, so a second save without
				// calling ShowEntity again writes the latest edits.
				Dt2LineAngular.AcceptChanges();
			}

			// The style row isn't changed from the controls; it is written as loaded or as set by
			// the style dialog.
			if (DtDimCommonStyle != null && DtDimCommonStyle.Rows.Count == 1) {
				foreach (ZWEnt_DimCommonStyleRow dr in DtDimCommonStyle) {
					
					// 保存到Spb文件
					SPBHelper.UpdateEntityDimCommonStyle(entityTreeNodeInfo.fileNameSPB, dr);	 
				}
                // The style table is emptied after writing, so a later save writes no style row
                // until ShowEntity or the style dialog fills the table again.
                DtDimCommonStyle.Clear();
			}
		
			// 保存到DtDimCommonText数据表
			if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1) {
				foreach (ZWEnt_DimCommonTextRow dr in DtDimCommonText) {
					dr.TextPosition  = cboTextPosition.GetPointId(cboTextPosition.Text);
					dr.TextString    = txtTextString.Text;
					dr.isExpression  = (chkIsExpression.Checked) ? 1 : 0;

					// 保存到Spb文件
					SPBHelper.UpdateEntityDimCommonText(entityTreeNodeInfo.fileNameSPB, dr);	 
				}
                DtDimCommonText.AcceptChanges();
            }
		}

		/// <summary>
		/// 表达式验证
		/// </summary>
		private bool CheckFilterExpress() {
			// Without a file or a valid part the formula can't be checked, and false here makes
			// baseSaveEntity skip the save with no message.
			if (string.IsNullOrEmpty(spbFile) || partId < 0)
				return false;
			string expression = txtTextString.Text;
			if (string.IsNullOrEmpty(expression))
				return false;

			string msg = string.Empty;
			_calculatorHelper.SPBFile = spbFile;
			_calculatorHelper.PartID = partId;
			_calculatorHelper.Formula = expression;
			// A result of 0 means the formula was rejected; msg then holds the text shown to the
			// user, and focus goes back to the text box for editing.
			if (_calculatorHelper.CheckFormulaParam(ref msg) == 0) {
				MessageBox.Show(msg);
				txtTextString.Focus();
				return false;
			}
			return true;
        }

		/// <summary>
		/// Opens the style and query dialog. First it rereads the text row from the file and copies
		/// the current text controls into it, so the dialog starts from the edits that are on
		/// screen. Edits are kept only when GetParams succeeds and the dialog returns OK.
		/// </summary>
		private void btnDimStyleAndQueryTool_Click(object sender, EventArgs e) {
            DtDimCommonText = SPBHelper.GetEntityDimCommonText(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
            if (DtDimCommonText != null && DtDimCommonText.Rows.Count == 1) {
                foreach (ZWEnt_DimCommonTextRow dr in DtDimCommonText) {
                    dr.TextPosition = cboTextPosition.GetPointId(cboTextPosition.Text);
                    dr.TextString = txtTextString.Text;
                    dr.isExpression = (chkIsExpression.Checked) ? 1 : 0;
                }
                DtDimCommonText = DtDimCommonText;
            }

			frmDimStyleAndQueryTool frm = new frmDimStyleAndQueryTool();
			frm.SPBFile = SPBFile;
			frm.PartId = PartId;
			frm.EntityId = EntityId;
			frm.EntityType = EntityType;
			frm.DtDimCommonText = DtDimCommonText;
			frm.DtDimCommonStyle = DtDimCommonStyle;

			if (frm.GetParams() && frm.ShowDialog() == DialogResult.OK) {
				frm.SetParams();
				DtDimCommonText  = frm.DtDimCommonText;
				DtDimCommonStyle = frm.DtDimCommonStyle;
				// Column 3 is the text string, so any text change made in the dialog is shown in
				// the text box again.
				txtTextString.Text = string.Format("{0}", DtDimCommonText.Rows[0][3]);
			}
		}

		/// <summary>
		/// Opens the formula editor on the current text, but only when the expression box is
		/// checked and an entity with a file and a part has been shown; on OK the edited formula
		/// replaces the text.
		/// </summary>
		private void txtTextString_DoubleClick(object sender, EventArgs e) {
			if (!chkIsExpression.Checked)
				return;
			if (string.IsNullOrEmpty(spbFile) || partId < 0)
				return;
			frmFilterExp frm = new frmFilterExp();
			frm.spbFile = spbFile;
			frm.partID = partId;
			frm.paramType = "1111";
			frm.filterExp = txtTextString.Text;
			if (frm.ShowParams() && frm.ShowDialog() == DialogResult.OK) {
				txtTextString.Text = frm.filterExp;
			}
		}

        /// <summary>
        /// Fills the text box from the preset list; the text box stays the only source that
        /// baseSaveEntity reads.
        /// </summary>
        private void cboTextString_SelectedIndexChanged(object sender, EventArgs e) {
            txtTextString.Text = cboTextString.Text;
        }
    }
}
