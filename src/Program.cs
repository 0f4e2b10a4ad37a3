/*
 * Starts the Windows Forms application, shows an informational alert instead of the main form when
 * another process with the same name is already running, and otherwise runs the main form until it
 * closes.
 */
using System;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreFinder.UI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread, MethodImpl(MethodImplOptions.NoInlining)]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Configuration is loaded before the check because the alert takes its brand and title
            // from it.
            ConfigurationManager.ReadConfigFile();
            if (CheckIfAppRunning())
            {
                Util.ShowAlert(
                    ConfigurationManager.Brand,
                    ConfigurationManager.Title,
                    Messages.ANOTHER_APP_RUNNING_INFO,
                    Choice.OK,
                    IconType.INFORMATION);
            }
            else
            {
                Application.Run(new FrmMain());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckIfAppRunning()
        {
            try
            {
                string processName = Process.GetCurrentProcess().ProcessName;

                #region Check for existing process
                // The result includes the current process itself, so two matching processes make
                // the method return true.
                Process[] processes = Process.GetProcessesByName(processName);

                //if there is more than one process... 
                if (processes.Length > 1)
                {
                    return true;
                }
                return false;
                #endregion
            }
            catch
            {
                // Any failure while listing processes counts as no other instance, so the app
                // still starts.
                return false;
            }
        }
    }
}
