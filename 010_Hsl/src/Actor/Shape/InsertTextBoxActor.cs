/*
 * Adds nothing to HslActor, so every behavior here is inherited.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class InsertTextBoxActor : HslActor
    {
        public InsertTextBoxActor()
        {
        }
    }
}
