/*
 * Builds and refreshes the user catalog panel, a Linear of Expanders with one per catalog group,
 * each holding a List of thumbnail items. OnUpdate rebuilds everything through RearrangeControl
 * when the panel is empty or the UI helper asks for a reload for this widget's hash code.
 * Otherwise it only replaces owner-drawn images that the frame says need resetting. The widget's
 * hash code keys the helper's per-widget catalog state. ImageWidth and ImageHeight are reassigned
 * for each group before its images are created. Image files loaded for image-type groups are
 * cached until Dispose.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using Hnc.Controls.Manager;

using HslAppModule;


namespace Hsl.Updater.UserCatalog
{
    class UserCatalogListUpdater : HslListOwnerDrawUpdater, IDisposable
    {
        /// <summary>
        /// Cast from the int returned by GetUserCatalogThumbType, so 0 is Owner, 1 Icon and 2
        /// ImageType. Icon groups use 30x30 images and the other types 58x58. ImageType items take
        /// their pictures from files instead of owner drawing.
        /// </summary>
        private enum Thumb_Type
        {
            Owner,
            Icon,
            ImageType,
        };
        /// <summary>
        /// Column count given to every group list.
        /// </summary>
        private const int m_ColCount = 5;
        bool disposed;
        /// <summary>
        /// File images keyed by full path. Each image gets one RefCount increment when it is added
        /// and is disposed in Dispose.
        /// </summary>
        Dictionary<string, Image> cachedImages = new Dictionary<string, Image>();

        /// <summary>
        /// 58x58 is the default thumbnail size until a group's type says otherwise.
        /// </summary>
        public UserCatalogListUpdater()
        {
            ImageWidth = 58;
            ImageHeight = 58;
        }

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// disposing is true only when called from Dispose(), and no finalizer is declared, so the
		/// cache is released only by an explicit Dispose. The disposed flag makes repeat calls
		/// no-ops. Because cachedImages is nulled, GetImage must not run after disposal.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposed) return;

			if (disposing)
			{
				if (cachedImages != null)
				{
					foreach (KeyValuePair<string, Image> pair in cachedImages)
					{
						pair.Value.Dispose();
					}
					cachedImages.Clear();
					cachedImages = null;
				}
			}

			disposed = true;
		}

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null) return;
            Linear linear = widget as Linear;
            if (linear == null) return;

            // Clears the selection in every group list first. The cast assumes each child of the
            // Linear is an Expander, as RearrangeControl builds it, and throws
            // InvalidCastException otherwise.
            foreach (Widget makerWidget in linear.Children)
            {
                Expander expander = (Expander)makerWidget;
                List list = expander.Child as List;
                if (list != null)
                {
                    list.SelectedIndex = -1;
                }
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return;

            bool isCreate = false;

            // A full rebuild happens for an empty panel or when the helper flags this widget's
            // hash code. ReloadUserCatalogComplete is then called with the same hash code after
            // rebuilding.
            if ((linear.Count == 0) ||
                helper.IsReloadUserCatalog(widget.GetHashCode()))
            {
                isCreate = true;
            }
            
            if (isCreate)
            {
                RearrangeControl(linear, widget.GetHashCode());
                helper.ReloadUserCatalogComplete(widget.GetHashCode());
            }
            else
            {
                // count is the group index, matching the i that RearrangeControl passes to
                // GetUserCatalogThumbType, so both paths size a group the same way.
                int count = 0;
                foreach (Widget makerWidget in linear.Children)
                {
                    Expander expander = (Expander)makerWidget;
                    
                    Thumb_Type viewType = (Thumb_Type)helper.GetUserCatalogThumbType(count, widget.GetHashCode());
                    if (viewType == Thumb_Type.Icon)
                    {
                        ImageWidth = 30;
                        ImageHeight = 30;
                    }
                    else
                    {
                        ImageWidth = 58;
                        ImageHeight = 58;
                    }

                    List list = expander.Child as List;
                    if (list != null)
                    {
                        int idx = 0;
                        foreach (Data data in list.ItemsSource)
                        {
                            // File-based items keep their images, but idx still advances so later
                            // item indices stay aligned with list positions.
                            if (viewType == Thumb_Type.ImageType)
                            {
                                idx++;
                                continue;
                            }

                            // IsResetOwnerDraw decides per item, given the action, group, item
                            // index and current size, whether the image is replaced. A replaced
                            // item gets a fresh empty image, new drawing info and an
                            // Image_RequestSource subscription, exactly as in RearrangeControl.
                            if (frame.IsResetOwnerDraw(ActionId, count, idx, ImageWidth, ImageHeight))
                            {
                                data.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                                data.Image.Tag = new HslOwnerDrawUpdater.HslOwnerDrawingInfo(count, data, widget.GetHashCode(), widget);
                                data.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);
                            }

                            idx++;
                        }
                    }
                    count++;
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the panel from the workspace manager's user catalog. The Linear is cleared
        /// before any check, so a missing frame, helper, workspace site, proxy or manager leaves
        /// the panel empty.
        /// </summary>
        private void RearrangeControl(Linear linear, int hashCode)
        {
            linear.Clear();

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return;
            HslWorkspace workspaceSite = frame.WorkspaceSite;
            if (null == workspaceSite)
                return;

            if (null == frame.FrameProxy)
                return;
            HslWorkspaceManager wsManager = frame.FrameProxy.GetWorkspaceManager();
            if (null == wsManager)
                    return;

            HslWSUserCatalog userCatalog = new HslWSUserCatalog(wsManager.GetUserCatalog(), hashCode);
            uint nGroupCount = userCatalog.GetUserCatalogGroupCount(false);
            // If GetUserCatalogGroupCount(false) reports no groups, the count from
            // GetUserCatalogGroupCount(true) is used instead.
            if (0 == nGroupCount)
            {
                nGroupCount = userCatalog.GetUserCatalogGroupCount(true);
            }
            
            for (uint i = 0; i < nGroupCount; i++)
            {
                Expander expander = new Expander(HslApp.ControlEngine);
                expander.Caption = userCatalog.GetUserCatalogGroupName(i);
                List list = new List(HslApp.ControlEngine, null);
                // Only the first group's list gets the IDC_UserCatalog id and the context-menu
                // handler. The other lists use their group index as the id string, for example "2"
                // for the third group.
                if (i == 0)
                {
                    list.Id = "IDC_UserCatalog";
                    list.ExecuteContextMenu += new EventHandler(UserCatalog_ExecuteContextMenu);
                }
                else
                {
                    list.Id = i.ToString();
                }
                list.CommandRef = HslApp.CommandManager.GetCommand("UserCatalogList");
                list.ColCount = m_ColCount;
                list.ContainerType = ContainerType.UserCatalogList;
                list.Width = -2; // Unlimited
                // The size chosen here stays in ImageWidth and ImageHeight for every item of this
                // group, and for the next group until it is reassigned.
                Thumb_Type viewType = (Thumb_Type)helper.GetUserCatalogThumbType((int)i, hashCode);
                if (viewType == Thumb_Type.Icon)
                {
                    list.Style = ListItemStyle.General;
                    ImageWidth = 30;
                    ImageHeight = 30;
                }
                else
                {
                    list.Style = ListItemStyle.General;
                    ImageWidth = 58;
                    ImageHeight = 58;
                }

                for (uint j = 0; j < userCatalog.GetUserCatalogItemCount(i); j++)
                {
                    Data dataItem = new Data(null, null, null);
                    dataItem.Caption = userCatalog.GetUserCatalogItemName(i, j);
                    if (viewType == Thumb_Type.ImageType)
                    {
                        // Files are numbered from the group's start image number. With a start of
                        // 10, item j = 3 loads ws_usercatalog_13.png from ShapeCatalog\image under
                        // the shared data directory.
                        string fileName = string.Format("{0}\\ShapeCatalog\\image\\ws_usercatalog_" + Convert.ToString(userCatalog.GetUserCatalogStartImageNo(i) + j) + ".png", Hnc.Controls.Manager.PathManager.SharedDataDir);
                        
                        Image image = GetImage(fileName);
                        // A missing or unreadable file falls back to an empty image of the current
                        // size.
                        if (image == null)
                        {
                            dataItem.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                        }
                        else
                        {
                            dataItem.Image = image;
                        }

                    } else 
                    {
                        dataItem.Image = Image.CreateNullImage(HslApp.ControlEngine, ImageWidth, ImageHeight);
                    }
                    // Every item, file-based or not, gets drawing info tagged with its group index
                    // and the RequestSource subscription.
                    dataItem.Image.Tag = new HslOwnerDrawUpdater.HslOwnerDrawingInfo((int)i, dataItem, hashCode, linear );
                    dataItem.Image.RequestSource += new System.Windows.RoutedEventHandler(Image_RequestSource);
                    list.AddItem(dataItem);
                }

                // An empty group is always collapsed. Otherwise the stored open status decides,
                // and any non-zero value expands it.
                if (0 < list.ItemsCount)
                {
                    expander.IsExpand = userCatalog.GetUserCatalogOpenStatus(i) == 0 ? false : true;
                }
                else
                {
                    expander.IsExpand = false;
                }
                expander.Child = list;
                linear.Add(expander);
            }
        }

        void UserCatalog_ExecuteContextMenu(object sender, EventArgs eventArgs)
        {
            Widget signalCallerState = sender as Widget;
            HslApp.ContextMenuManager.Open("IDC_UserCatalogMenu", signalCallerState, signalCallerState, true);
        }

        protected override void OnInitList(List list)
        {
            if (list == null) return;

            list.SelectedIndex = -1;
        }

        /// <summary>
        /// Parses the list id as the group number and returns that group's item count, or 0 without
        /// a frame or helper.
        /// </summary>
        protected override int OnGetItemCount(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return 0;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return 0;

            return helper.GetUserCatalogCount(Convert.ToInt32(id), 0);
        }

        protected override int OnGetGroupIndex(string id)
        {
            return 0;
        }

        /// <summary>
        /// Returns 1 whenever a frame and helper exist and -1 otherwise; the id plays no part.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return -1;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return -1;
            return 1;
        }

        /// <summary>
        /// Returns the cached image for a path, or loads it through the image manager and caches it
        /// with its RefCount raised by one. A failed load returns null and is not cached, so the
        /// next call tries the file again.
        /// </summary>
        private Image GetImage(string fileName)
        {
            Image image = null;
            // 파일을 읽기위해 락을 Duration이 걸려 캐시를 사용합니다.
            if (cachedImages.TryGetValue(fileName, out image))
                return image;

            image = HslApp.ImageManager.GetFullPathImage(fileName);
            if (image != null)
            {
                ++image.RefCount;
                cachedImages.Add(fileName, image);
            }
            return image;

        }

    };
    class RemoveUsertCatalogItemUpdater : HslUpdater
    {
    }
    class RenameUsertCatalogItemUpdater : HslUpdater
    {
    }
    class AddUsertCatalogItemUpdater : HslUpdater
    {
    }

    class InsertUsertCatalogUpdater : HslUpdater
    {
    }
    class SaveUsertCatalogUpdater : HslUpdater
    {
    }
    class StoreUsertCatalogUpdater : HslUpdater
    {
    }
    class InitUsertCatalogUpdater : HslUpdater
    {
    }
    class LoadUsertCatalogUpdater : HslUpdater
    {
    }
    class ManageUsertCatalogUpdater : HslUpdater
    {
        /// <summary>
        /// Same layout-based enable rule as the translate commands: the base check, a loaded frame
        /// with a layout manager, and one of six layout types.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;
            HslFrame frame = HslApp.Instance.Current;

            if (frame == null)
            {
                return false;
            }

            if (frame.IsLoaded == false)
                return false;

            if (frame.LayoutManager == null)
                return false;

            switch (frame.LayoutManager.GetActiveLayoutType())
            {
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT: break;
                case (int)HslDefine.HslLayoutType.TYPE_WORKSPACE: break;
                case (int)HslDefine.HslLayoutType.TYPE_TAB:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_BROWSE:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_1EDIT:
                case (int)HslDefine.HslLayoutType.TYPE_DOC_EDIT_MACROEDIT:
                    break;
                default: return false;
            }
            return true;
        }
    };
}
