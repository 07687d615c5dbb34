/*
 * Gives the frame access to its side panes through the frame window's WorkspaceManager.
 * GetIDString turns each numeric IDW id into the string id that Manager.Find expects, and
 * GetWorkspaceItem turns that into a WorkspaceItem or null. The public methods then update, show,
 * hide or query that item. When it is missing they do nothing, or return false or an empty list.
 * The animation methods also need the item to be an AnimationWS and forward to it.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls.AttrType;
using PT = Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hsl.Dlg;
using HslAppModule;

namespace Hsl
{
    public class HslWorkspace : IHslWorkspaceSite, IDisposable
    {
        /// <summary>
        /// These are the only ids GetIDString knows, and any other id finds no item. A new pane
        /// needs both a constant here and a case in GetIDString.
        /// </summary>
        private const int IDW_Animation = 53258;
        private const int IDW_ThemeLayout = 53259;
        private const int IDW_Transition = 53260;
        private const int IDW_ObjectSelection = 53277;
        private const int IDW_Communicator = 53278;
        private const int IDW_UserCatalog = 53280;
        private const int IDW_Translate = 53281;
        private const int IDW_PlugIn = 53282;
        private const int IDW_Memo = 53283;

        private bool disposed;

        #region UI Property
        /// <summary>
        /// Set only by the constructor and cleared by Dispose.
        /// </summary>
        private HslFrame FrameUI { get;  set; }

        public WorkspaceManager Manager { get; set; }

        #endregion UI Property

        #region constructor
        //--------------------------------------------------------------------------------
        // Name         : HslWorkspace constructor
        // Parameter    : HslFrame frame
        //--------------------------------------------------------------------------------
        public HslWorkspace(HslFrame frame)
        {
            // The frame and its FrameWindow must be non-null here, since the workspace manager is
            // read at once.
            FrameUI = frame;
            Manager = FrameUI.FrameWindow.WorkspaceManager;
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposed) return;

            // Only the references are cleared and nothing is called on the manager. Any later
            // lookup through the null Manager throws.
            if (disposing)
            {
                Manager = null;
                FrameUI = null;
            }

            disposed = true;
        }
        #endregion

        #region Action Function
        //--------------------------------------------------------------------------------
        // Name         : WorkspaceItem Update
        //--------------------------------------------------------------------------------
        public void Update(int id, bool bViewUpdate)
        {
            // Panes that are not visible are skipped. A visible pane gets a full UpdateType.All
            // refresh.
            if (IsVisible(id))
            {
                WorkspaceItem item = GetWorkspaceItem(id);
                if (item != null)
                {
                    item.Update((int)PT.UpdateType.All);
                }
            }
        }

        //--------------------------------------------------------------------------------
        // Name         : WorkspaceItem Update
        //--------------------------------------------------------------------------------
        public void UpdateAll(bool bViewUpdate)
        {
            // The refresh goes through HslApp.Framework rather than through a single pane.
            HslApp.Framework.Update((int)PT.UpdateType.All, false);
        }

        /// <summary>
        /// Both the object selection pane and the animation pane receive VisualObjectSelect, each
        /// only if found. Unlike Update, no visibility check is made.
        /// </summary>
        public void UpdateChangeShapeSelection()
        {
            // 지정된 워크스페이스에SELECT_SHAPE 메시지를 보냄
            WorkspaceItem animationWSItem = GetWorkspaceItem(IDW_ObjectSelection);
            if (animationWSItem != null)
            {
                animationWSItem.Update((int)PT.UpdateType.VisualObjectSelect);
            }

            WorkspaceItem objectSelectionWSItem = GetWorkspaceItem(IDW_Animation);
            if (objectSelectionWSItem != null)
            {
                objectSelectionWSItem.Update((int)PT.UpdateType.VisualObjectSelect);
            }
        }

        /// <summary>
        /// Refreshes the animation pane fully whether or not it is visible.
        /// </summary>
        public void UpdateAnimationWorkspace()
        {
            WorkspaceItem animationWSItem = GetWorkspaceItem(IDW_Animation);
            if (animationWSItem != null)
            {
                animationWSItem.Update((int)PT.UpdateType.All);
            }
        }

        public void NotifyTranslateProgressChanged()
        {
            // The translate pane receives only the Translate update kind.
            WorkspaceItem translateWSItem = GetWorkspaceItem(IDW_Translate);
            if (translateWSItem != null)
            {
                translateWSItem.Update((int)PT.UpdateType.Translate);
            }
        }
        #endregion Action Function

        public void Show(int id, bool isShow)
        {
            WorkspaceItem item = GetWorkspaceItem(id);
            if (item != null)
            {
                // A false isShow collapses the pane, so it takes no layout space, rather than
                // merely hiding it.
                if (isShow == true)
                {
                    item.VisibilityStatus = Visibility.Visible;
                }
                else
                {
                    item.VisibilityStatus = Visibility.Collapsed;
                }
            }
        }

        public bool IsVisible(int id)
        {
            // An invalid manager means no pane counts as visible, and no lookup is attempted.
            if (Manager.IsValid == false)
                return false;

            WorkspaceItem item = GetWorkspaceItem(id);
            if (item != null)
            {
                // Visibility.Hidden counts as not visible, the same as Collapsed.
                if (item.VisibilityStatus != Visibility.Visible)
                    return false;
                return true;
            }

            return false;
        }
        #region Animation WorkSpace
        public List<KeyValuePair<int, int>> GetSelectIndex()
        {
            // Callers get this empty list rather than null when no animation pane exists.
            // Otherwise the pane's own list is returned.
            List<KeyValuePair<int, int>> selectItems = new List<KeyValuePair<int, int>>();

            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    return ws.GetSelectIndex();
                }
            }
            return selectItems;
        }

        public void SetSelectIndex(List<KeyValuePair<int, int>> selectItems)
        {
            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    ws.SetSelectIndex(selectItems);
                }
            }
        }

        /// <summary>
        /// The index list is passed to the animation pane unchanged.
        /// </summary>
        public void AddSelectItem(List<int> indexs)
        {
            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    ws.AddSelectItem(indexs);
                }
            }
        }

        public void AddDirectSelectItem(int index)
        {
            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    ws.AddDirectSelectItem(index);
                }
            }
        }

        /// <summary>
        /// The played time in milliseconds is passed to the pane unchanged.
        /// </summary>
        public void OnAnimationProgress(int nPlayedMsec)
        {
            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    ws.OnAnimationProgress(nPlayedMsec);
                }
            }
        }

        public void OnStartAnimationProgress(int index)
        {
            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    ws.OnStartAnimationProgress(index);
                }
            }
        }

        /// <summary>
        /// Also false when the pane is missing, so callers cannot tell that case from the pane
        /// returning false.
        /// </summary>
        public bool OnEndAnimationProgress()
        {
            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    return ws.OnEndAnimationProgress();
                }
            }
            return false;
        }

        /// <summary>
        /// Moves keyboard focus to the timeline list of the animation pane, if it exists.
        /// </summary>
        public void SetFocus(int id)
        {
            WorkspaceItem item = GetWorkspaceItem(IDW_Animation);
            if (item != null)
            {
                AnimationWS ws = item as AnimationWS;
                if (ws != null)
                {
                    ws.SetFocusTimelineList();
                }
            }
        }

        #endregion Animation WorkSpace




        /// <summary>
        /// Unknown ids map to the empty string, which GetWorkspaceItem treats as not found.
        /// </summary>
        private string GetIDString(int id)
        {
            switch (id)
            {
                case IDW_Transition: return "IDC_Transition";
                case IDW_Animation: return "IDC_Animation";
                case IDW_ThemeLayout: return "IDC_ThemeLayout";
                case IDW_ObjectSelection: return "IDC_ObjectSelection";
                case IDW_Communicator: return "IDC_Communicator";
                case IDW_UserCatalog: return "IDC_UserCatalog";
                case IDW_Translate: return "IDC_Translate";
                case IDW_PlugIn: return "IDC_PlugIn";
                case IDW_Memo: return "IDC_Memo";
            }

            return "";
        }

        private WorkspaceItem GetWorkspaceItem(int id)
        {
            string strID = GetIDString(id);
            if (string.IsNullOrEmpty(strID))
                return null;

            // The as cast also gives null when Find returns an object that is not a WorkspaceItem.
            return Manager.Find(strID, false) as WorkspaceItem;
        }

    } // End of class HslWorkspace
} // End of namespace Hsl
