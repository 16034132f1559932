/*
 * A WPF tile for one product whose files live in a local working copy synchronized from a server
 * repository through the shared Engine; from it the user can install, update, repair, reinstall or
 * remove the product. On load, and after each finished operation, a background thread compares the
 * working copy with the server, asks the web service which actions apply, and then posts to the
 * dispatcher to rebuild the buttons, version text, error banner and environment label. Each button
 * carries its action through an attached property, and its click handler gathers choices in modal
 * dialogs on the UI thread before running the file work on a new thread. That work waits until the
 * helper executables are unlocked, runs them before and after, syncs or deletes the folder through
 * the engine, and then posts a completion handler that reports errors, logs the action and
 * refreshes the tile. GetActions holds a lock shared by every tile, so tiles refresh one at a
 * time.
 */
using Belvino.AppInstaller.Common;
using Belvino.AppInstaller.Controls;
using Belvino.AppInstaller.InfoClasses;
using Belvino.AppInstaller.Services;
using Belvino.AppInstaller.Utils;
using Belvino.SvnUpdater;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Belvino.AppInstaller.Controls
{
    [DebuggerDisplay("ID = {Product.ID}  Wizard = {IsWizardInstall}")]
    public partial class ProductTile : UserControl
    {
        /// <summary>
        /// Backing store for the tile's displayed name. The Product setter copies the product name
        /// into it, and error reports pass it as the product label.
        /// </summary>
        public static readonly DependencyProperty ProductNameProperty =
            DependencyProperty.Register("ProductName", typeof(string), typeof(ProductTile), new UIPropertyMetadata(string.Empty));

        public string ProductName
        {
            get { return (string)GetValue(ProductNameProperty); }
            set { SetValue(ProductNameProperty, value); }
        }

        /// <summary>
        /// Reads the action record that BuildButtons attached to a button. Each click handler calls
        /// it with its sender to learn which AppTileActionInfo to run, and gets null if the sender
        /// carries none.
        /// </summary>
        public static AppTileActionInfo GetAppTileActionInfo(DependencyObject obj)
        {
            return (AppTileActionInfo)obj.GetValue(AppTileActionInfoProperty);
        }

        public static void SetAppTileActionInfo(DependencyObject obj, AppTileActionInfo value)
        {
            obj.SetValue(AppTileActionInfoProperty, value);
        }

        /// <summary>
        /// Attached property, so shared button resources can carry the action they were built for
        /// without a custom button type; it defaults to null.
        /// </summary>
        public static readonly DependencyProperty AppTileActionInfoProperty =
          DependencyProperty.RegisterAttached("AppTileActionInfo", typeof(AppTileActionInfo),
                                              typeof(ProductTile), new PropertyMetadata(null));

        /// <summary>
        /// Backing field for Product. It is compared by reference, so assigning the same instance
        /// again skips the logo decode.
        /// </summary>
        AppTileInfo m_product;

        /// <summary>
        /// Snapshot of the installed revision, taken by UpdateRevisionHistory just before an
        /// operation and later sent with the action log as the starting revision.
        /// </summary>
        SvnRevisionInfo m_prevRevision;

        /// <summary>
        /// Snapshot of the target revision, taken at the same time. It is null when the target id
        /// matches no listed revision; uninstall passes -1 for it.
        /// </summary>
        SvnRevisionInfo m_nextRevision;

        public AppTileInfo Product
        {
            get { return m_product; }
            // Name, tooltip and logo are refreshed from the new value before it is stored, so the
            // visuals match the product. The background brush is applied separately in the Loaded
            // handler.
            set
            {
                if (m_product != value)
                {
                    this.ProductName = value.Name;
                    this.ToolTip = value.Description;
                    ConvertLogo(value.LogoStream);
                    m_product = value;
                }
            }
        }

        /// <summary>
        /// Product record that the web service returns for what is already installed in
        /// LocalFolder. When it is null, the current-version line stays hidden, and together with a
        /// mismatching working copy it makes GetActions reset the local state.
        /// </summary>
        public AppTileInfo PrevInstalledProduct { get; set; }

        /// <summary>
        /// Folder that holds the product's working copy. Every file operation, helper path and lock
        /// check is resolved against it, and btnFolder_OnClick can change it.
        /// </summary>
        public string LocalFolder { get; set; }

        /// <summary>
        /// Per-product scratch folder under the user temp path, where SynchronizeFolder parks
        /// configuration and newly added files during a sync. Product must be set before this is
        /// read.
        /// </summary>
        public string TempFolder
        {
            get
            {
                return Path.Combine(Path.GetTempPath(), "BELVINO", "Cute Installer", Product.Name);
            }
        }

        /// <summary>
        /// Remembered folder settings. btnFolder_OnClick replaces the entry matching the chosen
        /// path and carries that entry's wizard flag over.
        /// </summary>
        public List<SettingsInfo> SettingLst { get; set; }

        //local SVN
        public string LocalSvnUrl { get; set; }

        /// <summary>
        /// Revision of the local working copy. RefreshButtons reads it from disk and GetActions may
        /// reset it to -127. A negative value enables Install, zero or below counts as not
        /// installed for the error banner, and only a positive value allows Update.
        /// </summary>
        public long LocalSvnRevision { get; set; }

        //from server
        public string ServerSvnUrl
        {
            // Returns the product's server URL with trailing slashes or backslashes removed, so it
            // can be compared with the normalized local URL. It is null until a product is
            // assigned.
            get
            {
                if (Product==null)
                {
                    return null;
                }
                return NormalizeSvnPath(Product.SvnServerUrl); 
            }
        }

        /// <summary>
        /// Latest server revision as reported in PrepareLocalFolderInfo; it is passed on to the web
        /// service when actions are requested.
        /// </summary>
        public long ServerSvnRevision { get; set; }

        //intallation
        public long SvnRevisionToInstall { get; set; }

        /// <summary>
        /// True when the local working copy was checked out from this product's server URL. When
        /// false, the current-version line is hidden, and with a positive revision UpdateErrorTile
        /// asks for a reinstall.
        /// </summary>
        public bool IsInstalledProductCorrect { get; set; }

        /// <summary>
        /// Application main window cast to this app's window type; null if the current main window
        /// is of another type. Dialog owners, the loading overlay, error reports and update flags
        /// all go through it.
        /// </summary>
        public MainWindow MainWindow
        {
            get { return Application.Current.MainWindow as MainWindow; }
        }

        /// <summary>
        /// Actions the web service allows for this tile, filled in by GetActions. BuildButtons
        /// turns each one into at most one button, and UtilPathLst reads their helper executable
        /// names.
        /// </summary>
        public List<AppTileActionInfo> ActionLst { get; set; }

        /// <summary>
        /// Cache behind UtilPathLst; once filled, the shown code never rebuilds it.
        /// </summary>
        List<string> m_utilPathLst;

        public List<string> UtilPathLst
        {
            get
            { 
                // Built once, on first read, from the actions and folder of that moment; later
                // changes to ActionLst or LocalFolder do not update it. Paths are compared after
                // trimming, so when two actions name the same before-helper it is listed once.
                if (m_utilPathLst == null)
                {
                    m_utilPathLst = new List<string>();
                    string filePath = null;
                    foreach (var item in ActionLst)
                    {
                        if (!string.IsNullOrEmpty(item.BeforeExeName))
                        {
                            filePath = Path.Combine(LocalFolder, item.BeforeExeName);
                            if (!string.IsNullOrEmpty(filePath) && !m_utilPathLst.Contains(filePath.Trim()))
                            {
                                m_utilPathLst.Add(filePath.Trim());
                            }
                        }
                        if (!string.IsNullOrEmpty(item.AfterExeName))
                        {
                            filePath = Path.Combine(LocalFolder, item.AfterExeName);
                            if (!string.IsNullOrEmpty(filePath) && !m_utilPathLst.Contains(filePath.Trim()))
                            {
                                m_utilPathLst.Add(filePath.Trim());
                            }
                        }
                    }
                }
                return m_utilPathLst;
            }
        }

        /// <summary>
        /// Taken from the saved folder setting. A wizard install hides the Install button and turns
        /// Reinstall and Uninstall into an information message.
        /// </summary>
        public bool IsWizardInstall { get; set; }

        public SvnRevisionInfo CurrentRevision
        {
            get
            {
                SvnRevisionInfo revInfo = null;
                // Returns the revision entry whose number matches the local working copy. It is
                // null when the list is empty or nothing matches, for example after GetActions
                // resets the revision to -127. IsNewVersionGreaterEqual ranks candidates against
                // it.
                if (Product.SvnRevisionLst.Count() > 0)
                {
                    revInfo = Product.SvnRevisionLst.Where(sr => sr.SvnRevision == LocalSvnRevision).FirstOrDefault();
                }

                return revInfo;
            }
        }

        /// <summary>
        /// Customer name sent to the web service lookup and the action log, and passed to helper
        /// executables when the installed revision is 1205 or higher.
        /// </summary>
        public string Customer { get; set; }

        /// <summary>
        /// Domain, used only in the action log.
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// Only stores the customer and domain. Product and LocalFolder must be assigned before the
        /// Loaded event, which dereferences Product first.
        /// </summary>
        public ProductTile(string customer, string domain)
        {
            InitializeComponent();
            Customer = customer;
            Domain = domain;

            this.Loaded += ProductTile_Loaded;
        }

        void ProductTile_Loaded(object sender, RoutedEventArgs e)
        {
            // Background colour comes from the product, with a fallback chosen in GetBrush.
            this.Background = GetBrush(Product.Version, Product.BackColor);
            imgCustomized.Source = new BitmapImage(new Uri(@"/Styles/Resources/Customized.png", UriKind.Relative));
            ApplyCustomizations();

            try
            {
                // The tile stays disabled until the background GetActions thread posts
                // BuildButtons, which re-enables it. The thread is marked as background, so it
                // does not keep the process alive on exit.
                IsEnabled = false;
                Thread thread = new Thread(GetActions);
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();

                // Shows the plain name first; UpdateTileVersion may later replace it with the
                // two-line version text.
                tbxAppName.Text = Product.Name;
                
            }
            catch (Exception ex)
            {
                // Only failures in starting the thread or setting the text land here; errors
                // inside GetActions happen on the other thread.
                MainWindow.HandleError(ex, ProductName);
            }
        }

        /// <summary>
        /// Asks the engine for the newest server revision, using the product's credentials. On
        /// success it trims the stored local URL and sets IsInstalledProductCorrect when that URL
        /// equals the trimmed server URL, so a local URL ending in a slash still matches the same
        /// server URL without one. On failure the previous values stay, and the error is posted to
        /// the UI thread because this runs on the GetActions worker.
        /// </summary>
        void PrepareLocalFolderInfo()
        {
            // Starting value only; the out argument overwrites it, and it is read only on success.
            long serverRev = -127;
            var error = Engine.Instance.GetLastServerRevision(Product.SvnLogin, Product.SvnPassword, Product.SvnServerUrl, out serverRev);
            if (!error.HasErrors)
            {
                LocalSvnUrl = NormalizeSvnPath(LocalSvnUrl);
                ServerSvnRevision = serverRev;
                // String equality here is ordinal and case-sensitive, so URLs that differ only in
                // letter case count as a different checkout.
                IsInstalledProductCorrect = NormalizeSvnPath(ServerSvnUrl).Equals(LocalSvnUrl);
            }
            else
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                                                       {
                                                           MainWindow.HandleError(error.InnerException, _const.C_Message_Cloud, ProductName);
                                                       }));

            }
        }

        /// <summary>
        /// Rebuilds the name block. With a known previous version and a matching checkout, a
        /// smaller second line is added: version "5.2" and a local revision described as "14" give
        /// "Current Version: 5.2 r14", and without a description the " r" part is dropped.
        /// Otherwise only the name shows.
        /// </summary>
        void UpdateTileVersion()
        {
            var localRevision = Product.SvnRevisionLst.Where(r => r.SvnRevision == LocalSvnRevision).FirstOrDefault();

            if (PrevInstalledProduct != null && !string.IsNullOrEmpty(PrevInstalledProduct.Version) && IsInstalledProductCorrect)
            {
                // Setting Text to null empties the inlines, so repeated refreshes do not stack
                // extra lines.
                tbxAppName.Text = null;
                tbxAppName.Inlines.Add(Product.Name);
                tbxAppName.Inlines.Add(new LineBreak());

                if (localRevision!=null && !string.IsNullOrEmpty(localRevision.VersionDescription))
                {
                    tbxAppName.Inlines.Add(new Run("Current Version: " + PrevInstalledProduct.Version + " r" + localRevision.VersionDescription) { FontSize = 13, FontWeight = FontWeights.Normal });
                }
                else
                {
                    tbxAppName.Inlines.Add(new Run("Current Version: " + PrevInstalledProduct.Version) { FontSize = 13, FontWeight = FontWeights.Normal });
                }
            }
            else
            {
                tbxAppName.Text = Product.Name;
            }
        }


        void GetActions()
        {
            // The lock covers only the lookups. BuildButtons is posted and runs later on the UI
            // thread, after the lock has been released.
            lock (m_syncObject)
            {
                PrepareLocalFolderInfo();
                AppTileInfo info;
                // The service chooses the actions from the local revision, URL, checkout match,
                // server revision, customer and folder, and returns through the out argument the
                // installed product it knows for them.
                ActionLst = WCFEngine.GetActions(Product.ID, LocalSvnRevision, LocalSvnUrl, IsInstalledProductCorrect, ServerSvnRevision, Customer, LocalFolder, out info);
                PrevInstalledProduct = info;
               
                // A folder checked out from another URL, with no installed product known to the
                // service, is treated as not installed. URL and revision are cleared and the
                // action list emptied, so only the folder button shows and UpdateErrorTile reports
                // a non-empty folder.
                if (!IsInstalledProductCorrect && info == null && LocalSvnUrl!=null)
                {
                    IsInstalledProductCorrect = false;
                    LocalSvnUrl = null;
                   LocalSvnRevision = -127;
                    ActionLst.Clear();
                }

                // Tile elements may only be touched on the dispatcher thread, so the button
                // rebuild and the re-enable are posted there.
                this.Dispatcher.BeginInvoke(new Action(() =>
                                                       {
                                                           BuildButtons();
                                                           IsEnabled = true;
                                                       }));
            }


        }


        /// <summary>
        /// Rebuilds the button row from ActionLst. The folder button is added first when its
        /// resource exists. Each action then maps to at most one button tagged with that action,
        /// and Install and Update appear only when some revision would qualify. Finally the name,
        /// error banner and environment label are refreshed from the same state.
        /// </summary>
        void BuildButtons()
        {
            pnlButtons.Children.Clear();
            MetroButton button = this.FindResource("btnFolder") as MetroButton;
            if (button != null)
            {
                pnlButtons.Children.Add(button);
            }

            foreach (var item in ActionLst)
            {
                // Reset for each action, so an action that yields no button does not re-add the
                // previous one.
                button = null;

                switch (item.Action)
                {
                    case TileActionEnum.Install:
                        // Install needs a negative local revision, an empty or missing folder and
                        // at least one revision accepted by IsNewVersionGreaterEqual. With no
                        // current revision, every visible, allowed revision with a parseable
                        // version passes.
                        if (LocalSvnRevision < 0 && IsDirectoryEmpty(LocalFolder) && Product.SvnRevisionLst.Where(vers => IsNewVersionGreaterEqual(vers,true)).Any())
                        {
                           // Wizard installs never get the Install button, even when a revision
                           // qualifies.
                           button = IsWizardInstall ? null : this.FindResource("btnInstall") as MetroButton; 
                            
                        }
                        break;
                    case TileActionEnum.Reinstall:
                        button = this.FindResource("btnReinstall") as MetroButton;
                        break;
                    case TileActionEnum.Update:
                        if (Product.SvnRevisionLst.Count() > 0)
                        {
                            List<SvnRevisionInfo> upLst = null;

                            // With no positive local revision, upLst stays null and no Update
                            // button is added.
                            if (LocalSvnRevision > 0)
                            {
                                // Other releases are considered when updates are generally
                                // allowed, or when the installed revision has no release name or
                                // is missing from the list. Otherwise only revisions of the
                                // installed release count.
                                if (MainWindow.AllowUpdates || string.IsNullOrEmpty(CurrentRevision?.ProductRelease))
                                {
                                    upLst = Product.SvnRevisionLst.Where(vers => IsNewVersionGreaterEqual(vers,true)).ToList();
                                }
                                else
                                {
                                    upLst = Product.SvnRevisionLst.Where(vers => IsNewVersionGreaterEqual(vers,false)).ToList();
                                }
                            }


                            if (upLst != null && upLst.Count > 0)
                            {
                                button = this.FindResource("btnUpdate") as MetroButton;
                            }
                        }

                        break;
                    case TileActionEnum.Repair:
                        button = this.FindResource("btnRepair") as MetroButton;
                        break;
                    case TileActionEnum.Uninstall:
                        button = this.FindResource("btnRemove") as MetroButton;
                        break;
                    // Actions not handled here get no button.
                    default:
                        break;
                }

                // The action travels on the button itself, so the click handler can read it back
                // with GetAppTileActionInfo.
                if (button != null)
                {
                    SetAppTileActionInfo(button, item);
                    pnlButtons.Children.Add(button);
                }
            }

            UpdateTileVersion();
            UpdateErrorTile();
            UpdateEnvironment();
        }

        /// <summary>
        /// Shows which environment the tile targets. If the product has none yet, belongs to the
        /// C_Module_ME_ID module and the previous install recorded an environment, that environment
        /// is adopted, with anything other than Live mapped to Sandbox; if those conditions fail,
        /// the label is hidden. A product that already has an environment shows it as that name
        /// followed by " Instance".
        /// </summary>
        void UpdateEnvironment()
        {
            if (string.IsNullOrEmpty(Product.Environment))
            {
                if (Product.ModuleID == _const.C_Module_ME_ID && PrevInstalledProduct != null && !string.IsNullOrEmpty(PrevInstalledProduct.Environment))
                {
                    Product.Environment = PrevInstalledProduct.Environment != _const.C_Environment_Live ? _const.C_Environment_Sandbox : _const.C_Environment_Live;
                    if (Product.Environment != null)
                    {
                        tblEnvironment.Visibility = System.Windows.Visibility.Visible;
                        tblEnvironment.Text = Product.Environment + " Instance";
                        return;
                    }
                }
                else
                {
                    tblEnvironment.Visibility = System.Windows.Visibility.Hidden;
                    return;
                }
            }

            tblEnvironment.Text = Product.Environment + " Instance";
            tblEnvironment.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Chooses one of three banner states. A local revision of zero or below with a non-empty
        /// folder shows a flashing "Folder is not Empty" warning with a 3-pixel border. A positive
        /// revision from another URL shows a yellow reinstall notice with no border. Anything else
        /// hides both message and border, which the modified flag marks.
        /// </summary>
        void UpdateErrorTile()
        {
            bool modified = false;
            if (LocalSvnRevision <= 0 && !IsDirectoryEmpty(LocalFolder))
            {
                tblErrorMsg.Text = "Folder is not Empty !!!";
                MainBorder.BorderThickness = new Thickness(3, 3, 3, 3);
                var brush = _const.C_Brush_ErrorText;
                MainBorder.BorderBrush = brush;
                tblErrorMsg.Foreground = brush;

                // The colour moves from the error colour to white in half a second and back,
                // repeating forever, so one full cycle takes one second.
                ColorAnimation animation = new ColorAnimation
                {
                    From = _const.C_Color_ErrorText,
                    To = _const.C_Color_White,
                    Duration = TimeSpan.FromSeconds(0.5),
                    RepeatBehavior = RepeatBehavior.Forever,
                    AutoReverse = true

                };


                // The animation runs on the brush object itself, so the border and the message
                // text, which share it, flash together.
                brush.BeginAnimation(SolidColorBrush.ColorProperty, animation);
            }
            else if (LocalSvnRevision > 0 && !IsInstalledProductCorrect)
            {
                tblErrorMsg.Text = "Product Reinstall Required";
                MainBorder.BorderThickness = new Thickness(0, 0, 0, 0);
                var brush = new SolidColorBrush(Colors.Yellow);
                tblErrorMsg.Foreground = brush;

                MainBorder.BorderThickness = new Thickness(0, 0, 0, 0);

                
            }
            else
            {
                modified = true;
            }


            if (modified)
            {
                MainBorder.BorderThickness = new Thickness(0, 0, 0, 0);
                tblErrorMsg.Visibility = Visibility.Collapsed;
            }
            else
            {
                tblErrorMsg.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// True when the folder is missing or has no files or subfolders; a null or empty path
        /// counts as empty because Directory.Exists returns false for it. Any exception, such as an
        /// unreadable folder, yields false, so callers treat the folder as not empty.
        /// </summary>
        public bool IsDirectoryEmpty(string path)
        {
            bool result = false;

            try
            {
                result = !Directory.Exists(path) || !Directory.EnumerateFileSystemEntries(path).Any();
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Decodes the product's logo bytes into the image. Null, empty or undecodable bytes fall
        /// back to the packaged default picture.
        /// </summary>
        void ConvertLogo(byte[] logo)
        {
            if (logo != null && logo.Length != 0)
            {
                try
                {
                    MemoryStream stream = new MemoryStream(logo);
                    BitmapImage bmi = new BitmapImage();
                    bmi.BeginInit();
                    bmi.StreamSource = stream;
                    bmi.EndInit();
                    imgLogo.Source = bmi;
                }
                catch (Exception)
                {
                    SetDefaultLogo();
                }
            }
            else
            {
                SetDefaultLogo();
            }
        }

        /// <summary>
        /// Loads the default logo from the application's own resources through a pack URI.
        /// </summary>
        void SetDefaultLogo()
        {
            BitmapImage bmi = new BitmapImage();
            bmi.BeginInit();
            bmi.UriSource = new System.Uri(@"pack://application:,,,/Belvino.AppInstaller;component/Styles/Resources/DefaultProdLofo.png");

            bmi.EndInit();
            imgLogo.Source = bmi;
        }

        /// <summary>
        /// Runs a helper executable with the product arguments and blocks the calling worker thread
        /// until it exits; a missing file is skipped without error. With UseShellExecute off, the
        /// file is started directly rather than through shell file associations.
        /// </summary>
        void StartFile(string path, string oldConfigPath = null)
        {
            if (File.Exists(path))
            {
                Process remoteProcess = new Process();

                remoteProcess.StartInfo = new ProcessStartInfo
                                          {
                                              FileName = path,
                                              Arguments = string.Join(" ", GetArguments(oldConfigPath)),
                                              UseShellExecute = false
                                          };

                remoteProcess.Start();
                remoteProcess.WaitForExit();
                remoteProcess.Dispose();
            }
        }

        /// <summary>
        /// Waits for every helper executable in UtilPathLst to become unlocked, checking up to 600
        /// times (i runs 2 to 601) with a one-second sleep after each locked check, so about ten
        /// minutes at most. Returns an error-free ErrorHandler when none are listed or all unlock,
        /// otherwise one naming a locked file.
        /// </summary>
        ErrorHandler CheckFileLocks()
        {
            ErrorHandler res = new ErrorHandler();
            if ((UtilPathLst?.Count ?? 0) > 0)
            {

                int i = 1;
                bool hasLockFile = false;
                do
                {
                    i++;
                    hasLockFile = UtilPathLst.Where(f => IsFileLocked(f)).Any();
                    if (hasLockFile)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                while (hasLockFile && i <= 600);

                if (hasLockFile)
                {
                    // The check runs again here, so the file named is one still locked now and may
                    // differ from the one that kept the loop going; when none is locked any more,
                    // there is no error.
                    string lockedFile = UtilPathLst.Where(f => IsFileLocked(f)).FirstOrDefault();
                    if (lockedFile != null)
                    {
                        res = new ErrorHandler(new Exception(lockedFile + " is locked by another process."));
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// A file counts as locked when File.Open, which asks for read and write access with no
        /// sharing, throws IOException, as it does while another process has the file open. A
        /// missing file is never locked.
        /// </summary>
        bool IsFileLocked(string filePath)
        {
            bool result = false;
            try
            {
                if (File.Exists(filePath))
                {
                    using (File.Open(filePath, FileMode.Open))
                    {
                    }
                }
            }
            catch (IOException)
            {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Builds the quoted argument list for helper executables: folder, product name and a
        /// quoted True or False sandbox flag, plus market and customer when the revision being
        /// installed is 1205 or higher. For example, revision 1300 of a live product yields five
        /// arguments, the third being False in quotes.
        /// </summary>
        string[] GetArguments(string oldConfigPath = null)
        {
            string folderPath = QuoteArgument(LocalFolder);
            string productName = QuoteArgument(Product.Name);
            string isSandbox = "\"" + (Product.Environment == _const.C_Environment_Sandbox).ToString() + "\"";
            string market = QuoteArgument(MainWindow.Market);
            string customer = QuoteArgument(Customer);


            string[] arguments = new string[3] { folderPath, productName, isSandbox };
            string[] argumentsLR = new string[5] { folderPath, productName, isSandbox, market, customer };

            // The old configuration path, when given, follows as one extra last argument.
            if (oldConfigPath != null)
            {
                arguments = arguments.Concat(new[] { QuoteArgument(oldConfigPath) }).ToArray();
                argumentsLR = argumentsLR.Concat(new[] { QuoteArgument(oldConfigPath) }).ToArray();
            }

            // The click handler sets SvnRevisionToInstall before the worker starts, so it picks
            // the argument list for that run: 1204 gives three arguments, 1205 gives five.
            if (SvnRevisionToInstall < 1205)
            {
                return arguments;
            }

            return argumentsLR;
        }

        /// <summary>
        /// Quotes a value for the Windows command-line parser. Backslashes before a quote are
        /// doubled and the quote is escaped, and trailing backslashes are doubled so they cannot
        /// swallow the closing quote. For example, C:\App\ becomes "C:\App\\", say "hi" becomes
        /// "say \"hi\"", and null gives "".
        /// </summary>
        static string QuoteArgument(string value)
        {
            string escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", "$1$1\\\"");
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Builds a multi-line error text: a header naming the product and action, then each
        /// conflicted file on its own line.
        /// </summary>
        string GetConflictedError(List<FileStatus> lstStatus, TileActionEnum action)
        {
            var res = new StringBuilder();
            res.AppendLine(string.Format("There are conflicts during {0} {1}.", Product.Name, action));
            res.AppendLine("Conflicted files:");
            foreach (var item in lstStatus)
            {
                res.AppendLine(item.FileName);
            }

            return res.ToString();
        }


        /// <summary>
        /// Worker for install, update and repair. In order, it snapshots revisions for the log,
        /// waits for unlocked helpers, runs the before helper, sets aside configuration and added
        /// files, deletes listed files, checks locks again, syncs to the revision, restores files
        /// and merges configuration, runs the after helper, then posts SyncFinished. Each step runs
        /// only while res has no error, so the first failure skips the rest, but SyncFinished
        /// always runs.
        /// </summary>
        void SynchronizeFolder(long revision, string errMsg, AppTileActionInfo action)
        {
            List<MergeSchemeInfo> lstMergeData = new List<MergeSchemeInfo>();
            MergeSchemeInfo schemeInfo = null;
            List<string> lstAddFilePath = null;
            // Taken before anything changes, so the log records the revision installed at the
            // start.
            UpdateRevisionHistory(revision);
            var res = CheckFileLocks();

            if (!res.HasErrors && action!=null && !string.IsNullOrEmpty(action.BeforeExeName))
            {
                string beforePath = Path.Combine(LocalFolder, action.BeforeExeName);
                StartFile(beforePath);
                // After the before helper exits, a backup whose name holds the sandbox flag and
                // today's yyyyMMdd date replaces the main configuration file when such a backup
                // exists.
                string backupPath = Path.Combine(LocalFolder, "VisualPlanner.exe.Config");
                string tempBackupPath = Path.Combine(LocalFolder, string.Format("VisualPlanner.exe_{0}_{1}.Config", Product.Environment == _const.C_Environment_Sandbox, DateTime.Now.ToString("yyyyMMdd")));

                if (File.Exists(tempBackupPath))
                {
                    SVNMergeUtils.RenameFile(tempBackupPath, backupPath, true);
                }
                
            }

            if (!res.HasErrors)
            {
                // Each merge-scheme source file that exists is moved into the temp folder before
                // the sync so the server copy does not overwrite the local settings; after the
                // sync it is merged back into its destination files. One failed move stops the
                // loop, moves the files already set aside back and skips the sync.
                foreach (var mergeData in SVNMergeUtils.MergeSchemeInfoLst)
                {
                    var old = Path.Combine(LocalFolder, mergeData.SourceFilePath);
                    if (File.Exists(old))
                    {
                        var tempRenamePath = Path.Combine(TempFolder, mergeData.SourceFilePath);
                        try
                        {
                            var tempPath = SVNMergeUtils.RenameFile(old, tempRenamePath, true);
                            schemeInfo = new MergeSchemeInfo
                                        {
                                            SourceFilePath = tempPath,
                                            DestinationFilePathLst = new List<string>()
                                        };

                            foreach (var path in mergeData.DestinationFilePathLst)
                            {
                                schemeInfo.DestinationFilePathLst.Add(Path.Combine(LocalFolder, path));
                            }
                            lstMergeData.Add(schemeInfo);
                        }
                        catch (Exception ex)
                        {
                            foreach (var moved in lstMergeData)
                            {
                                // Substring strips TempFolder and one separator from the parked
                                // path to rebuild its relative location. For TempFolder C:\T\P and
                                // a parked file C:\T\P\cfg\a.config, the file goes back to
                                // cfg\a.config under LocalFolder. This relies on RenameFile
                                // returning a path inside TempFolder.
                                SVNMergeUtils.RenameFile(moved.SourceFilePath, Path.Combine(LocalFolder, moved.SourceFilePath.Substring(TempFolder.Length + 1)), true);
                            }
                            res = new ErrorHandler(ex, "Cannot rename configuration files");
                            break;
                        }                        
                    }
                }

                if (!res.HasErrors)
                {
                    // The engine lists newly added file paths for this folder against the server,
                    // and the helper receives them with the local and temp folders. After the sync
                    // the same helper is called again with the two folder arguments swapped.
                    lstAddFilePath = SVNMergeUtils.GetAddedFilesInTemp(Engine.Instance.GetNewlyAddedFilePathes(Product.SvnLogin, Product.SvnPassword, LocalFolder, Product.SvnServerUrl), LocalFolder, TempFolder);
                }
            }


            if (!res.HasErrors)
            {
                // Files named in ToDeleteFileNameLst are removed before syncing. A file that
                // cannot be deleted is ignored, and the sync still goes ahead.
                foreach (var item in SVNMergeUtils.ToDeleteFileNameLst)
                {
                    var fileName = Path.Combine(LocalFolder, item);

                    try
                    {
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }


            if (!res.HasErrors)
            {
                // Checked again right before the sync, because the before helper and the file
                // moves have run since the first check.
                res = CheckFileLocks();
            }

            if (!res.HasErrors)
            {
                res = Engine.Instance.SynchronizeFolder(Product.SvnLogin, Product.SvnPassword, LocalFolder, Product.SvnServerUrl, revision);

                // Conflicts become an error even when the engine reports success. The merge and
                // after helper are then skipped, and SyncFinished tries to sync back to the old
                // revision.
                if (res.FileStatuses != null && res.FileStatuses.Count > 0)
                {
                    res = new ErrorHandler(new Exception(GetConflictedError(res.FileStatuses, action.Action)));
                }
                
                if (!res.HasErrors)
                {
                    try
                    {
                        SVNMergeUtils.GetAddedFilesInTemp(lstAddFilePath, TempFolder, LocalFolder);

                        // When configuration was set aside, it is merged into its destination
                        // files. When nothing was set aside, each merge-scheme source file now
                        // present in the folder is passed to ProtectConfig instead.
                        if (lstMergeData.Count>0)
                        {
                            foreach (var mergeData in lstMergeData)
                            {
                              SVNMergeUtils.MergeConfigFile(mergeData);  
                            }

                        }
                        else
                        {
                            string mergeConfigPath = null;
                            foreach (var mergeData in SVNMergeUtils.MergeSchemeInfoLst)
                            {

                                mergeConfigPath = Path.Combine(LocalFolder, mergeData.SourceFilePath);
                                if (File.Exists(mergeConfigPath))
                                {
                                    SVNMergeUtils.ProtectConfig(mergeConfigPath);
                                }
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        // Any failure while restoring or merging becomes the result, so the after
                        // helper is skipped and SyncFinished reports it.
                        res = new ErrorHandler(ex, "Cannot rename configuration files");
                    }
                }

                if (!res.HasErrors && action != null && !string.IsNullOrEmpty(action.AfterExeName))
                {
                    string afterPath = Path.Combine(LocalFolder, action.AfterExeName);
                    // The after helper gets, as an extra argument, the parked copy of the
                    // set-aside file whose destinations include the C_Path_WebConfig_ME file. If
                    // there is no such file, the argument is left out.
                    StartFile(afterPath, lstMergeData.Where(m => m.DestinationFilePathLst.Contains(Path.Combine(LocalFolder, _const.C_Path_WebConfig_ME)) && m.SourceFilePath != null).FirstOrDefault()?.SourceFilePath);
                }
            }

            // Completion goes back to the UI thread, and the log entry is written only on success,
            // using the action's type.
            this.Dispatcher.BeginInvoke(new Action(() =>
                                                   {
                                                       SyncFinished(res, errMsg);
                                                       if (!res.HasErrors)
                                                       {
                                                           StoreLogInfo(action.Action);
                                                       }
                                                   }));
        }

        /// <summary>
        /// Uninstall worker: it waits for helpers, runs the before helper, checks locks again, then
        /// deletes the whole folder through the engine. The result goes to RemovingFinished whether
        /// or not a step failed.
        /// </summary>
        void RemoveFolder(AppTileActionInfo action)
        {
            var res = CheckFileLocks();
            if (!res.HasErrors && action != null && !string.IsNullOrEmpty(action.BeforeExeName))
            {
                string beforePath = Path.Combine(LocalFolder, action.BeforeExeName);
                StartFile(beforePath);
            }

            if (!res.HasErrors)
            {
                res = CheckFileLocks();
                if (!res.HasErrors)
                {
                    res = Engine.Instance.DeleteDirectory(LocalFolder);
                }
            }
            this.Dispatcher.BeginInvoke(new Action(() =>
                                                   {
                                                       RemovingFinished(res);
                                                   }));

        }

        /// <summary>
        /// Runs on the UI thread. It hides the loading overlay, reports a failure or logs the
        /// uninstall, then clears the product's environment so UpdateEnvironment recomputes the
        /// label, and re-reads the folder.
        /// </summary>
        void RemovingFinished(ErrorHandler res)
        {
            MainWindow.SwitchLoadingProcess(false, string.Empty);
            if (res.HasErrors)
            {
                MainWindow.HandleError(res.InnerException, string.Format(_const.C_Message_Process_Remove, ProductName), null);
            }
            else
            {
                StoreLogInfo(TileActionEnum.Uninstall);
            }


            Product.Environment = null;
            RefreshButtons();
        }

        /// <summary>
        /// On failure it first tries to return the folder to LocalSvnRevision, which still holds
        /// the revision from before the operation because nothing refreshes it meanwhile, and then
        /// shows the error. RefreshButtons re-reads the folder in every case.
        /// </summary>
        void SyncFinished(ErrorHandler res, string errMsg)
        {
            MainWindow.SwitchLoadingProcess(false, string.Empty);
            if (res.HasErrors)
            {
                TryRevertOnError();
                MainWindow.HandleError(res.InnerException, errMsg, ProductName);
            }

            RefreshButtons();
        }

        /// <summary>
        /// Best effort: the engine's result and any exception are discarded. It runs on the UI
        /// thread inside SyncFinished, so the tile waits until this sync returns.
        /// </summary>
        void TryRevertOnError()
        {
            try
            {
                Engine.Instance.SynchronizeFolder(Product.SvnLogin, Product.SvnPassword, LocalFolder, Product.SvnServerUrl, LocalSvnRevision);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns a path or file URI into a full local path without trailing separators, so C:\App\
        /// becomes C:\App; null or empty input gives null.
        /// </summary>
        string NormalizePath(string path)
        {
            string normalizedPath = null;
            if (!string.IsNullOrEmpty(path))
            {
                normalizedPath = Path.GetFullPath(new Uri(path).LocalPath)
                               .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            }

            return normalizedPath;
        }

        /// <summary>
        /// Only trims trailing slashes and backslashes, with no change to case or scheme, so a URL
        /// ending in "/trunk/" ends in "/trunk"; null or empty input gives null.
        /// </summary>
        string NormalizeSvnPath(string path)
        {
            string normalizedPath = null;
            if (!string.IsNullOrEmpty(path))
            {
                normalizedPath = path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            }

            return normalizedPath;
        }

        /// <summary>
        /// Disables the tile, reads the revision and URL from the working copy on the calling
        /// thread, then starts GetActions again in the background, which re-enables the tile. -127
        /// is only a starting value before the out arguments.
        /// </summary>
        void RefreshButtons()
        {
            this.IsEnabled = false;
            string url = null;
            long localRevision = -127;
            Engine.Instance.GetLocalFolderRevision(LocalFolder, out localRevision, out url);
            LocalSvnUrl = url;
            LocalSvnRevision = localRevision;
            Thread thread = new Thread(GetActions);
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Uses the product's colour string when ColorConverter can parse it, such as "#FF336699"
        /// or a named colour. Otherwise the brush is blue, RGB 41,146,238, or grey, RGB
        /// 111,111,111, when the version contains the letter T in either case; for example "2.1t"
        /// yields grey.
        /// </summary>
        Brush GetBrush(string version, string backColor)
        {
            SolidColorBrush brush = null;
            bool hasBackground = !string.IsNullOrEmpty(backColor);
            if (hasBackground)
            {
                try
                {
                    brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(backColor));
                }
                catch (Exception)
                {
                    hasBackground = false;
                }
            }

            if (!hasBackground)
            {
                brush = new SolidColorBrush(Color.FromRgb(41, 146, 238));
                if (!string.IsNullOrEmpty(version) && version.ToUpper().Contains("T"))
                {
                    brush = new SolidColorBrush(Color.FromRgb(111, 111, 111));
                }

            }

            return brush;

        }


        /// <summary>
        /// Reinstall worker: after the lock checks and the before helper, it deletes the whole
        /// folder and syncs the chosen revision into it afresh, with no configuration set aside or
        /// merged, then runs the after helper without an old config path. A failure at any step
        /// skips the rest and goes to SyncFinished, which tries to sync back to the old revision.
        /// </summary>
        void Reinstall(long revision, string errMsg, AppTileActionInfo action)
        {
            var res = CheckFileLocks();
            if (!res.HasErrors && action != null && !string.IsNullOrEmpty(action.BeforeExeName))
            {
                string beforePath = Path.Combine(LocalFolder, action.BeforeExeName);
                StartFile(beforePath);
            }

            if (!res.HasErrors)
            {
                res = CheckFileLocks();
                if (!res.HasErrors)
                {
                    res = Engine.Instance.DeleteDirectory(LocalFolder);
                    if (!res.HasErrors)
                    {
                        res = Engine.Instance.SynchronizeFolder(Product.SvnLogin, Product.SvnPassword, LocalFolder, Product.SvnServerUrl, revision);

                        if (!res.HasErrors && action != null && !string.IsNullOrEmpty(action.AfterExeName))
                        {
                            string afterPath = Path.Combine(LocalFolder, action.AfterExeName);
                            StartFile(afterPath);
                        }

                    }
                }
            }
            this.Dispatcher.BeginInvoke(new Action(() =>
                                                   {
                                                       SyncFinished(res, errMsg);
                                                   }));
        }

        /// <summary>
        /// Returns the highest revision number in the product's list, or -1 when the list is null.
        /// </summary>
        long GetLastAvailableServerRevision()
        {
            return Product.SvnRevisionLst == null ? -1 : Product.SvnRevisionLst.OrderByDescending(rev => rev.SvnRevision).First().SvnRevision;
        }

        /// <summary>
        /// Shows the customization badge and its tooltip only for customized products; otherwise
        /// the badge keeps its XAML visibility.
        /// </summary>
        private void ApplyCustomizations()
        {
            if (Product.IsCustomized)
            {
                imgCustomized.Visibility = Visibility.Visible;
                imgCustomized.ToolTip = string.Format("BELVINO has made customizations to your installation of {0}.\nContact the Support Team for further information.", Product.Name);
            }

        }

        /// <summary>
        /// Returns true only when the candidate ranks strictly above the installed revision. A
        /// hidden revision, one the release rules reject, the installed revision itself, and one
        /// without a parseable ProductVersion all give false.
        /// </summary>
        bool IsNewVersionGreaterEqual(SvnRevisionInfo newRevision, bool allowOtherReleases  = false)
        {
            var version = new Version();
            
            int compareResult = 0;

            bool isRevisionAllowed = false;
            if (!newRevision.IsHidden)
            { 
                // A hidden revision is never offered. Others qualify when every update is allowed,
                // or when other releases are permitted and its release is in the allowed list, or,
                // when they are not, its release is the installed one.
                if (MainWindow.UpdateAll || (allowOtherReleases ? MainWindow.AllowedReleaseLst.Contains(newRevision.ProductRelease) : CurrentRevision != null && newRevision.ProductRelease == CurrentRevision.ProductRelease))
                {
                    // Versions are compared first. With no current revision, or an unparseable
                    // one, TryParse leaves version null and Version.CompareTo(null) is positive,
                    // so any parseable candidate qualifies; this is what lets Install offer
                    // revisions for an empty folder.
                    if (!LocalSvnRevision.Equals(newRevision.SvnRevision) && !string.IsNullOrEmpty(newRevision.ProductVersion) &&
                        Version.TryParse(newRevision.ProductVersion, out Version newVersion))
                    {
                        Version.TryParse(CurrentRevision?.ProductVersion, out version);
                        compareResult = newVersion.CompareTo(version);
                        // Equal versions fall back to the descriptions read as integers, with a
                        // blank counting as 0: current "3" and new "7" give 7.CompareTo(3) = 1, so
                        // the candidate qualifies. If either description is not an integer, for
                        // example "7b", the creation dates decide.
                        if (compareResult == 0)
                        {
                            var crrDesc = string.IsNullOrWhiteSpace(CurrentRevision.VersionDescription) ? "0" : CurrentRevision.VersionDescription;
                            var newDesc = string.IsNullOrWhiteSpace(newRevision.VersionDescription) ? "0" : newRevision.VersionDescription;

                            int newDescValue, crrDescValue;
                            if (int.TryParse(newDesc, out newDescValue) && int.TryParse(crrDesc, out crrDescValue))
                            {
                                compareResult = newDescValue.CompareTo(crrDescValue);
                            }
                            else
                            {
                                compareResult = newRevision.DateCreated.CompareTo(CurrentRevision.DateCreated);
                            }

                        }
                        isRevisionAllowed = compareResult > 0;
                    }
                }
            }
                return isRevisionAllowed;
        }


        /// <summary>
        /// Clones the installed revision and the target revision, so the later log entry uses
        /// copies that are independent of the product's list entries.
        /// </summary>
        void UpdateRevisionHistory(long nextSvnRevisionID)
        {
            m_prevRevision = GetClonedRevision(Product.SvnRevisionLst.Where(r => r.SvnRevision == LocalSvnRevision).FirstOrDefault());
            m_nextRevision = GetClonedRevision(Product.SvnRevisionLst.Where(r => r.SvnRevision == nextSvnRevisionID).FirstOrDefault());
        }

        /// <summary>
        /// Copies only revision number, release, version and description; other fields such as
        /// DateCreated keep their defaults. Null input gives null output.
        /// </summary>
        SvnRevisionInfo GetClonedRevision(SvnRevisionInfo existed)
        {
            SvnRevisionInfo newSvnRevisionInfo = null;

            if (existed != null)
            {
                newSvnRevisionInfo = new SvnRevisionInfo
                {
                    SvnRevision = existed.SvnRevision,
                    ProductRelease = existed.ProductRelease,
                    ProductVersion = existed.ProductVersion,
                    VersionDescription = existed.VersionDescription,
                };
            }

            return newSvnRevisionInfo;
        }

        /// <summary>
        /// Sends the log to the web service with customer, domain, machine name, folder, product,
        /// action and both revision snapshots. The environment is included only for the
        /// C_Module_ME_ID module.
        /// </summary>
        void StoreLogInfo(TileActionEnum action)
        {
            WCFEngine.StoreActionLog(Customer, Domain, Environment.MachineName, LocalFolder, Product.ID, action, m_prevRevision, m_nextRevision,
                Product.ModuleID == _const.C_Module_ME_ID ? Product.Environment : null);
        }

        /// <summary>
        /// Only products of the C_Module_ME_ID module are asked. A modal selector picks the
        /// environment, and the choice is stored on the product, where GetArguments, the label and
        /// the log read it.
        /// </summary>
        void ProvideEnvironmentCheck(bool isRepair=false)
        {
            if (Product.ModuleID == _const.C_Module_ME_ID)
            {
                EnvironmentSelector window = new EnvironmentSelector();
                window.Owner = this.MainWindow;
                window.ShowDialog();

                Product.Environment = window.Environment;
            }
        }

        /// <summary>
        /// When the revision's required framework version is missing, it shows a download notice
        /// and returns false, and the caller then drops the operation.
        /// </summary>
        bool ProvideNetVersionCheck(SvnRevisionInfo info)
        {
            bool isPresent = true;
            if (!NETVersionUtils.IsRequiredVersionInstalled(info.NetVersionCode))
            {
                AlertWindow window = new AlertWindow(ProductName + " requires  Microsoft " + info.NetVersionDescription + " or above. To download and install click ", "https://dotnet.microsoft.com/download/dotnet-framework", "here", false) { Owner = this.MainWindow };
                window.ShowDialog();
                isPresent = false;
            }

            return isPresent;
        }
        
        /// <summary>
        /// When the dialog returns OK with a different path, the path is normalized, and the tile
        /// refreshes only if the engine can read the folder's revision. The settings list then gets
        /// one entry for the lowercased, trimmed path, inheriting the wizard flag of an existing
        /// matching entry; a new path starts as a non-wizard folder.
        /// </summary>
        void btnFolder_OnClick(object sender, EventArgs e)
        {
            string message = string.Format(_const.C_Folder_Msg, Product.Name);
            string oldPath = LocalFolder;
            FolderWindow window = new FolderWindow(SettingLst, message);
            window.LocalPath = LocalFolder;
            window.Owner = this.MainWindow; 
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            
            if (window.ShowDialog().Value && oldPath != window.LocalPath)
            {
                LocalFolder = SettingsUtils.NormalizeFolderPath(window.LocalPath);

                long localRevision;
                string url;
                var res = Engine.Instance.GetLocalFolderRevision(LocalFolder, out localRevision, out url);
                if (!res.HasErrors)
                {
                    RefreshButtons();
                }

                var folder = SettingLst.Where(set => set.FolderPath.ToLower().Trim().Equals(LocalFolder.Trim().ToLower())).FirstOrDefault();
                IsWizardInstall = false;
                if (folder != null)
                {
                    IsWizardInstall = folder.IsWizard;
                    SettingLst.Remove(folder);
                }
                SettingLst.Add(new SettingsInfo(LocalFolder.Trim().ToLower(), IsWizardInstall));
            }
        }

    

        void btnUninstall_OnClick(object sender, EventArgs e)
        {

            // Target -1, so the log records the revision being removed and no target revision when
            // none has that number.
            UpdateRevisionHistory(-1);

            // Wizard installs are not removed here; the user only sees a message.
            if (IsWizardInstall)
            {
                AlertWindow window = new AlertWindow(false);
                window.UpdateContent(string.Format(_const.C_Msg_Uninstall, Product.Name));
                window.Owner = this.MainWindow;
                window.ShowDialog();
            }
            else
            {
                AlertWindow window = new AlertWindow(true);
                window.UpdateContent(string.Format("Are you sure you want to remove {0}", Product.Name));
                window.ShowDialog();
                if (window.Result)
                {
                    // The loading overlay is shown before the worker starts, and RemovingFinished
                    // hides it.
                    this.MainWindow.SwitchLoadingProcess(true, string.Format("Uninstalling {0}", ProductName));

                    var action =  GetAppTileActionInfo(sender as DependencyObject);

                    // Runs on its own thread so the window stays responsive while helpers run and
                    // files are deleted. Unlike the GetActions thread, it is not marked as
                    // background.
                    Thread task = new Thread(() =>
                    {
                        RemoveFolder(action);
                    });
                    task.Start();
                }
            }
        }

        /// <summary>
        /// Repair syncs the folder back to its own current revision through the full
        /// SynchronizeFolder path, including helpers and configuration merge. SvnRevisionToInstall
        /// is set first so the helper arguments match the installed revision. The overlay appears
        /// before the environment dialog.
        /// </summary>
        void btnRepair_OnClick(object sender, EventArgs e)
        {
            this.MainWindow.SwitchLoadingProcess(true, string.Format("Repairing {0}", ProductName));
            SvnRevisionToInstall = LocalSvnRevision;
            ProvideEnvironmentCheck(true);

            var action = GetAppTileActionInfo(sender as DependencyObject);

            string msg = string.Format(_const.C_Message_Process_Repair, ProductName);
            Thread task = new Thread(() =>
            {
                SynchronizeFolder(LocalSvnRevision, msg, action);
            });

            task.Start();
        }

        /// <summary>
        /// Update lists newer revisions, from any allowed release when updates are allowed and
        /// otherwise only from the installed release. It lets the user pick one, asks for the
        /// environment and checks the framework before syncing to that revision on a worker thread.
        /// </summary>
        void btnUpdate_OnClick(object sender, EventArgs e)
        {
            if (Product.SvnRevisionLst.Count() > 0)
            {
                List<SvnRevisionInfo> allowedLst = null;
                if (LocalSvnRevision > 0)
                {

                    if (MainWindow.AllowUpdates)
                    {
                        allowedLst = Product.SvnRevisionLst.Where(vers => IsNewVersionGreaterEqual(vers,true)).ToList();
                    }
                    else
                    {
                        allowedLst = Product.SvnRevisionLst.Where(vers => IsNewVersionGreaterEqual(vers)).ToList();
                    }

                    // The dialog also receives the main window's customized-update block flag and
                    // password; only an OK with a selection goes on.
                    InstallSelectionWindow window = new InstallSelectionWindow(allowedLst, Product, this.MainWindow.BlockCustomizedUpdates, this.MainWindow.CustomizedUpdatesPassword);


                    window.ShowDialog();
                    if (window.CloseAction == WindowCloseAction.Ok && window.SelectedRevision != null)
                    {
                        ProvideEnvironmentCheck();

                        if (ProvideNetVersionCheck(window.SelectedRevision))
                        {
                            this.MainWindow.SwitchLoadingProcess(true, string.Format("Upgrading to {0} v.{1}", ProductName, window.SelectedRevision.ProductVersion));

                            SvnRevisionToInstall = window.SelectedRevision.SvnRevision;

                            var action = GetAppTileActionInfo(sender as DependencyObject);

                            string msg = string.Format(_const.C_Message_Process_Update, ProductName);
                            Thread task = new Thread(() =>
                            {
                                // The lambda captures window, so the worker reads the selected
                                // revision after the dialog has closed.
                                SynchronizeFolder(window.SelectedRevision.SvnRevision, msg, action);
                            });
                            task.Start();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Install follows the same filtering and flow as Update but has no local-revision
        /// requirement; with no current revision, every parseable visible revision that passes the
        /// release rules qualifies.
        /// </summary>
        void btnInstall_OnClick(object sender, EventArgs e)
        {
            if (Product.SvnRevisionLst.Count() > 0)
            {
                List<SvnRevisionInfo> allowedLst = null;
                if (MainWindow.AllowUpdates)
                {
                    allowedLst = Product.SvnRevisionLst.Where(vers => IsNewVersionGreaterEqual(vers,true)).ToList();
                }
                else
                {
                    allowedLst = Product.SvnRevisionLst.Where(vers => IsNewVersionGreaterEqual(vers)).ToList();
                }
                InstallSelectionWindow window = new InstallSelectionWindow(allowedLst, Product, this.MainWindow.BlockCustomizedUpdates, this.MainWindow.CustomizedUpdatesPassword);

                window.ShowDialog();
                if (window.CloseAction == WindowCloseAction.Ok && window.SelectedRevision != null)
                {
                    ProvideEnvironmentCheck();
                    if (ProvideNetVersionCheck(window.SelectedRevision))
                    {
                        MainWindow.SwitchLoadingProcess(true, string.Format("Installing {0} v.{1}", ProductName, window.SelectedRevision.ProductVersion));

                        SvnRevisionToInstall = window.SelectedRevision.SvnRevision;
                        var action = GetAppTileActionInfo(sender as DependencyObject);
                        string msg = string.Format(_const.C_Message_Process_Install, ProductName);
                        Thread task = new Thread(() =>
                        {
                            SynchronizeFolder(window.SelectedRevision.SvnRevision, msg, action);
                        });

                        task.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Reinstall offers every revision in the list without the version filter, hidden ones
        /// included, and makes no environment or framework check before Reinstall runs. Wizard
        /// installs only get a message.
        /// </summary>
        void btnRenstall_OnClick(object sender, EventArgs e)
        {
            if (IsWizardInstall)
            {
                AlertWindow window = new AlertWindow(false);
                window.UpdateContent(string.Format(_const.C_Msg_Reinstall, Product.Name));
                window.Owner = this.MainWindow;
                window.ShowDialog();
            }
            else
            {
                if (Product.SvnRevisionLst.Count() > 0)
                {
                    var rev = Product.SvnRevisionLst.ToList();
                    InstallSelectionWindow window = new InstallSelectionWindow(rev, Product, this.MainWindow.BlockCustomizedUpdates, this.MainWindow.CustomizedUpdatesPassword);

                    window.ShowDialog();
                    if (window.CloseAction == WindowCloseAction.Ok && window.SelectedRevision != null)
                    {
                        this.MainWindow.SwitchLoadingProcess(true, string.Format("Reinstalling {0} v.{1}", ProductName, window.SelectedRevision.ProductVersion));

                        SvnRevisionToInstall = window.SelectedRevision.SvnRevision;
                        var action = GetAppTileActionInfo(sender as DependencyObject);
                        string msg = string.Format(_const.C_Message_Process_Reinstall, ProductName);
                        Thread task = new Thread(() =>
                        {
                            Reinstall(window.SelectedRevision.SvnRevision, msg, action);
                        });

                        task.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Static, so one lock serves every tile, and only one GetActions runs at a time across the
        /// window.
        /// </summary>
        static readonly object m_syncObject = new object();
    }
}
