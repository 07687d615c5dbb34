/*
 * Declares the actor for the HCM settings UI command; its constructor does nothing, so all
 * behavior comes from HslActor.
 */
using Hsl.Actor;
using System.Windows.Forms;

namespace Hsl.Actor.Tool
{
    internal class RunHcmSetUIActor : HslActor
    {
        public RunHcmSetUIActor()
        {
                       
        }
    }

}
