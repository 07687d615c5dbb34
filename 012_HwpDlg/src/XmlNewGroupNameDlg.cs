/*
 * Dialog that adds no behavior of its own; its constructor only passes the engine, a layout file
 * name and a dialog name to the base Dialog.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Manager;
using Hwp.XControl;

namespace Hwp.Dlg
{
	#region XmlNewGroupNameDlg

	internal sealed class XmlNewGroupNameDlg : XControl.Dialog
	{
		public XmlNewGroupNameDlg(Engine engine) : base(engine, "hwp_xml_new_group_name_dlg.xml", "XmlNewGroupNameDlg")
		{
		}
	}

	#endregion
}
