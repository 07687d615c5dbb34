// Stand-in for the native engine wrapper's HwpViewProxy (a handle the engine hands out; no caller reads a member).
namespace HwpEngineWrapper
{
    public class HwpViewProxy
    {
    }
}
