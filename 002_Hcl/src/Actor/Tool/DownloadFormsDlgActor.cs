/*
 * Dialog actor whose only change is a parameter set converter that copies one dialog item into the
 * engine set.
 */
namespace Hcl.Actor.Tool
{
    using HncParameterSetModule;
    using HclDialog = Hcl.Dialog;
    using Hnc.Office.Dlg;

    internal class DownloadFormsDlgActor : HclDlgActor
    {
        #region Overridden Methods.

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter c = new ParameterSetConverter(0, this.SetId);

            // Dialog item 0 goes to engine item 40961, in the dialog-to-engine direction only.
            c.Add(0,
                    1,
                    40961,
                    1,
                    false,                    
                    Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            return c;
        }

        #endregion
    }
}
