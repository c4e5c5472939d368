/*
 * Draws a button as one image stretched over the client area, choosing among the normal, hover,
 * pressed and disabled images by the current state. Mouse enter and leave set a hover flag. A left
 * press sets MouseIsDown, and a release or a change of Enabled clears it. Each of these changes
 * invalidates the control so that PaintImage redraws it. The image setters also invalidate, and
 * TooltipText passes its text to a ToolTip that the control owns and disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Button drawn as one image filling the control: normal, hover, pressed and disabled images,
    /// a tooltip, and the control's Click event. CircleButton keeps the images, tooltip and
    /// pressed state of this class and draws and hit-tests its own way.
    /// </summary>
    [DefaultEvent("Click")]
    public class ImageButton : Control
    {
        /// <summary>
        /// The control holds these images but does not dispose them; Dispose releases only the
        /// tooltip.
        /// </summary>
        private Image normalImage;
        private Image hoverImage;
        private Image downImage;
        private Image disabledImage;
        private string tooltipText = "";
        /// <summary>
        /// True between MouseEnter and MouseLeave; PaintImage uses it to choose the hover image.
        /// </summary>
        private bool mouseOn;
        private readonly ToolTip toolTip = new ToolTip();

        public ImageButton()
        {
            // ResizeRedraw is needed because the image is stretched to ClientRectangle.
            // SupportsTransparentBackColor must be set before the transparent BackColor below, or
            // WinForms rejects that color.
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.OptimizedDoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }

        #region Properties
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; Invalidate(); }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; Invalidate(); }
        }

        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; Invalidate(); }
        }

        public Image DisabledImage
        {
            get { return disabledImage; }
            set { disabledImage = value; Invalidate(); }
        }

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                // A null tooltip becomes "", so the getter never returns null.
                tooltipText = value ?? "";
                toolTip.SetToolTip(this, tooltipText);
            }
        }

        /// <summary>
        /// True from a left press until the button is released (or the control is disabled).
        /// </summary>
        protected bool MouseIsDown { get; set; }
        #endregion

        public void SetImages(Image normal, Image hover, Image down)
        {
            // With no disabled image, a disabled button shows the normal image.
            SetImages(normal, hover, down, null);
        }

        /// <summary>
        /// A missing hover, pressed or disabled image falls back to the normal one.
        /// </summary>
        public void SetImages(Image normal, Image hover, Image down, Image disabled)
        {
            // The fields are assigned directly so that all four changes cause one Invalidate
            // instead of four.
            normalImage = normal;
            hoverImage = hover;
            downImage = down;
            disabledImage = disabled;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintImage(e.Graphics);
        }

        /// <summary>
        /// Draws the image of the current state over the whole control.
        /// </summary>
        protected virtual void PaintImage(Graphics g)
        {
            Image image;
            // The checks run in priority order: disabled, then pressed, then hover. For example, a
            // press with no downImage falls through to the hover image, because MouseIsDown also
            // counts as hover, and then to the normal image.
            if (!Enabled)
                image = disabledImage ?? normalImage;
            else if (MouseIsDown && downImage != null)
                image = downImage;
            else if ((mouseOn || MouseIsDown) && hoverImage != null)
                image = hoverImage;
            else
                image = normalImage;

            // If no image is set at all, nothing is drawn and only the transparent background
            // shows.
            if (image != null)
            {
                g.DrawImage(image, this.ClientRectangle);
            }
        }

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
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press sets the pressed state, but a release of any button clears it.
            if (e.Button == MouseButtons.Left)
            {
                MouseIsDown = true;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseIsDown = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Without this reset, disabling the button during a press would leave MouseIsDown set,
            // and the pressed image would show again once the button is re-enabled.
            MouseIsDown = false;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
