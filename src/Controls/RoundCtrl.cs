/*
 * Keeps a stadium-shaped GraphicsPath that fits the control's current size and tracks whether the
 * pointer lies inside that path. OnSizeChanged rebuilds the path. OnMouseMove and OnMouseLeave
 * update MouseInRegion, and each change to that flag requests a repaint. Derived controls read
 * OutLine and MouseInRegion in their own painting and click handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public class RoundCtrl : UserControl
    {
        #region Properties
        [DefaultValue(true)]
        public bool HasBorder
        {
            get { return hasBorder; }
            set
            {
                if (hasBorder != value)
                {
                    hasBorder = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// if the mouse is in the roundrect region
        /// </summary>
        protected bool MouseInRegion
        {
            get { return mouseInRegion; }
            // Only a real change invalidates, so mouse moves that stay inside or outside the path
            // cause no repaint.
            private set
            {
                if (mouseInRegion != value)
                {
                    mouseInRegion = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// round rect region
        /// </summary>
        protected GraphicsPath OutLine
        {
            get { return outLine; }
        }

        /// <summary>
        /// Half the height, so each end of the outline is a semicircle.
        /// </summary>
        protected int Radius
        {
            get { return this.Height / 2; }
        }
        #endregion

        #region 常量
        #endregion

        #region 静态变量
        #endregion

        #region 成员变量
        private bool hasBorder = true;
        private bool mouseInRegion;
        /// <summary>
        /// Null until the first size change, so readers must check before use.
        /// </summary>
        private GraphicsPath outLine;
        private object outLineMutex = new object();
        #endregion

        #region 事件
        #endregion

        #region 构造函数
        public RoundCtrl()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
        }
        #endregion

        #region 方法

        #region 事件处理器
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The hit test uses the rounded path, not the rectangle, so the corners outside the
            // arcs count as outside.
            MouseInRegion = outLine != null && outLine.IsVisible(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseInRegion = false;
        }
        #endregion
        #region protected
        protected void UpdateMouseInRegion()
        {
            // Converts the screen pointer position to client coordinates and applies the same path
            // test, so callers can refresh the state without a mouse-move event.
            var point = this.PointToClient(Control.MousePosition);
            MouseInRegion = outLine != null && outLine.IsVisible(point);
        }
        #endregion
        #region private
        private void UpdateRegion()
        {
            // The old path is disposed and replaced under the lock, so the fields never hold a
            // disposed path between the two steps.
            lock (this.outLineMutex)
            {
                if (outLine != null)
                    outLine.Dispose();
                // For a 200x24 control, the path runs along the top from x 12 to 187, around a
                // right arc in the 23x23 box at x 175 from 270 degrees through 180, back along the
                // bottom, and around a left arc from 90 degrees. The -1 terms keep the path on the
                // last pixel row and column.
                float xOffset = this.Height / 2.0f;
                outLine = new GraphicsPath();
                outLine.AddLine(xOffset, 0, Width - 1 - xOffset, 0);
                outLine.AddArc(Width - 1 - Height, 0, Height - 1, Height - 1, 270f, 180f);
                outLine.AddLine(Width - 1 - xOffset, Height - 1, xOffset, Height - 1);
                outLine.AddArc(0, 0, Height - 1, Height - 1, 90f, 180f);
                outLine.CloseAllFigures();
            }
        }
        #endregion
        #endregion

        #region 成员
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.DoubleBuffered = true;
            this.Name = "RoundCtrl";
            this.Size = new System.Drawing.Size(400, 150);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
