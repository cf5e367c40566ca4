using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using RegistrationAPI_Tester;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiagnoseMobile.Tests
{
    [CollectionDefinition("Hosts")]
    public class HostsCollection : ICollectionFixture<Hosts>
    {
    }

    /// <summary>
    /// Starts the gateway stand-in for the tests, sets the stand-in service as a test needs it, and stops both afterwards
    /// </summary>
    public sealed class Hosts : IDisposable
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string HostGuid = ConfigurationManager.OpenExeConfiguration(Path.Combine(Bin, MainForm.MOBILE_API_SERVICE_EXE)).AppSettings.Settings["HostGUID"].Value;
        public static readonly string SetupLog = Path.Combine(Path.GetTempPath(), "setup.log");
        private readonly List<string> GatewayLines = new List<string>();
        private Process Gateway;

        public Hosts()
        {
            StartGateway(HostGuid);
            SetService(false);
        }

        public void StartGateway(params string[] registeredHostGuids)
        {
            StopGateway();
            Assert.False(IsPortOpen(8731), "another program holds the gateway's port 8731");
            Gateway = Process.Start(new ProcessStartInfo(Path.Combine(Bin, "Gateway.exe"), "8731 " + string.Join(" ", registeredHostGuids))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Lines arrive on a reader thread, and GatewayPrinted reads the list from the test
            // thread, so both sides take the lock.
            Gateway.OutputDataReceived += (sender, e) => { lock (GatewayLines) GatewayLines.Add(e.Data); };
            Gateway.BeginOutputReadLine();
            Assert.True(WaitFor(() => IsPortOpen(8731)), "the gateway stand-in did not start");
        }

        /// <summary>
        /// Waits for the gateway stand-in to print the line
        /// </summary>
        public bool GatewayPrinted(string line)
        {
            return WaitFor(() => { lock (GatewayLines) return GatewayLines.Contains(line); });
        }

        /// <summary>
        /// Starts or stops the stand-in service through the service manager, and waits for its port to follow
        /// </summary>
        public static void SetService(bool bRunning)
        {
            // An open internal channel port stands for a running service, and nothing is done when
            // it already matches. The results of StartService and StopService are ignored, and the
            // port wait below decides.
            if (IsPortOpen((int)MainForm.INTERNAL_CHANNEL_PORT) == bRunning)
                return;
            if (bRunning)
                Yaulw.Process.ServiceW.StartService(MainForm.MOBILE_API_SERVICE_NAME, 30);
            else
                Yaulw.Process.ServiceW.StopService(MainForm.MOBILE_API_SERVICE_NAME, true, 30);
            Assert.True(WaitFor(() => IsPortOpen((int)MainForm.INTERNAL_CHANNEL_PORT) == bRunning), "the stand-in service did not follow");
        }

        public static bool IsPortOpen(int port)
        {
            return Yaulw.Net.IPHostHelper.IsPortOpen(IPAddress.Loopback, port);
        }

        public static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times, 100 ms apart, so about ten seconds, then checks once more so
            // the answer reflects the last state.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        /// <summary>
        /// Moves a file of bin/ aside while the action runs
        /// </summary>
        public static void WithoutFile(string fileName, Action action)
        {
            string path = Path.Combine(Bin, fileName);
            File.Move(path, path + ".aside");
            try
            {
                action();
            }
            finally
            {
                // The finally puts the file back even when the action throws, so later tests find
                // bin/ complete.
                File.Move(path + ".aside", path);
            }
        }

        private void StopGateway()
        {
            if (Gateway != null && !Gateway.HasExited)
            {
                Gateway.Kill();
                Gateway.WaitForExit();
            }
            lock (GatewayLines) GatewayLines.Clear();
        }

        public void Dispose()
        {
            SetService(false);
            StopGateway();
        }
    }
}
