namespace Hsl.Actor.Format
{
    /// <summary>
    /// 应用字体方案到当前页
    /// </summary>
    class ApplyFontAgreePageActor : HslSelectEditableActor
    {
        /// <summary>
        /// Group ids are numeric strings; an id that is not a number gives -1, which the caller
        /// treats as no group.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            int result = 0;
            if (!int.TryParse(id, out result))
            {
                return -1;
            }
            return result;
        }
    }

    /// <summary>
    /// 应用到所有页
    /// </summary>
    class ApplyFontAllPageActor : ApplyFontAgreePageActor
    {
    }

    /// <summary>
    /// 应用到母版
    /// </summary>
    class ApplyFontMasterActor : ApplyFontAgreePageActor
    {
    }

    /// <summary>
    /// 应用到所有母版
    /// </summary>
    class ApplyFontAllMasterActor : ApplyFontAgreePageActor
    {
    }

    /// <summary>
    /// 应用到所有备注页
    /// </summary>
    class ApplyFontAllNoteActor : ApplyFontAgreePageActor
    {
    }

    /// <summary>
    /// 应用到备注母版
    /// </summary>
    class ApplyFontNoteMasterActor : ApplyFontAgreePageActor
    {
    }

    /// <summary>
    /// 应用到讲义母版
    /// </summary>
    class ApplyFontHandoutMasterActor : ApplyFontAgreePageActor
    {
    }
}
