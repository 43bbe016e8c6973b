/*
 * Opens the Advanced View by running an external MileNo.exe with elevation on a background worker
 * while the app's visible windows are hidden. ShellToAdvancedView hides the windows and stores the
 * database path and callback in static fields. It then starts the worker, whose DoWork handler
 * reads those fields, writes the path to the registry, launches the process and waits for it to
 * exit. RunWorkerCompleted then shows the hidden windows again, runs the callback and clears the
 * main view model's dirty flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using CommonServiceLocator;
using Microsoft.Win32;
using GarveVik.Enums;
using MileNo.Helpers;
using MileNo.Properties;
using MileNo.ViewModels;
using Application=System.Windows.Application;

namespace MileNo.Helpers
{
    public static class ProcessShellHelper
    {
        /// <summary>
        /// Created once and reused, so the handlers are attached only on first use.
        /// </summary>
        private static BackgroundWorker _worker;
        private static string _dbPath;
        private static Action _callWhenFinished;
        /// <summary>
        /// Holds only the windows hidden by the latest call, which are the ones shown again on
        /// completion.
        /// </summary>
        private static readonly List<Window> _hiddenWindows = new List<Window>();

        public static void ShellToAdvancedView(string dbPath, Action callWhenFinished)
        {
            if (string.IsNullOrEmpty(dbPath))
                throw new ArgumentNullException("dbPath");
            if (callWhenFinished == null)
                throw new ArgumentNullException("callWhenFinished");
            _dbPath = dbPath;
            _callWhenFinished = callWhenFinished;

            _hiddenWindows.Clear();

            foreach (var window in Application.Current.Windows)
            {
                var realWindow = window as Window;
                if (realWindow.Visibility == Visibility.Visible)
                {
                    realWindow.Hide();
                    _hiddenWindows.Add(realWindow);
                }
            }
                 

            if(_worker == null)
            {
                _worker = new BackgroundWorker();
                _worker.DoWork += worker_DoWork;
                _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            }

            // A call made before the previous run completes makes RunWorkerAsync throw
            // InvalidOperationException, because the worker is still busy.
            _worker.RunWorkerAsync();
        }

        private static void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The Path value is only written when this key already exists; the key is opened
            // writable.
            RegistryKey savedPath = Registry.CurrentUser.OpenSubKey("SOFTWARE\\VB and VBA Program Settings\\MileNo\\DB", true);
            
            if(savedPath != null)
            {
                savedPath.SetValue("Path", _dbPath, RegistryValueKind.String);
            }

            var psi = new ProcessStartInfo();
            psi.WindowStyle = ProcessWindowStyle.Hidden;

            var codeBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
            // Turns the directory taken from the assembly's CodeBase URI into a local file-system
            // path.
            var dirName = new Uri(codeBase).LocalPath;

            // With a debugger attached, the executable is looked up relative to the development
            // tree instead of the installed layout.
            if (Debugger.IsAttached)
            {
                //development
                psi.WorkingDirectory = Path.Combine(dirName, "..\\..\\..\\..\\..\\IXVADOR COMMAND BUTTONS");
            }
            else
            {
                //live
                psi.WorkingDirectory = Path.Combine(dirName, "..\\..\\MileNo");
            }

            psi.FileName = "MileNo.exe";
            psi.UseShellExecute = true;
            psi.Verb = "runas"; //prompts for admin credentials
            var systemMode = Application.Current.Properties["SYSTEMMODE"];
            // Offline system mode selects the stand-alone launch argument.
            if(systemMode.ToString() == SystemMode.Offline.ToString())
            {
                psi.Arguments = "From_MileNo_StandAlone.Net";
            }
            else
            {
                psi.Arguments = "From_MileNo.Net";
            }
            // For example, in online mode with path D:\db.mdb the arguments become
            // "From_MileNo.Net D:\db.mdb".
            psi.Arguments += " " + _dbPath;

            try
            {
                using (var process = new Process())
                {
                    process.StartInfo = psi;
                    process.Start();
                    // Blocks only the worker thread, so the hidden UI stays responsive until the
                    // external program exits.
                    process.WaitForExit();
                }
            }
            catch (Win32Exception ex)
            {
                if (ex.NativeErrorCode == 1223) //The error message that the user refused UAC
                {
                    System.Windows.MessageBox.Show("Advanced View requires extra access to your computer, but you selected 'No'.  Returning to the standard view.", "User Access Control");
                }
                else
                {
                    // A rethrown exception is captured by BackgroundWorker into
                    // RunWorkerCompleted's e.Error. That value is not read, so the windows are
                    // still shown again.
                    throw;
                }
            }            
        }

        private static void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the thread that started the worker, so the windows can be shown here when
            // started from the UI thread.
            foreach (var window in _hiddenWindows)
            {
                window.Show();
            }
            _callWhenFinished.Invoke();
            //ugly hack - but - causes the window to NOT complain about moving and leaving the current tab
            var vm = ServiceLocator.Current.GetInstance<MainWindowViewModel>();
            vm.CurrentTabIsDirty = false;

        }
    }
}
