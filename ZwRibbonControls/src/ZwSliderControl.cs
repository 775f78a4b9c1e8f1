/*
 * Pairs a ZwSlider with a text box for typing a number, and lets the control take part in the
 * shared WPF message center. Typed characters are filtered, and the text is committed to the
 * slider on Enter or when focus leaves the box. Values out of range fall back to the slider's
 * value, and in angle mode large values wrap by 360. Messages passed to OnMessage are wrapped in a
 * ZwWpfMessage and raised as MessageProcudureEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using ZwRibbonBase;
using System.Text.RegularExpressions;

namespace ZwRibbonControls
{
    /// <summary>
    /// Bindable holder for one string; TSlider_Text raises PropertyChanged only when the value
    /// actually changes.
    /// </summary>
    class SliderBinding : System.ComponentModel.INotifyPropertyChanged
    {
        public System.String tSlider_Text;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }


        public string TSlider_Text
        {
            get
            {
                return tSlider_Text;
            }

            set
            {
                if (tSlider_Text != value)
                {
                    tSlider_Text = value;
                    OnPropertyChanged("TSlider_Text");
                }
            }
        }


    }
    /// <summary>
    /// Interaction logic for ZwSliderControl.xaml
    /// </summary>
    public partial class ZwSliderControl : UserControl, IZwWpfMsg
    {

        public delegate void KeyEnterHandle(object sender, ZwWpfEventArgs e);
        public delegate void MessageProcudureHandle(object sender, ZwWpfEventArgs e);
        /// <summary>
        /// Taken from ZwWpfHelp when the control is built and used for sending and posting;
        /// registration calls go to ZwWpfHelp.m_MsgCenter directly.
        /// </summary>
        CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        // 消息系统
        protected List<MsgType> m_subMessages = new List<MsgType>();
        /// <summary>
        /// Range that ReRegistObject passes to RegistObject; both ends stay -1 until SetRegMessage
        /// is called.
        /// </summary>
        protected int iMinRegMessage = -1;
        protected int iMaxRegMessage = -1;

        public ZwSliderControl()
        {
            InitializeComponent();
            IsAngle = false;
        }

        public event KeyEnterHandle KeyEnterEvent;

        protected virtual void OnKeyEnter(ZwWpfEventArgs e)
        {
            if (KeyEnterEvent != null)
            {
                KeyEnterEvent(this, e);
            }
        }
        /// <summary>
        /// Write-only; it forwards to the inner slider, which raises its own change notification.
        /// </summary>
        public string Text
        {
            set
            {
                this._Slider.Text = value;
            }
        }

        public bool IsAngle { get; set; }

        //事件属性
        public void setValueVaries()
        {
            // Clears the box; HandleTextBoxInput later refills an empty box from the slider value.
            _Slider.Value = 0.0d;
            _TextBox.Text = "";
        }

        public System.Windows.Controls.TextBox m_TextBox
        {
            get { return this._TextBox; }
        }
        public ZwSlider m_slider
        {
            get { return this._Slider; }
        }
        public event MessageProcudureHandle MessageProcudureEvent;

        public void SetRegMessage(int iMin, int iMax)
        {
            iMinRegMessage = iMin;
            iMaxRegMessage = iMax;
        }

        public void GetRegMessage(out int iMin, out int iMax)
        {
            iMin = iMinRegMessage;
            iMax = iMaxRegMessage;
        }

        /// <summary>
        /// Types are not checked for duplicates, so one added twice is passed twice to SubscribeMsg
        /// by ReRegistObject.
        /// </summary>
        public void AddSubMessage(MsgType msg)
        {
            m_subMessages.Add(msg);
        }

        public List<MsgType> SubMessages
        {
            get { return m_subMessages; }
        }

        /// <summary>
        /// Unsubscribes each recorded type and then unregisters. The list and the range are kept,
        /// so ReRegistObject can restore the same setup.
        /// </summary>
        public void UnRegMessage()
        {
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
        /// Overloads without a sender send as this control, and those without a target pass null.
        /// All of them end in the virtual five-parameter forms that call m_MsgCenter.
        /// </summary>
        protected void SendMessage(Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            this.SendMessage(this, oTarget, nId, wParam, lParam);
        }
        protected void PostMessage(Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            this.PostMessage(this, oTarget, nId, wParam, lParam);
        }

        protected void SendMessage(MsgType nId, Object wParam, Object lParam)
        {
            this.SendMessage(null, nId, wParam, lParam);
        }
        protected void PostMessage(MsgType nId, Object wParam, Object lParam)
        {
            this.PostMessage(null, nId, wParam, lParam);
        }


        public virtual void SendMessage(Object sender, Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public virtual void PostMessage(Object sender, Object oTarget, MsgType nId,
          Object wParam, Object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// Packs the id and both parameters into a ZwWpfMessage and raises MessageProcudureEvent;
        /// with no subscribers, the message goes nowhere.
        /// </summary>
        public virtual void OnMessage(MsgType nId, Object wParam, Object lParam)
        {
            ZwWpfMessage msg = new ZwWpfMessage();
            msg.type = nId;
            msg.wParam = wParam;
            msg.lParam = lParam;
            this.OnMessageProcudure(new ZwWpfEventArgs(msg));
        }

        protected virtual void OnMessageProcudure(ZwWpfEventArgs e)
        {
            if (MessageProcudureEvent != null)
            {
                MessageProcudureEvent(this, e);
            }
        }

        /// <summary>
        /// Every character is blocked unless it passes these checks, which look at the box text
        /// before the new character is added. Into an empty box, anything matching the pattern
        /// except a lone dot is let in. With "12" in the box "." is allowed, with "12.5" it is
        /// refused, and a digit is allowed in both cases because the current text parses.
        /// </summary>
        private void SliderTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = true;
            //以"."起始的整数或者小数
            Regex reg = new Regex(@"^[0-9.]+");
            if (reg.IsMatch(e.Text) == true)
            {
                double number = 0.0;
                if (string.IsNullOrEmpty(this._TextBox.Text) == true)
                {
                    if (e.Text != ".")
                    {
                        e.Handled = false;
                    }
                    return;
                }
                string tempNumber = this._TextBox.Text;
                if (tempNumber.Contains(".") == true)
                {
                    if (e.Text != ".")
                    {

                        if (double.TryParse(tempNumber, out number) == true)
                        {
                            e.Handled = false;
                        }
                    }
                    return;
                }
                else if (double.TryParse(tempNumber, out number) == true)
                {
                    e.Handled = false;
                }
                return;
            }
        }
        private void HandleTextBoxInput()
        {
            // Commits the typed text. Empty text is refilled from the slider. Text that does not
            // parse, or that equals the slider's value, is left as typed.
            double newValue = 0.0;
            if (string.IsNullOrEmpty(this._TextBox.Text) == true)
            {
                this._TextBox.Text = this._Slider.Value.ToString();
                return;
            }
            if (double.TryParse(this._TextBox.Text, out newValue) == true &&
                object.Equals(_Slider.Value, newValue) != true)
            {
                if (IsAngle == true)
                {
                    // In angle mode, values above the maximum are rounded to an int and wrapped.
                    // For example, 725.6 rounds to 726, and 726 % 360 gives 6.
                    if (newValue > _Slider.Maximum && newValue <= Int32.MaxValue)//求余
                    {
                        newValue = (double)(Convert.ToInt32(newValue) % 360);
                        this._TextBox.Text = newValue.ToString();
                    }
                }

                // Only values inside the range, ends included, move the slider. Otherwise the last
                // check writes the slider's value back, so typing 500 against a maximum of 100
                // shows the old value again.
                if ((newValue > _Slider.Minimum && newValue < _Slider.Maximum) ||
                    newValue.Equals(this._Slider.Maximum) || newValue.Equals(this._Slider.Minimum))
                {
                    _Slider.Value = newValue;
                }
                // In angle mode, a value under 0.5 shows the slider minimum in the box, unless the
                // next check replaces it with the slider's value.
                if (IsAngle == true && newValue < 0.5)
                {
                    this._TextBox.Text = _Slider.Minimum.ToString();
                }
                if (object.Equals(this._Slider.Value, newValue) != true)
                {
                    this._TextBox.Text = this._Slider.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Losing keyboard focus commits the text the same way Enter does.
        /// </summary>
        private void SliderTextBox_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue == false)
            {
                this.HandleTextBoxInput();
            }
        }

        private void SliderTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            if (e.Key == Key.Space)
            {
                e.Handled = true;
                return;
            }
        }

        private void SliderTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits the text, then hands focus back to the drawing view through the host
            // utility.
            if (e.Key == Key.Enter)
            {
                this.HandleTextBoxInput();
                //20181106 v4.4 enter后focus进入绘图区
                EvnoTec.ZaldeLix.Internal.Utils.SetFocusToDwgView();
            }
        }
    }
}
