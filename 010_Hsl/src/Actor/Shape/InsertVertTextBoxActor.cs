/*
 * Declares an HslActor subclass with no members of its own.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class InsertVertTextBoxActor : HslActor
    {
        public InsertVertTextBoxActor()
        {
        }
    }
}
