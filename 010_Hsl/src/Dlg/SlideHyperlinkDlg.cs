/*
 * Lets the user pick a slide as a hyperlink target. The list shows each slide of the current
 * frame, and OK stores the chosen slide's GUID as a string in item 0 of Set.
 */
#region

using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Microsoft.Win32;

#endregion

namespace Hsl.Dlg
{
	//链接到幻灯片页面
	class SlideHyperlinkDlg : ParameterSetDlg
	{
		public SlideHyperlinkDlg(Engine engine)
			: base(engine, "hshow_slide_hyperlink_dlg.xml")
		{

		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			List list = (List)Find("IDC_SlideTitle", true);
			if (list == null) return;

            HslFrame frame = HslApp.Instance.Current;
			if (frame == null) return;

            int slideCount = frame.GetSlidePageCount();
            // Entries are numbered from 1; for example, slide index 0 titled Intro shows as "1.
            // Intro". List index n still maps to slide n, which OnOK relies on when it asks for
            // the GUID.
            for (int n = 0; n < slideCount; ++n)
			{
                string pageName = frame.GetSlidePageTitle(n, false);
                System.Text.StringBuilder sItemText = new System.Text.StringBuilder();
				sItemText.AppendFormat("{0}. {1}", n + 1, pageName);
				list.AddItem(new Hnc.Controls.Data(sItemText.ToString(), null, null));
			}

			if (Set.ItemExist(0))
			{
				string hrefTarget = Set.GetString(0);
				frame.GetSlidePageIndex(hrefTarget);
			}
		}

		#region override
		/// <summary>
		/// If the list or frame is missing, the dialog closes through base.OnOK without writing
		/// Set. An empty selection shows the IDS_NoSelectSlidePage message and keeps the dialog
		/// open.
		/// </summary>
		protected override void OnOK()
		{
			List list = (List)Find("IDC_SlideTitle", true);
			if (list == null) { base.OnOK();  return; }

            HslFrame frame = HslApp.Instance.Current;
			if (frame == null) { base.OnOK(); return; }

			if (list.SelectedIndex == -1)
			{
				Engine.Framework.InfoMessageUsingKey("IDS_NoSelectSlidePage", "");
				return;
			}

            string guid = frame.GetSlidePageGUID(list.SelectedIndex);
			Set.SetString(0, guid);

			base.OnOK();
		}
		#endregion

		public enum SetId
		{
			Main = 0,
		}

		public enum ItemId
		{
			None = -1,

			IDC_SlideTitle = 0,
		}
	}
}
