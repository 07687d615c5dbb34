namespace Hcl.Actor.Tool
{
    /// <summary>
    /// Returns 1 without building any dialog.
    /// </summary>
    internal class HanjaDictionaryDlgActor : HclDlgActor
    {
        protected override int OnPopup(TalretecParameterSetModule.TalretecParameterSet engineSet)
        {
            return 1;
        }
    }
}
