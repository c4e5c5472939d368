/*
 * Shows one short text over a background image in a small borderless layered window that is
 * positioned by its bottom centre. It repaints only when the text changes, by rendering into a
 * bitmap and handing that to UpdateLayeredWindow.
 */
using Zenvitor.AudioRecorder.BaseForms;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    public class PlayingProcessTip : LayeredForm
    {
        private System.ComponentModel.IContainer components = null;

        Rectangle textRect;
        string processText = "";
        Brush textBrush = new SolidBrush(ResMgr.Table.ContentForeColor);
        StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

        public PlayingProcessTip()
        {
            InitializeComponent();

            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Size and text band are set here rather than in the constructor, and Draw relies on
            // both: the text is centred in the top 20 scaled pixels of the 26-pixel-high window.
            this.Size = DpiHelper.GetScaledSize(56, 26);
            textRect = new Rectangle(0, 0, this.Width, DpiHelper.GetScaledValue(20, ScaleXY.Y));
        }

        public void SetProcessText(string text)
        {
            if (processText != text)
            {
                processText = text;
                Draw();
            }
        }

        public void SetLocation(Point bottomCenter)
        {
            // At the unscaled size of 56×26, a bottom centre of (300, 400) puts the top-left
            // corner at (272, 374).
            this.Location = new Point(bottomCenter.X - this.Width / 2, bottomCenter.Y - this.Height);
        }

        private void Draw()
        {
            using (Bitmap bitmap = new Bitmap(this.Width, this.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // The background is stretched over the whole window before the text is drawn
                    // on it.
                    g.DrawImage(ResMgr.Table.PlayerTimeBackground, 0, 0, this.Width, this.Height);
                    if (!string.IsNullOrEmpty(processText))
                    {
                        g.DrawString(processText
                            , Fonts.Font11
                            , textBrush
                            , textRect
                            , strFormat);
                    }
                }

                UpdateLayeredWindow(bitmap);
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
            // PlayingProcessTip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlayingProcessTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PlayingProcessTip";
            this.ResumeLayout(false);
        }
    }
}
