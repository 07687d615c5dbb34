// Stand-in for the native engine module's FrameParamID.
namespace HslAppModule
{
    public static class FrameParamID
    {
        public const int FRMID_COM_SHAPEANIMATION_PROPERTY = 1;
    }
}
