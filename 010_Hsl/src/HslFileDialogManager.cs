namespace Hsl
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    
    using Hnc.Controls;
    using Hnc.Office.Util;
    using Hnc.Util;

    using HncBaseModule;
    using HncOfficeModule;

    using HslAppModule;
    

    /// <summary>
    /// Hsl 파일 다이얼로그 매니저
    /// </summary> 
    public sealed class HslFileDialogManager : IDisposable
    {
        #region 멤버 변수 / 프로퍼티

        /// <summary>
        /// 싱글톤인스턴스 
        /// </summary> 
        private static HslFileDialogManager s_Instance;
        /// <summary>
        /// The instance is created lazily on first access. Creating it loads every filter entry
        /// from the string resources.
        /// </summary>
        public static HslFileDialogManager Instance { get { return s_Instance ?? (s_Instance = new HslFileDialogManager()); } }

        /// <summary>
        /// 필터 모음 리스트 
        /// </summary> 
        private Dictionary<Type, HslFileInfo> m_FilterItems = new Dictionary<Type, HslFileInfo>();

        /// <summary>
        /// 파일 다이얼로그의 타입
        /// </summary>
        private Type m_Type;

        /// <summary>
        /// 저장타입의 다이얼로그가 열릴 때 설정 활성화 여부
        /// </summary> 
        private bool m_IsSaveOption;

        /// <summary>
        /// 문서포함? (Insert : Image)
        /// </summary> 
        private bool m_IsIncludeDocument;

        /// <summary>
        /// 로컬 html 저장 폴더 path 
        /// </summary>
        private string originFolderPath;

        private bool m_IsCheckSavePDFAndOpen;

        private bool disposed;
        #endregion

        /// <summary>
        /// 아이템이 선택되었을 때 호출되는 델리게이션
        /// </summary>
        public delegate void ItemSelectedDelegate(int type);
        /// <summary>
        /// This is set on every save popup, so only the latest caller receives item notifications.
        /// </summary>
        public ItemSelectedDelegate ItemSelectedDelegator;

        /// <summary>
        /// html 저장시 title 이 외부파일일 경우 언어에 맞는 title 을 얻어오기 위해
        /// </summary>
        public delegate string HtmlPageTitleDelegate();
        public HtmlPageTitleDelegate HtmlPageTitleDelegator;

        /// <summary>
        /// html 저장할 때 title 바꾸면 즉시 바뀌도록 하기 위해
        /// </summary>
        /// <param name="title"></param>
        public delegate void HtmlPageSetTitleDelegate(string title);
        public HtmlPageSetTitleDelegate HtmlPageSetTitleDelegator;

        #region FileDlg 컨트롤 ID 정의

        /// <summary>
        /// 다이얼로그 컨트롤에 관한 ID
        /// </summary>
        public enum DlgCtrlID : int
        {
            None = 0,

            Ok = 1, // 다이얼로그의 확인 버튼의 컨트롤 ID

            SaveTool = 2, //(저장 다이얼로그) 도구 메뉴의 컨트롤 ID
            SavePDFOption = 3, //(저장 다이얼로그-PDF) PDF 옵션의 컨트롤 ID
            SavePassword = 4, //(저장 다이얼로그-문서) 글 암호 지정의 컨트롤 ID
            SaveHtmlTitle = 5, //(저장 다이얼로그-HTML)
            SaveHtmlSetting = 6, //(저장 다이얼로그-HTML) 웹 페이지 옵션의 컨트롤 ID

            OpenCtrl = 7, //(열기 다이얼로그) 도구 메뉴
            ReadOnlyCtrl = 8, //(열기 다이얼로그) 읽기 전용 열기 컨트롤 ID
            CopyCtrl = 9, //(열기 다이얼로그) 사본 만들어 열기 컨트롤 ID

            ContainDocument = 10, //문서에 그림 포함

            SaveHtmlPageGroup = 11,
            SaveHtmlPageTitle = 12,

            SavePDFAndOpen = 13,
        }
        #endregion

        /// <summary>
        /// 파일 다이얼로그의 타입
        /// </summary>
        public enum Type
        {
            FileOpen = 0,
            FileSave = 1,
            Multimedia = 2,
            Image = 3,
            ChangeToImage = 4,
            OpenProgram = 5,
            Print = 6,
            SaveMemo = 7,
            OpenVideo = 8,
            OpenAudio = 9,
            OpenFlash = 10,
            OpenWaveSound = 11,
            SaveImage = 12,
            OpenHyperlink = 13,
            SaveFileHyperlink = 14,
            OpenShows = 15,
            OpenFillOverlay = 16,
            ThemeShowCustom = 17,
            OpenTheme = 18,
            SaveTheme = 19,
            OpenPdf = 20,
            SavePdf = 21,
            SaveMobile = 22,
            SaveHtml = 23,
            SaveFileWav = 24,
            OpenDesign = 25,
            ImageStamp = 26,
            ImageAlbum = 27,
            FileOpenRecent = 28,
            AxImage = 29,
            PrintToFile = 30,
            SaveFileAvi = 31,
            SaveSplitAvi = 32,
            SaveMedia = 33,
            SaveSlideToImage,
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public HslFileDialogManager()
        {
            InitFilterItem();

            m_IsSaveOption = false; 
            m_IsIncludeDocument = false;

            // Open-after-save starts checked for the first PDF save. After that it follows the
            // user's last choice.
            m_IsCheckSavePDFAndOpen = true;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Dispose clears and drops the filter table. Any lookup after that would fail on the
            // null dictionary.
            if (disposing && m_FilterItems != null)
            {
                m_FilterItems.Clear();
                m_FilterItems = null;
            }

            disposed = true;
        }

        /// <summary>
        /// 파일 다이얼로그 팝업
        /// </summary>
        /// <param name="type">파일 다이얼로그의 타입</param>
        /// <param name="newFileName">저장하려고 하는 파일명</param>
        /// <param name="info">파일 다이얼로그 결과 정보</param>
        /// <param name="isMulti">true : 다중파일선택 false : 단일파일선택</param>
        /// <param name="isCommuniting">커뮤니케이션으로 파일을 보낼 수 있는지 여부</param>
        /// <param name="owner">다이얼로그의 상위 윈도우</param>
        /// <param name="delegator">아이템 선택 델리게이트</param>
        /// <param name="htmldelegator">html 페이지 제목 델리게이트</param>
        /// <param name="htmlSetTitledelegator">html 페이지 제목 설정 델리게이트</param>
        /// <returns></returns>
        public bool OnPopupDialog(
            Type type,
            string newFileName,
            out HslFileDialogInfo info,
            bool isMulti = true,
            bool isCommuniting = false,
            IntPtr owner = default(IntPtr),
            ItemSelectedDelegate delegator = null,
            HtmlPageTitleDelegate htmldelegator = null,
            HtmlPageSetTitleDelegate htmlSetTitledelegator = null)
        {
            // This is reset on every popup so a previous dialog's embed choice does not leak into
            // this result. InitOpenCustomControl sets it again for the types that show the
            // checkbox.
            m_IsIncludeDocument = false;

            // With no owner given, all frames are disabled while the dialog runs and re-enabled
            // afterwards. The dialog is then parented to the current frame window.
            if (owner == IntPtr.Zero)
            {
                HslApp.FrameManager.DisableAllFrames();
            }

            bool result = false;
            try
            {
                // Types missing from m_FilterItems count as open dialogs, as IsOpen shows.
                if (this.IsOpen(type))
                {
                    result = this.PopupOpenDialog(type, isMulti, owner, out info);
                }
                else
                {
                    result = this.PopupSaveDialog(type, newFileName, isCommuniting, owner, out info, delegator, htmldelegator, htmlSetTitledelegator);
                }
            }
            finally
            {
                if (owner == IntPtr.Zero)
                {
                    HslApp.FrameManager.EnableAllFrames();
                }
            }

            return result;
        }

        /// <summary>
        /// formatIndex 0, 1 and 2 select filter entries 4, 5 and 1. Any other value falls back to
        /// 4. The same mapping is applied to FileSave and SaveFileHyperlink, which share the save
        /// filter list.
        /// </summary>
        public void ResetSaveFilter(int formatIndex, string newFileName)
        {
            HslFileInfo saveInfo = null;
            if (m_FilterItems.TryGetValue(Type.FileSave, out saveInfo))
            {
                switch (formatIndex)
                {
                    case 0:
                        saveInfo.FilterIndex = 4;
                        break;

                    case 1:
                        saveInfo.FilterIndex = 5;
                        break;

                    case 2:
                        saveInfo.FilterIndex = 1;
                        break;

                    default:
                        saveInfo.FilterIndex = 4;
                        break;
                }
            }

            HslFileInfo saveLinkInfo = null;
            if (m_FilterItems.TryGetValue(Type.SaveFileHyperlink, out saveLinkInfo))
            {
                switch (formatIndex)
                {
                    case 0:
                        saveLinkInfo.FilterIndex = 4;
                        break;

                    case 1:
                        saveLinkInfo.FilterIndex = 5;
                        break;

                    case 2:
                        saveLinkInfo.FilterIndex = 1;
                        break;

                    default:
                        saveLinkInfo.FilterIndex = 4;
                        break;
                }
            }
        }
        #region 파일 다이얼로그 콜백 함수
        /// <summary>
        /// File dialog button click handler.
        /// </summary>
        /// <param name="sender">Source object - ExplorerStyleFileDlg. In detail, CFmFileDlgMain.</param>
        /// <param name="ctrlID">Control ID</param>
        /// <param name="itemID">Selected item ID</param>
        private void dlg_ItemSelected(object sender, uint ctrlID, uint itemID)
        {
            ExplorerStyleFileDlg dlg = sender as ExplorerStyleFileDlg;
            if (dlg == null)
            {
                return;
            }

            switch (itemID)
            {
                case (uint)DlgCtrlID.SavePDFOption:
                    HslFrame frame = HslApp.Instance.Current;
                    if (frame != null)
                    {
                        HslMarker marker = frame.GetMarker();
                        if (marker != null)
                        {
                            // show, ppt and pptx set m_IsSaveOption and open the general save
                            // settings. Otherwise (PDF) action 53780 runs on the current frame's
                            // marker.
                            if (!m_IsSaveOption)
                            {
                                HslActionManager.GetInstance().DoAction(marker, 53780);
                            }
                            else
                            {
                                HslApp.ActorManager.Run("SaveConfigDlg", null);
                            }
                        }
                    }
                    break;

                case (uint)DlgCtrlID.SavePassword:
                    string fileType = this.GetExtension(dlg.GetSelectedFileType());
                    // The password entry opens PDF security settings for "pdf" and the document
                    // password dialog for every other type.
                    if (string.Compare(fileType, "pdf") == 0)
                    {
                        HslApp.ActorManager.Run("PdfSecurityConfigDlg", null);
                    }
                    else
                    {
                        HslApp.ActorManager.Run("DocPasswordDlg", null);
                    }
                    break;

                // The caller is told which item fired, so it can bring the title into view first;
                // the dialog size can hide it.
                case (uint)DlgCtrlID.SaveHtmlSetting:
                    // html 저장 다이얼로그에서 [웹 페이지 옵션] 을 클릭했을 때 
                    // 다이얼로그 크기 때문에 title이 안보여서 title 부터 보여주도록 하는 작업 
                    if (this.ItemSelectedDelegator != null)
                    {
                        this.ItemSelectedDelegator((int)DlgCtrlID.SaveHtmlSetting);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// File dialog view changed handler.
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="index">New view type index</param>
        private void dlg_TypeChanged(object sender, uint index)
        {
            ExplorerStyleFileDlg dlg = sender as ExplorerStyleFileDlg;
            if (dlg == null)
            {
                return;
            }

            // The save-settings flag is recomputed on every type change. A type not in the switch
            // returns early and leaves the controls as they were, with the flag cleared.
            m_IsSaveOption = false;

            bool isPassword = false;
            bool isSaveTool = false;
            bool isSaveAndOpen = false;
            bool isMyTemplateFolder = false;

            string fileType = GetExtension(dlg.GetSelectedFileType());
            switch (fileType)
            {
                case "show":
                    m_IsSaveOption = true;
                    isPassword = true; 
                    isSaveTool = true;
                    break;

                case "ppt":     // 일반 pptx에서 저장하려고 할 때
                case "pptx":
                    m_IsSaveOption = true;
                    isSaveTool = true;
                    break;

                case "pdf":
                    isSaveAndOpen = true;
                    isSaveTool = true;
                    break;

                case "hsdt":
                    isPassword = true;
                    isSaveTool = true;
                    isMyTemplateFolder = true;
                    break;

                case "hpt":
                    isPassword = true;
                    break;

                case "potx":
                    isMyTemplateFolder = true;
                    break;

                case "ppsx":
                    isSaveTool = true;
                    break;

                default:
                    return;
            }

            // A PDF save dialog always enables the PDF option and open-after-save controls,
            // whatever type text is selected.
            bool isPDF = false;
            if (m_Type == Type.SavePdf)
            {
                isPDF = true;
            }

            bool isAddSaveOption = isSaveAndOpen || isPDF;

            // The settings entry in the tool menu is usable for show, ppt and pptx
            // (m_IsSaveOption), and for PDF.
            dlg.SetControlItemState(
                (uint)DlgCtrlID.SaveTool,
                (uint)DlgCtrlID.SavePDFOption,
                m_IsSaveOption || isAddSaveOption ?
                    ExplorerStyleFileDlg.CTRL_STATE.NORMAL :
                    ExplorerStyleFileDlg.CTRL_STATE.DISABLE);

            dlg.SetControlItemState(
                (uint)DlgCtrlID.SaveTool,
                (uint)DlgCtrlID.SavePassword,
                isPassword || isSaveTool ? 
                    ExplorerStyleFileDlg.CTRL_STATE.NORMAL : 
                    ExplorerStyleFileDlg.CTRL_STATE.DISABLE);

            // INACTIVE rather than DISABLE is used for the open-after-save box. PopupSaveDialog
            // checks for NORMAL when it reads the box.
            dlg.SetControlState(
                (uint)DlgCtrlID.SavePDFAndOpen,
                isAddSaveOption ? 
                    ExplorerStyleFileDlg.CTRL_STATE.NORMAL : 
                    ExplorerStyleFileDlg.CTRL_STATE.INACTIVE);

            // Template types (hsdt, potx) move the dialog to the user's design folder. The folder
            // is created if missing. The current folder is saved so it can be restored when
            // another type is picked.
            if (isMyTemplateFolder)
            {
                string templatePath = HslApp.Instance.GetUserDesignFolderPath();
                bool create = false;
                // When the configured path is empty or does not exist, a folder under My Documents
                // is used. Its name depends on the "TFOffice" option.
                if (string.IsNullOrEmpty(templatePath))
                {
                    create = true;
                }
                else
                {
                    DirectoryInfo di = new DirectoryInfo(templatePath);
                    if (!di.Exists)
                    {
                        create = true;
                    }
                }

                if (create)
                {
                    string personalName = null;
                    if (HslApp.Framework.IsOption("TFOffice"))
                    {
                        personalName = "Personal Templates";
                    }
                    else
                    {
                        personalName = "개인 서식 파일";
                    }
                    templatePath = string.Format(@"{0}\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), personalName);
                }
                // Create is reached both for the fallback path and for a configured path that
                // exists, so the dialog never gets a missing folder.
                var folder = new DirectoryInfo(templatePath);
                if (!folder.Exists)
                {
                    folder.Create();
                }

                // Switching between two template types overwrites this with the template folder
                // itself. Restoring then returns to the template folder.
                originFolderPath = dlg.GetFolder(); // 원래있던 폴더를 변수에 저장하고 있음.
                dlg.SetFolder(templatePath);
            }
            else
            {
                // 저장했던 경로로 돌려 놓음.
                if (!string.IsNullOrEmpty(originFolderPath))
                {
                    dlg.SetFolder(originFolderPath);
                    originFolderPath = null;
                }
            }
        }

        /// <summary>
        /// Check button changed handler.
        /// </summary>
        /// <param name="obj">Source object</param>
        /// <param name="ctrlID">Changed control ID</param>
        /// <param name="check">True if button is checked; otherwise, false</param>
        private void dlg_CheckChanged(object obj, uint ctrlID, bool check)
        {
            switch (ctrlID)
            {
                case (uint)DlgCtrlID.ContainDocument:
                    // Only the embed checkbox is tracked. Its last state is copied into the result
                    // in PopupOpenDialog.
                    m_IsIncludeDocument = check;
                    break;
            }
        }

       /// <summary>
        /// 플래시(swf) 파일 선택시 문서 포함을 강제하고 문서 포함 컨트롤을 비활성화한다.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="filepath"></param>
        private void dlg_FileSelectionChange(object obj, string filepath)
        {
            ExplorerStyleFileDlg dlg = obj as ExplorerStyleFileDlg;

            if (dlg != null)
            {
                string extension = System.IO.Path.GetExtension(filepath);
                // Flash must be embedded, so the flag is forced on and the box greyed out.
                // Choosing another file re-enables the box but leaves the flag as the user or this
                // code last set it. The comparison is case-sensitive, so ".SWF" is not matched.
                if (extension == ".swf")
                {
                    m_IsIncludeDocument = true;
                    dlg.SetControlState(
                        (uint)DlgCtrlID.ContainDocument,
                        ExplorerStyleFileDlg.CTRL_STATE.INACTIVE);
                }
                else
                {
                    dlg.SetControlState(
                        (uint)DlgCtrlID.ContainDocument,
                        ExplorerStyleFileDlg.CTRL_STATE.NORMAL);
                }
            }
        }
        #endregion

        #region 열기 다이얼로그
        /// <summary>
        /// 열기 다이얼로그 팝업
        /// </summary>
        /// <param name="type">다이얼로그 타입</param>
        /// <param name="isMulti">true : 다수의 파일 선택 false : 하나의 파일만 선택</param>
        /// <param name="owner">파일 다이얼로그의 상위 윈도우</param>
        /// <param name="info">파일 다이얼로그 목록</param>
        /// <returns></returns>
        private bool PopupOpenDialog(
            Type type,
            bool isMulti,
            IntPtr owner,
            out HslFileDialogInfo info)
        {
            info = new HslFileDialogInfo();
            ExplorerStyleFileDlg dlg = new ExplorerStyleFileDlg(
                ExplorerStyleFileDlg.DIALOG_TYPE.OPEN,
                HslApp.Framework);

            // 다이얼로그에 정보 설정
            m_Type = type;
            dlg.SetTitle(GetTitle(type));
            dlg.SetFolder(GetFolderPath(type));
            dlg.SetFilter(GetFilter(type, false));
            dlg.SetFilterIndex(GetFilterIndex(type, false));

			// 기본 확장자를 pptx로 설정합니다
			if (type == Type.FileOpen)
			{
				dlg.SetDefaultExtension("pptx");
			}

            // 파일 선택 모드 설정(다수/단일)
            if (isMulti)
            {
                // 특정 타입은 무조건 단일 선택만 가능
                dlg.SetAllowMultiSelect(IsMultiSelect(type));
            }
            else
            {
                dlg.SetAllowMultiSelect(isMulti);
            }
            // Only recent-file opening adds the MRU folder, and only that type skips storing the
            // folder after selection. This keeps the normal open folder unchanged.
            if (type == Type.FileOpenRecent)
            {
                //최근 파일 열기시에만 MRU 폴더가 추가되도록 
                dlg.SetMRUFolder(true);
            }
            InitOpenCustomControl(dlg, type);

        	// Every open dialog checks the picked file against the image filter policy on OK. A
        	// rejected file shows an error and keeps the dialog open.
        	dlg.FileOkClick += dlg_IsImageFilterEnabled;
            
            // 읽기전용, 사본 만들어 열기 설정
            if (ShowReadOnly(type))
            {
                dlg.EnableOpenDropDown();
                dlg.AddControlItem((uint)DlgCtrlID.Ok, (uint)DlgCtrlID.OpenCtrl, HslApp.StringManager.GetString("IDS_ExplorerFileDlgOpen"));
                dlg.AddControlItem((uint)DlgCtrlID.Ok, (uint)DlgCtrlID.ReadOnlyCtrl, HslApp.StringManager.GetString("IDS_ExplorerFileDlgReadonly"));
                dlg.AddControlItem((uint)DlgCtrlID.Ok, (uint)DlgCtrlID.CopyCtrl, HslApp.StringManager.GetString("IDS_ExplorerFileDlgCopyOpen"));
            }

            // 다이얼로그 표시
            IntPtr ownerWindow = owner;
            if (ownerWindow == IntPtr.Zero)
            {
                ownerWindow =
                    HslApp.Instance.Current.FrameWindow.GetWindowHandle(true);
            }
            if (dlg.ShowDialog(ownerWindow))
            {
                // 열기 설정 정보를 얻는다.
                info.ReadOnlyChecked = dlg.GetReadOnlyPref();
                info.CopyOpenChecked = dlg.GetOpenAsCopyPref();

                // 파일 정보들을 얻는다.
                int count = dlg.GetPathCount();
                if (count > 0)
                {
                    string[] fileNames = new string[count];
                    for (int i = 0; i < count; i++)
                    {
                        string fileName = dlg.GetPathName(i);

                        // With copy-open, each selected path is replaced by a freshly copied
                        // clone. Cancelling later still leaves those copies on disk.
                        if (info.CopyOpenChecked)
                        {
                            fileName = this.GetClonePathName(fileName);
                        }

                        fileNames[i] = fileName;
                    }
                    info.FileNames = fileNames;

                    // The first selected path is also exposed singly for callers that take one
                    // file.
                    info.FileName = info.FileNames[0];
                    info.IsIncludeDocument = m_IsIncludeDocument;

                    // 폴더 경로 저장
                    FileInfo selectedFileInfo = new FileInfo(info.FileName);
					// 최근 목록으로 열었을 경우 경로가 변경되지 않도록
					if (type != Type.FileOpenRecent)
					{
						SetFolderPath(type, selectedFileInfo.DirectoryName);
					}

                    // 필터 정보 저장
                    SetFilterIndex(type, dlg.GetFilterIndex());

                    dlg.Dispose();
                    return true;
                }
                else
                {
                    dlg.Dispose();
                    return false;
                }
            }

            dlg.Dispose();
            return false;
        }
        #endregion

        #region 저장 다이얼로그
        /// <summary>
        /// 저장 다이얼로그 팝업
        /// </summary>
        /// <param name="type">다이얼로그 타입</param>
        /// <param name="newFileName">저장하고자 하는 파일명</param>
        /// <param name="isCommuniting">커뮤니케이션 지원 파일인지 확인</param>
        /// <param name="owner">파일 다이얼로그의 상위 윈도우</param>
        /// <param name="info">파일 다이얼로그 목록</param>
        /// <param name="delegator"></param>
        /// <param name="htmldelegator"></param>
        /// <returns></returns>
        private bool PopupSaveDialog(
            Type type,
            string newFileName,
            bool isCommuniting,
            IntPtr owner,
            out HslFileDialogInfo info,
            ItemSelectedDelegate delegator,
            HtmlPageTitleDelegate htmldelegator,
            HtmlPageSetTitleDelegate htmlSetTitledelegator)
        {
            info = new HslFileDialogInfo();

            ExplorerStyleFileDlg dlg = new ExplorerStyleFileDlg(
                ExplorerStyleFileDlg.DIALOG_TYPE.SAVE,
                HslApp.Framework);

            // 다이얼로그에 정보 설정
            m_Type = type;

            bool isPdfType = false;
            string curExtension = System.IO.Path.GetExtension(newFileName);
            // A ".pdf" name coming into a non-PDF save dialog is flagged here. The extension
            // lookup below is then skipped and the type's stored filter index is used instead.
            if (curExtension == ".pdf" && type != Type.SavePdf)
            {
                isPdfType = true;
            }

            dlg.SetTitle(GetTitle(type));
            dlg.SetFolder(GetFolderPath(type));

            string filter = GetFilter(type, isCommuniting);
            // Types without an entry, or a communication save whose type has no communication
            // filter, yield an empty filter. The dialog is then not shown and false is returned.
            if (filter.Equals(string.Empty))
            {
                return false;
            }

            dlg.SetFilter(filter);

            //find has any extension.
            //문서의 초점이 다른 문서로 넘어갈 때 생기는 팝업 창에서는 newFileName가 
            //원래 제목과 일치 하지 않으므로 이름만 문서에 맞춰 주도록 한다. 
            //현재 원본이 그림이면서 파일이름에 확장명이 있을 때만 확장자를 고려한다.
            bool hasExtension = System.IO.Path.HasExtension(newFileName);
            string ext = System.IO.Path.GetExtension(newFileName);

            //media 저장은 원본과 같은 확장자 찾아서 필터인덱스 설정합니다.
            if (type == Type.SaveMedia && hasExtension != false && ext != ".unknown")
            {
                dlg.SetFilterIndex(GetFilterIndex(type, false));
            }
            else if (hasExtension && !isPdfType)  //PDF의 경우 hasExtension 경우에 ".pdf"면 사전 정의된 확장자 대화 상자를 찾지 못하여 예외가 발생한다. PDF는 무조건 type 필터 인덱스를 사용하도록 수정
            {
                string ExtString = string.Format("*{0}", ext);
                // GetFilterIndex on the dialog returns a zero-based position for the pattern.
                // SetFilterIndex takes a one-based index, hence the +1. For ".pptx", the dialog is
                // looked up for "*.pptx".
                dlg.SetFilterIndex(dlg.GetFilterIndex(ExtString, true) + 1);
            }
            else
            {
                dlg.SetFilterIndex(GetFilterIndex(type, isCommuniting));
            }
            // Only the bare name goes into the edit box. The extension is supplied by the selected
            // filter and the default extension set below.
            dlg.SetFileName(System.IO.Path.GetFileNameWithoutExtension(newFileName));

            // For media, the source extension becomes the default, e.g. ".mp4" becomes "mp4", so
            // the saved file keeps its original format.
            if (type == Type.SaveMedia && hasExtension != false)
            {
                //media 저장은 원본 파일의 확장자를 명시해줍니다.
                dlg.SetDefaultExtension(this.GetExtension(ext));
            }
            else if (type != Type.SaveHtml)
            {
                dlg.SetDefaultExtension(
                    this.GetExtension(dlg.GetSelectedFileType()));
            }
            else
            {
                //html 저장으로 파일명변경시 html도 같이 변경되도록 하기 위해.
                dlg.FileOkClick += new FileOkClickHandler(dlg_FileOkClick);
            }

            // A local folder in newFileName overrides the stored start folder set above. Web paths
            // are skipped because they cannot be used as a dialog folder.
            if (!string.IsNullOrEmpty(newFileName) && 
                !PathUtil.IsWebPath(newFileName))
            {
                // A bare name like "a.show" has no directory part, so the stored start folder
                // stays in place.
                string folder = System.IO.Path.GetDirectoryName(newFileName);
                if (!string.IsNullOrEmpty(folder))
                {
                    dlg.SetFolder(folder);
                }
            }

            // These delegates are stored before InitSaveCustomControl runs, because the SaveHtml
            // branch there calls HtmlPageTitleDelegator to fill the title box.
            HtmlPageTitleDelegator = htmldelegator;
            HtmlPageSetTitleDelegator = htmlSetTitledelegator;

            ItemSelectedDelegator = delegator;
            InitSaveCustomControl(dlg, type);

            // 다이얼로그 표시
            IntPtr ownerWindow = owner;
            if (ownerWindow == IntPtr.Zero)
            {
                ownerWindow =
                    HslApp.Instance.Current.FrameWindow.GetWindowHandle(true);
            }

            if (!dlg.ShowDialog(ownerWindow))
            {
                // 취소 버튼이나, 닫기 버튼을 클릭
                info.FileName = string.Empty;
                dlg.Dispose();
                return false;
            }

            info.FileName = dlg.GetPathName();

            // "Open after save" counts only when the box is checked and also NORMAL.
            // dlg_TypeChanged makes it INACTIVE for non-PDF types, and a stale check must not be
            // reported then. The value is also kept as the next initial state of the box.
            m_IsCheckSavePDFAndOpen = (dlg.GetCheckButtonState((uint)DlgCtrlID.SavePDFAndOpen) && (dlg.GetControlState((uint)DlgCtrlID.SavePDFAndOpen) == ExplorerStyleFileDlg.CTRL_STATE.NORMAL));
            info.SavePDFAndOpen = m_IsCheckSavePDFAndOpen;

            // Folder and filter are remembered only for normal saves with a chosen file. A
            // communication save uses a different filter list, and its index would not match this
            // type's list.
            if (!isCommuniting && !string.IsNullOrEmpty(info.FileName))
            {
                // 폴더 경로 저장
                FileInfo selectedFileInfo = new FileInfo(dlg.GetPathName());
                SetFolderPath(type, selectedFileInfo.DirectoryName);

                // 필터 정보 저장
                if (type == Type.SaveImage || type == Type.SaveMemo || type == Type.SaveTheme || type == Type.ImageStamp || type == Type.ImageStamp)
                {
                    SetFilterIndex(type, dlg.GetFilterIndex());
                }
            }

            dlg.Dispose();
            return true;
        }

        /// <summary>
        /// File dialog "OK" click handler.
        /// </summary>
        /// <param name="obj">Source object</param>
        /// <returns>해당 핸들러를 호출한 백 엔드에 대하여 검증을 수행 여부 결과 값</returns>
        private bool dlg_FileOkClick(object obj)
        {
            ExplorerStyleFileDlg dlg = obj as ExplorerStyleFileDlg;
            string title = null;
            if (dlg != null)
            {
                title = dlg.GetEditBoxText((uint)DlgCtrlID.SaveHtmlPageTitle);
            }

            // An empty title box leaves the page title unchanged. Returning true always lets the
            // dialog close.
            if (!string.IsNullOrEmpty(title) && this.HtmlPageSetTitleDelegator != null)
            {
                this.HtmlPageSetTitleDelegator(title);
            }
            return true;
        }

        /// <summary>
        /// 선택한 파일이 이미지 필터 정책에 의해 열 수 있는 파일인지 체크
        /// </summary>
        /// <param name="obj">ExplorerStyleFileDlg</param>
        /// <returns>해당 핸들러를 호출한 백 엔드에 대하여 검증을 수행 여부 결과 값</returns>
        private bool dlg_IsImageFilterEnabled(object obj)
        {
            ExplorerStyleFileDlg dlg = obj as ExplorerStyleFileDlg;
            string filePath = null;
            if (dlg != null)
            {
                filePath = dlg.GetFileName();
            }

            // An empty file name passes. Only a named file that fails the policy blocks OK.
            if (!string.IsNullOrEmpty(filePath) && !DrawUtil.IsImageFilterEnabled(filePath))
            {
                HslApp.Framework.ErrorMessageUsingKey("IDS_HNC_BASE_ERROR_PREVENT_BY_SECURITY");
                return false;
            }

            return true;
        }
        #endregion

        #region 다이얼로그 정보 설정 관련 메서드
        /// <summary>
        /// 다이얼로그 타입에 대한 열기 여부 검색
        /// </summary>
        /// <param name="type">설정된 다이얼로그의 타입</param>
        /// <returns>열기 타입(true) 혹은 저장 타입(false)</returns>
        private bool IsOpen(Type type)
        {
            HslFileInfo fileInfo = null;
            // Unknown types count as open dialogs, so OnPopupDialog routes them to PopupOpenDialog
            // with empty title, filter and folder.
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return true;
            }
            return fileInfo.IsOpen;
        }

        /// <summary>
        /// 다이얼로그 타입에 대한 파일 다중선택 지원 여부 검색
        /// </summary>
        /// <param name="type">설정된 다이얼로그의 타입</param>
        /// <returns>파일 다중선택 지원(true) 혹은 파일 단일선택(false)</returns>
        private bool IsMultiSelect(Type type)
        {
            HslFileInfo fileInfo = null;
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                // Unknown types allow only single selection.
                return false;
            }
            return fileInfo.IsMulti;
        }

        /// <summary>
        /// Return showing state about readonly and copyopen menus for the specific file type.
        /// </summary>
        /// <param name="type">설정된 다이얼로그의 타입</param>
        /// <returns>파일 읽기전용 열기 지원(true) 혹은 파일 읽기전용 열기 미지원(false)</returns>
        private bool ShowReadOnly(Type type)
        {
            HslFileInfo fileInfo = null;
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return false;
            }
            return fileInfo.IsReadOnly;
        }

        /// <summary>
        /// 필터 문자열
        /// </summary>
        /// <param name="type">설정된 다이얼로그의 타입</param>
        /// <returns></returns>
        private string GetFilter(Type type, bool isCommuniting)
        {
            HslFileInfo fileInfo = null;
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return string.Empty;
            }

            // A communication save uses the separate filter list built from
            // communitingFilterResID. That list is empty for types created without one.
            if (isCommuniting)
            {
                return fileInfo.CommunitingFilter;
            }

            return fileInfo.Filter;
        }

        /// <summary>
        /// 필터 인덱스
        /// </summary>
        /// <param name="type">설정된 다이얼로그의 타입</param>
        /// <returns></returns>
        private int GetFilterIndex(Type type, bool isCommuniting)
        {
            HslFileInfo fileInfo = null;
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return 0;
            }

            // The communication filter list starts at index 0, whatever index this type has
            // stored.
            if (isCommuniting)
            {
                return 0;
            }

            return fileInfo.FilterIndex;
        }

        /// <summary>
        /// 필터 인덱스 설정
        /// </summary>
        /// <param name="type">다이얼로그의 타입</param>
        /// <param name="index">필터 인덱스</param>
        private void SetFilterIndex(Type type, int index)
        {
            HslFileInfo fileInfo = null;
            // Unknown types are ignored, so nothing is stored for them.
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return;
            }

            fileInfo.FilterIndex = index;
        }

        /// <summary>
        /// 폴더 경로
        /// </summary>
        /// <param name="type">설정된 다이얼로그의 타입</param>
        /// <returns></returns>
        private string GetFolderPath(Type type)
        {
            HslFileInfo fileInfo = null;
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return string.Empty;
            }
            return fileInfo.FolderPath;
        }

        /// <summary>
        /// 폴더 경로 설정
        /// </summary>
        /// <param name="type">다이얼로그의 타입</param>
        /// <param name="path">폴더 경로</param>
        private void SetFolderPath(Type type, string path)
        {
            HslFileInfo fileInfo = null;
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return;
            }

            fileInfo.FolderPath = path;
        }

        /// <summary>
        /// 타이틀
        /// </summary>
        /// <param name="type">설정된 다이얼로그의 타입</param>
        /// <returns></returns>
        private string GetTitle(Type type)
        {
            HslFileInfo fileInfo = null;
            if (!m_FilterItems.TryGetValue(type, out fileInfo))
            {
                return string.Empty;
            }

            return fileInfo.Title;
        }
        #endregion

        #region 파일 다이얼로그 필터 초기화 메서드
        /// <summary>
        /// 사용할 파일 다이얼로그의 필터 목록을 초기화 시킨다.
        /// </summary>
        private void InitFilterItem()
        {
            // Image, ImageStamp and ImageAlbum start in My Pictures. Entries given an empty folder
            // fall back to My Documents in the HslFileInfo constructor.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            // Open
            m_FilterItems.Add(Type.FileOpen, new HslFileInfo(
                string.Empty,
                "IDS_OpenFileFilter",
                2,
                true,
                string.Empty,
                true,
                true,
                true));

            // Save
            m_FilterItems.Add(Type.FileSave, new HslFileInfo(
                string.Empty,
                "IDS_SaveFileFilter",
                1,
                false,
                "IDS_SaveFileTitle",
                false,
                false,
                false,
                "IDS_SaveCommFilter"));

            // Open only, Multimedia
            m_FilterItems.Add(Type.Multimedia, new HslFileInfo(
                string.Empty,
                "IDS_OpenMediaFilter",
                2,
                true,
                "IDS_OpenMediaTitle",
                true,
                false,
                false));

            // Open only, Image
            m_FilterItems.Add(Type.Image, new HslFileInfo(
                path,
                "IDS_LoadImageFilter",
                2,
                true,
                "IDS_OpenImageTitle",
                true,
                true,
                false));

            // Open only, Change to image
            m_FilterItems.Add(Type.ChangeToImage, new HslFileInfo(
                string.Empty,
                "IDS_LoadImageFilter",
                2,
                true,
                "IDS_ChangePictureDlg",
                true,
                true,
                false));

            // Open only, Image sort of OLE
            m_FilterItems.Add(Type.OpenProgram, new HslFileInfo(
                string.Empty,
                "IDS_OpenProgramFilter",
                2,
                true,
                "IDS_OpenProgramTitle",
                true,
                false,
                false));

            // Save only, Memo
            m_FilterItems.Add(Type.SaveMemo, new HslFileInfo(
                string.Empty,
                "IDS_SaveMemoFilter",
                1,
                false,
                "IDS_SaveMemoTitle",
                false,
                false,
                false));

            // Open only, Video
            m_FilterItems.Add(Type.OpenVideo, new HslFileInfo(
                string.Empty,
                "IDS_OpenVideoFilter",
                2,
                true,
                "IDS_OpenVideoTitle",
                true,
                false,
                false));

            // Open only, Audio
            m_FilterItems.Add(Type.OpenAudio, new HslFileInfo(
                string.Empty,
                "IDS_OpenAudioFilter",
                2,
                true,
                "IDS_OpenAudioTitle",
                true,
                false,
                false));

            // Open only, Flash
            m_FilterItems.Add(Type.OpenFlash, new HslFileInfo(
                string.Empty,
                "IDS_OpenFlashFilter",
                2,
                true,
                "IDS_OpenFlashTitle",
                true,
                false,
                false));

            // Open only, Sound
            m_FilterItems.Add(Type.OpenWaveSound, new HslFileInfo(
                string.Empty,
                "IDS_SaveFileWavFilter",
                2,
                true,
                "IDS_InsertSound",
                true,
                false,
                false));

            // Save only, Save as image
            m_FilterItems.Add(Type.SaveImage, new HslFileInfo(
                string.Empty,
                "IDS_SaveImageFilter",
                3,
                false,
                "IDS_SaveAsPicture",
                false,
                false,
                false));

            // For Hyperlink
            m_FilterItems.Add(Type.OpenHyperlink, new HslFileInfo(
                string.Empty,
                "IDS_AllFileFilter",
                1,
                false,
                "IDS_Browse",
                true,
                false,
                false));

            // Only seven arguments are given, so isReadOnly and the communication filter take
            // their defaults.
            m_FilterItems.Add(Type.SaveFileHyperlink, new HslFileInfo(
                string.Empty,
                "IDS_SaveFileFilter",
                1,
                false,
                "IDS_CreateNewDocument",
                false,
                false));

            // 링크 설정
            m_FilterItems.Add(Type.OpenShows, new HslFileInfo(
                string.Empty,
                "IDS_OpenFileFilter",
                2,
                true,
                string.Empty,
                true,
                true));

            // 속성>채우기>그림
            m_FilterItems.Add(Type.OpenFillOverlay, new HslFileInfo(
                string.Empty,
                "IDS_OpenFillOverlayFileFilter",
                1,
                false,
                "IDS_OpenFillOverlayFile",
                true,
                false));

            //테마보기에서 export로 원하는 쇼(문서)로 저장한다.
            m_FilterItems.Add(Type.ThemeShowCustom, new HslFileInfo(
                string.Empty,
                "IDS_LoadImageFilter",
                1,
                false,
                "IDS_ThemeShowCustomImageTitle",
                true,
                false,
                false));

            //Open only, (file to) theme
            m_FilterItems.Add(Type.OpenTheme, new HslFileInfo(
                string.Empty,
                "IDS_OpenThemeFilter",
                2,
                true,
                "IDS_OpenThemeTitle",
                true,
                false,
                false));

            //Save only, (text to) theme
            m_FilterItems.Add(Type.SaveTheme, new HslFileInfo(
                string.Empty,
                "IDS_SaveThemeFilter",
                1,
                false,
                "IDS_SaveThemeTitle",
                false,
                false,
                false));

            //Open only, PDF
            m_FilterItems.Add(Type.OpenPdf, new HslFileInfo(
                string.Empty,
                "IDS_OpenPdfFilter",
                1,
                false,
                "IDS_OpenPdfTitle",
                true,
                true,
                false));

            //Save only, PDF
            m_FilterItems.Add(Type.SavePdf, new HslFileInfo(
                string.Empty,
                "IDS_SavePdfFilter",
                1,
                false,
                "IDS_SavePDFTitle",
                false,
                false,
                false));

            //Mobile data (native Show format) 모바일로 저장
            m_FilterItems.Add(Type.SaveMobile, new HslFileInfo(
                string.Empty,
                "IDS_SaveFileFilter",
                1,
                false,
                "IDS_SaveMobileTitle",
                false,
                false,
                false,
                "IDS_SaveCommFilter"));

            //Html 형식으로 보내기
            m_FilterItems.Add(Type.SaveHtml, new HslFileInfo(
                string.Empty,
                "IDS_SaveHtmlFilter",
                1,
                false,
                "IDS_SaveHtmlTitle",
                false,
                false,
                false,
                "IDS_SaveCommFilter"));

            //오디오 파일("WAV")로 저장
            m_FilterItems.Add(Type.SaveFileWav, new HslFileInfo(
                string.Empty,
                "IDS_SaveFileWavFilter",
                1,
                false,
                "IDS_SaveFileWav",
                false,
                false,
                false));

            //비디오 파일("AVI")로 저장
            m_FilterItems.Add(Type.SaveFileAvi, new HslFileInfo(
                string.Empty,
                "IDS_SaveFileAviFilter",
                1,
                false,
                "IDS_SaveFileAvi",
                false,
                false,
                false));

            //분할하여 비디오 파일("AVI")로 저장
            m_FilterItems.Add(Type.SaveSplitAvi, new HslFileInfo(
                string.Empty,
                "IDS_SaveFileAviFilter",
                1,
                false,
                "IDS_SaveSplitAvi",
                false,
                false,
                false));

            // 디자인 파일로 열기
            m_FilterItems.Add(Type.OpenDesign, new HslFileInfo(
                string.Empty,
                "IDS_OpenDesignFilter",
                1,
                false,
                "IDS_HShowDesign",
                true,
                false));

            //문제: 도장 - 모바일 쇼 첨부 - 폴더를 선택해 보세요 > [취소] 눌려도 기록됨
            m_FilterItems.Add(Type.ImageStamp, new HslFileInfo(
                path,
                "IDS_LoadImageFilter",
                2,
                true,
                "IDS_OpenImageTitle",
                true,
                true,
                false));

            //Picture Album
            m_FilterItems.Add(Type.ImageAlbum, new HslFileInfo(
                path,
                "IDS_LoadImageFilter",
                2,
                true,
                "IDS_OpenImageTitle",
                true,
                true,
                false));

            //Recent File
            m_FilterItems.Add(Type.FileOpenRecent, new HslFileInfo(
                string.Empty,
                "IDS_OpenFileFilter",
                2,
                true,
                "",
                true,
                true,
                true));

            // 속성>그림>파일
            m_FilterItems.Add(Type.AxImage, new HslFileInfo(
                string.Empty,
                "IDS_AttributePictureFilter",
                2,
                true,
                "IDS_AttributePictureTitle",
                true,
                true,
                false));

            //Save only, Save as media
            m_FilterItems.Add(Type.SaveMedia, new HslFileInfo(
                string.Empty,
                "IDS_OpenMediaFilter",
                2,
                true,
                "IDS_SaveAsMediaDlg",
                false,
                false,
                false));

            // The startup save filter index replaces the 1 given above for both save list users.
            // This must come after their entries are added, because SetFilterIndex ignores missing
            // types.
            SetFilterIndex(Type.FileSave, HslAppProxy.GetInstance().InitSaveFilterIndex());
            SetFilterIndex(Type.SaveFileHyperlink, HslAppProxy.GetInstance().InitSaveFilterIndex());

            // Print To File Dialog
            m_FilterItems.Add(Type.PrintToFile, new HslFileInfo(
                string.Empty,
                "IDS_PrintFilePath",
                1,
                false,
                "IDS_PrintToFile",
                false,
                false,
                false));
        }
        #endregion

        #region 확장자 설정 관련 메서드
        /// <summary>
        /// 뒤에 파일 확장자를 구함.
        /// </summary>
        /// <param name="fileType">확장자를 구하고자 하는 파일</param>
        /// <returns></returns>
        private string GetExtension(string fileType)
        {
            if (string.IsNullOrEmpty(fileType))
            {
                return string.Empty;
            }

            // fileType is the dialog's type text such as "*.hsdt". Everything up to and including
            // the first dot is cut off, so "*.hsdt" gives "hsdt". With no dot, IndexOf returns -1
            // and the whole string is kept.
            int dotIndex = fileType.IndexOf(".");

            // fileType 제일 앞의 ".* (*.hsdt)" 이런 것이 나오는 것을 방지하기 위해 앞에 .과 *을 제외해준다.
            string newFileType = fileType.Substring(dotIndex + 1);

            // Lowercasing lets the switch in dlg_TypeChanged and the "pdf" comparison in
            // dlg_ItemSelected match "PDF" or "Show" as well.
            newFileType = newFileType.ToLower();

            return newFileType;
        }
        #endregion
               
        #region 파일 다이얼로그 사본파일 처리 메서드
        /// <summary>
        /// 사본의 파일명을 구함.
        /// </summary>
        /// <param name="fileName">선택한 파일</param>
        /// <returns>추출한 사본의 파일명</returns>
        private string GetClonePathName(string fileName)
        {
            string clonedFileName = string.Empty;

            FileInfo originFileInfo = new FileInfo(fileName);
            string cloneHeader = HslApp.StringManager.GetString("IDS_CloneFileHeader");
            int cloneNum = 1;

            do
            {
                StringBuilder clonedFilePath = new StringBuilder();
                // Each clone is named "<dir>/<header> (<n>) - <name>", with n counting up from 1
                // until a name is free. For "C:\docs\a.show" with n = 1 and n = 2 both taken, the
                // result is "C:\docs/<header> (3) - a.show". The header text comes from the string
                // resources.
                clonedFilePath.AppendFormat("{0}/{1} ({2}) - {3}", originFileInfo.DirectoryName, cloneHeader, cloneNum++, originFileInfo.Name);
                clonedFileName = clonedFilePath.ToString();
            }
            while (new FileInfo(clonedFileName).Exists);

            // The selected file is copied to the new name before returning, so the caller opens
            // the copy and never the file the user picked.
            originFileInfo.CopyTo(clonedFileName);
            return clonedFileName;
        }
        #endregion

        #region 파일 다이얼로그 설정(컨트롤) 관련 메서드
        /// <summary>
        /// 열어 오기 타입에 따른 다이얼로그 컨트롤 설정
        /// </summary>
        /// <param name="dlg">설정할 파일 다이얼로그</param>
        /// <param name="type">다이얼로그의 타입</param>
        private void InitOpenCustomControl(ExplorerStyleFileDlg dlg, Type type)
        {
            switch (type)
            {
                case Type.Image:
                case Type.ChangeToImage:
                    // Image and media inserts default to embedding. The checkbox starts checked
                    // and dlg_CheckChanged follows the user's changes.
                    m_IsIncludeDocument = true;
                    dlg.AddCheck(
                        (uint)DlgCtrlID.ContainDocument,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgEmbedded"),
                        m_IsIncludeDocument);
                    dlg.CheckChanged += new CheckChangedHandler(dlg_CheckChanged);
                    break;

                case Type.Multimedia:
                case Type.OpenVideo:
                case Type.OpenAudio:
                    m_IsIncludeDocument = true;
                    dlg.AddCheck(
                        (uint)DlgCtrlID.ContainDocument,
                        HslApp.StringManager.GetString("IDS_InsertLinkFile"),
                        m_IsIncludeDocument);
                    dlg.CheckChanged += new CheckChangedHandler(dlg_CheckChanged);

                    // Only the general multimedia dialog watches file selection, so it can force
                    // embedding for Flash.
                    if (type == Type.Multimedia)
                    {
                        dlg.FileSelectionChange += new FileSelectionChangeHandler(dlg_FileSelectionChange);
                    }
                    break;
            }
        }

        /// <summary>
        /// 저장하기 타입에 따른 다이얼로그 컨트롤 설정
        /// </summary>
        /// <param name="dlg">설정할 파일 다이얼로그</param>
        /// <param name="type">다이얼로그의 타입</param>
        private void InitSaveCustomControl(ExplorerStyleFileDlg dlg, Type type)
        {
            switch (type)
            {
                case Type.SavePdf:
                    dlg.AddMenu(
                        (uint)DlgCtrlID.SaveTool,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgTool"));
                    // For PDF the tool menu is made prominent and the open-after-save box starts
                    // from the last saved choice.
                    dlg.MakeProminent((uint)DlgCtrlID.SaveTool);
					dlg.AddCheck((uint)DlgCtrlID.SavePDFAndOpen, HslApp.StringManager.GetString("IDS_SaveAndOpen"), m_IsCheckSavePDFAndOpen);
                    dlg.AddControlItem(
                        (uint)DlgCtrlID.SaveTool,
                        (uint)DlgCtrlID.SavePassword,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgPassword"));
                    dlg.AddControlItem(
                        (uint)DlgCtrlID.SaveTool,
                        (uint)DlgCtrlID.SavePDFOption,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgSaveSetting"));

                    dlg.TypeChanged += new TypeChangedHandler(dlg_TypeChanged);
                    dlg.ItemSelected += new ItemSelectedHandler(dlg_ItemSelected);
                    break;
                
                case Type.FileSave:
                    //도구 메뉴   
                    dlg.AddMenu(
                        (uint)DlgCtrlID.SaveTool,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgTool"));

                    //도구메뉴 항목
                    dlg.AddControlItem(
                        (uint)DlgCtrlID.SaveTool,
                        (uint)DlgCtrlID.SavePassword,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgPassword"));
                    dlg.AddControlItem(
                        (uint)DlgCtrlID.SaveTool,
                        (uint)DlgCtrlID.SavePDFOption,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgSaveSetting"));

                    dlg.TypeChanged += new TypeChangedHandler(dlg_TypeChanged);
                    dlg.ItemSelected += new ItemSelectedHandler(dlg_ItemSelected);
                    break;

                
                case Type.SaveMobile:
                    // 도구 메뉴  
                    dlg.AddMenu(
                        (uint)DlgCtrlID.SaveTool,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgTool"));

                    // 메뉴의 항목
                    dlg.AddControlItem(
                        (uint)DlgCtrlID.SaveTool,
                        (uint)DlgCtrlID.SavePassword,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgPassword"));
                    
                    dlg.TypeChanged += new TypeChangedHandler(dlg_TypeChanged);
                    dlg.ItemSelected += new ItemSelectedHandler(dlg_ItemSelected);
                    break;

                case Type.SaveHtml:
                    // 도구 메뉴   
                    dlg.AddMenu(
                        (uint)DlgCtrlID.SaveTool,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgTool"));

                    // 도구메뉴 항목
                    dlg.AddControlItem(
                        (uint)DlgCtrlID.SaveTool,
                        (uint)DlgCtrlID.SaveHtmlSetting,
                        HslApp.StringManager.GetString("IDS_ExplorerFileDlgHtmlSetting"));

                    // 웹페이지 제목
                    string titleText = HslApp.StringManager.GetString("IDS_WebPageTitle");
                    StringBuilder browseTitle = new StringBuilder();
                    // A colon is appended to the localized label so it reads as a caption before
                    // the edit box.
                    browseTitle.AppendFormat("{0}:", titleText);   // 글자 길이에 따라 다를수 있으므로 :을 붙혀줌.
                    dlg.StartVisualGroup(
                         (uint)DlgCtrlID.SaveHtmlPageGroup,
                        browseTitle.ToString());
                    // edit box에 값을 반환 시키기 위해 이렇게 만듦.
                    dlg.AddEditBox((uint)DlgCtrlID.SaveHtmlPageTitle, this.HtmlPageTitleDelegator());
                    dlg.EndVisualGroup();

                    dlg.MakeProminent((uint)DlgCtrlID.SaveTool);

                    dlg.TypeChanged += new TypeChangedHandler(dlg_TypeChanged);
                    dlg.ItemSelected += new ItemSelectedHandler(dlg_ItemSelected);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 파일 다이얼로그의 파일 정보
        /// </summary>
        private class HslFileInfo
        {
            /// <summary>
            /// 필터 인덱스
            /// </summary>
            public int FilterIndex { get; set; }

            /// <summary>
            /// 필터 문자열
            /// </summary>
            public string Filter { get; private set; }

            /// <summary>
            /// 커뮤니티로 보내기 팝업시의 필터 문자열
            /// </summary>
            public string CommunitingFilter { get; private set; }

            /// <summary>
            /// 폴더 경로
            /// </summary>
            public string FolderPath { get; set; }
 
            /// <summary>
            /// 다이얼로그 타이틀
            /// </summary>
            public string Title { get; private set; }

            /// <summary>
            /// 열기 타입(true) 혹은 저장 타입(false) 유무
            /// </summary>
            public bool IsOpen { get; private set; }

            /// <summary>
            /// 파일 다중선택 지원(true) 혹은 파일 단일선택(false)
            /// </summary>
            public bool IsMulti { get; private set; }

            /// <summary>
            /// 파일 읽기전용 지원(true) 혹은 파일 읽기전용 미지원(false)
            /// </summary>
            public bool IsReadOnly { get; private set; }

            #region 생성자
            /// <summary>
            /// Initializes a new instance of the <see cref="HslFileInfo"/> class.
            /// 생성자
            /// </summary>
            /// <param name="folderPath">열기 혹은 저장 다이얼로그의 시작 경로</param>
            /// <param name="filterResID">열기 혹은 저장 다이얼로그의 거를 파일 형식에 대한 응답 리소스</param>
            /// <param name="filterIndex">열기 혹은 저장 다이얼로그의 거를 파일 형식에 대한 인덱스</param>
            /// <param name="isAllFilter">All File 형식의 필터 포함 여부</param>
            /// <param name="title">열기 혹은 저장 다이얼로그의 타이틀 응답 리소스</param>
            /// <param name="isOpen">열기 타입(true) 혹은 저장 타입(false)</param>
            /// <param name="isMulti">파일 다중선택 지원(true) 혹은 파일 단일선택(false)</param>
            /// <param name="isReadOnly">파일 읽기전용 지원(true) 혹은 파일 읽기전용 미지원(false)</param>
            public HslFileInfo(
                string folderPath,
                string filterResID,
                int filterIndex,
                bool isAllFilter,
                string title,
                bool isOpen = true,
                bool isMulti = false,
                bool isReadOnly = false,
                string communitingFilterResID = "")
            {
                // An empty start folder falls back to My Documents, so FolderPath is never empty
                // for built-in entries.
                if (string.IsNullOrEmpty(folderPath))
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    folderPath = path;
                }

                this.FolderPath = folderPath;

                // Image filters come from the image filter utility rather than a resource string,
                // so the list follows the loaded image filters.
                if (filterResID == "IDS_LoadImageFilter")
                {
                    this.Filter = ImageFilterUtil.GetLoadedImageFilter(HslApp.StringManager);
                }
                else
                {
                    this.Filter = HslApp.StringManager.GetString(filterResID);
                }

                // With isAllFilter the "all files" entry is put first. A stored index of 2 then
                // selects the first type-specific entry.
                if (isAllFilter)
                {
                    string allFileFilter = HslApp.StringManager.GetString("IDS_AllFileFilter");
                    StringBuilder filters = new StringBuilder();
                    filters.Clear();

                    filters.AppendFormat("{0}{1}", allFileFilter, this.Filter);
                    this.Filter = filters.ToString();
                }

                // A trailing '|' is dropped, since the dialog filter format expects pairs with no
                // empty tail.
                if (!string.IsNullOrEmpty(this.Filter) && this.Filter[this.Filter.Length - 1] == '|')
                {
                    this.Filter = this.Filter.Substring(0, this.Filter.Length - 1);
                }

                if (!string.IsNullOrEmpty(communitingFilterResID))
                {
                    this.CommunitingFilter = HslApp.StringManager.GetString(communitingFilterResID);
                    if (isAllFilter)
                    {
                        string allFileFilter = HslApp.StringManager.GetString("IDS_AllFileFilter");
                        StringBuilder filters = new StringBuilder();
                        filters.Clear();

                        filters.AppendFormat("{0}{1}", allFileFilter, this.CommunitingFilter);
                        this.CommunitingFilter = filters.ToString();
                    }

                    if (this.CommunitingFilter[this.CommunitingFilter.Length - 1] == '|')
                    {
                        this.CommunitingFilter = this.CommunitingFilter.Substring(
                            0,
                            this.CommunitingFilter.Length - 1);
                    }
                }
                else
                {
                    this.CommunitingFilter = string.Empty;
                }

                this.FilterIndex = filterIndex;

                // With no title resource, Title stays null and the dialog keeps its default
                // caption.
                if (!string.IsNullOrEmpty(title))
                {
                    this.Title = HslApp.StringManager.GetString(title);
                }

                this.IsOpen = isOpen;
                this.IsMulti = isMulti;
                this.IsReadOnly = isReadOnly;
            }
            #endregion
        }

        /// <summary>
        /// 파일 다이얼로그의 파일 설정 정보
        /// </summary>
        public sealed class HslFileDialogInfo
        {
            /// <summary>
            /// 파일명
            /// </summary>
            public string FileName { get; set; }

            /// <summary>
            /// 선택된 파일들의 리스트
            /// </summary>
            public string[] FileNames { get; set; }

            /// <summary>
            /// 읽기 전용 체크 유무
            /// </summary>
            public bool ReadOnlyChecked { get; set; }

            /// <summary>
            /// 사본 체크 유무
            /// </summary>
            public bool CopyOpenChecked { get; set; }

            /// <summary>
            /// 문서 포함 체크 유무
            /// </summary>
            public bool IsIncludeDocument{ get; set; }

            /// <summary>
            /// PDF 저장 후 열기 체크 여부
            /// </summary>
            public bool SavePDFAndOpen { get; set; }
        }
    }
}
