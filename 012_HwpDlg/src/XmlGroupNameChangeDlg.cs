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
	#region XmlGroupNameChangeDlg

	internal sealed class XmlGroupNameChangeDlg : XControl.Dialog
	{
		public XmlGroupNameChangeDlg(Engine engine) : base(engine, "hwp_xml_group_name_change_dlg.xml", "XmlGroupNameChangeDlg")
		{
		}
	}

	#endregion
}
