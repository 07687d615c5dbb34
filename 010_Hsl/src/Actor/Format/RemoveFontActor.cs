namespace Hsl.Actor.Format
{
    /// <summary>
    /// 删除字体方案
    /// </summary>
    class RemoveFontActor : ApplyFontAgreePageActor
    {

    }

}
