/*
 * Turns messages from a connected device into desktop actions. ReceiveMessage splits each header
 * and then does one of these: types Enter or Backspace, records the batch size or device name,
 * drives a progress dialog, or moves a received text or file into the save folder and acknowledges
 * it. Outgoing messages go through the single HNetHostSender handler with the function key
 * "HFK_SI". All UI work is marshalled onto the MainFrame dispatcher with Dispatcher.Invoke: the
 * status label, device name, disconnect button, completion message and pasting. receiveFile,
 * receiveTotalFile and receiveDlg hold the state of the current batch, and closeReceiveDlg resets
 * them together.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Controls;

using BrushConverter = System.Windows.Media.BrushConverter;

using Hnc.Controls;

namespace SmartInput.View
{
    internal class BluetoothControl
    {
        private MainFrame main;
        private Explorer listView;
        /// <summary>
        /// Extension of the last item pasted by addItem, used to decide whether an extra Enter goes
        /// before the next paste; null until the first paste.
        /// </summary>
        private string pastType;
        private string deviceName;
        /// <summary>
        /// Number of text or file messages handled in the current batch; compared with
        /// receiveTotalFile to detect the end of the batch.
        /// </summary>
        private int receiveFile = 0;
        private ReceiveProgressDlg receiveDlg;
        /// <summary>
        /// Byte count last reported by SI_MSG_RECEIVE_DATA in single-file mode.
        /// </summary>
        private long receiveLength = 0;
        /// <summary>
        /// Expected number of items in the batch; 1 means single-file mode, where progress is
        /// tracked in bytes instead of items. Set by SI_MSG_LISTCOUNT and reset to 1 by
        /// closeReceiveDlg.
        /// </summary>
        private int receiveTotalFile = 1;

        public delegate void DrataBexSendToHost(string functionKey, string data);
        public event DrataBexSendToHost HNetHostSender;

        public BluetoothControl(MainFrame main, Explorer listView)
        {
            this.main = main;
            this.listView = listView;
        }

        /// <summary>
        /// Closes any open progress dialog, resets the batch counters and removes the temporary
        /// file through Utility.DeleteBinFile.
        /// </summary>
        public void Dispose()
        {
            closeReceiveDlg();
            Utility.DeleteBinFile();
        }

        /// <summary>
        /// Entry point for connection status changes; the code is interpreted by showMsg, and
        /// values other than 1, 2, 0 and -1 leave the UI unchanged.
        /// </summary>
        public void ReceiveStatus(int status)
        {
            updateConnectInfo(status);
        }

        /// <summary>
        /// With no handler attached the message is only written to the console.
        /// </summary>
        private void SendData(string data)
        {
            Console.WriteLine("Send-> " + data);

            if (HNetHostSender != null)
            {
                HNetHostSender("HFK_SI", data);
            }
        }

        /// <summary>
        /// Removes every handler currently attached before adding this one, so at most one sender
        /// is subscribed at a time; passing null leaves none.
        /// </summary>
        public void SetHNetHostSenderHandler(DrataBexSendToHost handler)
        {
            if (HNetHostSender != null)
            {
                Delegate[] delegates
                    = this.HNetHostSender.GetInvocationList();

                foreach (var del in delegates)
                {
                    this.HNetHostSender -= del as DrataBexSendToHost;
                }
            }

            this.HNetHostSender += handler;
        }

        /// <summary>
        /// Header fields are separated by "&amp;%=Z-%&amp;"; field 4 is the message code and field
        /// 5 a length, both parsed before the switch, so every message needs at least six
        /// numeric-where-required fields or Convert throws. savePath names the file already written
        /// for this message.
        /// </summary>
        public void ReceiveMessage(string header, string data, string savePath)
        {
            string[] header_split = null;
            string[] delemeter = { "&%=Z-%&" };
            header_split = header.Split(delemeter, System.StringSplitOptions.None);

            string sendMsg = "";

            int msg = Convert.ToInt32(header_split[4]);
            string viewName = null;
            string destPath = null;
            string movedPath = null;
            string extension = null;
            long dataLength = Convert.ToInt64(header_split[5]);
            switch (msg)
            {
                case Consts.SI_MSG_TEXT:
                    /* text (convert to txt file)
                     * header_split[0] : command
                     * header_split[1] : function key
                     * header_split[2] : ms start
                     * header_split[3] : packet number
                     * header_split[4] : command flag
                     * header_split[5] : length
                     */
                    string emailSub = data.Substring(0, data.Length > 5 ? 5 : data.Length);
                    // Trim only strips the ends; the Replace calls below turn inner line breaks
                    // into spaces, and the loop replaces characters not allowed in file names with
                    // '_'.
                    emailSub = emailSub.Trim(Environment.NewLine.ToCharArray());
                    emailSub = emailSub.Trim('\n');
                    emailSub = emailSub.Trim('\t');
                    emailSub = emailSub.Trim(' ');
                    emailSub = emailSub.Replace("\"", "");
                    emailSub = emailSub.Replace(Environment.NewLine, " ").Replace('\n', ' ').Replace('\r', ' ');
                    foreach (char invalidChar in System.IO.Path.GetInvalidFileNameChars())
                        emailSub = emailSub.Replace(invalidChar, '_');

                    // For data "Hello world" the name becomes "Hello" followed by the 14-digit
                    // timestamp and ".txt".
                    viewName = emailSub + DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt";
                    destPath = System.IO.Path.ChangeExtension(savePath, "txt");

                    break;
                case Consts.SI_MSG_FILE:
                    // The original file name arrives as the seventh header field.
                    viewName = header_split[6];
                    destPath = System.IO.Path.ChangeExtension(savePath, System.IO.Path.GetExtension(viewName));
                    break;
                case Consts.SI_MSG_COMMAND_ENTER:
                    SendKeys.SendWait("{ENTER}");
                    return;
                case Consts.SI_MSG_COMMAND_BACK:
                    SendKeys.SendWait("{BKSP}");
                    return;
                case Consts.SI_MSG_LISTCOUNT:
                    // Item count of the coming batch, acknowledged at once with the code followed
                    // by the outgoing delimiter "&%=X-%&".
                    receiveTotalFile = Convert.ToInt32(data);

                    sendMsg = Convert.ToString(Consts.SI_MSG_LISTCOUNT) + "&%=X-%&";
                    SendData(sendMsg);
                    return;
                case Consts.SI_MSG_DEVICENAME:
                    this.deviceName = data;

                    updateDeviceInfo(this.deviceName);

                    return;
                case Consts.SI_MSG_RECEIVE_DATA:
                    // A single transfer below MINIMUM_SIZE bytes gets no progress dialog; break
                    // leaves viewName null so nothing else happens.
                    if (receiveTotalFile == 1 && dataLength < Consts.MINIMUM_SIZE)
                        break;

                    if (receiveDlg == null)
                    {
                        // The dialog range is the byte length for one file or the item count for a
                        // batch.
                        long dataSize = receiveTotalFile == 1 ? dataLength : receiveTotalFile;
                        receiveDlg = new ReceiveProgressDlg(dataSize, this.deviceName);
                        receiveDlg.Topmost = true;
                        // ShowDialog is modal and returns only after the window closes, so the
                        // check below covers receiveDlg having been cleared by closeReceiveDlg
                        // meanwhile.
                        receiveDlg.ShowDialog();
                    }

                    if (receiveDlg != null)
                    {
                        if (receiveTotalFile == 1)
                        {
                            // In single-file mode data holds the byte count received so far.
                            receiveLength = Convert.ToInt64(data);

                            if (receiveLength > 0)
                            {
                                receiveDlg.UpdateProgress(receiveLength, true);
                            }
                        }
                        else
                        {
                            receiveDlg.UpdateProgress(receiveFile, false);
                        }
                    }
                    return;
                case Consts.SI_MSG_SENDCANCEL:
                    // Cancels the batch; viewName stays null so the save step below is skipped.
                    closeReceiveDlg();
                    break;
            }
            // Reached with a name only for SI_MSG_TEXT and SI_MSG_FILE, the cases that set
            // viewName.
            if ((viewName != null))
            {
                if (System.IO.File.Exists(destPath))
                {
                    /* get random number for prevent save same name file */
                    Random rd = new System.Random();
                    destPath = rd.Next() + destPath;
                }

                if (System.IO.File.Exists(savePath))
                {
                    // Target is the save folder plus the file name of viewName, passed through
                    // Utility.getNextFileName; the message code is acknowledged only after
                    // File.Move returns.
                    string originPath = ConfigData.GetSavePath() + System.IO.Path.GetFileName(viewName);
                    originPath = Utility.getNextFileName(originPath);
                    System.IO.File.Move(savePath, originPath);
                    movedPath = originPath;

                    sendMsg = Convert.ToString(msg) + "&%=X-%&";
                    SendData(sendMsg);
                }
                // Counted even when savePath was missing. With a batch of 3, the third item makes
                // receiveFile 3, closeReceiveDlg resets it to 0, and the check below shows the
                // completion message.
                receiveFile++;
                if (receiveTotalFile > 1)
                {
                    receiveDlg.UpdateProgress(receiveFile, false);
                }

                if (receiveFile == receiveTotalFile)
                {
                    closeReceiveDlg();
                }

                if (movedPath != null)
                {
                    // Pastes the moved file into the foreground app on the UI thread.
                    addItemUpdate(movedPath);

                    movedPath = null;
                }

                // The counters are reset once the whole batch is saved; the save is then reported
                // when the notification setting is on.
                if (receiveFile == 0 && ConfigData.GetSaveNotification())
                {
                    showSaveMsg();
                }
            }

        }

        /// <summary>
        /// Also returns to single-file mode with a zero count, which is how ReceiveMessage detects
        /// a finished batch.
        /// </summary>
        public void closeReceiveDlg()
        {
            if (receiveDlg != null)
            {
                receiveDlg.Close();
                receiveDlg = null;
            }
            receiveFile = 0;
            receiveTotalFile = 1;
        }
        /// <summary>
        /// Shows status 2, sends COMMON_MSG_STATUS_DISCONNECT with the outgoing delimiter, then
        /// shows status 0; both status changes run updateDisconnect.
        /// </summary>
        public void Disconnect()
        {
            updateConnectInfo(2);

            string sendMsg = Convert.ToString(Consts.COMMON_MSG_STATUS_DISCONNECT) + "&%=X-%&";
            SendData(sendMsg);
            updateConnectInfo(0);
        }

        /// <summary>
        /// Invoke waits until showCompleteMsg returns on the UI thread.
        /// </summary>
        private void showSaveMsg()
        {
            ShowMessage consumer = showCompleteMsg;
            main.Dispatcher.Invoke(consumer);
        }

        private void showCompleteMsg()
        {
            string msgStr = App.Instance.FrameEngine.ControlEngine.StringManager.GetString("IDS_SaveComplete");
            Hnc.Controls.MessageBox.Show(App.Instance.FrameEngine.ControlEngine, msgStr, App.Instance.FrameEngine.ControlEngine.StringManager.GetString("IDS_AppName"), Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Info);
        }

        /// <summary>
        /// Delegate types that carry the private UI methods and their arguments into
        /// Dispatcher.Invoke.
        /// </summary>
        private delegate void AddItem(String file);

        private delegate void ShowDeviceMsg(string name);

        private delegate void ShowMsg(int status);

        private delegate void ShowMessage();

        private delegate void UpdateBtn(bool isEnable);

        private void addItemUpdate(String file)
        {
            AddItem consumer = addItem;
            main.Dispatcher.Invoke(consumer, new object[] { file });
        }

        /// <summary>
        /// Puts the file on the clipboard and pastes it with Ctrl+V through SendKeys, only when
        /// Utility.IsOfficeApp holds. For an image after text the keys are Enter, Ctrl+V, Enter;
        /// for text after an image only Ctrl+V. Extensions are compared case-sensitively.
        /// </summary>
        private void addItem(String file)
        {
            if (Utility.IsOfficeApp())
            {
                Utility.setClipboardData(file);
                string ext = System.IO.Path.GetExtension(file);

                if (pastType != null && (ext.Equals(".txt") == false && pastType.Equals(".txt")) == true)
                {
                    /* perfomed by one phase for prevent mal-function */
                    SendKeys.SendWait("\r");
                }
                SendKeys.SendWait("^v");

                /* perfomed by one phase for prevent mal-function */
                if (ext.Equals(".txt") == false)
                {
                    SendKeys.SendWait("\r");
                }

                pastType = ext;
            }
        }

        /// <summary>
        /// Runs on the UI thread from showMsg, so the nested Invoke calls execute directly;
        /// disables the disconnect button, clears the device name, closes the dialog and deletes
        /// the temporary file.
        /// </summary>
        private void updateDisconnect()
        {
            updateDisconnectBtn(false);
            updateDeviceInfo("");
            closeReceiveDlg();
            Utility.DeleteBinFile();
        }

        /// <summary>
        /// Runs showMsg synchronously on the dispatcher of main, so callers on other threads wait
        /// for the label update.
        /// </summary>
        private void updateConnectInfo(int status)
        {
            ShowMsg consumer = showMsg;
            main.Dispatcher.Invoke(consumer, status);
        }

        /// <summary>
        /// Each recognised code sets the label text and a colour parsed from a hex string; 1
        /// enables the disconnect button, while 2, 0 and -1 reset through updateDisconnect.
        /// </summary>
        private void showMsg(int status)
        {
            if (status == 1)
            {
                main.ConnectInfo.Content = "연결됨";
                Color c = (Color)ColorConverter.ConvertFromString("#4c73d5");
                main.ConnectInfo.Foreground = new SolidColorBrush(c);
                updateDisconnectBtn(true);
            }
            else if (status == 2)
            {
                main.ConnectInfo.Content = "연결안됨";
                Color c = (Color)ColorConverter.ConvertFromString("#5a5a5a");
                main.ConnectInfo.Foreground = new SolidColorBrush(c);
                updateDisconnect();
            }
            else if (status == 0)
            {
                main.ConnectInfo.Content = "대기중";
                Color c = (Color)ColorConverter.ConvertFromString("#09915c");
                main.ConnectInfo.Foreground = new SolidColorBrush(c);
                updateDisconnect();
            }
            else if (status == -1)
            {
                main.ConnectInfo.Content = "블루투스 사용불가";
                Color c = (Color)ColorConverter.ConvertFromString("#ff0000");
                main.ConnectInfo.Foreground = new SolidColorBrush(c);
                updateDisconnect();
            }
        }

        private void updateDeviceInfo(string name)
        {
            ShowDeviceMsg consumer = showDeviceMsg;
            main.Dispatcher.Invoke(consumer, name);
        }

        private void showDeviceMsg(string name)
        {
            main.ConnectDeviceName.Content = name;
        }

        private void updateDisconnectBtn(bool isEnable)
        {
            UpdateBtn consumer = _updateBtn;
            main.Dispatcher.Invoke(consumer, isEnable);
        }

        private void _updateBtn(bool isEnable)
        {
            main.Disconnect.IsEnabled = isEnable;
        }
    }
}
