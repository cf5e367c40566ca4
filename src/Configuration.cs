using System.Configuration;

namespace PlutoServer.MSL
{
    /// <summary>
    /// The settings of the program, read from the appSettings of its config file
    /// </summary>
    public static class Configuration
    {
        public static string CHECK_VERSION_URL { get; private set; }
        public static string DETERMINE_EXTERNAL_IP_ADDRESS_URL { get; private set; }
        public static string REGISTRATION_HOST_URL { get; private set; }
        public static string REGISTRATION_CHANNEL_PORT { get; private set; }
        public static string DOWNLOAD_MINISETUP_URL { get; private set; }
        public static string DOWNLOAD_SETUP_URL { get; private set; }

        /// <summary>
        /// Reads the settings from the config file that ships beside this assembly
        /// </summary>
        public static void Load(bool bReload)
        {
            KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(typeof(Configuration).Assembly.Location).AppSettings.Settings;
            CHECK_VERSION_URL = settings["CHECK_VERSION_URL"].Value;
            DETERMINE_EXTERNAL_IP_ADDRESS_URL = settings["DETERMINE_EXTERNAL_IP_ADDRESS_URL"].Value;
            REGISTRATION_HOST_URL = settings["REGISTRATION_HOST_URL"].Value;
            REGISTRATION_CHANNEL_PORT = settings["REGISTRATION_CHANNEL_PORT"].Value;
            DOWNLOAD_MINISETUP_URL = settings["DOWNLOAD_MINISETUP_URL"].Value;
            DOWNLOAD_SETUP_URL = settings["DOWNLOAD_SETUP_URL"].Value;
        }
    }
}
