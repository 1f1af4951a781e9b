/*
 * Drives the Installer end to end against temporary folders, the stub sc.exe and the stub payload
 * under stubs/setup_files. The tests check files, registry entries, the desktop icon, service
 * state and the order of progress texts. Each test starts from the base class's fresh settings and
 * product name. Some tests start a command without waiting, to check how an install waits for a
 * running client and how a cancel ends it. Another forces an unexpected failure to check the
 * support message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace RaldeMex.Tests
{
    public class InstallerTests : InstallerTestBase
    {
        /// <summary>
        /// The same assembly version the Installer writes as DisplayVersion.
        /// </summary>
        static readonly Version SetupVersion = typeof(Installer).Assembly.GetName().Version;

        void AssertPayloadInstalled(string platform)
        {
            // Every file in the stub payload folder for the platform must appear in InstallPath
            // with the same text.
            foreach (var payloadFile in Directory.GetFiles(Path.Combine(RepoRoot, "stubs", "setup_files", platform)))
            {
                Assert.Equal(File.ReadAllText(payloadFile), File.ReadAllText(Path.Combine(Installer.InstallPath, Path.GetFileName(payloadFile))));
            }
        }

        [Fact]
        public void InstalledStatusFollowsTheUninstallEntry()
        {
            Version installed;
            // The product name is fresh, so no uninstall key exists yet.
            Assert.Equal(Installer.InstalledStatus.NotInstalled, Installer.GetInstalledStatus(out installed));
            Assert.Null(installed);

            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKey))
            {
                key.SetValue("DisplayVersion", SetupVersion.ToString());
            }
            Assert.Equal(Installer.InstalledStatus.Installed, Installer.GetInstalledStatus(out installed));
            Assert.Equal(SetupVersion, installed);

            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKey))
            {
                // A version below the setup's own, which makes the entry upgradable.
                key.SetValue("DisplayVersion", "3.9.2.0");
            }
            Assert.Equal(Installer.InstalledStatus.CanUpgradeWithThisSetup, Installer.GetInstalledStatus(out installed));
            Assert.Equal(new Version(3, 9, 2, 0), installed);
        }

        [Fact]
        public void DesktopIconIsAddedOnceAndRemoved()
        {
            Assert.True(Installer.SetDesktopIcon(true));
            Assert.True(Installer.IsDesktopIconPresent);
            string shortcut = File.ReadAllText(DesktopIconPath);
            Assert.StartsWith("[InternetShortcut]", shortcut);
            Assert.Contains("URL=" + new Uri(Path.Combine(Installer.InstallPath, "sichbopvr4.exe")).AbsoluteUri, shortcut);

            // A second add changes nothing and returns false.
            Assert.False(Installer.SetDesktopIcon(true));

            Assert.True(Installer.SetDesktopIcon(false));
            Assert.False(File.Exists(DesktopIconPath));
            Assert.False(Installer.SetDesktopIcon(false));
        }

        [Fact]
        public void FreshInstallCopiesTheProgramsAndRegistersThem()
        {
            Installer.IsDesktopIconDesired = true;
            Run(Installer.BeginInstall);

            AssertCompleted("Install", InstallerResult.Success);
            AssertPayloadInstalled("x64");
            // The running setup assembly is copied into InstallPath as <ProductName>Setup.exe.
            Assert.Equal(File.ReadAllBytes(typeof(Installer).Assembly.Location), File.ReadAllBytes(Path.Combine(Installer.InstallPath, Installer.SetupFileExeName)));
            Version installed;
            Assert.Equal(Installer.InstalledStatus.Installed, Installer.GetInstalledStatus(out installed));
            Assert.Equal(SetupVersion, installed);
            Assert.True(Installer.IsDesktopIconPresent);
            // Install reports only two steps, since nothing after the file copy calls Step.
            Assert.Equal(new[] { Text.Get(RS.INSTALLER_WaitingForAppToExit), Text.Get(RS.INSTALLER_CopyingApplicationFiles) }, ProgressDetails);
        }

        [Fact]
        public void ForceX86InstallsThe32BitPrograms()
        {
            Installer.ForceX86 = true;
            Run(Installer.BeginInstall);

            AssertCompleted("Install", InstallerResult.Success);
            // The x86 payload is installed here even on a 64-bit OS.
            AssertPayloadInstalled("x86");
        }

        [Fact]
        public void TheServiceIsStartedOnlyWhenAskedFor()
        {
            // Registers the service with the stub first, so sc start and stop have something to
            // act on.
            ServiceControl("create sichbopvr4-service binPath= /opt/sichbopvr4-service.exe");

            Run(Installer.BeginInstall);
            AssertCompleted("Install", InstallerResult.Success);
            // Without IsServiceStartDesired, the service stays stopped after WaitForAppToExit has
            // stopped it.
            Assert.Contains("STOPPED", ServiceControl("query sichbopvr4-service"));

            Installer.IsServiceStartDesired = true;
            // A second install over the first, this time starting the service.
            Run(Installer.BeginInstall);
            AssertCompleted("Install", InstallerResult.Success);
            Assert.Contains("RUNNING", ServiceControl("query sichbopvr4-service"));
        }

        static Process StartProcess(string path)
        {
            var process = Process.Start(path, "60");
            // Waits up to 100 × 50 ms = 5 s for the new process to show up by name.
            for (int tries = 0; tries < 100 && Process.GetProcessesByName(Path.GetFileName(path)).Length == 0; tries++)
            {
                Thread.Sleep(50);
            }
            return process;
        }

        [Fact]
        public void TheInstallWaitsForTheRunningAppAndCanBeCancelled()
        {
            // A process named like the client, as the product's running client would be.
            string client = Path.Combine(TempRoot, "bin", "sichbopvr4");
            Directory.CreateDirectory(Path.GetDirectoryName(client));
            // A copy of sleep under the client's name, so the Installer's process check finds it.
            File.Copy("/bin/sleep", client);

            using (var app = StartProcess(client))
            {
                Run(Installer.BeginInstall, wait: false);
                // After 1.5 s the install must still be in its wait loop.
                Thread.Sleep(1500);
                Assert.False(HasCompleted);
                Assert.True(Installer.IsCommandInProgress);
                Installer.CancelCurrentCommand();
                WaitForCompletion();
                AssertCompleted("Install", InstallerResult.Cancelled);
                // Cancelled during the wait, before InstallPath was created.
                Assert.False(Directory.Exists(Installer.InstallPath));
                app.Kill();
            }

            using (var app = StartProcess(client))
            {
                Run(Installer.BeginInstall, wait: false);
                Thread.Sleep(1500);
                Assert.False(HasCompleted);
                // Once the process is gone, the wait ends and the install goes on to succeed.
                app.Kill();
                WaitForCompletion();
                AssertCompleted("Install", InstallerResult.Success);
                Assert.False(Installer.IsCommandInProgress);
            }
        }

        [Fact]
        public void AnUnexpectedFailureEndsWithTheSupportMessage()
        {
            Directory.CreateDirectory(TempRoot);
            // A file in place of the Program Files folder makes CreateDirectory throw, an
            // exception that reaches RunCommand's general catch.
            File.WriteAllText(Path.Combine(TempRoot, "Program Files"), "a file where the folder should be");
            Run(Installer.BeginInstall);

            AssertCompleted("Install", InstallerResult.Error);
            // The format gets an empty text where the exception's message goes, so Error must
            // start with everything before that message.
            Assert.StartsWith(string.Format(Text.Get(RS.INSTALLER_SomethingUnexpectedlyFailedEmailBLANKProblemWasBLANK), "support@pvr-vendor.example", ""), Error);
        }

        [Fact]
        public void UninstallRemovesWhatTheInstallAddedButKeepsTheSettings()
        {
            ServiceControl("create sichbopvr4-service binPath= /opt/sichbopvr4-service.exe");
            Installer.IsDesktopIconDesired = true;
            Run(Installer.BeginInstall);
            AssertCompleted("Install", InstallerResult.Success);
            // Written by the product itself: its settings, crash dump settings and file type.
            Directory.CreateDirectory(Installer.ProgramDataPath);
            File.WriteAllText(Path.Combine(Installer.ProgramDataPath, "Settings.json"), "{}");
            string[] productKeys =
            {
                @"SOFTWARE\Microsoft\Windows\Windows Error Reporting\LocalDumps\sichbopvr4.exe",
                @"SOFTWARE\Microsoft\Windows\Windows Error Reporting\LocalDumps\sichbopvr4-service.exe",
            };
            foreach (var key in productKeys)
            {
                // Only the keys are created; their existence is what is checked after the
                // uninstall.
                Registry.LocalMachine.CreateSubKey(key).Close();
            }
            Registry.CurrentUser.CreateSubKey(@"Software\Classes\Applications\sichbopvr4.exe").Close();

            Run(Installer.BeginUninstall);

            AssertCompleted("Uninstall", InstallerResult.Success);
            Assert.False(Directory.Exists(Installer.InstallPath));
            Assert.False(Installer.IsDesktopIconPresent);
            Assert.Null(Registry.LocalMachine.OpenSubKey(UninstallKey));
            Assert.All(productKeys, key => Assert.Null(Registry.LocalMachine.OpenSubKey(key)));
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Classes\Applications\sichbopvr4.exe"));
            // After sc delete, the stub's query output no longer contains STATE.
            Assert.DoesNotContain("STATE", ServiceControl("query sichbopvr4-service"));
            // IsUninstallProgramDataDesired is false, so the settings file survives.
            Assert.True(File.Exists(Path.Combine(Installer.ProgramDataPath, "Settings.json")));
            Version installed;
            Assert.Equal(Installer.InstalledStatus.NotInstalled, Installer.GetInstalledStatus(out installed));
            var steps = new[] { RS.INSTALLER_WaitingForAppToExit, RS.INSTALLER_RemovingTheBackgroundService, RS.INSTALLER_RemovingShortcuts, RS.INSTALLER_RemovingProgramFiles, RS.INSTALLER_RemovingFromWindowsUninstallRegistry, RS.INSTALLER_RemovingFromWERRegistry, RS.INSTALLER_RemovingFromFileTypeRegistry, RS.INSTALLER_RemovingFromFirewallRules };
            // Skip(2) drops the install's two progress texts, leaving the uninstall's steps in
            // order; RemovingSettings is absent because settings are kept.
            Assert.Equal(steps.Select(Text.Get), ProgressDetails.Skip(2));
        }

        [Fact]
        public void UninstallOfNothingInstalledSucceedsAndCanRemoveTheSettings()
        {
            // Nothing is installed: the key, the service and the program folder are all missing,
            // and each uninstall step passes over that.
            Directory.CreateDirectory(Installer.ProgramDataPath);
            Installer.IsUninstallProgramDataDesired = true;
            Run(Installer.BeginUninstall);

            AssertCompleted("Uninstall", InstallerResult.Success);
            Assert.False(Directory.Exists(Installer.ProgramDataPath));
            Assert.Contains(Text.Get(RS.INSTALLER_RemovingSettings), ProgressDetails);
        }
    }
}
