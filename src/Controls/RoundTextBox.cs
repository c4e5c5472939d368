/*
 * Wraps a borderless TextBox in a RoundCtrl pill frame. OnLoad wires the text box's mouse and
 * focus events to the hover state, and keeps its background white even after ReadOnly changes. It
 * also makes the text box follow this control's Font, re-laying it out on font and size changes.
 * OnPaint fills the outline white and draws the hover border when the frame or the text box is
 * hovered or the text box has focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class RoundTextBox : RoundCtrl
    {
        #region Properties
        /// <summary>
        /// Declared without override, so it hides the inherited Text; code holding a base-type
        /// reference reads the UserControl's own Text instead.
        /// </summary>
        public string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        /// <summary>
        /// Lets derived classes reach the inner text box, for example in an override of
        /// SetTextBoxLayout.
        /// </summary>
        protected TextBox TextBox
        {
            get { return textBox; }
        }
        #endregion

        #region 常量

        #endregion

        #region 静态变量
        private static Pen normalBorderPen1 = new Pen(ResMgr.Table.RoundTextBoxNormalBorderColor1);
        private static Pen normalBorderPen2 = new Pen(ResMgr.Table.RoundTextBoxNormalBorderColor2);
        private static Pen normalBorderPen3 = new Pen(ResMgr.Table.RoundTextBoxNormalBorderColor3);
        private static Pen hoverBorderPen = new Pen(ResMgr.Table.RoundTextBoxHoverBorderColor);
        #endregion

        #region 成员变量
        private bool mouseInTxtBox;
        private bool textBoxFocused;
        #endregion

        #region 事件

        #endregion

        #region 构造函数

        public RoundTextBox()
        {
            InitializeComponent();

            this.textBox.ForeColor = ResMgr.Table.ContentForeColor;
            this.textBox.AutoSize = false;
            // The height is the font's line height plus 4 scaled pixels. AutoSize is off so this
            // explicit height is kept.
            this.textBox.Height = (int)this.textBox.Font.GetHeight() + DpiHelper.GetScaledValue(4, ScaleXY.Y);
        }
        #endregion

        #region 方法

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Invalidate();
        }

        #region 事件处理器

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.textBox.MouseEnter += (c, g) =>
            {
                mouseInTxtBox = true;
            };

            this.textBox.MouseLeave += (c, h) =>
            {
                mouseInTxtBox = false;
                Invalidate();
            };

            this.textBox.MouseDown += (c, i) =>
            {
                // On a read-only box, the caret is hidden when clicked.
                if (this.ReadOnly)
                    Zenvitor.WinAPI.User32.HideCaret(this.textBox.Handle);
            };

            this.textBox.GotFocus += (c, m) =>
            {
                textBoxFocused = true;
                Invalidate();
            };

            this.textBox.LostFocus += (c, p) =>
            {
                textBoxFocused = false;
                Invalidate();
            };

            this.textBox.BackColor = Color.White;
            // White is reapplied after every ReadOnly change so a read-only box keeps the same
            // look.
            this.textBox.ReadOnlyChanged += (c, r) =>
            {
                this.textBox.BackColor = Color.White;
            };

            SetTextBoxLayout();
            this.SizeChanged += (c, x) =>
            {
                SetTextBoxLayout();
            };

            // Runs once now and then on every FontChanged. It copies the font, recomputes the
            // height, and then re-lays out, because SetTextBoxLayout centers using textBox.Height.
            EventHandler followFont = (c, y) =>
            {
                textBox.Font = this.Font;
                textBox.Height = (int)textBox.Font.GetHeight() + DpiHelper.GetScaledValue(4, ScaleXY.Y);
                SetTextBoxLayout();
            };
            followFont(this, EventArgs.Empty);
            this.FontChanged += followFont;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            var state = graphics.BeginContainer();
            try
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (var region = new Region(OutLine))
                    graphics.FillRegion(Brushes.White, region);

                // Any one of the three sources selects the hover pen.
                if (MouseInRegion || mouseInTxtBox || textBoxFocused)
                {
                    graphics.DrawPath(hoverBorderPen, OutLine);
                }
                else
                {
                    graphics.DrawPath(normalBorderPen1, OutLine);
                }
            }
            finally
            {
                graphics.EndContainer(state);
            }

        }
        #endregion
        #region virtual
        protected virtual void SetTextBoxLayout()
        {
            this.SuspendLayout();
            // The text box sits between the rounded ends and is centered vertically, one pixel
            // down. With Width 200, Height 24 and a 20-high text box, Left is 13, Width is 174 and
            // Top is (24 - 20) / 2 + 1 = 3.
            textBox.Left = Height / 2 + 1;
            textBox.Width = this.Width - this.Height - 2;
            textBox.Top = (Height - textBox.Height) / 2 + 1;
            this.ResumeLayout();
        }
        #endregion
        #endregion

        #region 成员
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox;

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
            this.textBox.Location = new System.Drawing.Point(23, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 16);
            this.textBox.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBox);
            this.Name = "RoundTextBox";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
