/*
 * Provides the actors behind the text direction and paragraph vertical alignment commands.
 * Direction actors write one TextBoxDirectionType item into a select parameter set. Fixed actors
 * take the type from their action id through TextDirectionUtil. Combo actors map the selected
 * entry to an action id in OnRun and build the set from it in OnGetParameterSet. The toggle actor
 * reads the current direction from the frame and steps to the next one. The WordArt vertical
 * choice depends on the UI culture.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Hnc.Office;
using HncParameterSetModule;
using HncOfficeModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HslAppModule;
using TextVerticalType = Hsl.Define.HslDef.TextVerticalType;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// Action ID : 33803
    /// </summary>
    class ParaTopCenterActor : TextAlignVertBaseActor
    {
        /// <summary>
        /// The id 33803 and the flag true go to TextAlignVertBaseActor. The three center actors
        /// differ only in the id they pass.
        /// </summary>
        public ParaTopCenterActor() : base(33803, true) { }
    }

    /// <summary>
    /// Action ID : 33804
    /// </summary>
    class ParaMiddleCenterActor : TextAlignVertBaseActor
    {
        public ParaMiddleCenterActor() : base(33804, true) { }
    }

    /// <summary>
    /// Action ID : 33805
    /// </summary>
    class ParaBottomCenterActor : TextAlignVertBaseActor
    {
        public ParaBottomCenterActor() : base(33805, true) { }
    }

    /// <summary>
    /// Action ID : 33853
    /// </summary>
    class ToggleTextDirectionActor : HslActor
    {
        /// <summary>
        /// current : Horizontal -> EastAsianVertical -> Vertical -> . . .
        /// </summary>
        /// <returns>성공여부</returns>
        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            TextVerticalType directionType = GetTextDirection();
            // Vert270 moves to WordArtVertRtl, either WordArt type moves back to Horiz, and any
            // other type moves to the next enum value. The cycle therefore follows the declaration
            // order of TextVerticalType.
            if (directionType == TextVerticalType.TextVerticalType_Vert270)           //270도이면
            {
                directionType = TextVerticalType.TextVerticalType_WordArtVertRtl;       //한글식 세로글씨 전환
            }
            else if (directionType == TextVerticalType.TextVerticalType_WordArtVert || directionType == TextVerticalType.TextVerticalType_WordArtVertRtl)
            {
                directionType = TextVerticalType.TextVerticalType_Horiz;
            }
            else
            {
                directionType = directionType + 1;
            }

            // Unlike TextDirectionBaseActor, this does not call base.OnGetDefault; it only writes
            // the direction item into the given set.
            set.SetInt((int)HNC_SELECT_PARAMETER_IDS.SelectSetId, (int)HNC_SELECT_PARAMETER_IDS.TextBoxDirectionType, (int)directionType);
            return true;
        }

        private TextVerticalType GetTextDirection()
        {
            // Returns Invalid when the frame or UI helper is missing. Otherwise the helper's
            // integer result is cast straight to the enum.
            HslFrame hslFrame = HslApp.Instance.Current;
            if(hslFrame == null)
                return TextVerticalType.TextVerticalType_Invalid;

            HslAppModule.HslUIHelper util = hslFrame.GetUIHelper();
            if(util == null)
                return TextVerticalType.TextVerticalType_Invalid;

            return (TextVerticalType)(util.GetTextDirection());
        }
    }

    /// <summary>
    /// Direction처리를 위한 유틸리티
    /// </summary>
    public static class TextDirectionUtil
    {
        /// <summary>
        /// Maps the six text box direction actions to their types; the WordArt 270 action maps to
        /// WordArtVertRtl. Any other id gives Invalid.
        /// </summary>
        public static  TextVerticalType GetDirectionType(int actionId)
        {
            switch (actionId)
	    {
                case (int)ACTION_IDS.TextBoxDirectionHorizontalAction       :
                    return TextVerticalType.TextVerticalType_Horiz          ;   
                case (int)ACTION_IDS.TextBoxDirectionEastAsianVerticalAction:       
                    return TextVerticalType.TextVerticalType_EaVert         ;      
                case (int)ACTION_IDS.TextBoxDirectionVerticalAction         :       
                    return TextVerticalType.TextVerticalType_Vert           ;        
                case (int)ACTION_IDS.TextBoxDirectionVertical270Action      :       
                    return TextVerticalType.TextVerticalType_Vert270        ;        
                case (int)ACTION_IDS.TextBoxDirectionWordArtVerticalAction  :       
                    return TextVerticalType.TextVerticalType_WordArtVert    ;        
                case (int)ACTION_IDS.TextBoxDirectionWordArtVertical270Action:        
                    return TextVerticalType.TextVerticalType_WordArtVertRtl ;        
                default:                                                                                                                          
                    return TextVerticalType.TextVerticalType_Invalid        ;    
	    }
        }
    }
 


    /// <summary>
    /// TextDirection Default
    /// </summary>
    class TextDirectionBaseActor : HslActor
    {
        /// <summary>
        /// The action id is chosen at construction. TextDirectionWordArtVerticalActor may replace
        /// it in its own constructor based on the culture.
        /// </summary>
        protected int m_ActionID { get; set; }

        public TextDirectionBaseActor(int actionID)
        {
            m_ActionID = actionID;
        }

        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            // If the base cannot supply defaults, nothing is written and false is returned.
            if (base.OnGetDefault(ref set) == false)
                return false;

            set.SetInt((int)HNC_SELECT_PARAMETER_IDS.SelectSetId,
                (int)HNC_SELECT_PARAMETER_IDS.TextBoxDirectionType, (int)TextDirectionUtil.GetDirectionType(m_ActionID ));

            return true;
        }
    }



    /// <summary>
    /// 33860
    /// </summary>
    class TextDirectionComboActor : HslSelectEditableActor
    {
        //  combo sub menu index
        //    0
        //    1
        //    2
        //  ------
        //    3
        //    4  

        int m_ActionId = 0;
        /// <summary>
        /// Records the action id for the chosen combo entry, which OnGetParameterSet turns into a
        /// direction type. Indices outside 0 to 4 keep the previous id, which starts at 0. Sender
        /// must implement ISelectEditable, because the cast result is used without a null check.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            ISelectEditable selectEditable = args.Sender as ISelectEditable;

            switch (selectEditable.SelectedIndex)
            {
            case 0:
                m_ActionId = (int)ACTION_IDS.TextBoxDirectionHorizontalAction;
                break;
            case 1:
                m_ActionId = (int)ACTION_IDS.TextBoxDirectionEastAsianVerticalAction;
                break;
            case 2:
                m_ActionId = (int)ACTION_IDS.TextBoxDirectionVerticalAction;
                break;
            case 3:
                m_ActionId = (int)ACTION_IDS.TextBoxDirectionVertical270Action;
                break;
            // Entry 4 uses the WordArt 270 action only for ko-KR, ja-JP, zh-CN and zh-TW. Every
            // other culture gets the plain WordArt vertical action.
            case 4:
                m_ActionId = (int)ACTION_IDS.TextBoxDirectionWordArtVertical270Action;
                string strlocale = HslApp.Framework.GetCulture();
                if (strlocale != "ko-KR"
                   && strlocale != "ja-JP"
                   && strlocale != "zh-CN"
                   && strlocale != "zh-TW")
                {
                    m_ActionId = (int)ACTION_IDS.TextBoxDirectionWordArtVerticalAction;
                }
                break;
            default:
                break;
            }
            return base.OnRun(args);
        }   

        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // Only itemIndex -1 is rejected. Otherwise the set holds the direction for the stored
            // action id, whatever item or group was passed.
            if (itemIndex == -1)
                return null;

            HncParameterSet set = new HncParameterSet(SetId);

            set.SetInt((int)HNC_SELECT_PARAMETER_IDS.SelectSetId,
                (int)HNC_SELECT_PARAMETER_IDS.TextBoxDirectionType, (int)TextDirectionUtil.GetDirectionType(m_ActionId));

            return set;
        }
    }

    internal class TextLeftToRightActor : HslActor
    {
    }

    internal class TextRightToLeftActor : HslActor
    {
    }
    


    class TextLineOptionActor : HslSelectEditableActor
    {
        int m_ActionId = 0;
        /// <summary>
        /// Entry 0 picks the WordArt vertical action and entry 1 the WordArt 270 action. Other
        /// indices keep the previous id, which starts at 0.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            ISelectEditable selectEditable = args.Sender as ISelectEditable;

            switch (selectEditable.SelectedIndex)
            {
            case 0:
                m_ActionId = (int)ACTION_IDS.TextBoxDirectionWordArtVerticalAction;
                break;
            case 1:
                m_ActionId = (int)ACTION_IDS.TextBoxDirectionWordArtVertical270Action;
                break;
            }
            return base.OnRun(args);
        }

        /// <summary>
        /// Builds the same direction set as TextDirectionComboActor, using the id recorded in
        /// OnRun.
        /// </summary>
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (itemIndex == -1)
                return null;

            HncParameterSet set = new HncParameterSet(SetId);

            set.SetInt((int)HNC_SELECT_PARAMETER_IDS.SelectSetId,
                (int)HNC_SELECT_PARAMETER_IDS.TextBoxDirectionType, (int)TextDirectionUtil.GetDirectionType(m_ActionId));

            return set;
        }
    }



    /// <summary>
    /// Action ID : 33092
    /// </summary>
    class TextDirectionHorizontalActor : TextDirectionBaseActor
    {
        public TextDirectionHorizontalActor()
            : base((int)ACTION_IDS.TextBoxDirectionHorizontalAction)
        {
        }
    }

    /// <summary>
    /// Action ID : 33093
    /// </summary>
    class TextDirectionEastAsianVerticalActor : TextDirectionBaseActor
    {
        public TextDirectionEastAsianVerticalActor()
            : base((int)ACTION_IDS.TextBoxDirectionEastAsianVerticalAction)
        {

        }
    }

    /// <summary>
    /// Action ID : 33094
    /// </summary>
    class TextDirectionVerticalActor : TextDirectionBaseActor
    {
        public TextDirectionVerticalActor()
            : base((int)ACTION_IDS.TextBoxDirectionVerticalAction)
        {
        }
    }

    /// <summary>
    /// Action ID : 33095
    /// </summary>
    class TextDirectionVertical270Actor : TextDirectionBaseActor
    {
        public TextDirectionVertical270Actor()
            : base((int)ACTION_IDS.TextBoxDirectionVertical270Action)
        {
        }
    }

    /// <summary>
    /// Action ID : 33104
    /// </summary>
    class TextDirectionWordArtVerticalActor : TextDirectionBaseActor
    {
        /// <summary>
        /// Starts with the WordArt 270 action. Outside the same four cultures the combo checks, it
        /// swaps in the plain WordArt vertical action, so GetDirectionType yields WordArtVertRtl or
        /// WordArtVert respectively.
        /// </summary>
        public TextDirectionWordArtVerticalActor()
            : base((int)ACTION_IDS.TextBoxDirectionWordArtVertical270Action)
        {
            string strlocale = HslApp.Framework.GetCulture();
            if (strlocale != "ko-KR"
               && strlocale != "ja-JP"
               && strlocale != "zh-TW"
               && strlocale != "zh-CN")
            { 
                base.m_ActionID = (int)ACTION_IDS.TextBoxDirectionWordArtVerticalAction;
            }
   }
    }  
}
