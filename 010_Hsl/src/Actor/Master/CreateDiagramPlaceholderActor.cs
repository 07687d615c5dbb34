/*
 * Placeholder creation actor whose constructor only sets RealActionID to 34138.
 */
using Hnc.Controls;

namespace Hsl.Actor.Master
{
    internal class CreateDiagramPlaceholderActor : CreatePlaceholderActor
    {
        public CreateDiagramPlaceholderActor()
        {
            RealActionID = 34138;
        }
    }
}
