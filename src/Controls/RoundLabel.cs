/*
 * Draws one line of text inside a white, anti-aliased pill with a themed border, and keeps a
 * tooltip that holds the whole text. Changing Text updates the tooltip and repaints. Painting
 * builds the pill from two half-circle arcs and places the text between the centres of the two
 * caps.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Read-only text in a pill-shaped frame, used to show a folder path. Text that does not fit
    /// ends in an ellipsis and is shown whole in the tooltip.
    /// </summary>
    public class RoundLabel : Control
    {
        private readonly ToolTip toolTip = new ToolTip();

        public RoundLabel()
        {
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Font = Fonts.Font12;
            this.Size = DpiHelper.GetScaledSize(200, 24);
            this.TabStop = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            toolTip.SetToolTip(this, this.Text);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            // Using one pixel less than the client size keeps the right and bottom border strokes
            // inside the control.
            var rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // d is the cap diameter, taken from the shorter side. At 200 by 24 the rect is 199 by
            // 23, so d is 23. Max keeps it at least 1 when the control is collapsed.
            int d = Math.Max(1, Math.Min(rect.Width, rect.Height));

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var path = new GraphicsPath())
            {
                // The left cap sweeps from the bottom (90) round to the top, and the right cap
                // from the top (270) round to the bottom. CloseFigure then adds the straight top
                // and bottom edges.
                path.AddArc(rect.X, rect.Y, d, d, 90, 180);
                path.AddArc(rect.Right - d, rect.Y, d, d, 270, 180);
                path.CloseFigure();
                g.FillPath(Brushes.White, path);
                using (var pen = new Pen(ResMgr.Table.RoundTextBoxNormalBorderColor1))
                {
                    g.DrawPath(pen, path);
                }
            }
            g.SmoothingMode = SmoothingMode.Default;

            // The text runs from the centre of the left cap across Width minus d, which is 11 to
            // 188 for a control 200 wide.
            var textRect = new Rectangle(d / 2, 0, Math.Max(0, this.Width - d), this.Height);
            TextRenderer.DrawText(g, this.Text, this.Font, textRect, Enabled ? ResMgr.Table.ContentForeColor : Color.Gray,
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.PathEllipsis);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tooltip is not held in a components container, so it is released here.
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
