/*
 * Shows and controls the state of a local Windows service from a desktop form, and registers this
 * machine's addresses with a remote registration API. On load the form reads configuration, works
 * out once whether the machine is on the internal network, points both API clients at their hosts,
 * runs a first status check and then starts a 15-second timer that repeats it. CheckServiceStatus
 * fills the read-only fields and decides which buttons are enabled. The click handlers read those
 * same fields back as their input, so each one acts on whatever the last check displayed. The
 * update and reinstall handlers download an installer to the temp folder, stop the service, launch
 * the installer and exit the application.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using PlutoServer.MSL; 
using Pluto.MSL.Api;
using Yaulw;


namespace RegistrationAPI_Tester
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Indicates that this machine is on the SynoLin Network
        /// </summary>
        internal static bool IsOnSynoLinNetwork = false;
        /// <summary>
        /// Set in MainForm_Load with a trailing separator, because CheckServiceStatus appends
        /// MOBILE_API_SERVICE_EXE to it directly to find the service binary.
        /// </summary>
        internal static string curRunningDirectory = "";
        /// <summary>
        /// This one port is used for three things: the loopback probe in CheckServiceStatus, the
        /// local API client settings, and the internal port sent to the registration server.
        /// </summary>
        internal const uint INTERNAL_CHANNEL_PORT = 1945;
        /// <summary>
        /// The display name passed to every start, stop and running check, so it must match the
        /// installed service exactly.
        /// </summary>
        internal const string MOBILE_API_SERVICE_NAME = "SynoLin MSL Mobile Api Server";
        internal const string MOBILE_API_SERVICE_EXE = "PlutoServer.MSL.exe";

        internal const string VALVAREN_HOST_TO_CHECK_ON_VALVAREN_NETWORK = "fileserver01.corp.example";

        /// <summary>
        /// Shown in place of an address or port that cannot be displayed. Because it does not parse
        /// as an IP or port, ValidIPandPort rejects it, which keeps that value out of the
        /// registration calls.
        /// </summary>
        internal const string NOT_AVAILABLE = "N/A";

        /// <summary>
        /// Starts at MinValue, so the two-minute stop lockout in CheckServiceStatus is already over
        /// at launch. Only btnServiceStartStop_Click updates it.
        /// </summary>
        DateTime LastTimeServiceWasStarted = DateTime.MinValue;

  	    /// <summary>
  	    /// Created at the end of MainForm_Load. The update and reinstall handlers stop it before
  	    /// the application exits.
  	    /// </summary>
  	    Yaulw.Thread.TTimerDisp dispTimer;

        public MainForm()
        {
            InitializeComponent();
      
        }

        /// <summary>
        /// Rebuilt on every access from the current temp path. btnUpdateService_Click deletes this
        /// file before downloading, so the existence check after the download refers only to the
        /// new copy.
        /// </summary>
        private static string MiniSetupFileNameNPath
        {
            get
            {
                return Yaulw.Tools.PathNaming.PathEndsWithSlash(Path.GetTempPath()) + "SetupMini.exe";
            }
        }
        /// <summary>
        /// The full-installer counterpart of MiniSetupFileNameNPath, used the same way by
        /// btnReinstall_Click.
        /// </summary>
        private static string SetupFileNameNPath
        {
            get
            {
                return Yaulw.Tools.PathNaming.PathEndsWithSlash(Path.GetTempPath()) + "Setup.exe";
            }
        }


        /// <summary>
        /// Timer callback for the periodic refresh. CheckServiceStatus catches its own exceptions,
        /// so control always reaches the line that re-enables the timer.
        /// </summary>
        void ElapsedEventHandler(Object sender, System.Timers.ElapsedEventArgs e)
        {
            System.Timers.Timer tmr1 = (System.Timers.Timer)sender;
            tmr1.Enabled = false; //prevent overlap

            CheckServiceStatus();

            tmr1.Enabled = true;


        }

        private void SetServiceStatus(string strStatus, System.Drawing.Color color)
        {
            lblServiceStatus.Text = strStatus;
            lblServiceStatus.ForeColor = color;
        }

        private void SetServiceStatusGood(string strStatus)
        {
            SetServiceStatus(strStatus, System.Drawing.Color.Green);
        }

        /// <summary>
        /// Clears every read-only field and disables the action buttons. Callers that need the
        /// start/stop button enabled must set it after this call, because this call disables it.
        /// </summary>
        private void SetServiceStatusBad(string strStatus)
        {
            SetServiceStatus(strStatus, System.Drawing.Color.Red);

            ClearAllReadOnlyTextFields();
            DisableAllButtons();
        }

        private void ClearAllReadOnlyTextFields()
        {
            textHostGUID.Text = "";

            textExternalIP.Text = "";
            textInternalIP.Text = "";
            textExternalPort.Text = "";

            lblServiceVersion.Text = "";
            lblLatestVersion.Text = "";

            textDetectedInternalIP.Text = "";
            textDetectedExternalIP.Text = "";
        }

        /// <summary>
        /// btnReinstall is not handled here. CheckServiceStatus controls it separately through
        /// EnableReinstallServiceButton.
        /// </summary>
        private void DisableAllButtons()
        {
            btnServiceStartStop.Enabled = false;
            btnUpdateService.Enabled = false;
            btnUpdateHost.Enabled = false;
            btnIsServerReachable.Enabled = false;
           
        }
        
 
        internal static System.Version FetchOnlineVerion()
        {
            string OnlineVersion = Yaulw.Net.WCHelper.ScreenScrapeFromURL(Configuration.CHECK_VERSION_URL);
            if (!string.IsNullOrEmpty(OnlineVersion))
            {
                OnlineVersion = OnlineVersion.Replace("\n", "");
                OnlineVersion = OnlineVersion.Replace("\r", "");
                OnlineVersion = OnlineVersion.Trim();
                try
                {
                    return new System.Version(OnlineVersion);
                }
                catch (Exception)
                {
                }

            }
           
            return null;
        }

        internal static bool IsLocalServiceVersionOutOfDate(string LocalVersion, string OnlineVersion)
        {
            if (!string.IsNullOrEmpty(LocalVersion) &&
                !string.IsNullOrEmpty(OnlineVersion))
            {
                System.Version v = new System.Version(LocalVersion);
                System.Version v2 = new System.Version(OnlineVersion);
                if ((v2.Major == v.Major) && v2 > v)
                {
                    return true;
                }
               
            }
            return false;
        }

        /// <summary>
        /// Checks run in order from most basic to most specific: connectivity, then whether the
        /// service is running, then the loopback port, then data from the service. The first
        /// failure sets a red status and returns early, which leaves the later fields cleared. Any
        /// exception, including one from the service API or a version parse, becomes the status
        /// text.
        /// </summary>
        private void CheckServiceStatus()
        {
            try
            {
                // Reinstall is hidden at the start of every check and shown again only in the
                // not-running-with-binary and fully-running paths.
                EnableReinstallServiceButton(false);

                bool bHasInternet = Yaulw.Net.IPHostHelper.HasConnection();
                if (!bHasInternet)
                {
                    SetServiceStatusBad("Network Disconnected");
                    return;
                }
           
                //Trying to stop the service does not work if we just started it
                //since the Service takes a bit of time to start, we need to 
                //disable the ability to stop the service to avoid odd behavior for 2 mins
                TimeSpan NotStoppableServiceSpan = DateTime.Now - LastTimeServiceWasStarted;
                // Example: if the service was started 30 seconds ago, TotalMinutes is 0.5, so Stop
                // stays disabled until a refresh at least two minutes after the click.
                bool bEnableStopServiceButton = NotStoppableServiceSpan.TotalMinutes >= 2;

                bool bServiceIsRunning = Yaulw.Process.ServiceW.IsServiceRunning(MOBILE_API_SERVICE_NAME);
                if (!bServiceIsRunning)
                {
                    // This call disables all buttons, so start/stop is re-enabled on the following
                    // lines, after it.
                    SetServiceStatusBad("Service not running");
                    btnServiceStartStop.Text = "Start Service";
                    btnServiceStartStop.Enabled = true;

                    // While the service is stopped, its version is read from the binary next to
                    // this executable, so an update can still be offered.
                    if (System.IO.File.Exists(curRunningDirectory + MOBILE_API_SERVICE_EXE))
                    {
                        System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(curRunningDirectory + MOBILE_API_SERVICE_EXE);
                        if (fi != null)
                        {
                            lblServiceVersion.Text = fi.FileVersion;

                            EnableButtonIfServiceIsOutOfDate();

                            
                        }
                        EnableReinstallServiceButton(true);
                    }
                    return;
                }
                // A running service whose port cannot be reached on loopback is reported as bad,
                // but it can still be stopped once the lockout has passed.
                bool bSocketOpenOnLoopback = Yaulw.Net.IPHostHelper.IsPortOpen(IPAddress.Loopback, Convert.ToInt32(INTERNAL_CHANNEL_PORT));
                if (!bSocketOpenOnLoopback)
                {
                    SetServiceStatusBad("DiagnoseMobile can't open the port to the Service");
                    btnServiceStartStop.Text = "Stop Service";
                    btnServiceStartStop.Enabled = bEnableStopServiceButton;
                    return;
                }

                btnServiceStartStop.Text = "Stop Service";               
                btnServiceStartStop.Enabled = bEnableStopServiceButton;
               

                textHostGUID.Text = Pluto.MSL.Api.API.GetHostGUID();
                SetServiceStatusGood("Running");

                textInternalIP.Text = Pluto.MSL.Api.API.GetLocalIP();

                IPAddress ExternalIP = IPAddress.None;
                // If the service returns text that does not parse, textExternalIP keeps its
                // previous value.
                if (IPAddress.TryParse(Pluto.MSL.Api.API.GetExternalIP(), out ExternalIP))
                {
                    if (IsOnSynoLinNetwork ||
                        ExternalIP.Equals(IPAddress.None))
                    {
                        textExternalIP.Text = NOT_AVAILABLE;
                    }
                    else
                    {
                        textExternalIP.Text = ExternalIP.ToString();
                    }
                }

                int iExternalPort = Pluto.MSL.Api.API.GetExternalPort();
                // The service returns -1 when it has no external port. This shows as
                // NOT_AVAILABLE, which later makes ValidIPandPort reject the port.
                if (iExternalPort == -1)
                {
                    textExternalPort.Text = NOT_AVAILABLE;
                }
                else
                {
                    textExternalPort.Text = iExternalPort.ToString();
                }

              
                // The version reported by the running service replaces any version read from the
                // file.
                lblServiceVersion.Text =  Pluto.MSL.Api.API.GetAPIVersion();

                EnableButtonIfServiceIsOutOfDate();
               



                //Detected Info
                textDetectedInternalIP.Text = Yaulw.Net.IPHostHelper.GetFirstLocalIPAddress().ToString();
                // The detected addresses come from this machine rather than from the service. The
                // update and reachability handlers register and test these detected values.
                ExternalIP = Yaulw.Net.IPHostHelper.GetExternalIP();
                if (IsOnSynoLinNetwork ||
                    ExternalIP == IPAddress.None)
                {
                    textDetectedExternalIP.Text = NOT_AVAILABLE;
                }
                else
                {
                    textDetectedExternalIP.Text = ExternalIP.ToString();
                }

                btnUpdateHost.Enabled = true;
                btnIsServerReachable.Enabled = true;


                EnableReinstallServiceButton(true);

            }
            catch (Exception exc)
            {
                SetServiceStatusBad(exc.Message);
            }

        }

        /// <summary>
        /// Does nothing when no local version is shown. If the online version cannot be fetched,
        /// the button, lblUpdate and lblLatestVersion all keep their previous state.
        /// </summary>
        private void EnableButtonIfServiceIsOutOfDate()
        {
            if (!string.IsNullOrEmpty(lblServiceVersion.Text))
            {
                System.Version OnlineVersion = FetchOnlineVerion();
                if (OnlineVersion != null)
                {
                    lblLatestVersion.Text = OnlineVersion.ToString();
                    // The fetched version goes through the label as a string and is parsed again
                    // by IsLocalServiceVersionOutOfDate.
                    bool bServiceOutOfDate = IsLocalServiceVersionOutOfDate(lblServiceVersion.Text, lblLatestVersion.Text);
                    btnUpdateService.Enabled = bServiceOutOfDate;
                    lblUpdate.Visible = bServiceOutOfDate;
                }
                
            }
        }

        private void EnableReinstallServiceButton(bool bEnable)
        {
            lblReinstall.Visible = bEnable;
            btnReinstall.Enabled = bEnable;
        }

        /// <summary>
        /// The order of these steps matters. Configuration must load before its URLs are used. The
        /// directory and network flag must be set before the first CheckServiceStatus, which relies
        /// on both. Both API clients must be configured before any API call. The timer is created
        /// only after the first check succeeds. Any exception shows the message and closes the
        /// form.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                Configuration.Load(false);
                Yaulw.Net.IPHostHelper.WHAT_IS_MY_IP_AUTOMATION_URL = Configuration.DETERMINE_EXTERNAL_IP_ADDRESS_URL;
                // Takes the folder containing the executable and ensures it ends with a separator,
                // because CheckServiceStatus appends the service binary name to it directly.
                curRunningDirectory = Yaulw.Tools.PathNaming.PathEndsWithSlash(Path.GetDirectoryName(Yaulw.Assembly.AssemblyW.SpecializedAssemblyInfo.GetAssemblyFileNameNPath(Yaulw.Assembly.AssemblyW.AssemblyST.DiagnoseMobile)));
                IsOnSynoLinNetwork = Yaulw.Net.IPHostHelper.CanResolveHost(VALVAREN_HOST_TO_CHECK_ON_VALVAREN_NETWORK, true);
                lblIsOnSynolinNetwork.Visible = IsOnSynoLinNetwork;

                Pluto.MSL.Api.API.SetNetworkSettings(IPAddress.Loopback.ToString(), INTERNAL_CHANNEL_PORT);
                // The registration port comes from configuration as text, so Convert throws here
                // if it is not a valid unsigned number. The catch below then closes the form.
                RegistrationAPI.API.SetNetworkSettings(Configuration.REGISTRATION_HOST_URL, Convert.ToUInt32(Configuration.REGISTRATION_CHANNEL_PORT));
                // Runs the first status check straight away, so the form does not wait a full
                // timer interval before showing anything.
                CheckServiceStatus();

                dispTimer = new Yaulw.Thread.TTimerDisp(
                    ElapsedEventHandler,
                    Convert.ToInt32(TimeSpan.FromSeconds(15).TotalMilliseconds),
                    true);

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error) ;
                Close();
            }
        }



        bool ValidIPandPort(string IP, string Port)
        {
            if (!string.IsNullOrEmpty(IP) &&
                !string.IsNullOrEmpty(Port))
            {
                IPAddress externalIP = IPAddress.Any;
                UInt32 externalPort = 0;
                return IPAddress.TryParse(IP,out externalIP) &&
                    UInt32.TryParse(Port, out externalPort) &&
                     externalPort > 0 &&
                     Yaulw.Net.IPHostHelper.IsValidIPv4Address(externalIP, false);
            }
            return false;       
        }

        /// <summary>
        /// Deletes any earlier mini-setup before downloading, then stops the service, launches the
        /// installer and exits. If the download fails or leaves no file, control falls through to
        /// the manual-download message at the end.
        /// </summary>
        private void btnUpdateService_Click(object sender, EventArgs e)
        {
            try
            {
                //Clean up any new downloads
                try
                {
                    if (File.Exists(MiniSetupFileNameNPath))
                    {
                        File.Delete(MiniSetupFileNameNPath);
                    }
                }
                catch (Exception)
                {
                    Yaulw.WinForms.MsgBox.ShowError(this, "Updating the Service failed", String.Format("Failed to delete temporary setup file '{0}'. Please delete the file Manually.", MiniSetupFileNameNPath), MessageBoxButtons.OK);
                    return;
                }

                //Download the Mini-setup
                if (Yaulw.Net.WCHelper.DownloadFileFromURL(Configuration.DOWNLOAD_MINISETUP_URL, MiniSetupFileNameNPath, true))
                {
                    if (File.Exists(MiniSetupFileNameNPath))
                    {
                        //STOP THE SERVICE
                        Yaulw.Installer.Common.StopService(MOBILE_API_SERVICE_NAME, 30);
                        
                        //RUN THE MINI-PACKAGE
                        Yaulw.Installer.Common.PSetupSpwan(MiniSetupFileNameNPath, "", false);
                        

                        //Close this application
                        dispTimer.Stop();
                        Application.Exit();
                        return;
                        
                    }
                    
                }
                
            }
            catch (Exception exc)
            {
                Yaulw.WinForms.MsgBox.ShowError(this, "Updating the Service failed", exc.Message, MessageBoxButtons.OK);
                return;
            }

            Yaulw.WinForms.MsgBox.ShowError(this, "Updating the Service failed", String.Format("Failed to download the file to update the service, please download and install manually: '{0}'", Configuration.DOWNLOAD_MINISETUP_URL), MessageBoxButtons.OK);
           
        }

        /// <summary>
        /// The GUID comes from the last status check. If the field is empty, the Guid constructor
        /// throws and the catch shows the message. The server must already know the host GUID
        /// before any addresses are sent.
        /// </summary>
        private void btnUpdateHost_Click(object sender, EventArgs e)
        {
            try
            {
                bool bHostFound = RegistrationAPI.API.DoesServerHostGUIDExist(new Guid(textHostGUID.Text));
                if (!bHostFound)
                {
                    Yaulw.WinForms.MsgBox.ShowInfo(this, "No Practices associated with the Server Host Guid",
                        "No Practices have been associated with the SynoLin Mobile Gateway. Use Help->Mobile About to retrieve an Api Key and Api Code for a practice to register a practice with the SynoLin Mobile Gateway", MessageBoxButtons.OK);
                    return;
                }

                if (IsOnSynoLinNetwork)
                {
                    // On the internal network only the detected local IP and INTERNAL_CHANNEL_PORT
                    // are sent, with an empty external IP.
                    bool bValid = ValidIPandPort(textDetectedInternalIP.Text, INTERNAL_CHANNEL_PORT.ToString());
                    if (bValid)
                    {
                        if ( RegistrationAPI.API.UpdateServer(new Guid(textHostGUID.Text), textDetectedInternalIP.Text, string.Empty, INTERNAL_CHANNEL_PORT))
                        {
                            Yaulw.WinForms.MsgBox.ShowInfo(this, "Update IP Successful", "Updating the local IP succeeded with the SynoLin Mobile Gateway. You are located on the SynoLin Network.", MessageBoxButtons.OK);
                        }
                        else
                        {
                            Yaulw.WinForms.MsgBox.ShowError(this, "Update IP Failed", "Updating the local IP failed with the SynoLin Mobile Gateway. You are located on the SynoLin Network.", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        Yaulw.WinForms.MsgBox.ShowError(this, "Internal IP or Port not valid", String.Format("The internal IP or the Port are invalid internal IP:{0} on Port:{1}", textDetectedInternalIP.Text, INTERNAL_CHANNEL_PORT.ToString()), MessageBoxButtons.OK);
                    }
                }
                else
                {
                    // The external IP is the one detected locally, but the external port is the
                    // one reported by the service.
                    bool bIPandPort = ValidIPandPort(textDetectedExternalIP.Text, textExternalPort.Text);
                    bool bIntenalIPandPort = ValidIPandPort(textDetectedInternalIP.Text, INTERNAL_CHANNEL_PORT.ToString());
                    if (bIPandPort && bIntenalIPandPort)
                    {
                        // textExternalPort already passed ValidIPandPort, so UInt32.Parse cannot
                        // fail here.
                        if (RegistrationAPI.API.UpdateServer(new Guid(textHostGUID.Text), textDetectedInternalIP.Text, textDetectedExternalIP.Text, UInt32.Parse(textExternalPort.Text)))
                        {
                            Yaulw.WinForms.MsgBox.ShowInfo(this, "Update IPs Successful", "Updating the local IP and external IP succeeded with the SynoLin Mobile Gateway.", MessageBoxButtons.OK);
                        }
                        else
                        {
                            Yaulw.WinForms.MsgBox.ShowError(this, "Update IPs Failed", "Updating the local IP and external IP failed with the SynoLin Mobile Gateway.", MessageBoxButtons.OK);
                        }
                    }
                    else if (bIntenalIPandPort)
                    {
                        if (RegistrationAPI.API.UpdateServer(new Guid(textHostGUID.Text), textDetectedInternalIP.Text, string.Empty, INTERNAL_CHANNEL_PORT))
                        {
                            Yaulw.WinForms.MsgBox.ShowInfo(this, "Update IP Successful", "Updating the local IP succeeded with the SynoLin Mobile Gateway.", MessageBoxButtons.OK);
                        }
                        else
                        {
                            Yaulw.WinForms.MsgBox.ShowError(this, "Update IP Failed", "Updating the local IP failed with the SynoLin Mobile Gateway.", MessageBoxButtons.OK);
                        }
                    }
                        
                    else
                    {
                        Yaulw.WinForms.MsgBox.ShowError(this, "External IP/Internal IP/ or Port not valid", String.Format("The external IP / internal IP or the Port are invalid external IP:{0} internal IP:{1} on Port:{2}", textDetectedExternalIP.Text , textDetectedInternalIP.Text, textExternalPort.Text), MessageBoxButtons.OK);
                    }

                }
               
            }
            catch (Exception exc)
            {
                Yaulw.WinForms.MsgBox.ShowError(this, "Update IP Exception Thrown", exc.Message , MessageBoxButtons.OK);
            }

        }

       

        /// <summary>
        /// Asks the registration server to contact the detected external IP on the external port
        /// reported by the service. On the internal network no call is made.
        /// </summary>
        private void btnIsServerReachable_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsOnSynoLinNetwork)
                {
                    Yaulw.WinForms.MsgBox.ShowInfo(this, "SynoLin Network", "Server won't be accessible from the Internet. You are located on the SynoLin Network.", MessageBoxButtons.OK);
                }
                else
                {
                    bool bIPandPort = ValidIPandPort(textDetectedExternalIP.Text, textExternalPort.Text);
                    if (bIPandPort)
                    {
                        if (RegistrationAPI.API.IsServerReachable(textDetectedExternalIP.Text, UInt32.Parse(textExternalPort.Text)))
                        {
                            Yaulw.WinForms.MsgBox.ShowInfo(this, "Communication Success", String.Format("SynoLin's Mobile Gateway successfully communicated with IP:{0} on Port:{1}", textDetectedExternalIP.Text, textExternalPort.Text), MessageBoxButtons.OK);
                        }
                        else
                        {
                            Yaulw.WinForms.MsgBox.ShowError(this, "Communication Failed", String.Format("SynoLin's Mobile Gateway was unsuccessful in communicating with IP:{0} on Port:{1}", textDetectedExternalIP.Text, textExternalPort.Text), MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        Yaulw.WinForms.MsgBox.ShowError(this, "External IP or Port not valid", String.Format("The external IP or the external Port are invalid IP:{0} on Port:{1}", textDetectedExternalIP.Text, textExternalPort.Text), MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception exc)
            {
                Yaulw.WinForms.MsgBox.ShowError(this, "ServerReachable Exception Thrown", exc.Message, MessageBoxButtons.OK);
            }
        }

        private void btnServiceStartStop_Click(object sender, EventArgs e)
        {
            // The mode comes from the button caption that CheckServiceStatus sets: "Start Service"
            // means start, any other caption means stop.
            bool bStart = btnServiceStartStop.Text.StartsWith("Start");
            if (bStart)
            {
                // The timestamp is taken before the start attempt, so the two-minute Stop lockout
                // applies even if the start fails.
                LastTimeServiceWasStarted = DateTime.Now;
                bool bStarted = Yaulw.Process.ServiceW.StartService(MOBILE_API_SERVICE_NAME, 240);
                if( bStarted)
                {
                    Yaulw.WinForms.MsgBox.ShowInfo(this, MOBILE_API_SERVICE_NAME, "The service successfully started.", MessageBoxButtons.OK);
                }
                else
                {
                    Yaulw.WinForms.MsgBox.ShowError(this, MOBILE_API_SERVICE_NAME, "The service start was unsuccessful.", MessageBoxButtons.OK);
                }
            }
            else
            {
                bool bStopped = Yaulw.Process.ServiceW.StopService(MOBILE_API_SERVICE_NAME, true, 240);
                if (bStopped)
                {
                    Yaulw.WinForms.MsgBox.ShowInfo(this, MOBILE_API_SERVICE_NAME, "The service successfully stopped.", MessageBoxButtons.OK);
                }
                else
                {
                    Yaulw.WinForms.MsgBox.ShowError(this, MOBILE_API_SERVICE_NAME, "The service stop was unsuccessful.", MessageBoxButtons.OK);
                }
            }

            // Refreshes the form at once, so the button caption and state match the new service
            // state without waiting for the timer.
            CheckServiceStatus();
        }

        /// <summary>
        /// Works the same way as btnUpdateService_Click but uses the full installer, and asks for
        /// confirmation first because the download can take a long time. Any answer other than Yes
        /// cancels.
        /// </summary>
        private void btnReinstall_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.DialogResult res = Yaulw.WinForms.MsgBox.ShowInfo(this, "Do you want to continue?", String.Format("You are about to delete the '{0}' and download the complete setup.exe online from:'{1}' and then re-install it. The download may take some time, depending on the speed of your internet connection.", MOBILE_API_SERVICE_NAME, Configuration.DOWNLOAD_SETUP_URL), MessageBoxButtons.YesNo);
                if (res != System.Windows.Forms.DialogResult.Yes) return;                

                //Clean up any new downloads
                try
                {
                    // The earlier copy is removed first, so the File.Exists check after the
                    // download reflects only this download.
                    if (File.Exists(SetupFileNameNPath))
                    {
                        File.Delete(SetupFileNameNPath);
                    }
                }
                catch (Exception)
                {
                    Yaulw.WinForms.MsgBox.ShowError(this, "Reinstalling the Service failed", String.Format("Failed to delete temporary setup file '{0}'. Please delete the file Manually.", SetupFileNameNPath), MessageBoxButtons.OK);
                    return;
                }

                //Download the Setup
                if (Yaulw.Net.WCHelper.DownloadFileFromURL(Configuration.DOWNLOAD_SETUP_URL, SetupFileNameNPath, true))
                {
                    if (File.Exists(SetupFileNameNPath))
                    {
                        //STOP THE SERVICE
                        Yaulw.Installer.Common.StopService(MOBILE_API_SERVICE_NAME, 30);

                        //RUN THE PACKAGE
                        Yaulw.Installer.Common.PSetupSpwan(SetupFileNameNPath, "", false);


                        //Close this application
                        dispTimer.Stop();
                        Application.Exit();
                        return;

                    }

                }

            }
            catch (Exception exc)
            {
                Yaulw.WinForms.MsgBox.ShowError(this, "Reinstalling the Service failed", exc.Message, MessageBoxButtons.OK);
                return;
            }

            // Reached only when the download reports failure or the file is missing afterwards.
            // Success exits the application, and exceptions return from inside the catch.
            Yaulw.WinForms.MsgBox.ShowError(this, "Reinstalling the Service failed", String.Format("Failed to download the file to update the service, please download and install manually: '{0}'", Configuration.DOWNLOAD_SETUP_URL), MessageBoxButtons.OK);
        }

    }
}
