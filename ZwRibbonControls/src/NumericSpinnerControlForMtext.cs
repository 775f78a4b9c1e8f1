/*
 * A numeric spinner whose template text box lets through only numeric keystrokes and pastes. The
 * box is bound two-way to Value, and an edit is committed when the user presses Return or keyboard
 * focus leaves the box. Both commit paths restore PriviourValue when the text is empty or does not
 * parse, clamp the number to Minimum/Maximum, write Value, and call OnKeyEnter depending on
 * bIsTransparencySpinner, bIsVaries and whether the text changed. PriviourValue then records the
 * committed text, and bIsModified, which accepted typing or pastes set, is cleared. The spinner
 * buttons leave the value alone and raise UpArrowClickEvent or DownArrowClickEvent with the
 * current text; nothing is wired until OnApplyTemplate finds the text box part.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;
using System.Globalization;
using System.Windows.Input;
using System.Text.RegularExpressions;

using EvnoTec.ZaldeLix.Internal;

using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// A style for this control must name its parts exactly as in the constants below, or
    /// OnApplyTemplate finds nothing.
    /// </summary>
    [TemplatePart(Name = ElementNumericTextBox, Type = typeof(TextBox))]
    [TemplatePart(Name = ElementIncrementButton, Type = typeof(RepeatButton))]
    [TemplatePart(Name = ElementDecrementButton, Type = typeof(RepeatButton))]
    public class NumericSpinnerControlForMtext : NumericSpinnerControl
    {
        #region Private fields

        private const string ElementNumericTextBox = "PART_NumericTextBoxMtext";
        private const string ElementIncrementButton = "PART_IncrementButtonMtext";
        private const string ElementDecrementButton = "PART_DecrementButtonMtext";
        /// <summary>
        /// Set true when typed input or a paste is let through, and cleared after each commit. On
        /// Return with a transparency spinner and unchanged text, it decides whether OnKeyEnter
        /// still fires.
        /// </summary>
        private bool bIsModified = false;//控件是否被修改

        private TextBox numericTextBox = null;
        private RepeatButton incrementButton = null;
        private RepeatButton decrementButton = null;

        #endregion

        #region 属性

        /// <summary>
        /// Exposes PriviourValue, the last committed text, which is the fallback for empty or
        /// unparseable input.
        /// </summary>
        public string PreviousValue
        {
            get { return PriviourValue; }
            set { PriviourValue = value; }
        }
        /// <summary>
        /// Reads or writes the template text box directly. It returns null and ignores writes until
        /// OnApplyTemplate has found the box, and a write does not by itself run the clamp and
        /// commit steps.
        /// </summary>
        public string Text
        {
            get { return (null != numericTextBox) ? numericTextBox.Text : null; }
            set { if (null != numericTextBox) { numericTextBox.Text = value; } }
        }

        #endregion

        #region 函数

        /// <summary>
        /// Buttons missing from the template are skipped, so a call made before OnApplyTemplate has
        /// no effect.
        /// </summary>
        public void EnableRepeatButton(bool bEnable)
        {
            if (null != incrementButton)
            {
                incrementButton.IsEnabled = bEnable;
            }
            if (null != decrementButton)
            {
                decrementButton.IsEnabled = bEnable;
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// Raised from the increment button with the current text box text; this class does not
        /// change Value on a click.
        /// </summary>
        public event UpArrowClickHandle UpArrowClickEvent;
        public delegate void UpArrowClickHandle(object sender, ZwWpfEventArgs e);

        public event DownArrowClickHandle DownArrowClickEvent;
        public delegate void DownArrowClickHandle(object sender, ZwWpfEventArgs e);

        /// <summary>
        /// Forwarded from the OnMessageProcudure override below.
        /// </summary>
        public event MessageProcudureHandle MessageProcudureEvent;
        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);
        #endregion

        #region Event raising

        /// <summary>
        /// These overrides raise this class's own events and do not call the base implementations;
        /// with no subscriber a click does nothing.
        /// </summary>
        protected override void OnUpArrowClick(ZwWpfEventArgs e)
        {
            if (null != UpArrowClickEvent)
            {
                UpArrowClickEvent(this, e);
            }
        }

        protected override void OnDownArrowClick(ZwWpfEventArgs e)
        {
            if (null != DownArrowClickEvent)
            {
                DownArrowClickEvent(this, e);
            }
        }

        protected override void OnMessageProcudure(ZwWpfEventArgs e)
        {
            if (null != MessageProcudureEvent)
            {
                MessageProcudureEvent(this, e);
            }
        }
        #endregion
        
        /// <summary>
        /// Starts at "1000" until the first commit. It is written back into the box when the text
        /// is empty or does not parse, and it is compared with the new text to detect a change.
        /// </summary>
        private String PriviourValue = "1000";
       

        public NumericSpinnerControlForMtext()
        {
        }

        #region Constructors

        /// <summary>
        /// Makes WPF look up a default style keyed on this type rather than on the base type.
        /// </summary>
        static NumericSpinnerControlForMtext()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericSpinnerControlForMtext),
            new FrameworkPropertyMetadata(typeof(NumericSpinnerControlForMtext)));
        }

        #endregion
        
        #region Template handling

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Everything below depends on this part: without the text box, no binding, handlers or
            // buttons are set up, and the button fields stay null.
            numericTextBox = GetTemplateChild(ElementNumericTextBox) as TextBox;
            if (numericTextBox != null)
            {
                // With the input method off, keystrokes reach the box as plain text input that the
                // PreviewTextInput filter sees.
                InputMethod.SetIsInputMethodEnabled(numericTextBox, false);
                InputMethod.SetPreferredImeState(numericTextBox, InputMethodState.Off);

                // OnPaste filters pastes, and OnNoDragCopying cancels copies made by dragging.
                DataObject.AddPastingHandler(numericTextBox, OnPaste);
                DataObject.AddCopyingHandler(numericTextBox, OnNoDragCopying);

                // Text is bound two-way to Value with Precision decimal places. For example,
                // Precision 2 gives the format {0:F2}, so 3 shows as 3.00. Precision is read only
                // once here.
                Binding binding = new Binding("Value");
                binding.Source = this;
                binding.Mode = BindingMode.TwoWay;
                binding.StringFormat = "{0:F" + Precision + "}";

                numericTextBox.SetBinding(TextBox.TextProperty, binding);

                numericTextBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                // PreviewTextInput filters characters, PreviewKeyDown handles space, Backspace and
                // Delete, KeyUp commits on Return, and losing focus also commits.
                numericTextBox.PreviewTextInput += new TextCompositionEventHandler(NumericTextBox_PreviewTextInput);
                numericTextBox.KeyUp += new KeyEventHandler(numericTextBox_KeyUp);
                numericTextBox.IsKeyboardFocusWithinChanged += new DependencyPropertyChangedEventHandler(numericTextBox_IsKeyboardFocusWithinChanged);
                numericTextBox.PreviewKeyDown += new KeyEventHandler(numericTextBox_PreviewKeyDown);

                // The buttons are looked up only when the text box exists, and either one may be
                // absent.
                incrementButton = GetTemplateChild(ElementIncrementButton) as RepeatButton;
                if (null != incrementButton)
                {
                    incrementButton.Click += new RoutedEventHandler(incrementButton_Click);
                }

                decrementButton = GetTemplateChild(ElementDecrementButton) as RepeatButton;
                if (null != decrementButton)
                {
                    decrementButton.Click += new RoutedEventHandler(decrementButton_Click);
                }
            }
        }

        /// <summary>
        /// Passes the raw text, unparsed and unclamped, and leaves Value unchanged.
        /// </summary>
        private void incrementButton_Click(object sender, RoutedEventArgs e)
        {
            OnUpArrowClick(new ZwWpfEventArgs(numericTextBox.Text));
        }

        private void decrementButton_Click(object sender, RoutedEventArgs e)
        {
            OnDownArrowClick(new ZwWpfEventArgs(numericTextBox.Text));
        }

        /// <summary>
        /// Commits only when focus leaves the box (new value false); gaining focus just clears
        /// bIsModified. The steps match numericTextBox_KeyUp, except that there is no branch for
        /// unchanged text and focus is not moved afterwards.
        /// </summary>
        private void numericTextBox_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(!((Boolean)e.NewValue))
            {
                Double value = 0;
                // Empty or unparseable text falls back to PriviourValue, so the parse below fails
                // only if PriviourValue itself does not parse.
                if (String.IsNullOrEmpty(numericTextBox.Text))
                {
                    numericTextBox.Text = PriviourValue;
                }
                if(!double.TryParse(numericTextBox.Text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                {
                    numericTextBox.Text = PriviourValue;
                }

                if (double.TryParse(numericTextBox.Text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                {
                    // Clamp example: with Maximum 100 and text 250, the text and Value both become
                    // 100, and OnKeyEnter fires unless this is a transparency spinner.
                    if (value > Maximum)
                    {
                        numericTextBox.Text = Maximum.ToString(CultureInfo.CreateSpecificCulture(""));
                        Value = Maximum;

                        if (!bIsTransparencySpinner)
                        {
                            OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                        }
                    }
                    else if (value < Minimum)
                    {
                        numericTextBox.Text = Minimum.ToString(CultureInfo.CreateSpecificCulture(""));
                        Value = Minimum;

                        if (!bIsTransparencySpinner)
                        {
                            OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                        }
                    }
                    else if (0 != String.Compare(PriviourValue, numericTextBox.Text))
                    {
                        // Reached only for an in-range value whose text differs from PriviourValue
                        // under an exact, case-sensitive comparison. The text is rewritten from
                        // the parsed number, so "05" becomes "5".
                        numericTextBox.Text = value.ToString(CultureInfo.CreateSpecificCulture(""));
                        // bModify is true when Value already equals the parsed number. A
                        // non-transparency spinner always fires OnKeyEnter; a transparency spinner
                        // fires it only in that case or for zero while bIsVaries is set.
                        bool bModify = (Value == value);
                        Value = value;

                        if (!bIsTransparencySpinner || (bIsVaries && 0 == value) || bModify)
                        {
                            OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                        }
                    }
                    // Recorded after every successful parse, clamps included, so the next commit
                    // compares against the committed text.
                    PriviourValue = numericTextBox.Text;
                }
            }
            // Runs on both focus gain and focus loss.
            bIsModified = false;
        }

        /// <summary>
        /// Space is swallowed. Backspace or Delete, while bIsVaries is set and the text does not
        /// parse, clears the whole box at once instead of removing one character.
        /// </summary>
        private void numericTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;

            if (Key.Space == e.Key)
            {
                e.Handled = true;
            }
            else if (Key.Back == e.Key || Key.Delete == e.Key)
            {
                if (bIsVaries)
                {
                    Double value = 0;
                    if (!double.TryParse(numericTextBox.Text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                    {
                        numericTextBox.Text = "";
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Commits on Return only, with the same fallback, parse and clamp steps as the focus-loss
        /// handler.
        /// </summary>
        private void numericTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (Key.Return == e.Key)
            {
                Double value = 0;
                if (String.IsNullOrEmpty(numericTextBox.Text))
                {
                    numericTextBox.Text = PriviourValue;
                }
                if (!double.TryParse(numericTextBox.Text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                {
                    numericTextBox.Text = PriviourValue;
                }

                if (double.TryParse(numericTextBox.Text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                {
                    if (value > Maximum)
                    {
                        numericTextBox.Text = Maximum.ToString(CultureInfo.CreateSpecificCulture(""));
                        Value = Maximum;

                        if (!bIsTransparencySpinner)
                        {
                            OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                        }
                    }
                    else if (value < Minimum)
                    {
                        numericTextBox.Text = Minimum.ToString(CultureInfo.CreateSpecificCulture(""));
                        Value = Minimum;

                        if (!bIsTransparencySpinner)
                        {
                            OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                        }
                    }
                    else if (0 != String.Compare(PriviourValue, numericTextBox.Text))
                    {
                        numericTextBox.Text = value.ToString(CultureInfo.CreateSpecificCulture(""));
                        bool bModify = (Value == value);
                        Value = value;

                        if (!bIsTransparencySpinner || (bIsVaries && 0 == value) || bModify)
                        {
                            OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                        }
                    }
                    else if(bIsTransparencySpinner)
                    {
                        // Text unchanged from PriviourValue: a transparency spinner still fires
                        // OnKeyEnter if the user typed or pasted since the last commit, for
                        // example by retyping the same number.
                        if (bIsModified)
                        {
                            OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                        }
                    }

                    PriviourValue = numericTextBox.Text;
                }
                bIsModified = false;
                // If this moves keyboard focus away, the focus-loss handler runs next.
                // PriviourValue already equals the text, so that handler does not fire OnKeyEnter
                // a second time for in-range text.
                Utils.SetFocusToDwgView();
            }
        }

        /// <summary>
        /// Cancels pastes that carry no Unicode text, empty text, or text that does not parse as a
        /// number. Only the pasted text is checked, not the text it produces, and while bIsVaries
        /// is set an unparseable current box is cleared first.
        /// </summary>
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            if (!e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true))
            {
                e.CancelCommand();
                return;
            }
            Object srcObject = (string)e.SourceDataObject.GetData(DataFormats.UnicodeText);
            string data = null;
            if (srcObject != null)
            { 
                data = srcObject.ToString();
            }

            if (String.IsNullOrEmpty(data))
            {
                e.CancelCommand();
                return;
            }
            Double value = 0;
            if (!double.TryParse(data, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
            {
                e.CancelCommand();
            }
            else if (bIsVaries && !double.TryParse(numericTextBox.Text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
            {
                numericTextBox.Text = "";
            }
            // Marks the box as edited for the unchanged-text branch of the Return handler.
            bIsModified = true;
        }

        /// <summary>
        /// Cancels only drag-and-drop copies; keyboard and menu copies go ahead.
        /// </summary>
        private void OnNoDragCopying(object sender, DataObjectCopyingEventArgs e)
        {
            if (e.IsDragDrop)
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Input is rejected by default and let through only when one of the rules below accepts
        /// it. The rules depend on the current text, and on the caret only where SelectionStart is
        /// checked.
        /// </summary>
        private void NumericTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = true;
            // Matches when e.Text begins with a digit, '.' or '-'.
            Regex regex = new Regex("^[0-9.-]+");
            if(regex.IsMatch(e.Text))
            {
                Double value;
                String text = numericTextBox.Text;
                if(String.IsNullOrEmpty(text))
                {
                    // Empty box: a digit or '-' may start the number, but '.' may not.
                    if(!(e.Text == "."))
                    {
                        e.Handled = false;
                    }
                }
                else if(text.Contains("-") && text.Contains("."))
                {
                    // Both sign and point present: only digits are added, and only while the
                    // current text parses.
                    if(!String.Equals(e.Text, ".") && !String.Equals(e.Text, "-") && double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                    {
                        e.Handled = false;
                    }
                }
                else if(text.Contains("-"))
                {
                    if(!String.Equals(e.Text, "-"))
                    {
                        // A lone "-" does not parse, so it is accepted explicitly to let the first
                        // digit follow it; a second '-' is always refused.
                        if (1 == text.Length)
                        {
                            e.Handled = false;
                        }
                        else if (double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                        {
                            e.Handled = false;
                        }
                    }
                }
                else if(text.Contains("0") && 1 == text.Length)//0结头
                {
                    // Text is exactly "0": with the caret at the start only '-' is accepted,
                    // giving "-0"; after the zero only '.' is accepted, so "07" cannot be formed.
                    if(0 == numericTextBox.SelectionStart)
                    {
                        if (String.Equals(e.Text, "-") && double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                        {
                            e.Handled = false;
                        }
                    }
                    else if(String.Equals(e.Text, ".") && double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                    {
                        e.Handled = false;
                    }
                }
                else if(text.Contains("."))
                {
                    // Point already present: '-' is allowed only at the very start, digits are
                    // allowed while the text parses, and a second '.' is always refused.
                    if (0 == numericTextBox.SelectionStart && String.Equals(e.Text, "-") && double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                    {
                        e.Handled = false;
                    }

                    if (!String.Equals(e.Text, ".") && !String.Equals(e.Text, "-") && double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                    {
                        e.Handled = false;
                    }
                }
                else if (bIsVaries)
                {
                    // With bIsVaries set, text that does not parse is cleared and the typed
                    // character starts a new number. A '.' is still refused, which leaves the box
                    // empty.
                    if (!double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                    {
                        numericTextBox.Text = "";
                        if (!(e.Text == "."))
                        {
                            e.Handled = false;
                        }
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else if(!String.Equals(e.Text, "-") && double.TryParse(text, NumberStyles.Number, CultureInfo.CreateSpecificCulture(""), out value))
                {
                    // Digits only, no sign or point: digits and '.' are accepted while the text
                    // parses, and '-' is refused even at the start.
                    e.Handled = false;
                }
            }
            // Any accepted character marks the box as edited.
            if (!e.Handled)
            {
                bIsModified = true;
            }
        }
        #endregion
    }
}
