/*
 * Reads the screen's logical DPI once, from the static constructor, and turns it into horizontal
 * and vertical factors relative to 96 DPI. Every scaling helper multiplies its inputs by those
 * factors and truncates to int where the result is integral. Scaled gates each conversion, so at
 * 96 DPI or below the helpers return their inputs unchanged. If no device context can be obtained,
 * the factors stay at 1.
 */
using System;

using System.Drawing;
using Zenvitor.WinAPI;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Get system Dpi and multi adapt with dpi.
    /// </summary>
    public class DpiHelper
    {
        // Dpi count
        private static float dpiX = 96;
        private static float dpiY = 96;
        /// <summary>
        /// Lets SetDpiAware make its system call at most once per process.
        /// </summary>
        private static bool dpiAware = false;

        private static float dpiScaleFactorX = 1;
        private static float dpiScaleFactorY = 1;

        //Get, Set
        public static bool Scaled
        {
            get;
            private set;
        }

        private static float DpiScaleFactorX
        {
            get
            {
                return dpiScaleFactorX;
            }
            set
            {
                dpiScaleFactorX = value;
            }
        }

        private static float DpiScaleFactorY
        {
            get
            {
                return dpiScaleFactorY;
            }
            set
            {
                dpiScaleFactorY = value;
            }
        }

        /// <summary>
        /// Acquire whether dpi is 96.
        /// </summary>
        public static bool NeedDpiAdjust
        {
            get
            {
                return (DpiScaleFactorX != 1 || DpiScaleFactorY != 1);
            }
        }

        /// <summary>
        /// Set as DpiAware.
        /// </summary>
        public static void SetDpiAware()
        {
            if (!dpiAware)
            {
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    User32.SetProcessDPIAware();
                }

                dpiAware = true;
            }
        }

        /// <summary>
        /// Convert normal coordinates to Dpi coordinates.
        /// </summary>
        public static int GetScaledValue(int val, ScaleXY scaleXY)
        {
            if (Scaled)
            {
                return ((ScaleXY.X == scaleXY) ? (int)(val * DpiScaleFactorX) : (int)(val * (DpiScaleFactorY)));
            }

            return val;
        }

        /// <summary>
        /// Convert normal coordinates to Dpi coordinates.
        /// </summary>
        public static float GetScaledValue(float val, ScaleXY scaleXY)
        {
            if (Scaled)
            {
                return (ScaleXY.X == scaleXY) ? (val * DpiScaleFactorX) : (val * DpiScaleFactorY);
            }

            return val;
        }

        public static Point GetScaledPoint(Point pt)
        {
            if (Scaled)
            {
                return new Point((int)(pt.X * DpiScaleFactorX),
                    (int)(pt.Y * DpiScaleFactorY));
            }

            return pt;
        }

        public static Point GetScaledPoint(int x, int y)
        {
            if (Scaled)
            {
                return new Point((int)(x * DpiScaleFactorX), (int)(y * DpiScaleFactorY));
            }
            return new Point(x, y);
        }

        public static Size GetScaledSize(Size val)
        {
            if (Scaled)
            {
                return new Size((int)(val.Width * DpiScaleFactorX),
                    (int)(val.Height * DpiScaleFactorY));
            }

            return val;
        }

        public static Size GetScaledSize(int width, int height)
        {
            if (Scaled)
            {
                return new Size((int)(width * DpiScaleFactorX),
                    (int)(height * DpiScaleFactorY));
            }
            return new Size(width, height);
        }

        /// <summary>
        /// Left and Right use the X factor, Top and Bottom use the Y factor, and each side is
        /// truncated separately.
        /// </summary>
        public static Padding GetScaledPadding(Padding val)
        {
            if (Scaled)
            {
                return new Padding((int)(val.Left * DpiScaleFactorX),
                    (int)(val.Top * DpiScaleFactorY),
                    (int)(val.Right * DpiScaleFactorX),
                    (int)(val.Bottom * DpiScaleFactorY));
            }

            return val;
        }

        public static Padding GetScaledPadding(int left, int top, int right, int bottom)
        {
            if (Scaled)
            {
                return new Padding((int)(left * DpiScaleFactorX),
                    (int)(top * DpiScaleFactorY),
                    (int)(right * DpiScaleFactorX),
                    (int)(bottom * DpiScaleFactorY));
            }

            return new Padding(left, top, right, bottom);
        }

        /// <summary>
        /// Queries the screen's logical pixels per inch; 144 gives factors of 1.5. The context is
        /// released in finally even if a query throws, and a zero handle leaves the 96 defaults in
        /// place.
        /// </summary>
        private static void GetSystemDpi()
        {
            IntPtr hdc = User32.GetDC(IntPtr.Zero);
            if (hdc != IntPtr.Zero)
            {
                try
                {
                    dpiX = User32.GetDeviceCaps(hdc, (int)DeviceCap.LOGPIXELSX);
                    dpiY = User32.GetDeviceCaps(hdc, (int)DeviceCap.LOGPIXELSY);

                    DpiScaleFactorX = dpiX / 96f;
                    DpiScaleFactorY = dpiY / 96f;

                    Scaled = dpiX > 96;
                }
                finally
                {
                    User32.ReleaseDC(IntPtr.Zero, hdc);
                }
            }
        }

        // Set static constructor.
        static DpiHelper()
        {
            // Awareness is set first so the DPI read next is the real system value, not the
            // virtualized 96 that an unaware process sees.
            SetDpiAware();

            GetSystemDpi();
        }
    }
}
