using System.Windows;

namespace Belvino.AppInstaller.Controls
{
    /// <summary>
    /// Asks which environment a module 2 product is installed for; closed without a choice, the
    /// environment stays null.
    /// </summary>
    public partial class EnvironmentSelector : Window
    {
        #region Public Properties

        public string Environment { get; private set; }

        #endregion Public Properties

        #region Constructor

        public EnvironmentSelector()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Private Methods

        private void btnLive_OnClick(object sender, RoutedEventArgs e)
        {
            Environment = _const.C_Environment_Live;
            Close();
        }

        private void btnSandbox_OnClick(object sender, RoutedEventArgs e)
        {
            Environment = _const.C_Environment_Sandbox;
            Close();
        }

        #endregion Private Methods
    }
}
