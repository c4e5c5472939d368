using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Flat white renderer of the content menus (tools menu, main menu, playlist menu): a thin
    /// border, a light hover band, one-pixel separators and no gradients.
    /// </summary>
    public class ContentMenuRender : ToolStripProfessionalRenderer
    {
        private static readonly Color borderColor = Color.FromArgb(221, 221, 221);
        private static readonly Color hoverBackColor = Color.FromArgb(245, 249, 250);

        public ContentMenuRender()
        {
            this.RoundedEdges = false;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            e.Graphics.Clear(Color.White);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // The image margin keeps the menu's white background.
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Only drop-downs get a frame; a menu strip on a page stays borderless.
            if (e.ToolStrip is ToolStripDropDown)
            {
                using (var pen = new Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
                }
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected && e.Item.Enabled)
            {
                using (var brush = new SolidBrush(hoverBackColor))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            int y = e.Item.Height / 2;
            using (var pen = new Pen(ResMgr.Table.ContentSeperatorColor))
            {
                e.Graphics.DrawLine(pen, 4, y, e.Item.Width - 4, y);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Disabled items are drawn grey; the others keep the item's own colour, which
            // ToolStripMenuItemEx switches on hover.
            e.TextColor = e.Item.Enabled ? e.Item.ForeColor : Color.Gray;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = e.Item != null && e.Item.Selected ? ResMgr.Table.ContentHighlightColor : Color.Gray;
            base.OnRenderArrow(e);
        }
    }
}
