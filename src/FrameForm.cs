/*
 * Borderless window base class that paints its own title bar and handles its own caption buttons.
 * The constructor turns off the system frame and reserves the header height as top padding.
 * OnPaint then draws the header background and bottom line, the icon, the title and whatever
 * DrawButtons adds. Button and title positions come from virtual Get*Rect methods that return
 * empty rectangles here, so a subclass must override them before any button or drag area responds.
 * Mouse handlers turn cursor positions into hover and pressed flags, whose setters repaint just
 * the affected button, and clicks close, toggle maximize or minimize. WndProc answers hit tests so
 * the title area drags the window and, with CanResize, the bottom-right corner resizes it.
 */
using Zenvitor.AudioRecorder.BaseForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class FrameForm : ShadowedForm
    {
        /// <summary>
        /// 标题对齐方式。
        /// </summary>
        public enum TextAlign
        {
            /// <summary>靠左对齐</summary>
            Left,
            /// <summary>居中对齐</summary>
            Center,
            /// <summary>靠右对齐</summary>
            Right
        }

        // the height is in pixel in 96 dpi
        protected static readonly int HEADER_HEIGHT = DpiHelper.GetScaledValue(36, ScaleXY.Y);
        /// <summary>
        /// Width of the resize grip zone: 8 pixels at 96 dpi, scaled horizontally. WmNcHitTest adds
        /// 3 more.
        /// </summary>
        private readonly int BorderMargin = DpiHelper.GetScaledValue(8, ScaleXY.X);

        private TextAlign titleAlign; //标题对齐方式

        /// <summary>
        /// Pressed and hover state for the three caption buttons. Each flag is read and written
        /// through the matching property below, whose setter triggers the repaint.
        /// </summary>
        private bool mouseDownBtnClose;
        private bool mouseDownBtnMax;
        private bool mouseDownBtnMin;
        private bool mouseHoverBtnClose;
        private bool mouseHoverBtnMax;
        private bool mouseHoverBtnMin;
        /// <summary>
        /// NoWrap keeps the title on one line and NoClip lets it draw past the rectangle edge;
        /// TitleAlign sets its alignment.
        /// </summary>
        private StringFormat titleTextFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        /// <summary>
        /// White at alpha 51 of 255, about 20 percent, laid over the whole client area while the
        /// form cannot take focus.
        /// </summary>
        private static Brush disabledMaskingBrush = new SolidBrush(Color.FromArgb(51, 255, 255, 255));

        private static Image iconImg = ResMgr.Table.HeaderIcon;
        /// <summary>
        /// The header icon is drawn at 24 by 24 pixels at 96 dpi, scaled for the current dpi.
        /// </summary>
        private static Size iconSize = DpiHelper.GetScaledSize(24, 24);

        private IContainer components = null;

        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(FrameForm));
        /// <summary>
        /// Takes the low 16 bits and casts through short so the sign comes back. For example,
        /// 0xFFF6 gives -10, which is how a point left of the primary monitor arrives.
        /// </summary>
        private static int LOWORD(int value)
        {
            return (short)(value & 0xffff);
        }

        /// <summary>
        /// Shifts the high 16 bits down and casts through short. For 0x0064FFF6 this gives 100,
        /// while LOWORD of the same value gives -10.
        /// </summary>
        private static int HIWORD(int value)
        {
            return (short)(value >> 16);
        }

        protected static Size IconSize
        {
            get { return iconSize; }
        }

        /// <summary>
        /// 标题对齐方式。接口&lt;see cref="TextAlign"/&gt;。
        /// </summary>
        /// 
        public TextAlign TitleAlign
        {
            get { return titleAlign; }
            // The setter also sets vertical centering and maps Left to Near, Right to Far and
            // Center to Center in titleTextFormat. The title format is therefore only correct once
            // this setter has run.
            set
            {
                titleAlign = value;
                titleTextFormat.LineAlignment = StringAlignment.Center;
                titleTextFormat.Alignment = (titleAlign == TextAlign.Center ? System.Drawing.StringAlignment.Center :
                    (titleAlign == TextAlign.Left ? StringAlignment.Near : StringAlignment.Far));
            }
        }

        /// <summary>
        /// The attribute only informs the designer; the constructor sets the real starting value.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool CanResize { get; set; }

        /// <summary>
        /// Header fill, title text and header bottom line colors; subclasses override these to
        /// theme the bar.
        /// </summary>
        protected virtual Brush WinHeaderBrush
        {
            get
            {
                return Brushes.White;
            }
        }

        protected virtual Brush WinTitleBrush
        {
            get
            {
                return Brushes.White;

            }
        }

        protected virtual Pen WinHeaderBottomPen
        {
            get
            {
                return Pens.Red;
            }
        }

        protected bool MouseDownBtnClose
        {
            get
            {
                return mouseDownBtnClose;
            }
            // Each of the six state setters does nothing when the value is unchanged and otherwise
            // invalidates only that button's rectangle. Frequent mouse moves therefore do not
            // repaint the whole form.
            set
            {
                if (mouseDownBtnClose != value)
                {
                    mouseDownBtnClose = value;
                    this.Invalidate(GetCloseButtonRect());
                }
            }
        }

        protected bool MouseDownBtnMax
        {
            get
            {
                return mouseDownBtnMax;
            }
            set
            {
                if (mouseDownBtnMax != value)
                {
                    mouseDownBtnMax = value;
                    this.Invalidate(GetMaxButtonRect());
                }
            }
        }

        protected bool MouseDownBtnMin
        {
            get
            {
                return mouseDownBtnMin;
            }
            set
            {
                if (mouseDownBtnMin != value)
                {
                    mouseDownBtnMin = value;
                    this.Invalidate(GetMinButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnClose
        {
            get
            {
                return mouseHoverBtnClose;
            }
            set
            {
                if (mouseHoverBtnClose != value)
                {
                    mouseHoverBtnClose = value;
                    this.Invalidate(GetCloseButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnMax
        {
            get
            {
                return mouseHoverBtnMax;
            }
            set
            {
                if (mouseHoverBtnMax != value)
                {
                    mouseHoverBtnMax = value;
                    this.Invalidate(GetMaxButtonRect());
                }
            }
        }

        protected bool MouseHoverBtnMin
        {
            get
            {
                return mouseHoverBtnMin;
            }
            set
            {
                if (mouseHoverBtnMin != value)
                {
                    mouseHoverBtnMin = value;
                    this.Invalidate(GetMinButtonRect());
                }
            }
        }

        /// <summary>
        /// Window style bits and message codes; CreateParams uses WS_MINIMIZEBOX and WndProc uses
        /// the message codes.
        /// </summary>
        public const int WS_SYSMENU = 0x00080000;
        public const int WS_MINIMIZEBOX = 0x00020000;
        private const int WIN32_WM_NCHITTEST = 0x0084;
        private const int WIN32_WM_SYSCOMMAND = 0x112;
        private const int WIN32_HTCAPTION = 0x2;
        private const int WIN32_HTBOTTOMRIGHT = 17;
        private const int WIN32_SC_MAXIMIZE2 = 0xF032;

        /// <summary>
        /// 标题栏 Frame 窗口可用。
        /// </summary>
        public FrameForm()
        {
            InitializeComponent();
            // User painting in WM_PAINT with double buffering lets OnPaint draw the whole frame
            // off screen without flicker. UpdateStyles applies the styles now.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            this.Text = App.Name;
            Icon = ResMgr.Table.AppIcon;
            // With no border the system draws no caption or frame, so everything visible in the
            // header comes from OnPaint.
            FormBorderStyle = FormBorderStyle.None;
            // Limiting the size to the primary screen's working area keeps a maximized window from
            // covering the taskbar there.
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;

            // Top padding equal to the header height keeps docked child controls below the painted
            // header.
            this.Padding = new Padding(0, HEADER_HEIGHT, 0, 0);
            Font = Fonts.Font12;
            BackColor = Color.White;

            // Going through the property rather than the field configures titleTextFormat.
            TitleAlign = TextAlign.Left;
            CanResize = false;
            this.ForeColor = ResMgr.Table.ContentForeColor;
        }

        public void SetTitle(string text)
        {
            this.Text = text;
        }

        public void SafeSetTitle(string text)
        {
            this.SafeInvokeCallback(() =>
            {
                SetTitle(text);
            });
        }

        protected override CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // Adding the minimize style to a borderless window lets the taskbar button
                // minimize and restore it.
                cp.Style = cp.Style | WS_MINIMIZEBOX;
                return cp;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Reapplied here because a subclass's own initialization runs after this constructor
            // and could have changed the padding.
            this.Padding = new Padding(0, HEADER_HEIGHT, 0, 0);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The rounded region depends on the current size, so it is set once the control exists
            // and again on every resize.
            SetReion();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only the title area is repainted when the text changes.
            this.Invalidate(GetTitleRect());
        }

        private void SetReion()
        {
            // The corner radius is 4 pixels, and the path helper is given the diameter, 8.
            int radius = 4;
            using (GraphicsPath gp = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, this.Size), radius * 2, RoundStyle.All, true))
            {
                Region region = new Region(gp);
                // Widening the path by a one-pixel pen and adding it to the region keeps the
                // outermost pixels of the rounded edge from being cut off.
                gp.Widen(Pens.White);
                region.Union(gp);
                this.Region = region;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Each padded edge is invalidated with a one-pixel overlap so the header and edges are
            // redrawn at the new size; the region is then rebuilt.
            if (this.Padding.Top > 0)
            {
                this.Invalidate(new Rectangle(0, 0, this.Width, this.Padding.Top + 1));
            }
            if (this.Padding.Left > 0)
            {
                this.Invalidate(new Rectangle(0, 0, this.Padding.Left + 1, this.Height));
            }
            if (this.Padding.Bottom > 0)
            {
                this.Invalidate(new Rectangle(0, this.Height - 1 - this.Padding.Bottom, this.Width, this.Padding.Bottom));
            }
            if (this.Padding.Right > 0)
            {
                this.Invalidate(new Rectangle(this.Width - 1 - this.Padding.Right, 0, this.Padding.Right, this.Height));
            }

            SetReion();
        }

        protected virtual void OnCloseButtonClicked()
        {
            DoClose();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The checks run in the order close, max, min, so at most one hover flag is true even
            // if the rectangles overlap.
            MouseHoverBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseHoverBtnMax = (!MouseHoverBtnClose && GetMaxButtonRect().Contains(e.Location));
            MouseHoverBtnMin = (!MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(e.Location));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Pressed flags follow the same close, max, min priority.
            MouseDownBtnClose = GetCloseButtonRect().Contains(e.Location);
            MouseDownBtnMax = (!MouseDownBtnClose && GetMaxButtonRect().Contains(e.Location));
            MouseDownBtnMin = (!MouseDownBtnClose && !MouseDownBtnMax && GetMinButtonRect().Contains(e.Location));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseHoverBtnClose = false;
            MouseHoverBtnMax = false;
            MouseHoverBtnMin = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            //消除鼠标按下的状态
            MouseDownBtnClose = false;
            MouseDownBtnMax = false;
            MouseDownBtnMin = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Hover is refreshed from the current cursor position, read from
            // Control.MousePosition, before the click acts on e.Location.
            Point ptCoords = this.PointToClient(Control.MousePosition);
            MouseHoverBtnClose = GetCloseButtonRect().Contains(ptCoords);
            MouseHoverBtnMax = (!MouseHoverBtnClose && GetMaxButtonRect().Contains(ptCoords));
            MouseHoverBtnMin = (!MouseHoverBtnClose && !MouseHoverBtnMax && GetMinButtonRect().Contains(ptCoords));
            
            // Close is checked first. Maximize and minimize also need MaximizeBox or MinimizeBox
            // to be set, so the area of a disabled button does nothing.
            if (GetCloseButtonRect().Contains(e.Location))
            {
                OnCloseButtonClicked();
            }
            else if (MaximizeBox && GetMaxButtonRect().Contains(e.Location))
            {
                bool maximized = WindowState == FormWindowState.Maximized;
                // A maximized window returns to normal; any other state is maximized.
                WindowState = maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
            else if (MinimizeBox && GetMinButtonRect().Contains(e.Location))
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Activation changes repaint the whole window.
            this.Invalidate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            this.Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // Messages marked handled are not passed to the base class, so their default
            // processing is skipped.
            bool handled = false;
            switch (m.Msg)
            {
                case WIN32_WM_NCHITTEST:
                    handled = WmNcHitTest(ref m);
                    break;
                case WIN32_WM_SYSCOMMAND:
                    // With MaximizeBox off, this maximize command is dropped: wParam is cleared
                    // and the base never sees it.
                    if (m.WParam == (IntPtr)WIN32_SC_MAXIMIZE2 && !MaximizeBox)
                    {
                        m.WParam = IntPtr.Zero;
                        handled = true;
                    }
                    break;
            }
            if (!handled)
            {
                base.WndProc(ref m);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //画背景
            e.Graphics.Clear(this.BackColor);

            //画标题栏背景.
            e.Graphics.FillRectangle(WinHeaderBrush, 0, 0, this.Width, HEADER_HEIGHT);
            // The bottom line sits on the last pixel row of the header, inside the painted band.
            e.Graphics.DrawLine(WinHeaderBottomPen, 0, HEADER_HEIGHT - 1, this.Width - 1, HEADER_HEIGHT - 1);

            //画图标
            e.Graphics.DrawImage(iconImg, GetIconRect());

            // GetTitleRect is empty unless overridden, so the title only shows in subclasses that
            // supply a rectangle.
            if (!string.IsNullOrEmpty(Text))
            {
                e.Graphics.DrawString(Text, Font, WinTitleBrush, GetTitleRect(), titleTextFormat);
            }

            //画按钮
            DrawButtons(e.Graphics);

            // CanFocus is false, for example, while the form is disabled, and then the whole
            // client area is washed out.
            if(!CanFocus)
            {
                e.Graphics.FillRectangle(disabledMaskingBrush, this.ClientRectangle);
            }
        }

        /// <summary>
        /// Empty here; a subclass draws its caption buttons, and the hover and pressed properties
        /// tell it which state to show.
        /// </summary>
        protected virtual void DrawButtons(Graphics graphics)
        {

        }

        /// <summary>
        /// An empty rectangle contains no point, so with these defaults no button reacts and no
        /// title drag area exists.
        /// </summary>
        protected virtual Rectangle GetCloseButtonRect()
        {
            return Rectangle.Empty;
        }

        protected virtual Rectangle GetMaxButtonRect()
        {
            return Rectangle.Empty;
        }

        protected virtual Rectangle GetMinButtonRect()
        {
            return Rectangle.Empty;
        }

        protected virtual Rectangle GetTitleRect()
        {
            return Rectangle.Empty;
        }

        private Rectangle GetIconRect()
        {
            // The icon sits 8 scaled pixels from the left and is centered vertically; at 96 dpi
            // its top is (36 - 24) / 2 = 6.
            return new Rectangle(DpiHelper.GetScaledValue(8, ScaleXY.X), (HEADER_HEIGHT - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
        }

        private bool WmNcHitTest(ref Message m)
        {
            // LParam holds the screen point, with x in the low word and y in the high word. Going
            // through ToInt64 with unchecked avoids an overflow exception when the pointer is
            // 64-bit.
            int value = unchecked((int)m.LParam.ToInt64());
            Point mp = new Point(LOWORD(value), HIWORD(value));
            // Hit-test coordinates are in screen space, so they are converted before comparing
            // them with client rectangles.
            mp = this.PointToClient(mp);

            // Returning HTCAPTION lets Windows drag the window from the title, and from the icon
            // when ShowIcon is false. That point then counts as non-client, so the client mouse
            // handlers do not fire there, and the close and min hover flags are updated here
            // instead.
            if(GetTitleRect().Contains(mp) || (!ShowIcon &&GetIconRect().Contains(mp)))
            {
                m.Result = new IntPtr(WIN32_HTCAPTION);

                MouseHoverBtnClose = GetCloseButtonRect().Contains(mp);
                MouseHoverBtnMin = GetMinButtonRect().Contains(mp);

                return true;
            }

            if (CanResize)
            {
                // At 96 dpi the margin is 8 + 3 = 11. On a 400 by 300 form, any point with x above
                // 389 and y above 289 reports the bottom-right sizing corner.
                int margin = BorderMargin + 3; //+ 边沿3个像素.
                if (mp.X > this.Width - margin && mp.Y > this.Height - margin)
                {
                    m.Result = new IntPtr(WIN32_HTBOTTOMRIGHT);
                    return true;
                }
            }

            // Returning false leaves the message to base.WndProc for the default hit test.
            return false;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, then the base class
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FrameForm";
            this.Text = "FrameForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
