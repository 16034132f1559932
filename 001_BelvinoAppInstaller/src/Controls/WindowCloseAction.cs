/*
 * Names the two outcomes, Ok and Cancel, a window close carries.
 */
namespace Belvino.AppInstaller.Controls
{
    public enum WindowCloseAction
    {
        Ok,
        Cancel
    }
}
