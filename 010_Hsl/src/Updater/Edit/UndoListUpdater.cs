/*
 * Fills an UndoRedo widget in three parts. First come the entries from GetUndoRedoItems(false) in
 * reversed order. Next comes a localized current-position marker, which becomes the selection.
 * Last come the GetUndoRedoItems(true) entries in their given order. Every name is localized
 * through StringManager.
 */
using Hnc.Controls.Widgets;
using System.Collections.Generic;
namespace Hsl.Updater.Edit
{
    class UndoListUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            UndoRedo undoRedo = widget as UndoRedo;
            if (undoRedo == null)
                return;

            // The list is emptied before the frame check, so with no frame or helper the widget
            // stays empty.
            undoRedo.GetImpl().Clear();

            // undo redo data를 보여
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;

            int index = 0;

            List<string> undoItems = helper.GetUndoRedoItems(false);
            if (undoItems != null)
            {
                // List<T>.Reverse reorders the returned list in place.
                undoItems.Reverse();
                foreach (string actionName in undoItems)
                {
                    undoRedo.AddItem(HslApp.StringManager.GetString(actionName, false));
                }
                index = undoItems.Count;

                undoItems.Clear();
                undoItems = null;
            }
            else
            {
                index = 0;
            }
            undoRedo.AddItem(HslApp.StringManager.GetString("IDS_UNDOREDO_CURRENTWORKPOS", false));
            // The selected index equals the number of entries above the marker. For example, two
            // entries sit at 0 and 1, so index 2 selects the marker; with a null list the marker
            // is at 0.
            undoRedo.SelectedIndex = index;

            {
                List<string> undoItems2 = helper.GetUndoRedoItems(true);
                if (undoItems2 != null)
                {
                    foreach (string item in undoItems2)
                    {
                        undoRedo.AddItem(HslApp.StringManager.GetString(item, false));
                    }
                    undoItems2.Clear();
                    undoItems2 = null;
                }
            }
        }
    }
}
