/*
 * Draws a search field with two separate GraphicsPaths: an edit area rounded on the left, holding
 * a borderless TextBox, and a button area of fixed DPI-scaled width rounded on the right.
 * OnSizeChanged rebuilds both paths and repositions the text box. Mouse movement hit-tests each
 * path to drive the hover colors, and the text box's hover and focus events feed the same edit
 * highlight. RegionClick is raised by a click inside the button path, or by Enter in the text box
 * when AcceptReturn is on and the text is not empty. It derives directly from UserControl and
 * keeps its own outlines instead of using RoundCtrl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    [DefaultEvent("RegionClick")]
    public class RoundSearch : UserControl
    {
        #region Properties
        /// <summary>
        /// The setters do not invalidate. A Transparent value makes DrawEdit skip the whole edit
        /// area in the matching state.
        /// </summary>
        public Color NormalEditBorderColor
        {
            get { return normalEditBorderColor; }
            set { normalEditBorderColor = value; }
        }

        public Color HoverEditBorderColor
        {
            get { return hoverEditBorderColor; }
            set { hoverEditBorderColor = value; }
        }

        public Color NormalButtonBackColor
        {
            get { return normalButtonBackColor; }
            set { normalButtonBackColor = value; }
        }

        public Color HoverButtonBackColor
        {
            get { return hoverButtonBackColor; }
            set { hoverButtonBackColor = value; }
        }

        private bool MouseInEdit
        {
            get { return mouseInEdit; }
            set
            {
                // Only a real change repaints.
                if (mouseInEdit != value)
                {
                    mouseInEdit = value;
                    this.Invalidate();
                }
            }
        }

        private bool MouseInButton
        {
            get { return mouseInButton; }
            set
            {
                if (mouseInButton != value)
                {
                    mouseInButton = value;
                    this.Invalidate();
                }
            }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                if (!object.ReferenceEquals(image, value))
                {
                    image = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Reads and writes the inner TextBox directly, with no copy kept here.
        /// </summary>
        public string SearchText
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        /// <summary>
        /// When true, Enter in a non-empty text box raises RegionClick, as a button click does.
        /// </summary>
        [DefaultValue(false)]
        public bool AcceptReturn { get; set; }
        #endregion

        #region 常量
        /// <summary>
        /// Computed once per process at type initialization with the DPI scale in effect then.
        /// </summary>
        private static readonly int buttonWidth = DpiHelper.GetScaledValue(76, ScaleXY.X);
        #endregion

        #region 静态变量
        #endregion

        #region 成员变量
        private Color normalEditBorderColor = Color.Transparent;
        private Color hoverEditBorderColor = Color.Transparent;
        private Color normalButtonBackColor = ResMgr.Table.RoundSearchNormalBackColor;
        private Color hoverButtonBackColor = ResMgr.Table.RoundSearchHoverBackColor;
        private bool mouseInEdit;
        private bool mouseInButton;
        private Image image;
        /// <summary>
        /// Both outlines stay null until the first size change builds them.
        /// </summary>
        private GraphicsPath editOutLine;
        private GraphicsPath buttonOutLine;
        /// <summary>
        /// The pointer over the child TextBox is reported by its own MouseEnter and MouseLeave, not
        /// by this control's OnMouseMove, so it is tracked separately.
        /// </summary>
        private bool mouseInTxtBox;
        private bool textBoxFocused;
        private object outLineMutex = new object();
        #endregion

        #region 事件
        public event EventHandler RegionClick = (c, e) => { };
        #endregion

        #region 构造函数
        public RoundSearch()
        {
            InitializeComponent();
            this.textBox.ForeColor = ResMgr.Table.ContentForeColor;
            // AutoSize is turned off so the explicit DPI-scaled height takes effect.
            this.textBox.AutoSize = false;
            this.textBox.Height = DpiHelper.GetScaledValue(18, ScaleXY.Y);
        }
        #endregion

        #region 方法

        public void ClearSelectionText()
        {
            // Putting the selection start at the end of the text leaves nothing selected after it.
            this.textBox.SelectionStart = textBox.Text.Length;
        }

        #region 事件处理器
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.textBox.MouseEnter += (c, g) =>
            {
                mouseInTxtBox = true;
                this.Invalidate();
            };

            this.textBox.MouseLeave += (c, h) =>
            {
                mouseInTxtBox = false;
                this.Invalidate();
            };

            this.textBox.GotFocus += (c, i) =>
            {
                textBoxFocused = true;
                Invalidate();
            };

            this.textBox.LostFocus += (c, m) =>
            {
                textBoxFocused = false;
                Invalidate();
            };

            // The first layout happens here; later layouts come from OnSizeChanged.
            UpdateLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
            UpdateLayout();
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (this.MouseInButton)
                RegionClick(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Each path is hit-tested on its own, and the property setters repaint only when a
            // flag changes.
            MouseInButton = buttonOutLine.IsVisible(e.Location);
            MouseInEdit = editOutLine.IsVisible(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            MouseInButton = MouseInEdit = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The container restores the SmoothingMode after both areas are drawn.
            var state = e.Graphics.BeginContainer();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            DrawEdit(e.Graphics);
            DrawButton(e.Graphics);

            e.Graphics.EndContainer(state);
        }

        #endregion
        #region private

        private void DrawEdit(Graphics graphics)
        {
            if (editOutLine == null)
                return;

            // Hovering the path, hovering the text box or focusing the text box all count as
            // active for the border color.
            var isFocus = MouseInEdit || mouseInTxtBox || textBoxFocused;

            // If the color for the current state is Transparent, nothing in the edit area is drawn
            // and the parent shows through.
            if (isFocus && HoverEditBorderColor == Color.Transparent
                || (!isFocus && NormalEditBorderColor == Color.Transparent))
                return;

            using (var region = new Region(editOutLine))
                graphics.FillRegion(Brushes.White, region);

            graphics.DrawPath(Pens.White, editOutLine);

            using (var p = new Pen(isFocus ? HoverEditBorderColor : NormalEditBorderColor))
                graphics.DrawPath(p, editOutLine);
        }

        private void DrawButton(Graphics graphics)
        {
            if (buttonOutLine == null)
                return;

            // Fill and stroke use the same color; region fills are not anti-aliased, and the
            // stroke smooths the curved edge.
            using (var b = new SolidBrush(mouseInButton ? HoverButtonBackColor : NormalButtonBackColor))
            using (var region = new Region(buttonOutLine))
                graphics.FillRegion(b, region);

            using (var p = new Pen(mouseInButton ? HoverButtonBackColor : NormalButtonBackColor))
                graphics.DrawPath(p, buttonOutLine);

            if (this.Image != null)
            {
                Size imgStandartSize = DpiHelper.GetScaledSize(16, 16);
                float radius = this.Height / 2.0f;
                // The image is centered in the button width minus the rounded end. At Width 476,
                // button width 76, Height 24 and image 16, radius is 12, x is 400 + (76 - 12 - 16)
                // / 2 = 424, and y is (24 - 16) / 2 = 4.
                float xImg = this.Width - RoundSearch.buttonWidth + (RoundSearch.buttonWidth - radius - imgStandartSize.Width) / 2;
                float yImg = (this.Height - imgStandartSize.Height) / 2;
                graphics.DrawImage(this.Image, new RectangleF(xImg, yImg, imgStandartSize.Width, imgStandartSize.Height));
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character KeyPress reports for Enter.
            if (AcceptReturn && e.KeyChar == '\r' && !string.IsNullOrEmpty(textBox.Text))
                RegionClick(this, EventArgs.Empty);
        }

        private void UpdateRegion()
        {
            lock (this.outLineMutex)
            {
                // radius is half the height, the radius of the rounded ends. The straight edges
                // start and stop at radius so that they meet the arcs.
                float radius = Height / 2.0f;
                //设置editOutLine的轮廓
                if (editOutLine != null)
                    editOutLine.Dispose();

                // The edit path runs from the left arc's top, along the top to the button's left
                // edge at Width - 1 - buttonWidth, down, back along the bottom, and around the
                // left arc. At Width 476 that edge is x 399.
                editOutLine = new GraphicsPath();
                editOutLine.AddLine(radius, 0, Width - 1 - RoundSearch.buttonWidth, 0);
                editOutLine.AddLine(Width - 1 - RoundSearch.buttonWidth, 0, Width - 1 - RoundSearch.buttonWidth, Height - 1);
                editOutLine.AddLine(Width - 1 - RoundSearch.buttonWidth, Height - 1, radius, Height - 1);
                editOutLine.AddArc(0, 0, Height - 1, Height - 1, 90f, 180f);
                editOutLine.CloseAllFigures();

                //设置buttonOutLine的轮廓
                if (buttonOutLine != null)
                    buttonOutLine.Dispose();

                // The button path starts at Width - buttonWidth, one pixel right of the edit
                // path's edge (x 400 at Width 476), so the two areas do not overlap.
                buttonOutLine = new GraphicsPath();
                buttonOutLine.AddLine(Width - RoundSearch.buttonWidth, 0, Width - 1 - radius, 0);
                buttonOutLine.AddArc(Width - 1 - Height, 0, Height - 1, Height - 1, 270f, 180f);
                buttonOutLine.AddLine(Width - 1 - radius, Height - 1, Width - RoundSearch.buttonWidth, Height - 1);
                buttonOutLine.AddLine(Width - RoundSearch.buttonWidth, Height - 1, Width - RoundSearch.buttonWidth, 0);
                buttonOutLine.CloseAllFigures();
            }
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();
            // A margin of one full height on each side keeps the text box clear of the rounded end
            // and the button. At Width 476, Height 24 and button width 76, Left is 24 and the
            // width is 476 - 76 - 48 = 352.
            int margin = this.Height;
            textBox.Left = margin;
            textBox.Width = this.Width - RoundSearch.buttonWidth - margin * 2;
            textBox.Top = (this.Height - textBox.Height) / 2;
            this.ResumeLayout();
        }
        #endregion
        #endregion

        #region 成员
        private System.ComponentModel.IContainer components = null;
        private TextBox textBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new System.Drawing.Point(17, 2);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 14);
            this.textBox.TabIndex = 1;
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBox);
            this.DoubleBuffered = true;
            this.Name = "RoundSearch";
            this.Size = new System.Drawing.Size(476, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
