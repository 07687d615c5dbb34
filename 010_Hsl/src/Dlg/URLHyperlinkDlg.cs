#region

using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using HncParameterSetModule;

#endregion

namespace Hsl.Dlg
{
	//超链接到网页
	sealed class URLHyperlinkDlg : ParameterSetDlg
	{
		public URLHyperlinkDlg(Engine engine)
			: base(engine, "hshow_url_hyperlink_dlg.xml")
		{
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			Edit urlEdit = (Edit)Find("IDC_Url", true);
			if (urlEdit == null) return;

			Binder.BindEdit(urlEdit, Set, 0, false);
			urlEdit.TextChanged += new TextChangedEventHandler(urlEdit_TextChanged);
			urlEdit.Focus();

			// Sets the OK state for the starting text as well, so an empty starting address leaves
			// OK disabled from the outset.
			EnableCtrl(urlEdit);
		}

		#region override
		protected override void OnOK()
		{
			base.OnOK();
		}
		#endregion

		#region handler
		void urlEdit_TextChanged(object sender, TextChangedEventArgs e)
		{
			Edit urlEdit = (Edit)Find("IDC_Url", true);
			if (urlEdit == null) return;

			EnableCtrl(urlEdit);

			OnChangeWeb(urlEdit);
		}
		#endregion

		#region private
		private void EnableCtrl(Edit urlEdit)
		{
			bool flag = true;
			if (string.IsNullOrEmpty(urlEdit.Text))
			{
				flag = false;
			}

			DialogButton okBtn = (DialogButton)Find("IDC_Ok", true);
			if (okBtn != null)
			{
				okBtn.IsEnabled = flag;
			}
		}

		private void OnChangeWeb(Edit urlEdit)
		{
			ITextable textableCtrl = urlEdit as ITextable;
			if (textableCtrl == null) return;

			if (textableCtrl.Text.Length == 4)
			{
				string str = textableCtrl.Text.Substring(0, 4);
				str = str.ToLower();
				if (str.CompareTo("www.") == 0)
				{
					System.Text.StringBuilder sItemText = new System.Text.StringBuilder();
					sItemText.AppendFormat("{0}{1}", "http://", textableCtrl.Text);
					textableCtrl.Text = sItemText.ToString();
					urlEdit.Select(textableCtrl.Text.Length, 0);
				}
			}
		}
		#endregion

		public enum SetId
		{
			Main = 0,
		}

		public enum ItemId
		{
			None = -1,

			IDC_Url = 0,
			TargetText = IDC_Url,
		}
	}
}
