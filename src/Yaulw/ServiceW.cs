using System;
using System.ServiceProcess;

namespace Yaulw.Process
{
    /// <summary>
    /// Asks the service manager about a service, and starts or stops it
    /// </summary>
    public static class ServiceW
    {
        /// <summary>
        /// True when the service is installed and running
        /// </summary>
        public static bool IsServiceRunning(string name)
        {
            using (ServiceController service = new ServiceController(name))
            {
                try
                {
                    return service.Status == ServiceControllerStatus.Running;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Starts the service and waits until it runs; false when it is missing or the wait runs out
        /// </summary>
        public static bool StartService(string name, int timeoutSeconds)
        {
            return Control(name, service =>
            {
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(timeoutSeconds));
            });
        }

        /// <summary>
        /// Stops the service and, if bWaitForStop, waits until it has stopped; false when it is missing or the wait runs out
        /// </summary>
        public static bool StopService(string name, bool bWaitForStop, int timeoutSeconds)
        {
            return Control(name, service =>
            {
                service.Stop();
                if (bWaitForStop)
                    service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(timeoutSeconds));
            });
        }

        private static bool Control(string name, Action<ServiceController> control)
        {
            using (ServiceController service = new ServiceController(name))
            {
                try
                {
                    control(service);
                    return true;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    return false;
                }
            }
        }
    }
}
