/*
 * Defines a connector actor that asks the current frame's window to update after the base
 * execution. Three subclasses for straight, bent and curved connectors inherit that behavior
 * unchanged.
 */
namespace Hsl.Actor.Shape
{
    using Hnc.Controls;
    using HncParameterSetModule;
    using HslAppModule;

    internal class ConnectorActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            base.OnExecute(set);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            // The return value shows only whether a frame was current.
            frame.FrameWindow.Update(1);

            return true;
        }
    }

    internal class StraightConnectorActor : ConnectorActor
    {
        public StraightConnectorActor()
        {
        }
    }

    internal class BentConnectorActor : ConnectorActor
    {
        public BentConnectorActor()
        {
        }
    }

    internal class CurvedConnectorActor : ConnectorActor
    {
        public CurvedConnectorActor()
        {
        }
    }
}
