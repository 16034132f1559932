using Microsoft.Win32;

namespace Belvino.AppInstaller.Utils
{
    public static class NETVersionUtils
    {
        #region Private Fields

        private const string C_Net_Key = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// True when the release number of the installed .NET Framework 4.x is at least code.
        /// </summary>
        public static bool IsRequiredVersionInstalled(int code)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(C_Net_Key))
            {
                object release = key == null ? null : key.GetValue("Release");
                return release is int && (int)release >= code;
            }
        }

        #endregion Public Methods
    }
}
