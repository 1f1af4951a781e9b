/*
 * Installs, removes and updates a Windows program from payload files embedded in this setup
 * assembly. The caller fills in the static settings before starting a command. Each Begin method
 * hands its steps to RunCommand, which runs them on a background thread and turns their outcome
 * into one InstallerResult for the completion it was given. Steps report through Step, which
 * throws OperationCanceledException once a cancel is requested, so a cancel takes effect only at
 * Step calls, in the wait for running programs and in the download loop. Install records the
 * product under an uninstall registry key, which GetInstalledStatus and Uninstall read back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using Microsoft.Win32;

namespace RaldeMex
{
    /// <summary>
    /// RunCommand gives Success when the steps return, Cancelled on OperationCanceledException and
    /// Error for any other exception, with an error text only in the Error case.
    /// </summary>
    public enum InstallerResult
    {
        Success,
        Error,
        Cancelled
    }

    /// <summary>
    /// One build on the update server, as its branch manifest (for example stable.json) describes it.
    /// Url is relative to Installer.UpdateUrl.
    /// </summary>
    [DataContract]
    public class BuildInfo
    {
        /// <summary>
        /// Parsed as a System.Version and compared with the setup's own version; a value that does
        /// not parse makes the update check fail with the remote-server message.
        /// </summary>
        [DataMember]
        public string Version;

        [DataMember]
        public string WhatsNew;

        [DataMember]
        public string Url;
    }

    /// <summary>
    /// Installs, uninstalls and updates the product. Each Begin method runs its steps on a
    /// background thread and ends by raising exactly one of InstallComplete, UninstallComplete or
    /// UpdateComplete.
    /// </summary>
    public static class Installer
    {
        /// <summary>
        /// GetInstalledStatus gives NotInstalled when the uninstall key is missing. It gives
        /// CanUpgradeWithThisSetup when DisplayVersion is below this setup's version, absent or
        /// unreadable, and Installed otherwise, including when the installed version is newer.
        /// </summary>
        public enum InstalledStatus
        {
            NotInstalled,
            Installed,
            CanUpgradeWithThisSetup
        }

        /// <summary>
        /// Names the manifest fetched from the update server; null or empty means "stable".
        /// </summary>
        public static string ReleaseBranch;
        public static string ProductName;
        public static string Vendor;
        public static string InstallPath;
        public static string ProgramDataPath;
        /// <summary>
        /// Names without ".exe". The service is registered under ServiceExe.
        /// </summary>
        public static string ClientExe;
        public static string ServiceExe;
        public static string SupportEmail;
        /// <summary>
        /// Makes Install start the service at its end, and is passed to the downloaded setup as
        /// --restart-service.
        /// </summary>
        public static bool IsServiceStartDesired;
        /// <summary>
        /// Picks the embedded x86 payload even on a 64-bit Windows; a 32-bit Windows gets the x86
        /// payload either way.
        /// </summary>
        public static bool ForceX86;
        public static bool IsDesktopIconDesired;
        /// <summary>
        /// Lets BeginUpdate go straight on to Upgrade when the check finds a newer build.
        /// </summary>
        public static bool IsAutoUpgradeDesired;
        /// <summary>
        /// Makes Uninstall delete ProgramDataPath as well; otherwise that folder survives the
        /// uninstall.
        /// </summary>
        public static bool IsUninstallProgramDataDesired;

        /// <summary>
        /// Where the branch manifests and builds are served, ending in "/".
        /// </summary>
        public static string UpdateUrl = Properties.Settings.Default.UpdateUrl;

        /// <summary>
        /// The newer build found by the last update check, or null.
        /// </summary>
        public static BuildInfo NewVersion;

        /// <summary>
        /// Raised on the command thread with a percentage and the localized step text, so handlers
        /// run off the thread that called the Begin method.
        /// </summary>
        public static event Action<int, string> Progress;
        /// <summary>
        /// The completion events are raised on the command thread too, after IsCommandInProgress
        /// has turned false.
        /// </summary>
        public static event Action<InstallerResult, string> InstallComplete;
        public static event Action<InstallerResult, string> UninstallComplete;
        public static event Action<InstallerResult, string> UpdateComplete;

        /// <summary>
        /// These start empty so an update check works before or without LoadSupporterInfo; both go
        /// into the manifest URL's query.
        /// </summary>
        static string s_SupporterEmail = "";
        static string s_SupporterHash = "";

        /// <summary>
        /// RunCommand reads this only at the end of a command, so BeginUpdate can switch it to
        /// InstallComplete while its command is running.
        /// </summary>
        static Action<InstallerResult, string> s_CommandComplete;
        /// <summary>
        /// These flags are volatile because the caller's thread writes them and the command thread
        /// reads them, or the other way round.
        /// </summary>
        static volatile bool s_CommandInProgress;
        static volatile bool s_CancelRequested;

        /// <summary>
        /// For example, a ProductName of Foo gives FooSetup.exe, the name the setup takes both in
        /// InstallPath and in the update folder.
        /// </summary>
        public static string SetupFileExeName
        {
            get { return ProductName + "Setup.exe"; }
        }

        /// <summary>
        /// The assembly's own version. Install writes it as DisplayVersion, and it is compared with
        /// the installed version and with the served one.
        /// </summary>
        static Version SetupVersion
        {
            get { return typeof(Installer).Assembly.GetName().Version; }
        }

        /// <summary>
        /// Lives under HKEY_LOCAL_MACHINE. Install writes it and Uninstall deletes it, and its
        /// presence alone is what counts as installed.
        /// </summary>
        static string UninstallKey
        {
            get { return @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + ProductName; }
        }

        /// <summary>
        /// A .url file on the current user's desktop, named after the product.
        /// </summary>
        static string DesktopIconPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), ProductName + ".url"); }
        }

        public static InstalledStatus GetInstalledStatus(out Version installedVersion)
        {
            installedVersion = null;
            using (var key = Registry.LocalMachine.OpenSubKey(UninstallKey))
            {
                if (key == null)
                {
                    return InstalledStatus.NotInstalled;
                }
                // On a missing or unparseable value, TryParse leaves installedVersion null.
                Version.TryParse(key.GetValue("DisplayVersion") as string, out installedVersion);
            }
            return installedVersion < SetupVersion ? InstalledStatus.CanUpgradeWithThisSetup : InstalledStatus.Installed;
        }

        public static bool IsDesktopIconPresent
        {
            get { return File.Exists(DesktopIconPath); }
        }

        /// <summary>
        /// Adds or removes the desktop icon. Returns true only when that changed something.
        /// </summary>
        public static bool SetDesktopIcon(bool present)
        {
            // Compares against whether the icon file exists, not against any saved setting, so an
            // icon the user deleted is written again when asked for.
            if (present == IsDesktopIconPresent)
            {
                return false;
            }
            if (present)
            {
                // Points at the client program, the first entry of ProgramPaths; the file is
                // written whether or not that program exists yet.
                Shortcut.Create(DesktopIconPath, ProgramPaths[0]);
            }
            else
            {
                File.Delete(DesktopIconPath);
            }
            return true;
        }

        /// <summary>
        /// Reads the supporter's details that the product saved, which the update check sends on.
        /// Both stay empty when the file is missing or unreadable.
        /// </summary>
        public static void LoadSupporterInfo()
        {
            // Reset first, so a failed read keeps nothing from an earlier load.
            s_SupporterEmail = s_SupporterHash = "";
            try
            {
                using (var file = File.OpenRead(Path.Combine(ProgramDataPath, "Supporter.json")))
                {
                    var info = (SupporterInfo)new DataContractJsonSerializer(typeof(SupporterInfo)).ReadObject(file);
                    // A member missing from the JSON comes back null and is stored as empty.
                    s_SupporterEmail = info.Email ?? "";
                    s_SupporterHash = info.Hash ?? "";
                }
            }
            catch (Exception)
            {
            }
        }

        [DataContract]
        class SupporterInfo
        {
            [DataMember]
            public string Email { get; set; }

            [DataMember]
            public string Hash { get; set; }
        }

        /// <summary>
        /// True from a Begin call until its command ends, just before its completion is raised.
        /// </summary>
        public static bool IsCommandInProgress
        {
            get { return s_CommandInProgress; }
        }

        /// <summary>
        /// The command stops at its next step or wait and ends with Cancelled. Nothing done so far
        /// is rolled back.
        /// </summary>
        public static void CancelCurrentCommand()
        {
            // Only sets a flag that the command thread polls. If no command is running, the next
            // RunCommand clears it, so a cancel never carries over to a later command.
            s_CancelRequested = true;
        }

        public static void BeginInstall()
        {
            RunCommand(InstallComplete, Install);
        }

        public static void BeginUninstall()
        {
            RunCommand(UninstallComplete, Uninstall);
        }

        /// <summary>
        /// Checks for a newer build. With IsAutoUpgradeDesired a newer build is installed at once,
        /// and the command then ends with InstallComplete instead of UpdateComplete.
        /// </summary>
        public static void BeginUpdate()
        {
            // Both parts run as one command. A failed check throws before Upgrade, and a check
            // that finds nothing newer ends with UpdateComplete and Success.
            RunCommand(UpdateComplete, () =>
            {
                CheckForUpdate();
                if (NewVersion != null && IsAutoUpgradeDesired)
                {
                    // Swapped before Upgrade so that its outcome, whether success, error or
                    // cancel, reaches InstallComplete listeners instead.
                    s_CommandComplete = InstallComplete;
                    Upgrade();
                }
            });
        }

        /// <summary>
        /// Needs NewVersion from an earlier check. Without it, Upgrade throws, and the command ends
        /// with the unexpected-failure message.
        /// </summary>
        public static void BeginUpgrade()
        {
            RunCommand(InstallComplete, Upgrade);
        }

        static void RunCommand(Action<InstallerResult, string> complete, Action steps)
        {
            // Cleared here so a cancel left from an earlier command cannot stop this one at its
            // first step.
            s_CancelRequested = false;
            // Set on the caller's thread before the command thread starts, so IsCommandInProgress
            // is already true when a Begin method returns.
            s_CommandInProgress = true;
            s_CommandComplete = complete;
            var command = new Thread(() =>
            {
                InstallerResult res = InstallerResult.Success;
                string error = null;
                try
                {
                    steps();
                }
                catch (OperationCanceledException)
                {
                    res = InstallerResult.Cancelled;
                }
                catch (CommandFailedException ex)
                {
                    res = InstallerResult.Error;
                    error = ex.Message;
                }
                catch (Exception ex)
                {
                    res = InstallerResult.Error;
                    // Any other exception is shown inside the support text, together with
                    // SupportEmail and the exception's own message.
                    error = string.Format(Text.Get(RS.INSTALLER_SomethingUnexpectedlyFailedEmailBLANKProblemWasBLANK), SupportEmail, ex.Message);
                }
                // Cleared before the completion is raised, so handlers already see the command as
                // ended and may start another.
                s_CommandInProgress = false;
                if (s_CommandComplete != null)
                {
                    s_CommandComplete(res, error);
                }
            });
            // A background thread does not keep the process alive if the app exits mid-command.
            command.IsBackground = true;
            command.Start();
        }

        /// <summary>
        /// A failure whose message, an RS text, is shown as it is.
        /// </summary>
        class CommandFailedException : Exception
        {
            public CommandFailedException(RS message) : base(Text.Get(message))
            {
            }
        }

        static void ThrowIfCancelled()
        {
            if (s_CancelRequested)
            {
                throw new OperationCanceledException();
            }
        }

        static void Step(int percent, RS details)
        {
            // The cancel check comes before the report, so a cancelled command never shows the
            // next step's text.
            ThrowIfCancelled();
            if (Progress != null)
            {
                Progress(percent, Text.Get(details));
            }
        }

        /// <summary>
        /// Runs Windows' service control tool on the service. Its exit code is not checked, so a
        /// service that is missing or already stopped is passed over.
        /// </summary>
        static void RunServiceControl(string command)
        {
            // For a ServiceExe of svc and the command stop, the arguments are stop "svc"; no
            // console window is shown.
            var info = new ProcessStartInfo("sc.exe", command + " \"" + ServiceExe + "\"") { UseShellExecute = false, CreateNoWindow = true };
            using (var process = Process.Start(info))
            {
                process.WaitForExit();
            }
        }

        static void WaitForAppToExit()
        {
            Step(0, RS.INSTALLER_WaitingForAppToExit);
            // The service's process is one of the two the loop below waits for, so it is asked to
            // stop before the waiting starts.
            RunServiceControl("stop");
            // Polls every 250 ms, with no time limit, until no process named ClientExe or
            // ServiceExe is left; only a cancel ends the wait early.
            while (Process.GetProcessesByName(ClientExe).Length > 0 || Process.GetProcessesByName(ServiceExe).Length > 0)
            {
                ThrowIfCancelled();
                Thread.Sleep(250);
            }
        }

        static string[] ProgramPaths
        {
            // A new array on each read: index 0 is the client program, index 1 the service
            // program.
            get { return new[] { Path.Combine(InstallPath, ClientExe + ".exe"), Path.Combine(InstallPath, ServiceExe + ".exe") }; }
        }

        static void Install()
        {
            WaitForAppToExit();

            Step(20, RS.INSTALLER_CopyingApplicationFiles);
            Directory.CreateDirectory(InstallPath);
            // The x64 payload is used only when the OS is 64-bit and ForceX86 is off.
            string payload = ForceX86 || !Environment.Is64BitOperatingSystem ? ".setup_files.x86." : ".setup_files.x64.";
            var asm = typeof(Installer).Assembly;
            // Only resources whose names contain the chosen platform marker are written; the other
            // platform's files are skipped.
            foreach (var name in asm.GetManifestResourceNames().Where(x => x.Contains(payload)))
            {
                // Each payload file is embedded gzipped as "<namespace>.setup_files.x64.<file name>.gz".
                string fileName = name.Substring(name.IndexOf(payload) + payload.Length);
                // The prefix cut above turns x.setup_files.x64.app.dll.gz into app.dll.gz, and
                // this line turns it into app.dll.
                fileName = fileName.Substring(0, fileName.Length - ".gz".Length);
                // File.Create overwrites an existing file of the same name, which lets a later
                // install replace the programs.
                using (var zip = new GZipStream(asm.GetManifestResourceStream(name), CompressionMode.Decompress))
                using (var file = File.Create(Path.Combine(InstallPath, fileName)))
                {
                    zip.CopyTo(file);
                }
            }
            string setupPath = Path.Combine(InstallPath, SetupFileExeName);
            // Skips the copy when this setup already runs as InstallPath's setup file, so it is
            // never copied onto itself.
            if (!string.Equals(Path.GetFullPath(asm.Location), Path.GetFullPath(setupPath), StringComparison.OrdinalIgnoreCase))
            {
                // Overwrites an older setup copy; that copy is what the uninstall entry below
                // launches.
                File.Copy(asm.Location, setupPath, true);
            }

            // CreateSubKey opens the key if it already exists, so reinstalling or upgrading
            // updates the same entry.
            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKey))
            {
                key.SetValue("DisplayName", ProductName);
                key.SetValue("DisplayVersion", SetupVersion.ToString());
                key.SetValue("Publisher", Vendor);
                key.SetValue("InstallLocation", InstallPath);
                // The path is quoted because the install path may contain spaces.
                key.SetValue("UninstallString", "\"" + setupPath + "\" --uninstall");
                key.SetValue("DisplayIcon", ProgramPaths[0]);
            }

            // Without the firewall API the install goes on; the programs then ask for access
            // themselves.
            string error;
            foreach (var path in ProgramPaths)
            {
                FirewallUtility.AllowApplication(ProductName, path, ProductName, out error);
            }

            if (IsDesktopIconDesired)
            {
                // Returns false without rewriting anything when an icon is already there.
                SetDesktopIcon(true);
            }
            if (IsServiceStartDesired)
            {
                RunServiceControl("start");
            }
        }

        static void Uninstall()
        {
            WaitForAppToExit();

            Step(10, RS.INSTALLER_RemovingTheBackgroundService);
            // WaitForAppToExit has already stopped the service. Stop and then delete run in that
            // order, and their exit codes are ignored.
            RunServiceControl("stop");
            RunServiceControl("delete");

            Step(20, RS.INSTALLER_RemovingShortcuts);
            SetDesktopIcon(false);

            if (IsUninstallProgramDataDesired)
            {
                Step(30, RS.INSTALLER_RemovingSettings);
                DeleteDirectory(ProgramDataPath);
            }

            Step(40, RS.INSTALLER_RemovingProgramFiles);
            // Runs only after the programs have exited and the service has been deleted.
            DeleteDirectory(InstallPath);

            Step(60, RS.INSTALLER_RemovingFromWindowsUninstallRegistry);
            // With false, a missing key is not an error, so an uninstall with nothing installed
            // still gets past this step.
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKey, false);

            Step(70, RS.INSTALLER_RemovingFromWERRegistry);
            foreach (var exe in new[] { ClientExe, ServiceExe })
            {
                // Per-program keys under Windows Error Reporting's LocalDumps, named with the .exe
                // extension.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\Windows Error Reporting\LocalDumps\" + exe + ".exe", false);
            }

            Step(80, RS.INSTALLER_RemovingFromFileTypeRegistry);
            // Lives under the current user's hive, so only this user's entry is removed.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\Applications\" + ClientExe + ".exe", false);

            Step(90, RS.INSTALLER_RemovingFromFirewallRules);
            string error;
            foreach (var path in ProgramPaths)
            {
                // The results are ignored here, as they are on install.
                FirewallUtility.RemoveApplication(ProductName, path, out error);
            }
        }

        static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                // Deletes recursively; a missing folder is skipped instead of failing.
                Directory.Delete(path, true);
            }
        }

        static void CheckForUpdate()
        {
            // The percent of -1 reaches Progress handlers unchanged for this step.
            Step(-1, RS.LABEL_CheckingForUpdate);
            string branch = string.IsNullOrEmpty(ReleaseBranch) ? "stable" : ReleaseBranch;
            // For example, a null ReleaseBranch and no supporter file give UpdateUrl +
            // "stable.json?email=&hash=".
            string url = UpdateUrl + branch + ".json?email=" + Uri.EscapeDataString(s_SupporterEmail) + "&hash=" + Uri.EscapeDataString(s_SupporterHash);
            try
            {
                using (var client = new WebClient())
                using (var manifest = new MemoryStream(client.DownloadData(url)))
                {
                    var build = (BuildInfo)new DataContractJsonSerializer(typeof(BuildInfo)).ReadObject(manifest);
                    // Only a strictly newer build is kept; an equal or older one sets NewVersion
                    // to null.
                    NewVersion = new Version(build.Version) > SetupVersion ? build : null;
                }
            }
            catch (Exception)
            {
                // Every failure in the try becomes this one message, whether from the network, the
                // JSON or version parsing. NewVersion then keeps its earlier value.
                throw new CommandFailedException(RS.PHRASE_Update_RemoteServerProblem);
            }
        }

        /// <summary>
        /// Downloads NewVersion into a temp folder and starts it with "--upgrade", which installs it.
        /// </summary>
        static void Upgrade()
        {
            Step(0, RS.INSTALLER_Updating);
            // A fixed folder per product, reused by later updates, so each download overwrites the
            // earlier one.
            string folder = Path.Combine(Path.GetTempPath(), ProductName + "Update");
            Directory.CreateDirectory(folder);
            string setupPath = Path.Combine(folder, SetupFileExeName);
            try
            {
                // The manifest's Url is resolved against UpdateUrl, which is why that ends in "/":
                // builds/x.exe then lands inside it instead of replacing its last segment.
                var request = WebRequest.Create(new Uri(new Uri(UpdateUrl), NewVersion.Url));
                using (var response = request.GetResponse())
                using (var download = response.GetResponseStream())
                using (var file = File.Create(setupPath))
                {
                    var buffer = new byte[81920];
                    // ContentLength is -1 when the server sends no length; then no progress is
                    // shown beyond the first Step(0).
                    long total = response.ContentLength, done = 0;
                    int read, percent = 0;
                    while ((read = download.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Checked once per chunk; a cancel leaves the partial file in the folder.
                        ThrowIfCancelled();
                        file.Write(buffer, 0, read);
                        done += read;
                        // Reports only when the whole percent changes. For a 1,000,000-byte file,
                        // 81,920 bytes read give 8 and 163,840 give 16.
                        if (total > 0 && done * 100 / total != percent)
                        {
                            percent = (int)(done * 100 / total);
                            Step(percent, RS.INSTALLER_Updating);
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                // A 404 gets its own message; every other web error, including one with no
                // response, gets the remote-server message.
                throw new CommandFailedException(response != null && response.StatusCode == HttpStatusCode.NotFound ? RS.PHRASE_Update_SetupFileNotFound : RS.PHRASE_Update_RemoteServerProblem);
            }
            catch (IOException)
            {
                // IOException, whether from the connection or from writing the file, also maps to
                // the remote-server message.
                throw new CommandFailedException(RS.PHRASE_Update_RemoteServerProblem);
            }
            // Started without waiting, so InstallComplete with Success here means the new setup
            // was launched, not that it has finished.
            Process.Start(setupPath, "--upgrade" + (IsServiceStartDesired ? " --restart-service" : ""));
        }
    }
}
