using System;
using System.Configuration;
using log4net;

namespace PrinoVex.Gadgets
{
    #region Class ConfigurationManager
    /// <summary>
    /// The program's settings, read from the appSettings of its App.config.
    /// </summary>
    public static class ConfigurationManager
    {
        #region Data Members

        internal static ILog m_objLogFile = LogManager.GetLogger("Gadgets");

        #endregion

        #region Properties

        /// <summary>
        /// All of these stay null until ReadConfigFile runs.
        /// </summary>
        public static string Brand { get; private set; }
        public static string Title { get; private set; }
        public static string AppVersion { get; private set; }
        public static string CompanyName { get; private set; }
        public static string HelpFile { get; private set; }
        public static string OnlineSupportSite { get; private set; }
        public static string BuyOnlineSite { get; private set; }

        #endregion

        #region ReadConfigFile
        /// <summary>
        /// Reads the settings from the config file of the program's own executable, whichever
        /// process has loaded it.
        /// </summary>
        public static void ReadConfigFile()
        {
            try
            {
                // OpenExeConfiguration appends ".config" to the given path. For example, "App.exe"
                // reads "App.exe.config".
                Configuration objConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(
                    typeof(ConfigurationManager).Assembly.Location);
                KeyValueConfigurationCollection objSettings = objConfig.AppSettings.Settings;

                // The indexer returns null for a missing key, so .Value throws. Keys read before
                // it keep their values and the rest stay null.
                Brand = objSettings["Brand"].Value;
                Title = objSettings["Title"].Value;
                AppVersion = objSettings["AppVersion"].Value;
                CompanyName = objSettings["CompanyName"].Value;
                HelpFile = objSettings["HelpFile"].Value;
                OnlineSupportSite = objSettings["OnlineSupportSite"].Value;
                BuyOnlineSite = objSettings["BuyOnlineSite"].Value;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" Class : ConfigurationManager, Fun : ReadConfigFile");
                m_objLogFile.Error(" " + ex.Message);
                m_objLogFile.Error(" " + ex.StackTrace);
            }
        }

        #endregion
    }
    #endregion
}
