/*
 * Holds integer code tables for remote messaging and slide show control. HslRemoteDef sorts
 * message identifiers into ranges: 1xx for information requests, 2xx for actions and 3xx for
 * change notices. HslShowControlDef holds result codes, show status values, action codes, and
 * pointer and pen type indices. Both classes are static and hold only constants, so they keep no
 * state and need no call order.
 */
namespace Hsl.HNetworkCom
{
    public static class HslRemoteDef
    {
        #region same as def in Hsl.HNetworkCom namespace

        public const int HMSG_IO_BASE = 100;
        public const int HMSG_IO_DOCUMENT_INFO = 101;
        public const int HMSG_IO_PAGE_INFO = 102;
        public const int HMSG_IO_GUID_TABLE = 103;
        public const int HMSG_IO_SLIDE_THUMBNAIL = 104;
        public const int HMSG_IO_SLIDE_REAL_INDEX = 107;
        public const int HMSG_IO_NEXT_PAGE_INFO_BY_GUID = 110;
        public const int HMSG_IO_VERSION = 113;
        public const int HMSG_IO_NEXT_SLIDE_THUMBNAIL_BY_GUID = 115;
        public const int HMSG_IO_CAPTION_TEXT = 116;

        /// <summary>
        /// Has the same value as HMSG_IO_BASE, so a bare integer 100 only has meaning if you know
        /// which field it was read from.
        /// </summary>
        public const int SERVER_VERSION = 100;

        public const int HMSG_AO_BASE = 200;
        public const int HMSG_AO_SLIDE_MOVE_PAGE_PREV = 201;
        public const int HMSG_AO_SLIDE_MOVE_PAGE_NEXT = 202;
        public const int HMSG_AO_SLIDE_MOVE_PAGE = 203;
        public const int HMSG_AO_SET_POINTER_TYPE = 204;
        public const int HMSG_AO_SEND_TOUCH_EVENT = 205;
        public const int HMSG_AO_SET_PEN_TYPE = 206;
        public const int HMSG_AO_SET_PEN_COLOR = 207;
        public const int HMSG_AO_SLIDE_SHOW_START = 208;
        public const int HMSG_AO_SLIDE_SHOW_EXIT = 209;

        public const int WC_MSG_DOCUMENT_REBUILED = 300;
        public const int WC_MSG_STATUS_CHANGED = 301;

        #endregion
    }

    public static class HslShowControlDef
    {
        /// <summary>
        /// Zero means success and negative one means an unspecified failure.
        /// </summary>
        public const int HSHOW_ERROR_NONE = 0;
        public const int HSHOW_ERROR_UNKNOWN = -1;

        public const int HSHOW_STATUS_NONE = 100;
        public const int HSHOW_STATUS_IDLE = 101;
        public const int HSHOW_STATUS_OPENING = 102;
        public const int HSHOW_STATUS_SLIDE_SHOW = 103;
        public const int HSHOW_STATUS_SLIDE_EXIT = 104;
        public const int HSHOW_STATUS_MOVE_PAGE = 105;
        public const int HSHOW_STATUS_VIDEO_PLAY_READY = 106;
        public const int HSHOW_STATUS_VIDEO_PLAY_PLAYING = 107;
        public const int HSHOW_STATUS_VIDEO_PLAY_PAUSED = 108;
        public const int HSHOW_STATUS_DOCUMENT_REBUILDED = 110;

        /// <summary>
        /// Action codes use the same 200 range as the HMSG_AO codes but not the same meanings. For
        /// example, 204 is EXIT_SLIDE_SHOW here and SET_POINTER_TYPE in HslRemoteDef, so read a
        /// value against the table it was sent with.
        /// </summary>
        public const int HSHOW_ACTION_START_SLIDE_SHOW = 200;
        public const int HSHOW_ACTION_MOVE_PREV_PAGE = 201;
        public const int HSHOW_ACTION_MOVE_NEXT_PAGE = 202;
        public const int HSHOW_ACTION_MOVE_GOTO_PAGE = 203;
        public const int HSHOW_ACTION_EXIT_SLIDE_SHOW = 204;
        public const int HSHOW_ACTION_POINTER_STYLE = 205;
        public const int HSHOW_ACTION_PEN_STYLE = 206;
        public const int HSHOW_ACTION_TAB_EVENT = 208;

        public const int HSHOW_POINTER_TYPE_ARROW = 0;
        public const int HSHOW_POINTER_TYPE_HAND = 1;
        public const int HSHOW_POINTER_TYPE_BULB = 2;
        public const int HSHOW_POINTER_TYPE_BIGARROW = 3;
        public const int HSHOW_POINTER_TYPE_CATHAND = 4;
        public const int HSHOW_POINTER_TYPE_MOUSE = 5;
        public const int HSHOW_POINTER_TYPE_BATON = 6;
        public const int HSHOW_POINTER_TYPE_SPOTLIGHT = 7;
        public const int HSHOW_POINTER_TYPE_DOTLASER = 8;
        public const int HSHOW_POINTER_TYPE_LINELASER = 9;
        public const int HSHOW_POINTER_TYPE_MAX = 5;

        public const int HSHOW_PEN_TYPE_MAX = 3;
    }

}
