using System.Drawing;

namespace Zenvitor.AudioRecorder
{
    partial class MainFrameForm
    {
        System.ComponentModel.IContainer components = null;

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "MainFrameForm";
            this.Text = "MainForm";
            this.ResumeLayout(false);

        }

        #endregion

        protected static readonly Size buttonSize = DpiHelper.GetScaledSize(21, 21);

        private static Pen winHeaderBottomPen = new Pen(ResMgr.Table.MainWinHeaderBottomColor);
        private static Brush winHeaderBrush = new SolidBrush(ResMgr.Table.MainWinHeaderBackColor);
        private static Brush winTitleBrush = new SolidBrush(ResMgr.Table.MainWinHeaderForeColor);
        private static readonly int topButtonRightMargin = DpiHelper.GetScaledValue(8, ScaleXY.X);
        private static readonly int topButtonInnerSpacing = DpiHelper.GetScaledValue(4, ScaleXY.X);
    }
}
