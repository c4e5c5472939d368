/*
 * Draws a checkbox in a user-painted control: a small square box at the left edge, centred
 * vertically, with optional text to its right. Clicking anywhere on the control flips IsChecked.
 * The IsChecked setter repaints and raises IsCheckedChanged only when the value really changes.
 * Mouse enter and leave set a hover flag, which OnPaint and DrawText read to pick border and text
 * colours. When AutoWidth is on, changing CustomText resizes the control from the measured text.
 * Turning AutoWidth on later does not resize it, so UpdateWidth has to be called then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    [System.ComponentModel.DefaultEvent("Click")]
    public partial class CustomCheckBox : UserControl
    {
        public CustomCheckBox()
        {
            InitializeComponent();
            // User painting, all painting in WM_PAINT and double buffering keep flicker down,
            // since OnPaint redraws the box and text on every invalidation.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        /// <summary>
        /// These colours are shared by all instances. The hover colour also serves as the border of
        /// a checked box and as the colour of hovered text.
        /// </summary>
        static Color normalBorderColor = Color.FromArgb(189, 189, 189);
        static Color hoverBorderColor = Color.FromArgb(138, 195, 211);
        static Color disabledForeColor = Color.Gray;
        static Color backColor = Color.FromArgb(238, 238, 238);

        static Image checkedHookImg = ResMgr.Table.CheckHook;
        /// <summary>
        /// Box size, scaled for DPI from a 12 by 12 base. GetImageRect, DrawText and UpdateWidth
        /// all lay out from it.
        /// </summary>
        static Size ImageSize = DpiHelper.GetScaledSize(12, 12);
        /// <summary>
        /// NoWrap keeps the text on one line, so measuring and drawing agree. The static
        /// constructor adds vertical centring.
        /// </summary>
        static StringFormat textStrFormat = new StringFormat(StringFormatFlags.NoClip | StringFormatFlags.NoWrap);

        static CustomCheckBox()
        {
            textStrFormat.LineAlignment = StringAlignment.Center;
        }
        bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    this.Invalidate();
                    // Raised after Invalidate. The event starts with an empty handler, so raising
                    // it needs no null check.
                    IsCheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        #region dynamicWidth
        [DefaultValue(false)]
        public bool AutoWidth { get; set; }
        string customText = "";
        public string CustomText
        {
            get
            {
                return customText;
            }
            set
            {
                // An unchanged value skips the measuring and the repaint.
                if (customText != value)
                {
                    customText = value;
                    if (AutoWidth)
                    {
                        UpdateWidth();
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Width is the box width, plus a scaled 4-pixel margin, plus the measured text width, plus
        /// one font height of slack. With a 12-pixel box, a 4-pixel margin, text measuring 60 and a
        /// 15-pixel font, the width is 91.
        /// </summary>
        public void UpdateWidth()
        {
            var textHeadMarginWidth = DpiHelper.GetScaledValue(4, ScaleXY.X);
            var width = ImageSize.Width;
            width += textHeadMarginWidth;
            // A 1 by 1 bitmap gives a Graphics to measure with, so measuring doesn't depend on the
            // control's own window.
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                // 1000 is the layout width limit passed to MeasureString.
                var size = g.MeasureString(this.CustomText, this.Font, 1000, textStrFormat).ToSize();
                width += size.Width + this.Font.Height;
            }
            this.Width = width;
            this.Invalidate();
        }
        #endregion
        public event EventHandler IsCheckedChanged = (c, e) => { };
        string tooltipText = "";

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                if (tooltipText != value)
                {
                    tooltipText = value;
                    // Uses the tooltip created in InitializeComponent, so the text shows when
                    // hovering anywhere over the control.
                    toolTip.SetToolTip(this, tooltipText);
                }
            }
        }
        #region MouseEvent
        bool mouseIsOn = false;
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.mouseIsOn = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.mouseIsOn = false;
            this.Invalidate();
        }

        /// <summary>
        /// The toggle happens before base.OnClick, so IsCheckedChanged fires before Click, and
        /// Click handlers already see the new state.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            this.IsChecked = !this.IsChecked;
            base.OnClick(e);
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = this.GetImageRect();
            e.Graphics.FillRectangle(Brushes.White, rect);
            // A checked or hovered box gets the hover border. The hook image is drawn only when
            // checked, and it is stretched to the box rectangle.
            if (IsChecked || this.mouseIsOn)
            {
                using (var pen = new Pen(hoverBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, rect);
                }
                if (IsChecked)
                {
                    e.Graphics.DrawImage(checkedHookImg, rect);
                }
            }
            else
            {
                using (var pen = new Pen(normalBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
            if (!string.IsNullOrEmpty(this.CustomText))
            {
                DrawText(e.Graphics);
            }
        }

        private void DrawText(Graphics graphics)
        {
            // Disabled text is grey. Enabled text uses the hover colour while the mouse is over
            // the control, and ForeColor otherwise.
            using (var brush = new SolidBrush(this.Enabled ? (mouseIsOn ? hoverBorderColor : this.ForeColor) : Color.Gray))
            {
                var textHeadMarginWidth = DpiHelper.GetScaledValue(4, ScaleXY.X);
                var rect = this.ClientRectangle;
                // Text starts after the box and the margin and fills the rest of the client width.
                // textStrFormat centres it vertically.
                rect.X += ImageSize.Width + textHeadMarginWidth;
                rect.Width -= ImageSize.Width + textHeadMarginWidth;
                graphics.DrawString(this.CustomText, this.Font, brush, rect, textStrFormat);
            }
        }

        private Rectangle GetImageRect()
        {
            // Width and height are one less than the box size because DrawRectangle with a 1-pixel
            // pen covers one extra pixel. A client height of 20 with a 12-pixel box puts the top
            // at 4.
            return new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top + (this.ClientRectangle.Height - ImageSize.Height) / 2, ImageSize.Width - 1, ImageSize.Height - 1);
        }
    }
}
