/*
 * Declares text-tab variants of outline and fill updaters that reuse their base classes, changing
 * only a constructor flag or the property passed to the base.
 */
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using LanneliaDefine = Hsl.Define.HslDef.HslFrameProperty;
using HslAppModule;

namespace Hsl.Updater.Shape
{
    //文本格式——文本轮廓——无轮廓
    class TextOutlineEmptyUpdater : OutlineEmptyUpdater
    {
        //文本轮廓区域当前页签是文本格式
        public TextOutlineEmptyUpdater():base()
        {
            isTextTab = true;
        }
    }

    /// <summary>
    /// 文本格式——文本填充——颜色颜色按钮
    /// </summary>
    class TextFillColorUpdater : HslColorButtonUpdater
    {
        /// <summary>
        /// Passes the text color frame property to the color button updater.
        /// </summary>
        public TextFillColorUpdater()
            :base(LanneliaDefine.HSL_PROPERTY_TEXT_COLOR)
        {
        }
    }

    /// <summary>
    /// 文本格式——文本填充——颜色颜色列表
    /// </summary>
    class TextFillColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Uses TEXT_FILL_COLOR, the same parameter type as the gradient stop picker.
        /// </summary>
        public TextFillColorListUpdater()
            : base(HslAppModule.ParameterType.TEXT_FILL_COLOR)
        {
        }
    }
}
