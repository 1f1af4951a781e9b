/*
 * Runs the update and upgrade steps of Installer against a local HTTP server. UpdateServer is an
 * xUnit class fixture that all tests in UpdateTests share. It copies the files from
 * stubs/update-server, plus the assembly holding Installer as the setup file, into a temp folder.
 * It then serves that folder with python3's http.server on a free loopback port and keeps the
 * server's stderr so tests can check which requests were made. ReleaseBranch chooses the manifest
 * fetched, as in an empty branch requesting stable.json and "same" requesting same.json. Tests
 * write extra manifests into the shared folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace RaldeMex.Tests
{
    /// <summary>
    /// The stand-in update server: stubs/update-server and a copy of the built setup, as the newer
    /// build, served by python3's http.server on a free port of 127.0.0.1.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps separate fixture instances and runs from writing into
        /// the same folder.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "RaldeMexTests", "update-server-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        readonly Process m_Server;
        readonly List<string> m_Log = new List<string>();

        public UpdateServer()
        {
            Directory.CreateDirectory(Folder);
            foreach (var file in Directory.GetFiles(Path.Combine(InstallerTestBase.RepoRoot, "stubs", "update-server")))
            {
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            // The assembly holding Installer is served as the newer setup, so the bytes of a
            // downloaded file can be compared with it.
            File.Copy(typeof(Installer).Assembly.Location, Path.Combine(Folder, "ElrafenPVR4Setup.exe"));

            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            var info = new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory \"" + Folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            m_Server = Process.Start(info);
            // http.server writes its request log to stderr. The handler runs on another thread,
            // hence the lock, and e.Data is null at end of stream, which Logged skips.
            m_Server.ErrorDataReceived += (sender, e) => { lock (m_Log) { m_Log.Add(e.Data); } };
            m_Server.BeginErrorReadLine();
            // Polls until the server accepts a connection. Tries 0 to 99 sleep 100 ms each, so
            // about ten seconds in all. When tries reaches 100 the filter no longer catches the
            // exception, and the constructor fails with it.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException) when (tries < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the OS pick an unused port. The listener is stopped so that the port is
            // released for the caller to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Whether a request line in the server's log holds the text, waiting a little for the log.
        /// </summary>
        public bool Logged(string text)
        {
            // Retries 50 times with 100 ms waits, about five seconds, because log lines arrive
            // asynchronously after the request.
            for (int tries = 0; tries < 50; tries++)
            {
                lock (m_Log)
                {
                    if (m_Log.Any(x => x != null && x.Contains(text)))
                    {
                        return true;
                    }
                }
                Thread.Sleep(100);
            }
            return false;
        }

        public void Dispose()
        {
            // Waiting for the process to exit before deleting the folder means the server no
            // longer holds it open.
            m_Server.Kill();
            m_Server.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    public class UpdateTests : InstallerTestBase, IClassFixture<UpdateServer>
    {
        readonly UpdateServer m_Server;

        public UpdateTests(UpdateServer server)
        {
            m_Server = server;
            // xUnit makes a new test class instance per test, so every test starts pointed at the
            // fixture's URL even after a test has changed it.
            Installer.UpdateUrl = server.Url;
        }

        string DownloadedSetup
        {
            get { return Path.Combine(Path.GetTempPath(), Installer.ProductName + "Update", Installer.SetupFileExeName); }
        }

        void AssertDownloadedIsServedBuild()
        {
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_Server.Folder, "ElrafenPVR4Setup.exe")), File.ReadAllBytes(DownloadedSetup));
        }

        [Fact]
        public void ANewerBuildIsFoundThenDownloadedAndStarted()
        {
            Directory.CreateDirectory(Installer.ProgramDataPath);
            // These supporter details are sent with the update request, URL-encoded in the query:
            // '@' becomes %40, as checked below.
            File.WriteAllText(Path.Combine(Installer.ProgramDataPath, "Supporter.json"), "{\"Email\":\"fan@example.org\",\"Hash\":\"4f2a\"}");
            Installer.LoadSupporterInfo();
            // A bare --branch= leaves the branch empty, which means stable.
            Installer.ReleaseBranch = "";

            Run(Installer.BeginUpdate);

            AssertCompleted("Update", InstallerResult.Success);
            string manifest = File.ReadAllText(Path.Combine(m_Server.Folder, "stable.json"));
            // NewVersion must hold exactly the values parsed from the served stable.json.
            Assert.Contains("\"Version\": \"" + Installer.NewVersion.Version + "\"", manifest);
            Assert.Contains("\"WhatsNew\": \"" + Installer.NewVersion.WhatsNew + "\"", manifest);
            // The trailing space marks where the query ends in the request line, so extra
            // parameters would make this fail.
            Assert.True(m_Server.Logged("GET /stable.json?email=fan%40example.org&hash=4f2a "));

            // Downloads the setup named by the manifest's Url. The upgrade step reports under
            // "Install".
            Run(Installer.BeginUpgrade);

            AssertCompleted("Install", InstallerResult.Success);
            AssertDownloadedIsServedBuild();
        }

        [Fact]
        public void ABuildThatIsNotNewerIsNotOffered()
        {
            File.WriteAllText(Path.Combine(m_Server.Folder, "same.json"), "{\"Version\":\"4.0.0.0\",\"WhatsNew\":\"This very build.\",\"Url\":\"ElrafenPVR4Setup.exe\"}");
            Installer.ReleaseBranch = "same";
            // NewVersion is preset so that the Null check shows BeginUpdate cleared it when the
            // served build was not offered.
            Installer.NewVersion = new BuildInfo { Version = "9.9.9.9" };

            Run(Installer.BeginUpdate);

            AssertCompleted("Update", InstallerResult.Success);
            Assert.Null(Installer.NewVersion);
        }

        [Fact]
        public void ServerProblemsEndWithTheirOwnMessages()
        {
            string remoteServerProblem = Text.Get(RS.PHRASE_Update_RemoteServerProblem);
            // A body that is not JSON has to end in the remote-server-problem message.
            File.WriteAllText(Path.Combine(m_Server.Folder, "broken.json"), "<html>Service unavailable</html>");
            // A valid manifest whose Url names a file the server lacks: the update check succeeds,
            // and only the download fails.
            File.WriteAllText(Path.Combine(m_Server.Folder, "missing.json"), "{\"Version\":\"9.0.0.0\",\"WhatsNew\":\"Gone.\",\"Url\":\"NoSuchSetup.exe\"}");

            Installer.ReleaseBranch = "broken";
            Run(Installer.BeginUpdate);
            AssertCompleted("Update", InstallerResult.Error);
            Assert.Equal(remoteServerProblem, Error);

            Installer.ReleaseBranch = "missing";
            Run(Installer.BeginUpdate);
            AssertCompleted("Update", InstallerResult.Success);
            Run(Installer.BeginUpgrade);
            AssertCompleted("Install", InstallerResult.Error);
            Assert.Equal(Text.Get(RS.PHRASE_Update_SetupFileNotFound), Error);

            // A fresh free port has nothing listening on it, so the connection fails, and that
            // gives the same remote-server message.
            Installer.UpdateUrl = "http://127.0.0.1:" + UpdateServer.FreePort() + "/";
            Run(Installer.BeginUpdate);
            AssertCompleted("Update", InstallerResult.Error);
            Assert.Equal(remoteServerProblem, Error);
        }

        [Fact]
        public void AutoUpgradeInstallsTheNewerBuildInOneCommand()
        {
            Installer.ReleaseBranch = "test";
            // With auto-upgrade on, one BeginUpdate call finds, downloads and installs the build,
            // finishing as "Install".
            Installer.IsAutoUpgradeDesired = true;

            Run(Installer.BeginUpdate);

            AssertCompleted("Install", InstallerResult.Success);
            Assert.Equal("4.1.0.3", Installer.NewVersion.Version);
            AssertDownloadedIsServedBuild();
        }
    }
}
