// Stand-in for the Windows service manager, whose System.ServiceProcess Mono doesn't implement on Linux.
// It knows one installed service, "SynoLin MSL Mobile Api Server", run by PlutoServer.MSL.exe beside the
// program that asks. The service runs while its process, whose id is kept in a file in the temp folder, is alive.
using System.Diagnostics;
using System.IO;

namespace System.ServiceProcess
{
    /// <summary>
    /// This stub has only two of the framework's states, with the framework's values, so the
    /// pending and paused states never occur here.
    /// </summary>
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }

    public class ServiceController : IDisposable
    {
        private const string INSTALLED_SERVICE_NAME = "SynoLin MSL Mobile Api Server";
        private static readonly string ServiceExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlutoServer.MSL.exe");
        private static readonly string ProcessIdFile = Path.Combine(Path.GetTempPath(), INSTALLED_SERVICE_NAME + ".pid");
        private readonly string ServiceName;

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        /// <summary>
        /// Status is read afresh on every access here, unlike the framework, which caches it until
        /// Refresh.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                CheckInstalled();
                return RunningProcess() != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        /// <summary>
        /// Launches the service's process detached, with none of the caller's standard streams
        /// </summary>
        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
                throw new InvalidOperationException("An instance of the service is already running.");
            ProcessStartInfo startInfo = new ProcessStartInfo(ServiceExe)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process service = Process.Start(startInfo))
            {
                File.WriteAllText(ProcessIdFile, service.Id.ToString());
            }
        }

        public void Stop()
        {
            CheckInstalled();
            Process service = RunningProcess();
            if (service == null)
                throw new InvalidOperationException("The service has not been started.");
            // This Stop returns only after the process has exited, whereas the framework's Stop
            // just requests the stop.
            service.Kill();
            service.WaitForExit();
            File.Delete(ProcessIdFile);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Threading.Thread.Sleep(250);
            }
        }

        private void CheckInstalled()
        {
            if (ServiceName != INSTALLED_SERVICE_NAME || !File.Exists(ServiceExe))
                throw new InvalidOperationException(String.Format("Service {0} was not found on computer '.'.", ServiceName));
        }

        private static Process RunningProcess()
        {
            try
            {
                Process service = Process.GetProcessById(int.Parse(File.ReadAllText(ProcessIdFile)));
                return service.HasExited ? null : service;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Dispose()
        {
        }
    }
}
