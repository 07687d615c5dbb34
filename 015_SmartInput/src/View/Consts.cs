/*
 * Integer message codes exchanged with the connected device, along with view mode values, a size
 * threshold and a clipboard tag string.
 */
namespace SmartInput.View
{
    class Consts
    {
        /// <summary>
        /// Codes 401 to 408 name the message type carried in the fifth header field read by
        /// BluetoothControl.ReceiveMessage.
        /// </summary>
        public const int SI_MSG_IO_BASE = 400;
        public const int SI_MSG_TEXT = (SI_MSG_IO_BASE + 1);
        public const int SI_MSG_COMMAND_ENTER = (SI_MSG_IO_BASE + 2);
        public const int SI_MSG_COMMAND_BACK = (SI_MSG_IO_BASE + 3);
        public const int SI_MSG_FILE = (SI_MSG_IO_BASE + 4);
        public const int SI_MSG_LISTCOUNT = (SI_MSG_IO_BASE + 5);
        public const int SI_MSG_DEVICENAME = (SI_MSG_IO_BASE + 6);
        public const int SI_MSG_SENDCANCEL = (SI_MSG_IO_BASE + 7);
        public const int SI_MSG_RECEIVE_DATA = (SI_MSG_IO_BASE + 8);

        public const int VIEW_LARGE_ICON = 0;
        public const int VIEW_SMALL_ICON = 1;
        public const int VIEW_DETAILS = 2;

        public const int COMMON_MSG_IO_BASE = 500;
        /// <summary>
        /// Value 504, sent by BluetoothControl.Disconnect.
        /// </summary>
        public const int COMMON_MSG_STATUS_DISCONNECT = (COMMON_MSG_IO_BASE + 4);

        /// <summary>
        /// Byte length below which a single-file transfer gets no progress dialog.
        /// </summary>
        public const int MINIMUM_SIZE = 30000;

        public const string CLIPBOARD_TAG = "HANCOMSMARTINPUT";
    }
}
