/*
 * Base form for borderless layered windows whose whole appearance is painted into one off-screen
 * bitmap. Being shown, becoming visible, or resizing while not minimized all lead to
 * UpdateWindowShow. That method, under a lock, reuses or reallocates the buffer to the current
 * size, lets the subclass paint it through DrawOnBitmapBuffer, and pushes it to the window with
 * UpdateLayeredWindow. Once the form is closed, no further updates run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Zenvitor.AudioRecorder.BaseForms;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// 直接使用绘图到Layered Window的对话框
    /// </summary>
    public class DirectDrawForm : LayeredForm
    {
        /// <summary>
        /// 背景
        /// </summary>
        private Bitmap backImage;

        /// <summary>
        /// 窗体是否被关闭
        /// </summary>
        private bool isClosed = false;

        /// <summary>
        /// 刷新时使用的锁
        /// </summary>
        private object updatingMutex = new object();

        /// <summary>
        /// Set in OnClosed and never reset, so a closed form stays closed for update purposes.
        /// </summary>
        protected bool IsClosed { get { return isClosed; } }

        public DirectDrawForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取当前的缓冲Bitmap
        /// </summary>
        /// <returns></returns>
        public Bitmap GetBufferedBitmap()
        {
            // A copy is returned, so the caller may keep or dispose it without touching the live
            // buffer.
            if (backImage == null) return null;

            return new Bitmap(backImage);
        }

        /// <summary>
        /// 更新面板显示
        /// </summary>
        public void UpdateWindowShow()
        {
            // Hidden or closed forms are skipped. The lock lets only one caller at a time resize,
            // draw and push the buffer.
            if (!IsClosed && Visible)
            {
                lock (updatingMutex)
                {
                    UpdateBitmapBuffer();
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            UpdateWindowShow();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // A minimized form is not redrawn; it is redrawn when it becomes visible or is resized
            // again.
            if (this.Visible && this.WindowState != FormWindowState.Minimized)
            {
                UpdateWindowShow();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                UpdateWindowShow();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            isClosed = true;
        }

        /// <summary>
        /// The default does nothing, so a newly allocated buffer is pushed as a fully transparent
        /// 32bpp ARGB bitmap.
        /// </summary>
        protected virtual void DrawOnBitmapBuffer(System.Drawing.Bitmap bitmap)
        { }

        /// <summary>
        /// 创建背景图
        /// </summary>
        private void UpdateBitmapBuffer()
        {
            // Size is the whole window size; with no border it equals the client size.
            var size = Size;
            // A window with zero width or zero height allocates nothing and pushes nothing.
            if (size.Width > 0 && size.Height > 0)
            {
                if (backImage != null)
                {
                    // When the size is unchanged, the old bitmap is reused and the subclass draws
                    // over its previous content.
                    if (backImage.Size != size)
                    {
                        backImage = null;
                    }
                }
                if (backImage == null)
                {
                    backImage = new Bitmap(size.Width, size.Height);
                }

                if (backImage != null)
                {
                    DrawOnBitmapBuffer(backImage);

                    UpdateLayeredWindow(backImage);
                }
            }            
        }

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DirectDrawForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DirectDrawForm";
            this.Text = "DirectDrawForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
