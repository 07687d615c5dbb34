/*
 * Actors for the object-property and slide-size commands. ThemeBackgroundListActor chooses which
 * background command to apply from the kind of page being edited. BackgroundDlgActor opens the
 * object property workspace after clearing the selection. SlideSizeBaseActor seeds the size dialog
 * with a type, width and height, and on modify it compares the slide's current size with the
 * requested one to decide whether to skip the base change; three subclasses fix the preset sizes.
 */
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls.Views;


namespace Hsl.Actor.Format
{
    class ThemeBackgroundListActor : HslSelectEditableActor
    {
        public ThemeBackgroundListActor()
        {
            this.ParameterType = (HslAppModule.ParameterType)38;
        }
        /// <summary>
        /// Maps the work page type to a command id and ignores both indexes. On a normal slide,
        /// more than one slide master selects the slide-set command instead of the single-slide
        /// one. Master, layout, note, note master and handout master pages each have their own
        /// command. With no current frame, or with any other page type, the result is -1.
        /// </summary>
        protected override int OnGetActionId(int groupIndex, int itemIndex)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return -1;
            int actionId = 0;
            HslDef.HslSlideType type = frame.GetWorkPageSlideType();
            switch (type)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    {
                        if(frame.GetSlideMasterCount() > 1)
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_BACKGROUND_SLIDESET;
                        else
                            actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_BACKGROUND_SLIDE;
                    }
                    break;
                case HslDef.HslSlideType.HslSlideMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_BACKGROUND_MASTER;
                    break;
                case HslDef.HslSlideType.HslSlideLayout:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_BACKGROUND_LAYOUT;
                    break;
                case HslDef.HslSlideType.HslSlideNote:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_BACKGROUND_NOTE;
                    break;
                case HslDef.HslSlideType.HslNoteMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_BACKGROUND_NOTE_MASTER;
                    break;
                case HslDef.HslSlideType.HslHandoutMaster:
                    actionId = (int)HslCommand.LANNELIA_COMMAND_EXT_SET_BACKGROUND_HANDOUT_MASTER;
                    break;
                default:
                    return -1;
            }

            return actionId;
        }
    }

    class BackgroundDlgActor : HslWorkspaceViewActor
    {
        public BackgroundDlgActor()
        {
            this.WorkspaceId = "IDC_ObjectProperty";
        }

        /// <summary>
        /// Every selection in the current frame is cleared before the workspace item is shown. When
        /// there is no frame or no marker, the item is still shown.
        /// </summary>
        protected override void OnVisibleWorkSpaceItem(WorkspaceItem workspaceitem)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame != null)
            {
                HslAppModule.HslMarker marker = frame.GetMarker();
                if (marker != null)
                    marker.UnselectAll(true);
            }
            base.OnVisibleWorkSpaceItem(workspaceitem);
        }

    }

    class OriginSlideBackgroundActor : HslActor
    {
        public OriginSlideBackgroundActor()
        {

        }
    }

    class HideBackgroundGraphicsActor : HslActor
    {
        public HideBackgroundGraphicsActor()
        {

        }
    }


    /// <summary>
    /// The default constructor uses type 0 with 9144000 by 6858000, the same dimensions the 4:3
    /// preset passes.
    /// </summary>
    class SlideSizeBaseActor : HslDlgActor
    {
        public SlideSizeBaseActor()
        {
            SizeType = 0;
            SizeWidth = 9144000;
            SizeHeight = 6858000;
        }
        public SlideSizeBaseActor(int type, int width, int height)
        {
            SizeType = type;
            SizeWidth = width;
            SizeHeight = height;
        }

        protected int SizeType { get; set; }
        protected int SizeWidth { get; set; }
        protected int SizeHeight { get; set; }
        /// <summary>
        /// Writes the size defaults only after the base defaults succeed. When the base returns
        /// false, this override also returns false and writes nothing.
        /// </summary>
        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            if (!base.OnGetDefault(ref set))
                return false;

            set.SetUInt(DialogItemID.ID_SLIDE_SIZE_CONFIG, Type.UInt, SizeType);
            set.SetUInt(DialogItemID.ID_SLIDE_WIDTH, 8, SizeWidth);
            set.SetUInt(DialogItemID.ID_SLIDE_HEIGHT, 8, SizeHeight);

            return true;
        }

        /// <summary>
        /// Reads the slide's current size through the marker and compares it with the dialog's
        /// requested size. Returns 0 if there is no frame, no marker or no size. Returns 1 without
        /// calling the base modify when going from the 4:3 preset to the wide custom size, or when
        /// both width-to-height ratios are equal; otherwise the base modify runs. For example,
        /// 9144000x6858000 (ratio 1.333) to 9144000x5143500 (ratio 1.778) differs, so the base
        /// runs.
        /// </summary>
        protected override int OnModify(ref HncParameterSet set)
        {
            Hsl.HslFrame lanneliaFrame = Hsl.HslApp.Instance.Current;
            if (lanneliaFrame == null)
                return 0;

            HslAppModule.HslMarker marker = lanneliaFrame.GetMarker();
            if (marker == null)
                return 0;

            HncParameterSet send = new HncParameterSet((int)CommonCtrlID.ID_SET_GET_SLIDE_SIZE);
            if (!marker.GetSlideSize(send))
                return 0;

            int orgType = (int)send.GetUInt(DialogItemID.ID_SLIDE_SIZE_CONFIG);
            int orgWidth = (int)send.GetUInt(DialogItemID.ID_SLIDE_WIDTH);
            int orgHeight = (int)send.GetUInt(DialogItemID.ID_SLIDE_HEIGHT);

            send.Dispose();

            int newType = (int)set.GetUInt(DialogItemID.ID_SLIDE_SIZE_CONFIG);
            int newWidth = (int)set.GetUInt(DialogItemID.ID_SLIDE_WIDTH);
            int newHeight = (int)set.GetUInt(DialogItemID.ID_SLIDE_HEIGHT);

            if (IsScreen43(orgType, orgWidth, orgHeight) && IsWideScreen(newType, newWidth, newHeight))
                return 1;

            // The ratios are float quotients. A zero height gives infinity, or NaN for 0/0, and
            // NaN never compares equal, so such a size falls through to the base.
            float orgRatio = (float)orgWidth / (float)orgHeight;
            float newRatio = (float)newWidth / (float)newHeight;


            // 원본과 모드가 동일한지 체크
            if (orgRatio == newRatio)
                return 1;

            return base.OnModify(ref set);
        }

        /// <summary>
        /// Only dialog item 0 is mapped, to the engine page scale, using the DIR_D2E direction.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter = new ParameterSetConverter(0, this.SetId);

            converter.Add(0, Type.UInt, HslDef.ID_PAGE_SCALE, (NetType)Type.UInt,
                false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DIR_D2E);
            return converter;
        }

        /// <summary>
        /// These checks match the exact preset dimensions, not just the ratio. The wide check also
        /// requires the custom type with 12192000 by 6858000.
        /// </summary>
        private bool IsScreen43(int type, int width, int height)
        {
            if (type == (int)HslDef.ST_SlideSizeType.ST_SlideSizeType_screen4x3 && width == 9144000 && height == 6858000)
                return true;

            return false;
        }
        private bool IsWideScreen(int type, int width, int height)
        {
            if (type == (int)HslDef.ST_SlideSizeType.ST_SlideSizeType_custom && width == 12192000 && height == 6858000)
                return true;

            return false;
        }
    }
    class SlideSize43Actor : SlideSizeBaseActor
    {
        public SlideSize43Actor()
            : base((int)HslDef.ST_SlideSizeType.ST_SlideSizeType_screen4x3, 9144000, 6858000)
        {
        }
    }
    /// <summary>
    /// 9144000 by 5143500 gives a width-to-height ratio of about 1.778, the same as the wide custom
    /// size, but with a different type and different dimensions.
    /// </summary>
    class SlideSize169Actor : SlideSizeBaseActor
    {
        public SlideSize169Actor()
            : base((int)HslDef.ST_SlideSizeType.ST_SlideSizeType_screen16x9, 9144000, 5143500)
        {
        }
    }
    class SlideSizeWideScreenActor : SlideSizeBaseActor
    {
        public SlideSizeWideScreenActor()
            : base((int)HslDef.ST_SlideSizeType.ST_SlideSizeType_custom, 12192000, 6858000)
        {
        }
    }
}
