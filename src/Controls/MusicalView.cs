/*
 * Animates a Mike drawn at the client centre, notes that spawn around it and fly to a point just
 * above its middle, and a bottom row of track cards. Start resets the tick count and runs a 10 ms
 * timer. Each tick may spawn a note, advances every note through Musical.Update, drops arrived
 * ones and invalidates old and new note areas. Cards sit newest first in musicSingles, laid out by
 * index, and only the first SingleMaxNum are painted. Mouse events hover at most one card and then
 * play, resume or open operations for it; track events drive its rotation or remove it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Zenvitor.AudioPlayer;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class MusicalView : CustomUserControl
    {
        public MusicalView()
        {
            InitializeComponent();

            timer.Interval = 10;
        }

        public bool Started { get; private set; }

        public bool Paused { get; set; }

        /// <summary>
        /// Resetting tickCount makes the first tick spawn a note, since 0 is a multiple of the
        /// spawn span. notesSpawned is not reset, so the sector sequence continues from the last
        /// run.
        /// </summary>
        public void Start()
        {
            mike.Fading = true;
            Paused = false;
            tickCount = 0;
            timer.Start();
            Started = true;
        }

        /// <summary>
        /// Clearing runs through Invoke on the control's thread because timer_Tick also changes
        /// musicals there. Invoke needs the window handle to exist.
        /// </summary>
        public void Stop()
        {
            timer.Stop();

            this.Invoke(new UICallBack(() =>
            {
                musicals.Clear();

                mike.Fading = false;
            }));

            Started = false;
            this.Invalidate();
        }

        /// <summary>
        /// Inserting at index 0 puts the newest card leftmost and pushes the others right, so every
        /// card's location is recomputed. Cards pushed past SingleMaxNum stay in the list but are
        /// not painted.
        /// </summary>
        public void AddMusicSingle(MusicSingle ms)
        {
            if (ms == null)
                return;

            ms.Owner = this;

            musicSingles.Insert(0, ms);
            for (int i = 0; i < musicSingles.Count; i++)
                SetSingleLocation(musicSingles[i], i);

            // Handlers are only hooked when a track exists; DeleteSingle checks ms.Track before
            // unhooking.
            if (ms.Track != null)
            {
                ms.Track.Deleting += OnTrackDeleting;
                ms.Track.IsPlayingChanged += OnTrackIsPlayingChanged;
                ms.Track.IsPausedChanged += OnTrackIsPausedChanged;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Target of the notes and the Mike flash point: the client centre raised by 39/217 of the
        /// Mike height. A Mike 217 pixels tall puts it 39 pixels above the centre.
        /// </summary>
        private Point FinalPoint
        {
            get
            {
                var x = this.ClientRectangle.Left + this.ClientRectangle.Width / 2;
                var y = this.ClientRectangle.Top + this.ClientRectangle.Height / 2;

                var offsetForMiddle = 39d * Mike.MikeSize.Height / 217d;
                return new Point(x, y - (int)offsetForMiddle);
            }
        }

        private Point ClientCenterPoint
        {
            get
            {
                return new Point(this.ClientRectangle.Left + this.ClientRectangle.Width / 2, this.ClientRectangle.Top + this.ClientRectangle.Height / 2);
            }
        }

        private int tickCount;
        /// <summary>
        /// Counts spawned notes across runs and selects the spawn sector in GetNewOriginalPoint.
        /// </summary>
        private int notesSpawned;
        /// <summary>
        /// The currently open operations form. Both it and operatingSingle are cleared when the
        /// form closes, and operatingSingle blocks reopening the form for the same card.
        /// </summary>
        private MusicSingleOperForm singleOperFrm;
        private MusicSingle operatingSingle;

        private Random rad = new Random();

        private Mike mike = new Mike();
        private List<Musical> musicals = new List<Musical>();
        private List<Musical> outdateMusicals = new List<Musical>();
        private List<MusicSingle> musicSingles = new List<MusicSingle>();

        /// <summary>
        /// Half-size of the box that notes may start in around FinalPoint, replaced on each resize.
        /// noNewZoneHalfSize is the inner box kept free.
        /// </summary>
        private Size newZoneHalfSize = new Size(360, 210);
        private readonly Size noNewZoneHalfSize = new Size(80, 60);

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Example: an 884 by 592 client gives half-sizes 331 by 222. With the unscaled padding
            // of 32, SingleMaxNum becomes (884 - 64) / (72 + 16) = 9. SingleMaxNum is static, so
            // the latest resize of any instance sets it for all.
            newZoneHalfSize = new Size(this.ClientRectangle.Width * 3 / 8, this.ClientRectangle.Height * 3 / 8);

            SingleMaxNum = (this.ClientSize.Width - singlePadding.X * 2) / (MusicSingle.CtrlSize.Width + singlePadding.X / 2);
            UpdateSingles();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hiding or showing the view closes any open operations form.
            if (singleOperFrm != null)
                singleOperFrm.DoClose();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // 这里在循环中判断比较消耗性能

            bool hoveredOn = false;
            for (int i = 0; i < musicSingles.Count; i++)
            {
                var single = musicSingles[i];
                if (single == null)
                    continue;

                // Only the first card containing the point is hovered, so MouseIsOn holds for at
                // most one card. Cards whose right edge reaches the right padding, such as those
                // laid out beyond the visible count, are never hovered.
                if (hoveredOn || !single.HoverBounds.Contains(e.Location) || single.Bounds.Right >= this.ClientRectangle.Right - singlePadding.X)
                {
                    single.MouseIsOn = false;
                    single.MouseInPlayButton = false;
                    continue;
                }

                single.MouseIsOn = true;
                single.CheckMouseInButton(e.Location);
                hoveredOn = true;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            for (int i = 0; i < musicSingles.Count; i++)
            {
                var singleUI = musicSingles[i];
                if (singleUI == null || !singleUI.MouseIsOn)
                    continue;

                // Left clicks act only on the play button of an operable track. They start the
                // track when it is not playing, or resume it when both the track and the player
                // are paused. Any other case ends the loop, which after the hover rule can only
                // have matched one card.
                if (e.Button == MouseButtons.Left)
                {
                    if (!singleUI.MouseInPlayButton || singleUI.Track == null || !singleUI.Track.CanOperate)
                        break;

                    if (!singleUI.Track.IsPlaying)
                    {
                        PlayerHelper.Play(singleUI.Track);
                        return;
                    }
                    else if (singleUI.Track.IsPaused && Player.Status == enumPlayerState.Paused)
                    {
                        Player.Resume();
                        return;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // A right-click on a hovered card opens its operations form whether or not the
                    // mouse is on the play button.
                    ShowOperations(singleUI);
                    return;
                }
                else
                {
                    break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Mike positions are refreshed from the current client area on every paint. The Mike
            // is drawn first so notes and cards appear over it.
            mike.CenterPoint = ClientCenterPoint;
            mike.FlashPoint = FinalPoint;
            mike.Draw(e.Graphics);

            foreach (Musical musical in musicals)
            {
                if (musical.OutDate)
                    continue;

                musical.Draw(e.Graphics);
            }

            for (int i = 0; i < SingleMaxNum && i < musicSingles.Count; i++)
            {
                MusicSingle single = musicSingles[i];
                if (single == null)
                    continue;

                single.Draw(e.Graphics);
            }
        }

        private void OnTrackDeleting(object sender, EventArgs e)
        {
            Track track = sender as Track;
            if (track == null)
                return;

            // The lookup and removal run inside SafeInvokeCallback. The card is found by track ID,
            // and DeleteSingle ignores a null result.
            SafeInvokeCallback(new MethodInvoker(() =>
            {
                var single = FindMusicSingleByTrack(track);
                DeleteSingle(single);
            }), false);
        }

        private void OnTrackIsPlayingChanged(object sender, EventArgs e)
        {
            Track track = sender as Track;
            if (track == null)
                return;

            SafeInvokeCallback(new MethodInvoker(() =>
            {
                var single = FindMusicSingleByTrack(track);
                if (single == null)
                    return;

                // Starting playback spins the disc; stopping resets it to the unrotated cover,
                // unlike a pause.
                if (track.IsPlaying)
                    single.StartRotation();
                else
                    single.ResetRotation();
            }), false);
        }

        private void OnTrackIsPausedChanged(object sender, EventArgs e)
        {
            Track track = sender as Track;
            if (track == null)
                return;

            SafeInvokeCallback(new MethodInvoker(() =>
            {
                var single = FindMusicSingleByTrack(track);
                // Pause changes matter only while the track plays. Pausing halts rotation at its
                // current angle, and resuming continues from it.
                if (single == null || !track.IsPlaying)
                    return;

                if (track.IsPaused)
                    single.StopRotation();
                else
                    single.StartRotation();
            }), false);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // While paused, tickCount stays put. Notes place themselves from tickCount minus
            // CreateTime, so they freeze and later continue from where they were.
            if (Paused)
                return;

            // With the 10 ms interval a note spawns every 20 ticks, nominally every 200 ms. An
            // interval above 200 would give 0, which the fallback of 50 replaces to avoid a modulo
            // by zero.
            var spanCount = 200 / timer.Interval;
            if (spanCount == 0)
                spanCount = 50;

            if (tickCount % spanCount == 0)
            {
                musicals.Add(CreateNewMusical());
                notesSpawned++;
            }

            this.SuspendLayout();

            // Old note areas are invalidated before moving and new ones after, each with a 10
            // pixel margin, so each note is erased where it was and drawn where it is.
            foreach (var musical in musicals)
            {
                this.Invalidate(new Rectangle((int)musical.Location.X - musical.Size.Width / 2 - 10, (int)musical.Location.Y - musical.Size.Height / 2 - 10, musical.Size.Width + 20, musical.Size.Height + 20));
            }

            // Arrived notes are collected first and removed afterwards, because the list can't
            // change while it is being enumerated.
            outdateMusicals.Clear();
            foreach (var musical in musicals)
            {
                // Final is refreshed each tick so notes keep heading to the target after a resize.
                // Update gets the tick count before it is incremented, so a note created this tick
                // sees an age of zero.
                musical.Final = FinalPoint;
                musical.Update(tickCount, this.ClientRectangle);

                if (musical.OutDate)
                    outdateMusicals.Add(musical);
            }

            foreach (var musical in outdateMusicals)
            {
                musicals.Remove(musical);
            }

            mike.Update(tickCount);

            tickCount++;

            foreach (var musical in musicals)
            {
                this.Invalidate(new Rectangle((int)musical.Location.X - musical.Size.Width / 2 - 10, (int)musical.Location.Y - musical.Size.Height / 2 - 10, musical.Size.Width + 20, musical.Size.Height + 20));
            }

            this.Invalidate(new Rectangle(mike.FlashPoint.X - 10, mike.FlashPoint.Y - 10, 20, 20));
            this.ResumeLayout();
        }

        private Musical CreateNewMusical()
        {
            Musical musical = new Musical();

            // OriginalRegion records the area the start point belongs to, which lets
            // Musical.UpdateOrigin rescale it later.
            musical.OriginalPoint = GetNewOriginalPoint();
            musical.OriginalRegion = this.ClientRectangle;
            musical.Final = FinalPoint;
            musical.CreateTime = tickCount;

            // Random.Next excludes the upper bound, so the index runs from 0 to 6, and the size
            // comes from the same index.
            musical.ImageIndex = RandomIntNum(0, Musical.PresetSizes.Length);
            musical.Size = Musical.PresetSizes[musical.ImageIndex];

            // Taller views make notes faster. Unscaled, a 592 pixel client gives 2 + (592 - 250) /
            // 500 = 2.684 pixels per tick.
            musical.Velocity = DpiHelper.GetScaledValue(2f, ScaleXY.X);
            if (this.ClientSize.Height > 250)
            {
                double mH = DpiHelper.GetScaledValue(500, ScaleXY.Y);
                musical.Velocity += (this.ClientSize.Height - 250) / mH;
            }

            return musical;
        }

        /// <summary>
        /// 在一个随机范围内生成新点，区域以最终点为中心，range为半径
        /// </summary>
        /// <returns>产生的新点</returns>
        private Point GetNewOriginalPoint()
        {
            int x, y;

            // notesSpawned cycles through eight sectors around the target so consecutive notes
            // come from different directions. Every sector leaves out the central
            // noNewZoneHalfSize box, except case 4.
            switch (notesSpawned % 8)
            {
                // Case 0 is the upper-left sector. With FinalPoint 442,257 and the half-sizes
                // 331,222 and 80,60, x is drawn from 111 to 361 and y from 35 to 196.
                case 0:
                    x = RandomIntNum(FinalPoint.X - newZoneHalfSize.Width, FinalPoint.X - noNewZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y - newZoneHalfSize.Height, FinalPoint.Y - noNewZoneHalfSize.Height);

                    break;

                case 1:
                    x = RandomIntNum(FinalPoint.X - noNewZoneHalfSize.Width, FinalPoint.X + noNewZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y + noNewZoneHalfSize.Height, FinalPoint.Y + newZoneHalfSize.Height);

                    break;

                case 2:
                    x = RandomIntNum(FinalPoint.X + noNewZoneHalfSize.Width, FinalPoint.X + newZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y - noNewZoneHalfSize.Height, FinalPoint.Y + noNewZoneHalfSize.Height);

                    break;

                case 3:
                    x = RandomIntNum(FinalPoint.X - noNewZoneHalfSize.Width,FinalPoint.X + noNewZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y - newZoneHalfSize.Height, FinalPoint.Y - noNewZoneHalfSize.Height);

                    break;

                case 4:
                    x = RandomIntNum(FinalPoint.X - noNewZoneHalfSize.Width, FinalPoint.X + newZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y - noNewZoneHalfSize.Height, FinalPoint.Y + newZoneHalfSize.Height);

                    break;

                case 5:
                    x = RandomIntNum(FinalPoint.X - newZoneHalfSize.Width, FinalPoint.X - noNewZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y - noNewZoneHalfSize.Height,FinalPoint.Y + noNewZoneHalfSize.Height);

                    break;

                case 6:
                    x = RandomIntNum(FinalPoint.X + noNewZoneHalfSize.Width, FinalPoint.X + newZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y - newZoneHalfSize.Height, FinalPoint.Y - noNewZoneHalfSize.Height);

                    break;

                default:
                    x = RandomIntNum(FinalPoint.X - newZoneHalfSize.Width, FinalPoint.X - noNewZoneHalfSize.Width);
                    y = RandomIntNum(FinalPoint.Y + noNewZoneHalfSize.Height, FinalPoint.Y + newZoneHalfSize.Height);

                    break;
            }

            return new Point(x, y);
        }

        /// <summary>
        /// Returns a value from min up to max - 1. An empty or reversed range returns min. This
        /// happens when a small client makes newZoneHalfSize smaller than noNewZoneHalfSize; a 160
        /// pixel wide client, for instance, gives a width of 60 against 80.
        /// </summary>
        private int RandomIntNum( int min, int max)
        {
            if (max <= min)
                return min;

            return rad.Next(min, max);
        }

        private void UpdateSingles()
        {
            for (int i = 0; i < musicSingles.Count; i++)
                SetSingleLocation(musicSingles[i], i);
        }

        /// <summary>
        /// Matches by track ID rather than by reference, so a different Track object with the same
        /// ID still finds the card.
        /// </summary>
        private MusicSingle FindMusicSingleByTrack(Track track)
        {
            if (track == null)
                return null;

            for (int i = 0; i < musicSingles.Count; i++)
            {
                MusicSingle single = musicSingles[i];
                if (single != null && single.Track != null && single.Track.ID == track.ID)
                    return single;
            }

            return null;
        }

        private void SetSingleLocation(MusicSingle ms, int index)
        {
            if (ms == null)
                return;

            // Unscaled, card i starts at x = 32 + 88 * i. The y value puts the card's bottom edge
            // at Height - 1 - 8, so its top is at 487 for a height of 592.
            var x = singlePadding.X + (MusicSingle.CtrlSize.Width + singlePadding.X / 2) * index; //间隔为padding / 2
            var y = this.Height - 1 - singlePadding.Y - MusicSingle.CtrlSize.Height;

            ms.Location = new Point(x, y);
        }

        private void ShowOperations(MusicSingle thisOperSingle)
        {
            // A second right-click on the card whose form is already open does nothing; a
            // different card first closes the open form.
            if (thisOperSingle == null || operatingSingle == thisOperSingle)
                return;

            if (singleOperFrm != null)
                singleOperFrm.DoClose();

            Form ownerForm = this.FindForm();
            if (ownerForm == null)
                return;

            singleOperFrm = new MusicSingleOperForm();
            singleOperFrm.Owner = ownerForm;
            singleOperFrm.RelatedMusicSingle = thisOperSingle;

            // When the owner form loses activation, the operations form closes unless the mouse is
            // over it.
            ownerForm.Deactivate += (sender, args) =>
            {
                if (singleOperFrm != null
                    && !singleOperFrm.ContainMouse)
                {
                    singleOperFrm.DoClose();
                }
            };
            // Clearing both fields lets the same card open its form again later.
            singleOperFrm.FormClosed += (sender, args) =>
            {
                singleOperFrm = null;
                operatingSingle = null;
            };
            singleOperFrm.DeleteRelatedMusicSingle += (sender, args) =>
            {
                DeleteSingle(singleOperFrm.RelatedMusicSingle);
            };

            operatingSingle = thisOperSingle;
            // The form's top-left corner is placed at the card's top-right corner, converted to
            // screen coordinates.
            singleOperFrm.ShowAt(BaseForms.NoActiveShadowedForm.LocationReference.TopLeft, PointToScreen(new Point(operatingSingle.Location.X + MusicSingle.CtrlSize.Width, operatingSingle.Location.Y)), singleOperFrm.Owner);
        }

        private void DeleteSingle(MusicSingle ms)
        {
            if (ms != null)
            {
                // Removing a card shifts every later card one slot left, so all locations are
                // recomputed.
                musicSingles.Remove(ms);

                if (ms.Track != null)
                    ms.Track.Deleting -= OnTrackDeleting;

                for (int i = 0; i < musicSingles.Count; i++)
                    SetSingleLocation(musicSingles[i], i);

                this.Invalidate();
            }
        }

        /// <summary>
        /// X is the left margin and, halved, the gap between cards; Y is the bottom margin.
        /// </summary>
        private static readonly Point singlePadding = DpiHelper.GetScaledPoint(32, 8);

        /// <summary>
        /// Static and shared by all instances. It stays 3 until OnSizeChanged first recomputes it
        /// from the width.
        /// </summary>
        private static int SingleMaxNum = 3;

        /// <summary>
        /// 用于在UI线程线程上刷新
        /// </summary>
        private delegate void UICallBack();
    }
}
