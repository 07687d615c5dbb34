namespace Hcl.Actor.Tool
{
    using HncParameterSetModule;

    /// <summary>
    /// Reads the cells of a range as a user-defined list for the options dialog.
    /// </summary>
    internal class GetToolOptionUserDefineListDlgActor : HclParamActor
    {
        /// <summary>
        /// Engine set items: the range text in, the list of cell texts out.
        /// </summary>
        private const int RefStringId = 0x4001;
        private const int ItemArrayId = 0x4002;

        /// <summary>
        /// Leaves userDefinedArray unchanged when init or the engine's reading of the range fails.
        /// </summary>
        public void GetUserDefineList(Hnc.Controls.Command cmd, string refString, HncParameterArray userDefinedArray)
        {
            if (!Init(cmd as HclCommand))
                return;

            using (HncParameterSet set = new HncParameterSet(SetId))
            {
                set.SetString(RefStringId, refString);
                if (!GetDefault(set))
                    return;

                HncParameterArray items = set.GetItemArray(ItemArrayId);
                int count = items == null ? 0 : items.GetCount();
                for (int i = 0; i < count; ++i)
                {
                    userDefinedArray.SetString(userDefinedArray.GetCount(), items.GetString(i));
                }
            }
        }
    }
}
