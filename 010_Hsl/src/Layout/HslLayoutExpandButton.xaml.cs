/*
 * A button that carries an IsOutline flag as a bindable dependency property and raises Restore
 * when clicked. It also holds an arrow image through ArrowImage, whose setter disposes the image
 * being replaced and increments RefCount on the new one. Dispose clears that image once, through
 * the same setter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Hnc.Controls.Manager;
using Hnc.Controls;

namespace Hsl.Layout
{
    /// <summary>
    /// BUTTON 缩略图展开
    /// </summary>
    public partial class HslLayoutExpandButton : System.Windows.Controls.Button, IDisposable
    {
        /// <summary>
        /// Default false. Unlike a plain field, it can be the target of data binding and styling.
        /// </summary>
        public static readonly DependencyProperty IsOutlineProperty = DependencyProperty.Register("IsOutline", typeof(bool), typeof(HslLayoutExpandButton), new PropertyMetadata(false));


        /// <summary>
        /// 按钮依附的图片

        /// </summary>
        Hnc.Controls.Image arrowImage;
        public bool IsOutline
        {
            get
            {
                return (bool)GetValue(IsOutlineProperty);
            }
            set
            {
                SetValue(IsOutlineProperty, value);
            }
        }
        public Hnc.Controls.Image ArrowImage
        {
            get { return arrowImage; }
            set
            {
                // Assigning the image already held does nothing, so the same holder never
                // increments RefCount twice.
                if (arrowImage != value)
                {
                    if (arrowImage != null)
                    {
                        arrowImage.Dispose();
                    }
                    arrowImage = value;

                    if (arrowImage != null)
                    {
                        arrowImage.RefCount++;
                    }
                }
            }
        }
        public delegate void ExpandButtonClick();
        public event ExpandButtonClick Restore;
        private bool disposed = false;
        
        public HslLayoutExpandButton()
        {
            InitializeComponent();
            // Sets the default explicitly. The arrow image is then taken from the app image
            // manager and counted by the ArrowImage setter.
            IsOutline = false;
                        ArrowImage = HslApp.ImageManager.GetImage("thumbnail_unfold_arrow.png");
        }

        public void Dispose()
        {
            Dispose(true);
        }
        private void Dispose(bool disposing)
        {
            // A repeat Dispose call does nothing, so the image is never disposed twice by this
            // button.
            if (disposed)
                return;
            if (disposing)
            {
                // Goes through the setter, which disposes the current image and leaves nothing to
                // count.
                ArrowImage = null;

            }
            disposed = true;
        }
        /// <summary>
        /// 更改按钮依附的图片 
        /// </summary>
        /// <param name="isOutline">判断true转为大纲视图，false转为普通视图</param>
        public void SetOutline(bool isOutline)
        {
            IsOutline = isOutline;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Restore();
        }
    }
}
