/*
 * OnPopup returns 1 at once and never calls the base HclDlgActor popup.
 */
namespace Hcl.Actor.Tool
{
    internal class HanjaDictionaryDlgActor : HclDlgActor
    {
        protected override int OnPopup(HncParameterSetModule.HncParameterSet engineSet)
        {
            return 1;
        }
    }
}
