/*
 * Dialog that passes its layout file and name to the base Dialog and, when the group-name tree
 * control is initialized, gives it a one-entry data source.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Manager;
using Hwp.XControl;

namespace Hwp.Dlg
{
	#region XmlTemplateDlg

	internal sealed class XmlTemplateDlg : XControl.Dialog
	{
		public XmlTemplateDlg(Engine engine) : base(engine, "hwp_xml_template_dlg.xml", "XmlTemplateDlg")
		{
		}

		protected override void OnInitControl(View view)
		{
			// Only this id is handled; any other view, or a view with this id that is not an
			// XTreeView, is left unchanged here.
			if (view.Id == "IDC_XML_GROUPNAME")
			{
				XTreeView tree = view as XTreeView;
				if (tree != null)
				{
					DataSource ds = new DataSource(this.Engine);
					// The single entry has empty text and the group tree image, so the tree gets
					// one unlabeled node.
					ds.Add(new Data("", this.Engine.ImageManager.GetImage("xmlgrouptree.png", ImageCategory.Etc), null));
					tree.DataSource = ds;
				}
			}
		}
	}

	#endregion
}
