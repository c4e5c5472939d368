/*
 * A Button subclass that paints itself as a pill. GetColors turns colorStyle, solid, Enabled and
 * the mouseOn and mouseDown flags set by the mouse handlers into fill, outline and text colours.
 * OnPaint fills and outlines the pill path, then centres the image and text together. MeasureWidth
 * adds the padding, image, spacing and text, measured with the same flags OnPaint uses.
 * UpdateWidth and GetPreferredSize apply that width, with MinWidth as a floor, and CustomText and
 * SetImage call UpdateWidth while AutoWidth is true. Click handling and keyboard activation come
 * from Button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Pill-shaped push button drawn by itself: an optional 16x16 image and CustomText, in one of
    /// the ColorStyles. A plain style is outlined and fills on hover; Solid always fills. Being a
    /// Button, it works as AcceptButton/CancelButton and closes a dialog with its DialogResult.
    /// </summary>
    public class RoundButton2 : Button
    {
        /// <summary>
        /// GetColors gives Default and Gray no main colour, so they look alike, and it gives Style2
        /// the same colour as Blue.
        /// </summary>
        public enum ColorStyles
        {
            Default,
            Blue,
            CobaltBlue,
            Green,
            Gray,
            Style2
        }

        #region 静态变量
        /// <summary>
        /// Images are drawn at this scaled size whatever their own size is.
        /// </summary>
        private static readonly Size imgStandardSize = DpiHelper.GetScaledSize(16, 16);
        private static readonly int spacing = DpiHelper.GetScaledValue(4, ScaleXY.X);
        private static readonly int hPadding = DpiHelper.GetScaledValue(12, ScaleXY.X);
        private static readonly Color grayBorderColor = Color.FromArgb(189, 189, 189);
        private static readonly Color grayForeColor = Color.FromArgb(102, 102, 102);
        /// <summary>
        /// The same flags measure and draw the text, so the measured width is the drawn width.
        /// </summary>
        private const TextFormatFlags textFlags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
        #endregion

        #region 成员变量
        /// <summary>
        /// Never null, because CustomText turns null into an empty string.
        /// </summary>
        private string text = "";
        private Image normalImage;
        private Image hoverImage;
        private ColorStyles colorStyle = ColorStyles.Default;
        private bool solid;
        private bool autoWidth = true;
        /// <summary>
        /// The default of 0 puts no floor under the measured width.
        /// </summary>
        private int minWidth;
        private bool mouseOn;
        private bool mouseDown;
        #endregion

        public RoundButton2()
        {
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Cursor = Cursors.Hand;
            this.Font = Fonts.Font12;
            this.Size = new Size(120, 24);
        }

        #region Properties
        [Browsable(true)]
        public string CustomText
        {
            get { return text; }
            set
            {
                value = value ?? "";
                // Only a real change resizes and repaints.
                if (text != value)
                {
                    text = value;
                    if (AutoWidth)
                        UpdateWidth();
                    Invalidate();
                }
            }
        }

        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                Invalidate();
            }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set
            {
                hoverImage = value;
                Invalidate();
            }
        }

        public ColorStyles ColorStyle
        {
            get { return colorStyle; }
            set
            {
                // The style does not change the width, so no UpdateWidth is needed.
                colorStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Always filled in the style colour, not only under the pointer.
        /// </summary>
        public bool Solid
        {
            get { return solid; }
            set
            {
                solid = value;
                Invalidate();
            }
        }

        /// <summary>
        /// With true, the width follows the text and image whenever they change.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoWidth
        {
            get { return autoWidth; }
            set
            {
                if (autoWidth != value)
                {
                    autoWidth = value;
                    // Turning AutoWidth on resizes at once; turning it off keeps the current
                    // width.
                    if (value)
                        UpdateWidth();
                }
            }
        }

        /// <summary>
        /// UpdateWidth never makes the button narrower than this.
        /// </summary>
        public int MinWidth
        {
            get { return minWidth; }
            // A new minimum takes effect only at the next UpdateWidth.
            set { minWidth = value; }
        }

        /// <summary>
        /// With true, the pressed look is cleared before Click runs, so a click that opens a modal
        /// window does not leave the button drawn pressed.
        /// </summary>
        public bool PreEndDownState { get; set; }
        #endregion

        #region 方法
        public void SetImage(Image normal, Image hover)
        {
            normalImage = normal;
            hoverImage = hover;
            if (AutoWidth)
                UpdateWidth();
            Invalidate();
        }

        /// <summary>
        /// Width = padding on both sides + image and spacing (when there is one) + text width,
        /// at least MinWidth. The height is left as it is.
        /// </summary>
        public void UpdateWidth()
        {
            // Setting Width keeps Left where it is, so the button grows to the right. With padding
            // 12, image 16, spacing 4 and 50 px of text, the width is 94; a MinWidth of 120 makes
            // it 120.
            this.Width = Math.Max(MeasureWidth(), MinWidth);
            Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // proposedSize is ignored, and the height stays as it is.
            return new Size(Math.Max(MeasureWidth(), MinWidth), this.Height);
        }

        private int MeasureWidth()
        {
            int width = hPadding * 2;
            // Room for an image is counted only when normalImage is set.
            if (normalImage != null)
            {
                width += imgStandardSize.Width;
                // Spacing goes only between an image and text.
                if (text.Length > 0)
                    width += spacing;
            }
            if (text.Length > 0)
            {
                width += TextRenderer.MeasureText(text, this.Font, new Size(int.MaxValue, int.MaxValue), textFlags).Width;
            }
            return width;
        }

        /// <summary>
        /// Back, border and text colours for the current state. Empty back means not filled.
        /// </summary>
        private void GetColors(out Color back, out Color border, out Color fore)
        {
            Color main;
            switch (colorStyle)
            {
                case ColorStyles.Blue:
                case ColorStyles.Style2:
                    main = Color.FromArgb(114, 190, 212);
                    break;
                case ColorStyles.CobaltBlue:
                    main = Color.FromArgb(32, 122, 204);
                    break;
                case ColorStyles.Green:
                    main = Color.FromArgb(92, 184, 92);
                    break;
                default:
                    // Empty selects the outlined white look further down.
                    main = Color.Empty;
                    break;
            }

            // The disabled colours override every style and Solid.
            if (!Enabled)
            {
                back = Color.FromArgb(245, 245, 245);
                border = Color.FromArgb(221, 221, 221);
                fore = Color.FromArgb(170, 170, 170);
                return;
            }

            if (main.IsEmpty)
            {
                // Default and Gray: white, grey outline; the outline and text turn blue on hover.
                back = solid ? Color.FromArgb(238, 238, 238) : Color.White;
                border = mouseOn ? Color.FromArgb(114, 190, 212) : grayBorderColor;
                fore = mouseOn ? Color.FromArgb(114, 190, 212) : grayForeColor;
                // Pressing only greys the fill; the outline and text still follow hover.
                if (mouseDown)
                    back = Color.FromArgb(230, 230, 230);
                return;
            }

            if (solid || mouseOn)
            {
                // Pressing darkens the main colour by 0.1, hovering lightens it by 0.2, and Solid
                // without the pointer uses it as it is.
                back = mouseDown ? ControlPaint.Dark(main, 0.1f) : (mouseOn ? ControlPaint.Light(main, 0.2f) : main);
                border = back;
                fore = Color.White;
            }
            else
            {
                // Not hovered and not Solid: a white fill with the outline and text in the main
                // colour.
                back = Color.White;
                border = main;
                fore = main;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            Color back, border, fore;
            GetColors(out back, out border, out fore);

            // One pixel is taken off the width and height so the right and bottom strokes of the
            // outline stay inside the client area.
            var rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var path = CreatePillPath(rect))
            {
                using (var brush = new SolidBrush(back))
                    g.FillPath(brush, path);
                using (var pen = new Pen(border))
                    g.DrawPath(pen, path);
            }
            // Antialiasing is reset so it does not apply to the image drawing that follows.
            g.SmoothingMode = SmoothingMode.Default;

            // The hover image is used only while the pointer is on the button, and only if one is
            // set.
            var image = mouseOn && hoverImage != null ? hoverImage : normalImage;
            int contentWidth = (image != null ? imgStandardSize.Width : 0);
            Size textSize = Size.Empty;
            if (text.Length > 0)
            {
                textSize = TextRenderer.MeasureText(text, this.Font, new Size(int.MaxValue, int.MaxValue), textFlags);
                // Spacing is counted only when an image sits in front of the text.
                contentWidth += textSize.Width + (image != null ? spacing : 0);
            }

            // Image and text are centred together.
            int x = Math.Max(0, (this.Width - contentWidth) / 2);
            if (image != null)
            {
                var imgRect = new Rectangle(x, (this.Height - imgStandardSize.Height) / 2, imgStandardSize.Width, imgStandardSize.Height);
                if (Enabled)
                    g.DrawImage(image, imgRect);
                else
                    using (var bmp = new Bitmap(image, imgRect.Size))
                        ControlPaint.DrawImageDisabled(g, bmp, imgRect.X, imgRect.Y, back);
                x += imgStandardSize.Width + spacing;
            }
            if (text.Length > 0)
            {
                // The text gets the rest of the width up to the right edge and is cut with an
                // ellipsis if it does not fit.
                var textRect = new Rectangle(x, 0, Math.Max(0, this.Width - x), this.Height);
                TextRenderer.DrawText(g, text, this.Font, textRect, fore,
                    textFlags | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        private static GraphicsPath CreatePillPath(Rectangle rect)
        {
            var path = new GraphicsPath();
            // d is the smaller side, at least 1. The first arc sweeps from the bottom through the
            // left to the top, the second from the top through the right to the bottom, and
            // CloseFigure joins them. For a 119x23 rect, d is 23 and the arcs span x 0..23 and
            // 96..119.
            int d = Math.Max(1, Math.Min(rect.Height, rect.Width));
            path.AddArc(rect.X, rect.Y, d, d, 90, 180);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 180);
            path.CloseFigure();
            return path;
        }
        #endregion

        #region 事件处理器
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseOn = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseOn = false;
            // Leaving clears the pressed look even while the button is still held.
            mouseDown = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button shows the pressed look.
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (PreEndDownState && mouseDown)
            {
                mouseDown = false;
                Invalidate();
                // Update paints now instead of waiting for the message loop, which a modal window
                // opened from Click would hold up.
                Update();
            }
            // Button raises Click from here, so the steps above run before any handler.
            base.OnMouseUp(e);
            // The pressed state is cleared in every case once the base handling returns.
            mouseDown = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }
        #endregion
    }
}
