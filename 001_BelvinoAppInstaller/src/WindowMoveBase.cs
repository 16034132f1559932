using System.Windows;
using System.Windows.Input;

namespace Belvino.AppInstaller
{
    /// <summary>
    /// A window the user moves by dragging its body.
    /// </summary>
    public class WindowMoveBase : Window
    {
        #region Protected Methods

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        #endregion Protected Methods
    }
}
