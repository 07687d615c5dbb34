/*
 * On execute, passes the key "IDS_SlideThemeDesign" to the internal add-in download call and
 * returns its result; the set is not used.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Office.Util;
    using Hsl;

    internal class SlideThemeDesignButtonAddinActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            return InternalAddin.HncDownloadInternalAddin("IDS_SlideThemeDesign");
        }
    }
}
