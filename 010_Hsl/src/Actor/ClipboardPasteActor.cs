/*
 * Adds no members, so HslFrameActor supplies all its behavior.
 */
namespace Hsl.Actor
{
    using Hsl;

    internal class ClipboardPasteActor : HslFrameActor
    {
    }
}
