/*
 * Turns command packets received for a channel into local actions. handleMessage splits the header
 * into fields and dispatches on the numeric command in the fifth field. Command 601 synthesizes a
 * keystroke, launches or raises a named program, clears the focused input, or, for any other
 * content, encrypts it with Utility.AESEncrypt256 and sends it back over the channel on a
 * thread-pool thread; with no channel an error record is written through MainFrame instead.
 * Command 401 places the content on the clipboard on the UI thread and pastes it with Ctrl+V.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using DrataBex.Contract;

namespace DrataBex.Agent
{
    public class HNetVCControl
    {
        private const Int32 SW_RESTORE = 9;

        MainFrame main;

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr handle);
        [DllImport("User32.dll")]
        private static extern bool ShowWindow(IntPtr handle, int nCmdShow);
        [DllImport("User32.dll")]
        private static extern bool IsIconic(IntPtr handle);

        private String[] PACKET_HEADER_SEPERATOR = { "&%=Z-%&" };

        public delegate bool AsyncMethodCaller(INetworkService channel, String header, String content, out String cmdStr);

        public HNetVCControl(MainFrame main)
        {
            this.main = main;
        }
        public bool handleMessage(INetworkService channel, String header, String content, string url)
        {
            bool isSucceed = true;

            Console.WriteLine("header => " + header);
            Console.WriteLine("content => " + content);

            string[] values = null;

            if (header == null) {
                return false;
            }

            // Empty pieces are dropped, so the indexes below count only non-empty fields; at least
            // five are needed.
            values = header.Split(PACKET_HEADER_SEPERATOR, StringSplitOptions.RemoveEmptyEntries);

            if (values.Length < 5) {
                return false;
            }

            string functionKey = values[2];
            string headerKey = values[3];

            Int32 commandId;
            // A non-numeric command field rejects the packet; an unknown number falls through the
            // switch and still returns true.
            if (!Int32.TryParse(values[4], out commandId)) {
                return false;
            }

            switch (commandId) {
                case 601: {
                    // Matching is exact and case-sensitive; the first matching name wins and
                    // anything unrecognised reaches the channel branches at the end.
                    if (content.Equals("OccurEscapeKeyEvent")) {
                         System.Windows.Forms.SendKeys.SendWait("{ESC}");
                    } else if ( content.Equals("OccurEnterKeyEvent")) {
                         System.Windows.Forms.SendKeys.SendWait("{ENTER}");
                    } else if ( content.Equals("OccurLeftKeyEvent")) {
                         System.Windows.Forms.SendKeys.SendWait("{Left}");
                    } else if ( content.Equals("OccurRightKeyEvent")) {
                         System.Windows.Forms.SendKeys.SendWait("{Right}");
                    } else if ( content.Equals("OccurSelectAll")) {
                        System.Windows.Forms.SendKeys.SendWait("^a"); // ctrl + a
                    } else if ( content.Equals("HwpExe")) {
                         startProcess("Hwp");
                    } else if ( content.Equals("ShowExe")) {
                         startProcess("HShow");
                    } else if ( content.Equals("CellExe")) {
                         startProcess("HCell");
                    } else if ( content.Equals("WordExe")) {
                         startProcess("HWord");
                    } else if ( content.Equals("SmartInputExe")) {
                         startProcess("SmartInput");
                    } else if ( content.Equals("CloudClipboardExe")) {
                         startProcess("CloudClipboard");
                    } else if ( content.Equals("InputTxtCancel")) {
                         System.Windows.Forms.SendKeys.SendWait("^a");
                         System.Windows.Forms.SendKeys.SendWait("{BKSP}");
                    } else if (channel == null) {
                         // Without a channel the content cannot be forwarded, so an error record
                         // is written under the same function and header keys.
                         NotifyError(functionKey, headerKey);
                    } else {
                        // The url is passed to Utility.AESEncrypt256 along with the content; the
                        // encrypted text is what the host receives.
                        string sendData = Utility.AESEncrypt256(content, url);
                        this.AsyncSendCommandMessage(channel, header, sendData);
                    }
                    break;
                } // HWP_VC_CMD_ID_SEND_ENVIRONMENT
                case 401: {
                    // The clipboard paste happens only when a channel is present; otherwise
                    // command 401 does nothing.
                    if ( channel != null ) {
                         updateClipboardData(content);
                    }
                    break;
                } // HWP_VC_CMD_ID_WRITE_STRING
            }


            return isSucceed;
        }

        private void startProcess(String appName)
        {
            // A running instance is raised instead of starting a second one; otherwise
            // "<appName>.exe" is started by name, and a failure to start is only printed.
            if (BringProcessToFront(appName)) {
                // 실행중이면 foreground
                return;
            }
            string extractExe = appName + ".exe";
            try {
                System.Diagnostics.Process.Start(extractExe);
            } catch (Exception e) {
                System.Console.WriteLine("startProcess: appName -- " + e.Message);
            }
        }

        /// <summary>
        /// Uses the last process returned for the name; a minimized window is restored (SW_RESTORE)
        /// before SetForegroundWindow, whose result decides whether startProcess stops. Any
        /// exception counts as not found.
        /// </summary>
        private bool BringProcessToFront(String processName) {
            try {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);
                if (processes.Length > 0) {
                    // 목록의 마지막 프로세스를 앞으로 가져온다.
                    System.Diagnostics.Process proc = processes[processes.Length - 1];
                    if (proc != null) {
                        IntPtr handle = proc.MainWindowHandle;

                        if (IsIconic(handle)) {
                            ShowWindow(handle, SW_RESTORE);
                        }

                        return SetForegroundWindow(handle);
                    }
                }

                return false;
            } catch {
                return false;
            }
        }

        private void NotifyError(String functionKey, String headerKey)
        {
            // The error record is the error code's number followed by a terminating separator
            // string.
            string data = Convert.ToString((int) DRAMEZA_ACC_ERROR.HNET_ACC_ERROR_VC_NOT_READY) + "&%=X-%&";

            main.WriteData(functionKey, headerKey, data);
        }

        delegate void SetClipboardData( string text );
        private void updateClipboardData(String text)
        {

			SetClipboardData d = new SetClipboardData(setClipboardData);
			// Dispatcher.Invoke runs the clipboard work on the window's UI thread and blocks until
			// it finishes, since the clipboard needs an STA thread.
			main.Dispatcher.Invoke(d, new object[] {text} );
		}

        private void setClipboardData( string text )
        {
            try {
                DataObject dataObject = new DataObject( );

                if (text != null && text.Length > 0)
                {
                    dataObject.SetData (DataFormats.Text, text);
                    // Alongside the text, a second custom-named format with a null payload goes
                    // into the same data object.
                    dataObject.SetData("HANCOMSPEECHINPUT", null);

                    // The true argument keeps the data on the clipboard after this process exits;
                    // Ctrl+V then pastes it into the focused window.
                    Clipboard.SetDataObject(dataObject, true);

                    System.Windows.Forms.SendKeys.SendWait("^v");
                }
            } catch (Exception e) {
                DrataBexEventLog.Fatal( "setClipboardData: " + e );
            }
        }

        public bool AsyncSendCommandMessage(INetworkService channel, String header, String content)
        {
            String cmdStr = "";
            
            AsyncMethodCaller caller = new AsyncMethodCaller(this.SendCommandMessage);
            
            // BeginInvoke runs SendCommandMessage on a thread-pool thread and returns at once; the
            // caller always gets true, and send errors surface only in AsyncCallbackImpl.
            IAsyncResult caUserResult = caller.BeginInvoke(channel, header, content, out cmdStr, new AsyncCallback(AsyncCallbackImpl), null);

            return true;
        }


        /// <summary>
        /// Runs on the pool thread; cmdStr echoes the content for the callback to print, and the
        /// return value is false whether or not the send happens.
        /// </summary>
        bool SendCommandMessage(INetworkService channel, String header, String content, out String cmdStr)
        {
            bool isSucceed = false;
            
            Console.WriteLine("excuteCommand:  " + content + " end ");

            cmdStr = content;

            if (channel != null)
            {
                channel.TransmitData(header, content, null);
            }

            return isSucceed;
        }

        private static void AsyncCallbackImpl(IAsyncResult ar)
        {
            AsyncResult result = (AsyncResult)ar;

            // The original delegate is recovered from the AsyncResult so EndInvoke can be called
            // on it, which completes the call.
            AsyncMethodCaller caller = (AsyncMethodCaller)result.AsyncDelegate;

            String state = (String)ar.AsyncState;

            String cmdStr = "";

            try
            {
                // EndInvoke rethrows the worker's exception. Timeouts and other faults are
                // caught here so they do not escape on the thread-pool thread.
                caller.EndInvoke(out cmdStr, ar);
            }
            catch (System.TimeoutException e)
            {
                Console.WriteLine("AsyncCallbackImpl: e " + e);
            }
            catch (Exception e)
            {
                Console.WriteLine("AsyncCallbackImpl: e " + e);
            }

            Console.WriteLine("CallbackMethod: cmdStr = " + cmdStr);
        }
    }
}
