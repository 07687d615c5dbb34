// Stand-in for the vendor office framework's NetType: the engine-side item type of a converter link.
namespace Hnc.Office.Dlg
{
    public enum NetType
    {
    }
}
