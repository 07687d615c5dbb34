namespace Hcl.Actor.Tool
{
    /// <summary>
    /// Empty HclParamActor subclass; the base class supplies all of its behaviour.
    /// </summary>
    class ScriptEditorDlgActor
        : HclParamActor
    {
    }
}
