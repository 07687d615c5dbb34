/*
 * Holds nine single-bit integer constants, so several can be OR-ed into one mask and each tested
 * with AND.
 */
namespace Hsl.Define
{
    internal static class HslFrameObjectTabDef
    {
        public const int VTChart = 0x01;
        //统计图
        public const int Chart = 0x02;
        //文字工具
        public const int Wordshop = 0x04;
        //视频
        public const int Video = 0x08;
        //音频
        public const int Audio = 0x10;
        //表格
        public const int Table = 0x20;
        //图片
        public const int Picture = 0x40;
        public const int Shape = 0x80;
        /// <summary>
        /// Diagram takes bit 8, so a mask of all nine values is 0x1FF and no longer fits in one
        /// byte.
        /// </summary>
        public const int Diagram = 0x0100;
    }
}
