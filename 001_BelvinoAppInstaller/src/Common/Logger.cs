using System;
using System.IO;

namespace Belvino.AppInstaller.Common
{
    public static class Logger
    {
        #region Private Fields

        private const string C_Log_File_Name = "log.txt";

        private static readonly object m_syncObject = new object();

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Appends a timestamped entry to the log file in the installer's settings folder: the
        /// message, then the exception when there is one.
        /// </summary>
        public static void WriteLog(string message, Exception ex)
        {
            lock (m_syncObject)
            {
                Directory.CreateDirectory(SettingsUtils.SettingsFolder);
                string entry = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{3}", DateTime.Now, message, Environment.NewLine,
                    ex != null ? ex.ToString() + Environment.NewLine : string.Empty);
                File.AppendAllText(Path.Combine(SettingsUtils.SettingsFolder, C_Log_File_Name), entry);
            }
        }

        #endregion Public Methods
    }
}
