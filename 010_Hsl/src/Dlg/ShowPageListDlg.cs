/*
 * Lists slide titles from the parameter set and, on OK, jumps to the chosen slide by running a
 * frame action with its zero-based list index. The constructor makes the active show view the
 * dialog's owner window. OnInitDialog fills the list, binds its selection to Set, focuses it and
 * hooks the OK and Cancel buttons to OnOK and OnCancel. List positions match the title array
 * positions, which is why the selected index can be sent unchanged.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using HncParameterSetModule;

#endregion

namespace Hsl.Dlg
{
	//移动幻灯片
	class ShowPageListDlg : ParameterSetDlg
	{
		public ShowPageListDlg(Engine engine)
			:base(engine, "hshow_show_page_list_dlg.xml")
		{
			// When the frame reports an active show view, that window handle becomes the Win32
			// owner of this dialog; a zero handle leaves the owner unchanged.
			HslFrame frame = HslApp.Instance.Current;
            DialogImpl impl = GetNativeImpl() as DialogImpl;
            IntPtr ownerHandle = frame.FrameProxy.GetActiveShowView();
            if (ownerHandle != IntPtr.Zero)
            {
                WindowInteropHelper helper = new WindowInteropHelper(impl);
                helper.Owner = ownerHandle;
			}
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			InitCtrl();
			SetupBinder();
			SetFocusCtrl();
			InitCommanding();
		}

		#region override
		/// <summary>
		/// Does not use base.OnOK: the selected index is written into a fresh parameter set, passed
		/// to frame action 35073, and then the dialog closes. With nothing selected (index -1) it
		/// only closes. If the list or frame is missing it returns without closing.
		/// </summary>
		protected override void OnOK()
		{
			List list = Find("IDC_SlideTitle", true) as List;
			if (list == null) return;
            HslFrame frame = HslApp.Instance.Current;
			if (frame == null) return;

            int index = list.SelectedIndex;
			if (-1 != index)
			{
				HncParameterSet set = new HncParameterSet(534);
				set.SetUInt(16385, 8, index);
				frame.ExecuteSetAction(35073, set);
				set.Dispose();
			}

			Close();
		}

		protected override void OnCancel()
		{
			base.OnCancel();
		}
		#endregion

		#region handler
		private void MoveButton_Commanding(object sender, EventArgs e)
		{
			OnOK();
		}
		private void CancelButton_Commanding(object sender, EventArgs e)
		{
			OnCancel();
		}
		#endregion

		#region private
		private void InitCtrl()
		{
			InitSlideTitleList();
		}

		private void SetupBinder()
		{
			ISelectEditable iSelectEditable = this.Find("IDC_SlideTitle", true) as ISelectEditable;
			if (iSelectEditable != null)
			{
				Binder.BindSelect(iSelectEditable, this.Set, 8, 0);
			}
		}

		private void SetFocusCtrl()
		{
			List list = Find("IDC_SlideTitle", true) as List;
			if (list != null)
				list.Focus();
		}

		/// <summary>
		/// Fills the list from the title array in the parameter set. Empty titles are listed as blank
		/// entries, so list positions stay in step with array positions.
		/// </summary>
		private void InitSlideTitleList()
		{
			List list = Find("IDC_SlideTitle", true) as List;
			if (list == null) return;

			list.RemoveAll();

			if (!Set.ItemExist((int)ItemId.IDC_SlideTitleData))
			{
				return;
			}
			HncParameterArray pageList = Set.GetItemArray((int)ItemId.IDC_SlideTitleData);
			if (pageList == null) return;
			// Every array entry is listed, so list positions match array positions.
			for (int i = pageList.GetCount(), n = 0; n < i; ++n)
			{
				string pageTitle = pageList.GetString(n);
				if (string.IsNullOrEmpty(pageTitle))
				{
					pageTitle = string.Empty;
				}
				list.AddItem(new Hnc.Controls.Data(pageTitle, null, null));
			}
		}

		private void InitCommanding()
		{
			Button moveButton = Find("IDC_Ok", true) as Button;
			if (moveButton != null)
			{
				// Clicking either button goes through OnOK or OnCancel, so the button path and the
				// dialog's own OK and Cancel paths share one implementation.
				moveButton.Commanding += new EventHandler(MoveButton_Commanding);
			}
			Button cancelButton = Find("IDC_Cancel", true) as Button;
			if (cancelButton != null)
			{
				cancelButton.Commanding += new EventHandler(CancelButton_Commanding);
			}
		}
		#endregion

		public enum SetId
		{
			Main = 0,
		}

     
        /// <summary>
        /// Set item indices: 1 holds the array of title strings read by InitSlideTitleList, and 0
        /// shares the list control's name.
        /// </summary>
        public enum ItemId
        {
            None = -1,

            IDC_SlideTitle = 0,
            IDC_SlideTitleData = 1,

        }
	}
}
