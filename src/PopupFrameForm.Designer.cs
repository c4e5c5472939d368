using System.Drawing;

namespace Zenvitor.AudioRecorder
{
    partial class PopupFrameForm
    {
        private static Brush winHeaderBrush = new SolidBrush(ResMgr.Table.MainWinHeaderBackColor);
        private static Brush winTitleBrush = new SolidBrush(ResMgr.Table.MainWinHeaderForeColor);
        private static Pen winHeaderBottomPen = new Pen(ResMgr.Table.MainWinHeaderBackColor);
        private static Size buttonSize = DpiHelper.GetScaledSize(21, 21);

        private static readonly int topButtonRightMargin = DpiHelper.GetScaledValue(8, ScaleXY.X);
        private static readonly int topButtonInnerSpacing = DpiHelper.GetScaledValue(4, ScaleXY.X);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PopupFrameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupFrameForm";
            this.ShowInTaskbar = false;
            this.Text = "PopupFrameForm";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
