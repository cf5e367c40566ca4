/*
 * Exercises the main window's rules through xUnit: version comparison, fetching the online
 * version, and the service, reinstall, update, IP-update and reachability buttons. xUnit injects
 * one Hosts fixture that is shared by the whole "Hosts" collection. Most tests set the service
 * state on that fixture, drive the form inside FormRunner.Run, and then check the single message
 * text collected in Boxes. Tests that change files or the gateway put them back in finally blocks,
 * because later tests reuse the same fixture.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using PlutoServer.MSL;
using RegistrationAPI_Tester;
using Xunit;

namespace DiagnoseMobile.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on
    /// </summary>
    [Collection("Hosts")]
    public class RuleTests
    {
        /// <summary>
        /// The fixture is shared across the collection and its state carries from one test to the
        /// next, so each test sets the service state it needs instead of assuming one.
        /// </summary>
        private readonly Hosts Hosts;

        public RuleTests(Hosts hosts)
        {
            Hosts = hosts;
        }

        [Theory]
        [InlineData("1.0.0.0", "1.0.1.0", true)]
        [InlineData("1.0.0.0", "2.0.0.0", false)]
        [InlineData("1.2.0.0", "1.1.0.0", false)]
        [InlineData("", "1.0.1.0", false)]
        public void ServiceIsOutOfDateOnlyForANewerVersionOfTheSameMajor(string local, string online, bool outOfDate)
        {
            Assert.Equal(outOfDate, MainForm.IsLocalServiceVersionOutOfDate(local, online));
        }

        [Fact]
        public void OnlineVersionIsNoneWhenTheVersionUrlServesNoVersion()
        {
            // The original content is read first so the finally block can restore it. Replacing it
            // with text that is not a version must make the online fetch return null.
            string versionFile = Path.Combine(Hosts.Bin, "version.txt");
            string version = File.ReadAllText(versionFile);
            File.WriteAllText(versionFile, "latest");
            try
            {
                Configuration.Load(false);
                Assert.Null(MainForm.FetchOnlineVerion());
            }
            finally
            {
                File.WriteAllText(versionFile, version);
            }
        }

        [Fact]
        public void LoadWithoutSettingsShowsAnErrorAndClosesTheWindow()
        {
            FormRunner run = null;
            // run is assigned inside the callback so the form runs while the config file is
            // absent. Single() requires exactly one message, and it must be the error.
            Hosts.WithoutFile("DiagnoseMobile.exe.config", () => run = FormRunner.Run(form => { }));
            Assert.StartsWith("Error: ", run.Boxes.Single());
        }

        [Fact]
        public void ServiceThatIsNotInstalledCanNotBeStartedOrReinstalled()
        {
            // With no service answering and its executable absent, the status shows an empty
            // version and a disabled reinstall button. Clicking start must give exactly one
            // failure message that names the service.
            Hosts.SetService(false);
            FormRunner run = null;
            Hosts.WithoutFile(MainForm.MOBILE_API_SERVICE_EXE, () => run = FormRunner.Run(form =>
            {
                Assert.Equal("Service not running", form.Text("lblServiceStatus"));
                Assert.Equal("", form.Text("lblServiceVersion"));
                Assert.False(form.Get<Button>("btnReinstall").Enabled);
                form.Click("btnServiceStartStop");
            }));
            Assert.Equal(MainForm.MOBILE_API_SERVICE_NAME + ": The service start was unsuccessful.", run.Boxes.Single());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RunningServiceThatDoesNotAnswerShowsWhy(bool bPortOpen)
        {
            Hosts.SetService(false);
            // The pid file holds this test process's id, a process that surely exists. The form
            // must therefore show Stop Service, and whether the port answers decides which red
            // reason appears.
            string processIdFile = Path.Combine(Path.GetTempPath(), MainForm.MOBILE_API_SERVICE_NAME + ".pid");
            TcpListener listener = new TcpListener(IPAddress.Loopback, (int)MainForm.INTERNAL_CHANNEL_PORT);
            File.WriteAllText(processIdFile, Process.GetCurrentProcess().Id.ToString());
            try
            {
                if (bPortOpen)
                {
                    listener.Start();
                    // The thread accepts and immediately closes each connection, so the port is
                    // open but nothing talks on it. The loop ends on the SocketException caused by
                    // Stop in finally. IsBackground keeps the thread from holding the test host
                    // open.
                    new Thread(() =>
                    {
                        try
                        {
                            while (true)
                                listener.AcceptTcpClient().Close();
                        }
                        catch (SocketException)
                        {
                        }
                    }) { IsBackground = true }.Start();
                }
                FormRunner.Run(run =>
                {
                    Label status = run.Get<Label>("lblServiceStatus");
                    Assert.Equal(Color.Red, status.ForeColor);
                    // Only the closed-port case shows the can't-open-port text. The open-port case
                    // must show some other non-empty reason.
                    Assert.Equal(!bPortOpen, status.Text == "DiagnoseMobile can't open the port to the Service");
                    Assert.NotEqual("", status.Text);
                    Assert.Equal("Stop Service", run.Text("btnServiceStartStop"));
                });
            }
            finally
            {
                File.Delete(processIdFile);
                listener.Stop();
            }
        }

        [Fact]
        public void ReinstallAnsweredNoDoesNothing()
        {
            // Deleting any leftover installer first lets the final File.Exists check prove that
            // answering No downloaded nothing.
            string downloaded = Path.Combine(Path.GetTempPath(), "Setup.exe");
            File.Delete(downloaded);
            Hosts.SetService(true);
            // "No" answers the confirmation box. The status staying Running and the port staying
            // open show the service was left alone.
            FormRunner run = FormRunner.Run(form =>
            {
                form.Click("btnReinstall");
                Assert.Equal("Running", form.Text("lblServiceStatus"));
            }, "No");
            Assert.StartsWith("Do you want to continue?: ", run.Boxes.Single());
            Assert.False(File.Exists(downloaded));
            Assert.True(Hosts.IsPortOpen((int)MainForm.INTERNAL_CHANNEL_PORT));
        }

        [Fact]
        public void UpdateThatCanNotBeDownloadedShowsWhyAndKeepsTheService()
        {
            Hosts.SetService(true);
            FormRunner run = null;
            // Without SetupMini.exe the download fails. The message must report the failure, and
            // the service port must still be open afterwards.
            Hosts.WithoutFile("SetupMini.exe", () => run = FormRunner.Run(form => form.Click("btnUpdateService")));
            Assert.StartsWith("Updating the Service failed: Failed to download", run.Boxes.Single());
            Assert.True(Hosts.IsPortOpen((int)MainForm.INTERNAL_CHANNEL_PORT));
        }

        [Theory]
        [InlineData(true, "127.0.0.1", "Update IP Successful: Updating the local IP succeeded with the SynoLin Mobile Gateway. You are located on the SynoLin Network.")]
        [InlineData(false, "N/A", "Update IP Successful: Updating the local IP succeeded with the SynoLin Mobile Gateway.")]
        public void UpdateIPsSendsTheLocalIPAloneOnTheSynoLinNetworkOrWithoutAnExternalIP(bool bOnSynoLinNetwork, string detectedExternalIP, string box)
        {
            // In both cases the gateway must receive an empty externalIP plus the internal IP read
            // from the form. Only the on-network case adds the location sentence.
            Hosts.SetService(true);
            string localIP = null;
            FormRunner run = FormRunner.Run(form =>
            {
                MainForm.IsOnSynoLinNetwork = bOnSynoLinNetwork;
                form.Get<TextBox>("textDetectedExternalIP").Text = detectedExternalIP;
                localIP = form.Text("textDetectedInternalIP");
                form.Click("btnUpdateHost");
            });
            Assert.Equal(box, run.Boxes.Single());
            Assert.True(Hosts.GatewayPrinted(string.Format("UpdateServer {0} internalIP={1} externalIP= port=1945", Hosts.HostGuid, localIP)));
        }

        [Theory]
        [InlineData(false, "textDetectedInternalIP", "", "External IP/Internal IP/ or Port not valid")]
        [InlineData(true, "textDetectedInternalIP", "", "Internal IP or Port not valid")]
        [InlineData(false, "textHostGUID", "no guid", "Update IP Exception Thrown")]
        public void UpdateIPsShowsWhyItDidNotUpdate(bool bOnSynoLinNetwork, string field, string value, string caption)
        {
            // Each case traces to a caption. An empty internal IP off the network gives a caption
            // that also names the external IP. On the network, only the internal IP and port are
            // checked. A host GUID that isn't a GUID passes validation and ends in the exception
            // caption.
            Hosts.SetService(true);
            FormRunner run = FormRunner.Run(form =>
            {
                MainForm.IsOnSynoLinNetwork = bOnSynoLinNetwork;
                form.Get<TextBox>(field).Text = value;
                form.Click("btnUpdateHost");
            });
            Assert.StartsWith(caption + ": ", run.Boxes.Single());
        }

        [Fact]
        public void UpdateIPsForAHostGuidThatTheGatewayDoesNotKnow()
        {
            Hosts.SetService(true);
            // The gateway is restarted without a host GUID so the update finds no practices. The
            // finally block restarts it with the fixture's GUID so later IP updates succeed.
            Hosts.StartGateway();
            try
            {
                FormRunner run = FormRunner.Run(form => form.Click("btnUpdateHost"));
                Assert.StartsWith("No Practices associated with the Server Host Guid: ", run.Boxes.Single());
            }
            finally
            {
                Hosts.StartGateway(Hosts.HostGuid);
            }
        }

        [Theory]
        [InlineData(true, "8732", "SynoLin Network")]
        [InlineData(false, "", "External IP or Port not valid")]
        [InlineData(false, "port", "External IP or Port not valid")]
        [InlineData(false, "0", "External IP or Port not valid")]
        [InlineData(false, "1", "Communication Failed")]
        public void IsServerReachableShowsWhyItCouldNotReachThisServer(bool bOnSynoLinNetwork, string externalPort, string caption)
        {
            // Off the network, empty, non-numeric and zero ports fail validation, while port 1
            // passes validation and then fails to communicate. On the network the caption names
            // the network instead.
            Hosts.SetService(true);
            FormRunner run = FormRunner.Run(form =>
            {
                MainForm.IsOnSynoLinNetwork = bOnSynoLinNetwork;
                form.Get<TextBox>("textExternalPort").Text = externalPort;
                form.Click("btnIsServerReachable");
            });
            Assert.StartsWith(caption + ": ", run.Boxes.Single());
        }
    }
}
