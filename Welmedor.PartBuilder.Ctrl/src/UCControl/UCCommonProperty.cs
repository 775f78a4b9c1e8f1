/*
 * Shows five lists read from a part library file: part properties, entity types, layers, text
 * styles and hatch patterns. On Load the file path is read from application settings into
 * StrFileNameSPB and the read-only text box, and the first tab is filled. After that, every tab
 * selection refills that tab's list by passing StrFileNameSPB to the matching SPBHelper query.
 * Each Show method follows the same steps: enable and clear the list, query, add one row per data
 * row or disable the list when nothing comes back, then set the details view. Any exception is
 * shown in a message box and not rethrown.
 */
using System;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl.UCControl
{
    public partial class UCCommonProperty : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Path of the part library that every Show method queries; it stays empty until
        /// UCCommonProperty_Load copies the saved setting into it.
        /// </summary>
        private string strFileNameSPB = string.Empty;

        /// <summary>
        /// InitializeComponent must run first, because the column setup below reads the
        /// designer-created lists and would fail on null fields otherwise.
        /// </summary>
        public UCCommonProperty()
        {
            InitializeComponent();

            // Each width is a quarter of the list width, using integer division: the designer size
            // of 557 gives 557 / 4 = 139 pixels per column. Two columns therefore fill about half
            // the list. These two columns take the id and name that ShowPartProperty adds for each
            // row.
            System.Windows.Forms.ColumnHeader propertyIndexHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader propertyNameHeader = new System.Windows.Forms.ColumnHeader();
            propertyIndexHeader.Text = "序号";
            propertyIndexHeader.Width = compListViewExInsertPartProperty.Width / 4;
            propertyNameHeader.Text = "属性名称";
            propertyNameHeader.Width = compListViewExInsertPartProperty.Width / 4;
            this.compListViewExInsertPartProperty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.compListViewExInsertPartProperty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { propertyIndexHeader, propertyNameHeader });
            this.compListViewExInsertPartProperty.Dock = System.Windows.Forms.DockStyle.None;
            this.compListViewExInsertPartProperty.FullRowSelect = true;
            this.compListViewExInsertPartProperty.GridLines = true;
            this.compListViewExInsertPartProperty.HideComboAfterSelChange = true;

            // The second column here gets the value ShowEntityType reads from column index 2 of
            // each row, not index 1.
            System.Windows.Forms.ColumnHeader entityTypeIndexHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader entityTypeNameHeader = new System.Windows.Forms.ColumnHeader();
            entityTypeIndexHeader.Text = "序号";
            entityTypeIndexHeader.Width = compListViewExInsertEntityType.Width / 4;
            entityTypeNameHeader.Text = "零件类型";
            entityTypeNameHeader.Width = compListViewExInsertEntityType.Width / 4;
            this.compListViewExInsertEntityType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.compListViewExInsertEntityType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { entityTypeIndexHeader,entityTypeNameHeader });
            this.compListViewExInsertEntityType.Dock = System.Windows.Forms.DockStyle.None;
            this.compListViewExInsertEntityType.FullRowSelect = true;
            this.compListViewExInsertEntityType.GridLines = true;
            this.compListViewExInsertEntityType.HideComboAfterSelChange = true;

            // Three columns at a quarter width each fill about three quarters of the list. They
            // take the id, name and description that ShowPartLayer reads from columns 0, 1 and 2.
            System.Windows.Forms.ColumnHeader layerIndexHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader layerNameHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader layerDescriptionHeader = new System.Windows.Forms.ColumnHeader();
            layerIndexHeader.Text = "序号";
            layerIndexHeader.Width = compListViewExInsertPartLayers.Width / 4;
            layerNameHeader.Text = "图层名称";
            layerNameHeader.Width = compListViewExInsertPartLayers.Width / 4;
            layerDescriptionHeader.Text = "图层说明";
            layerDescriptionHeader.Width = compListViewExInsertPartLayers.Width / 4;
            this.compListViewExInsertPartLayers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.compListViewExInsertPartLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { layerIndexHeader, layerNameHeader,layerDescriptionHeader });
            this.compListViewExInsertPartLayers.Dock = System.Windows.Forms.DockStyle.None;
            this.compListViewExInsertPartLayers.FullRowSelect = true;
            this.compListViewExInsertPartLayers.GridLines = true;
            this.compListViewExInsertPartLayers.HideComboAfterSelChange = true;

            // Text style headers, filled by ShowTextType with the row id and the value from column
            // index 1.
            System.Windows.Forms.ColumnHeader textStyleIndexHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader textStyleNameHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader textStyleInternalNameHeader = new System.Windows.Forms.ColumnHeader();
            textStyleIndexHeader.Text = "序号";
            textStyleIndexHeader.Width = compListViewExInsertTextType.Width / 4;
            textStyleNameHeader.Text = "文字样式";
            textStyleNameHeader.Width = compListViewExInsertTextType.Width / 4;
            textStyleInternalNameHeader.Text = "内部名称";
            textStyleInternalNameHeader.Width = compListViewExInsertTextType.Width / 4;
            this.compListViewExInsertTextType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.compListViewExInsertTextType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { textStyleIndexHeader, textStyleNameHeader, textStyleInternalNameHeader });
            this.compListViewExInsertTextType.Dock = System.Windows.Forms.DockStyle.None;
            this.compListViewExInsertTextType.FullRowSelect = true;
            this.compListViewExInsertTextType.GridLines = true;
            this.compListViewExInsertTextType.HideComboAfterSelChange = true;

            // Hatch headers, filled by ShowHatchType with the id, pattern name and description
            // from columns 0, 1 and 2.
            System.Windows.Forms.ColumnHeader hatchIndexHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader hatchPatternHeader = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader hatchDescriptionHeader = new System.Windows.Forms.ColumnHeader();
            hatchIndexHeader.Text = "序号";
            hatchIndexHeader.Width = compListViewExInsertHatchType.Width / 4;
            hatchPatternHeader.Text = "剖面线样式";
            hatchPatternHeader.Width = compListViewExInsertHatchType.Width / 4;
            hatchDescriptionHeader.Text = "剖面线说明";
            hatchDescriptionHeader.Width = compListViewExInsertHatchType.Width / 4;
            this.compListViewExInsertHatchType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.compListViewExInsertHatchType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { hatchIndexHeader, hatchPatternHeader, hatchDescriptionHeader });
            this.compListViewExInsertHatchType.Dock = System.Windows.Forms.DockStyle.None;
            this.compListViewExInsertHatchType.FullRowSelect = true;
            this.compListViewExInsertHatchType.GridLines = true;
            this.compListViewExInsertHatchType.HideComboAfterSelChange = true;
        }

        /// <summary>
        /// Plain pass-through with no validation. Setting it neither updates txtFileNameSPB nor
        /// reloads any list; the new path is used only by the next Show call.
        /// </summary>
        public string StrFileNameSPB
        {
            get
            {
                return strFileNameSPB;
            }

            set
            {
                strFileNameSPB = value;
            }
        }

        /// <summary>
        /// Writes the given path to the persisted setting and saves it, rather than reading
        /// anything. It leaves StrFileNameSPB and the text box unchanged, so this control keeps its
        /// current path until Load runs again.
        /// </summary>
        public void GetFileNameSPB(string strPartLocation)
        {
            Ctrl.Properties.Settings.Default.strFileNameSPB = strPartLocation;
            Ctrl.Properties.Settings.Default.Save();
        }

        #region UI Event

        /// <summary>
        /// The order is required: the setting has to be copied into StrFileNameSPB before
        /// ShowPartProperty runs, because that query reads the property. The property tab is the
        /// designer's selected index 0, and it is filled here so it has rows before any tab change
        /// happens.
        /// </summary>
        private void UCCommonProperty_Load(object sender, EventArgs e)
        {
            StrFileNameSPB = Properties.Settings.Default.strFileNameSPB;
            txtFileNameSPB.Text = StrFileNameSPB;
            ShowPartProperty();
        }

        #endregion

        #region Load Data

        /// <summary>
        /// Enabling first makes a list that an earlier empty result disabled usable again. Clearing
        /// before the query means a failed query leaves the list empty.
        /// </summary>
        internal void ShowPartProperty()
        {
            try
            {
                compListViewExInsertPartProperty.Enabled = true;
                this.compListViewExInsertPartProperty.Items.Clear();

                // When the table is null or has zero rows, the list stays empty and is disabled in
                // the else branch.
                ZWPropertiesDataTable dtPartProperty = SPBHelper.GetPartProperties(StrFileNameSPB);

                if (dtPartProperty != null && dtPartProperty.Rows.Count > 0)
                {
                    foreach (var dr in dtPartProperty)
                    {
                        // The id is formatted to text and then parsed as an int, so a DBNull or
                        // non-numeric value throws FormatException. That stops the loop and keeps
                        // the rows already added. For example, the value 7 becomes "7", then 7,
                        // then "7" again.
                        int nId = int.Parse(string.Format("{0}", dr[0]));
                        string strPropertyName = string.Format("{0}", dr[1]);
                        System.Windows.Forms.ListViewItem lstvItem = new System.Windows.Forms.ListViewItem(nId.ToString());
                        lstvItem.SubItems.Add(strPropertyName);

                        compListViewExInsertPartProperty.Items.Add(lstvItem);
                    }
                }
                else
                {
                    compListViewExInsertPartProperty.Enabled = false;
                }

                // These lines run only when no exception occurred. Details view is what displays
                // the column headers and the sub-items added above. The same Name is given to all
                // five lists.
                compListViewExInsertPartProperty.Name = "listViewMain";
                compListViewExInsertPartProperty.TabIndex = 0;
                compListViewExInsertPartProperty.UseCompatibleStateImageBehavior = false;
                compListViewExInsertPartProperty.View = System.Windows.Forms.View.Details;
            }
            catch (Exception ex)
            {
                // ex.ToString() shows the exception type, message and stack trace. The method then
                // returns normally, so the caller cannot tell that loading failed.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as ShowPartProperty, against the entity type table from
        /// SPBHelper.GetEntityType.
        /// </summary>
        internal void ShowEntityType()
        {
            try
            {
                compListViewExInsertEntityType.Enabled = true;
                this.compListViewExInsertEntityType.Items.Clear();

                ZWEntityTypesDataTable dtPartProperty = SPBHelper.GetEntityType(StrFileNameSPB);

                if (dtPartProperty != null && dtPartProperty.Rows.Count > 0)
                {
                    foreach (var dr in dtPartProperty)
                    {
                        int nId = int.Parse(string.Format("{0}", dr[0]));
                        // The displayed name comes from column index 2, and column 1 is skipped,
                        // which matches the "零件类型" header set in the constructor.
                        string strPropertyName = string.Format("{0}", dr[2]);
                        System.Windows.Forms.ListViewItem lstvItem = new System.Windows.Forms.ListViewItem(nId.ToString());
                        lstvItem.SubItems.Add(strPropertyName);

                        compListViewExInsertEntityType.Items.Add(lstvItem);
                    }
                }
                else
                {
                    compListViewExInsertEntityType.Enabled = false;
                }

                compListViewExInsertEntityType.Name = "listViewMain";
                compListViewExInsertEntityType.TabIndex = 0;
                compListViewExInsertEntityType.UseCompatibleStateImageBehavior = false;
                compListViewExInsertEntityType.View = System.Windows.Forms.View.Details;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as ShowPartProperty, but each row carries two sub-items, name and
        /// description, to fill the three layer columns.
        /// </summary>
        internal void ShowPartLayer()
        {
            try
            {
                compListViewExInsertPartLayers.Enabled = true;
                this.compListViewExInsertPartLayers.Items.Clear();

                ZWLayerDataTable dtPartProperty = SPBHelper.GetLayer(StrFileNameSPB);

                if (dtPartProperty != null && dtPartProperty.Rows.Count > 0)
                {
                    foreach (var dr in dtPartProperty)
                    {
                        // A non-integer id in column 0 throws here, ends the loop and leads to the
                        // message box.
                        int nId = int.Parse(string.Format("{0}", dr[0]));
                        string strLayerName = string.Format("{0}", dr[1]);
                        string strLayerDes = string.Format("{0}", dr[2]);
                        System.Windows.Forms.ListViewItem lstvItem = new System.Windows.Forms.ListViewItem(nId.ToString());
                        lstvItem.SubItems.Add(strLayerName);
                        lstvItem.SubItems.Add(strLayerDes);

                        compListViewExInsertPartLayers.Items.Add(lstvItem);
                    }
                }
                else
                {
                    compListViewExInsertPartLayers.Enabled = false;
                }

                compListViewExInsertPartLayers.Name = "listViewMain";
                compListViewExInsertPartLayers.TabIndex = 0;
                compListViewExInsertPartLayers.UseCompatibleStateImageBehavior = false;
                compListViewExInsertPartLayers.View = System.Windows.Forms.View.Details;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as ShowPartProperty, against the text style table, adding the id and the
        /// column 1 value for each row.
        /// </summary>
        internal void ShowTextType()
        {
            try
            {
                compListViewExInsertTextType.Enabled = true;
                this.compListViewExInsertTextType.Items.Clear();

                ZWTextStyleNameDataTable dtTextType = SPBHelper.GetTextStyleName(StrFileNameSPB);

                if (dtTextType != null && dtTextType.Rows.Count > 0)
                {
                    foreach (var dr in dtTextType)
                    {
                        // Parsing the id as an int follows the same rule as the other lists: a
                        // DBNull or non-numeric value aborts the remaining rows.
                        int nId = int.Parse(string.Format("{0}", dr[0]));
                        string strShowName = string.Format("{0}", dr[1]);
                        System.Windows.Forms.ListViewItem lstvItem = new System.Windows.Forms.ListViewItem(nId.ToString());
                        lstvItem.SubItems.Add(strShowName);

                        compListViewExInsertTextType.Items.Add(lstvItem);
                    }
                }
                else
                {
                    compListViewExInsertTextType.Enabled = false;
                }

                compListViewExInsertTextType.Name = "listViewMain";
                compListViewExInsertTextType.TabIndex = 0;
                compListViewExInsertTextType.UseCompatibleStateImageBehavior = false;
                compListViewExInsertTextType.View = System.Windows.Forms.View.Details;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same steps as ShowPartLayer, against the pattern table, adding the pattern name and its
        /// description as two sub-items.
        /// </summary>
        internal void ShowHatchType()
        {
            try
            {
                compListViewExInsertHatchType.Enabled = true;
                this.compListViewExInsertHatchType.Items.Clear();

                ZWPatternNameDataTable dtTextType = SPBHelper.GetPatternName(StrFileNameSPB);

                if (dtTextType != null && dtTextType.Rows.Count > 0)
                {
                    foreach (var dr in dtTextType)
                    {
                        // Columns 1 and 2 are formatted with "{0}", so a DBNull there becomes an
                        // empty string instead of throwing. Only the id parse in this line can
                        // fail.
                        int nId = int.Parse(string.Format("{0}", dr[0]));
                        string strShowName = string.Format("{0}", dr[1]);
                        string strPatternDes = string.Format("{0}", dr[2]);
                        System.Windows.Forms.ListViewItem lstvItem = new System.Windows.Forms.ListViewItem(nId.ToString());
                        lstvItem.SubItems.Add(strShowName);
                        lstvItem.SubItems.Add(strPatternDes);

                        compListViewExInsertHatchType.Items.Add(lstvItem);
                    }
                }
                else
                {
                    compListViewExInsertHatchType.Enabled = false;
                }

                compListViewExInsertHatchType.Name = "listViewMain";
                compListViewExInsertHatchType.TabIndex = 0;
                compListViewExInsertHatchType.UseCompatibleStateImageBehavior = false;
                compListViewExInsertHatchType.View = System.Windows.Forms.View.Details;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        #endregion



        /// <summary>
        /// Each selection re-queries the file for that tab, so lists are not cached between
        /// switches and always show the current StrFileNameSPB. A tab page matching none of the
        /// five branches does nothing.
        /// </summary>
        private void tabControl1_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            if (e.TabPage == tpPartProperty)
            {
                ShowPartProperty();
            }
            else if (e.TabPage == tpEntityType)
            {
                ShowEntityType();
            }
            else if (e.TabPage == tpPartLayers)
            {
                ShowPartLayer();
            }
            else if (e.TabPage == tpTextType)
            {
                ShowTextType();
            }
            else if (e.TabPage == tpHatchType)
            {
                ShowHatchType();
            }
            
        }
    }
}
