/*
 * Draws a spinner of nine ellipses placed on a circle and turns it by 36 degrees on each tick of a
 * DispatcherTimer that runs while the control is visible. The control creates its own
 * CheckingControlViewModel as DataContext, and the window drives the view model's message and
 * spinner flags. The Redetect button shows the spinner again and raises RedetectEvent, which the
 * main window uses to rerun the server check.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using ZwUpdateHost.View;


namespace ZwUpdateHost.View
{
    public partial class CheckingControl : UserControl
    {

        private DispatcherTimer animationTimer;

        public void Start()
        {
            animationTimer.Tick += HandleAnimationTick;
            animationTimer.Start();
      
        }


        private void Stop()
        {
            animationTimer.Stop();
            
            Mouse.OverrideCursor = Cursors.Arrow;
            this.animationTimer.Tick -= HandleAnimationTick;

        }

        private void HandleAnimationTick(object sender, EventArgs e)
        {
            // At 36 degrees per tick, a full turn takes 10 ticks, or 750 ms at the 75 ms interval.
            // The modulo keeps the angle in the 0 to 359 range.
            SpinnerRotate.Angle = (SpinnerRotate.Angle + 36) % 360;
        }

        private void HandleLoaded(object sender, RoutedEventArgs e)
        {
           
            // Places each ellipse on a radius-50 circle centred at (50,50), one step further along
            // per index. For C0 the angle is PI, so Left = 50 + sin(PI)*50 = 50 and Top = 50 +
            // cos(PI)*50 = 0.
            SetPosition(C0, System.Math.PI, 0, 0.6283185307179586);
            SetPosition(C1, System.Math.PI, 1.0, 0.6283185307179586);
            SetPosition(C2, System.Math.PI, 2.0, 0.6283185307179586);
            SetPosition(C3, System.Math.PI, 3.0, 0.6283185307179586);
            SetPosition(C4, System.Math.PI, 4.0, 0.6283185307179586);
            SetPosition(C5, System.Math.PI, 5.0, 0.6283185307179586);
            SetPosition(C6, System.Math.PI, 6.0, 0.6283185307179586);
            SetPosition(C7, System.Math.PI, 7.0, 0.6283185307179586);
            SetPosition(C8, System.Math.PI, 8.0, 0.6283185307179586);
        }
        private void SetPosition(Ellipse ellipse, double offset, double posOffSet, double step)
        {

            ellipse.SetValue(Canvas.LeftProperty, 50.0 + Math.Sin(offset + posOffSet * step) * 50.0);
            ellipse.SetValue(Canvas.TopProperty, 50.0 + Math.Cos(offset + posOffSet * step) * 50.0);
        }

        private void HandleUnloaded(object sender, RoutedEventArgs e)
        {
            Stop();

        }

        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // IsVisibleChanged carries a bool, so the timer runs only while the control is
            // visible. Stop also sets the global cursor override to Arrow.
            bool newValue = (bool)e.NewValue;
            if (newValue) Start(); else Stop();
        }

        public event Action RedetectEvent;
        /// <summary>
        /// Switches the view model back to the spinner before raising RedetectEvent, so the new
        /// check starts with the spinner showing.
        /// </summary>
        private void RedetectButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            checkingControlViewModel.CheckVisible = Visibility.Visible;
            checkingControlViewModel.CheckInfoVisible = Visibility.Hidden;

            if (RedetectEvent != null)
                RedetectEvent();
        }
        public CheckingControlViewModel checkingControlViewModel = new CheckingControlViewModel();
        public CheckingControl()
        {
            InitializeComponent();

            this.DataContext = checkingControlViewModel;
            // ContextIdle priority lets ticks wait behind higher-priority dispatcher work, so the
            // animation yields to layout and input.
            this.animationTimer = new DispatcherTimer(DispatcherPriority.ContextIdle, this.Dispatcher);
            this.animationTimer.Interval = new TimeSpan(0, 0, 0, 0, 75);
            Start();
        }
    }
}
