/*
 * Two StringFormat instances shared by all callers. BothCentered centers text both horizontally
 * and vertically. VCentered centers vertically and keeps the default near horizontal alignment.
 * Both use NoWrap and NoClip, so long text stays on one line and may draw past its rectangle.
 * Because they are shared, changing them affects every caller.
 */
using System.Drawing;

namespace Zenvitor.AudioRecorder
{
    public static class StrFormat
    {
        private static StringFormat _bothCentered;

        public static StringFormat BothCentered
        {
            get { return _bothCentered; }
        }

        private static StringFormat _vCentered;

        public static StringFormat VCentered
        {
            get { return _vCentered; }
        }

        static StrFormat()
        {
            _bothCentered = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            _vCentered = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

            _bothCentered.Alignment = StringAlignment.Center;
            _bothCentered.LineAlignment = StringAlignment.Center;

            _vCentered.LineAlignment = StringAlignment.Center;
        }
    }
}
