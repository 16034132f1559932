/*
 * Shows the given revisions in a list and closes with the one the user confirms, kept in
 * SelectedRevision with CloseAction set to Ok. A password panel appears only when the product is
 * customized and its updates are blocked. The panel's visibility is also what later decides
 * whether OK checks the password. Callers read both properties after the window closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Belvino.AppInstaller.Common;

namespace Belvino.AppInstaller.Controls
{
    /// <summary>
    /// Lets the user pick the revision to install; a customized product whose updates are blocked
    /// also needs the password.
    /// </summary>
    public partial class InstallSelectionWindow : Window
    {
        #region Private Fields

        private readonly string m_customizedUpdatesPassword;

        #endregion Private Fields

        #region Public Properties

        public SvnRevisionInfo SelectedRevision { get; private set; }

        /// <summary>
        /// Stays Cancel unless the user confirms a revision.
        /// </summary>
        public WindowCloseAction CloseAction { get; private set; }

        #endregion Public Properties

        #region Constructor

        public InstallSelectionWindow(List<SvnRevisionInfo> revisions, AppTileInfo product, bool blockCustomizedUpdates, string customizedUpdatesPassword)
        {
            InitializeComponent();

            CloseAction = WindowCloseAction.Cancel;
            m_customizedUpdatesPassword = customizedUpdatesPassword;
            Title = product.Name;

            foreach (var revision in revisions)
            {
                // Empty parts are dropped before joining, so version "2.1", no description and
                // release "R3" give "2.1 - R3".
                string text = string.Join(" - ", new[] { revision.ProductVersion, revision.VersionDescription, revision.ProductRelease }.Where(s => !string.IsNullOrEmpty(s)));
                // Tag carries the revision object that OK hands back.
                lbxRevisions.Items.Add(new ListBoxItem { Content = text, Tag = revision });
            }

            if (product.IsCustomized && blockCustomizedUpdates)
            {
                pnlPassword.Visibility = Visibility.Visible;
            }
        }

        #endregion Constructor

        #region Private Methods

        private void btnOk_OnClick(object sender, RoutedEventArgs e)
        {
            ListBoxItem item = lbxRevisions.SelectedItem as ListBoxItem;
            // Without a selection, OK does nothing and the window stays open.
            if (item == null)
            {
                return;
            }

            // The password must match exactly; on a mismatch the alert is shown and the window
            // stays open for another try.
            if (pnlPassword.Visibility == Visibility.Visible && pbxPassword.Password != m_customizedUpdatesPassword)
            {
                AlertWindow alert = new AlertWindow() { Owner = this };
                alert.UpdateContent("The password is not correct.");
                alert.ShowDialog();
                return;
            }

            // Set before Close so the caller can read it once the dialog returns.
            SelectedRevision = item.Tag as SvnRevisionInfo;
            CloseAction = WindowCloseAction.Ok;
            Close();
        }

        #endregion Private Methods
    }
}
