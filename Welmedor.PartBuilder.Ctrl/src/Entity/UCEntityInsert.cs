/*
 * Edits and saves a block-insert entity of a part: which block is inserted, at which point, with
 * which rotation and scale parameters, and the value or expression of each block attribute.
 * ShowEntity fills the four combo boxes from the SPB file and, if the entity already has exactly
 * one block-reference row, selects its saved values. Choosing a block runs
 * ShowBlockPropExpression, which loads the attribute list. OnAddEntity writes a new
 * block-reference row and attribute rows from the current UI, and OnDeleteEntity removes both.
 * Both save paths validate with baseCheck and then run baseSaveEntity, which updates the stored
 * row and replaces all attribute rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using Welmedor.PartBuilder.Ctrl.Properties;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    /// <summary>
    /// 插入实体控制
    /// </summary>
    public class UCEntityInsert : UCEntityBase
    {
        /// <summary>
        /// Set by ShowEntity. baseSaveEntity reads the file name and entity row from this field,
        /// whichever save path calls it.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo = null;

        /// <summary>
        /// Header texts for the three columns of the attribute list.
        /// </summary>
        private string propName = CtrlResources.String103;
        private string propIsExpression = CtrlResources.String104;
        private string propExpression = CtrlResources.String105;

        /// <summary>
        /// The two display strings for column 1. The save code stores IsExpression as 1 only when
        /// an item's text equals isExpression, so any other text saves as 0.
        /// </summary>
        private string isExpression = CtrlResources.String2;
        private string notIsExpression = CtrlResources.String77;

        private string spbFile = string.Empty;
        private int partId = -1;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCEntityInsert()
        {
            InitializeComponent();

            // The list gets three columns sized from its width at construction: the name column
            // takes a quarter, and the flag and expression columns a third each. At width 300 that
            // gives 75, 100 and 100, with integer division dropping any remainder.
            ColumnHeader nameHeader = new ColumnHeader();
            ColumnHeader isExpressionHeader = new ColumnHeader();
            ColumnHeader expressionHeader = new ColumnHeader();

            nameHeader.Text = propName;
            nameHeader.Width = lstvPropFliterExp.Width / 4;

            isExpressionHeader.Text = propIsExpression;
            isExpressionHeader.Width = lstvPropFliterExp.Width / 3;

            expressionHeader.Text = propExpression;
            expressionHeader.Width = lstvPropFliterExp.Width / 3;

            lstvPropFliterExp.BorderStyle = BorderStyle.FixedSingle;
            lstvPropFliterExp.Columns.AddRange(new ColumnHeader[] { nameHeader, isExpressionHeader, expressionHeader });
            lstvPropFliterExp.Dock = DockStyle.Fill;
            lstvPropFliterExp.FullRowSelect = true;
            lstvPropFliterExp.GridLines = true;
            lstvPropFliterExp.HideComboAfterSelChange = true;
        }

        /// <summary>
        /// SPB结果文件
        /// </summary>
        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }
        /// <summary>
        /// 当前构件Id
        /// </summary>
        public int PartID
        {
            get { return partId; }
            set { partId = value; }
        }

        #region 公有方法

        /// <summary>
        /// 显示实体
        /// </summary>
        /// <param name="entityNodeInfo"></param>
        public override void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                base.ShowEntity(entityNodeInfo);
                entityTreeNodeInfo = entityNodeInfo;

                spbFile = entityNodeInfo.fileNameSPB;
                partId = entityNodeInfo.entityRow.PartID;

                lstvPropFliterExp.SPBFile = entityNodeInfo.fileNameSPB;
                lstvPropFliterExp.PartId = entityNodeInfo.entityRow.PartID;

                //填充块属性
                cboBlock.FillBlockParams(entityNodeInfo.fileNameSPB);

                //填充点位下拉图
                ZWPartPointsTreeDataTable dtPointsTree = SPBHelper.GetPartPointsTree(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);

                cboInsertion.FillPoints(
                    entityNodeInfo.treeNodeInfo.partRow.Name,
                    entityNodeInfo.fileNameSPB,
                    entityNodeInfo.entityRow.PartID,
                     dtPointsTree);

                //填充结构参数
                ZWPartStructureParasDataTable dtStructPara = SPBHelper.GetPartStructPara(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow.PartID);
                // The rotation and scale combos are filled only when structure parameters exist;
                // otherwise they are left as they are.
                if (dtStructPara != null)
                {
                    cboRotation.FillStructureParams(dtStructPara);
                    cboScaleFactor.FillStructureParams(dtStructPara);
                }

                ZWEnt_BlkRefDataTable dtBlkRef = SPBHelper.GetEntityBlkRef(entityNodeInfo.fileNameSPB, entityNodeInfo.entityRow);
                // Without a block-reference table the method returns after filling the combos and
                // selects nothing from saved data.
                if (dtBlkRef == null)
                {
                    return;
                }

                if (dtBlkRef.Rows.Count == 1)
                {
                    foreach (ZWEnt_BlkRefRow row in dtBlkRef)
                    {
                        // Setting cboBlock.SelectedIndex raises SelectedIndexChanged when the
                        // index changes. That runs ShowBlockPropExpression, which reloads the
                        // attribute list for the selected block.
                        cboBlock.SelectedIndex = cboBlock.GetSelectIndex(row.BlockID);
                        cboInsertion.Text = cboInsertion.GetPointName(row.InsertPoint);
                        cboRotation.SelectedIndex = cboRotation.GetSelectIndex(row.Rotation);
                        cboScaleFactor.SelectedIndex = cboScaleFactor.GetSelectIndex(row.ScaleFactor);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Inserts a new block-reference row built from the current combo selections, then one
        /// attribute row per list item, each in its own table and sent with its own UpdateBlkRefAtt
        /// call. No baseCheck runs here, so the row takes whatever ids the combos return.
        /// </summary>
        public override void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnAddEntity(sender, e);

                //更新插入实体表
                ZWEnt_BlkRefDataTable dt = new ZWEnt_BlkRefDataTable();

                ZWEnt_BlkRefRow row = dt.NewZWEnt_BlkRefRow();
                row.PartID = e.entityRow.PartID;
                row.EntityID = e.entityRow.EntityID;
                row.BlockID = cboBlock.GetSelectId();
                row.InsertPoint = cboInsertion.GetPointId(cboInsertion.Text);
                row.Rotation = cboRotation.GetSelectId();
                row.ScaleFactor = cboScaleFactor.GetSelectId();
                row.Description = String.Empty;

                dt.AddZWEnt_BlkRefRow(row);

                SPBHelper.UpdateBlkRef(e.fileNameSPB, dt);

                //更新块属性表达式
                for (int i = 0; i < lstvPropFliterExp.Items.Count; i++)
                {
                    ZWEnt_BlkRefAttDataTable dtAttr = new ZWEnt_BlkRefAttDataTable();
                    ZWEnt_BlkRefAttRow rowAtt = dtAttr.NewZWEnt_BlkRefAttRow();

                    rowAtt.PartID = e.entityRow.PartID;
                    rowAtt.EntityID = e.entityRow.EntityID;
                    rowAtt.BlockID = cboBlock.GetSelectId();

                    ListViewItem item = lstvPropFliterExp.Items[i];
                    // The item's Tag holds the attribute id as text, set by
                    // ShowBlockPropExpression. Column 2 is the expression and column 1 the
                    // expression flag.
                    rowAtt.AttID = int.Parse(item.Tag.ToString());
                    rowAtt.AttExp = item.SubItems[2].Text;
                    rowAtt.IsExpression = (item.SubItems[1].Text == isExpression) ? 1 : 0;
                    rowAtt.DefaultValue = string.Empty;
                    rowAtt.Description = string.Empty;

                    dtAttr.AddZWEnt_BlkRefAttRow(rowAtt);
                    SPBHelper.UpdateBlkRefAtt(e.fileNameSPB, dtAttr);
                }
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

                SPBHelper.DeleteBlkRef(e.fileNameSPB, e.entityRow);
                SPBHelper.DeleteBlkRefAtt(e.fileNameSPB, e.entityRow);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Validates the UI and saves, but baseSaveEntity takes the file and entity from the node
        /// stored by ShowEntity, not from e.
        /// </summary>
        public override void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                base.OnSaveEntity(sender, e);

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
        /// 保存实体
        /// </summary>
        public override void SaveEntity()
        {
            try
            {
                // Returns without saving when ShowEntity has not stored an entity.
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
        #endregion

        #region 私有方法
        /// <summary>
        /// Rejects a save when no block is selected, which shows as a select id of 0, or when the
        /// insertion point text is empty. Both cases show the same error message and return false.
        /// </summary>
        private bool baseCheck()
        {
            if (cboBlock.GetSelectId() == 0)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }
            if (cboInsertion.Text == String.Empty)
            {
                MessageBox.Show(CtrlResources.StringEntityError);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Updates the stored block-reference row only when exactly one exists, passing its fields
        /// one by one to UpdateEntityBlkRef. If the lookup returns null, the method ends before the
        /// attribute step, so attributes are written only when that table is present.
        /// </summary>
        private void baseSaveEntity()
        {
            ZWEnt_BlkRefDataTable dt = SPBHelper.GetEntityBlkRef(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);
            if (dt == null)
            {
                return;
            }

            if (dt.Rows.Count == 1)
            {
                foreach (ZWEnt_BlkRefRow row in dt)
                {
                    row.BlockID = cboBlock.GetSelectId();
                    row.InsertPoint = cboInsertion.GetPointId(cboInsertion.Text);
                    row.Rotation = cboRotation.GetSelectId();
                    row.ScaleFactor = cboScaleFactor.GetSelectId();

                    SPBHelper.UpdateEntityBlkRef(entityTreeNodeInfo.fileNameSPB,
                        row.PartID,
                        row.EntityID,
                        row.BlockID,
                        row.InsertPoint,
                        row.Rotation,
                        row.ScaleFactor);
                }
            }

            //属性表达式

            //首先清除
            SPBHelper.DeleteBlkRefAtt(entityTreeNodeInfo.fileNameSPB, entityTreeNodeInfo.entityRow);

            //然后更新
            for (int i = 0; i < lstvPropFliterExp.Items.Count; i++)
            {
                // The entity's attribute rows were deleted just above, so this loop rewrites the
                // full set from the list. An empty list leaves the entity with no attribute rows.
                ZWEnt_BlkRefAttDataTable dtAttr = new ZWEnt_BlkRefAttDataTable();
                ZWEnt_BlkRefAttRow rowAtt = dtAttr.NewZWEnt_BlkRefAttRow();

                rowAtt.PartID = entityTreeNodeInfo.entityRow.PartID;
                rowAtt.EntityID = entityTreeNodeInfo.entityRow.EntityID;
                rowAtt.BlockID = cboBlock.GetSelectId();

                ListViewItem item = lstvPropFliterExp.Items[i];
                rowAtt.AttID = int.Parse(item.Tag.ToString());
                rowAtt.AttExp = item.SubItems[2].Text;
                rowAtt.IsExpression = (item.SubItems[1].Text == isExpression) ? 1 : 0;
                rowAtt.DefaultValue = string.Empty;
                rowAtt.Description = string.Empty;

                dtAttr.AddZWEnt_BlkRefAttRow(rowAtt);
                SPBHelper.UpdateBlkRefAtt(entityTreeNodeInfo.fileNameSPB, dtAttr);
            }
        }
        /// <param name="blockId"></param>
        internal void ShowBlockPropExpression(int blockId)
        {
            // Rebuilds the attribute list for a block, reading the file and entity from
            // entityNodeInfo. Saved attribute rows for this entity and block take precedence. Only
            // when there are none does it list the block's defined attributes as plain values.
            try
            {
                lstvPropFliterExp.Items.Clear();

                ZWEnt_BlockAttrDataTable dtBlockAttr = SPBHelper.GetEntityBlockAttr(entityNodeInfo.fileNameSPB, blockId);
                ZWEnt_BlkRefAttDataTable dtBlkRefAtt = SPBHelper.GetEntityBlkRefAtt(
                    entityNodeInfo.fileNameSPB,
                    entityNodeInfo.entityRow,
                    blockId);

                if (dtBlkRefAtt != null && dtBlkRefAtt.Rows.Count > 0)
                {
                    foreach (DataRow row in dtBlkRefAtt)
                    {
                        // Columns are read by position: 3 is the attribute id, 4 the expression
                        // text and 5 the expression flag. int.Parse throws if a column is not a
                        // number, and the catch shows the error.
                        int preAttrId = int.Parse(string.Format("{0}", row[3]));
                        string attExp = string.Format("{0}", row[4]);
                        int isExp = int.Parse(string.Format("{0}", row[5]));

                        ListViewItem item = new ListViewItem();

                        //加入属性名
                        string nameProp = String.Empty;
                        if (dtBlockAttr != null && dtBlockAttr.Rows.Count > 0)
                        {
                            // The name is found by matching the saved id against column 1 of the
                            // block's attributes. With block ids 3 and 4 and a saved id of 4, the
                            // name comes from the id-4 row; with no match the name stays empty.
                            foreach (DataRow row1 in dtBlockAttr)
                            {
                                int attId = int.Parse(string.Format("{0}", row1[1]));
                                if (preAttrId == attId)
                                {
                                    nameProp = string.Format("{0}", row1[2]);
                                    break;
                                }
                            }
                        }

                        item.Tag = string.Format("{0}", preAttrId);
                        item.SubItems[0].Text = nameProp;
                        if (isExp > 0)
                        {
                            item.SubItems.Add(isExpression);
                        }
                        else
                        {
                            item.SubItems.Add(notIsExpression);
                        }

                        item.SubItems.Add(attExp);
                        lstvPropFliterExp.Items.Add(item);
                    }

                }
                else if (dtBlockAttr != null && dtBlockAttr.Rows.Count > 0)
                {
                    // With no saved rows, every defined attribute is listed as not an expression,
                    // with column 3 of the block attribute row shown as its value.
                    foreach (DataRow row in dtBlockAttr)
                    {
                        int attId = int.Parse(string.Format("{0}", row[1]));
                        string nameProp = string.Format("{0}", row[2]);
                        string estryRef = string.Format("{0}", row[3]);

                        ListViewItem item = new ListViewItem();

                        item.Tag = string.Format("{0}", attId);
                        item.SubItems[0].Text = nameProp;
                        item.SubItems.Add(notIsExpression);
                        item.SubItems.Add(estryRef);
                        lstvPropFliterExp.Items.Add(item);
                    }
                }

                // The list is set to Details view and gets editable cells in columns 0 and 2, plus
                // a combo in column 1 limited to the two flag strings that the save code compares
                // against.
                lstvPropFliterExp.Name = "listViewMain";
                lstvPropFliterExp.TabIndex = 0;
                lstvPropFliterExp.UseCompatibleStateImageBehavior = false;
                lstvPropFliterExp.View = System.Windows.Forms.View.Details;
                lstvPropFliterExp.AddSubItem = true;

                lstvPropFliterExp.AddEditableCell(-1, 0);
                lstvPropFliterExp.AddEditableCell(-1, 2);

                System.Collections.Specialized.StringCollection list =
                    new System.Collections.Specialized.StringCollection();
                list.AddRange(new string[] { isExpression, notIsExpression });
                lstvPropFliterExp.AddComboBoxCell(-1, 1, list);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reloads the attribute list whenever the block selection changes, which includes
        /// ShowEntity selecting the saved block.
        /// </summary>
        private void cboBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowBlockPropExpression(cboBlock.GetSelectId());
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEntityInsert));
            this.grpBlockParameters = new System.Windows.Forms.GroupBox();
            this.cboBlock = new Welmedor.PartBuilder.Ctrl.CompBlockCombox(this.components);
            this.cboScaleFactor = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.cboRotation = new Welmedor.PartBuilder.Ctrl.CompStructureCombox(this.components);
            this.cboInsertion = new Welmedor.PartBuilder.Ctrl.CompPointsTreeviewCombox(this.components);
            this.lblScaleFactor = new System.Windows.Forms.Label();
            this.lblRotation = new System.Windows.Forms.Label();
            this.lblInsertion = new System.Windows.Forms.Label();
            this.labBlockName = new System.Windows.Forms.Label();
            this.grpBlockPropExpression = new System.Windows.Forms.GroupBox();
            this.lstvPropFliterExp = new Welmedor.PartBuilder.Ctrl.CompListViewExInsert();
            this.grpBlockParameters.SuspendLayout();
            this.grpBlockPropExpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBlockParameters
            // 
            resources.ApplyResources(this.grpBlockParameters, "grpBlockParameters");
            this.grpBlockParameters.Controls.Add(this.cboBlock);
            this.grpBlockParameters.Controls.Add(this.cboScaleFactor);
            this.grpBlockParameters.Controls.Add(this.cboRotation);
            this.grpBlockParameters.Controls.Add(this.cboInsertion);
            this.grpBlockParameters.Controls.Add(this.lblScaleFactor);
            this.grpBlockParameters.Controls.Add(this.lblRotation);
            this.grpBlockParameters.Controls.Add(this.lblInsertion);
            this.grpBlockParameters.Controls.Add(this.labBlockName);
            this.grpBlockParameters.Name = "grpBlockParameters";
            this.grpBlockParameters.TabStop = false;
            // 
            // cboBlock
            // 
            resources.ApplyResources(this.cboBlock, "cboBlock");
            this.cboBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBlock.FormattingEnabled = true;
            this.cboBlock.Name = "cboBlock";
            this.cboBlock.SelectedIndexChanged += new System.EventHandler(this.cboBlock_SelectedIndexChanged);
            // 
            // cboScaleFactor
            // 
            resources.ApplyResources(this.cboScaleFactor, "cboScaleFactor");
            this.cboScaleFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScaleFactor.FormattingEnabled = true;
            this.cboScaleFactor.Name = "cboScaleFactor";
            // 
            // cboRotation
            // 
            resources.ApplyResources(this.cboRotation, "cboRotation");
            this.cboRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRotation.FormattingEnabled = true;
            this.cboRotation.Name = "cboRotation";
            // 
            // cboInsertion
            // 
            resources.ApplyResources(this.cboInsertion, "cboInsertion");
            this.cboInsertion.FormattingEnabled = true;
            this.cboInsertion.Name = "cboInsertion";
            this.cboInsertion.PointFilter = ((System.Collections.ArrayList)(resources.GetObject("cboInsertion.PointFilter")));
            this.cboInsertion.PointName = "";
            this.cboInsertion.RootName = null;
            // 
            // lblScaleFactor
            // 
            resources.ApplyResources(this.lblScaleFactor, "lblScaleFactor");
            this.lblScaleFactor.Name = "lblScaleFactor";
            // 
            // lblRotation
            // 
            resources.ApplyResources(this.lblRotation, "lblRotation");
            this.lblRotation.Name = "lblRotation";
            // 
            // lblInsertion
            // 
            resources.ApplyResources(this.lblInsertion, "lblInsertion");
            this.lblInsertion.Name = "lblInsertion";
            // 
            // labBlockName
            // 
            resources.ApplyResources(this.labBlockName, "labBlockName");
            this.labBlockName.Name = "labBlockName";
            // 
            // grpBlockPropExpression
            // 
            resources.ApplyResources(this.grpBlockPropExpression, "grpBlockPropExpression");
            this.grpBlockPropExpression.Controls.Add(this.lstvPropFliterExp);
            this.grpBlockPropExpression.Name = "grpBlockPropExpression";
            this.grpBlockPropExpression.TabStop = false;
            // 
            // lstvPropFliterExp
            // 
            resources.ApplyResources(this.lstvPropFliterExp, "lstvPropFliterExp");
            this.lstvPropFliterExp.Name = "lstvPropFliterExp";
            this.lstvPropFliterExp.PartId = 0;
            this.lstvPropFliterExp.SPBFile = "";
            this.lstvPropFliterExp.UseCompatibleStateImageBehavior = false;
            this.lstvPropFliterExp.View = System.Windows.Forms.View.SmallIcon;
            // 
            // UCEntityInsert
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBlockPropExpression);
            this.Controls.Add(this.grpBlockParameters);
            this.Name = "UCEntityInsert";
            this.grpBlockParameters.ResumeLayout(false);
            this.grpBlockParameters.PerformLayout();
            this.grpBlockPropExpression.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private GroupBox grpBlockParameters;
        private CompStructureCombox cboScaleFactor;
        private CompStructureCombox cboRotation;
        private CompPointsTreeviewCombox cboInsertion;
        private Label lblScaleFactor;
        private Label lblRotation;
        private Label lblInsertion;
        private Label labBlockName;
        private GroupBox grpBlockPropExpression;
        private CompBlockCombox cboBlock;
        private CompListViewExInsert lstvPropFliterExp;
    }
}
