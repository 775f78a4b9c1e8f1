/*
 * Edits the basic fields of one part entity: name, type, assist flag, layer, property matching,
 * filter expression, description and entity flag. ShowEntity copies a row from an
 * EntityTreeNodeInfo into the controls and remembers the node, SPB file and part id. SaveEntity
 * writes the controls back into that remembered row, while OnSaveEntity writes them into the row
 * and file carried by an event argument. Layers are matched by their position in the table from
 * SPBHelper.GetLayer, so saving relies on that table keeping the order it had when ShowEntity
 * filled the list. The filter button opens frmFilterExp with the stored SPB file and part id.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welmedor.PartBuilder.Ctrl.FilterExp;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    public partial class UCEntityBaseInfo : UserControl
    {
        #region 成员变量

        /// <summary>
        /// Set from the entity row by ShowEntity or through PartID, and handed to the filter
        /// dialog; it starts at 0.
        /// </summary>
        private int partID;
        /// <summary>
        /// The node last given to ShowEntity; SaveEntity writes into its entityRow.
        /// </summary>
        private EntityTreeNodeInfo entityTreeNodeInfo;
        /// <summary>
        /// Empty until ShowEntity or SPBFile sets it; while empty the filter button does nothing.
        /// </summary>
        private string spbFile = string.Empty;
        #endregion

        #region 构造函数

        public UCEntityBaseInfo()
        {
            InitializeComponent();
        }

        #endregion

        #region 属性

        public string SPBFile
        {
            get { return spbFile; }
            set { spbFile = value; }
        }

        public int PartID
        {
            get { return partID; }
            set { partID = value; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 显示实体信息
        /// </summary>
        /// <param name="entityNodeInfo"></param>
        internal void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            try
            {
                // The node is remembered before the null check, so after a node without an entity
                // row SaveEntity returns without saving. A null entityNodeInfo throws at the next
                // line and is reported by the catch.
                entityTreeNodeInfo = entityNodeInfo;
                if (entityNodeInfo.entityRow == null)
                {
                    // Disabling leaves the previous entity's values in the controls, only greyed
                    // out, and keeps the old spbFile and partID.
                    this.Enabled = false;
                    return;
                }
                this.Enabled = true;
                //实体名称
                txtEntityName.Text = entityNodeInfo.entityRow.Name;
                //实体类型
                ZWEntityTypesDataTable tableEntityType = SPBHelper.GetEntityType(entityNodeInfo.fileNameSPB);
                // Shows column 2 of the type whose column 0 equals the row's EntityType; when none
                // matches, txtEntityType keeps its earlier text.
                if (tableEntityType != null && tableEntityType.Rows.Count > 0)
                {
                    foreach (ZWEntityTypesRow typeRow in tableEntityType)
                    {
                        if (int.Parse(string.Format("{0}", typeRow[0])) == entityNodeInfo.entityRow.EntityType)
                        {
                            txtEntityType.Text = string.Format("{0}", typeRow[2]);
                            break;
                        }
                    }
                }
                //是否辅助实体
                if (entityNodeInfo.entityRow.IsAssist > 0)
                {
                    chkIsAssist.Checked = true;
                }
                else
                {
                    chkIsAssist.Checked = false;
                }
                //实体图层
                cboEntityLayer.Items.Clear();
                // Lists layer names from column 1 in table order while iSelectIndex tracks the row
                // whose column 0 equals LayerID. For layer ids 3, 5, 8 and LayerID 5, index 1 is
                // selected; with no match the first layer is selected.
                ZWLayerDataTable layerTable = SPBHelper.GetLayer(entityNodeInfo.fileNameSPB);
                if (layerTable != null && layerTable.Rows.Count > 0)
                {
                    int i = -1;int iSelectIndex=0;
                    foreach (ZWLayerRow row in layerTable)
                    {
                        cboEntityLayer.Items.Add((string.Format("{0}", row[1])));
                        i++;
                        if (int.Parse(string.Format("{0}", row[0])) == entityNodeInfo.entityRow.LayerID)
                        {
                            iSelectIndex = i;
                        }
                    }
                    cboEntityLayer.SelectedIndex = iSelectIndex;
                }
                //是否需要用属性匹配
                if (entityNodeInfo.entityRow.IsMatchProp > 0)
                {
                    chkIsMatchProp.Checked = true;
                }
                else
                {
                    chkIsMatchProp.Checked = false;
                }
                //过滤条件
                this.txtFilterExp.Text = entityNodeInfo.entityRow.FilterExp;
                //描述
                txtEntityDescription.Text = entityNodeInfo.entityRow.Description;
                //实体标签
                cboEntityFlag.Items.Clear();
                // The three texts map to EntityFlag 1, 2 and 3 through SelectedIndex = EntityFlag
                // - 1, so EntityFlag 2 selects the second text; a flag above 3 makes the index out
                // of range and the catch reports it.
                cboEntityFlag.Items.Add(CtrlResources.String82);
                cboEntityFlag.Items.Add(CtrlResources.String83);
                cboEntityFlag.Items.Add(CtrlResources.String84);
                if (entityNodeInfo.entityRow.EntityFlag >= 1)
                {
                    cboEntityFlag.Enabled = true;
                    cboEntityFlag.SelectedIndex = entityNodeInfo.entityRow.EntityFlag - 1;
                }
                else
                {
                    // A flag of 0 or below replaces the list with the single String85 entry and
                    // disables the box, which tells both save methods to leave EntityFlag
                    // unchanged.
                    cboEntityFlag.Items.Clear();
                    cboEntityFlag.Items.Add(CtrlResources.String85);
                    cboEntityFlag.SelectedIndex = 0;
                    cboEntityFlag.Enabled = false;
                }
                // These are stored last, so if an earlier step throws, the filter button keeps the
                // previous file and part id.
                spbFile = entityNodeInfo.fileNameSPB;
                this.partID = entityNodeInfo.entityRow.PartID;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 添加实体后更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnAddEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
        }

        /// <summary>
        /// 删除实体后更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
        }

        /// <summary>
        /// 保存当前实体的修改
        /// </summary>
        internal void SaveEntity()
        {
            try
            {
                // Nothing can be saved until ShowEntity has received a node with an entity row.
                if (entityTreeNodeInfo == null || entityTreeNodeInfo.entityRow == null)
                {
                    return;
                }
                ZWPartEntitiesRow entityRow = entityTreeNodeInfo.entityRow;
                //实体名称
                entityRow.Name = txtEntityName.Text;
                // An empty name shows Message14 and focuses the box; no other field is copied and
                // UpdateEntityBasicInfo is not called.
                if (string.IsNullOrEmpty(txtEntityName.Text))
                {
                    MessageBox.Show(CtrlResources.Message14);
                    this.txtEntityName.Focus();
                    return;
                }
                //是否辅助实体
                if (chkIsAssist.Checked)
                {
                    entityRow.IsAssist = 1;
                }
                else
                {
                    entityRow.IsAssist = 0;
                }
                //实体图层
                int iSelectIndex = cboEntityLayer.SelectedIndex;
                // Reads the layer table again and takes column 0 of the row at the selected
                // position, so list position 2 gives the third row's id; with nothing selected
                // (-1) LayerID is kept.
                if (iSelectIndex >= 0)
                {
                    ZWLayerDataTable layerTable = SPBHelper.GetLayer(entityTreeNodeInfo.fileNameSPB);
                    if (layerTable != null && layerTable.Rows.Count > 0)
                    {
                        int i = -1;
                        foreach (ZWLayerRow row in layerTable)
                        {
                            string name = string.Format("{0}", row[1]);
                            i++;
                            if (i == iSelectIndex)
                            {
                                entityRow.LayerID = int.Parse(string.Format("{0}", row[0]));
                            }
                        }
                    }
                }
                //是否需要用属性匹配
                if (chkIsMatchProp.Checked)
                {
                    entityRow.IsMatchProp = 1;
                }
                else
                {
                    entityRow.IsMatchProp = 0;
                }
                //过滤条件
                entityRow.FilterExp = this.txtFilterExp.Text;
                //描述
                entityRow.Description = txtEntityDescription.Text;
                //实体标签
                if (cboEntityFlag.Enabled)
                {
                    // Turns the index back into a flag, so index 0 gives 1 and index 2 gives 3.
                    int index = cboEntityFlag.SelectedIndex;
                    entityRow.EntityFlag = index + 1;
                }
                // Writes the edited row to the SPB file of the remembered node.
                SPBHelper.UpdateEntityBasicInfo(entityTreeNodeInfo.fileNameSPB, entityRow);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Performs the same copy from the controls as SaveEntity, but the target row and SPB file
        /// come from the event argument rather than from the node given to ShowEntity, so the
        /// controls should already show that entity.
        /// </summary>
        internal void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            try
            {
                if (e.entityRow == null)
                {
                    return;
                }
                ZWPartEntitiesRow entityRow = e.entityRow;
                //实体名称
                entityRow.Name = txtEntityName.Text;
                if (string.IsNullOrEmpty(txtEntityName.Text))
                {
                    MessageBox.Show(CtrlResources.Message14);
                    this.txtEntityName.Focus();
                    return;
                }
                //是否辅助实体
                if (chkIsAssist.Checked)
                {
                    entityRow.IsAssist = 1;
                }
                else
                {
                    entityRow.IsAssist = 0;
                }
                //实体图层
                int iSelectIndex = cboEntityLayer.SelectedIndex;
                if (iSelectIndex >= 0)
                {
                    
                    // Takes the layer table from the event's SPB file, so the position lookup
                    // assumes it lists layers in the same order as the file that filled
                    // cboEntityLayer.
                    ZWLayerDataTable layerTable = SPBHelper.GetLayer(e.fileNameSPB);
                    if (layerTable != null && layerTable.Rows.Count > 0)
                    {
                        int i = -1;
                        foreach (ZWLayerRow row in layerTable)
                        {
                            string name = string.Format("{0}", row[1]);
                            i++;
                            if (i == iSelectIndex)
                            {
                                entityRow.LayerID = int.Parse(string.Format("{0}", row[0]));
                            }
                        }
                    }
                }
                //是否需要用属性匹配
                if (chkIsMatchProp.Checked)
                {
                    entityRow.IsMatchProp = 1;
                }
                else
                {
                    entityRow.IsMatchProp = 0;
                }
                //过滤条件
                entityRow.FilterExp = this.txtFilterExp.Text;
                //描述
                entityRow.Description = txtEntityDescription.Text;
                //实体标签
                if (cboEntityFlag.Enabled)
                {
                    int index = cboEntityFlag.SelectedIndex;
                    entityRow.EntityFlag = index + 1;
                }
                SPBHelper.UpdateEntityBasicInfo(e.fileNameSPB, entityRow);
                
            }
            catch (Exception ex)
            {
               // Errors are shown with full text and swallowed, so the event source cannot tell
               // whether the row was saved.
               MessageBox.Show(ex.ToString());
            }
        }
        
        #endregion

        private void btnFilterExp_Click(object sender, EventArgs e)
        {
            // Requires an SPB file; a partID below 0 also blocks the dialog, while the default 0
            // passes.
            if (string.IsNullOrEmpty(spbFile) || partID < 0)
            {
                return;
            }
            frmFilterExp frm = new frmFilterExp();
            frm.spbFile = this.spbFile;
            frm.partID = this.partID;
            // paramType is passed to frmFilterExp unchanged.
            frm.paramType = "1111";
            frm.filterExp = this.txtFilterExp.Text;
            // The dialog opens only when ShowParams returns true; the text box takes the edited
            // expression only on OK, otherwise the old text stays.
            if (frm.ShowParams())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.txtFilterExp.Text = frm.filterExp;
                }
            }
        }
    }
}
