/*
 * Defines the value/display pair used for lookups and a grid column that owns the list of such
 * pairs. Each DataGridViewCmbCell in the column reads ListItems to turn stored values into display
 * text. It also passes the same list to its CompEditingControl when editing begins.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Extensions
{
    /// <summary>
    /// ObjValue is matched against cell values by comparing ToString text, and ObjDisp is the text
    /// shown for that value.
    /// </summary>
    public class LookUpObj
    {
        private object objValue;

        public object ObjValue
        {
            get { return objValue; }
            set { objValue = value; }
        }
        private object objDisp;

        public object ObjDisp
        {
            get { return objDisp; }
            set { objDisp = value; }
        }

    }
    public class DataGridViewCmbColumn : DataGridViewTextBoxColumn
    {
        #region Member Variables
        private List<LookUpObj> listItems;
        #endregion

        #region Constructor
        public DataGridViewCmbColumn()
            : base()
        {
            this.Format = DateTimePickerFormat.Long;
            this.ShowUpDown = false;

            // set the cell template to a custom combobox cell used when a new row is added
            this.CellTemplate = new DataGridViewCmbCell();
        }
        #endregion

        #region Custom Properties


        [Category("Behaviour")]
        [Description("Sets the custom format string for the DateTimePicker")]
        [DefaultValue("")]
        public string CustomFormat { get; set; }
        [Category("Appearance")]
        [Description("Sets the format for the DateTimePicker")]
        [DefaultValue(typeof(DateTimePickerFormat), "1")]
        public DateTimePickerFormat Format { get; set; }
        [Category("Appearance")]
        [Description("If true the DateTimePicker shows the up/down button and not the calander")]
        [DefaultValue(false)]
        public bool ShowUpDown { get; set; }
        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the list has to be
        /// filled in code. The getter creates an empty list when the field is null, so it never
        /// returns null, even after null is assigned.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<LookUpObj> ListItems
        {
            get
            {
                if (this.listItems == null)
                {
                    this.listItems = new List<LookUpObj>();
                }
                return this.listItems;
            }
            set
            {
                this.listItems = value;
            }
        }
        #endregion
    }
}
