namespace Hsl.Actor.Format
{
    /// <summary>
    /// 应用背景到当前页
    /// </summary>
    class ApplyBackgroundAgreePageActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到背景选定页
    /// </summary>
    class ApplyBackgroundSelectPageActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到所有页
    /// </summary>
    class ApplyBackgroundAllPageActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到母版
    /// </summary>
    class ApplyBackgroundMasterActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到所有母版
    /// </summary>
    class ApplyBackgroundAllMasterActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到背景选定版式
    /// </summary>
    class ApplyBackgroundSelectLayoutActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到所有版式
    /// </summary>
    class ApplyBackgroundAllLayoutActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到所有备注页
    /// </summary>
    class ApplyBackgroundAllNoteActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到当前备注页
    /// </summary>
    class ApplyBackgroundNoteActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到备注母版
    /// </summary>
    class ApplyBackgroundNoteMasterActor : HslSelectEditableActor
    {
    }

    /// <summary>
    /// 应用到讲义母版
    /// </summary>
    class ApplyBackgroundHandoutMasterActor : HslSelectEditableActor
    {
    }
}
