/*
 * Shared fonts for Windows Forms layout, all built once from the system caption font family when
 * the class is first used. The point-sized fonts scale with display DPI. Most of the numbers in
 * their names equal their pixel height at 96 DPI (1 pt = 96/72 px). The Fixed fonts are sized in
 * pixels and stay the same size at any DPI. Every caller gets the same instance, so disposing one
 * breaks every other control that uses it.
 */
using System.Drawing;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    ///     Font collection to be used in windows forms layout.
    /// </summary>
    internal static class Fonts
    {
        #region Fonts

        /// <summary>
        /// 8 pt is about 10.7 px at 96 DPI, so this name rounds up to 11.
        /// </summary>
        public static Font Font11 = new Font(SystemFonts.CaptionFont.FontFamily, 8f, FontStyle.Regular,
            GraphicsUnit.Point);

        /// <summary>
        /// 9 pt × 96/72 = 12 px, which is where the 12 in this and the next three names comes from.
        /// </summary>
        public static Font Font12 = new Font(SystemFonts.CaptionFont.FontFamily, 9f, FontStyle.Regular,
            GraphicsUnit.Point);

        public static Font Font12Bold = new Font(SystemFonts.CaptionFont.FontFamily, 9f, FontStyle.Bold,
            GraphicsUnit.Point);

        public static Font Font12Italic = new Font(SystemFonts.CaptionFont.FontFamily, 9f, FontStyle.Italic,
            GraphicsUnit.Point);

        public static Font Font12Underline = new Font(SystemFonts.CaptionFont.FontFamily, 9f, FontStyle.Underline,
            GraphicsUnit.Point);

        public static Font Font13 = new Font(SystemFonts.CaptionFont.FontFamily, 10f, FontStyle.Regular,
            GraphicsUnit.Point);

        /// <summary>
        /// 10.5 pt × 96/72 = 14 px. Half-point sizes like this and 13.5 pt keep the pixel height
        /// whole.
        /// </summary>
        public static Font Font14 = new Font(SystemFonts.CaptionFont.FontFamily, 10.5f, FontStyle.Regular,
            GraphicsUnit.Point);

        public static Font Font14Italic = new Font(SystemFonts.CaptionFont.FontFamily, 10.5f, FontStyle.Italic,
            GraphicsUnit.Point);

        public static Font Font14Bold = new Font(SystemFonts.CaptionFont.FontFamily, 10.5f, FontStyle.Bold,
            GraphicsUnit.Point);

        public static Font Font16 = new Font(SystemFonts.CaptionFont.FontFamily, 12f, FontStyle.Regular,
            GraphicsUnit.Point);

        public static Font Font16Bold = new Font(SystemFonts.CaptionFont.FontFamily, 12f, FontStyle.Bold,
            GraphicsUnit.Point);

        public static Font Font18 = new Font(SystemFonts.CaptionFont.FontFamily, 13.5f, FontStyle.Regular,
            GraphicsUnit.Point);

        public static Font Font18Bold = new Font(SystemFonts.CaptionFont.FontFamily, 13.5f, FontStyle.Bold,
            GraphicsUnit.Point);

        public static Font Font20Bold = new Font(SystemFonts.CaptionFont.FontFamily, 15f, FontStyle.Bold,
            GraphicsUnit.Point);

        /// <summary>
        /// 16 pt is about 21.3 px at 96 DPI, so the 22 in this name does not match the pixel height
        /// exactly.
        /// </summary>
        public static Font Font22Bold = new Font(SystemFonts.CaptionFont.FontFamily, 16f, FontStyle.Bold,
            GraphicsUnit.Point);

        public static Font Font24 = new Font(SystemFonts.CaptionFont.FontFamily, 18f, FontStyle.Regular,
            GraphicsUnit.Point);

        public static Font Font24Bold = new Font(SystemFonts.CaptionFont.FontFamily, 18f, FontStyle.Bold,
            GraphicsUnit.Point);

        public static Font Font32 = new Font(SystemFonts.CaptionFont.FontFamily, 24f, FontStyle.Regular,
            GraphicsUnit.Point);

        // fixed size fonts
        public static Font FixedFont11 = new Font(SystemFonts.CaptionFont.FontFamily, 11f, FontStyle.Regular,
            GraphicsUnit.Pixel);

        /// <summary>
        /// GraphicsUnit.Pixel makes the size a raw pixel count, so this font does not grow with
        /// Windows display scaling, unlike the point-sized fonts above.
        /// </summary>
        public static Font FixedFont12 = new Font(SystemFonts.CaptionFont.FontFamily, 12f, FontStyle.Regular,
            GraphicsUnit.Pixel);

        public static Font FixedFont13 = new Font(SystemFonts.CaptionFont.FontFamily, 13f, FontStyle.Regular,
            GraphicsUnit.Pixel);

        #endregion
    }
}
