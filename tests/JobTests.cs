using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RegistrationAPI_Tester;
using Xunit;

namespace DiagnoseMobile.Tests
{
    /// <summary>
    /// One test a job of the window, with the stand-ins answering
    /// </summary>
    [Collection("Hosts")]
    public class JobTests
    {
        private readonly Hosts Hosts;

        public JobTests(Hosts hosts)
        {
            Hosts = hosts;
        }

        [Fact]
        public void StartOpensTheNetworkStatusTabAndChecksTheService()
        {
            Hosts.SetService(false);
            FormRunner.Run(run =>
            {
                Assert.Equal("Diagnose Mobile", run.Form.Text);
                Assert.NotNull(run.Form.Icon);
                Assert.Equal("Network Status", run.Get<TabControl>("tabControl1").SelectedTab.Text);
                Assert.NotEmpty(run.Text("label3"));
                Assert.False(run.Get<Label>("lblIsOnSynolinNetwork").Visible);
                Assert.Equal("Service not running", run.Text("lblServiceStatus"));
            });
        }

        [Fact]
        public void ServiceStatusShowsWhatTheRunningServiceReports()
        {
            Hosts.SetService(true);
            FormRunner.Run(run =>
            {
                Assert.Equal("Running", run.Text("lblServiceStatus"));
                Assert.Equal(Color.Green, run.Get<Label>("lblServiceStatus").ForeColor);
                Assert.Equal(Hosts.HostGuid, run.Text("textHostGUID"));
                Assert.Equal(Yaulw.Net.IPHostHelper.GetFirstLocalIPAddress().ToString(), run.Text("textInternalIP"));
                Assert.Equal("127.0.0.1", run.Text("textExternalIP"));
                Assert.Equal("8732", run.Text("textExternalPort"));
                Assert.Equal("1.0.0.0", run.Text("lblServiceVersion"));
                Assert.Equal(run.Text("textInternalIP"), run.Text("textDetectedInternalIP"));
                Assert.Equal("127.0.0.1", run.Text("textDetectedExternalIP"));
                Assert.True(run.Get<Button>("btnUpdateHost").Enabled && run.Get<Button>("btnIsServerReachable").Enabled && run.Get<Button>("btnReinstall").Enabled);
            });
        }

        [Fact]
        public void UpdateIsOfferedWhenTheOnlineVersionIsNewer()
        {
            Hosts.SetService(false);
            FormRunner.Run(run =>
            {
                Assert.Equal("1.0.0.0", run.Text("lblServiceVersion"));
                Assert.Equal("1.0.1.0", run.Text("lblLatestVersion"));
                Assert.True(run.Get<Button>("btnUpdateService").Enabled);
                Assert.True(run.Get<Label>("lblUpdate").Visible);
            });
        }

        [Fact]
        public void RefreshChecksTheStatusAgainOnTheWindowsThread()
        {
            Hosts.SetService(false);
            FormRunner.Run(run =>
            {
                Label status = run.Get<Label>("lblServiceStatus");
                int checkThread = 0;
                // The label gets a value that no check writes, so only a fresh status check can
                // change it, and the handler records the thread that made the change.
                status.Text = "stale";
                status.TextChanged += delegate { checkThread = Thread.CurrentThread.ManagedThreadId; };
                // DoEvents pumps the loop so that a callback posted to this thread can run. 200
                // rounds of 100 ms bound the wait to about 20 seconds.
                for (int i = 0; i < 200 && status.Text == "stale"; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Equal("Service not running", status.Text);
                // A matching thread id shows that TTimerDisp posted the check to the window's
                // thread rather than running it on the timer's own thread.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, checkThread);
            });
        }

        [Fact]
        public void StartServiceStartsItAndStopServiceStopsIt()
        {
            Hosts.SetService(false);
            FormRunner started = FormRunner.Run(run =>
            {
                run.Click("btnServiceStartStop");
                Assert.Equal("Stop Service", run.Text("btnServiceStartStop"));
                Assert.False(run.Get<Button>("btnServiceStartStop").Enabled);
            });
            // Exactly one box appears, captioned with the service name, and FormRunner's default
            // OK closes it.
            Assert.Equal(MainForm.MOBILE_API_SERVICE_NAME + ": The service successfully started.", started.Boxes.Single());
            Assert.True(Hosts.WaitFor(() => Hosts.IsPortOpen((int)MainForm.INTERNAL_CHANNEL_PORT)));

            // This second run starts with the service that the first run left running, so the same
            // button now stops it.
            FormRunner stopped = FormRunner.Run(run =>
            {
                run.Click("btnServiceStartStop");
                Assert.Equal("Service not running", run.Text("lblServiceStatus"));
            });
            Assert.Equal(MainForm.MOBILE_API_SERVICE_NAME + ": The service successfully stopped.", stopped.Boxes.Single());
            Assert.False(Hosts.IsPortOpen((int)MainForm.INTERNAL_CHANNEL_PORT));
        }

        [Theory]
        [InlineData("btnUpdateService", "SetupMini.exe")]
        [InlineData("btnReinstall", "Setup.exe")]
        public void UpdateAndReinstallRunTheDownloadedSetup(string button, string setup)
        {
            // The temp copy is first filled with other bytes, so the byte comparison below proves
            // that a fresh download overwrote it.
            string downloaded = Path.Combine(Path.GetTempPath(), setup);
            File.WriteAllText(downloaded, "old");
            // Deleting the log means the check below sees only a line written by this run.
            File.Delete(Hosts.SetupLog);
            Hosts.SetService(true);
            // Every box is answered Yes, so any confirmation the button asks for goes ahead.
            FormRunner.Run(run => run.Click(button), "Yes");
            Assert.Equal(File.ReadAllBytes(Path.Combine(Hosts.Bin, setup)), File.ReadAllBytes(downloaded));
            Assert.True(Hosts.WaitFor(() => File.Exists(Hosts.SetupLog) && File.ReadAllText(Hosts.SetupLog).StartsWith(setup + " ")));
            // A closed port shows that the job stopped the running service.
            Assert.False(Hosts.IsPortOpen((int)MainForm.INTERNAL_CHANNEL_PORT));
        }

        [Fact]
        public void UpdateIPsNowRegistersTheDetectedIPsWithTheGateway()
        {
            Hosts.SetService(true);
            string localIP = null;
            FormRunner run = FormRunner.Run(form =>
            {
                localIP = form.Text("textDetectedInternalIP");
                form.Click("btnUpdateHost");
            });
            Assert.Equal("Update IPs Successful: Updating the local IP and external IP succeeded with the SynoLin Mobile Gateway.", run.Boxes.Single());
            Assert.True(Hosts.GatewayPrinted(string.Format("UpdateServer {0} internalIP={1} externalIP=127.0.0.1 port=8732", Hosts.HostGuid, localIP)));
        }

        [Fact]
        public void IsServerReachableAsksTheGatewayToReachThisServerAtTheDetectedExternalIP()
        {
            Hosts.SetService(true);
            FormRunner run = FormRunner.Run(form =>
            {
                form.Get<TextBox>("textExternalIP").Text = "N/A";
                form.Click("btnIsServerReachable");
            });
            Assert.Equal("Communication Success: SynoLin's Mobile Gateway successfully communicated with IP:127.0.0.1 on Port:8732", run.Boxes.Single());
        }
    }
}
