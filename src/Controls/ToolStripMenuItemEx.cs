/*
 * Menu item whose image and text colour follow the pointer. Each property setter and the mouse
 * enter and leave handlers first store the new value or the hovering flag, then call UpdateLook to
 * apply the matching image and colour. Both colours start from fixed RGB defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Menu item that swaps its image and text colour while the pointer is on it.
    /// </summary>
    public class ToolStripMenuItemEx : ToolStripMenuItem
    {
        private Image normalImage;
        private Image hoverImage;
        private Color normalForeColor = Color.FromArgb(123, 123, 123);
        private Color hoverForeColor = Color.FromArgb(114, 190, 212);
        /// <summary>
        /// This is true between OnMouseEnter and OnMouseLeave, and it decides which image and
        /// colour UpdateLook picks.
        /// </summary>
        private bool hovering;

        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                UpdateLook();
            }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set
            {
                hoverImage = value;
                UpdateLook();
            }
        }

        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set
            {
                normalForeColor = value;
                UpdateLook();
            }
        }

        public Color HoverForeColor
        {
            get { return hoverForeColor; }
            set
            {
                hoverForeColor = value;
                UpdateLook();
            }
        }

        /// <summary>
        /// Both images are set before a single UpdateLook, so the look is never applied with only
        /// half of the pair set.
        /// </summary>
        public void SetImages(Image normal, Image hover)
        {
            normalImage = normal;
            hoverImage = hover;
            UpdateLook();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hovering = true;
            UpdateLook();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hovering = false;
            UpdateLook();
        }

        /// <summary>
        /// A missing hover image falls back to the normal one.
        /// </summary>
        private void UpdateLook()
        {
            var image = hovering && hoverImage != null ? hoverImage : normalImage;
            // Assigning Image is skipped when the chosen image is already the one shown. For
            // example, leaving an item that has no hover image keeps normalImage.
            if (!object.ReferenceEquals(this.Image, image))
            {
                this.Image = image;
            }
            // The colour is reassigned on every call and has no fallback, since both colour fields
            // always hold a value.
            this.ForeColor = hovering ? hoverForeColor : normalForeColor;
        }
    }
}
