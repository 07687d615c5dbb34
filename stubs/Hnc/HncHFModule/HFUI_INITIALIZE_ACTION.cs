// Stand-in for the native module HncHFModule: the HFUI_INITIALIZE_ACTION ids the engine exchanges as ints.
namespace HncHFModule
{
    public static class HFUI_INITIALIZE_ACTION
    {
        public const int HF_INIT_SET_FOOTER = 1;
    }
}
