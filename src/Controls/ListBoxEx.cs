/*
 * Owner-drawn list box that paints each valid item itself. It fills the item bounds with the
 * ResMgr.Table selection colour or the control's BackColor, then draws the item's display text
 * inset by a DPI-scaled left padding, in grey when the control is disabled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// List box that draws its own items (with DrawMode OwnerDrawFixed): text vertically centred,
    /// the selected item on the list's selection colour.
    /// </summary>
    public class ListBoxEx : ListBox
    {
        /// <summary>
        /// Computed once from the DPI scale and shared by every instance.
        /// </summary>
        private static readonly int textPadding = DpiHelper.GetScaledValue(6, ScaleXY.X);

        public ListBoxEx()
        {
            this.Font = Fonts.Font12;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Index is -1 when there is no item to draw, and reading Items at that index would
            // throw, so only the base drawing runs.
            if (e.Index < 0 || e.Index >= this.Items.Count)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back = selected ? ResMgr.Table.MainListNormalSelectedBackColor : this.BackColor;
            Color fore = !Enabled ? Color.Gray : (selected ? ResMgr.Table.MainListNormalSelectedForeColor : ResMgr.Table.ContentForeColor);
            using (var brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            // The text starts textPadding from the left while its right edge stays at the item's
            // right edge; with a padding of 6 and bounds X 0, width 200, text spans 6 to 200.
            var textRect = new Rectangle(e.Bounds.X + textPadding, e.Bounds.Y, e.Bounds.Width - textPadding, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(this.Items[e.Index]), this.Font, textRect, fore,
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
