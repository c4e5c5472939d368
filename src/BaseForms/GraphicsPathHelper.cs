using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Zenvitor.AudioRecorder.BaseForms
{
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// Builds the outline of a rectangle with rounded corners. radius is the size of the arc
        /// that cuts each corner (FrameForm passes twice its corner radius). With correction the
        /// path is one pixel narrower and shorter, so that it lies on the last pixel row and column
        /// of the rectangle instead of just outside them.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int fix = correction ? 1 : 0;
            int width = rect.Width - fix;
            int height = rect.Height - fix;
            int arc = Math.Min(radius, Math.Min(width, height));

            if (style == RoundStyle.None || arc <= 0)
            {
                path.AddRectangle(new Rectangle(rect.X, rect.Y, width, height));
                return path;
            }

            path.AddArc(rect.X, rect.Y, arc, arc, 180, 90);
            path.AddArc(rect.X + width - arc, rect.Y, arc, arc, 270, 90);
            path.AddArc(rect.X + width - arc, rect.Y + height - arc, arc, arc, 0, 90);
            path.AddArc(rect.X, rect.Y + height - arc, arc, arc, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
