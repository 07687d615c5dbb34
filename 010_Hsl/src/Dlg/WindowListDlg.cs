/*
 * Builds the list of open documents for the window-list dialog and activates the one the user
 * picks. GetWindowList walks the frame manager's sorted frames, matches each to an application
 * frame, and keys it by document path or, when the path is empty, by title. OnOK turns the
 * selected item back into that key and activates the frames that match it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Dlg
{
    public class WindowListDlg : Hnc.Office.Dlg.CommonWindowListDlg
    {
        /// <summary>
        /// The base dialog receives the engine and the layout file name; nothing else is set up
        /// here.
        /// </summary>
        public WindowListDlg(Engine engine)
            : base(engine, "common_windowlist_dlg.xml")
        {
            
        }

        override protected WindowList GetWindowList()
        {
            WindowList ret = new WindowList(Engine);

            ret.Clear();

	        List<FrameWindow> frames = HslApp.FrameManager.GetSortedFrames();

            //iFrames.Count is not equal with iFrames.Distinct().Count(), so we should use Dictionary instead of List
            Dictionary<string, FrameWindow> dicFrameWnd = new Dictionary<string, FrameWindow>();

	        HslFrame hslFrame = null;

	        foreach (FrameWindow iFrame in frames)
	        {
		        int frameCount = HslApp.Instance.GetFrameCount();

		        // For each sorted frame, every application frame is scanned to find the ones
		        // wrapping that window, so entries reach the dictionary in the frame manager's
		        // sorted order.
		        for (int i = 0; i < frameCount; ++i)
		        {
			        hslFrame = HslApp.Instance.GetAt(i);

			        if(hslFrame.FrameWindow.Equals(iFrame))
			        {
				        // A saved document is keyed by its path and an unsaved one by its title,
				        // so two unsaved documents with the same title collapse into one entry.
				        string key = !string.IsNullOrEmpty(hslFrame.GetDocumentPath())? hslFrame.GetDocumentPath() : hslFrame.GetDocumentTitle();

				        // Only the first frame with a given path or title is added.
				        if (!dicFrameWnd.ContainsKey(key))
				        {
					        dicFrameWnd.Add(key, iFrame);
				        }
			        }
		        }
	        }

	        ret.SetWindowList(dicFrameWnd, false);
	
	        return ret;
        }

        override protected void OnOK()
        {
            base.OnOK();

            // Keeps the index inside both the list control and the window list's children, so no
            // selection (-1) does nothing.
            if (list.SelectedIndex >= 0 && list.SelectedIndex < windowList.Children.Count)
            {
                WindowListItem item = windowList.Children[list.SelectedIndex];

                string key = !string.IsNullOrEmpty(item.Id)? item.Id : item.Caption;

                // The tree marker is cut out so the key matches a path or title again, e.g. "
                // ┗Doc1" becomes "Doc1".
                int pos = key.IndexOf("  ┗");
                if (-1 < pos)
                {
                    key = key.Remove(pos, "  ┗".Length);
                }

                string windowKey = key;

                HslFrame hslFrame = null;

                for (int frameCount = 0; frameCount < HslApp.Instance.GetFrameCount(); ++frameCount)
                {
                    hslFrame = HslApp.Instance.GetAt(frameCount);

                    // Every frame whose path or title equals the key is activated in turn, not
                    // only the first one.
                    if ((hslFrame.GetDocumentPath() == windowKey)  ||
                        (hslFrame.GetDocumentTitle() == windowKey))
                    {
                        hslFrame.FrameWindow.ActivateFrame();
                    }
                }
            }
        }
    }
}
