/*
 * Starts the program as a single instance, copies a bundled database file into place on first run,
 * and reads stored settings to pick the first window. Shared values go into
 * Application.Properties: CHANGINGMODE comes from the command line, and SYSTEMMODE and SERVICEMODE
 * come from the database. Unhandled UI-thread exceptions are logged with their inner-exception
 * chain and replaced by a generic message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Microsoft.Shell;
using GarveVik.Enums;
using GarveVik.Helpers;
using MileNo.Messages;
using MileNo.ViewModels;
using RalviTo.LocalData;
using RalviTo.Utilities;

namespace MileNo
{
    using System.Windows.Threading;

    public partial class App : ISingleInstanceApp
    {
        private const string UniqueAppKey = "MileNo-c63d300f-b605-4d27-98f4-a1d938068236";

        [System.STAThread]
        public static void Main()
        {
            // A second launch fails this check and exits without creating an App; Cleanup runs
            // after the first instance's Run returns.
            if (SingleInstance<App>.InitializeAsFirstInstance(UniqueAppKey))
            {
                var application = new App();

                application.InitializeComponent();
                application.Run();

                // Allow single instance code to perform cleanup operations
                SingleInstance<App>.Cleanup();
            }
        }

        static App()
        {
            // Runs before any App exists, so the UI dispatcher is captured before startup code or
            // view models use it.
            DispatcherHelper.Initialize();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Set when ManageAccount restarts the program with this argument; it forces the
            // first-run window even if a mode is stored.
            var isChangingMode = Environment.GetCommandLineArgs().Contains("change-mode");
            Current.Properties["CHANGINGMODE"] = isChangingMode;

            base.OnStartup(e);

            //Check to see if the db file is in the right place already
            var localDbPath = DatabaseHelper.LocalSqlLitePath();
            // Copies MileNoDB from beside the assembly only when no file exists at the target
            // path, so an existing database is kept.
            if (!File.Exists(localDbPath))
            {
                var startupPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                var source = Path.Combine(startupPath, "MileNoDB");
                
                //If the directory to put the file in doesn't exist, create it (this is for users using ClickOnce installs and auto updates)
                var storePath = Path.GetDirectoryName(localDbPath);
                if(!Directory.Exists(storePath))
                {
                    Directory.CreateDirectory(storePath);
                }
                
                File.Copy(source, DatabaseHelper.LocalSqlLitePath());
            }

            using (var localData = new LocalData(DatabaseHelper.LocalSqlLitePath()))
            {
                localData.EnsureManagerFacilitiesTableExists();

                var systemMode = localData.GetSystemSetting("SYSTEMMODE"); 

                if (!string.IsNullOrEmpty(systemMode))
                {
                    Current.Properties["SYSTEMMODE"] = systemMode.AsEnum<SystemMode>();
                }

                if (string.IsNullOrEmpty(systemMode) || isChangingMode)
                {
                    StartupUri = new Uri("Views\\FirstRunWindow.xaml", UriKind.Relative);
                }
                else
                {
                    // Online and Service modes go to login. Every other stored mode
                    // takes the offline path.
                    if (systemMode == SystemMode.Online.ToString() || systemMode == SystemMode.Service.ToString())
                    {
                        StartupUri = new Uri("Views\\LoginWindow.xaml", UriKind.Relative);
                    }
                    else
                    {
                        // A missing value or exactly "True" asks for the offline password.
                        // Anything else opens MainWindow, such as "False", or lowercase "true"
                        // because the comparison is case-sensitive.
                        var offlinePasswordRequired = localData.GetSystemSetting("OfflinePasswordRequired");
                        if (string.IsNullOrEmpty(offlinePasswordRequired) || offlinePasswordRequired == true.ToString())
                        {
                            StartupUri = new Uri("Views\\OfflineModeWindow.xaml", UriKind.Relative);
                        }
                        else
                        {
                            StartupUri = new Uri("Views\\MainWindow.xaml", UriKind.Relative);
                        }
                    }
                }

                var isServicesEnabled = localData.GetSystemSetting("SERVICEMODE");
                // Only an empty string or exactly "False" stores false; any other value, including
                // null, counts as enabled.
                Current.Properties["SERVICEMODE"] = isServicesEnabled != string.Empty && isServicesEnabled != false.ToString();
            }

            // Attached after the database work, so exceptions thrown earlier in OnStartup don't
            // reach this handler.
            DispatcherUnhandledException += App_DispatcherUnhandledException;
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Messenger.Default.Send(new ToggleLoadingOverlay(Enums.ToggleOverlay.Hide, false));

            Exception ex = e.Exception;
            string errorMessage = "";
            string seperator = "{0}: {1}";
            // Writes one line per exception in the inner chain. For example, an
            // InvalidOperationException wrapping an IOException yields
            // "System.InvalidOperationException: msg" followed by "\n    Inner
            // System.IO.IOException: msg".
            do
            {
                errorMessage += string.Format(seperator, ex.GetType(), ex.Message);
                ex = ex.InnerException;
                seperator = "\n    Inner {0}: {1}";

            } while (ex != null);

            RalviTo.Utilities.LogHelper.AddLog(errorMessage);

            MessageBox.Show(MileNo.Properties.Resources.GenericErrorMsg);
            // Keeps the application running once the message is dismissed.
            e.Handled = true;
        }

        /// <summary>
        /// Receives arguments from later launches through SingleInstance; they are ignored and true
        /// is returned.
        /// </summary>
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            return true;
        }
    }
}
