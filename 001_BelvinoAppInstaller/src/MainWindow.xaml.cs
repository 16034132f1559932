/*
 * Drives the installer's main screen: it checks that the user is an administrator, lets them enter
 * a customer and domain, and, once the license box is ticked, fetches that customer's product list
 * on a worker thread. GetData stores the reply and passes control back to the UI thread through
 * OnThreadFinished. That event's handler builds one fading-in ProductTile for each product that
 * has a readable local folder revision and visible releases. Saved per-customer settings choose
 * each tile's folder and wizard flag, and the tile list is written back after building and when
 * the window closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Belvino.AppInstaller.Common;
using Belvino.AppInstaller.InfoClasses;
using Belvino.AppInstaller.Services;
using Belvino.SvnUpdater;

namespace Belvino.AppInstaller
{
    public partial class MainWindow : WindowMoveBase
    {
        #region Public Fields

        /// <summary>
        /// The license checkbox handlers swap these tooltips onto the Next button; the unchecked
        /// text is also the alert shown when validation is tried without accepting the license.
        /// </summary>
        public const string C_License_Tooltip_Checked = "Check License.";
        public const string C_License_Tooltip_Unchecked = "Please Accept the Terms of License Agreement to Proceed.";

        private const string C_Url_Download = "https://support.vendor.example/Download/";
        private const string C_Url_Privacy = "https://www.vendor.example/privacy/";

        #endregion Public Fields

        #region Private Fields

        /// <summary>
        /// Colour list built once at start by CreateBrushes.
        /// </summary>
        private List<Brush> m_lstBrushes;
        private string m_customer;
        private string m_domain;
        /// <summary>
        /// Last reply from WCFEngine.GetProducts. GetData writes it on the worker thread, and the
        /// UI thread reads it after OnThreadFinished. The settings-style properties below read
        /// straight from it.
        /// </summary>
        private ResultProductInfo m_productResult;
        private List<Controls.ProductTile> m_appTileLst;
        /// <summary>
        /// Worker that runs GetData; a new one is created for every validation.
        /// </summary>
        private System.Threading.Thread m_thread;
        /// <summary>
        /// Set after the first Go click or Enter press, so the button is relabelled only once.
        /// </summary>
        private bool m_firstClicked;

        #endregion Private Fields

        #region Public Events

        public delegate void ThreadFinished(object sender, EventArgs e);

        /// <summary>
        /// GetData raises this on the UI thread through the dispatcher; the window subscribes to it
        /// in SignEvents.
        /// </summary>
        public event ThreadFinished OnThreadFinished;

        #endregion Public Events

        #region Public Properties

        public string Customer
        {
            get { return m_customer; }
        }

        public string Domain
        {
            get { return m_domain; }
        }

        public bool AllowUpdates
        {
            get { return m_productResult.AllowUpdates; }
        }

        public bool UpdateAll
        {
            get { return m_productResult.UpdateAll; }
        }

        public bool BlockCustomizedUpdates
        {
            get { return m_productResult.BlockCustomizedUpdates; }
        }

        public string CustomizedUpdatesPassword
        {
            get { return m_productResult.CustomizedUpdatesPassword; }
        }

        public List<string> AllowedReleaseLst
        {
            get { return m_productResult.AllowedReleaseLst;  }
        } 

        /// <summary>
        /// Static, so the market returned with the last product fetch can be read without a window
        /// reference; it is assigned from the worker thread.
        /// </summary>
        public static string Market { get; private set; }

        #endregion Public Properties

        #region Constructor

        public MainWindow()
        {
            InitializeComponent();

            // StartApplication touches the named controls, so it has to run after
            // InitializeComponent.
            StartApplication();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Shows or hides the spinner and message and sets the taskbar state to indeterminate or
        /// none. The window is disabled while loading, so a second validation cannot start
        /// mid-fetch.
        /// </summary>
        public void SwitchLoadingProcess(bool enable, string msg)
        {
            lblLoading.Text = msg;
            if (enable)
            {
                loadSymbol.Visibility = Visibility.Visible;
                lblLoading.Visibility = Visibility.Visible;

                // The taskbar call is made only when the OS version compares greater than 6.1.
                if (Environment.OSVersion.Version > new Version(6, 1))
                    TaskbarProgress.SetState(new WindowInteropHelper(this).Handle, TaskbarProgress.TaskbarStates.Indeterminate);
            }
            else
            {
                loadSymbol.Visibility = Visibility.Collapsed;
                lblLoading.Visibility = Visibility.Collapsed;

                if (Environment.OSVersion.Version > new Version(6, 1))
                    TaskbarProgress.SetState(new WindowInteropHelper(this).Handle, TaskbarProgress.TaskbarStates.NoProgress);
            }

            IsEnabled = !enable;
        }

        /// <summary>
        /// Logs the error, then shows a modal alert. The main window becomes the alert's owner only
        /// when it is visible, because WPF rejects an owner window that has not been shown.
        /// </summary>
        public static void HandleError(Exception ex, string message, string productName)
        {
            Logger.WriteLog(message, ex);

            AlertWindow alert = new AlertWindow(ex, message, productName);
            if (Application.Current.MainWindow.IsVisible)
            {
                alert.Owner = Application.Current.MainWindow;
            }
            alert.ShowDialog();
        }

        public static void HandleError(Exception ex, string productName)
        {
            HandleError(ex, ex.Message, productName);
        }

        public void RaiseThreadFinished()
        {
            if (OnThreadFinished != null)
                OnThreadFinished.Invoke(null, EventArgs.Empty);
        }

        #endregion Public Methods

        #region Private Methods

        private void ShowAlert(string msg)
        {
            AlertWindow alert = new AlertWindow();
            alert.UpdateContent(msg);
            alert.Owner = this;
            alert.ShowDialog();
        }

        private void ShowVersionAlert(string msg)
        {
            // Passes the download page constant and the link text "here" to the alert.
            new AlertWindow(msg, C_Url_Download, "here") { Owner = this }.ShowDialog();
        }

        private void StartApplication()
        {
            try
            {
                // Hidden until the administrator check passes, so a non-administrator sees only
                // the alert before the window closes.
                Visibility = System.Windows.Visibility.Collapsed;
                if (SystemUtils.IsUserAdministrator)
                {
                    Visibility = System.Windows.Visibility.Visible;
                    // Handlers are attached only on the administrator path, since the window
                    // closes otherwise.
                    SignEvents();

                    InitStartInfo();
                }
                else
                {
                    AlertWindow alert = new AlertWindow();
                    alert.UpdateContent(_const.C_Message_Admin);
                    alert.ShowDialog();
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any start-up failure is logged and the window is closed, with no alert shown.
                Logger.WriteLog(string.Format("\nException on App Start:\n{0}", ex.Message), ex);
                Close();
            }
        }

        private void CreateBrushes()
        {
            m_lstBrushes = new List<Brush>();
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(53, 125, 161), Color.FromRgb(53, 125, 161), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(94, 202, 177), Color.FromRgb(94, 202, 177), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(53, 165, 104), Color.FromRgb(53, 165, 104), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(35, 61, 108), Color.FromRgb(35, 61, 108), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(225, 20, 29), Color.FromRgb(225, 20, 29), 0));            
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(1, 132, 152), Color.FromRgb(10, 173, 188), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(87, 57, 179), Color.FromRgb(110, 64, 199), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(47, 122, 247), Color.FromRgb(38, 143, 248), 0));            
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(2, 139, 9), Color.FromRgb(0, 170, 0), 0));            
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(210, 71, 38), Color.FromRgb(222, 83, 40), 0));            
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(154, 7, 158), Color.FromRgb(164, 1, 180), 0));            
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(129, 38, 73), Color.FromRgb(203, 34, 73), 0));

            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(53, 125, 161), Color.FromRgb(53, 125, 161), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(94, 202, 177), Color.FromRgb(94, 202, 177), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(35, 61, 108), Color.FromRgb(35, 61, 108), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(225, 20, 29), Color.FromRgb(225, 20, 29), 0));
            m_lstBrushes.Add(new LinearGradientBrush(Color.FromRgb(53, 165, 104), Color.FromRgb(53, 165, 104), 0));
        }

        private void GetData()
        {

            // Runs on the worker thread. The installer's own assembly version is sent along with
            // the customer and domain, and the market comes back through the out parameter.
            string market = null;
            m_productResult = WCFEngine.GetProducts(m_customer, m_domain, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), out market);
            Market = market;

            // Controls may only be touched on the UI thread, so the finished event is queued
            // through the dispatcher instead of being raised here.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                RaiseThreadFinished();
            }), System.Windows.Threading.DispatcherPriority.Normal);
        }

        private void ValidateCustomer()
        {
            // Requires the license checkbox. A blank or whitespace-only customer is ignored
            // without any message, while the stored customer keeps its untrimmed text.
            if (cbxLicense.IsChecked.Value)
            {
                try
                {
                    if (!String.IsNullOrEmpty(tbxCustomer.Text.Trim()))
                    {
                        // Old tiles are cleared and the scroll position reset before the new
                        // fetch, so a refresh starts from an empty list.
                        pnlProducts.Children.Clear();
                        scrProducts.ScrollToVerticalOffset(0);

                        m_customer = tbxCustomer.Text;
                        m_domain = tbxDomain.Text;
                        SwitchLoadingProcess(true, "Validating License");
                        m_thread = new System.Threading.Thread(GetData);
                        m_thread.Start();
                    }
                }
                catch (Exception ex)
                {
                    HandleError(ex, null);
                }
            }
            else
            {
                ShowAlert(C_License_Tooltip_Unchecked);
            }
        }

        private void InitStartInfo()
        {
            PreparePrivacyLink();

            CreateBrushes();

            // Domain defaults to the user's Windows domain in upper case; the customer field
            // starts with the last saved customer.
            tbxDomain.Text = Environment.UserDomainName.ToUpper().Trim();
            tbxCustomer.Text = SettingsUtils.GetLastCustomer();
            tbxCustomer.Focus();
        }

        private void SignEvents()
        {
            OnThreadFinished += MainWindow_OnThreadFinished;
            KeyDown += MainWindow_KeyDown;
        }

        private void PreparePrivacyLink()
        {
            // Rebuilds the privacy text from the hpLinkPrivacy resource with its target set. If
            // the URI fails to parse, the error is reported and the link is still inserted.
            Hyperlink hpLink = this.FindResource("hpLinkPrivacy") as Hyperlink;
            if (hpLink != null && !string.IsNullOrEmpty(C_Url_Privacy))
            {
                try
                {
                    hpLink.NavigateUri = new Uri(C_Url_Privacy);
                }
                catch (Exception exc)
                {
                    HandleError(exc, exc.Message, null);
                }

                tblLinkPrivacy.Inlines.Clear();
                tblLinkPrivacy.Inlines.Add(hpLink);
            }

        }

        private void SaveSettings()
        {
            // Skipped until a validation has produced tiles; it runs after tiles are built and
            // again when the window closes.
            if (m_customer != null && m_appTileLst != null)
            {
                try
                {
                    SettingsUtils.SerializeSettings(m_appTileLst, m_customer);
                }
                catch (Exception ex)
                {
                    HandleError(ex, ex.Message, null);
                }
            }
        }

        private void MainWindow_OnThreadFinished(object sender, EventArgs e)
        {
            // On failure, a message that contains "version" in any letter case gets the download
            // alert; any other message is shown as it is.
            if (!m_productResult.Result)
            {
                SwitchLoadingProcess(false, null);

                if (m_productResult.Message.ToLower().Contains("version"))
                {
                    ShowVersionAlert(_const.C_Message_Version);
                }
                else
                {
                    ShowAlert(m_productResult.Message);
                }
            }
            else
            {
                try
                {
                    // Saved settings map each product ID to a list of SettingsInfo entries, and
                    // the last entry in the list is treated as the current one.
                    var settingLstDic = SettingsUtils.DeserializeSettings(m_customer);

                    m_appTileLst = new List<Controls.ProductTile>();
                    string currentFolder = null;
                    List<SettingsInfo> settingLst = null;
                    long currentRevision = -127;
                    // The first three tiles get no top margin. From the fourth tile (colCount 3)
                    // the top margin becomes 16, and it stays that way for all later tiles.
                    Thickness margin = new Thickness(0, 0, 14, 0);
                    int colCount = 0;
                    bool isWizard = false;

                    // Sorted by BackColor and then by Name, so tiles of the same colour sit
                    // together in alphabetical order.
                    m_productResult.ProductLst = m_productResult.ProductLst.OrderBy(pr => pr.BackColor).ThenBy(pr => pr.Name).ToList();

                    foreach (AppTileInfo appTile in m_productResult.ProductLst)
                    {
                        if (settingLstDic != null && settingLstDic.Keys.Contains(appTile.ID))
                        {
                            settingLst = settingLstDic[appTile.ID];
                            currentFolder = settingLst.Last().FolderPath;
                            isWizard = settingLst.Last().IsWizard;
                        }
                        else
                        {
                            // A product with no saved entry gets the default folder for its name
                            // and a fresh one-entry settings list that is marked as not a wizard
                            // install.
                            currentFolder = SettingsUtils.GetDefaultLocalFolder(appTile.Name);
                            settingLst = new List<SettingsInfo>();
                            settingLst.Add(new SettingsInfo(currentFolder, false));
                            isWizard = false;
                        }

                        string currentUrl = null;
                        // A tile is added only when the local folder revision reads without
                        // errors, the product has a revision list and at least one revision is not
                        // hidden. Skipped products do not advance colCount.
                        if (!Engine.Instance.GetLocalFolderRevision(currentFolder, out currentRevision, out currentUrl).HasErrors
                            && appTile.SvnRevisionLst != null)
                        {
                            if (appTile.SvnRevisionLst.Where(r => !r.IsHidden).Any())
                            {
                                if (colCount > 2)
                                {
                                    margin = new Thickness(0, 16, 14, 0);
                                }

                                Controls.ProductTile tile = new Controls.ProductTile(Customer, Domain)
                                {
                                    Product = appTile,
                                    Margin = margin,
                                    LocalFolder = currentFolder,
                                    SettingLst = settingLst,
                                    LocalSvnRevision = currentRevision,
                                    LocalSvnUrl = currentUrl,
                                    IsWizardInstall = isWizard
                                };

                                DoubleAnimation animation = new DoubleAnimation();
                                animation.From = 0;
                                animation.To = 1;
                                animation.Duration = TimeSpan.FromSeconds(0.5);
                                // Staggered fade-in: each tile waits half a second for every tile
                                // before it, so the third tile (colCount 2) starts at 1.0 s and is
                                // fully visible at 1.5 s.
                                animation.BeginTime = TimeSpan.FromSeconds(0.5 * colCount);
                                animation.AutoReverse = false;

                                tile.BeginAnimation(UIElement.OpacityProperty, animation);

                                pnlProducts.Children.Add(tile);
                                m_appTileLst.Add(tile);

                                colCount += 1;
                            }
                        }
                    }

                    // Saves the settings of the tiles just built for this customer.
                    SaveSettings();
                }
                catch (Exception ex)
                {
                   HandleError(ex, null);
                }
            }

            // Runs on every path, including after an error, so the window is always enabled again.
            SwitchLoadingProcess(false, null);
        }

        private void btnExit_OnClick(object sender, EventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void btnGo_OnClick(object sender, EventArgs e)
        {
            ValidateCustomer();
            // Relabels the Next button to Refresh on first use; the Enter key handler below does
            // the same.
            if (!m_firstClicked)
            {
                btnNext.Content = "Refresh";
                m_firstClicked = true;
            }
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter anywhere in the window starts the same validation as the Go button.
                ValidateCustomer();
                if (!m_firstClicked)
                {
                    btnNext.Content = "Refresh";
                    m_firstClicked = true;
                }
            }

        }

        private void tblLink_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = sender as TextBlock;
            if (tb != null && tb.Tag != null)
            {
                try
                {
                    // The TextBlock's Tag holds what to launch; any failure to start it is
                    // ignored.
                    Process.Start(tb.Tag.ToString());
                }
                catch (Exception)
                { }
            }
        }

        private void cbxLicense_Checked(object sender, RoutedEventArgs e)
        {
            ToolTipService.SetToolTip(btnNext, C_License_Tooltip_Checked);
        }

        private void cbxLicense_Unchecked(object sender, RoutedEventArgs e)
        {
            ToolTipService.SetToolTip(btnNext, C_License_Tooltip_Unchecked);
        }

        private void Logo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Acts only after a fetch has returned a non-empty info address.
            if (m_productResult != null && string.IsNullOrEmpty(m_productResult.InfoUrl) == false)
            { 
                Process.Start(m_productResult.InfoUrl); 
            }
        }

        private void Link_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Opened through the shell's default handler and marked handled so the event goes no
            // further.
            e.Handled = true;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Tile settings are saved before the base close logic runs.
            SaveSettings();
            base.OnClosed(e);
        }

        #endregion Private Methods
    }
}
