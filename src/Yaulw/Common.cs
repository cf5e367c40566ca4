namespace Yaulw.Installer
{
    public static class Common
    {
        /// <summary>
        /// Stops the service and waits until it has stopped
        /// </summary>
        public static bool StopService(string name, int timeoutSeconds)
        {
            return Process.ServiceW.StopService(name, true, timeoutSeconds);
        }

        /// <summary>
        /// Starts the setup program with the arguments, and waits for it to end if bWait
        /// </summary>
        public static void PSetupSpwan(string fileNameNPath, string args, bool bWait)
        {
            using (System.Diagnostics.Process setup = System.Diagnostics.Process.Start(fileNameNPath, args))
            {
                if (bWait)
                    setup.WaitForExit();
            }
        }
    }
}
