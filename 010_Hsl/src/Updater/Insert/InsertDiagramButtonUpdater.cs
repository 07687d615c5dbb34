/*
 * Enables the button only when the base check passes, a current frame exists, and that frame
 * reports InsertDiagram enabled.
 */
namespace Hsl.Updater.Insert
{
    class InsertDiagramButtonUpdater : HslUpdater
	{
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;

            var frm = HslApp.Instance.Current;
            if (frm == null)
                return false;

            return frm.IsEnabledAction(HslActionList.InsertDiagram, true);
        }
    }
}
