// Stand-in for the vendor office commands' SlideCommandID: the slide size set id.
namespace Hnc.Office.Cmd
{
    public enum SlideCommandID
    {
        SizeSetId = 0x7610,
    }
}
