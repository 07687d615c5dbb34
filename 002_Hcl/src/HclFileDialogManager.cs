using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
#region TALRETEC USING
using Hnc.Controls;
using Hnc.Util;
using HclAppModule;
using Hnc.Office.Util;
using Hcl.FileDialog;
#endregion	// #region TALRETEC USING

namespace Hcl
{
	/// <summary>
	/// HCL 파일 Dialog 관리 클래스입니다.
	/// </summary>
	public sealed class HclFileDialogManager
	{
		#region [필드]
		/// <summary>
		/// Created lazily by Instance and then reused, so filter state such as FolderPath and
		/// FilterIndex carries over between dialogs.
		/// </summary>
		private static HclFileDialogManager s_Instance = null;
		/// <summary>
		/// One preset per Type, filled once in the constructor. Each dialog writes the last folder
		/// and filter index it used back into its preset.
		/// </summary>
		private Dictionary<Type, HclFileFilterInfo> m_FilterItems = new Dictionary<Type, HclFileFilterInfo>();
		/// <summary>
		/// Shared by every call that passes its own filter string. It is reset before each use, so
		/// it holds no state between those calls.
		/// </summary>
		private HclCustomFileFilterInfo CustomFilterInfo;
		/// <summary>
		/// These are set when application property 129 is nonzero, and cleared only after a dialog
		/// of the matching kind succeeds. A cancelled dialog leaves them set for the next attempt.
		/// </summary>
		private bool useDefaultOpenPath = false;
		private bool useDefaultSavePath = false;
		#endregion [필드]
		#region [속성]
		public static HclFileDialogManager Instance
		{
			get
			{
				if ( s_Instance == null )
				{
					s_Instance = new HclFileDialogManager();
				}
				return s_Instance;
			}
		}
		#endregion [속성]
		#region [생성자]
		/// <summary>
		/// 생성자입니다.
		/// </summary>
		public HclFileDialogManager()
		{
			// The presets must exist before any OnPopupDialog overload runs, because
			// InitPopupDialog reads the FileOpen and FileSave presets to fill in empty filters and
			// titles.
			InitFilterItem();
		}
		#endregion [생성자]

		#region [함수]
		#region [정적 함수]
		/// <summary>
		/// 열기 여부 파일 이름을 구합니다.
		/// </summary>
		/// <param name="pathList">파일 경로 리스트</param>
		/// <param name="openAttr">열기속성</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="fileFilter">필더 문자열</param>
		/// <param name="filterIndex">필터 인덱스</param>
		/// <param name="dialogTitle">다이얼로그 타이틀</param>
		/// <param name="allowMultiSelect">다중 선택 여부</param>
		/// <returns></returns>
		public static bool GetOpenFilename( ref List<string> pathList, ref uint openAttr, HclMarker marker,
			IntPtr hWnd, string fileFilter, int filterIndex, string dialogTitle, bool allowMultiSelect )
		{
			// Uses the custom-filter overload in open mode with no suggested file name.
			if ( HclFileDialogManager.Instance.OnPopupDialog( out HclFileDialogInfo info, marker, hWnd,
				true, fileFilter, filterIndex, dialogTitle, "", allowMultiSelect ) )
			{
				if ( info == null )
				{
					return false;
				}
				// A null list is replaced and an existing one is cleared, so the caller always
				// gets only this dialog's selection.
				if ( pathList == null )
				{
					pathList = new List<string>();
				}
				pathList.Clear();
				pathList.AddRange( info.FileNames );

				// The attribute bits are only ever added here, never cleared. Any bits the caller
				// passed in are kept.
				if ( info.ReadOnlyChecked )
				{
					openAttr |= 0x40u;
				}

				if ( info.CopyOpenChecked )
				{
					openAttr |= 0x400u;
				}
				
				return true;
			}
			return false;
		}

		/// <summary>
		/// 다른 이름 저장할 파일셋을 구합니다.
		/// </summary>
		/// <param name="path">파일 경로</param>
		/// <param name="saveAttr">저장속성</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="fileFilter">File Dialog 필더 문자열</param>
		/// <param name="dialogTitle">다이얼로그 타이틀</param>
		/// <param name="filterIndex">저장파일의 필터 인덱스</param>
		/// <returns></returns>
		public static bool GetSaveAsFilename( ref string path, ref uint saveAttr, ref int filterIndex,
			HclMarker marker, IntPtr hWnd, string initialFileName, string fileFilter, string dialogTitle )
		{
			// Multi-select is passed as true, but PopupDialog goes down the save path because
			// isOpenFilter is false, and the save dialog never uses that flag.
			if ( HclFileDialogManager.Instance.OnPopupDialog( out HclFileDialogInfo info, marker, hWnd,
				false, fileFilter, filterIndex, dialogTitle, initialFileName, true ) )
			{
				if ( info == null )
				{
					return false;
				}
				path = info.FileName;
				// The index the user finally picked is written back through the ref parameter, so
				// the caller can pass it in again next time.
				filterIndex = info.FilterIndex;

				// Unlike the other bits, the read-only bit is both set and cleared, so it always
				// matches the checkbox in the save dialog.
				if ( info.ReadOnlyChecked )
				{
					saveAttr |= 0x40u;
				}
				else
				{
					saveAttr &= ~0x40u;
				}

				if ( info.CurrentSheetOnly )
				{
					saveAttr |= 0x1000u;
				}

				if ( info.SaveAndOpen )
				{
					saveAttr |= 0x2000u;
				}
				return true;
			}
			return false;
		}
		#endregion [정적 함수]

		#region [함수] :
		/// <summary>
		/// 이미 정해진 종류에 맞춰 OpenFileDialog를 팝업합니다.
		/// </summary>
		/// <param name="info">결과정보</param>
		/// <param name="type">파일 다이얼로그 타입</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="filterIndex">파일필터 설정 인덱스</param>
		/// <param name="newFileName">제안 파일 이름</param>
		/// <param name="isAllowMultiSelect">다중 선택 여부</param>
		/// <returns></returns>
		public bool OnPopupDialog( out HclFileDialogInfo info, Type type, HclMarker marker,
			IntPtr hWnd, int filterIndex = 0, string newFileName = "", bool isAllowMultiSelect = true )
		{
			// An unregistered Type gives an empty info object and false, and no dialog is shown.
			HclFileFilterInfo filter = GetFilterInfo( type );
			if ( filter == null )
			{
				info = new HclFileDialogInfo();
				return false;
			}

			return PopupDialog( out info, marker, hWnd, filter, filterIndex, newFileName, isAllowMultiSelect );
		}
		/// <summary>
		/// 이미 정해진 종류에 맞춰 OpenFileDialog를 팝업합니다.
		/// </summary>
		/// <param name="info">결과정보</param>
		/// <param name="type">파일 다이얼로그 타입</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="filterIndex">파일필터 설정 인덱스</param>
		/// <param name="newFileName">제안 파일 이름</param>
		/// <param name="isAllowMultiSelect">다중 선택 여부</param>
		/// <returns></returns>
		/// <remarks>
		/// 기존에 이 순서로 파라미터 들이 전달되는 메서드가 존재하여 타입충돌이 발생 -> 이 메서드를 추가하고 시작
		/// </remarks>
		public bool OnPopupDialog( out HclFileDialogInfo info, HclMarker marker,
			IntPtr hWnd, Type type, int filterIndex = 0, string newFileName = "", bool isAllowMultiSelect = true )
		{
			// This is the same as the other Type overload with the parameters in a different
			// order. The two must stay in step.
			HclFileFilterInfo filter = GetFilterInfo( type );
			if ( filter == null )
			{
				info = new HclFileDialogInfo();
				return false;
			}

			return PopupDialog( out info, marker, hWnd, filter, filterIndex, newFileName, isAllowMultiSelect );
		}


		/// <summary>
		/// 생성한 조건에 맞춰 OpenFileDialog를 팝업합니다.
		/// </summary>
		/// <param name="info">결과정보</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="isOpenFilter">열기 여부</param>
		/// <param name="fileFilter">필더 문자열</param>
		/// <param name="filterIndex">필터 인덱스</param>
		/// <param name="dialogTitle">다이얼로그 타이틀</param>
		/// <param name="newFileName">제안 파일 이름</param>
		/// <param name="isAllowMultiSelect">다중 선택 여부</param>
		/// <returns></returns>
			public bool OnPopupDialog( out HclFileDialogInfo info, HclMarker marker,
			IntPtr hWnd, bool isOpenFilter, string fileFilter, int filterIndex, string dialogTitle, string newFileName = "",
			bool isAllowMultiSelect = true )
		{
			// This must run first, because PopupDialog receives CustomFilterInfo and relies on
			// Reset having loaded the filter and title for this call.
			InitPopupDialog( isOpenFilter, fileFilter, filterIndex, dialogTitle, newFileName, isAllowMultiSelect );
			return PopupDialog(out info, marker, hWnd, CustomFilterInfo, filterIndex, newFileName, isAllowMultiSelect);
		}
			
		/// <summary>
		/// This is identical to the overload above except that marker comes before info.
		/// </summary>
		public bool OnPopupDialog(HclMarker marker, out HclFileDialogInfo info,
			IntPtr hWnd, bool isOpenFilter, string fileFilter, int filterIndex, string dialogTitle, string newFileName = "",
			bool isAllowMultiSelect = true)
		{
			InitPopupDialog(isOpenFilter, fileFilter, filterIndex, dialogTitle, newFileName, isAllowMultiSelect);
			return PopupDialog(out info, marker, hWnd, CustomFilterInfo, filterIndex, newFileName, isAllowMultiSelect);
		}

		#region [정적 함수]
		/// <summary>
		/// 지정되지 않는 필터 인덱스를 구합니다.
		/// </summary>
		/// <param name="filter">필터</param>
		/// <param name="fileName">파일 이름</param>
		/// <returns></returns>
		public static int GetFilterIndex( string filter, string fileName )
		{
			// If there is no extension, or the extension does not appear in the filter, the result
			// is 0, which callers treat as no index.
			string fileExt = Path.GetExtension( fileName );
			if ( string.IsNullOrWhiteSpace( fileExt ) )
			{
				return 0;
			}

			// The first match can fall in a description part rather than a pattern part. Either
			// way it counts the same, because each pair of pipes before the match is one earlier
			// entry.
			int index = filter.IndexOf( fileExt, StringComparison.CurrentCultureIgnoreCase );
			// A match that is only the start of a longer extension (".xls" in ".xlsx") is skipped.
			while ( index >= 0 && index + fileExt.Length < filter.Length && char.IsLetterOrDigit( filter[index + fileExt.Length] ) )
				index = filter.IndexOf( fileExt, index + 1, StringComparison.CurrentCultureIgnoreCase );
			if ( index < 0 )
			{
				return 0;
			}

			int cnt = 0;
			// This counts every '|' before the match. Example: with filter "All (*.*)|*.*|Cell
			// (*.cell)|*.cell" and file "a.cell", the match is in "Cell (*.cell)". Two pipes come
			// before it, so the result is 2/2+1 = 2, a 1-based index.
			while ( index > 0 && ( index = filter.LastIndexOf( "|", index - 1 ) ) >= 0 )
			{
				++cnt;
			}
			return ( cnt / 2 ) + 1;
		}

		public static string GetDefaultPath()
		{
			string path = "";
			// This reads application property 39. If the property is not set, path stays "".
			HclDlgApp.Instance.AppProperty.GetProperty( 39u, ref path );
			return path;
		}

		#endregion [정적 함수]

		/// <summary>
		/// 파일 다이얼로그 필터 정보를 초기화 합니다.
		/// </summary>
		private void InitFilterItem()
		{
			// Only the OpenPicture preset starts in this folder. The other presets start with no
			// folder.
			string imagePath = Environment.GetFolderPath( Environment.SpecialFolder.MyPictures );
#pragma warning disable CS0618 // '인터페이스를 사용할 수 있는 유일한 유형입니다.'은(는) 사용되지 않습니다.
			// Passing isAllFilter as true makes Set put the all-files entry first and move a
			// positive index up by one. So an index of 1 here ends up as 2.
			m_FilterItems.Add( Type.FileOpen, new HclFileFilterInfo( "", HclUtilProxy.GetOpenFilter(), 1, true,
				"IDS_ExplorerFileDlgOpenTitle", true, true, true ) );
			m_FilterItems.Add( Type.FileSave, new HclFileFilterInfo( "", HclUtilProxy.GetSaveFilter(), 1, false,
				"IDS_ExplorerFileDlgSaveTitle", false, false, false ) );
			m_FilterItems.Add( Type.OpenPicture, new HclFileFilterInfo( imagePath, ImageFilterUtil.GetLoadedImageFilter( HclDlgApp.StringManager ), 1, true,
				"IDS_OpenImageTitle", true, true, false ) );
			m_FilterItems.Add( Type.SavePicture, new HclFileFilterInfo( "", HclDlgApp.StringManager.GetString( "IDS_SAVE_IMAGE_FILTER", false ), 4, false,
				"IDS_SaveAsPicture", false, false, false ) );

            m_FilterItems.Add( Type.ConvertPdfToOffice, new HclFileFilterInfo( "", HclDlgApp.StringManager.GetString( "IDS_PDF_FILTER", false ), 1, true,
                "IDS_ConvertPDFToOffice", true, true, false ) );
            m_FilterItems.Add(Type.OpenFillOverlay, new HclFileFilterInfo("", HclDlgApp.StringManager.GetString("IDS_OpenFillOverlayFileFilter", false), 1, true,
                "IDS_OpenFillOverlayFile", true, true, false));
#pragma warning restore CS0618 // '인터페이스를 사용할 수 있는 유일한 유형입니다.'은(는) 사용되지 않습니다.

            // Index 0 is not changed by Set even though the all-files entry is added. The dialogs
            // later turn 0 into 1, so this dialog opens on the all-files entry.
            m_FilterItems.Add( Type.OpenHyperlink, new HclFileFilterInfo( "", HclUtilProxy.GetOpenFilter(), 0, true,
				"IDS_Browse", true, false, true ) );
		}

		/// <summary>
		/// 초기화한 파일필터 데이터를 구합니다.
		/// </summary>
		/// <param name="type">파일 다이얼로그 타입</param>
		/// <returns></returns>
		private HclFileFilterInfo GetFilterInfo( Type type )
		{
			HclFileFilterInfo info = null;
			if ( !m_FilterItems.TryGetValue( type, out info ) )
			{
				return null;
			}
			return info;
		}

		/// <summary>
		/// 사용할 파일 다이얼로그에 대한 정보를 초기화 합니다.
		/// </summary>
		/// <param name="isOpenFilter">열기 여부</param>
		/// <param name="fileFilter">필더 문자열</param>
		/// <param name="filterIndex">필터 인덱스</param>
		/// <param name="dialogTitle">다이얼로그 타이틀</param>
		/// <param name="newFileName">제안 파일 이름</param>
		/// <param name="isAllowMultiSelect">다중 선택 여부</param>
		private void InitPopupDialog( bool isOpenFilter, string fileFilter, int filterIndex, string dialogTitle,
			string newFileName, bool isAllowMultiSelect )
		{
			// This is created on first use. Reset then overwrites all of its fields except
			// FolderPath.
			if ( CustomFilterInfo == null )
			{
				CustomFilterInfo = new HclCustomFileFilterInfo();
			}

			// An empty filter or title falls back to the FileOpen preset or the FileSave preset,
			// depending on the mode.
			if ( string.IsNullOrEmpty( fileFilter ) )
			{
				fileFilter = GetFilterInfo( isOpenFilter ? Type.FileOpen : Type.FileSave ).Filter;
			}

			if ( string.IsNullOrEmpty( dialogTitle ) )
			{
				dialogTitle = GetFilterInfo( isOpenFilter ? Type.FileOpen : Type.FileSave ).DialogTitle;
			}

			// The mode flag is passed for both isOpenFilter and isEnableOpenOption, so open
			// options appear only in open mode. isAllFilter is false, so the caller's filter
			// string is used exactly as given.
			CustomFilterInfo.Reset( fileFilter, filterIndex, false, dialogTitle, isOpenFilter, isAllowMultiSelect, isOpenFilter );
		}

		/// <summary>
		/// 파일 다이얼로그를 팝업합니다.
		/// </summary>
		/// <param name="info">파일 처리 결과 정보</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="filter">필터 정보</param>
		/// <param name="filterIndex">설정되어진 필터 인덱스</param>
		/// <param name="newFileName">새로 생성할 파일 이름</param>
		/// <param name="isAllowMultiSelect">다중 선택 다이얼로그 사용</param>
		/// <returns></returns>
		private bool PopupDialog( out HclFileDialogInfo info, HclMarker marker, IntPtr hWnd,
			HclFileFilterInfo filter, int filterIndex, string newFileName, bool isAllowMultiSelect )
		{
			int prop = 0;
			// Property 129 works as a one-shot request. When it is nonzero, the next dialog starts
			// in the default path, and the property is set back to 0 so later dialogs are not
			// affected.
			HclDlgApp.Instance.AppProperty.GetProperty( 129u, ref prop );

			if ( prop != 0 )
			{
				useDefaultOpenPath = true;
				useDefaultSavePath = true;
				// This overwrites the folder of whichever preset is in use.
				filter.FolderPath = GetDefaultPath();
				prop = 0;
				HclDlgApp.Instance.AppProperty.SetProperty( 129u, prop );
			}


			if ( filter.IsOpenFilter ) // 파일 열기
			{
				return PopupOpenDialog( out info, marker, hWnd, filter, isAllowMultiSelect );
			}
			else // 파일 저장
			{
				return PopupSaveDialog( out info, marker, hWnd, filter, filterIndex, newFileName );
			}
		}

		/// <summary>
		/// 파일 열기 다이얼로그를 팝업합니다.
		/// </summary>
		/// <param name="info">파일 처리 결과 정보</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="filter">필터 정보</param>
		/// <param name="isAllowMultiSelect">다중 선택 다이얼로그 사용</param>
		/// <returns></returns>
		private bool PopupOpenDialog( out HclFileDialogInfo info, HclMarker marker, IntPtr hWnd,
			HclFileFilterInfo filter, bool isAllowMultiSelect )
		{
			info = new HclFileDialogInfo();

			HclFileOpenDialog ofd = new HclFileOpenDialog( marker );
			ofd.SetTitle( filter.DialogTitle );
			ofd.SetFilter( filter.Filter );
			// A stored index of 0 or less is shown as 1, the first entry.
			ofd.SetFilterIndex( filter.FilterIndex > 0 ? filter.FilterIndex : 1 );
			// Multi-select needs both the caller's request and the preset's permission.
			ofd.SetAllowMultiSelect( isAllowMultiSelect && filter.IsAllowMultiSelect );

			if ( useDefaultOpenPath )
			{
				ofd.SetFolder( GetDefaultPath() );
			}
			
			if ( filter.IsEnableOpenOption )
			{
				ofd.EnableOpenOption();
			}

			if ( filter.IsOpenFilter )
			{
				ofd.SetDefaultExtension( "cell" );
			}

			// A cancel returns false with an empty info object, and the preset's folder and index
			// are left unchanged.
			if ( !ofd.ShowDialog( hWnd ) )
			{
				ofd.Dispose();
				ofd = null;
				return false;
			}

			int pathCount = ofd.GetPathCount();
			info.FileNames = new string[ pathCount ];
			for ( int i = 0; i < pathCount; i++ )
			{
				info.FileNames[i] = ofd.GetPathName( i );
			}

			// This assumes ShowDialog reported at least one path after the dialog was accepted.
			info.FileName = info.FileNames[0];
			info.FilterIndex = ofd.GetFilterIndex();
			info.ReadOnlyChecked = ofd.GetReadOnlyPref();
			info.CopyOpenChecked = ofd.GetOpenAsCopyPref();


			// The folder of the first selected file and the chosen index are remembered in the
			// preset for the next open of the same kind.
			FileInfo fileInfo = new FileInfo( info.FileName );
			filter.FolderPath = fileInfo.DirectoryName;
			filter.FilterIndex = ofd.GetFilterIndex();
			useDefaultOpenPath = false;
			fileInfo = null;

			ofd.Dispose();
			ofd = null;
			return true;
		}

		/// <summary>
		/// 파일 저장 다이얼로그를 팝업합니다.
		/// </summary>
		/// <param name="info">파일 처리 결과 정보</param>
		/// <param name="marker">AppMarker</param>
		/// <param name="hWnd">부모 윈도우 핸들</param>
		/// <param name="filter">필터 정보</param>
		/// <param name="filterIndex">설정되어진 필터 인덱스</param>
		/// <param name="newFileName">새로 생성할 파일 이름</param>
		/// <returns></returns>
		private bool PopupSaveDialog( out HclFileDialogInfo info, HclMarker marker, IntPtr hWnd,
			HclFileFilterInfo filter, int filterIndex, string newFileName )
		{
			info = new HclFileDialogInfo();
			HclFileSaveDialog sfd = new HclFileSaveDialog( marker );

			sfd.SetTitle( filter.DialogTitle );
			sfd.SetFilter( filter.Filter );
			// This is the preset's index. If an explicit or derived filterIndex is found below, it
			// overrides this value.
			sfd.SetFilterIndex( filter.FilterIndex > 0 ? filter.FilterIndex : 1 );
			// Only the bare name is suggested. The extension comes from the selected filter, and
			// the folder is set separately below.
			sfd.SetFileName( Path.GetFileNameWithoutExtension( newFileName ) );
			sfd.EnableSaveOption();

			// 0 or less means the caller gave no index, so one is derived from newFileName's
			// extension. If that also gives 0, the preset index stays.
			if ( filterIndex <= 0 )
			{
				// 사용자가 지정한 필터 인덱스가 없다면 저장할 파일 이름의 확장자에 맞추어 필터 인덱스를 구합니다.
				filterIndex = GetFilterIndex( filter.Filter, newFileName );
			}

			if ( filterIndex > 0 )
			{
				sfd.SetFilterIndex( filterIndex );
			}

			if ( useDefaultSavePath )
			{
				sfd.SetFolder( GetDefaultPath() );
			}

			// A folder taken from newFileName is set after the default path, so it takes priority.
			// Web paths are skipped because they have no local folder.
			if ( !string.IsNullOrEmpty( newFileName ) && !PathUtil.IsWebPath( newFileName ) )
			{
				string dirName = Path.GetDirectoryName( newFileName );
				if ( !string.IsNullOrEmpty( dirName ) )
				{
					sfd.SetFolder( dirName );
				}
			}

			if ( !sfd.ShowDialog( hWnd ) )
			{
				sfd.Dispose();
				sfd = null;
				return false;
			}

			info.FileName = sfd.GetPathName();
			info.FilterIndex = sfd.GetFilterIndex();
			info.ReadOnlyChecked = sfd.GetReadOnlyPref();
			info.CopyOpenChecked = sfd.GetOpenAsCopyPref();
			info.CurrentSheetOnly = sfd.GetCurrentSheetOnly();
			info.SaveAndOpen = sfd.GetSaveAndOpen();

			// On success the folder and filter index are kept in the preset, and the one-shot
			// default-path flag for saving is cleared.
			FileInfo fileInfo = new FileInfo( info.FileName );
			filter.FolderPath = fileInfo.DirectoryName;
			filter.FilterIndex = sfd.GetFilterIndex();
			useDefaultSavePath = false;

			sfd.Dispose();
			sfd = null;
			return true;
		}

		#endregion [함수]
		#endregion [함수]

		#region [설정 관련 정보 클래스]
		/// <summary>
		/// 다이얼로그 파일 필터 정보 클래스 입니다.
		/// </summary>
		public class HclFileFilterInfo
		{
			#region [속성]
			public int FilterIndex
			{
				get;
				set;
			}

			public string Filter
			{
				get;
				private set;
			}
			public string FolderPath
			{
				get;
				set;
			}
			public string DialogTitle
			{
				get;
				private set;
			}
			public bool IsOpenFilter
			{
				get;
				private set;
			}
			public bool IsAllowMultiSelect
			{
				get;
				private set;
			}
			public bool IsEnableOpenOption
			{
				get;
				private set;
			}
			#endregion [속성]
			#region [생성자]
			/// <summary>
			/// Lets the custom subclass create an instance with no fields set and fill them later
			/// through Set.
			/// </summary>
			protected HclFileFilterInfo()
			{
			}

			/// <summary>
			/// dialogTitle is a string resource key here, and it is resolved to display text before
			/// it is stored. An empty key gives an empty title.
			/// </summary>
			public HclFileFilterInfo( string folderPath, string filter, int filterIndex, bool isAllFilter,
				string dialogTitle, bool isOpenFilter = true, bool isAllowMultiSelect = false, bool isEnableOpenOption = false )
			{
				string tmpDialogTitle = "";
				if ( !string.IsNullOrEmpty( dialogTitle ) )
				{
					tmpDialogTitle = HclDlgApp.StringManager.GetString( dialogTitle, false );
				}

				Set( folderPath, filter, filterIndex, isAllFilter,
					tmpDialogTitle, isOpenFilter, isAllowMultiSelect, isEnableOpenOption );
			}
			#endregion [생성자]

			#region [함수]

			/// <summary>
			/// 파일 필터를 설정합니다.
			/// </summary>
			/// <param name="folderPath">현재 폴더 경로</param>
			/// <param name="filter">파일 필터</param>
			/// <param name="filterIndex">현재 필터 인덱스</param>
			/// <param name="isAllFilter">모든 파일 필털 포함 여부</param>
			/// <param name="dialogTitle">다이얼로그 타이틀 이름</param>
			/// <param name="isOpenFilter">열기 여부</param>
			/// <param name="isAllowMultiSelect">다중 선택 여부</param>
			/// <param name="isEnableOpenOption">열기 옵션 여부</param>
			protected void Set( string folderPath, string filter, int filterIndex, bool isAllFilter,
				string dialogTitle, bool isOpenFilter = true, bool isAllowMultiSelect = false, bool isEnableOpenOption = false )
			{
				// An empty folderPath keeps the current FolderPath, so a folder remembered from an
				// earlier dialog survives a Reset.
				if ( !string.IsNullOrEmpty( folderPath ) )
				{
					FolderPath = folderPath;
				}

				Filter = string.IsNullOrEmpty( filter ) ? "" : filter;
				// The all-files entry is put before the given filter. A positive index is
				// increased by one so it still points at the same entry, while 0 is left as is.
				if ( isAllFilter )
				{
					string strAll = HclDlgApp.StringManager.GetString( "IDS_FILE_FILTER_ALL", false );
					StringBuilder sb = new StringBuilder();
					sb.Clear();
					sb.AppendFormat( "{0}{1}", strAll, Filter );
					Filter = sb.ToString();

					if ( filterIndex > 0 )
					{
						filterIndex++;
					}
				}

				// At most one trailing '|' is removed, so the filter does not end with an empty
				// entry.
				if ( Filter.Length > 0 && Filter[Filter.Length - 1] == '|' )
				{
					Filter = Filter.Substring( 0, Filter.Length - 1 );
				}

				FilterIndex = filterIndex;
				DialogTitle = string.IsNullOrEmpty( dialogTitle ) ? "" : dialogTitle;
				IsOpenFilter = isOpenFilter;
				IsAllowMultiSelect = isAllowMultiSelect;
				IsEnableOpenOption = isEnableOpenOption;
			}
			#endregion [함수]
		}

		/// <summary>
		/// 동적 파일 필터 설정 클래스
		/// </summary>
		private class HclCustomFileFilterInfo : HclFileFilterInfo
		{
			public HclCustomFileFilterInfo()
			{
			}

			/// <summary>
			/// Unlike the public constructor, dialogTitle here is used as display text and is not
			/// looked up as a resource key.
			/// </summary>
			public void Reset( string filter, int filterIndex, bool isAllFilter, string dialogTitle,
				bool isOpenFilter = true, bool isAllowMultiSelect = false, bool isEnableOpenOption = false )
			{
				Set( "", filter, filterIndex, isAllFilter, dialogTitle,
					isOpenFilter, isAllowMultiSelect, isEnableOpenOption );
			}
		}

		/// <summary>
		/// 파일 처리에 대한 정보를 갖는 클래스 입니다.
		/// </summary>
		public sealed class HclFileDialogInfo
		{
			#region [속성]
			public string FileName
			{
				get;
				set;
			}
			public string[] FileNames
			{
				get;
				set;
			}
			public bool ReadOnlyChecked
			{
				get;
				set;
			}
			public bool CopyOpenChecked
			{
				get;
				set;
			}
			public bool CurrentSheetOnly
			{
				get;
				set;
			}
			public bool SaveAndOpen
			{
				get;
				set;
			}
			public int FilterIndex
			{
				get;
				set;
			}
			#endregion [속성]
		}
		#endregion [설정 관련 정보 클래스]

		#region [타입 열거자]
		public enum Type
		{
			/// <summary>
			/// Cell 파일을 열기 파일창 입니다.
			/// </summary>
			FileOpen,
			/// <summary>
			/// Cell 파일을 저장하기 파일창 입니다.
			/// </summary>
			FileSave,
			/// <summary>
			/// Cell에 가져오기에 쓰이는 이미지 파일 형식을 열기 파일 창 입니다.
			/// </summary>
			OpenPicture,
			/// <summary>
			/// Cell에 저장하기에 쓰이는 이미지파일 형식을 위한 저장창 입니다.
			/// </summary>
			SavePicture,
			/// <summary>
			/// Pdf 파일을 오피스 파일로 전환을 위한 Open 파일 창 입니다.
			/// </summary>
			ConvertPdfToOffice,
			/// <summary>
			/// 채움 이미지나 오버레이 이미지를 Open 하는 파일 창 입니다.
			/// </summary>
			OpenFillOverlay,
			/// <summary>
			/// 하이퍼 링크를 위한 파일 열기 창 입니다.
			/// </summary>
			OpenHyperlink
		}
		#endregion [타입 열거자]
	}
}
