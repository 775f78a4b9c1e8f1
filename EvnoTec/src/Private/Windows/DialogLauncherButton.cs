using System.Windows;
using System.Windows.Media;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /// <summary>
    /// A KeyboardActivatableButton with its transform being able to rotate for 90 degrees at runtime.
    /// It also provides API to adjust its relative location to the KeyTipAdorner.
    /// </summary>
    internal class DialogLauncherButton : Windows.KeyboardActivatableButton, IKeyTipPlacementTarget
    {
        protected override void OnClick()
        {
            base.OnClick();
        }
        #region IKeyTipPlacementTarget Members

        /// <summary>
        /// Adjust the location of the key tip stored in the keyTipRect to the dock direction specified.
        /// </summary>
        /// <param name="dock">The direction to which the keyTipRect should be adjusted.</param>
        /// <param name="keyTipRect">The location and size of the "key tip".</param>
        /// <returns>The adjusted location and size of the "key tip".</returns>
        public Rect AdjustKeyTipLocation(PanelTitleBarDock dock, Rect keyTipRect)
        {
            // The copy keeps the key tip's size; only its position moves. Docks not listed here
            // return the location unchanged.
            Rect newKeyTipRect = new Rect(keyTipRect.Location, keyTipRect.Size);
            switch (dock)
            {
                case PanelTitleBarDock.Left:
                    {
                        // Left: shifted right by a quarter of the key tip width and up by a
                        // quarter of the button height.
                        newKeyTipRect.X = keyTipRect.Width / 4.0;
                        newKeyTipRect.Y = (0 - ActualHeight) / 4.0;
                        break;
                    }
                case PanelTitleBarDock.Bottom:
                    {
                        // Bottom: centred left of the button. For example, a key tip 16 wide on a
                        // button 12 wide gives X = -(8 + 6) = -14.
                        newKeyTipRect.X = 0 - (keyTipRect.Width / 2.0 + ActualWidth / 2.0);
                        // Lifted by the shadow depth so the shadow does not push the key tip down.
                        newKeyTipRect.Y -= KeyTipAdorner.KeyTipShadowEffect.ShadowDepth;
                        break;
                    }
                case PanelTitleBarDock.Right:
                    {
                        // Right: shifted left by a quarter of the key tip width and up by a
                        // quarter of the button height.
                        newKeyTipRect.X = (0 - keyTipRect.Width) / 4.0;
                        newKeyTipRect.Y = (0 - ActualHeight) / 4.0;
                        break;
                    }
            }
            return newKeyTipRect;
        }

        /// <summary>
        /// Gets the transformation of this button for the specified direction.
        /// </summary>
        /// <param name="dock">The panel title bar dock.</param>
        /// <returns>The transformation of this button for the specified direction.</returns>
        public Transform GetTransform(PanelTitleBarDock dock)
        {
            // Left and Right docks rotate the button 90 degrees about its centre. Any other dock
            // returns null, meaning no transform.
            Transform resultantTransform = null;
            if (PanelTitleBarDock.Right == dock)
            {
                resultantTransform = new RotateTransform(90, ActualWidth / 2.0, ActualHeight / 2.0);
            }
            else if (PanelTitleBarDock.Left == dock)
            {
                resultantTransform = new RotateTransform(-90, ActualWidth / 2.0, ActualHeight / 2.0);
            }

            return resultantTransform;
        }
        #endregion
    }
}
