/*
 * A clickable navigation tile that paints an icon above a centred caption and animates the icon
 * when the pointer enters or leaves. Mouse enter and leave set MouseIsOn, which recolours the
 * background and starts a timer. Each timer tick advances tickCount and repaints only the icon
 * rectangle. DrawImage reads tickCount to pick a narrowing image, a single vertical line or a
 * widening image. IsChecked also selects the hover colours and raises IsCheckedChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace Zenvitor.AudioRecorder.Controls
{
    public class NavigationItem : UserControl
    {
        private static readonly Brush normalTextBrush = new SolidBrush(ResMgr.Table.NavigationItemNormalForeColor);
        private static readonly Brush hoverTextBrush = new SolidBrush(ResMgr.Table.NavigationItemHoverForeColor);
        private static readonly Pen normalImageMiddlePen = new Pen(ResMgr.Table.NavigationItemNormalForeColor);
        private static readonly Pen hoverImageMiddlePen = new Pen(ResMgr.Table.NavigationItemHoverForeColor);
        /// <summary>
        /// Centring is added in the static constructor, so captions are centred on both axes within
        /// the text rectangle without wrapping or clipping.
        /// </summary>
        private static readonly StringFormat textStrFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
        private static readonly Size ImageSize = DpiHelper.GetScaledSize(32, 32);
        /// <summary>
        /// Sets the frame count of one animation: ticks 1 to 12 narrow the image, tick 13 draws a
        /// line, ticks 14 to 25 widen it, and tick 26 stops the timer.
        /// </summary>
        private static readonly int imageAnimateCount = 25;

        /// <summary>
        /// Starts with an empty handler, so OnIsCheckedChanged can raise it without a null check.
        /// </summary>
        public event EventHandler IsCheckedChanged = delegate { };

        private string text = "";

        private bool animating;
        private int tickCount;

        /// <summary>
        /// The Flip fields hold clones made when the matching image is set, or null when it is set
        /// to null; DrawImage uses them for some animation frames.
        /// </summary>
        private Image normalImageFlip;
        private Image normalImage;
        private Image hoverImageFlip;
        private Image hoverImage;

        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                if (this.normalImage != value)
                {
                    this.normalImage = value;
                    this.normalImageFlip = this.normalImage == null ? null : this.normalImage.Clone() as Image;
                }
            }
        }
        public Image HoverImage
        {
            get { return hoverImage; }
            set
            {
                if (this.hoverImage != value)
                {
                    this.hoverImage = value;
                    this.hoverImageFlip = this.hoverImage == null ? null : this.hoverImage.Clone() as Image;
                }
            }
        }

        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    this.OnIsCheckedChanged();
                }
            }
        }

        private bool mouseIsOn;
        /// <summary>
        /// Changing the value recolours the control and starts the animation; setting the same
        /// value does nothing.
        /// </summary>
        private bool MouseIsOn
        {
            get { return mouseIsOn; }
            set
            {
                if (this.mouseIsOn != value)
                {
                    this.mouseIsOn = value;
                    this.UpdateBackColor();
                    this.StartAnimating();
                }
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        public string CustomText
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                    // Only the caption area is repainted.
                    Invalidate(GetTextRect());
                }
            }
        }

        static NavigationItem()
        {
            textStrFormat.LineAlignment = StringAlignment.Center;
            textStrFormat.Alignment = StringAlignment.Center;
        }

        public NavigationItem()
        {
            InitializeComponent();
            // At 15 ms a tick, one run of 26 ticks is nominally about 390 ms.
            this.timer.Interval = 15;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MouseIsOn = true;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseIsOn = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawImage(e.Graphics);
            DrawText(e.Graphics);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            ++tickCount;
            Invalidate(GetImageRect());
            // The stop check runs after the repaint, so tickCount stays at 26 and DrawImage falls
            // through to its full-size branch.
            if (tickCount > imageAnimateCount)
            {
                timer.Stop();
                animating = false;
            }
        }

        private void OnIsCheckedChanged()
        {
            UpdateBackColor();
            this.Invalidate();
            this.IsCheckedChanged(this, EventArgs.Empty);
        }

        public void SetImages(Image normalImg, Image hoverImg)
        {
            this.NormalImage = normalImg;
            this.HoverImage = hoverImg;
            this.Invalidate();
        }

        /// <summary>
        /// If a run is already in progress it is not restarted; later frames just follow the
        /// current MouseIsOn.
        /// </summary>
        private void StartAnimating()
        {
            if (animating)
            {
                return;
            }
            tickCount = 0;
            animating = true;
            timer.Start();
        }

        private void UpdateBackColor()
        {
            // Checked and hovered share the same highlight colour, so unchecking keeps the
            // highlight while the pointer stays on the control.
            this.BackColor = this.IsChecked || this.MouseIsOn ? ResMgr.Table.NavigationItemHoverBackColor : ResMgr.Table.NavigationItemNormalBackColor;
        }

        private void DrawImage(Graphics graphics)
        {
            Image image = null;
            RectangleF rect = RectangleF.Empty;
            Rectangle imageRect = GetImageRect();

            // With 25 frames, ticks 1 to 12 shrink the width to W*(25-2t)/25 and shift the left
            // edge by W*t/25 to keep it centred; for example, t=1 gives 23/25 of W.
            if (tickCount <= imageAnimateCount / 2 && tickCount > 0)
            {
                image = this.MouseIsOn ? this.hoverImage : (this.IsChecked ? this.hoverImageFlip : this.normalImageFlip);
                rect = new RectangleF(imageRect.Left + (float)imageRect.Width * tickCount / imageAnimateCount, imageRect.Top, (float)imageRect.Width * (imageAnimateCount - tickCount * 2) / imageAnimateCount, imageRect.Height);
            }
            else if (tickCount > imageAnimateCount / 2 + 1 && tickCount <= imageAnimateCount)
            {
                image = this.MouseIsOn ? this.hoverImageFlip : (this.IsChecked ? this.HoverImage : this.NormalImage);
                rect = new RectangleF(imageRect.Left + (float)imageRect.Width * (imageAnimateCount - tickCount) / imageAnimateCount, imageRect.Top, (float)imageRect.Width * (tickCount * 2 - imageAnimateCount) / imageAnimateCount, imageRect.Height);
            }
            else if (tickCount == imageAnimateCount / 2 + 1)
            {
                int middleX = imageRect.Left + imageRect.Width / 2;
                graphics.DrawLine((MouseIsOn || IsChecked) ? hoverImageMiddlePen : normalImageMiddlePen, middleX, imageRect.Top, middleX, imageRect.Bottom);
            }
            else
            {
                image = this.MouseIsOn ? this.hoverImageFlip : (this.IsChecked ? this.HoverImage : this.NormalImage);
                rect = imageRect;
            }

            // Nothing is drawn if no image is assigned; an empty rect comes from the line-only
            // frame.
            if (image != null && !rect.IsEmpty)
            {
                graphics.DrawImage(image, rect);
            }
        }

        private void DrawText(Graphics graphics)
        {
            Brush brush = this.MouseIsOn || this.IsChecked ? hoverTextBrush : normalTextBrush;
            Rectangle textRect = GetTextRect();

            if (brush != null && !string.IsNullOrEmpty(CustomText))
            {
                graphics.DrawString(CustomText, Fonts.Font12Bold, brush, textRect, textStrFormat);
            }
        }

        /// <summary>
        /// Centres the icon horizontally, with its vertical centre at 38% of the height; on a
        /// 136x100 client with a 32x32 size this gives (52,22,32,32).
        /// </summary>
        private Rectangle GetImageRect()
        {
            int middleX = this.ClientRectangle.Left + this.ClientRectangle.Width / 2;
            int middleY = (this.ClientRectangle.Top + this.ClientRectangle.Height * 38 / 100);
            return new Rectangle(middleX - ImageSize.Width / 2, middleY - ImageSize.Height / 2, ImageSize.Width, ImageSize.Height);
        }

        private Rectangle GetTextRect()
        {
            // The caption band runs from 60% to 80% of the height, for example y 60 to 80 on a
            // 100-pixel-high control.
            int top = this.ClientRectangle.Top + this.ClientRectangle.Height * 60 / 100;
            int height = this.ClientRectangle.Height * 20 / 100;
            return new Rectangle(this.ClientRectangle.Left, top, this.ClientRectangle.Width, height);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the timer, so disposing it also stops and releases the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the timer inside components, hooks its Tick event, and sets DPI scaling, double
        /// buffering against flicker during animation, and the 136x100 default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // NavigationItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.DoubleBuffered = true;
            this.Name = "NavigationItem";
            this.Size = new System.Drawing.Size(136, 100);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer;
    }
}
