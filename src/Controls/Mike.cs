using System.Drawing;

namespace Zenvitor.AudioRecorder.Controls
{
    /// <summary>
    /// The microphone in the middle of the recording animation; while it is fading (recording)
    /// its flash blinks at the flash point.
    /// </summary>
    public class Mike
    {
        public static Size MikeSize
        {
            get { return DpiHelper.GetScaledSize(161, 217); }
        }

        public Point CenterPoint { get; set; }

        public Point FlashPoint { get; set; }

        public bool Fading { get; set; }

        private bool flashOn;

        public void Update(int curTime)
        {
            // The flash changes every 50 ticks of the 10 ms animation timer.
            flashOn = Fading && (curTime / 50) % 2 == 0;
        }

        public void Draw(Graphics graphics)
        {
            Size size = MikeSize;
            graphics.DrawImage(ResMgr.Table.Mike, CenterPoint.X - size.Width / 2, CenterPoint.Y - size.Height / 2, size.Width, size.Height);
            if (flashOn)
            {
                Image flash = ResMgr.Table.MikeFlash;
                graphics.DrawImage(flash, FlashPoint.X - flash.Width / 2, FlashPoint.Y - flash.Height / 2);
            }
        }
    }
}
