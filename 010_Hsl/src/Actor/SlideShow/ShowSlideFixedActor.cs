/*
 * Turns a selected menu item into a parameter set built on the actor's SetId, holding the item's
 * index as the slide index.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;

namespace Hsl.Actor.SlideShow
{
    class ShowSlideFixedActor : HslSelectEditableActor
    {
        #region HSlMenuSelectEditableActor重载

        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            HncParameterSetModule.HncParameterSet customIndexSet = new HncParameterSetModule.HncParameterSet(SetId);

            // groupIndex is not used, so the same item index gives the same slide index in every
            // group.
            customIndexSet.SetUInt((int)EConvertField.SlideIndex, 9, itemIndex);

            return customIndexSet;
        }

        #endregion
    }
}
