/*
 * Text box that drives the RibbonSpinner found in its DataContext: wheel notches and the Up and
 * Down keys step the spinner, and Enter writes the typed text back. Without a RibbonSpinner
 * DataContext, each override does nothing beyond the base behavior.
 */
using System.Windows.Input;

using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    internal class RibbonSpinnerTextBox : TextBoxWithImage
    {
        /// <summary>
        /// Wheel delta for one notch. Deltas are divided by it with integer division, so 240 gives
        /// two steps up, -240 gives two steps down, and a partial delta such as 60 gives none.
        /// </summary>
        private const int mnMouseWheelRate = 120;

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);

            var spinner = DataContext as RibbonSpinner;
            if (spinner == null)
            {
                return;
            }

            if (e.Delta > 0)
            {
                for (int i = 0; i < e.Delta / mnMouseWheelRate; i++)
                {
                    spinner.Spin(true);
                }
            }
            else if (e.Delta < 0)
            {
                for (int i = 0; i > e.Delta / mnMouseWheelRate; i--)
                {
                    spinner.Spin(false);
                }
            }

            // Text is selected only when the box has keyboard focus, so scrolling over an
            // unfocused box doesn't select its text.
            if (IsKeyboardFocused)
            {
                SelectAll();
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            var spinner = DataContext as RibbonSpinner;
            if (spinner == null)
            {
                return;
            }

            if (e.Key == Key.Up)
            {
                spinner.Spin(true);
                SelectAll();

                // Marking the key handled stops the arrow key from also reaching the text box's
                // own KeyDown handling.
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                spinner.Spin(false);
                SelectAll();

                e.Handled = true;
            }
            else if (e.Key == Key.Enter)
            {
                // Enter is not marked handled, so it still goes on to the text box and any outer
                // handlers.
                UpdateSourceValue();
            }
        }

        protected override bool UpdateSourceValue()
        {
            var spinner = DataContext as RibbonSpinner;
            if (spinner == null)
            {
                return false;
            }

            // Writing and then reading TextValue makes the box show the value as the spinner
            // reports it after the assignment. The method returns false only when no spinner is
            // bound.
            spinner.TextValue = this.Text;
            this.Text = spinner.TextValue;

            return true;
        }
    }
}
