using HclAppModule;

namespace Hcl.Actor
{
    /// <summary>
    /// An actor that works on one document, named by the marker the marker setter hands it.
    /// </summary>
    public interface IHclActor
    {
        HclMarker Marker { get; set; }
    }
}
