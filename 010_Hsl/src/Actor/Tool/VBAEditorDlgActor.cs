/*
 * Declares the VBA editor actor, which only calls the HslActor constructor and inherits everything
 * else.
 */
using Hsl.Actor;

namespace Hsl.Actor.Tool
{
    internal class VBAEditorDlgActor : HslActor
    {
        public VBAEditorDlgActor() : base()
        {
        }
    }
}
