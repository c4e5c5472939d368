using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// Combo box of RoundDropDownList: draws its own items and reports in MouseIsOn whether the
    /// pointer is over it, so the frame can show its hover border.
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        private static readonly int itemHeight = DpiHelper.GetScaledValue(24, ScaleXY.Y);
        private static readonly int textPadding = DpiHelper.GetScaledValue(4, ScaleXY.X);

        public CustomComboBox()
        {
            this.Font = Fonts.Font12;
            // Mono sizes the drop-down list from ItemHeight, not from OnMeasureItem.
            this.ItemHeight = itemHeight;
        }

        /// <summary>
        /// True while the pointer is over the combo box.
        /// </summary>
        public bool MouseIsOn { get; private set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            MouseIsOn = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            MouseIsOn = false;
            base.OnMouseLeave(e);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = itemHeight;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            bool edit = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
            bool selected = !edit && (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (var brush = new SolidBrush(selected ? ResMgr.Table.MainListNormalSelectedBackColor : this.BackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            if (e.Index < 0 || e.Index >= this.Items.Count)
            {
                return;
            }
            Color fore = !Enabled ? Color.Gray : (selected ? ResMgr.Table.ContentHighlightColor : ResMgr.Table.ContentForeColor);
            var textRect = new Rectangle(e.Bounds.X + textPadding, e.Bounds.Y, Math.Max(0, e.Bounds.Width - textPadding), e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(this.Items[e.Index]), this.Font, textRect, fore,
                TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
