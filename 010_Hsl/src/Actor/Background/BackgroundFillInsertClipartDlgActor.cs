/*
 * Reuses the clipart dialog actor unchanged, adding no members of its own.
 */
using Hsl.Actor.Insert;

namespace Hsl.Actor.Background
{
    internal class BackgroundFillInsertClipartDlgActor : InsertClipartDlgActor
    {
    }
}
