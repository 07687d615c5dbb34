/*
 * Asks for the web page title: when the dialog opens, a single text edit is bound to set item 0,
 * which DlgSet also names PageTitle.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hsl.Dlg
{
	internal class SaveHtmlTitleDlg : ParameterSetDlg
	{
		public enum ItemId
		{
			None = -1,
			IDC_Title,
		};

		public enum SetId { Main };

		/// <summary>
		/// The names the save-as-web actor gives the items of this dialog's set.
		/// </summary>
		public enum DlgSet
		{
			PageTitle = ItemId.IDC_Title,
		};
		
		public SaveHtmlTitleDlg(Engine engine)
			: base(engine, "hshow_save_web_name_setting_dlg.xml")
		{
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			SetupBinder();
		}

		private void SetupBinder()
		{
			ITextEditable smTitle = this.Find("IDC_Title", true) as ITextEditable;
			if (smTitle != null)
				Binder.BindEdit(smTitle, Set, (int)ItemId.IDC_Title);
		}
	}

}
