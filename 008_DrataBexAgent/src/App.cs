/*
 * Keeps one lazily created App that owns the agent's main window. CreateFrame shows the window and
 * attaches two handlers: an ordinary close is cancelled and the window hidden, while the frame's
 * exit event sets forceClose, closes the window for real and shuts the WPF application down. The
 * createChannel overloads hand their arguments to the frame only once CreateFrame has run, and
 * print any exception instead of throwing it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace DrataBex.Agent
{
    internal sealed class App
    {
        private MainFrame mainFrame;
        /// <summary>
        /// True only while a shutdown requested through the frame's exit event is closing the
        /// window; frameWindow_Closing reads it to tell that close apart from a user close.
        /// </summary>
        private bool forceClose = false;

        #region 싱글톤 패턴

        public static App Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new App();
                }
                return s_Instance;
            }
        }

        private static App s_Instance = null;

        #endregion

        public void CreateFrame()
        {
            mainFrame = new MainFrame();
            mainFrame.Show();
            mainFrame.frameExitEvent += delegate(object s, EventArgs e)
            {
                forceClose = true;
                if (mainFrame != null)
                {
                    mainFrame.Close();
                }
                Application.Current.Shutdown();
            };
            mainFrame.Closing += new CancelEventHandler(frameWindow_Closing);
            forceClose = false;
            Mouse.OverrideCursor = null;
        }

        private void frameWindow_Closing(object sender, CancelEventArgs e)
        {
            // A close not started by the exit event is cancelled and the window only hidden, so
            // the process keeps running.
            if (!forceClose)
            {
                mainFrame.Hide();
                e.Cancel = true;
            }
        }

        public void createChannel(ReadOnlyCollection<string> arguments)
        {
            try
            {
                if ((mainFrame != null) && (arguments != null))
                {
                    mainFrame.createChannel(arguments);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("createChannel: " + e);
            }
        }

        public void createChannel(string[] arguments)
        {
            try
            {
                if ((mainFrame != null) && (arguments != null))
                {
                    mainFrame.createChannel(arguments);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("createChannel: " + e);
            }
        }

        public void Dispose()
        {
            mainFrame.Dispose();
        }
    }
}
