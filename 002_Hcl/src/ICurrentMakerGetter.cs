using HclAppModule;

namespace Hcl
{
    /// <summary>
    /// Given by the host: the marker of the document the user works on.
    /// </summary>
    public interface ICurrentMakerGetter
    {
        HclMarker GetCurrentMarker();
    }
}
