namespace Microsoft.Shell {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Pipes;
    using System.Threading;
    using System.Windows;
    using System.Windows.Threading;

    /// <summary>
    /// Window messages, for NativeMethods.MessageHandler.
    /// </summary>
    public enum WM {
    }

    /// <summary>
    /// The application class of a program that runs as a single instance.
    /// </summary>
    public interface ISingleInstanceApp {
        /// <summary>
        /// Receives the command line of a later launch, on the first instance's UI thread.
        /// </summary>
        bool SignalExternalCommandLineArgs(IList<string> args);
    }

    /// <summary>
    /// Lets only the first instance of an application run. A named mutex tells the first instance
    /// apart; a later launch hands its command line to the first instance over a named pipe.
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp {
        private static Mutex singleInstanceMutex;
        private static string channelName;

        /// <summary>
        /// Returns true for the first instance, which then listens for later launches. A later
        /// launch signals the first instance and gets false.
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName) {
            // One instance per user.
            string applicationIdentifier = uniqueName + Environment.UserName;
            channelName = applicationIdentifier + ":SingleInstanceIPCChannel";

            bool firstInstance;
            singleInstanceMutex = new Mutex(true, applicationIdentifier, out firstInstance);
            if (firstInstance) {
                Thread listener = new Thread(ListenForLaunches) { IsBackground = true };
                listener.Start();
            }
            else {
                SignalFirstInstance();
            }
            return firstInstance;
        }

        /// <summary>
        /// Frees the mutex; call when the first instance's application has ended.
        /// </summary>
        public static void Cleanup() {
            if (singleInstanceMutex != null) {
                singleInstanceMutex.Close();
                singleInstanceMutex = null;
            }
        }

        private static void ListenForLaunches() {
            while (true) {
                try {
                    using (NamedPipeServerStream server = new NamedPipeServerStream(channelName, PipeDirection.In)) {
                        server.WaitForConnection();
                        string commandLine;
                        using (StreamReader reader = new StreamReader(server)) {
                            commandLine = reader.ReadToEnd();
                        }
                        Application application = Application.Current;
                        if (application != null) {
                            application.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                ((TApplication)application).SignalExternalCommandLineArgs(NativeMethods.CommandLineToArgvW(commandLine))));
                        }
                    }
                }
                catch (IOException) {
                    // A launch that went away mid-message; wait for the next one.
                }
            }
        }

        private static void SignalFirstInstance() {
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", channelName, PipeDirection.Out)) {
                try {
                    client.Connect(1000);
                }
                catch (TimeoutException) {
                    return;
                }
                using (StreamWriter writer = new StreamWriter(client)) {
                    writer.Write(Environment.CommandLine);
                }
            }
        }
    }
}
