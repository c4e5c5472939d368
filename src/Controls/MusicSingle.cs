/*
 * Draws one track as a small card on an owner control: a round cover that spins while the track
 * plays, a duration band across the disc's lower edge and the title below it. The owning control
 * sets Owner and Location, forwards mouse positions through MouseIsOn and CheckMouseInButton, and
 * calls Draw from its paint handler. Every layout rectangle is static and relative to the card, so
 * each draw offsets it by Location. Hover changes, track ID changes and rotation ticks repaint
 * only this card's Bounds through Owner. A WinForms timer advances tickCount, which
 * DrawImageAsCircleOne turns into the rotation angle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.CommUtilities;
using ResMgr = Zenvitor.AudioRecorder.ResMgr;

namespace Zenvitor.AudioRecorder.Controls
{
    public class MusicSingle
    {
        /// <summary>
        /// Full card size. With unscaled values the disc spans rows 4 to 64, the duration band 58
        /// to 78 and the title row 78 to 94, so the band overlaps the disc's lower edge.
        /// </summary>
        public static readonly Size CtrlSize = DpiHelper.GetScaledSize(72, 96);
        private static readonly Image DefaultDiskImage = ResMgr.Table.RecordingDiskCoverDefault;

        /// <summary>
        /// Shared by every card and set up once in the static constructor: single-line text,
        /// centred both ways, cut with an ellipsis when too long.
        /// </summary>
        private static readonly StringFormat textFormat = new StringFormat(StringFormatFlags.NoWrap);
        private static readonly Brush discBackBrush = new SolidBrush(Color.FromArgb(0xFF, 0xE9, 0xED, 0xE9));
        private static readonly Brush durationBackBrush = new SolidBrush(Color.FromArgb(0xCD, 0x3E, 0xA9, 0xC9));
        private static readonly Brush artistTextBrush = new SolidBrush(Color.FromArgb(0xFF, 0x7b, 0x7b, 0x7b));

        private static Rectangle discRect = new Rectangle(DpiHelper.GetScaledPoint(6, 4), DpiHelper.GetScaledSize(60, 60));
        /// <summary>
        /// The hover image is four pixels larger on each side than discRect (unscaled 2,0,68,68
        /// against 6,4,60,60), so the play cover looks enlarged.
        /// </summary>
        private static Rectangle hoverDiscRect = new Rectangle(DpiHelper.GetScaledPoint(2, 0), DpiHelper.GetScaledSize(68, 68));
        private static Rectangle durationRect = new Rectangle(DpiHelper.GetScaledPoint(4, 58), DpiHelper.GetScaledSize(64, 20));
        private static Rectangle artistRect = new Rectangle(DpiHelper.GetScaledPoint(0, 78), DpiHelper.GetScaledSize(72, 16));
        private static Size playButtonSize = DpiHelper.GetScaledSize(32, 32);

        static MusicSingle()
        {
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
            textFormat.Trimming = StringTrimming.EllipsisCharacter;
        }

        public Control Owner { get; set; }

        public Point Location { get; set; }

        /// <summary>
        /// Centres playButtonSize inside the disc in owner coordinates. Unscaled, x = 6 + (60 - 32)
        /// / 2 = 20 and y = 4 + 14 = 18 from Location, giving a 32 by 32 square.
        /// </summary>
        public Rectangle PlayButtonRect
        { 
           get
           {
               return new Rectangle(discRect.Left + Location.X + (discRect.Width - playButtonSize.Width) / 2,
                                    discRect.Top + Location.Y + (discRect.Height - playButtonSize.Height) / 2,
                                    playButtonSize.Width, playButtonSize.Height);
           }
        }

        /// <summary>
        /// Uses the first embedded tag picture when one exists; a null result makes DrawNormalDisc
        /// fall back to DefaultDiskImage.
        /// </summary>
        public Image DiscImage
        {
            get
            {
                if (Track.ID3 != null && Track.ID3.Pictures != null && Track.ID3.Pictures.Length > 0)
                    return Track.ID3.Pictures[0];
                else
                    return null;
            }
        }

        public string Title
        {
            get { return Track.FileTitle; }
        }

        public string Artist
        {
            get { return Track.Artist; }
        }

        public string Duration
        {
            get { return Track.DurationStr; }
        }

        /// <summary>
        /// The track must not be null, because the handler is attached right away. Any ID change
        /// repaints the card, so the title, duration and cover read from Track are drawn again.
        /// </summary>
        public MusicSingle(Track track)
        {
            this.Track = track;
            this.Track.IDChanged += (sender, e) => { this.Invalidate(); };
        }

        public Track Track { get; private set; }

        public Rectangle Bounds
        {
            get
            {
                return new Rectangle(Location, CtrlSize);
            }
        }

        /// <summary>
        /// Only the upper three quarters of the card, 72 of 96 unscaled pixels, count for hovering,
        /// so the title row below does not bring up the play cover.
        /// </summary>
        public Rectangle HoverBounds
        {
            get
            {
                return new Rectangle(Location.X, Location.Y, CtrlSize.Width, CtrlSize.Height * 3 / 4);
            }
        }

        public bool MouseIsOn
        {
            get { return mouseIsOn; }
            // Repaints only on a real change, so repeated mouse moves over the same card don't
            // flood the owner with invalidations.
            set
            {
                if (mouseIsOn != value)
                {
                    mouseIsOn = value;
                    Invalidate();
                }
            }
        }
        private bool mouseIsOn;

        public bool MouseInPlayButton
        {
            get { return mouseInPlayButton; }
            // Changes the owner's cursor rather than repainting. The Hand cursor appears under the
            // same condition Draw uses for the play cover: an operable track that is not playing
            // or is paused.
            set
            {
                if (mouseInPlayButton != value)
                {
                    mouseInPlayButton = value;
                    if (Owner != null)
                        Owner.Cursor = mouseInPlayButton && Track != null && Track.CanOperate && (!Track.IsPlaying || Track.IsPaused) ? Cursors.Hand : Cursors.Default;
                }
            }
        }
        private bool mouseInPlayButton;

        /// <summary>
        /// Does nothing until Owner is set, and invalidates just Bounds rather than the whole
        /// owner.
        /// </summary>
        public void Invalidate()
        {
            if (Owner != null)
                Owner.Invalidate(Bounds);
        }

        /// <summary>
        /// Picks the static play cover only while the mouse is over a track that could be started
        /// or resumed; a playing track keeps its spinning disc even under the mouse. Duration and
        /// title are drawn on top either way.
        /// </summary>
        public void Draw(Graphics graphics)
        {
            if (MouseIsOn && Track != null && Track.CanOperate && (!Track.IsPlaying || Track.IsPaused))
                DrawHoverDisk(graphics);
            else
                DrawNormalDisc(graphics);

            DrawDruation(graphics);
            DrawNameAndArtist(graphics);
        }

        public void CheckMouseInButton(Point mouseLocation)
        {
            MouseInPlayButton = PlayButtonRect.Contains(mouseLocation);
        }

        /// <summary>
        /// Creates the timer on first use and reuses it afterwards. tickCount is kept, so after
        /// StopRotation the disc resumes from the angle where it stopped. At a nominal 25 ms per
        /// tick, a full turn of 72 ticks takes about 1.8 seconds.
        /// </summary>
        public void StartRotation()
        {
            if (rotateTimer == null)
            {
                rotateTimer = new Timer();
                rotateTimer.Interval = 25;
                rotateTimer.Tick += OnRotateTimerTick;
            }

            rotateTimer.Start();
        }

        public void StopRotation()
        {
            // Before StartRotation has run there is no timer, so there is nothing to stop.
            if (rotateTimer != null)
                rotateTimer.Stop();
        }

        /// <summary>
        /// Unlike StopRotation, this discards the timer and sets the angle back to zero, then
        /// repaints so the cover is shown unrotated.
        /// </summary>
        public void ResetRotation()
        {
            if (rotateTimer != null)
                rotateTimer.Stop();
            rotateTimer = null;
            tickCount = 0;
            Invalidate();
        }

        private void DrawNormalDisc(Graphics graphics)
        {
            var diskBounds = discRect;
            diskBounds.Offset(Location);

            // The container saves the graphics state, so the anti-aliasing set here and the
            // rotation transform set in DrawImageAsCircleOne are undone at EndContainer and don't
            // carry into the duration and title drawing.
            var container = graphics.BeginContainer();
            try
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.FillEllipse(discBackBrush, diskBounds);

                using (var path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    path.AddEllipse(diskBounds);
                    // Keeps the incoming clip so it can be put back after the cover is clipped to
                    // the circle. The border is then drawn unclipped, because its outer ring lies
                    // one pixel outside the disc.
                    var originalClip = graphics.Clip;
                    graphics.SetClip(path);
                    DrawImageAsCircleOne(graphics, DiscImage != null ? DiscImage : DefaultDiskImage, diskBounds, originalClip);
                    graphics.SetClip(originalClip, System.Drawing.Drawing2D.CombineMode.Replace);
                    DrawDisckBorder(graphics, diskBounds);
                }
            }
            finally
            {
                graphics.EndContainer(container);
            }
        }

        private void DrawImageAsCircleOne(Graphics graphics, Image img, Rectangle imgBounds, Region originalClipRegion)
        {
            if (img == null)
                return;

            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                path.AddEllipse(imgBounds);
                using (var clip = new Region(path))
                {
                    graphics.Clip = clip;

                    // Rotates about the disc centre: translate to the centre, rotate by 5 degrees
                    // per tick, translate back. With tickCount 18 the cover is turned 90 degrees.
                    var mat = new System.Drawing.Drawing2D.Matrix();
                    var centerX = imgBounds.Left + imgBounds.Width / 2;
                    var centerY = imgBounds.Top + imgBounds.Height / 2;
                    mat.Translate(centerX, centerY);
                    mat.Rotate(5 * tickCount);
                    mat.Translate(-centerX, -centerY);
                    graphics.Transform = mat;

                    graphics.DrawImage(img, imgBounds);
                }

                // Restores the caller's clip before outlining, so the ellipse clip does not cut
                // the white edge. The path is still drawn under the rotation, which turns it about
                // its own centre.
                graphics.SetClip(originalClipRegion, System.Drawing.Drawing2D.CombineMode.Replace);
                graphics.DrawPath(Pens.White, path);
            }
        }

        private void DrawDisckBorder(Graphics graphics, Rectangle diskBounds)
        {
            // Shrinks first so the first pass draws exactly on diskBounds with alpha 51 and the
            // second pass one pixel further out with alpha 21, giving a fading double edge.
            diskBounds.Inflate(-1, -1);
            for (int i = 0; i < 2; i++)
            {
                diskBounds.Inflate(1, 1);
                using (var pen = new Pen(Color.FromArgb(51 - 30 * i, 0, 0, 0)))
                {
                    graphics.DrawEllipse(pen, diskBounds);
                }
            }
        }

        private void DrawHoverDisk(Graphics graphics)
        {
            var diskBoundsForHover = hoverDiscRect;
            diskBoundsForHover.Offset(Location);

            graphics.DrawImage(ResMgr.Table.RecorderDiscCoverPlay, diskBoundsForHover);
        }

        /// <summary>
        /// The band is filled even when Duration is empty; only the text is skipped.
        /// </summary>
        private void DrawDruation(Graphics graphics)
        {
            var rect = durationRect;
            rect.Offset(Location);
            graphics.FillRectangle(durationBackBrush, rect);

            if (!String.IsNullOrEmpty(Duration))
                graphics.DrawString(Duration, Fonts.Font11, Brushes.White, rect, textFormat);
        }

        /// <summary>
        /// Draws Title centred in artistRect, the row under the duration band. An empty title
        /// leaves the row blank.
        /// </summary>
        private void DrawNameAndArtist(Graphics graphics)
        {
            if (String.IsNullOrEmpty(Title))
                return;

            var rect = artistRect;
            rect.Offset(Location);
            graphics.DrawString(Title, Fonts.Font11, artistTextBrush, rect, textFormat);
        }

        /// <summary>
        /// Runs on the UI thread as a WinForms timer tick and only invalidates; the new angle takes
        /// effect on the next Draw.
        /// </summary>
        private void OnRotateTimerTick(object sender, EventArgs e)
        {
            this.tickCount++;

            //旋转360度用了72次计时，所以转到了72和离初始位置1
            if (this.tickCount >= 72)
                this.tickCount = 0;

            this.Invalidate();
        }

        private Timer rotateTimer;
        private int tickCount = 0;
    }
}
