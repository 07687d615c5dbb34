/*
 * Updaters for picture formatting commands. Most reuse shape or base behaviour; the glow list is
 * the shape glow gallery under its own action id. The recolor gallery is an owner-drawn list split
 * into a default group of three items and a duotone group of fourteen, whose selection and
 * captions come from group and item indices.
 */
using System.Collections.Generic;
using System.Drawing;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hsl.Updater.Shape;
using HncOfficeModule;
using HslAppModule;
using Image = Hnc.Controls.Image;
using List = Hnc.Controls.Widgets.List;

namespace Hsl.Updater.Picture
{
    class OriginPictureUpdater : HslUpdater
    {
    }

    class PictureObjectPropertyDlgUpdater : HslUpdater
    {
    }

    class PictureBorderStyleListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            return -1;
        }
    }

    class PictureBorderStyleNoneUpdater : HslCheckableUpdater
    {
    }

    class PictureGlowListUpdater : ShapeGlowListUpdater
    {
        /// <summary>
        /// Supplies action 45645 for this gallery in place of the shape glow list's action.
        /// </summary>
        protected override int OnGetActionId()
        {
            return 45645;
        }
    }

    class PictureShadowOptionDlgUpdater : ShapeShadowOptionDlgUpdater
    {
    }

    class PictureReflectionOptionDlgUpdater : ShapeReflectionOptionDlgUpdater
    {
    }

    class PictureGlowOptionDlgUpdater : ShapeGlowOptionDlgUpdater
    {
    }

    class PictureSoftEdgeOptionDlgUpdater : ShapeSoftEdgeOptionDlgUpdater
    {
    }

    class PictureBevelOptionDlgUpdater : ShapeBevelOptionDlgUpdater
    {
    }

    class PictureRotation3DOptionDlgUpdater : ShapeRotation3DOptionDlgUpdater
    {
    }


    class PictureCompressDlgUpdater : HslUpdater
    {
    }

    class PictureRecolorListUpdater : HslListOwnerDrawUpdater
    {
        /// <summary>
        /// Recolor previews are drawn at 45 by 45.
        /// </summary>
        public PictureRecolorListUpdater()
        {
            ImageWidth = 45;
            ImageHeight = 45;
        }

        protected override void OnInitList(List list)
        {
            if (null == list)
                return;

            list.SelectedIndex = -1;
        }

        /// <summary>
        /// Item counts by list id: 3 for IDC_Default, 14 for IDC_Duotone, -1 for any other id.
        /// </summary>
        protected override int OnGetItemCount(string id)
        {
            switch (id)
            {
                case "IDC_Default":
                    return 3;
                case "IDC_Duotone":
                    return 14;
            }
            return -1;
        }

        /// <summary>
        /// Maps list ids to groups 0 and 1; these are the groupIndex values OnGetDrawItemCaption
        /// switches on and the group OnGetSelectedIndex compares against.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            switch (id)
            {
                case "IDC_Default":
                    return 0;
                case "IDC_Duotone":
                    return 1;
            }
            return -1;
        }

        protected override int OnGetSelectedIndex(string id)
        {
            var frame = Instance.Current;
            if (frame == null)
                return -1;

            var uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
                return -1;

            // Key is the applied effect's group and Value its item within that group.
            var pair = uiHelper.GetImageEffectIndex();
            var g = pair.Key;
            var l = pair.Value;
            var group = OnGetGroupIndex(id);
            // The effect shows as selected only in its own group's list; a pair (1, 4) gives 4 for
            // IDC_Duotone and -1 for IDC_Default.
            if (g == group)
            {
                return l;
            }
            return -1;
        }

        protected override string OnGetDrawItemCaption(int groupIndex, int itemIndex)
        {
            switch (groupIndex)
            {
                case 0:
                    {
                        // Items 0, 1 and 2 take their own string keys; any other index in this
                        // group gets IDS_None.
                        if (0 == itemIndex)
                            return HslApp.StringManager.GetString("IDS_PictureGrayscale");
                        else if (1 == itemIndex)
                            return HslApp.StringManager.GetString("IDS_PictureBlackOrWhite");
                        else if (2 == itemIndex)
                            return HslApp.StringManager.GetString("IDS_PictureSephia");
                        return HslApp.StringManager.GetString("IDS_None");
                    }
                case 1:
                    {
                        // Duotone keys are one-based with two digits, so item 0 reads
                        // IDS_Effect_Duotone01 and item 13 reads IDS_Effect_Duotone14.
                        return HslApp.StringManager.GetString(string.Format("IDS_Effect_Duotone{0}", (itemIndex + 1).ToString("D2")));
                    }
            }
            // Any other group falls back to the same duotone key format.
            return HslApp.StringManager.GetString(string.Format("IDS_Effect_Duotone{0}", (itemIndex + 1).ToString("D2")));
        }
    }

    class RecolorNoneUpdater : HslCheckableUpdater
    {
    }

    class PictureOtherColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Passes the fore-color render type, cast to the parameter type the base constructor
        /// takes.
        /// </summary>
        public PictureOtherColorListUpdater() : base((ParameterType)ColorRenderType.ForeColor)
        {
        }

        /// <summary>
        /// Reports no current color info.
        /// </summary>
        protected override ColorInfo OnGetColorInfo()
        {
            return null;
        }
    }

    class RepaintTransparentUpdater : HslCheckableUpdater
    {
    }
}
