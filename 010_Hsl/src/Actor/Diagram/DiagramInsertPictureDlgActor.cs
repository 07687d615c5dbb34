/*
 * Reuses the insert-picture dialog behaviour unchanged for diagram commands.
 */
using Hnc.Controls;
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Diagram
{
    class DiagramInsertPictureDlgActor : Hsl.Actor.Insert.InsertPictureDlgActor
    {
    }
}
