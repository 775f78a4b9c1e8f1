/*
 * A slider that is its own data context, so its markup can bind to the Text property; each Text
 * assignment raises PropertyChanged to refresh whatever is bound to it.
 */
namespace ZwRibbonControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Effects;
    using System.Windows.Controls.Primitives;

    using System.ComponentModel;

    public partial class ZwSlider : SliderBase, INotifyPropertyChanged
    {
        public string strText;

        /// <summary>
        /// Starts with an empty handler, so raising the event works without subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public ZwSlider()
            : base()
        {
            // Set before InitializeComponent, so the markup's bindings take this instance as their
            // source.
            this.DataContext = this;
            this.InitializeComponent();
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        //Sliders上文本
        public string Text
        {
            get { return strText; }
            // There is no equality check, so every assignment raises the notification, even when
            // the text is the same.
            set 
            { 
                strText = value;
                OnPropertyChanged("Text");
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            GetTemplateChild("_sliderText");
        }

    }
}
