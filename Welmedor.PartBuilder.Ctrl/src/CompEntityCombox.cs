/*
 * Fills a ComboBox with the entities of one part, optionally limited to a set of entity types, and
 * maps between the selected entry and an integer entity id. FillEntity gets the rows from
 * SPBHelper.GetPartEntity, using the file name and part row carried by the node info. It clears
 * the items and adds one SmartComboxItem per kept row, built from the row's Name and EntityID.
 * FillEntity reads the EntityType filter list at the time of the call, so the filter must be set
 * beforehand. GetSelectId and GetSelectIndex parse each item's Id as an int.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SPBSM = Welmedor.PartBuilder.Data.Controller;
using System.ComponentModel;
using Welmedor.PartBuilder.Ctrl;

namespace Welmedor.PartBuilder.Ctrl
{
    public class CompEntityCombox : ComboBox
    {
        private IContainer components;

        public CompEntityCombox()
        {
            this.InitializeComponent();
        }
        public CompEntityCombox(IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
        }
        #region
        /// <summary>
        /// Holds boxed ints that are compared with each row's EntityType. An empty list means no
        /// filtering.
        /// </summary>
        private ArrayList entityFilter = new ArrayList();//当设置过滤条件时,只显示此集合中包含的类型
        public ArrayList EntityType//当设置过滤条件时,只显示此集合中包含的类型
        {
            get
            {
                return entityFilter;
            }
            set
            {
                entityFilter = value;
            }
        }
        #endregion
        /// <summary>
        /// Exceptions are shown in a message box and not thrown. These include an
        /// InvalidCastException from a filter element that is not a boxed int. A null table returns
        /// before the old items are cleared.
        /// </summary>
        internal void FillEntity(PartTreeNodeInfo nodeInfo)
        {
            try
            {

                Data.DataSetModel.ZWPartEntitiesDataTable dtPartEntity = SPBSM.SPBHelper.GetPartEntity(
                     nodeInfo.fileNameSPB, nodeInfo.partRow);
                if (dtPartEntity == null)
                {
                    return;
                }
                // Raised only for rows that are kept, so each item's index matches its position in
                // Items even when rows are skipped.
                int index = -1;
                Items.Clear();

                foreach (Data.DataSetModel.ZWPartEntitiesRow dr in dtPartEntity.Rows)
                {
                    // Example: with a filter of {3, 5}, a row whose EntityType is 5 is added and a
                    // row whose EntityType is 4 is skipped.
                    if (this.entityFilter.Count > 0)
                    {
                        bool isFind = false;
                        foreach (object o in this.entityFilter)
                        {
                            if ((int)o == dr.EntityType)
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (isFind)
                        {
                            index++;
                            SmartComboxItem item = new SmartComboxItem(
                                    string.Format("{0}", dr.Name), string.Format("{0}", dr.EntityID), index);
                            this.Items.Add(item);

                        }
                    }
                    else
                    {
                        index++;
                        SmartComboxItem item = new SmartComboxItem(
                                string.Format("{0}", dr.Name), string.Format("{0}", dr.EntityID), index);
                        this.Items.Add(item);
                    }
                }
                this.DisplayMember = "Name";
                this.ValueMember = "Id";
                this.SelectedIndex = (this.Items.Count > 0) ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Returns 0 when nothing is selected. int.Parse throws if the selected Id is not integer
        /// text.
        /// </summary>
        public int GetSelectId()
        {
            SmartComboxItem item = (SmartComboxItem)this.SelectedItem;
            if (item == null)
            {
                return 0;
            }
            return int.Parse(item.Id);

        }

        /// <summary>
        /// Scans in order and returns the position of the first item whose Id equals entityId. It
        /// returns -1 when entityId is 0 or less, the list is empty or nothing matches. selectIndex
        /// - 1 equals i at the match.
        /// </summary>
        public int GetSelectIndex(int entityId)
        {
            if (entityId > 0 && this.Items.Count > 0)
            {
                int selectIndex = 0;

                for (int i = 0; i < this.Items.Count; i++)
                {
                    selectIndex++;
                    SmartComboxItem item = (SmartComboxItem)this.Items[i];
                    if (entityId == int.Parse(item.Id))
                    {
                        return selectIndex - 1;
                    }

                }
            }
            return -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
