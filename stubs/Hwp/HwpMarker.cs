// Stand-in for the native engine wrapper's HwpMarker (a handle the engine hands out; no caller reads a member).
namespace HwpEngineWrapper
{
    public class HwpMarker
    {
    }
}
