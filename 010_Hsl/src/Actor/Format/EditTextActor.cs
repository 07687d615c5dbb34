/*
 * Declares an actor that adds no behavior of its own to HslActor.
 */
using Hsl.Define;

namespace Hsl.Actor.Format
{
    #region 编辑艺术字文字
    class EditTextActor : HslActor
    {
    }
    #endregion
}
