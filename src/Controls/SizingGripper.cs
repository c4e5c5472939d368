/*
 * Small grip control that lets the user resize its parent form from the bottom-right corner, and
 * paints the grip image stretched over its whole area.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.WinAPI;

namespace Zenvitor.AudioRecorder.Controls    
{
    public class SizingGripper : UserControl
    {
        const int WIN32_HTBOTTOMRIGHT = 17;    // resize code

        private System.ComponentModel.IContainer components = null;

        public SizingGripper()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                var form = this.FindForm();
                if (form != null)
                {
                    User32.ReleaseCapture();
                    // ReleaseCapture drops the mouse capture this control took on button down.
                    // Sending a non-client left-button-down with the bottom-right hit-test code
                    // then hands the drag to the form's own Windows resizing.
                    User32.SendMessage(form.Handle, WindowsMessages.WM_NCLBUTTONDOWN, (System.IntPtr)WIN32_HTBOTTOMRIGHT, System.IntPtr.Zero);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.DrawImage(ResMgr.Table.SizingGrip, ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SizingGripper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.Name = "SizingGripper";
            this.Size = new System.Drawing.Size(8, 8);
            this.ResumeLayout(false);
        }
    }
}
