/*
 * Editable combo box for a text height: typed or pasted input is filtered so the box only holds a
 * number, and the value is committed when the user presses Enter or focus leaves the text box. A
 * commit compares the number with the list items. A match just takes the item's text, while a new
 * value is rounded to four decimals, inserted as the first item, selected, and passed with its
 * index to CuiRibbon.MtextNet. OnApplyTemplate must run first, because it finds the inner text
 * box, binds its text two-way to Value and attaches every handler. previewText and decimalnum
 * carry typed characters and the dot count between keystrokes, and are cleared after each commit
 * or Backspace.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace ZwRibbonControls
{
    using ZwRibbonBase;
    using EvnoTec.ZaldeLix.Internal;
    using UTIL = EvnoTec.ZaldeLix.Internal.Utils;
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Controls;
    using System.Text.RegularExpressions;
    using System.Globalization;
    using System.Windows.Automation.Peers;
    /// <summary>
    /// ZwComboBox4MtextFontSize.xaml 的交互逻辑
    /// </summary>
    public partial class ZwComboBox4MtextFontSize : ComboBoxBase
    {
        #region 参数
        /// <summary>
        /// Name of the template part looked up in OnApplyTemplate; it must match the text box name
        /// in the control template, or the lookup gives null.
        /// </summary>
        private const string EditableText = "PART_EditableTextBox";

        /// <summary>
        /// Inner text box of the template; null until OnApplyTemplate has run, and every handler
        /// below reads it.
        /// </summary>
        private TextBox editableTextBox;


        /// <summary>
        /// Counts dots seen in previewText; reset to 0 after a commit, after focus loss and on
        /// Backspace.
        /// </summary>
        private int decimalnum; //解决输入框中输入小数点个数的问题

        /// <summary>
        /// 获取或设置数值的精度。
        /// </summary>
        public int Precision
        {
            // Defaults to 2 through its metadata; the value is read once, when OnApplyTemplate
            // builds the string format, so a later change does not reformat the text.
            get { return (int)GetValue(PrecisionProperty); }
            set { SetValue(PrecisionProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Precision.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PrecisionProperty = DependencyProperty.Register("Precision", typeof(int), typeof(ZwComboBox4MtextFontSize), new PropertyMetadata(2));
        #endregion

        /// <summary>
        /// Characters offered to PreviewTextInput since the last reset, accepted or not; its first
        /// character decides whether a leading dot is allowed.
        /// </summary>
        private string previewText=string.Empty;
        public ZwComboBox4MtextFontSize()
        {
            InitializeComponent();
            // Caps the drop-down list at 310 device-independent pixels; longer lists scroll.
            this.MaxDropDownHeight = 310;
        }

        /// <summary>
        /// 重写OnApplyTemplate
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The text box exists only once the template is applied, so the lookup and all handler
            // wiring happen here rather than in the constructor.
            editableTextBox = GetTemplateChild(EditableText) as TextBox;
            //Checks whether the content copy is the content that can be pasted.
            DataObject.AddPastingHandler(editableTextBox, OnPaste);
            //Prevents copying by drag and drop.
            DataObject.AddCopyingHandler(editableTextBox, OnNoDragCopying);
            // Shows Value with a fixed number of decimals, e.g. Precision 2 gives "{0:F2}" and
            // turns 3.5 into "3.50"; TwoWay also writes edited text back to Value.
            Binding binding = new Binding("Value");
            binding.Source = this;
            binding.Mode = BindingMode.TwoWay;
            binding.StringFormat = "{0:F" + Precision + "}";

            // Forces an editable, writable box whatever the template or caller set.
            IsReadOnly = false;
            IsEditable = true;

            #region 新添事件
            this.MouseLeftButtonUp += MtextFontSize_MouseLeftButtonUp;
            #endregion

            editableTextBox.SetBinding(TextBox.TextProperty, binding);

            //根据值是否是现成的选择更新操作，在键盘抬起句柄中执行
            editableTextBox.KeyUp += EditableTextBox_KeyUp;
            editableTextBox.PreviewTextInput += EditableTextBox_PreviewTextInput;
            editableTextBox.MouseLeftButtonUp += EditableTextBox_MouseLeftButtonUp;

            editableTextBox.IsKeyboardFocusedChanged += EditableTextBox_IsKeyboardFocusedChanged;
        }

        private void EditableTextBox_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {           
            // Only the loss of keyboard focus commits; gaining focus does nothing.
            if (!(bool)e.NewValue)
            {
                TextBox t = sender as TextBox;
                if (t == null)
                {
                    return;
                }
                //为空时，用回当前文字高度
                if (t.Text.Length == 0)
                {
                    // An empty box falls back to the last list item, which is selected and sent as
                    // the new size.
                    this.SelectedIndex = this.Items.Count - 1;
                    double size = Convert.ToDouble(this.Items.GetItemAt(this.SelectedIndex), CultureInfo.InvariantCulture);
                    CuiRibbon.MtextNet.textSizeIndex = SelectedIndex;
                    CuiRibbon.MtextNet.setTextSize(size);
                    UTIL.SetFocusToDwgView();
                    decimalnum = 0;
                    previewText = string.Empty;
                    return;

                }
                else
                {
                    bool bFlag = false;
                    // The text is read with the invariant rules that input is checked with. Text
                    // that does not parse counts as 0, so it falls back to the last item.
                    double typed;
                    double.TryParse(editableTextBox.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out typed);
                    // Exact comparison of doubles: 2.5 matches an item "2.5" but 2.50001 does not,
                    // unlike the rounded match used on Enter.
                    for (int nIndex = 0; nIndex < Items.Count; nIndex++)
                    {
                        if (!object.Equals(typed, Convert.ToDouble(Items[nIndex], CultureInfo.InvariantCulture)))
                        {
                            //不相等且遍历到最后一个
                            bFlag = true;
                        }
                        else
                        {
                            //相等
                            bFlag = false;
                            // A matching item only replaces the text with the item's own spelling;
                            // no size is sent and focus stays where it went.
                            editableTextBox.Text = Items[nIndex].ToString();
                            break;
                        }

                    }
                    if (bFlag)
                    {
                        double size = typed;
                        // Sizes whose magnitude is under 0.00005 are treated as zero and take the
                        // last item's size instead.
                        if (Math.Abs(size) >= 0.00005)
                        {
                            // Values from 0.00005 up to 0.0001 are raised to 0.0001, the smallest
                            // size the four-decimal format can show; e.g. 0.00007 becomes
                            // "0.0001".
                            if (Math.Abs(size) < 0.0001)
                            {
                                size = 0.0001;
                            }
                            // Trailing zeros are dropped: 12.34567 becomes "12.3457" and 8.5 stays
                            // "8.5"; setTextSize still receives the unrounded size.
                            string strText = string.Format(CultureInfo.InvariantCulture, "{0:0.####}", size);
                            //输入值保留小数点后四位有效数值
                            editableTextBox.Text = strText;

                            // The new value goes to the top of the list, so the lookup below finds
                            // it at index 0 and each new entry makes the list longer.
                            this.Items.Insert(0, strText);
                            this.SelectedIndex = this.Items.IndexOf(editableTextBox.Text);

                            CuiRibbon.MtextNet.textSizeIndex = SelectedIndex;
                            CuiRibbon.MtextNet.setTextSize(size);
                        }
                        else
                        {
                            this.SelectedIndex = this.Items.Count - 1;
                            double lastSize = Convert.ToDouble(this.Items.GetItemAt(this.SelectedIndex), CultureInfo.InvariantCulture);
                            CuiRibbon.MtextNet.textSizeIndex = SelectedIndex;
                            CuiRibbon.MtextNet.setTextSize(lastSize);
                        }
                        // Focus returns to the drawing view only when the value matched no item.
                        UTIL.SetFocusToDwgView();
                    }
                    // Typing state is cleared for matched and new values alike.
                    decimalnum = 0;
                    previewText = string.Empty;

                }
               
            }
        }

        private void MtextFontSize_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A left-button release anywhere on the control outside the text box selects the first
            // item.
            if (!editableTextBox.IsMouseOver)//缺变0，当鼠标放到editablebox上时，不选中数组的第一个
            {
                this.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 点击进去左击手之前，将只读属性去掉
        /// </summary>
        private void EditableTextBox_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            //去掉只读属性
            IsEditable = true;
            // Clicking the text box makes it shown and editable again.
            editableTextBox.Visibility = System.Windows.Visibility.Visible;
        }

        private void EditableTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Input starts out rejected; each branch below accepts it only by setting Handled back
            // to false.
            e.Handled = true;//这句非常重要  
            // Matches text whose first character is a digit or a dot; anything else, such as a
            // letter or a minus sign, stays rejected.
            Regex reg = new Regex("^[0-9.]+");//可以输入数字，点
            bool isNumber = reg.IsMatch(e.Text);//输入的是数字
            // Every offered character is appended, and the loop then adds the dots found in the
            // whole of previewText to decimalnum.
            previewText += e.Text;

            for(int i=0;i< previewText.Length;i++)
            {
                if(previewText[i].CompareTo('.')==0)
                {
                    decimalnum++;
                }
            }
            if (isNumber)
            {               
                double data = 0;
                string text = editableTextBox.Text;
                // On an empty box any digit is accepted, while a leading dot is rejected.
                if (string.IsNullOrEmpty(text))//没有文字输入
                {
                    //输入第一位不是小数点则放行
                    if (e.Text != ".")
                    {
                        e.Handled = false;
                        return;
                    }
                }
                else//输入过文字
                {

                    // Once the box holds a dot, another dot typed with the caret at the end is
                    // rejected.
                    if(text.Contains("."))//已经存在小数点，输入分两次
                    {
                        if(editableTextBox.SelectionStart >= text.Length && text.Contains(".") && e.Text==".")//小数点后的数值全选中
                        {
                            return;
                        }
                        else
                        {
                            if (e.Text != "." || decimalnum==1)//中间输入或后面输入
                            {
                                if (previewText[0] != '.')
                                {
                                    // The check runs on the text as it would read with the
                                    // selection replaced at the caret; e.g. box "1.5", caret after
                                    // the dot, typing "2" gives "1.25", which parses and is
                                    // accepted.
                                    if (double.TryParse(text.Remove(editableTextBox.SelectionStart, editableTextBox.SelectionLength).Insert(editableTextBox.SelectionStart, e.Text), System.Globalization.NumberStyles.Number
                                       , System.Globalization.CultureInfo.CreateSpecificCulture(""), out data))
                                    {
                                        e.Handled = false;
                                    }
                                    return;
                                }

                            }
                            // Otherwise previewText is cleared and the input stays rejected.
                            if (previewText[0] == '.' || decimalnum == 0)//不允许以小数点开始
                            {                               
                                previewText = string.Empty;
                                return;
                            }
                        }

                    }
                    else if (double.TryParse(text, System.Globalization.NumberStyles.Number
                        , System.Globalization.CultureInfo.CreateSpecificCulture(""), out data))
                    {
                        // Without a dot in the box, the character is accepted when the current
                        // text, before it is added, parses as a number; e.g. "12" lets both "3"
                        // and "." through.
                        e.Handled = false;
                    }
                }              

            }
        }

        public void EditableTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits the typed value; Backspace only clears the typing state.
            if (e.Key == Key.Return)
            {
                TextBox t = sender as TextBox;
                if (t == null)
                {
                    return;
                }
                bool bFlag = false;
                // Text that is null or cannot be parsed gives 0. The loop compares the value
                // rounded to four decimals, so 2.00004 matches an item "2".
                double size;
                double.TryParse(editableTextBox.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out size);
                for (int nIndex = 0; nIndex < Items.Count; nIndex++)
                {
                    if (!object.Equals(Convert.ToDouble(size.ToString("f4")), Convert.ToDouble(Items[nIndex], CultureInfo.InvariantCulture)))
                    {
                        //不相等且遍历到最后一个
                        bFlag = true;
                    }
                    else
                    {
                        //相等
                        bFlag = false;
                        editableTextBox.Text = Items[nIndex].ToString();
                        break;
                    }

                }
                if (bFlag)
                {
                    if (Math.Abs(size) >= 0.00005)
                    {
                        if (Math.Abs(size) < 0.0001)
                        {
                            size = 0.0001;
                        }
                        string strText = string.Format(CultureInfo.InvariantCulture, "{0:0.####}", size);
                        //输入值保留小数点后四位有效数值
                        editableTextBox.Text = strText;

                        this.Items.Insert(0, strText);
                        this.SelectedIndex = this.Items.IndexOf(editableTextBox.Text);

                        CuiRibbon.MtextNet.textSizeIndex = SelectedIndex;
                        CuiRibbon.MtextNet.setTextSize(size);
                    }
                    else
                    {
                        this.SelectedIndex = this.Items.Count - 1;
                        double lastSize = Convert.ToDouble(this.Items.GetItemAt(this.SelectedIndex), CultureInfo.InvariantCulture);
                        CuiRibbon.MtextNet.textSizeIndex = SelectedIndex;
                        CuiRibbon.MtextNet.setTextSize(lastSize);
                    }
                }
                else
                {
                    // A matched item is selected by its text and the parsed size is sent, without
                    // updating textSizeIndex.
                    this.SelectedIndex = this.Items.IndexOf(editableTextBox.Text) ;
                    CuiRibbon.MtextNet.setTextSize(size);
                }
                // Unlike focus loss, Enter always returns focus to the drawing view, matched or
                // not.
                UTIL.SetFocusToDwgView();
                decimalnum = 0;
                previewText = string.Empty;

            }
            else if(e.Key==Key.Back)
            {
                decimalnum = 0;
                previewText = string.Empty;
            }
        }

        /// <summary>
        /// 设置编辑的文本值
        /// </summary>      
        public void setEditText(string text)
        {
            // Sets the text directly, bypassing the typing and paste checks.
            editableTextBox.Text = text;
        }       

        /// <summary>
        /// 粘贴时类型必须为浮点数
        /// </summary>
        /// <param name="e"></param>
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            //粘贴的类型必须是文本类型
            if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
            {
                // The paste is allowed only when the data includes Unicode text that, in place,
                // leaves a number in the culture that CreateSpecificCulture("") returns.
                e.CancelCommand();
                return;
            }
            //将要粘贴的文本,检查能否转化为浮点型
            string strDouble = null;
            // A null result leaves strDouble null, and the paste is then cancelled below.
            object dataThis = (string)e.SourceDataObject.GetData(DataFormats.UnicodeText);
            //判断是否为空
            if (dataThis != null)
            {
                strDouble = dataThis as string;
            }
            if (string.IsNullOrEmpty(strDouble))
            {
                e.CancelCommand();
                return;
            }

            // Example: with "12" fully selected, pasting "3.5" leaves "3.5", which parses and is
            // allowed; pasting "x" leaves no number and is cancelled.
            double size = 0;
            // The pasted text is checked where it lands, as the box will hold it.
            if (!double.TryParse(editableTextBox.Text.Remove(editableTextBox.SelectionStart, editableTextBox.SelectionLength).Insert(editableTextBox.SelectionStart, strDouble), System.Globalization.NumberStyles.Number
                    , System.Globalization.CultureInfo.CreateSpecificCulture(""), out size))
            {
                e.CancelCommand();
                return;
            }
        }

        /// <summary>
        /// 禁止拖入
        /// </summary>
        /// <param name="e"></param>
        private void OnNoDragCopying(object sender, DataObjectCopyingEventArgs e)
        {
            // Copies that are not drag-and-drop operations go through.
            if (e.IsDragDrop)
            {
                // Abort copying!
                e.CancelCommand();
            }
        }

    }
}
