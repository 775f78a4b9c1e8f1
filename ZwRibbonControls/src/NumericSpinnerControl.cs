/*
 * Keeps a template text box and the RangeBase Value in step. OnApplyTemplate binds the box's text
 * two-way to Value, formatted to Precision decimals, and hooks the key and text filters, the paste
 * check and the two commit triggers, which all lead to CommitText. The filters and the paste check
 * only mark the text as modified. CommitText alone parses, clamps, stores the last committed text
 * and raises KeyEnterEvent, and the owner-set flags bIsVaries and bIsTransparencySpinner change
 * which commits are reported. The message methods keep the registered range and subscriptions in
 * fields, so the control can leave the shared message centre and rejoin it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using ZwRibbonBase;

// The default styles of the library's controls are in Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace ZwRibbonControls
{
    /// <summary>
    /// Number box with up and down arrows. The arrows only raise their events; the owner changes
    /// Value by IncrementValue. Typed text is committed on Enter or when the box loses the focus:
    /// empty or unparsable text falls back to the last committed text (PreviousValue), numbers
    /// outside Minimum..Maximum are clamped, and KeyEnterEvent reports the commit. The control
    /// takes part in the message centre like ComboBoxBase. Its template (Themes/Generic.xaml)
    /// holds the parts named below.
    /// </summary>
    [TemplatePart(Name = ElementNumericTextBox, Type = typeof(TextBox))]
    [TemplatePart(Name = ElementIncrementButton, Type = typeof(RepeatButton))]
    [TemplatePart(Name = ElementDecrementButton, Type = typeof(RepeatButton))]
    public class NumericSpinnerControl : RangeBase, IZwWpfMsg
    {
        /// <summary>
        /// These names must match the parts in the control template. Without the text box,
        /// OnApplyTemplate returns before anything is hooked. A missing button only means its arrow
        /// event is never raised.
        /// </summary>
        private const string ElementNumericTextBox = "PART_NumericTextBox";
        private const string ElementIncrementButton = "PART_IncrementButton";
        private const string ElementDecrementButton = "PART_DecrementButton";

        /// <summary>
        /// Stays null until OnApplyTemplate finds the part. Until then Text reads null and ignores
        /// sets, and EnableRepeatButton does nothing because the buttons are null as well.
        /// </summary>
        private TextBox numericTextBox = null;
        private RepeatButton incrementButton = null;
        private RepeatButton decrementButton = null;
        /// <summary>
        /// CommitText puts this text back when the typed text is empty or does not parse. It also
        /// compares the typed text with it, as text, to decide whether anything changed. Setting
        /// PreviousValue from outside therefore changes both outcomes.
        /// </summary>
        private string m_sPreviousValue = "0";
        /// <summary>
        /// Set by every accepted typed character and by every accepted paste, and cleared at the
        /// end of each CommitText. Only a transparency spinner reads it, when Enter is pressed on
        /// text equal to the last commit.
        /// </summary>
        private bool bIsModified = false;

        /// <summary>
        /// Set while the box shows a text instead of a number (the selection has several values).
        /// </summary>
        public bool bIsVaries = false;
        /// <summary>
        /// A transparency spinner reports a commit only when the value really changed or was typed.
        /// </summary>
        public bool bIsTransparencySpinner = false;

        /// <summary>
        /// Points the default style key at this type, so WPF takes the control's look from its
        /// default style rather than from RangeBase.
        /// </summary>
        static NumericSpinnerControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericSpinnerControl),
                new FrameworkPropertyMetadata(typeof(NumericSpinnerControl)));
        }

        #region Properties

        /// <summary>
        /// Read only once, in OnApplyTemplate, to build the binding's format; with the default 2, a
        /// Value of 3 shows as "3.00". Changing it after the template is applied does not change
        /// the format of the existing binding.
        /// </summary>
        public int Precision
        {
            get { return (int)GetValue(PrecisionProperty); }
            set { SetValue(PrecisionProperty, value); }
        }

        public static readonly DependencyProperty PrecisionProperty =
            DependencyProperty.Register("Precision", typeof(int), typeof(NumericSpinnerControl), new PropertyMetadata(2));

        public double IncrementValue
        {
            get { return (double)GetValue(IncrementValueProperty); }
            set { SetValue(IncrementValueProperty, value); }
        }

        public static readonly DependencyProperty IncrementValueProperty =
            DependencyProperty.Register("IncrementValue", typeof(double), typeof(NumericSpinnerControl), new PropertyMetadata(1.0));

        public string PreviousValue
        {
            get { return m_sPreviousValue; }
            set { m_sPreviousValue = value; }
        }

        public string Text
        {
            get { return (null != numericTextBox) ? numericTextBox.Text : null; }
            set { if (null != numericTextBox) { numericTextBox.Text = value; } }
        }

        /// <summary>
        /// The setting is lost if the template is applied again, because OnApplyTemplate takes the
        /// new buttons as they come from the template.
        /// </summary>
        public void EnableRepeatButton(bool bEnable)
        {
            if (null != incrementButton)
                incrementButton.IsEnabled = bEnable;
            if (null != decrementButton)
                decrementButton.IsEnabled = bEnable;
        }

        #endregion

        #region Events

        public delegate void UpArrowClickHandle(object sender, ZwWpfEventArgs e);
        public delegate void DownArrowClickHandle(object sender, ZwWpfEventArgs e);
        public delegate void KeyEnterHandle(object sender, ZwWpfEventArgs e);
        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);

        public event UpArrowClickHandle UpArrowClickEvent;
        public event DownArrowClickHandle DownArrowClickEvent;
        public event KeyEnterHandle KeyEnterEvent;
        public event MessageProcudureHandle MessageProcudureEvent;

        /// <summary>
        /// Each raiser checks for subscribers first, so raising an event with no handlers does
        /// nothing.
        /// </summary>
        protected virtual void OnUpArrowClick(ZwWpfEventArgs e)
        {
            if (null != UpArrowClickEvent)
                UpArrowClickEvent(this, e);
        }

        protected virtual void OnDownArrowClick(ZwWpfEventArgs e)
        {
            if (null != DownArrowClickEvent)
                DownArrowClickEvent(this, e);
        }

        protected virtual void OnKeyEnter(ZwWpfEventArgs e)
        {
            if (null != KeyEnterEvent)
                KeyEnterEvent(this, e);
        }

        protected virtual void OnMessageProcudure(ZwWpfEventArgs e)
        {
            if (null != MessageProcudureEvent)
                MessageProcudureEvent(this, e);
        }

        #endregion

        #region Template

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            numericTextBox = GetTemplateChild(ElementNumericTextBox) as TextBox;
            // The buttons are looked up after this check, so a template without the text box
            // leaves the arrows silent as well.
            if (numericTextBox == null)
                return;
            // Pastes bypass PreviewTextInput, so OnPaste checks them separately.
            DataObject.AddPastingHandler(numericTextBox, OnPaste);
            Binding binding = new Binding("Value");
            binding.Source = this;
            binding.Mode = BindingMode.TwoWay;
            // Builds, for example, "{0:F2}". TextBox.Text pushes to its source on focus loss by
            // default, so typing alone does not change Value before a commit.
            binding.StringFormat = "{0:F" + Precision + "}";
            numericTextBox.SetBinding(TextBox.TextProperty, binding);
            numericTextBox.PreviewTextInput += NumericTextBox_PreviewTextInput;
            numericTextBox.PreviewKeyDown += NumericTextBox_PreviewKeyDown;
            numericTextBox.KeyUp += NumericTextBox_KeyUp;
            numericTextBox.IsKeyboardFocusWithinChanged += NumericTextBox_IsKeyboardFocusWithinChanged;

            incrementButton = GetTemplateChild(ElementIncrementButton) as RepeatButton;
            if (null != incrementButton)
                incrementButton.Click += (s, e) => OnUpArrowClick(new ZwWpfEventArgs(numericTextBox.Text));
            decrementButton = GetTemplateChild(ElementDecrementButton) as RepeatButton;
            if (null != decrementButton)
                decrementButton.Click += (s, e) => OnDownArrowClick(new ZwWpfEventArgs(numericTextBox.Text));
        }

        /// <summary>
        /// Commits the typed text as described on the class. A transparency spinner also reports
        /// an Enter on typed text equal to the last commit.
        /// </summary>
        private void CommitText(bool bEnter)
        {
            double value = 0;
            // The restored text is parsed again below. If it does not parse either (for example a
            // non-numeric text kept as PreviousValue), nothing is committed and PreviousValue
            // stays the same, but bIsModified is still cleared.
            if (String.IsNullOrEmpty(numericTextBox.Text) || !TryParse(numericTextBox.Text, out value))
                numericTextBox.Text = m_sPreviousValue;
            if (TryParse(numericTextBox.Text, out value))
            {
                // Example: with range 0..100, typing "150" sets Value to 100, shows "100" and
                // reports it, except on a transparency spinner, which reports no clamps.
                if (value > Maximum || value < Minimum)
                {
                    Value = (value > Maximum) ? Maximum : Minimum;
                    numericTextBox.Text = Value.ToString(CultureInfo.InvariantCulture);
                    if (!bIsTransparencySpinner)
                        OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                }
                else if (0 != String.Compare(m_sPreviousValue, numericTextBox.Text))
                {
                    numericTextBox.Text = value.ToString(CultureInfo.InvariantCulture);
                    bool bUnchanged = (Value == value);
                    Value = value;
                    // A transparency spinner reports only three cases: the value was already held,
                    // or it shows a text (bIsVaries) and the new number is 0.
                    if (!bIsTransparencySpinner || (bIsVaries && 0 == value) || bUnchanged)
                        OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                }
                else if (bEnter && bIsTransparencySpinner && bIsModified)
                {
                    OnKeyEnter(new ZwWpfEventArgs(numericTextBox.Text));
                }
                // Stored after the Value assignment, so it holds the box's text as it stands after
                // any update the binding makes.
                m_sPreviousValue = numericTextBox.Text;
            }
            bIsModified = false;
        }

        /// <summary>
        /// The invariant culture makes "." the only decimal point. NumberStyles.Number accepts
        /// commas as group separators, so a pasted "1,5" parses as 15, and surrounding spaces and a
        /// sign are accepted.
        /// </summary>
        private static bool TryParse(string s, out double value)
        {
            return double.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        private void NumericTextBox_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Commits without Enter when the focus leaves the box and everything inside it.
            if (!(bool)e.NewValue)
                CommitText(false);
        }

        private void NumericTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (Key.Return == e.Key)
            {
                // If the focus then leaves the box, the focus handler commits a second time.
                // Because the text now equals PreviousValue and bEnter is false, that second pass
                // reports nothing.
                CommitText(true);
                EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
            }
        }

        /// <summary>
        /// Space is refused; while the box shows a text, Back or Delete clears it at once.
        /// </summary>
        private void NumericTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            double value;
            if (Key.Space == e.Key)
            {
                // WPF does not deliver a space through PreviewTextInput, so it has to be blocked
                // here.
                e.Handled = true;
            }
            else if ((Key.Back == e.Key || Key.Delete == e.Key) && bIsVaries && !TryParse(numericTextBox.Text, out value))
            {
                numericTextBox.Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets through digits, one "." and a leading "-" only, judged on the text before insertion.
        /// </summary>
        private void NumericTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects by default; only the checks below can let a character through. The pattern
            // is tested against the whole composed text, which may hold more than one character.
            e.Handled = true;
            if (!Regex.IsMatch(e.Text, "^[0-9.-]+$"))
                return;
            string text = numericTextBox.Text;
            double value;
            // A text shown while bIsVaries is set is dropped before the first accepted character,
            // so typing replaces it instead of adding to it.
            if (bIsVaries && !TryParse(text, out value))
            {
                numericTextBox.Text = "";
                text = "";
            }
            if (e.Text == "-")
                e.Handled = numericTextBox.SelectionStart != 0 || text.Contains("-");
            else if (e.Text == ".")
                e.Handled = text.Length == 0 || text.Contains(".");
            else
                e.Handled = false;
            if (!e.Handled)
                bIsModified = true;
        }

        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            double value;
            string data = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
            // Only the pasted text itself is checked, not the text it produces. Pasting "-3" into
            // the middle of "12" gives "1-32", which the next commit replaces with PreviousValue.
            // A clipboard without text gives null here and the paste is cancelled.
            if (String.IsNullOrEmpty(data) || !TryParse(data, out value))
            {
                e.CancelCommand();
                return;
            }
            bIsModified = true;
        }

        #endregion

        #region Messages

        /// <summary>
        /// Filled only by AddSubMessage. A type added twice is subscribed twice on every
        /// ReRegistObject.
        /// </summary>
        protected List<MsgType> m_subMessages = new List<MsgType>();
        /// <summary>
        /// Both stay -1 until SetRegMessage sets them, and ReRegistObject passes them on as they
        /// are.
        /// </summary>
        protected int iMinRegMessage = -1;
        protected int iMaxRegMessage = -1;

        /// <summary>
        /// Only stores the range; it takes effect at the next ReRegistObject.
        /// </summary>
        public void SetRegMessage(int iMin, int iMax)
        {
            iMinRegMessage = iMin;
            iMaxRegMessage = iMax;
        }

        /// <summary>
        /// Only records the type; nothing is subscribed until ReRegistObject runs.
        /// </summary>
        public void AddSubMessage(MsgType msg)
        {
            m_subMessages.Add(msg);
        }

        public void UnRegMessage()
        {
            // The list is kept after unsubscribing, so ReRegistObject can restore the same
            // subscriptions later.
            foreach (MsgType iter in m_subMessages)
            {
                ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(this, iter);
            }
            ZwWpfHelp.m_MsgCenter.UnRegist(this);
        }

        public void ReRegistObject()
        {
            foreach (MsgType iter in m_subMessages)
            {
                ZwWpfHelp.m_MsgCenter.SubscribeMsg(this, iter);
            }
            ZwWpfHelp.m_MsgCenter.RegistObject(this, iMinRegMessage, iMaxRegMessage);
        }

        /// <summary>
        /// Forwards to the shared centre unchanged, so sender does not have to be this control.
        /// </summary>
        public void SendMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            ZwWpfHelp.m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            ZwWpfHelp.m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void OnMessage(MsgType nId, Object wParam, Object lParam)
        {
            // Packs the message into ZwWpfMessage for MessageProcudureEvent; without a handler the
            // message is dropped.
            ZwWpfMessage msg = new ZwWpfMessage();
            msg.type = nId;
            msg.wParam = wParam;
            msg.lParam = lParam;
            OnMessageProcudure(new ZwWpfEventArgs(msg));
        }

        #endregion
    }
}
