/*
 * Drives a WPF setup window on top of a static Installer. The constructor fills in Installer's
 * settings from the assembly version, fixed paths, a marker file and command-line switches. It
 * then subscribes to Installer's progress and completion events and hides every action button, and
 * OnLanguageChanged shows the buttons that fit the installed status. A command-line switch can
 * start an uninstall, update or install at once; otherwise a button click does. Each Begin method
 * hides controls, pushes the Force-x86 and desktop-icon choices into Installer, shows progress at
 * 0 and calls the matching Installer.Begin method. Completion handlers marshal to the UI thread
 * through Dispatcher.Invoke, and OnClosing applies the desktop-icon choice when the window closes.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Security.Principal;
using System.Diagnostics;


namespace RaldeMex
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Version of the assembly containing Installer; used to pick the default branch and shown
        /// in the title and messages.
        /// </summary>
        Version m_SetupVersion;
        /// <summary>
        /// Set only by --unattended. When true, each completion handler ends the process with exit
        /// code 0 on Success and -1 otherwise.
        /// </summary>
        bool m_AutoCloseOnInstalled;

        public MainWindow()
        {
            InitializeComponent();
            // Guessing the language before filling the dropdown lets SelectedItem match
            // Text.Current on first display.
            Text.GuessCurrentLanguage();
            LanguageDropDown.ItemsSource = Text.GetLanguages();
            LanguageDropDown.SelectedItem = Text.Current;
            // Subscribed after SelectedItem is set, so the initial selection does not trigger
            // OnLanguageChanged; the constructor calls it once itself below.
            LanguageDropDown.SelectionChanged += LanguageDropDown_SelectionChanged;
			// This assignment replaces the process-wide protocol set rather than adding to it, so
			// later ServicePointManager-based connections in this process negotiate only TLS 1.1
			// or 1.2.
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

			// Sniff the build branch for this installer
			m_SetupVersion = typeof(Installer).Assembly.GetName().Version;
			Installer.ReleaseBranch = m_SetupVersion.ToString().EndsWith(".0") ? "stable" : "test";
            // The first --branch= argument overrides the sniffed branch: "--branch=beta" gives
            // "beta", and "--branch=" gives an empty string, which RefreshBuildBanner shows as
            // stable.
            string branchSwitch = Environment.GetCommandLineArgs().FirstOrDefault(x => x.StartsWith("--branch="));
            if (!string.IsNullOrEmpty(branchSwitch))
            {
                Installer.ReleaseBranch = branchSwitch.Substring("--branch=".Length);
            }
			Installer.ProductName = "ElrafenPVR4";
            Installer.Vendor = "Elrafen Interactive";
            Installer.InstallPath = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                "ElrafenPVR4");
            Installer.ProgramDataPath = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "ElrafenPVR4");
            Installer.ClientExe = "sichbopvr4";
            Installer.ServiceExe = "sichbopvr4-service";
            Installer.SupportEmail = "support@pvr-vendor.example";
            // Exact match only. Besides being passed to Installer, this flag makes a successful
            // install close the window in Installer_InstallComplete.
            Installer.IsServiceStartDesired = Environment.GetCommandLineArgs().FirstOrDefault(x => x == "--restart-service") != null;
			// The Force-x86 choice persists between runs only as this marker file in the install
			// folder; ApplyForceX86 creates or deletes it.
			Installer.ForceX86 = System.IO.File.Exists(System.IO.Path.Combine(Installer.InstallPath, "Force86.txt"));

			Forcex86.IsChecked = Installer.ForceX86;
			// The box is hidden here and in every later path in this window, so ApplyForceX86
			// rewrites the marker to match the value read from the file just above.
			Forcex86.Visibility = Visibility.Hidden;

            Installer.LoadSupporterInfo();

            // Provisional title; OnLanguageChanged replaces it below with the localized form.
            Title = Installer.ProductName + " Setup " + "v" + m_SetupVersion;

			// Wire into callbacks from the Installer
			Installer.Progress += Installer_Progress;
            Installer.InstallComplete += Installer_InstallComplete;
            Installer.UninstallComplete += Installer_UninstallComplete;
            Installer.UpdateComplete += Installer_UpdateComplete;
            // Every action button starts hidden; OnLanguageChanged reveals only those that fit the
            // installed status.
            ButtonLaunch.Visibility = System.Windows.Visibility.Hidden;
            ButtonInstall.Visibility = System.Windows.Visibility.Hidden;
            ButtonUpdate.Visibility = System.Windows.Visibility.Hidden;
            ButtonUninstall.Visibility = System.Windows.Visibility.Hidden;
            Progress.Visibility = System.Windows.Visibility.Hidden;
            AddDesktopIcon.Visibility = System.Windows.Visibility.Hidden;
            // Starts from whether the icon already exists; the NotInstalled branch of
            // OnLanguageChanged overrides this to checked.
            AddDesktopIcon.IsChecked = Installer.IsDesktopIconPresent;

            OnLanguageChanged();

            // Switches are tested in this order and only the first match acts. For example,
            // "--update --unattended" runs an update but leaves m_AutoCloseOnInstalled false.
            if (Environment.GetCommandLineArgs().FirstOrDefault(x => x == "--uninstall") != null)
            {
                BeginUninstallFromCopyRunningInTempFolder();
            }
            else if (Environment.GetCommandLineArgs().FirstOrDefault(x => x == "--update") != null)
            {
                Installer.IsAutoUpgradeDesired = true;
                BeginUpdate();
            }
            else if (Environment.GetCommandLineArgs().FirstOrDefault(x => x == "--upgrade") != null)
            {
                // --upgrade takes the same path as the Install button, not BeginUpgrade.
                BeginInstall();
            }
            else if (Environment.GetCommandLineArgs().FirstOrDefault(x => x == "--unattended") != null)
            {
                m_AutoCloseOnInstalled = true;
                BeginInstall();
            }
        }

        void LanguageDropDown_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores changes that add zero items or several items, such as a cleared selection.
            if (e.AddedItems.Count == 1)
            {
                Text.Current = (Language)e.AddedItems[0];
                OnLanguageChanged();
            }
        }

        /// <summary>
        /// Re-reads the installed status on each call. This method only ever makes buttons visible
        /// and never hides them, and a status outside the three cases leaves the buttons as they
        /// were.
        /// </summary>
        void OnLanguageChanged()
        {
            // Update the button states and feedback accordingly
            Version installedVersion;
            switch (Installer.GetInstalledStatus(out installedVersion))
            {
                case Installer.InstalledStatus.Installed:
                    ButtonUpdate.Visibility = Visibility.Visible;
                    ButtonUninstall.Visibility = Visibility.Visible;
                    LabelFeedback.Text = string.Format(Text.Get(RS.INSTALLER_VersionBLANKIsAlreadyInstalledYouCanUninstall), installedVersion);
                    break;

                case Installer.InstalledStatus.CanUpgradeWithThisSetup:
                    ButtonInstall.Visibility = Visibility.Visible;
                    ButtonUpdate.Visibility = Visibility.Visible;
                    ButtonUninstall.Visibility = Visibility.Visible;
                    LabelFeedback.Text = string.Format(Text.Get(RS.INSTALLER_VersionBLANKIsCurrentlyInstalledYouCanUpgradeToBLANKEtc), installedVersion, m_SetupVersion);
                    break;

                case Installer.InstalledStatus.NotInstalled:
                    ButtonInstall.Visibility = Visibility.Visible;
                    LabelFeedback.Text = string.Format(Text.Get(RS.INSTALLER_ThisWillInstallBLANKOnThisDevice), Installer.ProductName);
                    // A fresh install defaults the desktop icon to on, whatever the constructor
                    // read.
                    AddDesktopIcon.IsChecked = true;
                    break;
            }

            // The window title carries the setup version, while LabelTitle shows only the product
            // name.
            Title = string.Format(Text.Get(RS.INSTALLER_BLANKInstaller), (Installer.ProductName + " (v" + m_SetupVersion + ")"));
            LabelTitle.Text = string.Format(Text.Get(RS.INSTALLER_BLANKInstaller), Installer.ProductName);
            ButtonLaunch.Content = Text.Get(RS.INSTALLER_Launch);
            ButtonInstall.Content = Text.Get(RS.INSTALLER_InstallNow);
            ButtonUninstall.Content = Text.Get(RS.INSTALLER_Uninstall);
            ButtonCancel.Content = Text.Get(RS.LABEL_Cancel);
            ButtonUpdate.Content = Text.Get(RS.LABEL_CheckForUpdate);
            AddDesktopIcon.Content = new TextBlock() { TextWrapping = TextWrapping.Wrap, Text = Text.Get(RS.INSTALLER_AddIconToDesktop) };
            Forcex86.Content = new TextBlock() { TextWrapping = TextWrapping.Wrap, Text = Text.Get(RS.INSTALLER_Install32BitEvenThoughImOn64) };

            RefreshBuildBanner();
        }

        /// <summary>
        /// Test and custom branches get a black banner background; stable, empty and null keep the
        /// default background. For example, "--branch=beta" shows "beta branch" on black.
        /// </summary>
        void RefreshBuildBanner()
        {
            switch(Installer.ReleaseBranch)
            {
                case "test":
                    BuildName.Text = Text.Get(RS.INSTALLER_TestingBranch);
                    BuildBanner.Background = new SolidColorBrush(Colors.Black);
                    break;

                case "":
                case "stable":
                case null:
                    BuildName.Text = Text.Get(RS.INSTALLER_StableBranch);
                    break;

                default:
                    BuildName.Text = Installer.ReleaseBranch + " branch";
                    BuildBanner.Background = new SolidColorBrush(Colors.Black);
                    break;
            }
        }

        /// <summary>
        /// Must run before an Installer.Begin call, because its last step sets Installer.ForceX86,
        /// which that call will rely on. Checked creates the folder if needed and writes an empty
        /// marker; unchecked deletes any marker.
        /// </summary>
        void ApplyForceX86()
        {
            string markerPath = System.IO.Path.Combine(Installer.InstallPath, "Force86.txt");
            if (Forcex86.IsChecked == true)
            {
                // Create the file as marker
                if (!Directory.Exists(Installer.InstallPath))
                {
                    // The marker can be written before anything is installed, so the folder may
                    // not exist yet.
                    Directory.CreateDirectory(Installer.InstallPath);
                }
                if (!File.Exists(markerPath))
                {
                    File.WriteAllText(markerPath, "");
                }
            }
            else
            {
                if (File.Exists(markerPath))
                {
                    File.Delete(markerPath);
                }
            }

            // Push this install from user's choice on reinstall
            Installer.ForceX86 = (Forcex86.IsChecked == true);
        }

        void Installer_UpdateComplete(InstallerResult res, string error)
        {
            // Installer may raise this event off the UI thread. Invoke is synchronous, so the
            // raising thread waits until the controls are updated.
            Dispatcher.Invoke(new Action(() =>
                {
                    Progress.Visibility = System.Windows.Visibility.Hidden;
                    switch (res)
                    {
                        case InstallerResult.Success:
                            // A successful check with no NewVersion means no newer build is
                            // available. Otherwise ButtonUpdate is shown again, and because
                            // NewVersion is now set its click goes to BeginUpgrade.
                            if (Installer.NewVersion == null)
                            {
                                LabelTitle.Text = "";
                                LabelFeedback.Text = string.Format(Text.Get(RS.PHRASE_YoureOnTheLatestBuildBLANKAlready), this.m_SetupVersion);
                            }
                            else
                            {
                                LabelTitle.Text = string.Format(Text.Get(RS.LABEL_VersionBLANKIsAvailable), Installer.NewVersion.Version);
                                LabelFeedback.Text = Installer.NewVersion.WhatsNew;
                                ButtonUpdate.Content = Text.Get(RS.INSTALLER_DownloadAndInstall);
                                ButtonUpdate.Visibility = System.Windows.Visibility.Visible;
                            }
                            ButtonCancel.Content = Text.Get(RS.LABEL_Exit);
                            break;

                        case InstallerResult.Error:
                            LabelTitle.Text = Text.Get(RS.PHRASE_ThatsNotGoneWell);
                            LabelFeedback.Text = error;
                            break;

                        case InstallerResult.Cancelled:
                            LabelTitle.Text = Text.Get(RS.INSTALLER_SetupHasBeenCancelledSuccessfully);
                            LabelFeedback.Text = "";
                            break;
                    }

                    if (m_AutoCloseOnInstalled)
                    {
                        // Environment.Exit ends the process without raising the window's Closing
                        // event, so ApplyShortcuts does not run on this path.
                        Environment.Exit(res == InstallerResult.Success ? 0 : -1);
                    }
                }));
        }

        /// <summary>
        /// Same preparation as BeginUpgrade except for the final Installer call. Installer_Progress
        /// is called here on the UI thread, where Dispatcher.Invoke runs the update immediately.
        /// </summary>
        void BeginUpdate()
        {
            LanguageStack.Visibility = Visibility.Hidden;
            ApplyForceX86();
            LabelTitle.Text = Text.Get(RS.INSTALLER_Updating);
            ButtonUninstall.Visibility = Visibility.Hidden;
            ButtonUpdate.Visibility = Visibility.Hidden;
            Forcex86.Visibility = Visibility.Hidden;
            Installer.IsDesktopIconDesired = AddDesktopIcon.IsChecked == true;
            Installer_Progress(0, Text.Get(RS.INSTALLER_Starting) + " ...");
            Installer.BeginUpdate();
        }

        /// <summary>
        /// Reached only from ButtonUpdate_Click after a successful update check has set
        /// Installer.NewVersion.
        /// </summary>
        void BeginUpgrade()
        {
            LanguageStack.Visibility = Visibility.Hidden;
            ApplyForceX86();
            LabelTitle.Text = Text.Get(RS.INSTALLER_Updating);
            ButtonUninstall.Visibility = Visibility.Hidden;
            ButtonUpdate.Visibility = Visibility.Hidden;
            Forcex86.Visibility = Visibility.Hidden;
            Installer.IsDesktopIconDesired = AddDesktopIcon.IsChecked == true;
            Installer_Progress(0, Text.Get(RS.INSTALLER_Starting) + " ...");
            Installer.BeginUpgrade();
        }

        void Installer_UninstallComplete(InstallerResult res, string error)
        {
            this.Dispatcher.Invoke(new Action(() =>
                {
                    Progress.Visibility = System.Windows.Visibility.Hidden;
                    switch (res)
                    {
                        case InstallerResult.Success:
                            LabelTitle.Text = Text.Get(RS.INSTALLER_UninstallComplete);
                            // IsUninstallProgramDataDesired holds the answer to the message box in
                            // BeginUninstallFromCopyRunningInTempFolder.
                            if (Installer.IsUninstallProgramDataDesired)
                            {
                                LabelFeedback.Text = string.Format(Text.Get(RS.INSTALLER_BLANKAndAllSettingsHaveBeenRemoved), Installer.ProductName);
                            }
                            else
                            {
                                LabelFeedback.Text = string.Format(Text.Get(RS.INSTALLER_BLANKHasBeenRemovedButSettingsIntactAtBLANK), Installer.ProductName, Installer.ProgramDataPath);
                            }
                            ButtonCancel.Content = Text.Get(RS.LABEL_Exit);
                            // TryFindResource returns null for a missing key, and the as-cast then
                            // leaves the border with no background rather than throwing.
                            this.ImageBorder.Background = System.Windows.Application.Current.TryFindResource("UninstallDone") as Brush;
                            break;

                        case InstallerResult.Error:
                            LabelTitle.Text = Text.Get(RS.PHRASE_ThatsNotGoneWell);
                            LabelFeedback.Text = error;
                            break;

                        case InstallerResult.Cancelled:
                            LabelTitle.Text = Text.Get(RS.INSTALLER_SetupHasBeenCancelledSuccessfully);
                            LabelFeedback.Text = "";
                            break;
                    }
                    if (m_AutoCloseOnInstalled)
                    {
                        Environment.Exit(res == InstallerResult.Success ? 0 : -1);
                    }
                }));
        }

        void Installer_InstallComplete(InstallerResult res, string error)
        {
            this.Dispatcher.Invoke(new Action(() =>
                {
                    Progress.Visibility = System.Windows.Visibility.Hidden;
                    switch (res)
                    {
                        case InstallerResult.Success:
                            LabelTitle.Text = Text.Get(RS.INSTALLER_AllDoneEnjoyYourTV);
                            LabelFeedback.Text = "";
                            ButtonCancel.Content = Text.Get(RS.LABEL_Exit);
                            ButtonUninstall.Visibility = Visibility.Hidden;
                            ButtonUpdate.Visibility = Visibility.Hidden;
                            ButtonLaunch.Visibility = Visibility.Visible;
                            this.ImageBorder.Background = System.Windows.Application.Current.TryFindResource("SetupDone") as Brush;
                            // Close raises OnClosing right away, and the lines after it in this
                            // case still run.
                            if (Installer.IsServiceStartDesired)
                            {
                                // This is a quiet startup
                                Close();
                            }
                            // Shown only after a successful install. ApplyShortcuts acts only
                            // while this box is visible, so the icon choice is applied when the
                            // window later closes.
                            AddDesktopIcon.Visibility = Visibility.Visible;
                            break;

                        case InstallerResult.Error:
                            LabelTitle.Text = Text.Get(RS.PHRASE_ThatsNotGoneWell);
                            LabelFeedback.Text = error;
                            break;

                        case InstallerResult.Cancelled:
                            LabelTitle.Text = Text.Get(RS.INSTALLER_SetupHasBeenCancelledSuccessfully);
                            LabelFeedback.Text = "";
                            break;
                    }
                    if (m_AutoCloseOnInstalled)
                    {
                        Environment.Exit(res == InstallerResult.Success ? 0 : -1);
                    }
                }));
        }

        void Installer_Progress(int percent, string details)
        {
            this.Dispatcher.Invoke(new Action(() =>
                {
                    // -1 means the amount of work is unknown and the bar animates. Any other value
                    // is drawn on a fixed 0–100 scale, so 45 fills 45%, and values outside the
                    // range are coerced to the nearer end by the ProgressBar.
                    if (percent == -1)
                    {
                        Progress.IsIndeterminate = true;
                    }
                    else
                    {
                        Progress.IsIndeterminate = false;
                        Progress.Minimum = 0;
                        Progress.Maximum = 100;
                        Progress.Value = percent;
                    }
                    Progress.Visibility = System.Windows.Visibility.Visible;
                    LabelFeedback.Text = details;
                }));
        }

        private void ButtonInstall_Click(object sender, RoutedEventArgs e)
        {
            BeginInstall();
        }

        void BeginInstall()
        {
            // Runs first so that Installer.ForceX86 is set before Installer.BeginInstall.
            ApplyForceX86();
            LanguageStack.Visibility = Visibility.Hidden;
            ButtonInstall.Visibility = Visibility.Hidden;
            Forcex86.Visibility = Visibility.Hidden;
            ButtonUpdate.Visibility = Visibility.Hidden;
            ButtonUninstall.Visibility = Visibility.Hidden;
            Installer.IsDesktopIconDesired = AddDesktopIcon.IsChecked == true;
            LabelTitle.Text = Text.Get(RS.INSTALLER_Installing);
            Installer_Progress(0, Text.Get(RS.INSTALLER_Starting) + " ...");
            Installer.BeginInstall();
        }

        private void ButtonUpdate_Click(object sender, RoutedEventArgs e)
        {
            // One button serves two stages: check for an update first, then install the version
            // that check found.
            if (Installer.NewVersion != null)
            {
                BeginUpgrade();
            }
            else
            {
                BeginUpdate();
            }
        }

        /// <summary>
        /// A running exe inside the install folder cannot be removed. When started from there, this
        /// copies itself to a temp folder such as "RaldeMex", relaunches the copy with
        /// "--uninstall" and closes. The copy runs from temp, so the paths differ and it falls
        /// through to the real uninstall.
        /// </summary>
        void BeginUninstallFromCopyRunningInTempFolder()
        {
            LanguageStack.Visibility = Visibility.Hidden;
            Forcex86.Visibility = Visibility.Hidden;
            ButtonInstall.Visibility = Visibility.Hidden;
            AddDesktopIcon.Visibility = Visibility.Hidden;
            try
            {
                Assembly thisAsm = System.Reflection.Assembly.GetExecutingAssembly();
                var dirInstall = new DirectoryInfo(Installer.InstallPath);
                var dirCurrent = new DirectoryInfo(System.IO.Path.GetDirectoryName(thisAsm.Location));
                // FullName normalizes both paths, and the comparison ignores case, so differently
                // cased spellings of the install folder still match.
                if (string.Equals(dirInstall.FullName, dirCurrent.FullName, StringComparison.OrdinalIgnoreCase))
                {
                    string tempDir = System.IO.Path.Combine(Path.GetTempPath(), Installer.ProductName + "Setup");
                    if (!Directory.Exists(tempDir))
                    {
                        Directory.CreateDirectory(tempDir);
                    }
                    var setupPath = System.IO.Path.Combine(tempDir, Installer.SetupFileExeName);
                    // Overwrite is allowed, so a copy left by an earlier run is replaced.
                    System.IO.File.Copy(thisAsm.Location, setupPath, true);
                    System.Diagnostics.Process.Start(setupPath, "--uninstall");
                    Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                // m_AutoCloseOnInstalled is false on the --uninstall path, so this reports the
                // error in the window without exiting.
                this.Installer_UninstallComplete(InstallerResult.Error, string.Format(Text.Get(RS.INSTALLER_UnableToCopyThisSetupFileErrorWasBLANK), ex.Message));
                return;
            }

            LabelTitle.Text = Text.Get(RS.INSTALLER_Uninstalling);
            // The message box blocks until answered. The answer must be stored before
            // BeginUninstall and is read again by Installer_UninstallComplete for its message.
            Installer.IsUninstallProgramDataDesired = MessageBox.Show(string.Format(Text.Get(RS.INSTALLER_DoYouWantToDeleteYourBLANKSettingsAsWell), Installer.ProductName), Text.Get(RS.INSTALLER_Uninstall), MessageBoxButton.YesNo) == MessageBoxResult.Yes;
            Installer_Progress(0, Text.Get(RS.INSTALLER_Starting) + " ...");
            // The buttons are hidden only after the command has started, so the Update and
            // Uninstall buttons are not hidden if BeginUninstall throws.
            Installer.BeginUninstall();
            ButtonUninstall.Visibility = Visibility.Hidden;
            ButtonUpdate.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Unlike the --uninstall path, this copies and relaunches no matter where the setup runs
        /// from. The relaunched copy takes the --uninstall branch in its constructor and, running
        /// from temp, goes on to the real uninstall.
        /// </summary>
        private void ButtonUninstall_Click(object sender, RoutedEventArgs e)
        {
            // In order to get smarter about taking files off, make a copy to temp folder and launch that instead
            Forcex86.Visibility = Visibility.Hidden;
            ButtonInstall.Visibility = Visibility.Hidden;

            Assembly thisAsm = System.Reflection.Assembly.GetExecutingAssembly();
            try
            {
                string tempDir = System.IO.Path.Combine(Path.GetTempPath(), Installer.ProductName + "Setup");
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }
                var setupPath = System.IO.Path.Combine(tempDir, Installer.SetupFileExeName);
                File.Copy(thisAsm.Location, setupPath, true);
                System.Diagnostics.Process.Start(setupPath, "--uninstall");
                Close();
            }
            catch (Exception ex)
            {
                this.Installer_UninstallComplete(InstallerResult.Error, string.Format(Text.Get(RS.INSTALLER_UnableToCopyThisSetupFileErrorWasBLANK), ex.Message));
                return;
            }
        }

        /// <summary>
        /// SetDesktopIcon's result says whether anything changed; the shell is notified only then,
        /// and only when the checkbox is visible.
        /// </summary>
        void ApplyShortcuts()
        {
            bool changed = false;

            if (AddDesktopIcon.IsVisible)
            {
                changed |= Installer.SetDesktopIcon(AddDesktopIcon.IsChecked == true);
            }

            if (changed)
            {
                Shortcut.RaiseShellChanged();
            }
        }

        /// <summary>
        /// Runs on every path that closes through Close, including Launch and Cancel, but not on
        /// Environment.Exit.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            ApplyShortcuts();
            base.OnClosing(e);
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel also serves as Exit: while an Installer command runs it cancels that command
            // and leaves the window open.
            if (Installer.IsCommandInProgress)
            {
                Installer.CancelCurrentCommand();
            }
            else
            {
                Close();
            }
        }

        private void ButtonLaunch_Click(object sender, RoutedEventArgs e)
        {
            // Closing right after launching still applies the desktop-icon choice through
            // OnClosing.
            System.Diagnostics.Process.Start(System.IO.Path.Combine(Installer.InstallPath, Installer.ClientExe));
            Close();
        }
	}
}
