/*
 * Layered window that frames the VerticalVolumeTip. It copies only the top, left, right and bottom
 * edge strips of a background image, at the same pixel positions, into a transparent bitmap,
 * leaving the middle empty. It repaints each time it becomes visible.
 */
using Zenvitor.AudioRecorder.BaseForms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class VerticalVolumeTipBkg : LayeredForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Border widths around the owner, read once when the type loads. The 34×118 size below
        /// equals the tip's 26×102 plus these paddings.
        /// </summary>
        public static readonly Padding ToOwnerPadding = DpiHelper.GetScaledPadding(4, 4, 4, 12);

        public VerticalVolumeTipBkg()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.Manual;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Size = DpiHelper.GetScaledSize(34, 118);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                Draw();
            }
        }

        private void Draw()
        {
            using (Bitmap bmp = new Bitmap(this.Width, this.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Image img = ResMgr.Table.PlayerVolumeBackground;
                    Rectangle rect = new Rectangle(0, 0, this.Width, ToOwnerPadding.Top);
                    // Source and destination rectangles are equal, so strips are copied unscaled
                    // and the image must be at least as large as the window. Unscaled, the strips
                    // are 34×4 at the top, 4×102 on each side and 34×12 at the bottom.
                    g.DrawImage(img, rect, rect, GraphicsUnit.Pixel);
                    Rectangle rectleft = new Rectangle(0, ToOwnerPadding.Top, ToOwnerPadding.Left, this.Height - ToOwnerPadding.Top - ToOwnerPadding.Bottom);
                    g.DrawImage(img, rectleft, rectleft, GraphicsUnit.Pixel);
                    Rectangle rectRight = new Rectangle(this.Width - ToOwnerPadding.Right, ToOwnerPadding.Top, ToOwnerPadding.Right, this.Height - ToOwnerPadding.Top - ToOwnerPadding.Bottom);
                    g.DrawImage(img, rectRight, rectRight, GraphicsUnit.Pixel);
                    Rectangle rectBottom = new Rectangle(0, this.Height - ToOwnerPadding.Bottom, this.Width, ToOwnerPadding.Bottom);
                    g.DrawImage(img, rectBottom, rectBottom, GraphicsUnit.Pixel);
                }

                UpdateLayeredWindow(bmp);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VerticalVolumeTipBkg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerticalVolumeTipBkg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "VerticalVolumeTipBkg";
            this.ResumeLayout(false);
        }
    }
}
