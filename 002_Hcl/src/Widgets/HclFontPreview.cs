/*
 * Draws a font-format preview. UpdateSet stores the dialog's parameter set and the underline shape
 * and color. Each render asks the document proxy for a bitmap at the widget's current bounds,
 * draws it over those bounds and then deletes the GDI bitmap. Nothing is drawn until UpdateSet
 * supplies a non-null set, and Dispose clears the set, so renders after disposal also draw
 * nothing.
 */
using System;
using System.Windows.Media;
using System.Windows.Forms;

using Hnc.Controls;
using Hnc.Controls.Native;

using HncParameterSetModule;

namespace Hcl.Widgets
{
    /// <summary>
    /// HclFontPreview类
    /// </summary>
    public class HclFontPreview : HclOwnerDrawWidget
    {
        #region [约束]
        /// <summary>
        /// 字体格式对话框属性集对象
        /// </summary>
        private HncParameterSet dlgSet;

        /// <summary>
        /// 下划线角色
        /// </summary>
        private int lineShape;

        /// <summary>
        /// 下划线颜色
        /// </summary>
        private uint lineColor;

        /// <summary>
        /// 已经释放标记
        /// </summary>
        private bool disposed = false;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="engine">Hnc.Controls.Engine实例</param>
        public HclFontPreview(Engine engine) : base(engine) 
        {
        }
		
        /// <summary>
        /// 更新参数集对象
        /// </summary>
        /// <param name="set">HncParameterSet实例</param>
        /// <param name="nAccountlineShape">下划线角色</param>
        /// <param name="clrAccountUnderlineColor">下划线颜色</param>
        public void UpdateSet(HncParameterSet set, int nAccountlineShape, uint clrAccountUnderlineColor)
        {
            // Only stores the values; this method does not itself trigger a redraw, so the preview
            // reflects them at the next render.
            dlgSet = set;
            lineShape = nAccountlineShape;
            lineColor = clrAccountUnderlineColor;
        }

        /// <summary>
        /// 释放对象
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing) 
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                // Clearing the set is what stops OnRender from requesting further bitmaps after
                // disposal.
                dlgSet = null;
            }
			base.Dispose(disposing);
            this.disposed = true;
        }

		/// <summary>
		/// 绘制预览
		/// </summary>
		/// <param name="dc">DrawingContext实例</param>
		protected override void OnRender(System.Windows.Media.DrawingContext dc) 
		{
			if (dlgSet != null)
			{
		        // The bitmap is requested at the current Bounds size, so it fills the rectangle it
		        // is drawn into without a size mismatch.
		        IntPtr intPtr = DocProxy.GetFontPreviewImage(dlgSet, (double)Bounds.Width, (double)Bounds.Height, lineShape, this.lineColor);

                // The image is created through HclDlgApp.ControlEngine, not the engine passed to
                // the constructor.
                Image image = Image.CreateFromHBitmap(HclDlgApp.ControlEngine, intPtr);
                if (image != null)
                {
                    dc.DrawImage(image.Source, this.Bounds);
                }
                // The HBITMAP is deleted after every request, whether or not an image was created
                // from it.
                NativeMethods.DeleteObject(intPtr);
            }
		}
    }
}
