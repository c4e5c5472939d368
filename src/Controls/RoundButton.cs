/*
 * Draws a pill-shaped button on top of RoundCtrl, with an optional image at a fixed DPI-scaled
 * size and one line of centered text over a background whose color follows the checked and hover
 * state. Setting CustomText, Image or AutoWidth recomputes the width through UpdateWidth when auto
 * width is on. UpdateWidth measures the text with the same StringFormat that DrawText later uses.
 * OnPaint fills the inherited rounded outline, then draws the image, then the text; image and text
 * positions come from HPadding and the image size, so they match the width UpdateWidth reserved.
 * Clicks raise RegionClick only inside the rounded outline, not anywhere in the rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    [DefaultEvent("RegionClick")]
    public class RoundButton : RoundCtrl
    {
        #region Properties
        /// <summary>
        /// Used as the padding on both sides in UpdateWidth and as the image's left offset when
        /// text is present. Setting it neither resizes nor repaints, so the change shows only after
        /// the next UpdateWidth or repaint.
        /// </summary>
        public int HPadding
        {
            get { return hPadding; }
            set { hPadding = value; }
        }

        /// <summary>
        /// These colors are read only at paint time in DrawBackground, and setting them does not
        /// invalidate. A NormalBackColor of Transparent makes DrawBackground skip painting entirely
        /// while the button is neither hovered nor checked.
        /// </summary>
        public Color NormalBackColor
        {
            get { return normalBackColor; }
            set { normalBackColor = value; }
        }

        public Color CheckedBackColor
        {
            get { return checkedBackColor; }
            set { checkedBackColor = value; }
        }

        public Color HoverBackColor
        {
            get { return hoverBackColor; }
            set { hoverBackColor = value; }
        }

        [DefaultValue(true)]
        public bool AutoWidth
        {
            get { return autoWidth; }
            set
            {
                // Turning AutoWidth on resizes to the content at once; turning it off keeps
                // whatever width the control has.
                if (autoWidth != value)
                {
                    this.autoWidth = value;
                    UpdateWidth();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Holds the label text apart from Control.Text; the attributes keep it visible in the
        /// designer and in IntelliSense.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string CustomText
        {
            get { return this.text; }
            set
            {
                if (text != value)
                {
                    text = value;

                    if (AutoWidth)
                        UpdateWidth();

                    this.Invalidate();
                }
            }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                // The comparison is by reference, so assigning a different Image instance
                // re-measures and repaints even if its pixels are the same.
                if (!object.ReferenceEquals(image, value))
                {
                    image = value;
                    if (AutoWidth)
                        UpdateWidth();
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(false)]
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    this.Invalidate();
                    // Raised only on a real change, after the repaint is requested. The empty
                    // default handler lets it be invoked without a null check.
                    IsCheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Forces the hover color without the pointer being over the button. IsChecked still takes
        /// priority over it in DrawBackground.
        /// </summary>
        public bool HoverChecked
        {
            get { return hoverChecked; }
            set
            {
                if (hoverChecked != value)
                {
                    hoverChecked = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region 常量
        /// <summary>
        /// NoWrap and NoClip keep the text on one line, and sharing one format between measuring
        /// and drawing keeps the measured width consistent with what is drawn.
        /// </summary>
        private static readonly StringFormat textStrFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        /// <summary>
        /// A static brush shared by every RoundButton, so its color is taken from the resource
        /// table once per process.
        /// </summary>
        private static Brush textBrush = new SolidBrush(ResMgr.Table.RoundButtonForeColor);
        private static readonly int spacing;
        #endregion

        #region 静态变量
        static RoundButton()
        {
            spacing = 0;
            // The image is always scaled into this size whatever its real dimensions, and
            // UpdateWidth, DrawImage and DrawText all use it.
            imgStandardSize = DpiHelper.GetScaledSize(16, 16);
            textStrFormat.Alignment = StringAlignment.Center;
            textStrFormat.LineAlignment = StringAlignment.Center;
        }
        #endregion

        #region 成员变量
        private int hPadding = DpiHelper.GetScaledValue(16, ScaleXY.X);
        private Color normalBackColor = Color.Transparent;
        private Color checkedBackColor = ResMgr.Table.RoundButtonCheckedBackColor;
        private Color hoverBackColor = ResMgr.Table.RoundButtonHoverBackColor;
        private bool autoWidth = true;
        private string text = "";
        private Image image;
        private bool isChecked;
        private bool hoverChecked;
        #endregion

        #region 事件
        /// <summary>
        /// The empty lambda initializers mean the events can be raised without checking for
        /// subscribers.
        /// </summary>
        public event EventHandler RegionClick = (c, e) => { };
        public event EventHandler IsCheckedChanged = (c, e) => { };
        #endregion

        #region 构造函数
        public RoundButton()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint
                            | ControlStyles.AllPaintingInWmPaint
                            | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            
            this.Font = Fonts.Font12;
        }
        #endregion

        #region 方法
        public void UpdateWidth()
        {
            // Width is the padding on both sides, plus the image and spacing when there is an
            // image, plus the measured text and one font height when there is text. With HPadding
            // 16, a 16-wide image, text measuring 40 and a font height of 16, the width is 32 + 16
            // + 0 + 40 + 16 = 104.
            int width = HPadding * 2;

            if (Image != null)
            {
                width += imgStandardSize.Width;
                width += spacing;
            }

            if (!string.IsNullOrEmpty(CustomText))
            {

                using (var g = this.CreateGraphics())
                {
                    // The 1000 is the layout width limit passed to MeasureString. The temporary
                    // Graphics is disposed as soon as the text is measured.
                    Size s = g.MeasureString(this.CustomText, this.Font, 1000, textStrFormat).ToSize();
                    width += s.Width;
                    width += this.Font.Height;
                }
            }
            this.Width = width;
            this.Invalidate();
        }

        #region 事件处理器
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // MouseInRegion comes from the rounded-path hit test, so clicks in the corners outside
            // the arcs do not raise RegionClick.
            if (this.MouseInRegion)
                RegionClick(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The container restores the Graphics state, including the SmoothingMode set in
            // DrawBackground, even if drawing throws.
            var state = e.Graphics.BeginContainer();
            try
            {
                DrawBackground(e.Graphics);
                DrawImage(e.Graphics);
                DrawText(e.Graphics);
            }
            finally
            {
                e.Graphics.EndContainer(state);
            }

        }
        #endregion
        #region private
        private void DrawBackground(Graphics graphics)
        {
            // OutLine stays null until RoundCtrl first handles a size change.
            if (OutLine == null)
                return;

            // With no hover, no checked state and a transparent normal color, nothing is painted
            // and the parent shows through.
            if (!MouseInRegion && !IsChecked && !HoverChecked && NormalBackColor == Color.Transparent)
                return;

            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Priority is checked color first, then the hover color for the pointer or
            // HoverChecked, then the normal color.
            var color = IsChecked
                            ? CheckedBackColor
                            : (MouseInRegion || HoverChecked ? HoverBackColor : NormalBackColor);
            using (var region = new Region(OutLine))
            using (var b = new SolidBrush(color))
                graphics.FillRegion(b, region);

            // Region fills are not anti-aliased, so the path is also stroked in the same color to
            // soften the rounded edge.
            using (var p = new Pen(color))
                graphics.DrawPath(p, OutLine);
        }

        /// <summary>
        /// 绘制图片，如果有提示文本显示，则图片向左对齐，如果没有提示文本，则图片居中对齐。
        /// </summary>
        /// <param name="graphics">GDI+ Graphics 对象</param>
        private void DrawImage(Graphics graphics)
        {
            if (Image == null)
                return;

            Rectangle rect;
            if (string.IsNullOrEmpty(CustomText))
            {
                // With no text, the image is centered both ways in the client area.
                rect = new Rectangle(this.ClientRectangle.Left + (this.ClientRectangle.Width - imgStandardSize.Width) / 2,
                    this.ClientRectangle.Top + (this.ClientRectangle.Height - imgStandardSize.Height) / 2,
                    imgStandardSize.Width, imgStandardSize.Height);
            }
            else
            {
                // With text, the image starts at HPadding, matching the leading padding
                // UpdateWidth reserved, and is centered vertically.
                rect = new Rectangle(this.ClientRectangle.Left + HPadding,
                    this.ClientRectangle.Top + (this.ClientRectangle.Height - imgStandardSize.Height) / 2,
                    imgStandardSize.Width, imgStandardSize.Height);
            }

            graphics.DrawImage(Image, rect);
        }

        /// <summary>
        /// 绘制提示文本
        /// </summary>
        /// <param name="graphics">GDI+ Graphics 对象</param>
        private void DrawText(Graphics graphics)
        {
            if (string.IsNullOrEmpty(CustomText))
                return;

            Rectangle rect = this.ClientRectangle;
            if (Image != null)
            {
                // The text rectangle starts after the padding, the image and the spacing, and
                // leaves HPadding on the right. At width 104 with HPadding 16 and a 16-wide image,
                // X is 32 and Width is 104 - 32 - 16 = 56; the text is centered in that span. With
                // no image, the whole client rectangle is used.
                rect.X += HPadding + imgStandardSize.Width + spacing;
                rect.Width = this.ClientRectangle.Width - rect.X - HPadding;
            }
            graphics.DrawString(CustomText, Font, RoundButton.textBrush, rect, RoundButton.textStrFormat);
        }
        #endregion
        #endregion

        #region 成员
        /// <summary>
        /// Assigned once in the static constructor from a DPI-scaled 16x16.
        /// </summary>
        private static readonly Size imgStandardSize;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults; the 120 width is replaced by UpdateWidth whenever content changes
        /// while AutoWidth is on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "RoundButton";
            this.Size = new System.Drawing.Size(120, 22);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
