/*
 * Draws and drives a custom title bar for the main window. Next to the base caption buttons it
 * lays out menu, options, message and account buttons from right to left, tracks hover and pressed
 * state for each, and raises virtual click hooks for subclasses. Every rectangle is computed from
 * the current Width when it is asked for, so the layout follows resizing without stored positions.
 * Mouse handlers update state through properties that invalidate only the affected button.
 * DrawButtons then picks the normal, hover or pressed image from that state, reading Account
 * settings at each paint to decide which buttons appear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public partial class MainFrameForm : FrameForm
    {
        /// <summary>
        /// Pressed and hover flags for the four extra header buttons. Write them through the
        /// matching properties so that a repaint is triggered.
        /// </summary>
        private bool mouseDownBtnMenu = false;
        private bool mouseHoverBtnMenu = false;
        private bool mouseDownBtnOptions = false;
        private bool mouseHoverBtnOptions = false;
        private bool showAccountAlert = false;
        private int newMessageCount = 0;
        private bool mouseDownBtnMessage = false;
        private bool mouseHoverBtnMessage = false;
        private bool mouseDownBtnAccount = false;
        private bool mouseHoverBtnAccount = false;

        /// <summary>
        /// Header colours come from a static pen and brushes that every instance of this form
        /// shares.
        /// </summary>
        protected override Pen WinHeaderBottomPen
        {
            get
            {
                return MainFrameForm.winHeaderBottomPen;
            }
        }
        protected override Brush WinHeaderBrush
        {
            get
            {
                return MainFrameForm.winHeaderBrush;
            }
        }
        protected override Brush WinTitleBrush
        {
            get
            {
                return MainFrameForm.winTitleBrush;
            }
        }

        /// <summary>
        /// Both bounds are recomputed from the current Width on each read.
        /// </summary>
        protected Rectangle MenuButtonBounds
        {
            get
            {
                return this.GetMenuButtonRect();
            }
        }

        protected Rectangle OptionsButtonBounds
        {
            get
            {
                return this.GetOptionsButtonRect();
            }
        }

        /// <summary>
        /// Gates both drawing and clicking of the account button. GetAccountButtonRect still
        /// returns a rectangle even when this is false.
        /// </summary>
        public bool ShowAccountButton
        {
            get
            {
                return Account.UseAccount && !Program.StartedByUnlimited;
            }
        }

        public MainFrameForm()
        {
            InitializeComponent();
        }

        #region mouse events
        /// <summary>
        /// Each state property here repaints only when its value actually changes, and only the
        /// rectangle of its own button. Repeated mouse moves that give the same result therefore
        /// cause no redraw.
        /// </summary>
        protected bool MouseDownBtnMenu
        {
            get
            {
                return mouseDownBtnMenu;
            }
            set
            {
                if (mouseDownBtnMenu != value)
                {
                    mouseDownBtnMenu = value;
                    this.Invalidate(GetMenuButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnMenu
        {
            get
            {
                return mouseHoverBtnMenu;
            }
            set
            {
                if (mouseHoverBtnMenu != value)
                {
                    mouseHoverBtnMenu = value;
                    this.Invalidate(GetMenuButtonRect());
                }
            }
        }

        protected bool MouseDownBtnOptions
        {
            get
            {
                return mouseDownBtnOptions;
            }
            set
            {
                if (mouseDownBtnOptions != value)
                {
                    mouseDownBtnOptions = value;
                    this.Invalidate(GetOptionsButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnOptions
        {
            get
            {
                return mouseHoverBtnOptions;
            }
            set
            {
                if (mouseHoverBtnOptions != value)
                {
                    mouseHoverBtnOptions = value;
                    this.Invalidate(GetOptionsButtonRect());
                }
            }
        }

        /// <summary>
        /// The setter invalidates the account button grown by 12 pixels on every side, because the
        /// alert badge drawn by DrawButtonAlert reaches about 5 scaled pixels past the button's
        /// right edge.
        /// </summary>
        public bool ShowAccountAlert
        {
            get
            {
                return showAccountAlert;
            }
            protected set
            {
                if (showAccountAlert != value)
                {
                    showAccountAlert = value;

                    Rectangle r = GetAccountButtonRect();
                    r.Inflate(12, 12);
                    this.Invalidate(r);
                }
            }
        }

        public int NewMessageCount
        {
            get { return newMessageCount; }
            protected set
            {
                if (newMessageCount != value)
                {
                    newMessageCount = value;
                }
                // Unlike the other setters, this invalidates on every assignment, changed or not.
                // It repaints the top 80 pixels of the form's right half, for example x 142 to 284
                // on a 284-wide form.
                this.Invalidate(new Rectangle(this.Width / 2, 0, this.Width / 2, 80));
            }
        }

        protected bool MouseDownBtnMessage
        {
            get
            {
                return mouseDownBtnMessage;
            }
            set
            {
                if (mouseDownBtnMessage != value)
                {
                    mouseDownBtnMessage = value;
                    this.Invalidate(GetMessageButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnMessage
        {
            get
            {
                return mouseHoverBtnMessage;
            }
            set
            {
                if (mouseHoverBtnMessage != value)
                {
                    mouseHoverBtnMessage = value;
                    this.Invalidate(GetMessageButtonRect());
                }
            }
        }

        protected bool MouseDownBtnAccount
        {
            get
            {
                return mouseDownBtnAccount;
            }
            set
            {
                if (mouseDownBtnAccount != value)
                {
                    mouseDownBtnAccount = value;
                    this.Invalidate(GetAccountButtonRect());
                }
            }
        }
        protected bool MouseHoverBtnAccount
        {
            get
            {
                return mouseHoverBtnAccount;
            }
            set
            {
                if (mouseHoverBtnAccount != value)
                {
                    mouseHoverBtnAccount = value;
                    this.Invalidate(GetAccountButtonRect());
                }
            }
        }

        /// <summary>
        /// Hover is resolved in priority order: a base caption button (close, max, min) wins, then
        /// menu, options, message and account. At most one extra button is flagged even if
        /// rectangles overlapped. Each line reads the flags set by the lines above it, so their
        /// order matters.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            this.MouseHoverBtnMenu = !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin
                && this.GetMenuButtonRect().Contains(e.Location);
            this.MouseHoverBtnOptions = !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && !this.MouseHoverBtnMenu
                && this.GetOptionsButtonRect().Contains(e.Location);
            this.MouseHoverBtnMessage = !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && !this.MouseHoverBtnMenu && !this.MouseHoverBtnOptions
                && this.GetMessageButtonRect().Contains(e.Location);
            this.MouseHoverBtnAccount = !MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin && !this.MouseHoverBtnMenu && !this.MouseHoverBtnOptions && !this.MouseHoverBtnMessage
                && this.GetAccountButtonRect().Contains(e.Location);
        }

        /// <summary>
        /// Same cascade for pressed state, recomputed on every press, so a press outside all
        /// buttons clears the flags. The account term also reads its own previous value, so it is
        /// set only if it was not already pressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            this.MouseDownBtnMenu = !MouseDownBtnClose && !this.MouseDownBtnMax && !this.MouseDownBtnMin
                && this.GetMenuButtonRect().Contains(e.Location);
            this.MouseDownBtnOptions = !this.MouseDownBtnClose && !this.MouseDownBtnMax && !this.MouseDownBtnMin && !this.MouseDownBtnMenu
                && this.GetOptionsButtonRect().Contains(e.Location);
            this.MouseDownBtnMessage = !this.MouseDownBtnClose && !this.MouseDownBtnMax && !this.MouseDownBtnMin && !this.MouseDownBtnMenu && !this.MouseDownBtnOptions
                && this.GetMessageButtonRect().Contains(e.Location);
            this.MouseDownBtnAccount = !this.MouseDownBtnClose && !this.MouseDownBtnMax && !this.MouseDownBtnMin && !this.MouseDownBtnMenu && !this.MouseDownBtnOptions && !this.MouseDownBtnMessage && ! MouseDownBtnAccount
                && this.GetAccountButtonRect().Contains(e.Location);
        }

        /// <summary>
        /// Releasing the mouse clears every pressed flag. The click action itself is dispatched
        /// separately in OnMouseClick.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            this.MouseDownBtnMenu = this.MouseDownBtnOptions = false;
            this.MouseDownBtnAccount = MouseDownBtnMessage = false;
        }

        /// <summary>
        /// Leaving the form clears all hover flags so that no button stays highlighted.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            this.MouseHoverBtnMenu = this.MouseHoverBtnOptions = false;
            this.MouseHoverBtnMessage = this.MouseHoverBtnAccount = false;
        }

        /// <summary>
        /// Dispatch hit-tests by position alone, not by the pressed flags, in the order menu,
        /// options, message, account, and the first match wins. The message rectangle is empty when
        /// messages are hidden, so it never matches then. The account hook also checks
        /// ShowAccountButton, because its rectangle exists even when the button is hidden.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (this.GetMenuButtonRect().Contains(e.Location))
            {
                this.OnMenuButtonClicked();
            }
            else if (this.GetOptionsButtonRect().Contains(e.Location))
            {
                this.OnOptionsButtonClicked();
            }
            else if (this.GetMessageButtonRect().Contains(e.Location))
            {
                this.OnMessageButtonClicked();
            }
            else if(this.ShowAccountButton && this.GetAccountButtonRect().Contains(e.Location))
            {
                this.OnAccountBuutonClicked();
            }
        }

        /// <summary>
        /// Empty hooks that subclasses override to act on header button clicks.
        /// </summary>
        protected virtual void OnOptionsButtonClicked()
        {
        }

        protected virtual void OnMenuButtonClicked()
        {
        }

        protected virtual void OnLangButtonClicked()
        {
        }

        protected virtual void OnMessageButtonClicked()
        {
        }

        protected virtual void OnAccountBuutonClicked()
        {
        }
        #endregion

        /// <summary>
        /// Close is always drawn, while maximize and minimize are drawn only when their boxes are
        /// enabled. For every button, pressed takes precedence over hover, and hover over normal.
        /// </summary>
        protected override void DrawButtons(System.Drawing.Graphics graphics)
        {
            Image img = this.MouseDownBtnClose ? ResMgr.Table.HeaderCloseBtnDown : this.MouseHoverBtnClose ? ResMgr.Table.HeaderCloseBtnHover : ResMgr.Table.HeaderCloseBtnNormal;
            graphics.DrawImage(img, this.GetCloseButtonRect());

            if (this.MaximizeBox)
            {
                // When the window is maximized, restore images replace the maximize images in all
                // three states.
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

            // Menu, options, account and message images are skipped when the resource is null, but
            // their rectangles are still reserved in the layout.
            Image imgMenu = MouseDownBtnMenu ? ResMgr.Table.HeaderMenuBtnDown : MouseHoverBtnMenu ? ResMgr.Table.HeaderMenuBtnHover : ResMgr.Table.HeaderMenuBtnNormal;
            if (imgMenu != null)
            {
                graphics.DrawImage(imgMenu, GetMenuButtonRect());
            }

            Image imgOptions = MouseDownBtnOptions ? ResMgr.Table.HeaderOptionsBtnDown : MouseHoverBtnOptions ? ResMgr.Table.HeaderOptionsBtnHover : ResMgr.Table.HeaderOptionsBtnNormal;
            if (imgOptions != null)
            {
                graphics.DrawImage(imgOptions, GetOptionsButtonRect());
            }

            if (ShowAccountButton)
            {
                Image imgAccount = MouseDownBtnAccount ? ResMgr.Table.HeaderAccountDown : MouseHoverBtnAccount ? ResMgr.Table.HeaderAccountHover : ResMgr.Table.HeaderAccountNormal;
                Rectangle r = GetAccountButtonRect();
                if (imgAccount != null)
                {
                    graphics.DrawImage(imgAccount, r);
                }

                // The account badge passes a count of 0, so it shows no digit.
                if (ShowAccountAlert)
                {
                    DrawButtonAlert(graphics, r, ResMgr.Table.HeaderAccountAlert, 0);
                }
            }

            // The message button and its count badge appear only while Account.ShowAcountMessages
            // is set.
            if (Account.ShowAcountMessages)
            {
                Image imgMessage = MouseDownBtnMessage ? ResMgr.Table.HeaderMessageDown : MouseHoverBtnMessage ? ResMgr.Table.HeaderMessageHover : ResMgr.Table.HeaderMessageNormal;
                Rectangle r = GetMessageButtonRect();
                if (imgMessage != null)
                {
                    graphics.DrawImage(imgMessage, r);
                }

                if (NewMessageCount > 0)
                {
                    DrawButtonAlert(graphics, r, ResMgr.Table.HeaderMessageAlert, NewMessageCount);
                }
            }
        }

        /// <summary>
        /// Layout runs right to left from the right edge: close first, then maximize and minimize,
        /// each one button width plus the inner spacing further left. All buttons share one
        /// vertical position, centred in HEADER_HEIGHT and nudged down one pixel.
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

            // Without a maximize box, minimize moves into the slot that maximize would use.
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
        /// The title runs from just right of the icon to a margin short of the leftmost extra
        /// button. That button is the account rectangle when accounts are in use, otherwise the
        /// menu rectangle.
        /// </summary>
        protected override Rectangle GetTitleRect()
        {
            int left = DpiHelper.GetScaledValue(8, ScaleXY.X) + IconSize.Width;


            Rectangle r = Account.UseAccount ? GetAccountButtonRect() : GetMenuButtonRect();

            int margin = DpiHelper.GetScaledValue(4, ScaleXY.X);

            return Rectangle.FromLTRB(left + margin, 1, r.Left - margin, HEADER_HEIGHT - 2);
        }

        /// <summary>
        /// Starts at the close button's x, steps left past each enabled caption box, then leaves a
        /// 16-unit scaled gap before options. Example with scaled values margin 8, width 21,
        /// spacing 4, gap 16, Width 284 and both boxes on: close sits at 255, then 230, then 205,
        /// and options at 205 − 37 = 168. Menu lands at 143, message at 118, and account at 93, or
        /// at 118 when messages are hidden.
        /// </summary>
        protected Rectangle GetOptionsButtonRect()
        {
            int left = this.Width - topButtonRightMargin - buttonSize.Width;
            if (this.MaximizeBox)
            {
                left -= buttonSize.Width + topButtonInnerSpacing;
            }
            if (this.MinimizeBox)
            {
                left -= buttonSize.Width + topButtonInnerSpacing;
            }

            int distance = DpiHelper.GetScaledValue(16, ScaleXY.X);

            left -= distance + buttonSize.Width;

            return new Rectangle(left, (HEADER_HEIGHT - buttonSize.Height) / 2 + 1, buttonSize.Width, buttonSize.Height);
        }

        /// <summary>
        /// Menu sits one button width plus spacing left of options, and the message and account
        /// positions chain off it.
        /// </summary>
        protected Rectangle GetMenuButtonRect()
        {
            Rectangle r = GetOptionsButtonRect();
            r.X = r.X - ( topButtonInnerSpacing + buttonSize.Width);
            return r;
        }

        /// <summary>
        /// Account takes the slot left of message when messages are shown, otherwise the slot
        /// message would have used.
        /// </summary>
        protected Rectangle GetAccountButtonRect()
        {
            Rectangle r = Account.ShowAcountMessages ? GetMessageButtonRect() : GetMenuButtonRect();
            r.X = r.X - (topButtonInnerSpacing + buttonSize.Width);
            return r;
        }

        private Rectangle GetMessageButtonRect()
        {
            // Returns Rectangle.Empty, which contains no point, so hover, press and click tests
            // against it all fail.
            if (!Account.ShowAcountMessages)
            {
                return Rectangle.Empty;
            }
            Rectangle r = GetMenuButtonRect();
            r.X = r.X - (topButtonInnerSpacing + buttonSize.Width);
            return r;
        }

        private void DrawButtonAlert(Graphics graphics, Rectangle btnRect, Image img, int count)
        {
            Size s = DpiHelper.GetScaledSize(10, 10);
            // The badge is 10 by 10 scaled units, bottom-aligned with the button and shifted so
            // that it straddles the button's right edge by 5 scaled units.
            Rectangle rect = new Rectangle(btnRect.Right - s.Width + DpiHelper.GetScaledValue(5, ScaleXY.X), btnRect.Bottom - s.Height, s.Width, s.Height);
            graphics.DrawImage(img, rect);
            // A digit is drawn only for counts 1 to 9. A count of 0, or of 10 and above, shows the
            // badge image alone. The font is created and disposed on each call.
            if (count > 0 && count < 10)
            {
                using (Font font = new Font("Arial", 6, FontStyle.Bold, GraphicsUnit.Point))
                {
                    graphics.DrawString(count.ToString(), font, Brushes.White, rect, StrFormat.BothCentered);
                }
            }
        }
    }
}
