/*
 * Paints each item itself: a background picked by selection and by whether the pointer is over it,
 * then the text indented by a scaled padding. Mouse moves and leaving the control keep a hover
 * index, and each change repaints the list so that both the old and the new hover items are
 * redrawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// List of a drop-down (RoundDropDown): draws its own items (DrawMode OwnerDrawFixed) and
    /// highlights the item under the pointer as well as the selected one.
    /// </summary>
    public class CustomListBox : ListBox
    {
        private static readonly int textPadding = DpiHelper.GetScaledValue(8, ScaleXY.X);
        private static readonly Color hoverBackColor = Color.FromArgb(245, 249, 250);
        /// <summary>
        /// -1 means no item. IndexFromPoint also gives -1 over empty space below the last item.
        /// </summary>
        private int hoverIndex = -1;

        public CustomListBox()
        {
            this.Font = Fonts.Font12;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Skips indexes outside Items, such as -1, because the Items lookup below would throw
            // on them.
            if (e.Index < 0 || e.Index >= this.Items.Count)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            // Selection wins over hover for the background. The text takes the highlight colour in
            // either case.
            Color back = selected ? ResMgr.Table.MainListNormalSelectedBackColor
                       : (e.Index == hoverIndex ? hoverBackColor : this.BackColor);
            Color fore = selected || e.Index == hoverIndex ? ResMgr.Table.ContentHighlightColor : ResMgr.Table.ContentForeColor;
            using (var brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            var textRect = new Rectangle(e.Bounds.X + textPadding, e.Bounds.Y, e.Bounds.Width - textPadding, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(this.Items[e.Index]), this.Font, textRect, fore,
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetHoverIndex(IndexFromPoint(e.Location));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHoverIndex(-1);
        }

        private void SetHoverIndex(int index)
        {
            // Repaints only when the index changes, since the mouse fires many moves within one
            // item.
            if (index != hoverIndex)
            {
                hoverIndex = index;
                Invalidate();
            }
        }
    }
}
