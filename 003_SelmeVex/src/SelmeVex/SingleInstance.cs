/*
 * Keeps the application to one instance per user. The first instance owns a named mutex and listens
 * on a named pipe; a later instance sends its command line through the pipe and ends. The first
 * instance hands the arguments to its main window (ISingleInstanceApp) on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Windows;

namespace SelmeVex
{
    internal static class SingleInstance<TApplication> where TApplication : Application
    {
        /// <summary>
        /// Joins the arguments for sending through the pipe; Listen splits the text on the same
        /// character to rebuild the list.
        /// </summary>
        private const char Delimiter = '\0';

        /// <summary>
        /// Kept in a static field so the mutex handle stays open for the life of the process;
        /// Cleanup closes it.
        /// </summary>
        private static Mutex _singleInstanceMutex;
        private static string _pipeName;

        /// <summary>
        /// 本进程的命令行参数（第一个为程序路径）
        /// </summary>
        public static IList<string> CommandLineArgs { get; private set; }

        /// <summary>
        /// 第一个实例返回true并开始监听；否则把命令行交给第一个实例并返回false
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            // Parsed from the full command line, so element 0 is the program path.
            CommandLineArgs = NativeMethods.CommandLineToArgvW(Environment.CommandLine);

            // 每个用户一个实例
            string applicationIdentifier = uniqueName + "_" + Environment.UserName;
            _pipeName = applicationIdentifier;

            bool firstInstance;
            // initiallyOwned is true; firstInstance comes back false when a mutex of this name
            // already exists for this user.
            _singleInstanceMutex = new Mutex(true, applicationIdentifier, out firstInstance);
            if (firstInstance)
            {
                // A background thread does not keep the process alive after the UI exits.
                Thread thread = new Thread(Listen);
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                SignalFirstInstance(CommandLineArgs);
            }
            return firstInstance;
        }

        public static void Cleanup()
        {
            if (_singleInstanceMutex != null)
            {
                _singleInstanceMutex.Close();
                _singleInstanceMutex = null;
            }
        }

        private static void SignalFirstInstance(IList<string> args)
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", _pipeName, PipeDirection.Out))
                {
                    // Waits up to 3 seconds. A timeout or any other failure is swallowed by the
                    // catch below, and the caller still returns false.
                    client.Connect(3000);
                    using (var writer = new StreamWriter(client))
                    {
                        // Disposing the writer flushes the text and closes the pipe, which lets
                        // ReadToEnd in the first instance finish.
                        writer.Write(string.Join(Delimiter.ToString(), args));
                    }
                }
            }
            catch (Exception)
            {
                // 第一个实例没有响应，放弃
            }
        }

        private static void Listen()
        {
            // Each pass creates a new server stream and serves exactly one client before looping.
            while (true)
            {
                try
                {
                    using (var server = new NamedPipeServerStream(_pipeName, PipeDirection.In))
                    {
                        server.WaitForConnection();
                        string text;
                        using (var reader = new StreamReader(server))
                        {
                            text = reader.ReadToEnd();
                        }
                        // For example, "app.exe\0-x" splits into ["app.exe", "-x"], and empty text
                        // gives [""].
                        IList<string> args = text.Split(Delimiter).ToList();
                        Application app = Application.Current as TApplication;
                        if (app != null)
                        {
                            // BeginInvoke moves the handling onto the UI thread without blocking
                            // this listener.
                            app.Dispatcher.BeginInvoke(new Action(() => ActivateFirstInstance(args)));
                        }
                    }
                }
                catch (IOException)
                {
                    // On an IOException it waits 100 ms, then the loop creates a fresh server
                    // stream.
                    Thread.Sleep(100);
                }
            }
        }

        private static void ActivateFirstInstance(IList<string> args)
        {
            // Current can be null during shutdown, so a late message is dropped.
            if (Application.Current == null)
            {
                return;
            }
            var mainWindow = Application.Current.MainWindow as ISingleInstanceApp;
            if (mainWindow != null)
            {
                mainWindow.SignalExternalCommandLineArgs(args);
            }
        }
    }
}
