/*
 * Three dialog actors that differ only in the tab number they hand to FontParaBaseActor: the font
 * and combined font-paragraph actors pass 0, and the paragraph actor passes 1.
 */
using HncParameterSetModule;
using HslAppModule;
using Hnc.Office.Util;

namespace Hsl.Actor.Format
{
    /// <summary>
    /// 字体段落对话框
    /// </summary>
    class FontParaDlgActor : FontParaBaseActor
    {
        public FontParaDlgActor() : base(0) { }
    }

    /// <summary>
    /// 字体对话框
    /// </summary>
    class FontDlgActor : FontParaBaseActor
    {
        public FontDlgActor() : base(0) { }
    }

    /// <summary>
    /// 段落对话框
    /// </summary>
    class ParaDlgActor : FontParaBaseActor
    {
        public ParaDlgActor() : base(1) { }
    }
}
