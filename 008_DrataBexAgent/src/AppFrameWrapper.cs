/*
 * Starts the agent as a single instance that hosts a WPF application inside the Visual Basic
 * single-instance framework. Before any window exists, OnStartup scans other processes with the
 * same name. It kills those with an older assembly version from the same company, or hands the
 * command line to an equal or newer one and quits. Otherwise it builds and runs the WPF
 * Application. Later launches of this same executable deliver their arguments through
 * OnStartupNextInstance.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;

namespace DrataBex.Agent
{
    sealed class AppFrameWrapper : WindowsFormsApplicationBase
    {
        private System.Windows.Application application;

        public AppFrameWrapper()
        {
            // With this set, a second launch of the same executable is routed to
            // OnStartupNextInstance in the running instance instead of reaching OnStartup.
            IsSingleInstance = true;
        }

        protected override bool OnStartup(Microsoft.VisualBasic.ApplicationServices.StartupEventArgs eventArgs)
        {
            // A true result means another instance took the arguments, so this process ends
            // without creating any WPF objects.
            if (application_SingleProcessing(eventArgs.CommandLine))
                return false;

            application = new System.Windows.Application();
            application.Startup += new System.Windows.StartupEventHandler(application_Startup);
            application.Exit += new ExitEventHandler(application_Exit);
            application.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(application_DispatcherUnhandledException);
            // Run blocks until the WPF application exits; returning false afterwards keeps the
            // base class from starting its own main form.
            application.Run();
            return false;
        }

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            // A relaunch without arguments leaves the running instance as it is.
            if (eventArgs != null && eventArgs.CommandLine != null && eventArgs.CommandLine.Count() > 0)
            {
                App.Instance.createChannel(eventArgs.CommandLine);
            }
        }

        void application_Startup(object sender, System.Windows.StartupEventArgs e)
        {
            App.Instance.CreateFrame();

            if (e.Args.Length > 0)
            {
                App.Instance.createChannel(e.Args);
            }
        }

        void application_Exit(object sender, ExitEventArgs e)
        {
            App.Instance.Dispose();
        }

        void application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Handled is left false, so after the box is shown the exception still ends the
            // application.
            MessageBox.Show(e.Exception.Message + "\r\n" + e.Exception.StackTrace);
        }

        /// <summary>
        /// Returns true when the launch was handed to another running instance, false when this
        /// process should start normally.
        /// </summary>
        bool application_SingleProcessing(ReadOnlyCollection<string> arguments)
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            Version current_version = AssemblyName.GetAssemblyName(current.MainModule.FileName).Version;

            foreach (var process in processes)
            {
                if (process.Id == current.Id)
                    continue;
                bool same_company;
                Version directory_version;
                try
                {
                    same_company = string.Equals(process.MainModule.FileVersionInfo.CompanyName, current.MainModule.FileVersionInfo.CompanyName);
                    directory_version = same_company ? AssemblyName.GetAssemblyName(process.MainModule.FileName).Version : null;
                }
                catch (Exception exception)
                {
                    // A process whose module details cannot be read is skipped.
                    Console.WriteLine(exception.ToString());
                    continue;
                }
                if (same_company)
                {
                    // For example, current 2.1 against running 2.0 gives 1, so the older process
                    // is killed and scanning continues; 2.0 against 2.0 gives 0 and hands off.
                    int compare_to = current_version.CompareTo(directory_version);
                    if (compare_to > 0)
                    {
                        try
                        {
                            process.Kill();
                        }
                        catch (Exception exception)
                        {

                            Console.WriteLine(exception.ToString());
                        }
                    }
                    else
                    {
                        if (arguments != null && arguments.Count() > 0)
                        {
                            string args = Utility.GetCommandLineArgumentString(arguments);
                            try
                            {
                                // The running process's own executable is launched again with the
                                // arguments.
                                Process.Start(process.MainModule.FileName, args);
                            }
                            catch (Exception exception)
                            {

                                Console.WriteLine(exception.ToString());
                            }
                        }
                        // This is returned even when there were no arguments or the launch failed.
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
