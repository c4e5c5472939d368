/*
 * Paints a borderless popup's title bar with only the standard caption buttons, placed from the
 * right the same way as MainFrameForm, and ties the popup's visibility to its owner.
 * InitializeComponent turns off both the maximize and minimize boxes and the taskbar entry, so by
 * default only the close button is drawn and the title can extend up to it. On load it subscribes
 * to the owner's VisibleChanged event and on close removes that handler. While open, the popup
 * therefore hides and reappears along with its owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public partial class PopupFrameForm : FrameForm
    {
        /// <summary>
        /// Static brushes and a pen shared by all popups.
        /// </summary>
        protected override Brush WinHeaderBrush
        {
            get
            {
                return PopupFrameForm.winHeaderBrush;
            }
        }

        protected override Brush WinTitleBrush
        {
            get
            {
                return PopupFrameForm.winTitleBrush;
            }
        }

        /// <summary>
        /// The bottom pen uses the header back colour, so the line under the header blends into it.
        /// </summary>
        protected override Pen WinHeaderBottomPen
        {
            get
            {
                return PopupFrameForm.winHeaderBottomPen;
            }
        }

        public PopupFrameForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Close is always drawn, while maximize (shown with restore images when maximized) and
        /// minimize appear only if their boxes are enabled. Pressed beats hover, and hover beats
        /// normal.
        /// </summary>
        protected override void DrawButtons(System.Drawing.Graphics graphics)
        {
            Image img = this.MouseDownBtnClose ? ResMgr.Table.HeaderCloseBtnDown : this.MouseHoverBtnClose ? ResMgr.Table.HeaderCloseBtnHover : ResMgr.Table.HeaderCloseBtnNormal;
            graphics.DrawImage(img, this.GetCloseButtonRect());

            if (this.MaximizeBox)
            {
                bool max = (this.WindowState == FormWindowState.Maximized);
                Image imgMax = max ? ResMgr.Table.HeaderRestoreBtnNormal : ResMgr.Table.HeaderMaxBtnNormal;

                if (MouseDownBtnMax)
                {
                    imgMax = max ? ResMgr.Table.HeaderRestoreBtnDown : ResMgr.Table.HeaderMaxBtnDown;
                }
                else if (MouseHoverBtnMax)
                {
                    imgMax = max ? ResMgr.Table.HeaderRestoreBtnHover : ResMgr.Table.HeaderMaxBtnHover;
                }

                graphics.DrawImage(imgMax, this.GetMaxButtonRect());
            }

            if (this.MinimizeBox)
            {
                Image imgMin = MouseDownBtnMin ? ResMgr.Table.HeaderMinBtnDown : MouseHoverBtnMin ? ResMgr.Table.HeaderMinBtnHover : ResMgr.Table.HeaderMinBtnNormal;
                graphics.DrawImage(imgMin, GetMinButtonRect());
            }
        }

        /// <summary>
        /// Same right-to-left layout as MainFrameForm: close at the right margin, then maximize and
        /// minimize each one button plus spacing further left. All are centred vertically in the
        /// header plus one pixel.
        /// </summary>
        protected override Rectangle GetCloseButtonRect()
        {
            return new Rectangle(this.Width - topButtonRightMargin - buttonSize.Width, (HEADER_HEIGHT - buttonSize.Height) / 2 + 1, buttonSize.Width, buttonSize.Height);
        }
        protected override Rectangle GetMaxButtonRect()
        {
            if (!this.MaximizeBox)
            {
                return Rectangle.Empty;
            }

            return new Rectangle(this.Width - topButtonRightMargin - buttonSize.Width - topButtonInnerSpacing - buttonSize.Width,
                (HEADER_HEIGHT - buttonSize.Height) / 2 + 1, buttonSize.Width, buttonSize.Height);
        }
        protected override Rectangle GetMinButtonRect()
        {
            if (!this.MinimizeBox)
            {
                return Rectangle.Empty;
            }

            // Without a maximize box, minimize takes its slot.
            if (!this.MaximizeBox)
            {
                return new Rectangle(this.Width - topButtonRightMargin - buttonSize.Width - topButtonInnerSpacing - buttonSize.Width,
                    (HEADER_HEIGHT - buttonSize.Height) / 2 + 1, buttonSize.Width, buttonSize.Height);
            }
            else
            {
                return new Rectangle(this.Width - topButtonRightMargin - buttonSize.Width - topButtonInnerSpacing * 2 - buttonSize.Width * 2,
                    (HEADER_HEIGHT - buttonSize.Height) / 2 + 1, buttonSize.Width, buttonSize.Height);
            }
        }

        /// <summary>
        /// The title ends a margin short of the leftmost visible caption button. With the designer
        /// defaults only close is present, so on a 284-wide form where scaling leaves 8 and 21
        /// unchanged, the title ends 4 scaled units left of x 255.
        /// </summary>
        protected override Rectangle GetTitleRect()
        {
            int left = DpiHelper.GetScaledValue(10, ScaleXY.X) + IconSize.Width;

            int right = this.Width - topButtonRightMargin - buttonSize.Width ;
            if (this.MaximizeBox)
            {
                right -= buttonSize.Width + topButtonInnerSpacing;
            }
            if (this.MinimizeBox)
            {
                right -= topButtonInnerSpacing + buttonSize.Width;
            }

            int margin = DpiHelper.GetScaledValue(4, ScaleXY.X);

            return Rectangle.FromLTRB(left + margin, 1, right - margin, HEADER_HEIGHT - 1);
        }

        #region event handling functions
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.Owner != null)
            {
                // The handler is removed in OnClosed. A new EventHandler wrapping the same method
                // on the same instance compares equal, so the -= detaches it.
                this.Owner.VisibleChanged += new EventHandler(this.OnOwnerVisibleChanged);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (this.Owner != null)
            {
                this.Owner.VisibleChanged -= new EventHandler(this.OnOwnerVisibleChanged);
            }
        }

        private void OnOwnerVisibleChanged(object sender, EventArgs e)
        {
            if (this.Owner != null)
            {
                // Copies the owner's visibility whenever it changes, so showing the owner also
                // shows this popup again, even if the popup was hidden on its own.
                this.Visible = this.Owner.Visible;
            }
        }
        #endregion
    }
}
