/*
 * Sets one text box margin from a numeric editor value. The base actor picks the margin item from
 * its ActionId and stores the value as a float. The four subclasses add nothing, so the margin
 * each one sets depends only on the ActionId it carries.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl;
using Hsl.Define;
using HslAppModule;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Hsl.Actor.Format
{
    class TextBoxMarginBaseActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet set = new HncParameterSet(SetId);

            int setItem = 0;
            // An ActionId other than the four margin actions returns null, and the set built above
            // goes unused.
            switch (ActionId)
            {
                case (int)ACTION_IDS.TextBoxMarginLeftAction:
                    setItem = (int)HNC_SELECT_PARAMETER_IDS.TextBoxMarginLeftType;
                    break;
                case (int)ACTION_IDS.TextBoxMarginTopAction:
                    setItem = (int)HNC_SELECT_PARAMETER_IDS.TextBoxMarginTopType;
                    break;
                case (int)ACTION_IDS.TextBoxMarginRightAction:
                    setItem = (int)HNC_SELECT_PARAMETER_IDS.TextBoxMarginRightType;
                    break;
                case (int)ACTION_IDS.TextBoxMarginBottomAction:
                    setItem = (int)HNC_SELECT_PARAMETER_IDS.TextBoxMarginBottomType;
                    break;
                default:
                    return null;
            }                      

            // The double is narrowed to a float and stored under the chosen margin item.
            set.SetFloat(setItem,
                (int)HNC_SELECT_PARAMETER_IDS.TRUE_NUMBER_INPUT_TYPE_ID, Convert.ToSingle(value));

            return set;
        }
    }

    /// <summary>
    /// Action ID : 33937
    /// </summary>
    class TextBoxMarginLeftActor : TextBoxMarginBaseActor
    {
    }

    /// <summary>
    /// Action ID : 33938
    /// </summary>
    class TextBoxMarginTopActor : TextBoxMarginBaseActor
    {
    }

    /// <summary>
    /// Action ID : 33939
    /// </summary>
    class TextBoxMarginRightActor : TextBoxMarginBaseActor
    {
    }

    /// <summary>
    /// Action ID : 33940
    /// </summary>
    class TextBoxMarginBottomActor : TextBoxMarginBaseActor
    {
    }
}
