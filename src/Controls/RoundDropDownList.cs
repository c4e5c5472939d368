/*
 * Hosts a CustomComboBox inside a white rounded frame inherited from RoundCtrl. OnLoad wires the
 * combo box's focus, mouse, close and selection events so the frame repaints, then places the
 * combo box between the rounded ends and repeats that placement on every resize. OnPaint fills the
 * outline white and draws the hover border while the frame is hovered, the combo box has focus or
 * the pointer is on it. Otherwise it draws the normal border and, when the control is disabled, a
 * mask over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class RoundDropDownList : RoundCtrl
    {
        #region Properties
        /// <summary>
        /// Exposes the inner combo box so callers can fill its items and read the selection
        /// directly.
        /// </summary>
        public ComboBox ComboBox
        {
            get { return comboBox; }
        }
        #endregion

        #region 常量
        #endregion

        #region 静态变量
        /// <summary>
        /// Static pens shared by every instance.
        /// </summary>
        private static Pen hoverBorderPen = new Pen(ResMgr.Table.RoundTextBoxHoverBorderColor);
        private static Pen normalBorderPen1 = new Pen(ResMgr.Table.RoundTextBoxNormalBorderColor1);
        private static Pen normalBorderPen2 = new Pen(ResMgr.Table.RoundTextBoxNormalBorderColor2);
        private static Pen normalBorderPen3 = new Pen(ResMgr.Table.RoundTextBoxNormalBorderColor3);
        #endregion

        #region 成员变量
        /// <summary>
        /// Set and cleared by the combo box focus handlers wired in OnLoad, and read in OnPaint.
        /// </summary>
        private bool cboFocused;
        #endregion

        #region 事件
        #endregion

        #region 构造函数
        public RoundDropDownList()
        {
            InitializeComponent();
        }
        #endregion

        #region 方法

        #region 事件处理器
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Load is raised once, so each handler is attached once.
            comboBox.GotFocus += (c, g) =>
            {
                cboFocused = true;
                this.Invalidate();
            };

            comboBox.LostFocus += (c, h) =>
            {
                cboFocused = false;
                this.Invalidate();
            };

            // Repaints after the list closes so the border reflects the current focus and hover
            // state.
            comboBox.DropDownClosed += (c, i) =>
            {
                this.Invalidate();
            };

            comboBox.MouseEnter += (c, m) =>
            {
                this.Invalidate();
            };

            comboBox.MouseLeave += (c, p) =>
            {
                this.Invalidate();
            };

            comboBox.SelectedIndexChanged += (c, r) =>
            {
                comboBox.Invalidate();
                this.Invalidate();
            };

            SetComboBoxLayout();
            // Layout is re-run on every resize after load; before load, the designer position is
            // used.
            this.SizeChanged += (c, x) =>
            {
                SetComboBoxLayout();
            };
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Invalidate();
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

                Console.WriteLine(string.Format("{0} : MouseInRegion:{1}, cboFocused:{2}, comboBox.MouseIsOn:{3}.", Name, MouseInRegion.ToString(), cboFocused.ToString(), comboBox.MouseIsOn.ToString()));
                // The frame counts as active when any of the three sources says so: the path
                // hover, combo focus, or the pointer over the combo box.
                if (MouseInRegion || cboFocused || comboBox.MouseIsOn)
                {
                    graphics.DrawPath(HasBorder ? RoundDropDownList.hoverBorderPen : Pens.White, OutLine);
                }
                else
                {
                    graphics.DrawPath(HasBorder ? RoundDropDownList.normalBorderPen1 : Pens.White, OutLine);
                    // The disabled mask is drawn only in the inactive branch.
                    if (!Enabled)
                        graphics.FillRectangle(DisableMask.DisabledMaskBrush, this.ClientRectangle);
                }
            }
            finally
            {
                graphics.EndContainer(state);
            }
        }

        #endregion
        #region private

        private void SetComboBoxLayout()
        {
            this.SuspendLayout();
            int filletExtend = DpiHelper.GetScaledValue(2, ScaleXY.X);
            // The combo box is centered vertically and extends filletExtend into each rounded end.
            // With Height 26, Width 200 and filletExtend 2, Left is 13 + 1 - 2 = 12 and the width
            // is 200 - 26 - 2 + 4 = 176.
            comboBox.Top = (Height - comboBox.Height) / 2;
            comboBox.Left = Height / 2 + 1 - filletExtend;
            int comboBoxWidth = this.Width - this.Height - 2 + filletExtend * 2;
            // The width is left unchanged when the control is too narrow to give a positive value.
            if (comboBoxWidth > 0)
            {
                comboBox.Width = comboBoxWidth;
                comboBox.DropDownWidth = comboBoxWidth;
            }
            this.ResumeLayout();
        }
        #endregion
        #endregion

        #region 成员
        private System.ComponentModel.IContainer components = null;
        private CustomComboBox comboBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox = new CustomComboBox();
            this.SuspendLayout();
            this.comboBox.BackColor = System.Drawing.Color.White;
            this.comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox.DropDownHeight = 240;
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.IntegralHeight = false;
            this.comboBox.Location = new System.Drawing.Point(24, 1);
            this.comboBox.MaxDropDownItems = 10;
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(144, 24);
            this.comboBox.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.comboBox);
            this.Name = "RoundComboBox";
            this.Size = new System.Drawing.Size(200, 26);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
