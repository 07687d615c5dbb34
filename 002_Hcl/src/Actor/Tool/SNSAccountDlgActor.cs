namespace Hcl.Actor.Tool
{
    /// <summary>
    /// Empty HclParamActor subclass; all of its behaviour comes from the base.
    /// </summary>
    class SNSAccountDlgActor
        : HclParamActor
    {
    }
}
