/*
 * Gives each test instance fresh Installer settings, a random product name and its own temporary
 * root, so tests do not share registry keys, icons or folders. A static constructor puts the
 * repository's stubs folder ahead of the rest of PATH, so the Installer's sc.exe calls reach the
 * stub. Completion handlers store the outcome and set an event that Run and WaitForCompletion wait
 * on. Dispose cancels any command still running, unhooks the handlers and deletes what the test
 * created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Win32;
using Xunit;

// The Installer is static: its commands must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RaldeMex.Tests
{
    /// <summary>
    /// Sets the Installer's fields as MainWindow does, with temporary folders and a product name of
    /// its own, puts stubs/ (sc.exe) first on PATH, records what the Installer reports, and removes
    /// what a test left behind.
    /// </summary>
    public abstract class InstallerTestBase : IDisposable
    {
        /// <summary>
        /// Two folders up from this source file, found through CallerFilePath at compile time, so
        /// it depends on where the source was built, not on the working directory.
        /// </summary>
        public static readonly string RepoRoot = FindRepoRoot();
        /// <summary>
        /// A new GUID folder per test instance; every Installer path set below lies inside it.
        /// </summary>
        protected readonly string TempRoot = Path.Combine(Path.GetTempPath(), "RaldeMexTests", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Filled from the command thread, hence the lock in OnProgress.
        /// </summary>
        protected readonly List<string> ProgressDetails = new List<string>();
        /// <summary>
        /// These are written on the command thread before m_Completed is set, and read only after
        /// waiting on it.
        /// </summary>
        protected string CompletedBy;
        protected InstallerResult Result;
        protected string Error;
        readonly ManualResetEventSlim m_Completed = new ManualResetEventSlim();

        static InstallerTestBase()
        {
            // Runs once per test process; from then on an sc.exe in stubs is found before the
            // system one.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(RepoRoot, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        static string FindRepoRoot([CallerFilePath] string thisFile = "")
        {
            // For example, <repo>/tests/RaldeMex.Tests/InstallerTestBase.cs gives <repo>.
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(thisFile), "..", ".."));
        }

        protected InstallerTestBase()
        {
            Text.GuessCurrentLanguage();
            Installer.ReleaseBranch = "stable";
            // The random suffix keeps the uninstall key, desktop icon and update folder of one
            // test apart from another's and from a real install.
            Installer.ProductName = "ElrafenPVR4Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Installer.Vendor = "Elrafen Interactive";
            Installer.InstallPath = Path.Combine(TempRoot, "Program Files", "ElrafenPVR4");
            Installer.ProgramDataPath = Path.Combine(TempRoot, "ProgramData", "ElrafenPVR4");
            Installer.ClientExe = "sichbopvr4";
            Installer.ServiceExe = "sichbopvr4-service";
            Installer.SupportEmail = "support@pvr-vendor.example";
            Installer.IsServiceStartDesired = false;
            Installer.ForceX86 = false;
            Installer.IsDesktopIconDesired = false;
            Installer.IsAutoUpgradeDesired = false;
            Installer.IsUninstallProgramDataDesired = false;
            Installer.NewVersion = null;
            // ProgramDataPath is inside the fresh temp root, where no Supporter.json exists yet,
            // so the supporter details come out empty.
            Installer.LoadSupporterInfo();
            // Set into this test's temporary root, so whatever lands there is removed along with
            // it.
            Environment.SetEnvironmentVariable("SC_STATE_DIR", Path.Combine(TempRoot, "services"));
            // Ensures the desktop folder exists, so SetDesktopIcon can write its file even where
            // the profile has no such folder.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));

            // These are static events, so Dispose must remove the handlers, or a later test's
            // commands would still call this instance.
            Installer.Progress += OnProgress;
            Installer.InstallComplete += OnInstallComplete;
            Installer.UninstallComplete += OnUninstallComplete;
            Installer.UpdateComplete += OnUpdateComplete;
        }

        void OnProgress(int percent, string details)
        {
            lock (ProgressDetails)
            {
                ProgressDetails.Add(details);
            }
        }

        void OnInstallComplete(InstallerResult res, string error) { Complete("Install", res, error); }
        void OnUninstallComplete(InstallerResult res, string error) { Complete("Uninstall", res, error); }
        void OnUpdateComplete(InstallerResult res, string error) { Complete("Update", res, error); }

        void Complete(string command, InstallerResult res, string error)
        {
            CompletedBy = command;
            Result = res;
            Error = error;
            // Set last, so a waiter that wakes up already sees the three fields above.
            m_Completed.Set();
        }

        /// <summary>
        /// Starts a command and, unless told not to, waits until it has raised its completion.
        /// </summary>
        protected void Run(Action begin, bool wait = true)
        {
            // Reset before begin, so an earlier completion is not mistaken for this one.
            m_Completed.Reset();
            begin();
            if (wait)
            {
                WaitForCompletion();
            }
        }

        protected void WaitForCompletion()
        {
            // A command still running after 60 s fails the test instead of hanging it.
            Assert.True(m_Completed.Wait(TimeSpan.FromSeconds(60)), "the command did not complete");
        }

        protected bool HasCompleted
        {
            get { return m_Completed.IsSet; }
        }

        protected void AssertCompleted(string command, InstallerResult res)
        {
            // The failure message names what completed and its error text.
            Assert.True(CompletedBy == command && Result == res, "expected " + command + " " + res + ", got " + CompletedBy + " " + Result + ": " + Error);
        }

        protected static string ServiceControl(string arguments)
        {
            // Runs whichever sc.exe comes first on PATH and returns its standard output.
            var info = new ProcessStartInfo("sc.exe", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        protected string UninstallKey
        {
            // Built the same way as the Installer's private UninstallKey and DesktopIconPath, so
            // tests check and clean the same locations.
            get { return @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Installer.ProductName; }
        }

        protected static string DesktopIconPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), Installer.ProductName + ".url"); }
        }

        public virtual void Dispose()
        {
            // A command left running, such as one a test did not wait for, is cancelled and given
            // up to 30 s before cleanup; the wait's result is ignored.
            if (Installer.IsCommandInProgress)
            {
                Installer.CancelCurrentCommand();
                m_Completed.Wait(TimeSpan.FromSeconds(30));
            }
            Installer.Progress -= OnProgress;
            Installer.InstallComplete -= OnInstallComplete;
            Installer.UninstallComplete -= OnUninstallComplete;
            Installer.UpdateComplete -= OnUpdateComplete;
            // A missing key or file is not an error in either call, so cleanup works whatever the
            // test created.
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKey, false);
            File.Delete(DesktopIconPath);
            // The update folder sits under the system temp path, outside TempRoot, so it is
            // removed separately.
            foreach (var folder in new[] { TempRoot, Path.Combine(Path.GetTempPath(), Installer.ProductName + "Update") })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
