// Stand-in for the vendor framework's NumberType (number kind a spin binds to).
namespace Hnc.Controls
{
    public enum NumberType
    {
        TypeUint8,
        TypeInt32,
        TypeUint32,
    }
}
