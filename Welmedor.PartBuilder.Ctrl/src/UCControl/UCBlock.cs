/*
 * Lists the blocks stored in a part-library file whose path is kept in
 * Settings.Default.strFileNameSPB, and lets the user add, replace, rename and delete blocks and
 * edit each block's picture, description and attributes. Selecting a list entry runs ShowBlockPic,
 * ShowBlockProperty and ShowBlockDescription in that order: ShowBlockPic stores the matching row
 * in drBlockRow, and ShowBlockProperty copies its BlockID into SelectBlockID, which later handlers
 * use as the target ID. Context-menu handlers re-read the settings path, reload the block table
 * through SPBHelper, find the row whose name equals the selected list text, and write changes back
 * through SPBHelper. Chosen files are copied into the current user temp directory before their
 * bytes are read, and most handlers swallow exceptions, so a failing step leaves the list and the
 * file as far as it got.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using AxBelveTia;
using Welmedor.PartBuilder.Ctrl.Forms;
using Welmedor.PartBuilder.Ctrl.Properties;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;
using ZWPATHSERVICELib;

namespace Welmedor.PartBuilder.Ctrl.UCControl
{
    //列出所有的全局块
    public partial class UCBlock : UserControl
    {
        /// <summary>
        /// Row of the block last matched by name in ShowBlockPic. ShowBlockProperty reads its
        /// BlockID, so it stays null until a picture lookup has found a matching row, whether or
        /// not that row has a picture.
        /// </summary>
        private ZWEnt_BlockRow drBlockRow;
        /// <summary>
        /// Cached library path. Most methods overwrite it from Settings.Default before use, so a
        /// value set through StrFileNameSPB from outside lasts only until the next such method
        /// runs.
        /// </summary>
        private string strFileNameSPB = string.Empty;
        /// <summary>
        /// ID of the block whose attributes are shown, copied from drBlockRow in ShowBlockProperty;
        /// -1 until a block has been shown. Delete, rename, picture removal, description and
        /// attribute handlers pass this ID to SPBHelper rather than looking it up from the selected
        /// name.
        /// </summary>
        private int selectBlockID = -1;
        /// <summary>
        /// Written by the delete handler just before removal, so the entry above the removed one
        /// can be selected afterwards.
        /// </summary>
        private int selectIndex = -1;

        public UCBlock()
        {
            // Must run first: the column setup below reads lstvPropFliterExp.Width, which is only
            // set inside InitializeComponent.
            InitializeComponent();


            ////给listView控件增加列，并显示出来
            ColumnHeader columnHeaderNum = new ColumnHeader();
            ColumnHeader columnHeaderName = new ColumnHeader();
            ColumnHeader columnHeaderValue = new ColumnHeader();
            ColumnHeader columnHeaderDescritpion = new ColumnHeader();

            #region 添加listView列标题
            columnHeaderNum.Text = "序号";
            // Each of the four columns gets a quarter of the list width by integer division; with
            // the designer width of 325 each is 81 pixels, 324 in total.
            columnHeaderNum.Width = lstvPropFliterExp.Width / 4;

            columnHeaderName.Text = "名称";
            columnHeaderName.Width = (lstvPropFliterExp.Width / 4);

            columnHeaderValue.Text = "值";
            columnHeaderValue.Width =( lstvPropFliterExp.Width / 4);

            columnHeaderDescritpion.Text = "说明";
            columnHeaderDescritpion.Width = (lstvPropFliterExp.Width / 4);

            this.lstvPropFliterExp.BorderStyle = BorderStyle.FixedSingle;
            this.lstvPropFliterExp.Columns.AddRange(new ColumnHeader[]{
                              columnHeaderNum,
                              columnHeaderName,
                              columnHeaderValue,
                              columnHeaderDescritpion});
            // None keeps the designer location and size instead of filling the group box.
            this.lstvPropFliterExp.Dock = DockStyle.None;

            this.lstvPropFliterExp.FullRowSelect = true;
            this.lstvPropFliterExp.GridLines = true;
            this.lstvPropFliterExp.HideComboAfterSelChange = true;
            #endregion

        }
        public string StrFileNameSPB
        {
            get { return strFileNameSPB; }
            set { strFileNameSPB = value; }
        }
        public int SelectBlockID
        {
            get { return selectBlockID; }
            set { selectBlockID = value; }
        }
        public int SelectIndex
        {
            get { return selectIndex; }
            set { selectIndex = value; }
        }

        public ZWEnt_BlockRow DrBlockRow
        {
            get { return drBlockRow; }
            set { drBlockRow = value; }
        }

        /// <summary>
        /// Saves the given path as the library location in the user settings; it does not reload
        /// the list, so the control sees it on its next Load or the next method that re-reads
        /// Settings.Default.strFileNameSPB.
        /// </summary>
        public void GetFileNameSPB(string strPartLocation)
        {
            Settings.Default.strFileNameSPB = strPartLocation;
            Settings.Default.Save();

        }


        /// <summary>
        /// Shows the saved path in the disabled text box, then fills the block list from that file.
        /// </summary>
        private void UCBlock_Load(object sender, EventArgs e)
        {
            StrFileNameSPB = Settings.Default.strFileNameSPB;
            this.txtFileNameSPB.Text = StrFileNameSPB;
            this.showBlockManage();
        }

        /// <summary>
        /// Clears the list and refills it with the BlockName of each row returned by
        /// SPBHelper.GetPartBlock, in table order. An exception, including a null table reaching
        /// the Rows check, leaves the list empty or partly filled with no message.
        /// </summary>
        internal void showBlockManage()
        {
            try
            {
                //显示所有全局块
                lstAllBlock.Items.Clear();

                StrFileNameSPB = Settings.Default.strFileNameSPB;
                ZWEnt_BlockDataTable dtpartBlockName = SPBHelper.GetPartBlock(StrFileNameSPB);   //全局块查看

                if (dtpartBlockName.Rows.Count != 0)
                {
                    foreach (var blockName in dtpartBlockName)
                    {
                        this.lstAllBlock.Items.Add(blockName.BlockName);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Clearing or removing entries can raise this event with nothing selected, so it returns
        /// early instead of letting the lookups dereference a null item.
        /// </summary>
        private void lstAllBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            //加载图片
            if (this.lstAllBlock.SelectedItem == null)
                return;

            // Order matters: ShowBlockPic sets DrBlockRow, and ShowBlockProperty reads its
            // BlockID, so swapping these calls would show the previous block's attributes.
            this.ShowBlockPic();
            this.ShowBlockProperty();
            this.ShowBlockDescription();
        }

        //显示选中块的图片
        internal void ShowBlockPic()
        {
            // Writes the selected block's stored picture bytes (column 5 of its row) to
            // WMFtemp.wmf in the current user temp directory and shows that file in the viewer.
            try
            {
                this.axWelmedorPicView1.ClearPicFile();

                StrFileNameSPB = Settings.Default.strFileNameSPB;
                string strBlockName = this.lstAllBlock.SelectedItem.ToString();

                ZWPATHSERVICELib.ZWPath iZwPath = new ZWPATHSERVICELib.ZWPath();

                string dirTempWMF = iZwPath.CurUserTempDir;
                if (string.IsNullOrEmpty(dirTempWMF))
                {
                    Directory.CreateDirectory(dirTempWMF);
                }


                // Joined without a separator, unlike the paths in the other handlers, so the file
                // sits inside the directory only when CurUserTempDir ends with one.
                string strFileNameWMFPic = dirTempWMF + @"WMFtemp.wmf";

                // The previous temp file is removed first so that a block without a picture leaves
                // no file, and the check below then clears the viewer instead of showing the last
                // block's image.
                if (File.Exists(strFileNameWMFPic))
                {
                    File.Delete(strFileNameWMFPic);
                }

                ZWEnt_BlockDataTable dtPartBlock = SPBHelper.GetPartBlock(StrFileNameSPB);
                foreach (var dr1 in dtPartBlock)
                {
                    // Names are compared exactly and the loop stops at the first match, so with
                    // duplicate names the first row wins.
                    if (dtPartBlock != null && dr1.BlockName == strBlockName)
                    {
                        // Set before the picture checks, so ShowBlockProperty gets the right block
                        // even when the row has no picture.
                        this.DrBlockRow = dr1;
                        // A null picture column ends the search without writing a file.
                        if (dr1.IsNull(5))
                        {
                            break;
                        }

                        var buffer = (byte[])dr1[5];
                        if (buffer == null)
                        {
                            break;
                        }
                        File.WriteAllBytes(strFileNameWMFPic, buffer);
                        break;
                    }
                }


                if (File.Exists(strFileNameWMFPic))
                {
                    this.axWelmedorPicView1.ShowPicFile(strFileNameWMFPic);
                }
                else
                {
                    this.axWelmedorPicView1.ClearPicFile();
                }
            }
            catch (Exception ex)
            {
            }
        }

        //选中块的描述信息
        internal void ShowBlockDescription()
        {
            // Puts the selected block's stored description into the text box. The loop does not
            // stop at a match, so with duplicate names the last matching row's description is
            // shown.
            try
            {
                this.rtxDirections.Clear();


                StrFileNameSPB = Settings.Default.strFileNameSPB;
                string strBlockName = this.lstAllBlock.SelectedItem.ToString();

                ZWEnt_BlockDataTable dtPartBlock = SPBHelper.GetPartBlock(StrFileNameSPB);
                foreach (var dr1 in dtPartBlock)
                {
                    if (dr1.BlockName == strBlockName)
                    {
                        this.rtxDirections.Text = dr1.Description;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        //当前块的属性
        internal void ShowBlockProperty()
        {
            // Rebuilds the attribute list from SPBHelper.GetEntityBlockAttr for
            // drBlockRow.BlockID, using StrFileNameSPB as last set elsewhere. Unlike the other
            // loaders, its errors are shown in a message box; a null drBlockRow ends up there.
            try
            {
                lstvPropFliterExp.Items.Clear();

                ZWEnt_BlockAttrDataTable dsPartBlockAttr = SPBHelper.GetEntityBlockAttr(StrFileNameSPB, drBlockRow.BlockID);
                this.SelectBlockID = drBlockRow.BlockID;
                if (dsPartBlockAttr != null && dsPartBlockAttr.Rows.Count > 0)
                {
                    foreach (ZWEnt_BlockAttrRow drPartAttr in dsPartBlockAttr)
                    {
                        // Attribute columns are read by position 0 to 4 and formatted to text
                        // first, so a null value becomes an empty string and then fails int.Parse.
                        int iFormID = int.Parse(string.Format("{0}", drPartAttr[0]));
                        int iAttrID = int.Parse(string.Format("{0}", drPartAttr[1]));
                        string strAttrName = string.Format("{0}", drPartAttr[2]);
                        string strAttrValue = string.Format("{0}", drPartAttr[3]);
                        string strDescript = string.Format("{0}", drPartAttr[4]);


                        //将获得的数据赋值到item列表
                        var item = new ListViewItem(iAttrID.ToString());
                        item.SubItems.Add(strAttrName);
                        item.SubItems.Add(strAttrValue);
                        item.SubItems.Add(strDescript);

                        lstvPropFliterExp.Items.Add(item);
                    }

                    // Ticking the box raises chkProperty_CheckedChanged only when its value
                    // changes, and that handler sets the same Enabled state again.
                    lstvPropFliterExp.Enabled = true;
                    this.chkProperty.Checked = true;
                }
                else
                {

                    lstvPropFliterExp.Enabled = false;
                    this.chkProperty.Checked = false;
                }

                this.lstvPropFliterExp.Name = "listViewMain";
                this.lstvPropFliterExp.TabIndex = 0;
                this.lstvPropFliterExp.UseCompatibleStateImageBehavior = false;
                // Details view is needed for the four columns to appear; the designer starts the
                // list in SmallIcon view.
                this.lstvPropFliterExp.View = System.Windows.Forms.View.Details;
                this.lstvPropFliterExp.AddSubItem = true; //双击可编辑 

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }
        }


        /// <summary>
        /// On right-click, IndexFromPoint gives a non-negative index only over an entry. Setting
        /// SelectedIndex raises lstAllBlock_SelectedIndexChanged, so picture, attributes and
        /// description refresh before the menu opens; over empty space only adding a block is
        /// offered.
        /// </summary>
        private void lstAllBlock_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                int index = this.lstAllBlock.IndexFromPoint(e.Location);
                if (index >= 0)
                {
                    lstAllBlock.SelectedIndex = index;
                    this.toolStripMenuItemAddBlock.Enabled = true;
                    this.toolStripMenuItemAddPic.Enabled = true;
                    this.toolStripMenuItemDeleteBlock.Enabled = true;
                    this.toolStripMenuItemDeletePic.Enabled = true;
                    this.toolStripMenuItemRenameBlock.Enabled = true;
                    this.toolStripMenuItemSaveDirections.Enabled = true;
                    this.toolStripMenuItemUpdateBlock.Enabled = true;
                    this.contextMenuStrip1.Show(this.lstAllBlock, e.Location);
                    return;
                }
                else
                {
                    this.toolStripMenuItemAddBlock.Enabled = true;
                    this.toolStripMenuItemAddPic.Enabled = false;
                    this.toolStripMenuItemDeleteBlock.Enabled = false;
                    this.toolStripMenuItemDeletePic.Enabled = false;
                    this.toolStripMenuItemRenameBlock.Enabled = false;
                    this.toolStripMenuItemSaveDirections.Enabled = false;
                    this.toolStripMenuItemUpdateBlock.Enabled = false;
                    this.contextMenuStrip1.Show(this.lstAllBlock, e.Location);
                }
            }
        }

        /// <summary>
        /// Registers columns 1 to 3 (name, value, description) as editable; column 0, the attribute
        /// ID, is left out so it stays numeric.
        /// </summary>
        private void lstvPropFliterExp_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            this.lstvPropFliterExp.AddEditableCell(-1, 1);
            this.lstvPropFliterExp.AddEditableCell(-1, 2);
            this.lstvPropFliterExp.AddEditableCell(-1, 3);
            this.lstvPropFliterExp.Refresh();
        }

        /// <summary>
        /// Adds a block from a chosen DWG file: the file is copied to ZWBlockDwg.dwg in the temp
        /// directory, its bytes are stored with SPBHelper.AddBlock, and the new name is appended to
        /// the list and selected.
        /// </summary>
        private void toolStripMenuItemAddBlock_Click(object sender, EventArgs e)
        {

            try
            {
                //设置文件的位置和名称


                ZWPATHSERVICELib.ZWPath iZwPath = new ZWPATHSERVICELib.ZWPath();

                string dirTempWMF = iZwPath.CurUserTempDir;
                if (string.IsNullOrEmpty(dirTempWMF))
                {
                    Directory.CreateDirectory(dirTempWMF);
                }


                string strPath = string.Empty;
                string strFileNameDwg = string.Empty;

                strFileNameDwg = dirTempWMF + @"\ZWBlockDwg.dwg";

                // File.Copy without the overwrite flag throws when the target exists, so a
                // leftover copy from an earlier run is removed first.
                if (File.Exists(strFileNameDwg))
                {
                    File.Delete(strFileNameDwg);
                }
                StrFileNameSPB = Settings.Default.strFileNameSPB;


                //选择dwg文件
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // 不允许多选
                openFileDialog1.Multiselect = false;
                // 选择正确的格式
                openFileDialog1.Filter = "dwg files(*.dwg)|*.dwg";
                //打开块文件路径
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    strPath = openFileDialog1.FileName;
                    if (!File.Exists(strPath))
                    {
                        return;
                    }

                    File.Copy(strPath, strFileNameDwg);
                    //以文件名作为块名
                    string blockname = openFileDialog1.SafeFileName.Substring(0, openFileDialog1.SafeFileName.Length-4);

                    //获取dwg的二进制
                    //保存到数据库dwg文件


                    var dwgBuffer = File.ReadAllBytes(strFileNameDwg);
                    SPBHelper.AddBlock(StrFileNameSPB, blockname, dwgBuffer);
                    this.lstAllBlock.Items.Add(blockname);
                    // Selecting the new entry raises SelectedIndexChanged, which looks the block
                    // up by name in the file, so AddBlock has to run before this line.
                    this.lstAllBlock.SetSelected(this.lstAllBlock.Items.Count - 1, true);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Replaces the selected block's picture with a chosen WMF file. The viewer then shows the
        /// chosen file directly rather than reloading the stored bytes.
        /// </summary>
        private void toolStripMenuItemAddPic_Click(object sender, EventArgs e)
        {
            try
            {
                //设置文件的位置和名称


                ZWPATHSERVICELib.ZWPath iZwPath = new ZWPATHSERVICELib.ZWPath();

                string dirTempWMF = iZwPath.CurUserTempDir;
                if (string.IsNullOrEmpty(dirTempWMF))
                {
                    Directory.CreateDirectory(dirTempWMF);
                }


                string strBlockName = this.lstAllBlock.SelectedItem.ToString();

                StrFileNameSPB = Settings.Default.strFileNameSPB;


                string strPath = string.Empty;

                #region 设置专业压缩的路径和名称
                string strFileNameSPCompress = dirTempWMF + @"\WMFtemp.zip";
                //WMF图片转换
                string strFileNameWMFPic = dirTempWMF + @"\WMFtemp.wmf";

                if (File.Exists(strFileNameSPCompress))
                {
                    File.Delete(strFileNameSPCompress);
                }

                if (File.Exists(strFileNameWMFPic))
                {
                    File.Delete(strFileNameWMFPic);
                }
                #endregion

                //选择wmf文件
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // 不允许多选
                openFileDialog1.Multiselect = false;
                // 选择正确的格式
                openFileDialog1.Filter = "wmf files(*.wmf)|*.wmf";
                //打开图片文件路径
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    strPath = openFileDialog1.FileName;
                }

                // When the dialog is cancelled strPath is still empty, and File.Exists returns
                // false for an empty path, so the method ends here.
                if (!File.Exists(strPath))
                {
                    return;
                }



                ZWEnt_BlockDataTable dtPartBlock = SPBHelper.GetPartBlock(StrFileNameSPB);

                foreach (var dr in dtPartBlock)
                {
                    if (dr.BlockName == strBlockName)
                    {
                        File.Copy(strPath, strFileNameWMFPic);
                        var wmfBuffer = File.ReadAllBytes(strFileNameWMFPic);
                        // The edited row is written back by deleting the stored block by its ID
                        // and inserting the changed row.
                        dr.BlockPic = wmfBuffer;

                        SPBHelper.DeleteBlock(StrFileNameSPB, dr.BlockID);
                        SPBHelper.InsertBlock(StrFileNameSPB, dr);


                        break;
                    }
                }

                if (File.Exists(strPath))
                {
                    this.axWelmedorPicView1.ShowPicFile(strPath);
                }
                else
                {
                    this.axWelmedorPicView1.ClearPicFile();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Replaces the stored DWG data of the selected block with a chosen file, keeping its name,
        /// picture and description. The list text and the viewer are not touched.
        /// </summary>
        private void toolStripMenuItemUpdateBlock_Click(object sender, EventArgs e)
        {
            try
            {
                //设置文件的位置和名称


                ZWPATHSERVICELib.ZWPath iZwPath = new ZWPATHSERVICELib.ZWPath();

                string dirTempWMF = iZwPath.CurUserTempDir;
                if (string.IsNullOrEmpty(dirTempWMF))
                {
                    Directory.CreateDirectory(dirTempWMF);
                }



                string strBlockName = this.lstAllBlock.SelectedItem.ToString();

                StrFileNameSPB = Settings.Default.strFileNameSPB;

                string strPath = string.Empty;
                string strFileNameSPCompress = dirTempWMF + @"\ZWBlockDwg.zip";
                string strFileNameDwg = dirTempWMF + @"\ZWBlockDwg.dwg";

                if (File.Exists(strFileNameSPCompress))
                {
                    File.Delete(strFileNameSPCompress);
                }

                if (File.Exists(strFileNameDwg))
                {
                    File.Delete(strFileNameDwg);
                }


                //选择dwg文件
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // 不允许多选
                openFileDialog1.Multiselect = false;
                // 选择正确的格式
                openFileDialog1.Filter = "dwg files(*.dwg)|*.dwg";
                //打开块文件路径
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    strPath = openFileDialog1.FileName;

                    if (!File.Exists(strPath))
                    {
                        return;
                    }


                    ZWEnt_BlockDataTable dtPartBlock = SPBHelper.GetPartBlock(StrFileNameSPB);

                    foreach (var dr in dtPartBlock)
                    {
                        if (dr.BlockName == strBlockName)
                        {


                            // The copy target was deleted above, so File.Copy without overwrite
                            // succeeds; the bytes are then read from the temp copy, not from the
                            // chosen file.
                            File.Copy(strPath, strFileNameDwg);
                            var dwgBuffer = File.ReadAllBytes(strFileNameDwg);

                            dr.BlockData = dwgBuffer;
                            SPBHelper.DeleteBlock(StrFileNameSPB, dr.BlockID);
                            SPBHelper.InsertBlock(StrFileNameSPB, dr);

                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Deletes the block by SelectBlockID rather than by the selected name, so it depends on
        /// the selection having passed through ShowBlockProperty. Both SPBHelper delete calls get
        /// the same ID.
        /// </summary>
        private void toolStripMenuItemDeleteBlock_Click(object sender, EventArgs e)
        {
            try
            {
                this.SelectIndex = this.lstAllBlock.SelectedIndex;
                int iBlockID = this.SelectBlockID;

                string strBlockName = this.lstAllBlock.SelectedItem.ToString();

                StrFileNameSPB = Settings.Default.strFileNameSPB;


                SPBHelper.DeleteBlock(StrFileNameSPB, iBlockID);
                SPBHelper.DeleteBlockBlockID(StrFileNameSPB, iBlockID);
                this.lstAllBlock.Items.RemoveAt(this.SelectIndex);
                // Selects the entry above the removed one: removing index 3 selects index 2, which
                // raises SelectedIndexChanged and reloads that block's details.
                this.lstAllBlock.SetSelected(this.SelectIndex - 1, true);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The name lookup only decides whether to continue; the update targets SelectBlockID and
        /// stores a new 1024-byte array, all zeros, in place of the picture. The viewer is not
        /// cleared here.
        /// </summary>
        private void toolStripMenuItemDeletePic_Click(object sender, EventArgs e)
        {
            try
            {
                string strBlockName = this.lstAllBlock.SelectedItem.ToString();

                StrFileNameSPB = Settings.Default.strFileNameSPB;

                ZWEnt_BlockDataTable dtPartBlock = SPBHelper.GetPartBlock(StrFileNameSPB);

                foreach (var dr in dtPartBlock)
                {
                    if (dr.BlockName == strBlockName)
                    {
                        byte[] buffer = new byte[1024];
                        SPBHelper.UpdateBlockPic(StrFileNameSPB, this.SelectBlockID, buffer);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Has no try/catch, so exceptions from the dialog or SPBHelper reach the caller. It uses
        /// StrFileNameSPB as last set, without re-reading the settings.
        /// </summary>
        private void toolStripMenuItemRenameBlock_Click(object sender, EventArgs e)
        {
            string strBlockName = this.lstAllBlock.SelectedItem.ToString();

            var renameFrm = new frmRename();

            renameFrm.TextReName = strBlockName;
            renameFrm.ShowDialog();
            if (renameFrm.DialogResult == DialogResult.OK)
            {
                //完成重命名操作
                SPBHelper.UpdateBlockName(StrFileNameSPB, this.SelectBlockID, renameFrm.TextReName);
                // Replaces the list text in place, keeping the entry at the same position so the
                // list stays in step with the file.
                this.lstAllBlock.Items[this.lstAllBlock.SelectedIndex] = renameFrm.TextReName;
            }
        }
        /// <summary>
        /// Saves the text box contents as the description of SelectBlockID; the name loop only
        /// checks that the selected name still exists in the file.
        /// </summary>
        private void toolStripMenuItemSaveDirections_Click(object sender, EventArgs e)
        {
            try
            {
                string strBlockName = this.lstAllBlock.SelectedItem.ToString();

                StrFileNameSPB = Settings.Default.strFileNameSPB;

                ZWEnt_BlockDataTable dtPartBlock = SPBHelper.GetPartBlock(StrFileNameSPB);

                foreach (var dr in dtPartBlock)
                {
                    if (dr.BlockName == strBlockName)
                    {
                        SPBHelper.UpdateDescription(StrFileNameSPB, this.SelectBlockID, this.rtxDirections.Text);

                        break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Asks SPBHelper to add an attribute for the current block, then appends a list row
        /// numbered count plus one; with 3 rows the new row shows 4. That number is computed
        /// locally, not read back from the file.
        /// </summary>
        private void toolStripMenuItemAddProperty_Click(object sender, EventArgs e)
        {
            try
            {
                int iBlockID = this.SelectBlockID;

                StrFileNameSPB = Settings.Default.strFileNameSPB;


                SPBHelper.AddBlockAttr(StrFileNameSPB, iBlockID);

                int icount = this.lstvPropFliterExp.Items.Count + 1;

                var item = new ListViewItem();
                item.SubItems[0].Text = icount.ToString();

                this.lstvPropFliterExp.Items.Add(item);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Parses the first column of the first selected row, the attribute ID shown by
        /// ShowBlockProperty, and reloads the list from the file after deleting. With no selection,
        /// SelectedItems[0] throws and nothing is deleted.
        /// </summary>
        private void toolStripMenuItemDeleteProperty_Click(object sender, EventArgs e)
        {
            try
            {
                int iBlockID = this.SelectBlockID;

                StrFileNameSPB = Settings.Default.strFileNameSPB;


                int iFormID = int.Parse(this.lstvPropFliterExp.SelectedItems[0].Text);
                SPBHelper.DeleteBlockAttr(StrFileNameSPB, iFormID, iBlockID);

                this.ShowBlockProperty();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Only controls whether the attribute list can be edited; nothing is added to or removed
        /// from the file here.
        /// </summary>
        private void chkProperty_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkProperty.Checked)
            {
                this.lstvPropFliterExp.Enabled = true;
            }
            else
            {
                this.lstvPropFliterExp.Enabled = false;
            }
        }

        private void lstvPropFliterExp_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Writes every row of the list back to the file on each selection change, using column 0
        /// as the attribute ID and columns 1 to 3 as name, value and description. A row that fails
        /// to parse or lacks those columns stops the loop there, with earlier rows already saved.
        /// </summary>
        private void lstvPropFliterExp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.lstvPropFliterExp.Items.Count; i++)
                {
                    int iBlockID = this.SelectBlockID;

                    StrFileNameSPB = Settings.Default.strFileNameSPB;
                    int iAttrID = int.Parse(this.lstvPropFliterExp.Items[i].SubItems[0].Text);

                    string strAttrName = this.lstvPropFliterExp.Items[i].SubItems[1].Text;
                    string strAttrValue = this.lstvPropFliterExp.Items[i].SubItems[2].Text;
                    string strDescription = this.lstvPropFliterExp.Items[i].SubItems[3].Text;

                    SPBHelper.UpdateBlockProperty(StrFileNameSPB, iBlockID, iAttrID, strAttrName, strAttrValue, strDescription);
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
