/*
 * Overlay window, built on DirectDrawForm, that points at a screen location given by ReferPoint.
 * Each redraw fills the window with half-transparent white, draws the NewerTip image positioned
 * relative to that point, and centers the localized hotkey hint in one line just above the image.
 * Clicking anywhere on the overlay closes it. ReferPoint should be set before the form is shown,
 * because the first draw happens on show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Zenvitor.AudioRecorder
{
    public class MaskForm : DirectDrawForm
    {        
        /// <summary>
        /// 提示气泡的参考点
        /// </summary>
        public Point ReferPoint { get; set; }

        /// <summary>
        /// The text is fetched once when the field is initialized, so a later language change does
        /// not update it.
        /// </summary>
        private string recordTipText = LangEx.Get("GeneralHotkeyStart");
           
        /// <summary>
        /// 边界图片Size
        /// </summary>
        Size imageSize = DpiHelper.GetScaledSize(80, 106);

        private static readonly Color backColor = Color.FromArgb(128, 255, 255, 255);
        private static readonly Brush textBrush = new SolidBrush(Color.FromArgb(34, 34, 34));

        public MaskForm()
        {
            InitializeComponent();

            SetTransparent(false);
        }

        /// <summary>
        /// 在bitmap上绘制遮罩对话框
        /// </summary>
        /// <param name="bitmap"></param>
        protected override void DrawOnBitmapBuffer(Bitmap bitmap)
        {
            base.DrawOnBitmapBuffer(bitmap);

            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(backColor);

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // ReferPoint is in screen coordinates and is converted to bitmap coordinates here.
                Point rp = this.PointToClient(ReferPoint);
                // The image's top-left corner is rp minus this offset. Unscaled, rp (500, 400)
                // places the image at (464, 332).
                Point offset = DpiHelper.GetScaledPoint(36, 68);

                g.DrawImage(ResMgr.Table.NewerTip, rp.X - offset.X, rp.Y - offset.Y,
                    imageSize.Width, imageSize.Height);

                var font = Fonts.Font18;
                int fontHeight = font.Height; 

                // A rectangle this wide, centered at rp.X plus a scaled 30 pixels and combined
                // with the NoWrap/NoClip format, keeps long hint text on one centered line. The
                // rectangle's bottom edge sits at the image's top.
                int width = 2000;

                g.DrawString(recordTipText, font, textBrush, new RectangleF(rp.X - width / 2 + DpiHelper.GetScaledValue(30, ScaleXY.X), rp.Y - offset.Y - fontHeight, width, fontHeight), StrFormat.BothCentered);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Any click on the overlay dismisses it.
            DoClose();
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
            // MaskForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MaskForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
