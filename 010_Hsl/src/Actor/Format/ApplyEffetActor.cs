namespace Hsl.Actor.Format
{
    /// <summary>
    /// 应用效果到当前页
    /// </summary>
    class ApplyEffectAgreePageActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到所有页
    /// </summary>
    class ApplyEffectAllpageActor : ApplyEffectAgreePageActor
    {
    }

    /// <summary>
    /// 应用到母版
    /// </summary>
    class ApplyEffectMasterActor : ApplyEffectAgreePageActor
    {
    }

    /// <summary>
    /// 应用到所有母版
    /// </summary>
    class ApplyEffectAllMasterActor : ApplyEffectAgreePageActor
    {
    }

    /// <summary>
    /// 应用到所有备注页
    /// </summary>
    class ApplyEffectAllNoteActor : ApplyEffectAgreePageActor
    {
    }

    /// <summary>
    /// 应用到备注母版
    /// </summary>
    class ApplyEffectNoteMasterActor : ApplyEffectAgreePageActor
    {
    }

    /// <summary>
    /// 应用到讲义母版
    /// </summary>
    class ApplyEffectHandoutMasterActor : ApplyEffectAgreePageActor
    {
    }

    /// <summary>
    /// 删除效果到母版
    /// </summary>
    class RemoveEffectActor : ApplyEffectAgreePageActor
    {
    }
}
