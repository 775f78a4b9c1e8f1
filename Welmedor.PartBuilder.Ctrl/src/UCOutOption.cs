/*
 * Keeps an integer bitmask in step with a seven-item checkbox list, where item n matches bit 0x01
 * << n. Setting OutOption redraws the checks through ShowOutOption. User clicks update the mask in
 * the ItemChecked handler and raise PropertyChanged. Both paths share bTriggerPropertyChanged, so
 * checks set by code are not read back as user edits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welmedor.PartBuilder.Ctrl
{
    [System.ComponentModel.DefaultBindingProperty("OutOption")]
    public partial class UCOutOption : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 默认的控制变量，防止在初始化时引发事件
        /// </summary>
        private bool bTriggerPropertyChanged = true;
        /// <summary>
        /// Starts at -1, so every bit is set even though no item shows as checked until OutOption
        /// is given a different value.
        /// </summary>
        private int outOption = -1;
        
        public UCOutOption()
        {
            InitializeComponent();
            // Item order matters, because each item's index is the bit position the mask logic
            // reads and writes.
            listView1.Items.Clear();
            listView1.Items.Add(Properties.CtrlResources.String121);
            listView1.Items.Add(Properties.CtrlResources.String122);
            listView1.Items.Add(Properties.CtrlResources.String123);
            listView1.Items.Add(Properties.CtrlResources.String124);
            listView1.Items.Add(Properties.CtrlResources.String82);
            listView1.Items.Add(Properties.CtrlResources.String83);
            listView1.Items.Add(Properties.CtrlResources.String84);
        }
        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;
        public int OutOption
        {
            get 
            {                
                return outOption;
            }
            set
            {
                // The list is redrawn only when the value changes.
                if(outOption != value)
                {                    
                    ShowOutOption(value);
                }
                outOption = value;
            }
        }
        internal void ShowOutOption(int option)
        {
            // Turns off the ItemChecked handler while the checks are rewritten, so a redraw does
            // not edit outOption. For example, 0x05 leaves only items 0 and 2 checked.
            bTriggerPropertyChanged = false;
            foreach (ListViewItem item in listView1.Items)
                item.Checked = false;

            if ((option & 0x01) == 0x01)
                listView1.Items[0].Checked = true;
            if ((option & 0x02) == 0x02)
                listView1.Items[1].Checked = true;
            if ((option & 0x04) == 0x04)
                listView1.Items[2].Checked = true;
            if ((option & 0x08) == 0x08)
                listView1.Items[3].Checked = true; 
            if ((option & 0x10) == 0x10)
                listView1.Items[4].Checked = true;
            if ((option & 0x20) == 0x20)
                listView1.Items[5].Checked = true;
            if ((option & 0x40) == 0x40)
                listView1.Items[6].Checked = true;
            bTriggerPropertyChanged = true;
        }

        #endregion

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!bTriggerPropertyChanged)
                return;
            if (e.Item.Checked)
                CommonHelper.SetBit(ref outOption, e.Item.Index);
            else
                CommonHelper.ClearBit(ref outOption, e.Item.Index);

            if (PropertyChanged != null && bTriggerPropertyChanged)
            {
                // outOption already holds the new mask, so this assignment sees no change and
                // skips the redraw.
                OutOption = outOption;
                PropertyChanged(this, new PropertyChangedEventArgs("OutOption"));
            }
        }
    }
}
