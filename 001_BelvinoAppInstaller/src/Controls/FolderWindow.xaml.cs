/*
 * Shows a dialog whose list holds the previously saved folders, where the user types a path or
 * browses for one. On OK, the path is checked with Engine.GetLocalFolderRevision. A folder that
 * reports no revision must then be confirmed through a Yes/No AlertWindow showing the caller's
 * message. Setting DialogResult closes the window, and the caller reads LocalPath, which is left
 * untrimmed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Belvino.AppInstaller.Common;
using Belvino.AppInstaller.InfoClasses;
using Belvino.SvnUpdater;

namespace Belvino.AppInstaller.Controls
{
    /// <summary>
    /// Lets the user type or pick the product's folder; the folders used before are offered.
    /// </summary>
    public partial class FolderWindow : Window
    {
        #region Private Fields

        private readonly string m_message;

        #endregion Private Fields

        #region Public Properties

        public string LocalPath
        {
            get { return cbxFolder.Text; }
            set { cbxFolder.Text = value; }
        }

        #endregion Public Properties

        #region Constructor

        public FolderWindow(List<SettingsInfo> settingLst, string message)
        {
            InitializeComponent();

            m_message = message;
            // Distinct compares ordinally, so paths that differ only in case both appear.
            cbxFolder.ItemsSource = settingLst.Select(set => set.FolderPath).Distinct().ToList();
        }

        #endregion Constructor

        #region Private Methods

        private void btnBrowse_OnClick(object sender, RoutedEventArgs e)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = LocalPath })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    LocalPath = dialog.SelectedPath;
                }
            }
        }

        private void btnOk_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LocalPath))
            {
                // A blank path leaves the window open without any message.
                return;
            }

            // A folder with no working copy is accepted only when the user confirms the message.
            long localRevision;
            string url;
            // The returned error is ignored. A missing folder, a plain folder and a failed svn run
            // all leave the revision at -1 and lead to the question.
            Engine.Instance.GetLocalFolderRevision(LocalPath.Trim(), out localRevision, out url);
            if (localRevision < 0)
            {
                AlertWindow alert = new AlertWindow(true) { Owner = this };
                alert.UpdateContent(m_message);
                alert.ShowDialog();
                if (!alert.Result)
                {
                    return;
                }
            }

            DialogResult = true;
        }

        #endregion Private Methods
    }
}
