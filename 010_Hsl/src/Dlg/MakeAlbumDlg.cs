/*
 * Runs a dialog where the user builds a temporary photo album: picking image files, editing,
 * deleting and reordering them, choosing a layout theme, and paging through a rendered preview.
 * The list field imageLists mirrors the picture list's captions in display order. After every
 * change that affects content, MakeNewAlbum rebuilds the album in AlbumTransaction from imageLists
 * and LayoutId and deletes the previous one, so AlbumId always names the newest album. Most
 * handlers then follow the same order: rebuild the album, clamp and show the page counter, redraw
 * the preview, and refresh button states. On OK, the layouts, catalog images and current album are
 * turned into nested parameter sets and stored on the dialog's Set.
 */
namespace Hsl.Dlg
{
	using Hsl.AlbumMaker.DataLogic;
	using Hsl.AlbumMaker.Filter.Pipe;
	using Hsl.AlbumMaker.Model;
	using Hsl.AlbumMaker.Service;
	using Hsl.AlbumMaker.Util;
	using Hnc.Controls;
	using Hnc.Controls.Manager;
	using Hnc.Controls.Widgets;
	using Hnc.Office.Dlg;
	using Hnc.Office.Util;
    using Hsl.AlbumMaker.Service;
    using HncParameterSetModule;
    using System;
    using System.Collections.Generic;
	using System.Text;
    using System.Windows;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;
	using MatrixConverter = Hsl.AlbumMaker.Util.MatrixConverter;

	/// <summary>
	/// Implements the preview interface so the HslPreviewAlbum widget can call back into
	/// GetPageImage for page bitmaps once DrawPreviewAlbum has registered this dialog with it.
	/// </summary>
	internal class MakeAlbumDlg : ParameterSetDlg, Hsl.Controls.Widget.IHslPreviewAlbum
	{
		/// <summary>
		/// IDD_MAKE_ALBUM
		/// </summary>
		public enum SetId
		{
			Main = 0,
		}

		/// <summary>
		/// Each member name is turned into a string with ToString() and passed to Find as a control
		/// name. None = -1 makes IDC_PictureList start at 0.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_PictureList,
			IDC_Add,
			IDC_Edit,
			IDC_Delete,
			IDC_LineUp,
			IDC_LineDown,
			IDC_ThemeSelect,
			IDC_ThemeSelectList,
			IDC_Previous,
			IDC_Next,
		}

		/// <summary>
		/// Size in pixels of one theme thumbnail cell inside the theme strip image. GetTypeImage
		/// cuts cell n starting at x = n * TypeItemWidth.
		/// </summary>
		private readonly int TypeItemWidth = 64;
		private readonly int TypeItemHeight = 48;
		/// <summary>
		/// Resource name of the strip image that holds every theme thumbnail side by side. It is
		/// loaded once through Engine.ImageManager and then kept in CachedThemeImage.
		/// </summary>
		private readonly string AlbumThemeImageSourcePath = "dlg_albummakertheme.png";

		/// <summary>
		/// File paths of the chosen pictures, in the same order as the picture list control, and
		/// the image set passed to CreateAlbum. Every handler that changes the control must change
		/// this list at the same index, or the album and the list drift apart.
		/// </summary>
		private List<string> imageLists = new List<string>();

		/// <summary>
		/// 主題編號
		/// </summary>
		private string AlbumId
		{
			// Id returned by AlbumTransaction.CreateAlbum for the working album. It is empty until
			// the first MakeNewAlbum, and DeleteAlbum skips empty ids.
			get;
			set;
		}

		/// <summary>
		/// 布局編號
		/// </summary>
		private string LayoutId
		{
			// Layout id as a string, derived as theme list SelectedIndex + 1. For example, index 0
			// gives "1" and index 2 gives "3".
			get;
			set;
		}

		/// <summary>
		/// 目前顯示第幾頁
		/// </summary>
		private int CurrentPageIndex
		{
			// Zero-based index of the previewed page. SetCurrentPreviewInfo pulls it back into
			// range after the album is rebuilt.
			get;
			set;
		}

		/// <summary>
		/// 記錄所有主題類型的影像圖檔
		/// </summary>
		private Hnc.Controls.Image cachedThemeImage = null;

		/// <summary>
		/// 記錄所有主題類型的影像圖檔
		/// </summary>
		private Hnc.Controls.Image CachedThemeImage
		{
			get
			{
				return cachedThemeImage;
			}
			set
			{
				// Assigning the same instance does nothing. Replacing the image disposes the old
				// one and bumps RefCount on the new one, so setting null, as Dispose does,
				// releases the cached strip.
				if (cachedThemeImage != value)
				{
					if (cachedThemeImage != null)
					{
						cachedThemeImage.Dispose();
					}

					cachedThemeImage = value;

					if (cachedThemeImage != null)
					{
						cachedThemeImage.RefCount++;
					}
				}
			}
		}

		/// <summary>
		/// Makes Dispose(bool) run its cleanup only once.
		/// </summary>
		private bool disposed = false;

		/*=============================================================
		 *  public function
		 ============================================================*/

		public MakeAlbumDlg( Engine engine ) : base( engine, "hshow_album_maker_dlg.xml" )
		{
			// Layout "1" matches theme list index 0, which OnInitDialog selects. The empty AlbumId
			// lets the first MakeNewAlbum skip deleting a previous album.
			LayoutId = "1";
            CurrentPageIndex = 0;
			AlbumId = "";
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposed )
			{
				return;
			}
			// Only on explicit disposal: this releases the cached theme strip and removes the
			// working album from AlbumTransaction so it does not outlive the dialog.
			if ( disposing )
			{
				CachedThemeImage = null;
				DeleteAlbum( AlbumId );
			}
			base.Dispose( disposing );
			disposed = true;
		}

		// THNCDlg::OnInitDialog
		protected override void OnInitDialog()
		{
			// The album must exist before SetCurrentPreviewInfo, DrawPreviewAlbum and
			// CheckBtnEnable run, since each of them looks it up by AlbumId. At this point
			// imageLists is empty, so the first album has no pictures.
			base.OnInitDialog();

			/* 建立主題 */
			MakeNewAlbum();
			MakeLayout();
			ApplyTypeButtonImage( 0 );
			// Runs before InitCommanding attaches ThemeList_Commanding, so selecting the initial
			// theme cannot trigger this dialog's theme handler.
			ApplyListSelectIndex( "IDC_ThemeSelectList", 0 );
			InitCommanding();
			SetCurrentPreviewInfo();
			DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
			CheckBtnEnable();
		}

		// THNCDlg::OnOK
		protected override void OnOK()
		{
			// Builds the three result item sets only after the base OK handling. Each one reads
			// the current working album or the loaded layouts at that moment.
			base.OnOK();

            MakeLayoutParameterSet( DocumentManager.LoadLayout() );
            MakeCatalogParameterSet( CatalogTransaction.Instance.GetCatalog() );
            MakeAlbumParameterSet( AlbumTransaction.Instance.GetAlbum( AlbumId ) );
		}

		/// <summary>
		/// Attaches each handler to the control found under the matching ItemId name. A control
		/// that is missing is skipped silently. Calling this more than once would attach the
		/// handlers again.
		/// </summary>
		private void InitCommanding()
		{
			// 初始化相片列表的Command
			List imageList = Find( ItemId.IDC_PictureList.ToString(), true ) as List;
			if ( imageList != null )
			{
				imageList.Commanding += ImageList_Commanding;
			}

			// 初始化插入圖片的Command
			Button addImage = Find( ItemId.IDC_Add.ToString(), true ) as Button;
			if ( addImage != null )
			{
                addImage.Commanding += FileExplorer_Commanding;
			}

			// 初始化編輯影像的Command
			Button editImage = Find( ItemId.IDC_Edit.ToString(), true ) as Button;
			if ( editImage != null )
			{
				editImage.Commanding += EditImage_Commanding;
			}

			// 初始化刪除影像的Command
			Button deleteImage = Find( ItemId.IDC_Delete.ToString(), true ) as Button;
			if ( deleteImage != null )
			{
				deleteImage.Commanding += DeleteImage_Commanding;
			}

			// 初始化向上的Command
			Button lineUp = Find( ItemId.IDC_LineUp.ToString(), true ) as Button;
			if ( lineUp != null )
			{
				lineUp.Commanding += LineUp_Commanding;
			}

			// 初始化向下的Command
			Button lineDow = Find( ItemId.IDC_LineDown.ToString(), true ) as Button;
			if ( lineDow != null )
			{
				lineDow.Commanding += LineDown_Commanding;
			}

			// 初始化主題的Command
            List themeList = Find( ItemId.IDC_ThemeSelectList.ToString(), true ) as List;
			if ( themeList != null )
			{
                themeList.Commanding += ThemeList_Commanding;
			}

			// 初始化上一頁的Command
			Button preview = Find( ItemId.IDC_Previous.ToString(), true ) as Button;
			if ( preview != null )
			{
                preview.Commanding += Previous_Commanding;
			}

			// 初始化下一頁的Command
			Button next = Find( ItemId.IDC_Next.ToString(), true ) as Button;
			if ( next != null )
			{
                next.Commanding += Next_Commanding;
			}
		}

		/// <summary>
		/// 檢查按鈕致能狀態
		/// </summary>
		private void CheckBtnEnable()
		{
			// Recomputes both button groups from current state. Call it after anything that
			// changes the image list, the selection, the album or CurrentPageIndex.
			CheckImageListBtnEnable();
			CheckPreviewBtnEnable();
		}

		/// <summary>
		/// 欲插入之圖片清單底下按鈕致能狀態
		/// </summary>
		private void CheckImageListBtnEnable()
		{
			// The enable rules are as follows. With no images, all four buttons are off. With one
			// image, Edit and Delete are on and Up and Down are off. Otherwise the selection
			// decides: the first item disables Up, the last disables Down, and a middle item
			// enables all. For example, with 3 images and index 2 selected, the result is (true,
			// true, true, false).
			if ( imageLists == null )
			{
				return;
			}

			if ( imageLists.Count == 0 )
			{
				ChangeImageListBtnEnable( false, false, false, false );
				return;
			}
			else
			{
				if ( imageLists.Count == 1 )
				{
					ChangeImageListBtnEnable( true, true, false, false );
					return;
				}
			}

			List imageList = Find( ItemId.IDC_PictureList.ToString(), true ) as List;
			if ( imageList == null )
			{
				return;
			}

			if ( imageList.SelectedIndex == 0 )
			{
				ChangeImageListBtnEnable( true, true, false, true );
			}
			else
			{
				if ( imageList.SelectedIndex == imageLists.Count - 1 )
				{
					ChangeImageListBtnEnable( true, true, true, false );
				}
				else
				{
					ChangeImageListBtnEnable( true, true, true, true );
				}
			}
		}

		/// <summary>
		/// 更改欲插入之圖片清單底下按鈕致能狀態
		/// </summary>
		/// <param name="editFlag">編輯按鈕是否有致能狀態</param>
		/// <param name="deleteFlag">刪除按鈕是否有致能狀態</param>
		/// <param name="upFlag">上一個按鈕是否有致能狀態</param>
		/// <param name="downFlag">下一個按鈕是否有致能狀態</param>
		private void ChangeImageListBtnEnable( bool editFlag, bool deleteFlag, bool upFlag, bool downFlag )
		{
			// Each button is looked up by name on every call, and any button that is not found is
			// left alone.
			Button editButton = Find( ItemId.IDC_Edit.ToString(), true ) as Button;
			if ( editButton != null )
			{
				editButton.IsEnabled = editFlag;
			}

			Button deleteButton = Find( ItemId.IDC_Delete.ToString(), true ) as Button;
			if ( deleteButton != null )
			{
				deleteButton.IsEnabled = deleteFlag;
			}

			Button upButton = Find( ItemId.IDC_LineUp.ToString(), true ) as Button;
			if ( upButton != null )
			{
				upButton.IsEnabled = upFlag;
			}

			Button downButton = Find( ItemId.IDC_LineDown.ToString(), true ) as Button;
			if ( downButton != null )
			{
				downButton.IsEnabled = downFlag;
			}
		}

		/// <summary>
		/// 檢查預覽相關BTN致能狀態
		/// </summary>
		private void CheckPreviewBtnEnable()
		{
			// If the album cannot be found, the Previous and Next buttons keep their current
			// state. For example, with 4 pages and CurrentPageIndex 3, only Previous is enabled.
			Album album = AlbumTransaction.Instance.GetAlbum( AlbumId );
			if ( album == null )
			{
				return;
			}

			if ( album.Pages.Count == 1 )
			{
				ChangePreviewBtnEnable( false, false );
				return;
			}

			if ( CurrentPageIndex == 0 )
			{
				ChangePreviewBtnEnable( false, true );
				return;
			}

			if ( CurrentPageIndex == album.Pages.Count - 1 )
			{
				ChangePreviewBtnEnable( true, false );
				return;
			}

			ChangePreviewBtnEnable( true, true );
		}

		/// <summary>
		/// 更改預覽相關BTN致能狀態
		/// </summary>
		/// <param name="prevFlag">上一頁按鈕是否有致能狀態</param>
		/// <param name="nextFlag">下一頁按鈕是否有致能狀態</param>
		private void ChangePreviewBtnEnable( bool prevFlag, bool nextFlag )
		{
			Button prevButton = Find( ItemId.IDC_Previous.ToString(), true ) as Button;
			if ( prevButton != null )
			{
				prevButton.IsEnabled = prevFlag;
			}

			Button nextButton = Find( ItemId.IDC_Next.ToString(), true ) as Button;
			if ( nextButton != null )
			{
				nextButton.IsEnabled = nextFlag;
			}
		}

		/*=============================================================
		 *  Command
		 ============================================================*/

		/// <summary>
		/// 當圖片重新被選取後執行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImageList_Commanding( object sender, System.EventArgs e )
		{
			// A selection change alters no data. It only re-evaluates which buttons apply to the
			// new selection.
			CheckBtnEnable();
		}

		/// <summary>
		/// 開啟檔案總管
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileExplorer_Commanding( object sender, System.EventArgs e )
		{
			// Without the picture list there is nothing to add to, so the album is left unchanged.
			List imageList = Find( ItemId.IDC_PictureList.ToString(), true ) as List;
			if ( imageList == null )
			{
				return;
			}

			//插入欲顯示之圖片
			HslFileDialogManager.HslFileDialogInfo dlgInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.ImageAlbum, "", out dlgInfo, true, false, GetHandle(), null, null, null))
			{
				if ( dlgInfo == null )
				{
					return;
				}

				if ( String.IsNullOrEmpty( dlgInfo.FileName ) )
				{
					return;
				}

				// Each chosen file becomes a list item whose Caption is its path. Captions are
				// what later feeds CreateAlbum.
				foreach ( string filename in dlgInfo.FileNames )
				{
					Data addImage = new Data( filename, null, null );
					imageList.AddItem( addImage );
				}

				// imageLists is rebuilt from every caption in the control rather than appended to,
				// so it matches the control's full order after the add.
				imageLists.Clear();
				foreach ( Data data in imageList.ItemsSource )
				{
					imageLists.Add( data.Caption );
				}

				// Selects the first item whose caption matches the dialog's primary file name.
				int selectIndex = imageList.GetFirstItemIndex( dlgInfo.FileName );
				imageList.SelectedIndex = selectIndex;
			}

			// Also runs when OnPopupDialog returns false. It does not run when the dialog returns
			// no info or no file name, because those cases return early.
			MakeNewAlbum();
			SetCurrentPreviewInfo();
			DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
			CheckBtnEnable();
		}

		/// <summary>
		/// 編輯影像
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditImage_Commanding( object sender, System.EventArgs e )
		{
			// Create Actor
			Command cmd = HslApp.CommandManager.GetCommand( "EditAlbumMakerPicHanPhoto" );
			if ( cmd == null )
			{
				return;
			}

			HslCommand hslCmd = cmd as HslCommand;
			if ( hslCmd == null )
			{
				return;
			}

			IActor actor = HslApp.ActorManager.Create( hslCmd, null );
			if ( actor == null )
			{
				return;
			}

			Hsl.Actor.IHslActor hslActor = actor as Hsl.Actor.IHslActor;
			if ( hslActor == null )
			{
				return;
			}

			if ( !hslActor.Init( hslCmd ) )
			{
				actor.Dispose();
				return;
			}

			// Edits apply to the currently selected list item only. With no selection, nothing is
			// executed.
			List imageList = Find( ItemId.IDC_PictureList.ToString(), true ) as List;
			if ( imageList == null )
			{
				return;
			}

			// 把要編輯的圖片路徑資訊傳給相簿套件
			Data data = imageList.SelectedItem;

			if ( data == null )
			{
				return;
			}

			// Execute
			HncParameterSet set = new HncParameterSet( 583 );
			// The selected image's path goes into the set, and the same key is read back after
			// Execute as the path of the edited image.
			set.SetString( 16384, data.Caption );

			hslActor.Execute( set );

			// 回傳並顯示編輯後之圖片
			string path = set.GetString( 16384 );
			data.Caption = path;
            // The caption and imageLists are updated at the same selected index so the rebuilt
            // album uses the edited file.
            imageLists[imageList.SelectedIndex] = path;

			// Release
			set.Dispose();
			hslActor.Dispose();

			MakeNewAlbum();
			SetCurrentPreviewInfo();
			DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
		}

		/// <summary>
		/// 刪除影像
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeleteImage_Commanding( object sender, System.EventArgs e )
		{
			// Removes the selected entry at the same index from both imageLists and the control,
			// then picks a new selection.
			if ( imageLists.Count == 0 )
			{
				return;
			}

			List imageList = Find( ItemId.IDC_PictureList.ToString(), true ) as List;
			if ( imageList == null )
			{
				return;
			}

			if ( imageList.SelectedIndex == -1 )
			{
				return;
			}

			int index = imageList.SelectedIndex;
			imageLists.RemoveAt( imageList.SelectedIndex );
			imageList.RemoveItemAt( imageList.SelectedIndex );
			// If the removed item was the last one, the new last item is selected; otherwise the
			// item that moved into the same index is selected. For example, deleting index 2 of 3
			// leaves 2 items and selects 1. Deleting the only item selects -1, which means no
			// selection.
			if ( imageList.ItemsCount == index )
			{
				imageList.SelectedIndex = index - 1;
			}
			else
			{
				imageList.SelectedIndex = index;
			}

			MakeNewAlbum();
			SetCurrentPreviewInfo();
			DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
			CheckBtnEnable();
		}

		/// <summary>
		/// 往上一個影像
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LineUp_Commanding( object sender, System.EventArgs e )
		{
			if ( imageLists.Count == 0 )
			{
				return;
			}

			List imageList = Find( ItemId.IDC_PictureList.ToString(), true ) as List;
			if ( imageList == null )
			{
				return;
			}

			// Items are not moved. Instead, the captions of the selected item and the one above it
			// are swapped, and imageLists is swapped the same way. For example, [a, b, c] with 1
			// selected becomes [b, a, c] with 0 selected.
			if ( imageList.SelectedIndex > 0 )
			{
				Data data = imageList.SelectedItem;
				Data prevData = imageList.GetItemAt( imageList.SelectedIndex - 1 );
				if ( data == null || prevData == null )
				{
					return;
				}
				string intemp = data.Caption;
				string tempdata = prevData.Caption;
				data.Caption = tempdata;
				prevData.Caption = intemp;

				// Both swaps use SelectedIndex, so they must happen before the selection is moved
				// up.
				string imageListSelect = imageLists[imageList.SelectedIndex];
				string imageListPrev = imageLists[imageList.SelectedIndex - 1];
				imageLists[imageList.SelectedIndex] = imageListPrev;
				imageLists[imageList.SelectedIndex - 1] = imageListSelect;

				imageList.SelectedIndex -= 1;
				MakeNewAlbum();
				DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
				CheckBtnEnable();
			}
		}

		/// <summary>
		/// 往下一個影像
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LineDown_Commanding( object sender, System.EventArgs e )
		{
			if ( imageLists.Count == 0 )
			{
				return;
			}

			List imageList = Find( ItemId.IDC_PictureList.ToString(), true ) as List;
			if ( imageList == null )
			{
				return;
			}

			// This guard keeps SelectedIndex + 1 inside the list. For example, [a, b, c] with 1
			// selected becomes [a, c, b], and the selection follows to 2.
			if ( imageList.SelectedIndex + 1 < imageList.ItemsCount )
			{
				Data data = imageList.SelectedItem;
				Data downItemData = imageList.GetItemAt( imageList.SelectedIndex + 1 );
				if ( data == null || downItemData == null )
				{
					return;
				}
				string intemp = data.Caption;
				string tempdata = downItemData.Caption;
				data.Caption = tempdata;
				downItemData.Caption = intemp;

				// imageLists swaps the same pair as the captions, before SelectedIndex changes.
				string imageListSelect = imageLists[imageList.SelectedIndex];
				string imageListPrev = imageLists[imageList.SelectedIndex + 1];
				imageLists[imageList.SelectedIndex] = imageListPrev;
				imageLists[imageList.SelectedIndex + 1] = imageListSelect;

                imageList.SelectedIndex += 1;
				MakeNewAlbum();
				DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
				CheckBtnEnable();
			}
		}

		/// <summary>
		/// 切換主題
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ThemeList_Commanding( object sender, System.EventArgs e )
		{
			// The sender is the theme list, and its selected index determines the new LayoutId.
			List imageList = sender as List;
			if ( imageList == null )
			{
				return;
			}

			Album album = AlbumTransaction.Instance.GetAlbum( AlbumId );
			LayoutId = ( imageList.SelectedIndex + 1 ).ToString();
			// The pages of the current album are retagged with the new layout before MakeNewAlbum
			// builds a replacement album from LayoutId and deletes this one.
			foreach ( Page page in album.Pages )
			{
				page.AlbumLayoutId = LayoutId;
			}
            // Resets to the first page because the new layout's album may have a different page
            // count.
            CurrentPageIndex = 0;

			MakeNewAlbum();

			// The theme button shows the strip cell that has the same index as the selected theme.
			ApplyTypeButtonImage( imageList.SelectedIndex );

			SetCurrentPreviewInfo();
			DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
			CheckBtnEnable();
		}

		/// <summary>
		/// 展示上一個Page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Previous_Commanding( object sender, System.EventArgs e )
		{
			// Moves back only when a previous page exists, so the index never drops below 0 here.
			if ( CurrentPageIndex >= 1 )
			{
				CurrentPageIndex -= 1;
				SetCurrentPreviewInfo();
				DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
				CheckBtnEnable();
			}
		}

		/// <summary>
		/// 展示下一個Page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Next_Commanding( object sender, System.EventArgs e )
		{
			Album album = AlbumTransaction.Instance.GetAlbum( AlbumId );
			// Moves forward only while a later page exists in the current album.
			if ( CurrentPageIndex < album.Pages.Count - 1 )
			{
				CurrentPageIndex += 1;
				SetCurrentPreviewInfo();
				DrawPreviewAlbum( AlbumId, LayoutId, CurrentPageIndex );
				CheckBtnEnable();
			}
		}

		/// <summary>
		/// 建立布局
		/// </summary>
		private void MakeLayout()
		{
            // Called during initialization; its returned layouts are not kept.
            DocumentManager.LoadLayout();
		}

		/// <summary>
		/// 建立新的Album
		/// </summary>
		private void MakeNewAlbum()
		{
			// The album name is the current short date string with '/' and '\' replaced by '-', so
			// the name contains no path separators.
			string name = System.DateTime.Now.ToShortDateString();
			name = name.Replace( @"\", "-" );
			name = name.Replace( @"/", "-" );
            // The old id is saved, the new album is created, and only then is the old one deleted.
            // This way AlbumId never names a deleted album. On the first call the saved id is
            // empty, and DeleteAlbum skips it.
            string lastAlbumId = AlbumId;

			AlbumId = AlbumTransaction.Instance.CreateAlbum( name, LayoutId, imageLists );
			DeleteAlbum( lastAlbumId );
		}

		/// <summary>
		/// 刪除相簿
		/// </summary>
		/// <param name="deleteAlbumID"></param>
		private void DeleteAlbum( string deleteAlbumID )
		{
			// Null or empty ids are ignored, which covers the first build and disposal before any
			// album exists.
			if ( !String.IsNullOrEmpty( deleteAlbumID ) )
			{
				AlbumTransaction.Instance.DeleteAlbum( deleteAlbumID );
			}
		}

		/*=============================================================
		 *  Parameter Set
		 ============================================================*/

        private void MakeAlbumParameterSet( Album album )
        {
            // Collects the album's id, name, description and page array into one set and stores it
            // on the dialog's Set. It is called from OnOK with the current working album.
            HncParameterSet theAlbumSet = new HncParameterSet(12497);
            theAlbumSet.SetString(28672, album.Id);
            theAlbumSet.SetString(28673, album.Name);
            theAlbumSet.SetString(28674, album.Description);
            theAlbumSet.SetItemArray(28675, MakePageParameterArray(album.Pages, album.Pages.Count));

            Set.SetItemSet(28672, theAlbumSet);
        }

        private HncParameterArray MakePageParameterArray( List<Page> pages, int count )
		{
			// The array is sized from count and filled in page order, one set per page.
			HncParameterArray theArray = new HncParameterArray( count );
			int index = 0;
			string path = string.Empty;
			StringBuilder strBuild = new StringBuilder();
            // Resource folder beside the executable; every background path written here is
            // appended to it.
            strBuild.Append(PathManager.ExeDir);
            strBuild.Append(@"\Resource\HShow\albummaker\");
			string defaultDir = strBuild.ToString();
            LayoutTransaction.Instance.GetLayouts();
			foreach ( Page page in pages )
			{
                AlbumLayout albumLayout = LayoutTransaction.Instance.GetAlbumLayout(page.AlbumLayoutId);
				// PageLayoutIndex selects which of the album layout's page layouts this page uses.
				PageLayout pageLayout = albumLayout.PageLayouts[page.PageLayoutIndex];
				HncParameterSet set = new HncParameterSet( 12496 );
				set.SetString( 28672, page.AlbumLayoutId );
				set.SetInt( 28673, 5, page.PageLayoutIndex );

				strBuild.Clear();
				strBuild.Append( defaultDir );
				// A page's own background takes precedence over its page layout's background. For
				// example, "bg.png" becomes ExeDir\Resource\HShow\albummaker\bg.png.
				if ( !StringUtil.IsNullOrEmpty( page.BackgroundImagePath ) )
				{
					strBuild.Append( page.BackgroundImagePath );
				}
				else
				{
					strBuild.Append( pageLayout.BackgroundImagePath );
				}
                
				path = strBuild.ToString();
				set.SetString( 28674, path );
				set.SetItemArray( 28675, MakeMappingInfoParameterArray( page.MappingInfos, page.MappingInfos.Count ) );
				theArray.SetItemSet( index, set );
				index++;
			}
			return theArray;
		}

		private HncParameterArray MakeMappingInfoParameterArray( List<MappingInfo> mappingInfos, int count )
		{
			// Writes one set per mapping, in list order, at consecutive indexes starting at 0.
			HncParameterArray theArray = new HncParameterArray( count );
			int index = 0;
			foreach ( MappingInfo mappingInfo in mappingInfos )
			{
				HncParameterSet mappintInfoSet = MakeMappingInfoParameterSet( mappingInfo );
				theArray.SetItemSet( index, mappintInfoSet );
				index++;
			}
			return theArray;
		}

		private HncParameterSet MakeMappingInfoParameterSet( MappingInfo mappingInfo )
		{
			HncParameterSet mappingSet = new HncParameterSet( 12495 );
			mappingSet.SetInt( 28672, 5, mappingInfo.LayoutIndex );
			mappingSet.SetString( 28673, mappingInfo.ImageId );
			// The image layout key is written only when the mapping has an image layout.
			if ( mappingInfo.ImageLayout != null )
			{
				mappingSet.SetItemSet( 28674, MakeImageLayoutParameterSet( mappingInfo.ImageLayout ) );
			}
			return mappingSet;
		}

		private HncParameterSet MakeImageLayoutParameterSet( ImageLayout imageLayout )
		{
			// Holds the frame id and a nested set with the image's position data.
			HncParameterSet imageLayoutSet = new HncParameterSet( 12494 );
			imageLayoutSet.SetString( 28673, imageLayout.FrameImageId );
			imageLayoutSet.SetItemSet( 28672, MakeLayoutInfoParameterSet( imageLayout.LayoutInfo ) );
			return imageLayoutSet;
		}

		private HncParameterSet MakeLayoutInfoParameterSet( LayoutInfo layoutInfo )
		{
			HncParameterSet layoutInfoSet = new HncParameterSet( 12493 );
			layoutInfoSet.SetDouble( 28672, 11, layoutInfo.X );
			layoutInfoSet.SetDouble( 28673, 11, layoutInfo.Y );
			layoutInfoSet.SetDouble( 28674, 11, layoutInfo.Width );
			layoutInfoSet.SetDouble( 28675, 11, layoutInfo.Height );
			layoutInfoSet.SetDouble( 28676, 11, layoutInfo.Angle );
			// The boolean is stored as an unsigned 1 or 0.
			layoutInfoSet.SetUInt( 28677, 6, layoutInfo.IsRelative ? 1 : 0 );
			return layoutInfoSet;
		}

        private void MakeLayoutParameterSet( Layouts layouts )
        {
            // Combines frame images, sticker images and album layouts, each built from the current
            // working album's pages, into one set stored on Set.
            HncParameterSet layoutSet = new HncParameterSet( 12503 );
            layoutSet.SetItemArray( 28672, MakeAlbumFrameImagesArray( layouts.FrameImages ) );
            layoutSet.SetItemArray( 28674, MakeAlbumStickerImagesArray( layouts.StickerImages ) );
            layoutSet.SetItemArray( 28673, MakeAlbumLayoutsArray( layouts.AlbumLayouts ) );

            Set.SetItemSet( 28673, layoutSet );
        }

        private HncParameterArray MakeAlbumStickerImagesArray( Dictionary<string, StickerImage> stickerImages )
        {
            // Uses two passes over the same pages. The first counts sticker layouts to size the
            // array, and the second fills it, so both passes must apply the same filter.
            Album album = AlbumTransaction.Instance.GetAlbum( AlbumId );

            int imageCount = 0;

            foreach ( Page page in album.Pages )
            {
                AlbumLayout albumLayout = LayoutTransaction.Instance.GetAlbumLayout( page.AlbumLayoutId );
                PageLayout pageLayout = albumLayout.PageLayouts[page.PageLayoutIndex];
                if ( pageLayout.StickerLayouts.Count == 0 )
                {
                    continue;
                }
                imageCount += pageLayout.StickerLayouts.Count;
            }

            HncParameterArray theArray = new HncParameterArray( imageCount );
            int i = 0;
            StringBuilder strBuild = new StringBuilder();
            foreach ( Page page in album.Pages )
            {
                AlbumLayout albumLayout = LayoutTransaction.Instance.GetAlbumLayout( page.AlbumLayoutId );
                PageLayout pageLayout = albumLayout.PageLayouts[page.PageLayoutIndex];
                if ( pageLayout.StickerLayouts.Count == 0 )
                {
                    continue;
                }
                for ( int j = 0; j < pageLayout.StickerLayouts.Count; j++ )
                {
                    // One entry is written per sticker layout, so a sticker used twice appears
                    // twice. Looking up a StickerId that is missing from the dictionary throws
                    // KeyNotFoundException.
                    StickerImage stickerImage = stickerImages[pageLayout.StickerLayouts[j].StickerId];
                    HncParameterSet set = new HncParameterSet( 12509 );
                    set.SetString( 28672, stickerImage.Id );
                    strBuild.Clear();
                    strBuild.AppendFormat(@"{0}\Resource\HShow\albummaker\{1}", PathManager.ExeDir, stickerImage.SourcePath);
                    set.SetString( 28673, strBuild.ToString() );
                    theArray.SetItemSet( i, set );
                    i++;
                }
            }
            return theArray;
        }

        private HncParameterArray MakeAlbumFrameImagesArray( Dictionary<string, FrameImage> frameImages )
        {
            // The array size comes from GetCountFrameImage, which has to skip exactly the image
            // layouts skipped below, or the indexes overrun or leave gaps.
            Album album = AlbumTransaction.Instance.GetAlbum( AlbumId );
            int count = GetCountFrameImage( album );
            HncParameterArray theArray = new HncParameterArray( count );
            int width = 1280;
            int height = 720;
            int index = 0;
            StringBuilder strBuild = new StringBuilder();
            foreach ( Page page in album.Pages )
            {
                AlbumLayout albumLayout = LayoutTransaction.Instance.GetAlbumLayout( page.AlbumLayoutId );
                HncParameterSet framImageSet = new HncParameterSet( 12501 );
                // A converter is built per page from that page's album layout size and the fixed
                // 1280×720 size. Frame margins are passed through it.
                MatrixConverter matrixConverter = new MatrixConverter( albumLayout.PageWidth, albumLayout.PageHeight, width, height );
                PageLayout pageLayout = albumLayout.PageLayouts[page.PageLayoutIndex];
                foreach ( ImageLayout imageLayout in pageLayout.ImageLayouts )
                {
                    // Image layouts without a frame id produce no entry.
                    if ( imageLayout.FrameImageId != null )
                    {
                        FrameImage frameImage = frameImages[imageLayout.FrameImageId];
                        strBuild.Clear();
                        strBuild.AppendFormat( @"{0}\Resource\HShow\albummaker\{1}", PathManager.ExeDir, frameImage.SourcePath );
                        framImageSet = MakeFrameImageSet( frameImage, matrixConverter, strBuild.ToString() );
                        theArray.SetItemSet( index, framImageSet );
                        index++;
                    }
                }
            }
            return theArray;
        }

        /// <summary>
        /// Counts the image layouts that have a frame id across all pages of the album, using the
        /// same test as MakeAlbumFrameImagesArray.
        /// </summary>
        private int GetCountFrameImage( Album album )
        {
            int count = 0;
            foreach ( Page page in album.Pages )
            {
                AlbumLayout albumLayout = LayoutTransaction.Instance.GetAlbumLayout( page.AlbumLayoutId );
                PageLayout pageLayout = albumLayout.PageLayouts[page.PageLayoutIndex];
                foreach ( ImageLayout imageLayout in pageLayout.ImageLayouts )
                {
                    if ( imageLayout.FrameImageId != null )
                    {
                        count++;
                    }
                }
            }
            return count;
        }

		/// <summary>
		/// The left and right margins go through the converter's Width, and the top and bottom
		/// margins through its Height.
		/// </summary>
		private HncParameterSet MakeFrameImageSet( FrameImage frameImage, MatrixConverter matrixConverter, string frameImagePath )
		{
			HncParameterSet frameImageSet = new HncParameterSet( 12501 );
			frameImageSet.SetString( 28672, frameImage.Id );
			frameImageSet.SetString( 28673, frameImagePath );
			frameImageSet.SetDouble( 28674, 11, matrixConverter.Width( frameImage.LeftMargin ) );
			frameImageSet.SetDouble( 28675, 11, matrixConverter.Height( frameImage.TopMargin ) );
			frameImageSet.SetDouble( 28676, 11, matrixConverter.Width( frameImage.RightMargin ) );
			frameImageSet.SetDouble( 28677, 11, matrixConverter.Height( frameImage.BottomMargin ) );
			return frameImageSet;
		}

		/// <summary>
		/// Writes one entry per page, not per distinct layout, so pages sharing a layout repeat the
		/// same data. Each lookup uses the page's AlbumLayoutId as the dictionary key.
		/// </summary>
		private HncParameterArray MakeAlbumLayoutsArray( Dictionary<string, AlbumLayout> albumLayout )
		{
            Album album = AlbumTransaction.Instance.GetAlbum(AlbumId);
            int index = 0;
            HncParameterArray theArray = new HncParameterArray(album.Pages.Count);
            HncParameterSet layoutSet;
            foreach (Page page in album.Pages)
            {
                layoutSet = new HncParameterSet(12499);
                layoutSet.SetString(28672, albumLayout[page.AlbumLayoutId].Id);
                layoutSet.SetString(28673, albumLayout[page.AlbumLayoutId].Name);
                layoutSet.SetString(28674, albumLayout[page.AlbumLayoutId].ThumbnailImagePath);
                layoutSet.SetDouble(28675, 11, albumLayout[page.AlbumLayoutId].PageWidth);
                layoutSet.SetDouble(28676, 11, albumLayout[page.AlbumLayoutId].PageHeight);
                layoutSet.SetItemArray(28677, MakeAlbumPageLayoutArray(albumLayout[page.AlbumLayoutId].PageLayouts, albumLayout[page.AlbumLayoutId].PageLayouts.Count));
                theArray.SetItemSet(index, layoutSet);
                index++;
            }
			return theArray;
		}

        private HncParameterArray MakeAlbumPageLayoutArray(List<PageLayout> pageLayouts, int count)
        {
            HncParameterArray theArray = new HncParameterArray(count);
            int index = 0;
            StringBuilder path = new StringBuilder();
            foreach (PageLayout pageLayout in pageLayouts)
            {
                HncParameterSet pageLayoutSet = new HncParameterSet(12498);
                path.Clear();
                // Page layout backgrounds are resolved under the album maker resource folder
                // beside the executable, like page backgrounds.
                path.AppendFormat(@"{0}\Resource\HShow\albummaker\{1}", PathManager.ExeDir, pageLayout.BackgroundImagePath);
                pageLayoutSet.SetString(28672, path.ToString());
                pageLayoutSet.SetItemArray(28673, MakeAlbumImageLayoutArray(pageLayout.ImageLayouts, pageLayout.ImageLayouts.Count));
                pageLayoutSet.SetItemArray(28674, MakeAlbumStickerLayoutArray(pageLayout.StickerLayouts, pageLayout.StickerLayouts.Count));
                theArray.SetItemSet(index, pageLayoutSet);
                index++;
            }
            return theArray;
        }

        /// <summary>
        /// The frame id key is written only for image layouts that have one. Position data is
        /// always written.
        /// </summary>
        private HncParameterArray MakeAlbumImageLayoutArray(List<ImageLayout> imageLayouts, int count)
        {
            HncParameterArray theArray = new HncParameterArray(count);
            int index = 0;
            foreach (ImageLayout imageLayout in imageLayouts)
            {
                HncParameterSet imageLayoutSet = new HncParameterSet(12494);
                imageLayoutSet.SetItemSet(28672, MakeLayoutInfoParameterSet(imageLayout.LayoutInfo));
                if (imageLayout.FrameImageId != null)
                {
                    imageLayoutSet.SetString(28673, imageLayout.FrameImageId);
                }
                theArray.SetItemSet(index, imageLayoutSet);
                index++;
            }
            return theArray;
        }

        private HncParameterArray MakeAlbumStickerLayoutArray(List<StickerLayout> stickerLayouts, int count)
        {
            // Each sticker layout contributes its position set and sticker id, in list order.
            HncParameterArray theArray = new HncParameterArray(count);
            int index = 0;
            foreach (StickerLayout stickerLayout in stickerLayouts)
            {
                HncParameterSet stickerLayoutSet = new HncParameterSet(12510);
                stickerLayoutSet.SetItemSet(28672, MakeLayoutInfoParameterSet(stickerLayout.LayoutInfo));
                stickerLayoutSet.SetString(28673, stickerLayout.StickerId);
                theArray.SetItemSet(index, stickerLayoutSet);
                index++;
            }
            return theArray;
        }

        private void MakeCatalogParameterSet(Catalog catalog)
        {
            // Stores the catalog image array on the dialog's Set.
            HncParameterSet theSet = new HncParameterSet(12502);
            theSet.SetItemArray(28672, MakeAlbumImage(catalog.Images, catalog.Images.Count));
            Set.SetItemSet(28674, theSet);
        }

        private HncParameterArray MakeAlbumImage( Dictionary<string, Hsl.AlbumMaker.Model.Image> images, int count )
        {
            // The array is sized from the count argument, and it is filled from the images
            // CatalogTransaction returns for the working album.
            HncParameterArray theArray = new HncParameterArray( count );
            int index = 0;
            foreach ( Hsl.AlbumMaker.Model.Image image in CatalogTransaction.Instance.GetImages ( AlbumId ) )
            {
                HncParameterSet set = new HncParameterSet( 12502 );
                set.SetString( 28672, image.Id );
                set.SetString( 28673, image.SourcePath );
                set.SetString( 28674, image.CopyPath );
                set.SetItemArray( 28675, MakeTagsArray( image.Tags, image.Tags.Count ) );
                theArray.SetItemSet( index, set );
                index++;
            }
            return theArray;
        }

		private HncParameterArray MakeTagsArray( List<string> tags, int count )
		{
			// Tags are stored as plain strings at consecutive indexes.
			HncParameterArray theArray = new HncParameterArray( count );
			int index = 0;
			foreach ( string tag in tags )
			{
				theArray.SetString( index, tag );
				index++;
			}
			return theArray;
		}

		/// <summary>
		/// 應用主題足跡圖示
		/// </summary>
		/// <param name="index">圖示位置</param>
		private void ApplyTypeButtonImage( int index )
		{
			// The theme button shows the strip cell at the given index.
			Button themeSelect = Find( ItemId.IDC_ThemeSelect.ToString(), true ) as Button;
			if ( themeSelect != null )
			{
				themeSelect.Image = GetTypeImage( index );
			}
		}

		/// <summary>
		/// 應用被選取的Index選項
		/// </summary>
		/// <param name="itemId">item的編號</param>
		/// <param name="index">選項位置</param>
		private void ApplyListSelectIndex( string itemId, int index )
		{
			// The list is found by its string name, and a missing list is ignored.
			List list = Find( itemId, true ) as List;
			if ( list != null )
			{
				list.SelectedIndex = index;
			}
		}

		/// <summary>
		/// 從資源中取得類型的圖片
		/// </summary>
		/// <param name="itemIndex">指定取出之類型圖片</param>
		/// <returns>對應類型圖片</returns>
		private Hnc.Controls.Image GetTypeImage( int itemIndex )
		{
			BitmapSource bitmapSource = GetTypeImageSource();
			if ( bitmapSource == null )
			{
				// If the strip is unavailable, an empty 64×48 image is returned so the button
				// still receives an image of cell size.
				return Hnc.Controls.Image.CreateNullImage( Engine, TypeItemWidth, TypeItemHeight );
			}

			//從大圖取出縮圖
			Hnc.Base.Type.Pixels targetPixels = PixelsUtil.BitmapSourceToPixels( bitmapSource, new Int32Rect( itemIndex * TypeItemWidth, 0, TypeItemWidth, TypeItemHeight ) );
			BitmapSource tmpSource = PixelsUtil.PixelsToBitmapSource( targetPixels );
			return new Hnc.Controls.Image( Engine, tmpSource );
		}

		/// <summary>
		/// 從資源從取得類型的大圖
		/// </summary>
		/// <returns>三個類型之大圖</returns>
		private BitmapSource GetTypeImageSource()
		{
			// The strip is loaded only on first use and then cached. The second null check covers
			// a load that returned nothing.
			if ( CachedThemeImage == null )
			{
				CachedThemeImage = Engine.ImageManager.GetImage( AlbumThemeImageSourcePath, ImageCategory.Normal );
			}
			if ( CachedThemeImage == null )
			{
				return null;
			}
			return CachedThemeImage.Source;
		}

		/// <summary>
		/// 繪製預覽相簿
		/// </summary>
		/// <param name="albumId"></param>
		/// <param name="layoutId"></param>
		/// <param name="pageIndex"></param>
		private void DrawPreviewAlbum( string albumId, string layoutId, int pageIndex )
		{
			Hsl.Controls.Widget.HslPreviewAlbum previewAlbum = Find( "IDC_PreviewAlbum", true ) as Hsl.Controls.Widget.HslPreviewAlbum;
			if ( previewAlbum != null )
			{
				// Registers this dialog as the page image source, sets the page and the current
				// AlbumId field, then invalidates the widget so it redraws.
				previewAlbum.DrawPreviewIntf = this;
				previewAlbum.PageIndex = pageIndex;
				previewAlbum.AlbumId = AlbumId;
				previewAlbum.InvalidateVisual();
			}
		}

		private void SetCurrentPreviewInfo()
		{
			// Without the label, the method returns before the page index is clamped.
			Label previewIndex = Find( "IDC_PreviewIndex", true ) as Label;
			if ( previewIndex == null )
			{
				return;
			}

			Album album = AlbumTransaction.Instance.GetAlbum( AlbumId );
			StringBuilder strBuild = new StringBuilder();
			// After a rebuild that removed pages, the index is stepped back one. For example,
			// index 3 with 3 pages becomes 2 and shows "3/3". A negative index becomes 0 when
			// pages exist.
			if ( CurrentPageIndex + 1 > album.Pages.Count )
			{
				CurrentPageIndex = CurrentPageIndex - 1;
            }
			if ( CurrentPageIndex < 0 && album.Pages.Count > 0 )
			{
				CurrentPageIndex = 0;
			}
			strBuild.AppendFormat( "{0}/{1}", CurrentPageIndex + 1, album.Pages.Count );
			previewIndex.Caption = strBuild.ToString();
		}

		#region IDrawPreviewAlbum 成員

		public RenderTargetBitmap GetPageImage( string albumId, int pageIndex, double width, double height )
		{
			// An index of -1 means there is no page to draw.
			if ( pageIndex == -1 )
			{
				return null;
			}

            // The widget's albumId argument is overridden by this dialog's AlbumId, so the preview
            // always shows the working album.
            albumId = AlbumId;

			HslFrame frame = HslApp.Instance.Current;
			if ( frame != null )
			{
				HslAppModule.HslUIImageManager imageMgr = frame.GetUIImageManager();
				Album album = AlbumTransaction.Instance.GetAlbum( albumId );
				AlbumLayout albumLayout = LayoutTransaction.Instance.GetAlbumLayout( album.Pages[pageIndex].AlbumLayoutId );

				DrawingVisual drawVisual = new DrawingVisual();
				using ( DrawingContext dc = drawVisual.RenderOpen() )
				{
                    // Draws the page at its layout's page size and width into a DrawingVisual,
                    // which is then rendered into a bitmap below.
                    DrawingUtil.DrawAlbumPage(dc, (int)width, new Size(albumLayout.PageWidth, albumLayout.PageHeight), album.Pages[pageIndex], LayoutTransaction.Instance.GetLayouts());
					dc.Close();
				}

				// A bitmap is produced only when the current frame exposes a UI image manager;
				// otherwise the method returns null.
				if ( imageMgr != null )
				{
					try
					{
                        RenderTargetBitmap targetBitmap = null;
                        // A nonzero width keeps the page's aspect ratio. For example, a 1280×720
                        // page at width 640 renders at 640×360. A width of 0 renders at the page's
                        // own size. Both cases use 96 dpi.
                        if (width != 0)
                        {
                            targetBitmap = new RenderTargetBitmap((int)width, (int)(albumLayout.PageHeight * (width / albumLayout.PageWidth)), 96, 96, PixelFormats.Default);
                        }
                        else
                        {
                            targetBitmap = new RenderTargetBitmap((int)albumLayout.PageWidth, (int)albumLayout.PageHeight, 96, 96, PixelFormats.Default);
                        }
						
						targetBitmap.Render( drawVisual );
						// Freezing makes the bitmap immutable, so the widget can keep and share
						// it. Any exception while rendering returns null instead of a bitmap.
						targetBitmap.Freeze();
						return targetBitmap;
					}
					catch
					{
						return null;
					}
				}
			}

			return null;
		}

		#endregion IDrawPreviewAlbum 成員
	}
}
