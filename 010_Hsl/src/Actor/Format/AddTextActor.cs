/*
 * Declares a text actor that takes all of its behavior from HslActor.
 */
namespace Hsl.Actor.Format
{
    #region 增加文字

    class AddTextActor : HslActor
    {
    }

    #endregion
}
