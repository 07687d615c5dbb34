namespace Hsl.Actor.Shape
{
    using HslAppModule;

    /// <summary>
    /// Inherits the object-property actor unchanged, including its workspace id.
    /// </summary>
    internal class ObjectPropertyWorkspaceActor : ObjectPropertyDlgActor
    {
        public ObjectPropertyWorkspaceActor()
        {
        }
    }
}
