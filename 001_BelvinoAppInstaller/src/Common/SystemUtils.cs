/*
 * Tells whether the current process's Windows identity belongs to the built-in Administrators
 * role.
 */
using System.Security.Principal;

namespace Belvino.AppInstaller.Common
{
    public static class SystemUtils
    {
        #region Public Properties

        public static bool IsUserAdministrator
        {
            get { return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); }
        }

        #endregion Public Properties
    }
}
