/*
 * Bridges a remote presenter connection to the slide application: ReceiveMessage splits a header
 * and a data string, dispatches on the numeric type, queries or drives the current frame, and
 * answers through SendData. Replies are fields each followed by the field separator, sent through
 * the single HNetHostSender delegate only while ReceiveStatus has marked the service connected.
 * The frame used is the one last given to FrameActivate, else the application's current frame.
 * Most queries branch on whether a show is running: show mode reads pages from the show controller
 * by GUID, edit mode uses the frame's physical slide order.
 */
using Hnc.Controls;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using Hsl.RemoteControl;
using Hnc.Controls.Widgets;
using HslAppModule;
using System.Windows.Threading;
using System.IO;

using DrataBex.Host.Contract;
using HncParameterSetModule;
using System.Windows.Media;
using Hnc.Office.Util;

namespace Hsl.HNetworkCom
{
    class HslServerMessanger : IHslRemoteControl
    {
        // 원격 서비스 측에서 HN네트워크(Host) 측으로 보내는 송신자 타입 변수/함수
        public delegate void DrataBexSendToHost(string functionKey, string data);

        /// <summary>
        /// Only these two status values count as connected in ReceiveStatus; every other status
        /// disconnects.
        /// </summary>
        private const int STATUS_CONNECT = 1;
        private const int STATUS_PLAYING = 5;

        /// <summary>
        /// Sent as the second field of the version reply.
        /// </summary>
        private const int SHOW_TYPE_CODE = 100;

        /// <summary>
        /// Request types, read from the fifth header field; the info requests sit in the 1xx range.
        /// </summary>
        private const int SHOW_CTRL_INFO_DOC = 101;
        private const int SHOW_CTRL_INFO_PAGE = 102;
        private const int SHOW_CTRL_INFO_GUIDLIST = 103;
        private const int SHOW_CTRL_INFO_THUMB = 104;
        private const int SHOW_CTRL_INFO_NEXTPAGE = 110;
        private const int SHOW_CTRL_INFO_VER = 113;
        private const int SHOW_CTRL_INFO_NEXTTHUMB = 115;
        private const int SHOW_CTRL_INFO_NOTE = 116;

        /// <summary>
        /// These share values with INFO_PAGE and INFO_GUIDLIST but are only passed to
        /// GetStatusInfo, never matched against an incoming type.
        /// </summary>
        private const int SHOW_CTRL_INFO_INSERT_INDEX = 102;
        private const int SHOW_CTRL_INFO_GUIDTABLE = 103;

        /// <summary>
        /// Reply codes; each equals the matching request code, so a reply carries the same number
        /// the request did.
        /// </summary>
        private const int SHOW_RESPONCE_INFO_DOC = 101;
        private const int SHOW_RESPONCE_INFO_PAGE = 102;
        private const int SHOW_RESPONCE_INFO_GUIDLIST = 103;
        private const int SHOW_RESPONCE_INFO_VER = 113;

        /// <summary>
        /// Action request types in the 2xx range; show, prev, next, move and exit reach ShowAction
        /// through the default case of ReceiveMessage.
        /// </summary>
        private const int SHOW_CTRL_ACTION_PREV = 201;
        private const int SHOW_CTRL_ACTION_NEXT = 202;
        private const int SHOW_CTRL_ACTION_MOVE = 203;
        private const int SHOW_CTRL_ACTION_SET_POINTER = 204;
        private const int SHOW_CTRL_ACTION_TOUCH = 205;
        private const int SHOW_CTRL_ACTION_SET_PENTYPE = 206;
        private const int SHOW_CTRL_ACTION_SET_PENCOLOR = 207;
        private const int SHOW_CTRL_ACTION_SHOW = 208;
        private const int SHOW_CTRL_ACTION_EXIT = 209;

        /// <summary>
        /// STATE_DOC_CHANGED is an incoming state for Notification; the STATE_NOTI values are the
        /// codes that go out.
        /// </summary>
        private const int STATE_NOTI_PS_READY = 100;
        private const int STATE_NOTI_PS_EXIT = 105;
        private const int STATE_DOC_CHANGED = 110;
        private const int STATE_NOTI_DOC_CHANGED = 300;
        private const int STATE_NOTI_CHANGED = 301;

        /// <summary>
        /// Results sent back for pointer, pen and colour requests; SetPointerStyle returns
        /// RESULT_FAIL_DISPATCH when no show is running.
        /// </summary>
        private const int RESULT_FAIL_DISPATCH = -2;
        private const int RESULT_FAIL = 0;
        private const int RESULT_OK = 1;

        /// <summary>
        /// Pointer kinds a remote client may request; SetPointerStyle maps each to an action ID.
        /// </summary>
        private const int TOOLSAPP_POINTER_TYPE_ARROW = 0;
        private const int TOOLSAPP_POINTER_TYPE_VISIBLE = 1;
        private const int TOOLSAPP_POINTER_TYPE_INVISIBLE = 2;
        private const int TOOLSAPP_POINTER_TYPE_LASER = 3;
        private const int TOOLSAPP_POINTER_TYPE_ERASER = 4;
        private const int TOOLSAPP_POINTER_TYPE_ERASER_ALL = 5;
        private const int TOOLSAPP_POINTER_TYPE_PENBRUSH = 6;

        /// <summary>
        /// Pen kinds a remote client may request; SetPenStyle maps each to a drawing action.
        /// </summary>
        private const int TOOLSAPP_PEN_TYPE_NORMAL = 0;
        private const int TOOLSAPP_PEN_TYPE_NORMAL_WIDE = 1;
        private const int TOOLSAPP_PEN_TYPE_HIGHLIGHTER = 2;
        private const int TOOLSAPP_PEN_TYPE_HIGHLIGHTER_WIDE = 3;

        /// <summary>
        /// Backing delegate for HNetHostSender; SendData invokes it directly.
        /// </summary>
        private DrataBexSendToHost ns;
        private IHostService mService;
        /// <summary>
        /// Set by ReceiveStatus; while false, SendData logs but sends nothing.
        /// </summary>
        private bool isConnectRemoteService = false;
        /// <summary>
        /// Frame chosen by FrameActivate; while null, GetCurrentFrame falls back to
        /// HslApp.Instance.Current.
        /// </summary>
        private HslFrame currentFrame = null;

        public event DrataBexSendToHost HNetHostSender
        {
            add { ns += value; }
            remove { ns -= value; }
        }

        public HslServerMessanger(IHostService service)
        {
            mService = service;
        }

        /// <summary>
        /// Builds a log line "type = N:..." that names the request, with a fallback text for
        /// unknown types; it is used only for console output.
        /// </summary>
        private String getTypeName(int type)
        {
            StringBuilder message = new StringBuilder("type = ");
            message.Append(type);
            switch (type)
            {
                case SHOW_CTRL_INFO_VER:
                    message.Append(":INFO@@ Version"); break;
                case SHOW_CTRL_INFO_DOC: //정보요청!!
                    message.Append(":INFO@@ Document info"); break;
                case SHOW_CTRL_INFO_GUIDLIST:
                    message.Append(":INFO@@ GUID Table"); break;
                case SHOW_CTRL_INFO_PAGE:
                    message.Append(":INFO@@ Page info"); break;
                case SHOW_CTRL_INFO_THUMB:
                    message.Append(":INFO@@ Thumbnail info"); break;
                case SHOW_CTRL_INFO_NEXTPAGE:
                    message.Append(":INFO@@ Next Page info"); break;
                case SHOW_CTRL_INFO_NEXTTHUMB:
                    message.Append(":INFO@@ Next Thumbnail info"); break;
                case SHOW_CTRL_INFO_NOTE:
                    message.Append(":INFO@@ Caption Text"); break;

                case SHOW_CTRL_ACTION_TOUCH:// 터치이벤트
                    message.Append(":ACTION@@ Touch event"); break;
                case SHOW_CTRL_ACTION_SHOW://슬라이드 쇼 시작 요청
                    message.Append(":ACTION@@ SlideShow start"); break;
                case SHOW_CTRL_ACTION_PREV://이전 페이지 이동
                    message.Append(":ACTION@@ Move prev page"); break;
                case SHOW_CTRL_ACTION_NEXT://다음 페이지 이동
                    message.Append(":ACTION@@ Move next page"); break;
                case SHOW_CTRL_ACTION_MOVE://임의 페이지 이동
                    message.Append(":ACTION@@ Move page"); break;
                case SHOW_CTRL_ACTION_EXIT:
                    message.Append(":ACTION@@ Slide show exit"); break;
                case SHOW_CTRL_ACTION_SET_POINTER:
                    message.Append(":ACTION@@ Set pointer type"); break;
                case SHOW_CTRL_ACTION_SET_PENTYPE:
                    message.Append(":ACTION@@ Set pen type"); break;
                case SHOW_CTRL_ACTION_SET_PENCOLOR:
                    message.Append(":ACTION@@ Set pen color"); break;
                default:
                    message.Append("Not implement type .. "); break;
            }
            return message.ToString();
        }

        /// <summary>
        /// Unsubscribes every current handler before adding the new one, so afterwards only this
        /// handler receives SendData output, or none at all when handler is null.
        /// </summary>
        public void SetDrataBexSendToHostHandler(DrataBexSendToHost handler)
        {
            if (ns != null)
            {
                foreach (Delegate d in ns.GetInvocationList())
                {
                    HNetHostSender -= d as DrataBexSendToHost;
                }
            }

            HNetHostSender += handler;
        }


        /// <summary>
        /// For example, status 5 sets the connected flag and status 2 clears it.
        /// </summary>
        public void ReceiveStatus(int status)
        {
            if(status == STATUS_CONNECT  || 
                status == STATUS_PLAYING)
            {
                isConnectRemoteService = true;                
            }
            else
            {
                isConnectRemoteService = false;
            }
        }

        /// <summary>
        /// Header and data use different separators. The header needs at least five fields, the
        /// fifth being the type, and a shorter header is ignored. Data is split only when
        /// non-empty, so dataBufS stays null for null or empty data and every case checks it before
        /// use.
        /// </summary>
        public void ReceiveMessage(string header, string data, string path)
        {
            string[] headerBuf = null;
            string[] separators = { "&%=X-%&" };
            string[] headerSeparators = { "&%=Z-%&" };
            headerBuf = header.Split(headerSeparators, StringSplitOptions.None);
            if (headerBuf.Length < 5) return;
            // A non-numeric type field makes Convert.ToInt32 throw out of this method.
            int type = Convert.ToInt32(headerBuf[4]); //SHOW_CTRL_XXX type...

            string[] dataBufS = null;
            if ((data != null) && (data.Equals("") == false))
            {
                dataBufS = data.Split(separators, StringSplitOptions.None);
            }

            Console.WriteLine(string.Format("ReceiveMessage: header = {0}data = {1}", header, data));
            Console.WriteLine(string.Format("ReceiveMessage: {0}", getTypeName(type)));

            StringBuilder sendData = null;

            switch(type)
            {
                
                // Version reply: the response code, then SHOW_TYPE_CODE, each followed by the
                // separator, e.g. 113, sep, 100, sep.
                case SHOW_CTRL_INFO_VER:
                    sendData = new StringBuilder();
                    sendData.Append(SHOW_RESPONCE_INFO_VER);
                    sendData.Append(separators[0]);
                    sendData.Append(SHOW_TYPE_CODE);
                    sendData.Append(separators[0]);
                    SendData(sendData.ToString());
                    sendData.Clear();
                    break;

                case SHOW_CTRL_INFO_DOC:
                    // With no current frame there is no launcher to check, and the reply carries
                    // no document.
                    if(this.GetCurrentFrame() != null && this.GetCurrentFrame().FrameWindow != null && this.GetCurrentFrame().FrameWindow.Launcher != null)
                    {
                        // While the frame's launcher is showing, the request is answered with a
                        // PS-ready notification instead of document info, and nothing else is
                        // sent.
                        if(this.GetCurrentFrame().FrameWindow.Launcher.IsShow() == true)
                        {
                            Notification(STATE_NOTI_PS_READY);
                            return;                            
                        }
                    }

                    // Only the last backslash segment of the path is sent, e.g. C:\docs\talk.show
                    // becomes talk.show. With no frame, docName stays null and appending it adds
                    // nothing.
                    String docName = GetFileName();
                    if (docName != null)
                    {
                        docName = docName.Split('\\').Last();
                    }

                    // Reply field order: name, slide count, GUID-mode flag (1 in show mode, 0 in
                    // edit mode), view width, view height, working index, show begin index, frame
                    // id. In show mode the slide count leaves out one controller page (see
                    // _GetSlideCount).
                    int slideCount = GetSlideCount();
                    int guidCount = GetStatusInfo(SHOW_CTRL_INFO_GUIDTABLE,0);
                    int slideWidth = GetDeviceWidth();
                    int slideHeight = GetDeviceHeight();
                    int InitSlideIndex = GetSlideBeginIndex();
                    int WorkingSlideIndex = GetWorkingSlideIndex();
                    string frameId = GetFrameId();

                    sendData = new StringBuilder();
                    sendData.Append(SHOW_RESPONCE_INFO_DOC);
                    sendData.Append(separators[0]);
                    sendData.Append(docName);
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(slideCount)); // 문서 전체 페이지 수
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(guidCount)); // view 페이지 수
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(slideWidth));
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(slideHeight));
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(WorkingSlideIndex));
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(InitSlideIndex)); //ShowBegin Index
                    sendData.Append(separators[0]);
                    sendData.Append(frameId);
                    sendData.Append(separators[0]);

                    SendData(sendData.ToString());
                    sendData.Clear();
                    break;

                case SHOW_CTRL_INFO_GUIDLIST:
                    // Reply lists the count, then every GUID (null written as "NULL"), then each
                    // GUID's physical slide index in the same order. For two GUIDs: 103, 2, g0,
                    // g1, i0, i1. A GUID that can't be resolved maps to -1.
                    string[] guidTable = GetGUIDTable();
                    sendData = new StringBuilder();
                    sendData.Append(SHOW_RESPONCE_INFO_GUIDLIST);
                    sendData.Append(separators[0]);

                    int guidSize = guidTable.Length;

                    sendData.Append(guidSize);
                    sendData.Append(separators[0]);

                    foreach (String value in guidTable)
                    {
                        sendData.Append((value != null) ? value : "NULL");
                        sendData.Append(separators[0]);
                    }

                    int[] realIndexTable = new int[guidSize];
                    for (int v = 0; v < guidSize; v++)
                    {
                        realIndexTable[v] = GetSlideRealIndex(guidTable[v]);
                    }

                    foreach (int value in realIndexTable)
                    {
                        sendData.Append(Convert.ToInt32(value));
                        sendData.Append(separators[0]);
                    }

                    SendData(sendData.ToString());
                    sendData.Clear();
                    break;

                // Data fields are absolute page index, width and height; width and height are
                // parsed but not used in this reply. With fewer than three fields nothing is sent.
                case SHOW_CTRL_INFO_PAGE:
                    if ((dataBufS == null) || (dataBufS.Length < 3)) return;

                    int absolIndex = Convert.ToInt32(dataBufS[0]);
                    int pageWidth = Convert.ToInt32(dataBufS[1]);
                    int pageHeight = Convert.ToInt32(dataBufS[2]);

                    // The absolute index becomes a GUID (show order in show mode, physical order
                    // in edit mode), and then the physical slide index used for the note and the
                    // hidden flag.
                    string guid = GetGUID(absolIndex);
                    int realIndex = GetSlideRealIndex(guid);

                    string note = GetSlideNote(realIndex);
                    int hide = IsSlideShowHide(realIndex) ? 1 : 0;

                    sendData = new StringBuilder();
                    sendData.Append(type);
                    sendData.Append(separators[0]);
                    // A null note is sent as a single space and a null GUID as "NULL".
                    sendData.Append(note != null ? note : " "); // description
                    sendData.Append(separators[0]);
                    sendData.Append(guid != null ? guid : "NULL"); // guid string
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(realIndex)); // slide index
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(hide)); // hide
                    sendData.Append(separators[0]);
                    sendData.Append((GetPrevGUID(absolIndex) != null) ? GetPrevGUID(absolIndex) : "NULL");
                    sendData.Append(separators[0]);
                    sendData.Append((GetNextGUID(absolIndex) != null ? GetNextGUID(absolIndex) : "NULL"));
                    sendData.Append(separators[0]);

                    // When the GUID can't be resolved (index -1), no reply is sent at all.
                    if (realIndex != -1)
                    {
                        SendData(sendData.ToString());
                    }
                    sendData.Clear();

                    break;

                // Renders the slide to a PNG named after its GUID in the presenter folder and
                // returns that path. With a non-positive width or height nothing is rendered and
                // the path field is "NULL".
                case SHOW_CTRL_INFO_THUMB:
                    if ((dataBufS == null) || (dataBufS.Length < 3)) return;

                    absolIndex = Convert.ToInt32(dataBufS[0]);
                    pageWidth = Convert.ToInt32(dataBufS[1]);
                    pageHeight = Convert.ToInt32(dataBufS[2]);

                    String thumbPath = null;
                    string thumbGUID = GetGUID(absolIndex);
                    if ((pageWidth > 0) && (pageHeight > 0))
                    {
                        Image slideShot = null;

                        slideShot = GetSlidePageShot(GetSlideRealIndex(thumbGUID), pageWidth, pageHeight);
                        if (slideShot != null)
                        {
                            // E.g. with folder ...\ShowPresenter\ and GUID g, the file is
                            // ...\ShowPresenter\g.png.
                            String path2 = string.Format("{0}{1}.png", getShowPresenterFolder(), thumbGUID);
                            thumbPath = saveImage(slideShot, path2);

                            slideShot.Dispose();
                        }
                        else
                        {
                            thumbPath = null;
                        }
                    }

                    // Reply: request type, GUID, image path or "NULL".
                    sendData = new StringBuilder();
                    sendData.Append(type);
                    sendData.Append(separators[0]);
                    sendData.Append(thumbGUID);
                    sendData.Append(separators[0]);
                    sendData.Append((thumbPath != null ? thumbPath : "NULL"));
                    sendData.Append(separators[0]);
                    SendData(sendData.ToString());
                    sendData.Clear();
                    break;

                // Same reply shape as INFO_PAGE, tagged with the page response code, but the
                // request carries a GUID instead of an index; the previous and next GUIDs are
                // looked up from the resolved slide index.
                case SHOW_CTRL_INFO_NEXTPAGE:
                    if ((dataBufS == null) || (dataBufS.Length < 3)) return;

                    guid = dataBufS[0];
                    pageWidth = Convert.ToInt32(dataBufS[1]);
                    pageHeight = Convert.ToInt32(dataBufS[2]);

                    int slideIndex = GetSlideRealIndex(guid);
                    note = GetSlideNote(slideIndex);
                    hide = IsSlideShowHide(slideIndex) ? 1 : 0;

                    sendData = new StringBuilder();
                    sendData.Append(SHOW_RESPONCE_INFO_PAGE);
                    sendData.Append(separators[0]);
                    // The note is appended as-is, so a null note leaves this field empty instead
                    // of a space.
                    sendData.Append(note);//description
                    sendData.Append(separators[0]);
                    sendData.Append((guid != null) ? guid : "NULL"); // guid string
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(slideIndex)); // slide index
                    sendData.Append(separators[0]);
                    sendData.Append(Convert.ToString(hide)); // hide
                    sendData.Append(separators[0]);
                    sendData.Append((GetPrevGUID(slideIndex) != null) ? GetPrevGUID(slideIndex) : "NULL");
                    sendData.Append(separators[0]);
                    sendData.Append((GetNextGUID(slideIndex) != null) ? GetNextGUID(slideIndex) : "NULL");
                    sendData.Append(separators[0]);

                    if (slideIndex != -1)
                    {
                        SendData(sendData.ToString());
                    }
                    sendData.Clear();

                    break;

                // Touch data is action, x and y; DispatchEvent forwards them only while a show is
                // running, and no reply is sent.
                case SHOW_CTRL_ACTION_TOUCH:
                    if ((dataBufS != null) && (dataBufS.Length >= 3))
                    {
                        int action = Convert.ToInt32(dataBufS[0]);
                        int x = Convert.ToInt32(dataBufS[1]);
                        int y = Convert.ToInt32(dataBufS[2]);

                        DispatchEvent(action, x, y);
                    }
                    break;

                // Reply is the request type and SetPointerStyle's result: the requested type on
                // success, or -2 when no show is running.
                case SHOW_CTRL_ACTION_SET_POINTER:
                    if ((dataBufS != null) && (dataBufS.Length >= 1))
                    {
                        int pointType = Convert.ToInt32(dataBufS[0]);

                        int retVal = SetPointerStyle(pointType);

                        sendData = new StringBuilder();
                        sendData.Append(type);
                        sendData.Append(separators[0]);
                        sendData.Append(Convert.ToString(retVal));
                        sendData.Append(separators[0]);
                        SendData(sendData.ToString());

                        sendData.Clear();
                    }
                    break;

                // Reply carries SetPenStyle's result: 1 while a show is running, 0 otherwise.
                case SHOW_CTRL_ACTION_SET_PENTYPE:
                    if ((dataBufS != null) && (dataBufS.Length >= 1))
                    {
                        int penType = Convert.ToInt32(dataBufS[0]);
                        int retVal = SetPenStyle(penType);

                        sendData = new StringBuilder();
                        sendData.Append(type);
                        sendData.Append(separators[0]);
                        sendData.Append(Convert.ToString(retVal));
                        sendData.Append(separators[0]);
                        SendData(sendData.ToString());

                        sendData.Clear();
                    }
                    break;

                // Reply carries SetPenColor's result in the same two-field shape.
                case SHOW_CTRL_ACTION_SET_PENCOLOR:
                    if ((dataBufS != null) && (dataBufS.Length >= 1))
                    {
                        int color = Convert.ToInt32(dataBufS[0]);
                        int retVal = SetPenColor(color);

                        sendData = new StringBuilder();
                        sendData.Append(type);
                        sendData.Append(separators[0]);
                        sendData.Append(Convert.ToString(retVal));
                        sendData.Append(separators[0]);
                        SendData(sendData.ToString());

                        sendData.Clear();
                    }
                    break;

                // Every other type, including show, prev, next, move and exit, goes to ShowAction
                // with the first data field as its argument, or 0 when there is no data. No reply
                // is sent.
                default:
                    int actionValue = 0;

                    if ((dataBufS != null) && (dataBufS.Length > 0))
                    {
                        actionValue = Convert.ToInt32(dataBufS[0]);
                    }
                    ShowAction(type, actionValue);
                    break;
            }
        }

        /// <summary>
        /// Returns ApplicationData plus two nested subfolders, with a trailing separator so a file
        /// name can be appended directly. CreateDirectory on the full folder also creates the
        /// intermediate one.
        /// </summary>
        public String getShowPresenterFolder()
        {
            // The ApplicationData root and the returned subfolder are created when missing.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (Directory.Exists(path) == false)
            {
                Directory.CreateDirectory(path);
            }

            string folder = string.Format("{0}{1}ExampleVendor{2}ShowPresenter{3}", path, Path.DirectorySeparatorChar, Path.DirectorySeparatorChar, Path.DirectorySeparatorChar);
            if (Directory.Exists(folder) == false)
            {
                Directory.CreateDirectory(folder);
            }

            return folder;
        }

        /// <summary>
        /// Returns the path only when SavePng reports success, otherwise null; a non-null image is
        /// disposed here either way.
        /// </summary>
        private String saveImage(Image image, String path)
        {
            String retPath = null;

            if ((image != null) && (path != null))
            {
                if (image.SavePng(path))
                {
                    retPath = path;
                }

                image.Dispose();
            }

            return retPath;
        }

        /// <summary>
        /// Maps an incoming state to an outgoing message. PS_EXIT sends a STATE_NOTI_CHANGED
        /// carrying the working slide index, DOC_CHANGED (110) sends code 300, and PS_READY sends
        /// code 100. Any other state sends nothing.
        /// </summary>
        public void Notification(int state)
        {
            Console.WriteLine("Notification: state  = " + state);

            if (state == STATE_NOTI_PS_EXIT)
            {
                int slideIndex = GetWorkingSlideIndex();
                StatusChangeNotification(state, slideIndex);
            }
            else if (state == STATE_DOC_CHANGED)
            {
                StringBuilder sendData = new StringBuilder();
                sendData.Append(STATE_NOTI_DOC_CHANGED);
                sendData.Append("&%=X-%&");
                SendData(sendData.ToString());
                sendData.Clear();
            }
            else if(state == STATE_NOTI_PS_READY)
            {
                StringBuilder sendData = new StringBuilder();
                sendData.Append(STATE_NOTI_PS_READY);
                sendData.Append("&%=X-%&");
                SendData(sendData.ToString());
                sendData.Clear();
            }
        }

        /// <summary>
        /// Message is STATE_NOTI_CHANGED, state, data, each followed by the separator, e.g. 301,
        /// sep, 105, sep, 4, sep.
        /// </summary>
        public void StatusChangeNotification(int state, int data)
        {
            Console.WriteLine("StatusChangeNotification: state  = " + state + " data = " + data);

            StringBuilder sendData = new StringBuilder();
            sendData.Append(STATE_NOTI_CHANGED);
            sendData.Append("&%=X-%&");
            sendData.Append(state);
            sendData.Append("&%=X-%&");
            sendData.Append(data);
            sendData.Append("&%=X-%&");
            SendData(sendData.ToString());
            sendData.Clear();
        }

        public bool IsConnectRemoteService()
        {
            return isConnectRemoteService;
        }

        public void InitRemoteControl()
        {
        }

        /// <summary>
        /// The stored frame takes precedence over the application's current frame in every lookup;
        /// passing null restores that fallback.
        /// </summary>
        public void FrameActivate(HslFrame frame)
        {
            if(currentFrame != frame)
            {
                currentFrame = frame;                
            }
        }
        
        /// <summary>
        /// Returns RESULT_FAIL only when there is no frame. Unknown actions are ignored and still
        /// return RESULT_OK. Show, prev, next and exit queue a plain action on the dispatcher; MOVE
        /// builds a parameter set.
        /// </summary>
        public int ShowAction(int action, int data)
        {
            HslFrame currentFrame = GetCurrentFrame();
            if (currentFrame == null)
                return RESULT_FAIL;

            switch (action)
            {
                case SHOW_CTRL_ACTION_SHOW: //슬라이드 쇼 시작
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_START_ALWAYS_INVALUDATION);
                    break;
                case SHOW_CTRL_ACTION_PREV: //이전 슬라이드로 이동~
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_SELECT_ALLPAGES_PREV);
                    break;
                case SHOW_CTRL_ACTION_NEXT: //다음 슬라이드로 이동~
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_SELECT_ALLPAGES_NEXT);
                    break;
                // data is the physical slide position, 0 to page count minus 1. It is captured and
                // applied later on the dispatcher, where the parameter set is created, used and
                // disposed inside the same callback.
                case SHOW_CTRL_ACTION_MOVE: //data == 슬라이드 물리적 순서 번호 0 ~ PageCount()-1
                    {
                        int pageIndex = data;
                        if (currentFrame.FrameWindow != null)
                        {
                            currentFrame.FrameWindow.Dispatcher.BeginInvoke((Action)(() =>
                            {
				                HncParameterSet paramSet = new HncParameterSet((int)HncParameterSetID.HPSET_SET_DOCINFO);
				                paramSet.SetUInt((int)HncParameterSetID.HPARAM_ALL_SET_PAGE, 8, (uint)pageIndex);
                                currentFrame.ExecuteSetAction((int)HncActionList.ACTIONID_SHOW_PAGE, paramSet);
                                paramSet.Dispose();
				                paramSet = null;
                            }), DispatcherPriority.Background, new object[] {}); 
                        }

                        break;
                    }
                case SHOW_CTRL_ACTION_EXIT: //슬라이드 쇼 종료
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_EXIT_SCREEN_SHOW);
                    break;
                default:
                    break;
            }

            return RESULT_OK;
        }

        /// <summary>
        /// Count without the extra controller page in show mode; see _GetSlideCount.
        /// </summary>
        public int GetSlideCount()
        {
            return _GetSlideCount(false);
        }

        /// <summary>
        /// Touches are dropped when no show is running.
        /// </summary>
        public void DispatchEvent(int action, int x, int y)
        {
            HslShowControlManager manager = GetShowControlManager();

            if((manager != null)  && (manager.IsShowRunning() == true))
            {
                manager.DispatchEvent(action, x, y);
            }            
        }

        /// <summary>
        /// Returns null when the width is non-positive, or when the height is non-positive and the
        /// index is negative. Otherwise the requested box is reduced to the slide's aspect ratio
        /// before the thumbnail is rendered.
        /// </summary>
        public Image GetSlidePageShot(int pageIndex, int imageWidth, int imageHeight)
        {
            if ((imageWidth <= 0) || ((imageHeight <= 0) && (pageIndex < 0)))
            {
                return null;
            }

            HslFrame hslFrame = GetCurrentFrame();

            if(hslFrame != null)
            {
                HslAppModule.HslUIImageManager imgManager = hslFrame.GetUIImageManager();

                if (imgManager != null)
                {
                    // imageWidth(값), imageHeight(높이)와 실제 내용에 가장 적합한 비율의 조정치를 얻어낸다.
                    float scale = (float)1;

                    // 이미지 측면 사이즈 변경
                    int orgImageWidth = imageWidth;
                    int orgImageHeight = imageHeight;

                    // 슬라이드 자체의 비율 구하기.
                    System.Drawing.SizeF slideSize = hslFrame.GetSlideSize();
                    if ((slideSize.Width > 0) && (slideSize.Height > 0))
                    {
                        // The slide size is divided by 1000 and truncated before the scales are
                        // computed.
                        int pageWidth = (int)(slideSize.Width / 1000);
                        int pageHeight = (int)(slideSize.Height / 1000);

                        // 해당 슬라이드 사이즈를 요청한 이미지 사이즈에 맞추었을 때의 비율 구하기(억지로 맞추는게 값.)
                        float scaleX = (float)imageWidth / (float)pageWidth;
                        float scaleY = (float)imageHeight / (float)pageHeight;

                        // 더 큰테를 기준으로 가로세로 비율을 결정하여 할당
                        if (scaleX > scaleY)
                        {
                            scale = scaleY;
                        }
                        else
                        {
                            scale = scaleX;
                        }

                        // 영역의 비율에 따라서 변경하여 준다.
                        orgImageWidth = (int)(pageWidth * scale);
                        orgImageHeight = (int)(pageHeight * scale);
                    }

                    // When the slide size is unknown, the requested width and height are passed
                    // unchanged. A zero bitmap handle leads to null.
                    IntPtr bitmap = imgManager.GetPageThumbnail(pageIndex, orgImageWidth, orgImageHeight, false);

                    if (bitmap != IntPtr.Zero)
                    {
                        return Image.CreateFromHBitmap(HslApp.ControlEngine, bitmap);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// In show mode it walks backward from the working page in show order, skips hidden slides
        /// and renders the first visible one; a null GUID ends the walk with null. In edit mode it
        /// renders the physical slide before the frame's current one, or null at the first slide.
        /// </summary>
        public Image GetPrevPageShot(int imageWidth, int imageHeight)
        {
            HslFrame hslFrame = GetCurrentFrame();

            if (hslFrame == null) return null;

            HslShowControlManager manager = GetShowControlManager();

            if((manager != null) && (manager.IsShowRunning() == true))
            {
                int pos = manager.GetWorkingPageIndex();

                for (int i = pos-1; i >= 0; i--)
                {
                    String guid = manager.GetPageGuidString(i);
                    if (guid == null) return null;
                    int slidePageBaseIndex = GetSlideRealIndex(guid);


                    if (IsSlideShowHide(slidePageBaseIndex) == false)
                    {
                        return GetSlidePageShot(slidePageBaseIndex, imageWidth, imageHeight);
                    }
                }

                return null;
            }
            else
            {
                int pos = hslFrame.GetSlidePageIndex();

                if (pos - 1 < 0)
                {
                    return null;
                }

                return GetSlidePageShot(pos - 1, imageWidth, imageHeight);
            }
        }

        /// <summary>
        /// Mirrors GetPrevPageShot going forward: show mode stops at the controller's page count,
        /// and edit mode stops at the frame's slide count.
        /// </summary>
        public Image GetNextPageShot(int imageWidth, int imageHeight)
        {
            HslFrame hslFrame = GetCurrentFrame();

            if (hslFrame == null) return null;

            HslShowControlManager manager = GetShowControlManager();

            if ((manager != null) && (manager.IsShowRunning() == true))
            {
                int pos = manager.GetWorkingPageIndex();
                int pageCount = manager.GetPageCount();

                for (int i = pos + 1; i < pageCount; i++)
                {
                    String guid = manager.GetPageGuidString(i);
                    if (guid == null) return null;
                    int slidePageBaseIndex = GetSlideRealIndex(guid);

                    if (IsSlideShowHide(slidePageBaseIndex) == false)
                    {
                        return GetSlidePageShot(slidePageBaseIndex, imageWidth, imageHeight);
                    }
                }

                return null;
            }
            else
            {
                int pos = hslFrame.GetSlidePageIndex();

                if ((pos + 1) >= hslFrame.GetSlidePageCount())
                {
                    return null;
                }

                return GetSlidePageShot(pos + 1, imageWidth, imageHeight);
            }
        }

        /// <summary>
        /// A negative page or a missing frame reports not hidden, so a failed lookup of -1 is
        /// treated as a visible slide.
        /// </summary>
        public bool IsSlideShowHide(int page)
        {
            if (page < 0) return false;

            HslFrame hslFrame = GetCurrentFrame();
            if (hslFrame == null) return false;

            return hslFrame.IsSlideHide(page);
        }

        public string GetSlideNote(int page)
        {
            HslFrame hslFrame = GetCurrentFrame();
            if (hslFrame == null) return null;

            return hslFrame.GetSlideNoteText(page);
        }

        public string GetFileName()
        {
            HslFrame hslFrame = GetCurrentFrame();
            if (hslFrame == null) return null;

            return hslFrame.GetDocumentPath();
        }

        public string GetFrameId()
        {
            HslFrame hslFrame = GetCurrentFrame();
            if (hslFrame == null) return null;

            return hslFrame.GetFrameId();
        }

        /// <summary>
        /// Returns RESULT_FAIL_DISPATCH (-2) when no show is running; otherwise it queues the
        /// mapped action and returns the requested type. INVISIBLE and any unknown type use the
        /// arrow action. PENBRUSH comes from HncActionList rather than WrdActionInterfaceID.
        /// </summary>
        public int SetPointerStyle(int type)
        {
            HslShowControlManager showController = GetShowControlManager();

            if ((showController == null) || (showController.IsShowRunning() == false)) return RESULT_FAIL_DISPATCH;

            int actionID = (int)WrdActionInterfaceID.ACTIONID_SHOW_POINTER_ARROW;
            switch (type)
            {
                case TOOLSAPP_POINTER_TYPE_ARROW:
                    actionID = (int)WrdActionInterfaceID.ACTIONID_SHOW_POINTER_ARROW;
                    break;
                case TOOLSAPP_POINTER_TYPE_VISIBLE:
                    actionID = (int)WrdActionInterfaceID.ACTIONID_SHOW_POINTER_VISIBLE;
                    break;
                case TOOLSAPP_POINTER_TYPE_INVISIBLE:
                    actionID = (int)WrdActionInterfaceID.ACTIONID_SHOW_POINTER_ARROW;
                    break;
                case TOOLSAPP_POINTER_TYPE_LASER:
                    actionID = (int)WrdActionInterfaceID.ACTIONID_SHOW_POINTER_LASER;
                    break;
                case TOOLSAPP_POINTER_TYPE_ERASER:
                    actionID = (int)WrdActionInterfaceID.ACTIONID_SHOW_POINTER_ERACER;
                    break;
                case TOOLSAPP_POINTER_TYPE_ERASER_ALL:
                    actionID = (int)WrdActionInterfaceID.ACTIONID_DEL_SHOW_DRAW_ALL;
                    break;
                case TOOLSAPP_POINTER_TYPE_PENBRUSH:
                    actionID = (int)HncActionList.ACTIONID_DRAW_PEN_PENBRUSH;
                    break;
            }

            this.ExcuteActionByDispatcher(actionID);

            return type;
        }

        /// <summary>
        /// An unknown pen type queues nothing but still returns RESULT_OK while a show is running.
        /// </summary>
        public int SetPenStyle(int type)
        {
            HslShowControlManager showController = GetShowControlManager();

            if ((showController == null) || (showController.IsShowRunning() == false)) return RESULT_FAIL;

            switch (type)
            {
                case TOOLSAPP_PEN_TYPE_NORMAL:
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_DRAW_PEN_NORMAL_LINE);
                    break;
                case TOOLSAPP_PEN_TYPE_NORMAL_WIDE:
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_DRAW_PEN_WIDE_LINE);
                    break;
                case TOOLSAPP_PEN_TYPE_HIGHLIGHTER:
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_DRAW_PEN_HIGHLIGHTER);
                    break;
                case TOOLSAPP_PEN_TYPE_HIGHLIGHTER_WIDE:
                    this.ExcuteActionByDispatcher((int)WrdActionInterfaceID.ACTIONID_DRAW_PEN_WIDE_HIGHLIGHTER);
                    break;
            }

            return RESULT_OK;
        }

        /// <summary>
        /// Needs only a frame, not a running show.
        /// </summary>
        public int SetPenColor(int penColor)
        {
            HslFrame currentFrame = GetCurrentFrame();
            if (currentFrame == null)
                return RESULT_FAIL;

            // On a little-endian machine the integer is read as 0xRRGGBB: 0x00FF8000 gives red
            // 255, green 128, blue 0. The top byte is ignored.
            byte[] buff = BitConverter.GetBytes(penColor);
            Color color = Color.FromRgb(buff[2], buff[1], buff[0]);
            ColorInfo colorInfo = new ColorInfo(color, null, null, null);
            bool res = false;

            if (currentFrame.FrameWindow != null)
            {
                currentFrame.FrameWindow.Dispatcher.BeginInvoke((Action)(() =>
                {
                    HncParameterSet colorParamSet = ParameterSetUtil.ToColorParameterSet(colorInfo);
                    res = currentFrame.ExecuteSetAction((int)WrdActionInterfaceID.ACTIONID_DRAW_PEN_COLOR, colorParamSet);
                    colorParamSet.Dispose();
                    colorParamSet = null;
                }), DispatcherPriority.Background, new object[] { });
            }

            if (res == false)
            {
                return RESULT_FAIL;
            }

            return RESULT_OK;
        }



        /// <summary>
        /// View width from the show controller, or 0 without one; GetDeviceHeight does the same
        /// with false.
        /// </summary>
        public int GetDeviceWidth()
        {
            HslShowControlManager showController = GetShowControlManager();

            if (showController != null)
            {
                return showController.GetViewSize(true);
            }

            return 0;
        }

        public int GetDeviceHeight()
        {
            HslShowControlManager showController = GetShowControlManager();

            if (showController != null)
            {
                return showController.GetViewSize(false);
            }

            return 0;
        }

        /// <summary>
        /// For SHOW_CTRL_INFO_GUIDTABLE it returns 1 while a show is running (the client addresses
        /// pages by GUID) and 0 otherwise (by slide index). INSERT_INDEX and every other status
        /// return 0. info is not read.
        /// </summary>
        public int GetStatusInfo(int status, int info)
        {
            if (status == SHOW_CTRL_INFO_GUIDTABLE)
            {
                HslShowControlManager showController = GetShowControlManager();

                if (showController != null)
                {
                    if (showController.IsShowRunning() == true)
                    {
                        return 1; // 1: SHOW는 GUID로, 0: EDIT는 SlideIndex로 외부에서 간주함
                    }
                }
            }
            else if (status == SHOW_CTRL_INFO_INSERT_INDEX)
            {
                return 0; // 일단 현재는 0(대기) 값을 쓰지 않기에 0은 외부에서 1로 간주함. 즉, 0은 SlideAfter 상태
            }
            return 0;
        }

        /// <summary>
        /// Uses the count that includes the extra show page, so in show mode the table is one entry
        /// longer than GetSlideCount. A count of -1 (no frame) yields an empty array.
        /// </summary>
        public String[] GetGUIDTable()
        {
            int count = _GetSlideCount(true);

            String[] table = new String[Math.Max(count, 0)];

            for (int i = 0; i < count; i++)
            {
                table[i] = GetGUID(i);
            }

            return table;
        }

        /// <summary>
        /// In show mode it returns the GUID at that position in show order; otherwise the frame's
        /// GUID for that physical slide; null when there is no frame.
        /// </summary>
        public String GetGUID(int pageIndex)
        {
            HslShowControlManager showController = GetShowControlManager();

            if (showController != null)
            {
                if (showController.IsShowRunning() == true)
                {
                    return showController.GetPageGuidString(pageIndex);
                }
            }

            HslFrame hslFrame = GetCurrentFrame();
            if (hslFrame != null)
            {
                return hslFrame.GetSlidePageGUID(pageIndex);
            }

            return null;
        }

        /// <summary>
        /// Show mode steps back, skips hidden slides and returns the first visible GUID, or null at
        /// the start or on a null GUID. E.g. show order g0, g1 (hidden), g2 with pageIndex 2 skips
        /// g1 and returns g0. Edit mode returns the GUID of the physical slide just before
        /// pageIndex, hidden or not.
        /// </summary>
        public String GetPrevGUID(int pageIndex)
        {
            HslFrame hslFrame = GetCurrentFrame();

            if (hslFrame == null) return null;


            HslShowControlManager manager = GetShowControlManager();

            if ((manager != null) && (manager.IsShowRunning() == true)) // Show Mode
            {
                while (--pageIndex >= 0)
                {
                    String guid = manager.GetPageGuidString(pageIndex);
                    if (guid == null) return null;

                    int slidePageBaseIndex = GetSlideRealIndex(guid);

                    if (IsSlideShowHide(slidePageBaseIndex) == false)
                    {
                        return guid;
                    }
                }

                return null;
            }
            else // Edit Mode
            {
                if (--pageIndex < 0)
                {
                    return null;
                }

                return hslFrame.GetSlidePageGUID(pageIndex);
            }
        }

        /// <summary>
        /// Forward counterpart of GetPrevGUID: show mode stops at the controller's page count, and
        /// edit mode stops at the frame's slide count.
        /// </summary>
        public String GetNextGUID(int pageIndex)
        {
            HslFrame hslFrame = GetCurrentFrame();

            if (hslFrame == null) return null;


            HslShowControlManager manager = GetShowControlManager();

            if ((manager != null) && (manager.IsShowRunning() == true)) // Show Mode
            {
                int max = manager.GetPageCount();
                while (++pageIndex < max)
                {
                    String guid = manager.GetPageGuidString(pageIndex);
                    if (guid == null) return null;

                    int slidePageBaseIndex = GetSlideRealIndex(guid);

                    if (IsSlideShowHide(slidePageBaseIndex) == false)
                    {
                        return guid;
                    }
                }

                return null;
            }
            else // Edit Mode
            {
                if ((++pageIndex) >= hslFrame.GetSlidePageCount())
                {
                    return null;
                }

                return hslFrame.GetSlidePageGUID(pageIndex);
            }
        }

        /// <summary>
        /// 0 when no show is running, the same value as the first page.
        /// </summary>
        public int GetWorkingSlideIndex()
        {
            HslShowControlManager showController = GetShowControlManager();

            if ((showController != null) && (showController.IsShowRunning() == true))
            {
                return showController.GetWorkingPageIndex();
            }

            return 0;
        }

        /// <summary>
        /// Maps a GUID to its physical slide index, or -1 when there is no frame or no GUID.
        /// </summary>
        public int GetSlideRealIndex(String slideGUID)
        {
            HslFrame hslFrame = GetCurrentFrame();

            if (hslFrame == null) return -1;

            if (slideGUID == null) return -1;

            return hslFrame.GetSlidePageIndex(slideGUID);
        }

        /// <summary>
        /// Show begin position in show order, turned into a physical slide index; -1 without a
        /// running show.
        /// </summary>
        public int GetSlideBeginIndex()
        {
            HslShowControlManager manager = GetShowControlManager();

            if (manager == null) return -1;

            if (manager.IsShowRunning() == false) return -1;

            int absolIndex = manager.GetShowBeginIndex();

            String guid = manager.GetPageGuidString(absolIndex);

            return GetSlideRealIndex(guid);
        }

        private HslFrame GetCurrentFrame()
        {
            if (currentFrame != null)
                return currentFrame;
            else
                return HslApp.Instance.Current;
        }

        private HslFrameShowManager GetFrameShowManager()
        {
            HslFrame hslFrame = GetCurrentFrame();

            if (hslFrame == null) return null;

            return hslFrame.ShowManager;
        }

        /// <summary>
        /// Each level returns null when the one below it is missing, so callers only check the
        /// final result.
        /// </summary>
        private HslShowControlManager GetShowControlManager()
        {
            HslFrameShowManager frameShowManager = GetFrameShowManager();

            if (frameShowManager == null) return null;

            return frameShowManager.GetShowControlManager();
        }

        /// <summary>
        /// Queues the action on the frame window's dispatcher at Background priority and returns
        /// without waiting for it to run. With no frame or window it queues nothing and returns
        /// false.
        /// </summary>
        private bool ExcuteActionByDispatcher(int actionID)
        {
            bool result = false;

            HslFrame hslFrame = GetCurrentFrame();

            if (hslFrame == null) return result;

            if (hslFrame.FrameWindow != null)
            {
                hslFrame.FrameWindow.Dispatcher.BeginInvoke((Action)(() =>
                {
                    result = hslFrame.ExecuteAction(actionID);
                }), DispatcherPriority.Background, new object[] { }); 
            }

            return result;
        }

        /// <summary>
        /// Every payload is logged. It is passed on with a fixed function key only when a handler
        /// exists and the service is connected; otherwise it is dropped.
        /// </summary>
        private void SendData(String data)
        {
            Console.WriteLine("Send-> " + data);
            if ((ns != null) && (IsConnectRemoteService()))
            {
                // PS로 받은 메시지를 HN네트웍으로 전송한다.
                ns("HFK_WC", data); 

            }
        }

        /// <summary>
        /// In show mode the controller's count is reduced by one unless bIncludeNullPage is set,
        /// e.g. 11 controller pages give 10, or 11 with the flag. Edit mode uses the frame's slide
        /// count.
        /// </summary>
        private int _GetSlideCount(bool bIncludeNullPage)
        {
            HslShowControlManager showController = GetShowControlManager();

            if ((showController != null) && (showController.IsShowRunning() == true))
            {
                if (bIncludeNullPage)
                {
                    return showController.GetPageCount();
                }
                return showController.GetPageCount() - 1;
            }

            HslFrame hslFrame = GetCurrentFrame();
            if (hslFrame != null)
            {
                return hslFrame.GetSlidePageCount();
            }

            // Returns -1 when there is no frame; GetGUIDTable then gives an empty table.
            return -1;
        }
    }    
}
