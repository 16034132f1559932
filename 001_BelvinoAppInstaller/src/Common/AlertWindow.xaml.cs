using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Navigation;

namespace Belvino.AppInstaller.Common
{
    /// <summary>
    /// A message box of the installer: Yes and No for a question, Ok for any other alert.
    /// </summary>
    public partial class AlertWindow : Window
    {
        #region Public Properties

        /// <summary>
        /// True when the user answered Yes or Ok.
        /// </summary>
        public bool Result { get; private set; }

        #endregion Public Properties

        #region Constructor

        public AlertWindow() : this(false)
        {
        }

        public AlertWindow(bool isQuestion)
        {
            InitializeComponent();

            btnYes.Visibility = isQuestion ? Visibility.Visible : Visibility.Collapsed;
            btnNo.Visibility = btnYes.Visibility;
            btnOk.Visibility = isQuestion ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Shows the message, or the exception's own message when none is given.
        /// </summary>
        public AlertWindow(Exception ex, string message, string productName) : this(false)
        {
            UpdateContent(string.IsNullOrEmpty(message) ? ex?.Message : message);
            if (!string.IsNullOrEmpty(productName))
            {
                Title = productName + " - " + Title;
            }
        }

        /// <summary>
        /// The message ends in a link to url, shown as linkText.
        /// </summary>
        public AlertWindow(string message, string url, string linkText, bool isQuestion = false) : this(isQuestion)
        {
            UpdateContent(message);

            Hyperlink hpLink = new Hyperlink(new Run(linkText)) { NavigateUri = new Uri(url) };
            hpLink.RequestNavigate += hpLink_RequestNavigate;
            tblMessage.Inlines.Add(hpLink);
        }

        #endregion Constructor

        #region Public Methods

        public void UpdateContent(string content)
        {
            tblMessage.Text = content;
        }

        #endregion Public Methods

        #region Private Methods

        private void btnYes_OnClick(object sender, RoutedEventArgs e)
        {
            Result = true;
            Close();
        }

        private void btnNo_OnClick(object sender, RoutedEventArgs e)
        {
            Result = false;
            Close();
        }

        private void hpLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        #endregion Private Methods
    }
}
