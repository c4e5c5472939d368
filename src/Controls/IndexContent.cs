/*
 * Hosts the main recording screen: record, pause, play and next buttons, a spectrum box, a
 * scheduler link and a view of finished recordings. Button clicks are sent to RecordHelper, Rec,
 * PlayerHelper and AudioPlayer.Player. Their events come back into handlers that set the
 * recRecording, recPaused and playerPlaying flags, and those flags pick each button's images and
 * tooltip. Recorder and player events are bound in OnLoad, not in the constructor. The schedule
 * observer is attached on load and detached in OnFormClosing, and OnScheduleTaskNotify rewrites
 * the link text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioPlayer;
using Zenvitor.RecordAudio;
using log4net;

namespace Zenvitor.AudioRecorder.Controls
{
    public class IndexContent : BaseContent, ScheduleTaskHelper.IScheduleTaskNotifyObserver
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (IndexContent));

        /// <summary>
        /// Brush and format used by pnlControl_Paint to draw the elapsed time and size into
        /// lblInfo's rectangle; the label itself is hidden in the designer.
        /// </summary>
        private Brush recordedInfoTextBrush = new SolidBrush(ResMgr.Table.ContentForeColor);
        private StringFormat recordedInfoTextFormat = new StringFormat(StringFormatFlags.NoClip);
        /// <summary>
        /// Starts empty so nothing is painted until the first recording progress event.
        /// </summary>
        private string recordedInfo = "";
        /// <summary>
        /// Set through SetRecHandlers; each may stay null, and the matching click then does
        /// nothing.
        /// </summary>
        private Action recVolumeHandler;
        private Action recAudioInputHandler;
        private Action recFormatHandler;
        /// <summary>
        /// These three flags decide which images and tooltips the Update*ButtonStyle methods apply.
        /// They change only inside the recorder and player event handlers.
        /// </summary>
        private bool playerPlaying;
        private bool recPaused;
        private bool recRecording;

        private IContainer components;
        private PanelEx pnlControl;
        private PanelEx pnlStatus;
        private PanelEx pnlMusical;
        private MusicalView musicalView;
        private ImageButton btnPlay;
        private ImageButton btnNext;
        private ImageButton btnPause;
        private ImageButton btnRecord;
        private PictureBox picSpectrum;
        private Label lblInfo;
        private CustomLinkLabel lnkTask;
        private SizingGripper sizingGripper;
        private ImageButton btnRecVolume;
        private ImageButton btnFormat;
        private ImageButton btnAudioInput;

        #region initialize

        public IndexContent()
        {
            // Must run first, since every later step uses controls it creates.
            InitializeComponent();

            //custom label clear it manually, for it doesn't on parent panel 
            this.lblInfo.Text = "";
            // Far plus Center puts the two-line text at the right of the label area, vertically
            // centred, matching the label's MiddleRight alignment.
            this.recordedInfoTextFormat.Alignment = StringAlignment.Far;
            this.recordedInfoTextFormat.LineAlignment = StringAlignment.Center;
            this.LoadVisualStyles();

            // Called once directly so the texts are set before the first language change happens.
            this.OnLanguageChanged();
            LangHelper.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding waits for load, so recorder and player callbacks arrive only after the
            // control and its handle exist.
            this.BindRecEvents();
            this.BindPlayerEvents();

            ScheduleTaskHelper.AttacthObserver(this);
        }

        public override void OnFormClosing()
        {
            base.OnFormClosing();

            // Undoes the AttachObserver call made in OnLoad.
            ScheduleTaskHelper.DetacthObserver(this);
        }

        #endregion

        private string RecordedInfo
        {
            get { return this.recordedInfo; }
            set
            {
                // Repaints only on a real change, so repeated identical progress text causes no
                // extra invalidation.
                if (this.recordedInfo != value)
                {
                    this.recordedInfo = value;
                    this.OnRecordedInfoChanged();
                }
            }
        }

        private void lnkTask_Click(object sender, EventArgs e)
        {
            var form = this.FindForm();
            ScheduleForm.ShowForm(form);
        }

        /// <summary>
        /// Paints the control bar: three shadow lines at the top and at the bottom, then the
        /// background fill between them, then the recording text. For a 70-pixel-high panel, i=0
        /// draws alpha 15 at rows 2 and 67, i=1 draws alpha 10 at rows 1 and 68, and i=2 draws
        /// alpha 5 at rows 0 and 69. The shadow fades outward from the fill, which covers rows 3 to
        /// 66.
        /// </summary>
        private void pnlControl_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < 3; i++)
            {
                using (var shadowPen = new Pen(Color.FromArgb(15 - (5*i), 0, 0, 0)))
                {
                    var offset = 2 - i;
                    e.Graphics.DrawLine(shadowPen, pnlControl.ClientRectangle.Left, pnlControl.ClientRectangle.Top + offset,
                        pnlControl.ClientRectangle.Right - 1,
                        pnlControl.ClientRectangle.Top + offset);

                    e.Graphics.DrawLine(shadowPen, this.pnlControl.ClientRectangle.Left,
                        pnlControl.ClientRectangle.Bottom - 1 - offset,
                        pnlControl.ClientRectangle.Right - 1,
                        pnlControl.ClientRectangle.Bottom - 1 - offset);
                }
            }
            using (var brush = new SolidBrush(ResMgr.Table.IndexControlBackColor))
            {
                e.Graphics.FillRectangle(brush, pnlControl.ClientRectangle.Left, pnlControl.ClientRectangle.Top + 3,
                    pnlControl.ClientRectangle.Width, pnlControl.ClientRectangle.Height - 6);
            }

            // With no text, the fill alone clears the area where the last time and size were
            // drawn.
            if (string.IsNullOrEmpty(RecordedInfo)) return;

            e.Graphics.DrawString(RecordedInfo, Fonts.Font12, this.recordedInfoTextBrush, new Rectangle(lblInfo.Location, lblInfo.Size),
                this.recordedInfoTextFormat);
        }


        #region rec actions

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // One button toggles: while recording it stops, otherwise it starts.
            if (RecordHelper.IsRecording)
            {
                RecordHelper.Stop();
            }
            else
            {
                // Disabled before Start so a second click can't start again while starting.
                // OnRecStart turns it back on after a successful start, and the next line does so
                // when Start returns false.
                this.btnRecord.Enabled = false;
                if (!RecordHelper.Start(this.OwnerForm))
                {
                    this.btnRecord.Enabled = true;
                }
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // The button stays disabled until OnRecPaused or OnRecResume re-enables it. Any other
            // recorder state leaves the click with no effect.
            if (Rec.Status == enumRecState.Recording)
            {
                this.btnPause.Enabled = false;
                RecordHelper.Pause();
            }
            else if (Rec.Status == enumRecState.Paused)
            {
                this.btnPause.Enabled = false;
                RecordHelper.Resume();
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            switch (AudioPlayer.Player.Status)
            {
                // Transitional states are stopped through PlayerHelper, not toggled.
                case enumPlayerState.Opening:
                case enumPlayerState.Preparing:
                case enumPlayerState.Seeking:
                    PlayerHelper.Stop();
                    break;
                case enumPlayerState.Playing:
                    AudioPlayer.Player.Pause();
                    break;
                case enumPlayerState.Paused:
                    AudioPlayer.Player.Resume();
                    break;
                default:
                    // With no playlist chosen yet, playback falls back to the recordings list, so
                    // Play works on first use. btnNext_Click uses the same fallback.
                    if (PlayerHelper.PlayingPlaylist == null)
                    {
                        PlayerHelper.PlayingPlaylist = RecordHelper.RecordingPlaylist;
                    }
                    PlayerHelper.PlayCurrent();
                    break;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (PlayerHelper.PlayingPlaylist == null)
            {
                PlayerHelper.PlayingPlaylist = RecordHelper.RecordingPlaylist;
            }

            PlayerHelper.PlayNext(true);
        }

        private void pnlStatus_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the gripper 2 pixels from the bottom-right corner. At 888x30 with an 8x8
            // gripper, that gives (888-2-8, 30-2-8) = (878, 20), the designer's location.
            this.sizingGripper.Location = new Point(this.pnlStatus.ClientRectangle.Right - 2 - this.sizingGripper.Width,
                this.pnlStatus.ClientRectangle.Bottom - 2 - this.sizingGripper.Height);
        }

        private void btnRecVolume_Click(object sender, EventArgs e)
        {
            if (this.recVolumeHandler != null)
            {
                this.recVolumeHandler.Invoke();
            }
        }

        private void btnAudioInput_Click(object sender, EventArgs e)
        {
            if (this.recAudioInputHandler != null)
            {
                this.recAudioInputHandler.Invoke();
            }
        }

        private void btnFormat_Click(object sender, EventArgs e)
        {
            if (this.recFormatHandler != null)
            {
                this.recFormatHandler.Invoke();
            }
        }

        /// <summary>
        /// Any argument may be null; the matching click handler checks before invoking.
        /// </summary>
        public void SetRecHandlers(Action volumeHandler, Action audioInputHandler, Action formatHandler)
        {
            this.recVolumeHandler = volumeHandler;
            this.recAudioInputHandler = audioInputHandler;
            this.recFormatHandler = formatHandler;
        }

        #endregion

        /// <summary>
        /// Screen coordinates of the button. The buttons are children of pnlControl, so the panel's
        /// PointToScreen converts their Location.
        /// </summary>
        public Rectangle RecVolumeBtnBounds
        {
            get { return new Rectangle(this.pnlControl.PointToScreen(btnRecVolume.Location), btnRecVolume.Size); }
        }

        public Rectangle RecInputBtnBounds
        {
            get { return new Rectangle(this.pnlControl.PointToScreen(btnAudioInput.Location), btnAudioInput.Size); }
        }

        public Rectangle RecFormatBtnBounds
        {
            get { return new Rectangle(this.pnlControl.PointToScreen(btnFormat.Location), btnFormat.Size); }
        }

        public Point GetRecordButtonCenterPoint()
        {
            // Converts the button's own centre, (24, 24) for its 48x48 designer size, into screen
            // coordinates.
            return this.btnRecord.PointToScreen(new Point(this.btnRecord.Width/2, btnRecord.Height/2));
        }

        #region rec events

        /// <summary>
        /// Makes the recorder draw 42 bar bands into picSpectrum, each with 1-pixel line heights
        /// and margins, and subscribes the handlers below to recorder events.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.Options.VisualFeedbackDisplayBox = this.picSpectrum;
            Rec.Options.VisualFeedbackType = enumVisualFeedback.Bands;
            Rec.Options.VisualFeedbackDisplayBox.BackColor = ResMgr.Table.SpectrumBackColor;
            Rec.Options.VisualFeedbackBandsColor = ResMgr.Table.FeedBackBandsColor;
            Rec.Options.VisualFeedbackBandLineBottomHeight = 1;
            Rec.Options.VisualFeedbackBandLineTopHeight = 1;
            Rec.Options.VisualFeedbackBandLineMargin = new Padding(1, 1, 1, 1);
            Rec.Options.VisualFeedbackBandsCount = 42;

            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onRecording += OnRecRecording;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResume;
            Rec.onStopped += OnRecStopped;
            Rec.onRecordingSilentData += OnRecordingSilentData;
            Rec.onRecordingAudibleData += OnRecordingAudibleData;
        }

        private void OnRecStart(string outputFile)
        {
            // UI work is wrapped in a delegate and passed to SafeInvokeCallback, like the other
            // recorder and player handlers. The silent and audible data handlers are the
            // exceptions.
            MethodInvoker action = delegate
            {
                recRecording = true;

                // The mask 1 | 2 = 3 updates both the images and the tooltip.
                UpdateRecordButtonStyle(1 | 2);
                UpdatePauseButtonStyle(1 | 2);

                // Re-enables the record button disabled in btnRecord_Click and enables pause,
                // which the designer leaves off.
                this.btnRecord.Enabled = true;
                this.btnPause.Enabled = true;

                this.musicalView.Start();
            };


            SafeInvokeCallback(action, false);
        }

        private void OnRecError(enumErrorCode erroCode, string message)
        {
            MethodInvoker action = delegate()
            {
                // An error resets the same state as a normal stop, but adds nothing to the musical
                // view.
                recRecording = false;
                recPaused = false;
                UpdateRecordButtonStyle(1 | 2);
                UpdatePauseButtonStyle(1 | 2);

                this.btnRecord.Enabled = true;
                this.btnPause.Enabled = false;
                this.RecordedInfo = this.lblInfo.Text = "";
                this.musicalView.Stop();
            };

            SafeInvokeCallback(action, false);
        }

        private void OnRecRecording(long duration, long size)
        {
            MethodInvoker action =
                delegate
                {
                    // Assigned to both the hidden label and RecordedInfo, so the size used for
                    // painting and the text stay together. The duration is divided by 1000 with
                    // integer division, so 65999 becomes 65 before being formatted as seconds; the
                    // size is on a second line.
                    this.RecordedInfo =
                        this.lblInfo.Text = string.Format("{0}\n{1}", TimeHelper.SecondToFormattedTime(duration/1000),
                            SizeHelper.SizeToFormatted(size));
                };

            SafeInvokeCallback(action, false);
        }

        private void OnRecPaused(long millisecond)
        {
            log.Info("On Rec paused.");
            MethodInvoker action = delegate()
            {
                // Re-enables the pause button disabled in btnPause_Click and switches it to the
                // resume images.
                this.recPaused = true;
                this.UpdatePauseButtonStyle(1 | 2);
                this.btnPause.Enabled = true;

                this.musicalView.Paused = true;
            };

            SafeInvokeCallback(action, false);
        }

        private void OnRecResume()
        {
            log.Info("On Rec resumed.");
            MethodInvoker action = delegate()
            {
                this.recPaused = false;
                this.UpdatePauseButtonStyle(1 | 2);
                this.btnPause.Enabled = true;

                this.musicalView.Paused = false;
            };

            SafeInvokeCallback(action, false);
        }

        private void OnRecStopped(enumRecStopType stopType, string outputFile, bool fileDeleted, long duration, long size)
        {
            MethodInvoker action = delegate
            {
                // The finished file is looked up by its output path. It is added to the view only
                // when the track is found and the file was not deleted; a missing track is logged.
                if (RecordHelper.RecordingPlaylist != null)
                {
                    var track = RecordHelper.RecordingPlaylist.FindTrack(outputFile);
                    if (track == null)
                    {
                        log.ErrorFormat("OnRecStopped: Couldn't not find track int recPlaylist for {0}.", outputFile);
                    }
                    else
                    {
                        if (!fileDeleted)
                        {
                            musicalView.AddMusicSingle(new MusicSingle(track));
                        }
                    }
                }

                // The reset runs whether or not a track was added, leaving record enabled, pause
                // disabled and the info text empty.
                recRecording = false;
                recPaused = false;
                UpdateRecordButtonStyle(1 | 2);
                UpdatePauseButtonStyle(1 | 2);
                this.musicalView.Stop();


                this.btnRecord.Enabled = true;
                this.btnPause.Enabled = false;
                this.RecordedInfo = this.lblInfo.Text = "";
            };

            SafeInvokeCallback(action, false);
        }

        /// <summary>
        /// Unlike the other recorder handlers, these two change musicalView directly without
        /// SafeInvokeCallback.
        /// </summary>
        private void OnRecordingSilentData()
        {
            log.Debug("Silent data.");
            this.musicalView.Paused = true;
        }

        private void OnRecordingAudibleData()
        {
            log.Debug("Audible data.");
            // Resumes a view that was already started, and starts it otherwise.
            if (this.musicalView.Started)
            {
                this.musicalView.Paused = false;
            }
            else
            {
                this.musicalView.Start();
            }
        }

        #endregion

        #region player events

        private void BindPlayerEvents()
        {
            AudioPlayer.Player.onPlayStateChanged += OnPlayerStateChanged;
        }

        private void OnPlayerStateChanged(enumPlayerState state, enumPlayerErrorCode errCode, string errDesc)
        {
            MethodInvoker action = delegate()
            {
                // Opening, Preparing, Seeking and Playing count as playing. Every other state,
                // Paused included, sets playerPlaying false.
                switch (state)
                {
                    case enumPlayerState.Opening:
                    case enumPlayerState.Preparing:
                    case enumPlayerState.Seeking:
                    case enumPlayerState.Playing:
                        this.playerPlaying = true;
                        this.UpdatePlayButtonStyle(1 | 2);
                        break;
                    default:
                        this.playerPlaying = false;
                        this.UpdatePlayButtonStyle(1 | 2);
                        break;
                }
            };

            SafeInvokeCallback(action, false);
        }

        #endregion

        #region visual items

        private void OnRecordedInfoChanged()
        {
            // Invalidates only the text rectangle inside pnlControl, which then repaints it in
            // pnlControl_Paint.
            this.pnlControl.Invalidate(new Rectangle(this.lblInfo.Location, this.lblInfo.Size));
        }

        private void LoadVisualStyles()
        {
            this.BackgroundImage = ResMgr.Table.MusicalBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;

            this.lblInfo.ForeColor = ResMgr.Table.ContentForeColor;

            this.btnRecord.SetImages(ResMgr.Table.RecordNormal, ResMgr.Table.RecordHover, ResMgr.Table.RecordDown);
            this.btnPause.SetImages(ResMgr.Table.PauseNormal, ResMgr.Table.PauseHover, ResMgr.Table.PauseDown);
            this.btnPlay.SetImages(ResMgr.Table.PlayMusicIndexNormal, ResMgr.Table.PlayMusicIndexHover,
                ResMgr.Table.PlayMusicIndexDown);
            this.btnNext.SetImages(ResMgr.Table.NextNormal, ResMgr.Table.NextHover, ResMgr.Table.NextDown);

            // The link image is DPI-scaled here; the designer's 16x16 is unscaled.
            this.lnkTask.ImageSize = DpiHelper.GetScaledSize(16, 16);
            this.lnkTask.NormalImage = ResMgr.Table.SchedulerNormal;
            this.lnkTask.HoverImage = ResMgr.Table.SchedulerHover;
            this.lnkTask.ForeColor = ResMgr.Table.ContentForeColor;

            // Replaces the orange designer background of the three small buttons with Transparent.
            this.btnRecVolume.BackColor = btnAudioInput.BackColor = btnFormat.BackColor = Color.Transparent;
            this.btnRecVolume.SetImages(ResMgr.Table.PlayerVolumeNormal, ResMgr.Table.PlayerVolumeHover,
                ResMgr.Table.PlayerVolumeDown);
            this.btnAudioInput.SetImages(ResMgr.Table.AudioInputNormal, ResMgr.Table.AudioInputHover,
                ResMgr.Table.AudioInputDown);
            this.btnFormat.SetImages(ResMgr.Table.RecFormatNormal, ResMgr.Table.RecFormatHover,
                ResMgr.Table.RecFormatDown);
        }

        #endregion

        /// <summary>
        /// The mask bits are independent: 0x1 swaps the images between stop and record, and 0x2
        /// sets the tooltip. A mask of 2 changes text only, and 3 changes both.
        /// UpdatePauseButtonStyle and UpdatePlayButtonStyle use the same bits.
        /// </summary>
        private void UpdateRecordButtonStyle(int mask)

        {
            if ((mask & 0x1) != 0)
            {
                if (this.recRecording)
                {
                    this.btnRecord.SetImages(ResMgr.Table.StopNormal, ResMgr.Table.StopHover, ResMgr.Table.StopDown);
                }
                else
                {
                    this.btnRecord.SetImages(ResMgr.Table.RecordNormal, ResMgr.Table.RecordHover, ResMgr.Table.RecordDown);
                }
            }
            if ((mask & 0x2) != 0)
            {
                this.btnRecord.TooltipText = this.recRecording ? LangEx.Get("Stop") : LangEx.Get("Record");
            }
        }

        private void UpdatePauseButtonStyle(int mask)

        {
            if ((mask & 0x1) != 0)
            {
                // While paused, the button shows the resume images and tooltip.
                if (this.recPaused)
                {
                    this.btnPause.SetImages(ResMgr.Table.ResumeNormal, ResMgr.Table.ResumeHover,
                        ResMgr.Table.ResumeDown);
                }
                else
                {
                    this.btnPause.SetImages(ResMgr.Table.PauseNormal, ResMgr.Table.PauseHover, ResMgr.Table.PauseDown);
                }
            }
            if ((mask & 0x2) != 0)
            {
                this.btnPause.TooltipText = this.recPaused ? LangEx.Get("Resume") : LangEx.Get("Pause");
            }
        }

        private void UpdatePlayButtonStyle(int mask)
        {
            if ((mask & 1) != 0)
            {
                // When the player counts as playing, the button shows the stop images.
                if (this.playerPlaying)
                {
                    this.btnPlay.SetImages(ResMgr.Table.StopMusicIndexNormal, ResMgr.Table.StopMusicIndexHover,
                        ResMgr.Table.StopMusicIndexDown);
                }
                else
                {
                    this.btnPlay.SetImages(ResMgr.Table.PlayMusicIndexNormal, ResMgr.Table.PlayMusicIndexHover,
                        ResMgr.Table.PlayMusicIndexDown);
                }
            }
            if ((mask & 0x2) != 0)
            {
                this.btnPlay.TooltipText = this.playerPlaying ? LangEx.Get("Pause") : LangEx.Get("Play");
            }
        }

        #region ui UpdateLayout

        private void UpdateLayout()
        {
            SuspendLayout();

            // Resets the text rectangle to a DPI-scaled 80x44. That rectangle is where
            // pnlControl_Paint draws and what OnRecordedInfoChanged invalidates.
            this.lblInfo.Size = DpiHelper.GetScaledSize(80, 44);

            ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.lnkTask.CustomText = LangEx.Get("ScheduleTaskTitle");

            this.btnNext.TooltipText = LangEx.Get("NextTrack");

            this.btnRecVolume.TooltipText = LangEx.Get("EditorVolume");
            this.btnAudioInput.TooltipText = LangEx.Get("RecordAudioSource");
            this.btnFormat.TooltipText = LangEx.Get("Format");

            // Mask 2 refreshes only the tooltips, so the images that show recording or playing
            // state are left as they are.
            this.UpdatePlayButtonStyle(2);
            this.UpdatePauseButtonStyle(2);
            this.UpdateRecordButtonStyle(2);

            this.UpdateLayout();
        }

        #endregion

        /// <summary>
        /// Points to the same recordings playlist that btnPlay_Click and btnNext_Click fall back
        /// to.
        /// </summary>
        public override IPlayList PerferedPlaylist
        {
            get { return RecordHelper.RecordingPlaylist; }
        }


        #region IScheduleTaskNotify

        public void OnScheduleTaskNotify(bool running, bool coming, string taskName, int countDown)
        {
            // A running task takes priority over an upcoming one. With no task name, the
            // placeholder and its trailing space are removed together, so no double space is left.
            if (running)
            {
                var formatString = LangEx.Get("TaskRunning");
                if (!string.IsNullOrEmpty(taskName))
                {
                    this.lnkTask.CustomText = formatString.Replace("[#name#]", taskName);
                }
                else
                {
                    this.lnkTask.CustomText = formatString.Replace("[#name#] ", "");
                }
            }
            else if (coming)
            {
                // Fills the task name and the countdown, formatted with days, into the
                // upcoming-task text.
                var formatString = LangEx.Get("ScheduleTaskClosestScheduleTask");
                formatString = formatString.Replace("[#taskname#]", taskName);
                this.lnkTask.CustomText = formatString.Replace("[#seconds#]",
                    TimeHelper.SecondToFormattedTimeWithDay(countDown));
            }
            else if (!coming)
            {
                // Reached whenever the task is neither running nor coming.
                this.lnkTask.CustomText = LangEx.Get("ScheduleTaskNoScheduleTask");
            }
        }

        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when it exists, then lets the base
            // release the control.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. pnlStatus is added last, so it docks to the very bottom (30
        /// px). pnlControl sits above it (70 px), and pnlMusical fills the rest, so 528 = 428 + 70
        /// + 30. AutoScaleMode.Dpi with 96x96 dimensions scales the layout on higher-DPI screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControl = new PanelEx();
            this.btnFormat = new ImageButton();
            this.btnAudioInput = new ImageButton();
            this.btnRecVolume = new ImageButton();
            this.picSpectrum = new PictureBox();
            this.lblInfo = new Label();
            this.btnPlay = new ImageButton();
            this.btnNext = new ImageButton();
            this.btnPause = new ImageButton();
            this.btnRecord = new ImageButton();
            this.lnkTask = new CustomLinkLabel();
            this.pnlStatus = new PanelEx();
            this.sizingGripper = new SizingGripper();
            this.pnlMusical = new PanelEx();
            this.musicalView = new MusicalView();
            this.pnlControl.SuspendLayout();
            ((ISupportInitialize) this.picSpectrum).BeginInit();
            this.pnlStatus.SuspendLayout();
            this.pnlMusical.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = Color.Transparent;
            this.pnlControl.Controls.Add(this.btnFormat);
            this.pnlControl.Controls.Add(this.btnAudioInput);
            this.pnlControl.Controls.Add(this.btnRecVolume);
            this.pnlControl.Controls.Add(this.picSpectrum);
            this.pnlControl.Controls.Add(this.lblInfo);
            this.pnlControl.Controls.Add(this.btnPlay);
            this.pnlControl.Controls.Add(this.btnNext);
            this.pnlControl.Controls.Add(this.btnPause);
            this.pnlControl.Controls.Add(this.btnRecord);
            this.pnlControl.Dock = DockStyle.Bottom;
            this.pnlControl.Location = new Point(0, 428);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new Size(888, 70);
            this.pnlControl.TabIndex = 3;
            this.pnlControl.Paint += new PaintEventHandler(this.pnlControl_Paint);
            // 
            // btnFormat
            // 
            this.btnFormat.BackColor = Color.FromArgb(255, 192, 128);
            this.btnFormat.DisabledImage = null;
            this.btnFormat.DownImage = null;
            this.btnFormat.HoverImage = null;
            this.btnFormat.Location = new Point(834, 25);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.NormalImage = null;
            this.btnFormat.Size = new Size(20, 20);
            this.btnFormat.TabIndex = 10;
            this.btnFormat.TooltipText = "";
            this.btnFormat.Click += new EventHandler(this.btnFormat_Click);
            // 
            // btnAudioInput
            // 
            this.btnAudioInput.BackColor = Color.FromArgb(255, 192, 128);
            this.btnAudioInput.DisabledImage = null;
            this.btnAudioInput.DownImage = null;
            this.btnAudioInput.HoverImage = null;
            this.btnAudioInput.Location = new Point(804, 25);
            this.btnAudioInput.Name = "btnAudioInput";
            this.btnAudioInput.NormalImage = null;
            this.btnAudioInput.Size = new Size(20, 20);
            this.btnAudioInput.TabIndex = 9;
            this.btnAudioInput.TooltipText = "";
            this.btnAudioInput.Click += new EventHandler(this.btnAudioInput_Click);
            // 
            // btnRecVolume
            // 
            this.btnRecVolume.BackColor = Color.FromArgb(255, 192, 128);
            this.btnRecVolume.DisabledImage = null;
            this.btnRecVolume.DownImage = null;
            this.btnRecVolume.HoverImage = null;
            this.btnRecVolume.Location = new Point(774, 25);
            this.btnRecVolume.Name = "btnRecVolume";
            this.btnRecVolume.NormalImage = null;
            this.btnRecVolume.Size = new Size(20, 20);
            this.btnRecVolume.TabIndex = 8;
            this.btnRecVolume.TooltipText = "";
            this.btnRecVolume.Click += new EventHandler(this.btnRecVolume_Click);
            // 
            // picSpectrum
            // 
            this.picSpectrum.BackColor = Color.Transparent;
            this.picSpectrum.Location = new Point(317, 14);
            this.picSpectrum.Name = "picSpectrum";
            this.picSpectrum.Size = new Size(380, 42);
            this.picSpectrum.TabIndex = 5;
            this.picSpectrum.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(228, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(80, 44);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Text = "00:10:00";
            this.lblInfo.TextAlign = ContentAlignment.MiddleRight;
            this.lblInfo.Visible = false;
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = Color.Transparent;
            this.btnPlay.DisabledImage = null;
            this.btnPlay.DownImage = null;
            this.btnPlay.HoverImage = null;
            this.btnPlay.Location = new Point(152, 19);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.NormalImage = null;
            this.btnPlay.Size = new Size(34, 34);
            this.btnPlay.TabIndex = 3;
            this.btnPlay.TooltipText = "";
            this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.DisabledImage = null;
            this.btnNext.DownImage = null;
            this.btnNext.HoverImage = null;
            this.btnNext.Location = new Point(194, 23);
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalImage = null;
            this.btnNext.Size = new Size(25, 25);
            this.btnNext.TabIndex = 2;
            this.btnNext.TooltipText = "";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnPause
            // 
            this.btnPause.BackColor = Color.Transparent;
            this.btnPause.DisabledImage = null;
            this.btnPause.DownImage = null;
            this.btnPause.Enabled = false;
            this.btnPause.HoverImage = null;
            this.btnPause.Location = new Point(88, 11);
            this.btnPause.Name = "btnPause";
            this.btnPause.NormalImage = null;
            this.btnPause.Size = new Size(48, 48);
            this.btnPause.TabIndex = 1;
            this.btnPause.TooltipText = "";
            this.btnPause.Click += new EventHandler(this.btnPause_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.BackColor = Color.Transparent;
            this.btnRecord.DisabledImage = null;
            this.btnRecord.DownImage = null;
            this.btnRecord.HoverImage = null;
            this.btnRecord.Location = new Point(32, 11);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.NormalImage = null;
            this.btnRecord.Size = new Size(48, 48);
            this.btnRecord.TabIndex = 0;
            this.btnRecord.TooltipText = "";
            this.btnRecord.Click += new EventHandler(this.btnRecord_Click);
            // 
            // lnkTask
            // 
            this.lnkTask.Cursor = Cursors.Hand;
            this.lnkTask.CustomText = "task";
            this.lnkTask.HoverImage = null;
            this.lnkTask.ImageSize = new Size(16, 16);
            this.lnkTask.Location = new Point(32, 3);
            this.lnkTask.MouseIsOn = false;
            this.lnkTask.Name = "lnkTask";
            this.lnkTask.NormalImage = null;
            this.lnkTask.Size = new Size(51, 24);
            this.lnkTask.TabIndex = 6;
            this.lnkTask.Click += new EventHandler(this.lnkTask_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = Color.Transparent;
            this.pnlStatus.Controls.Add(this.sizingGripper);
            this.pnlStatus.Controls.Add(this.lnkTask);
            this.pnlStatus.Dock = DockStyle.Bottom;
            this.pnlStatus.Location = new Point(0, 498);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new Size(888, 30);
            this.pnlStatus.TabIndex = 2;
            this.pnlStatus.SizeChanged += new EventHandler(this.pnlStatus_SizeChanged);
            // 
            // sizingGripper
            // 
            this.sizingGripper.BackColor = Color.Transparent;
            this.sizingGripper.Cursor = Cursors.SizeNWSE;
            this.sizingGripper.Location = new Point(878, 20);
            this.sizingGripper.Name = "sizingGripper";
            this.sizingGripper.Size = new Size(8, 8);
            this.sizingGripper.TabIndex = 7;
            // 
            // pnlMusical
            // 
            this.pnlMusical.BackColor = Color.Transparent;
            this.pnlMusical.Controls.Add(this.musicalView);
            this.pnlMusical.Dock = DockStyle.Fill;
            this.pnlMusical.Location = new Point(0, 0);
            this.pnlMusical.Name = "pnlMusical";
            this.pnlMusical.Size = new Size(888, 428);
            this.pnlMusical.TabIndex = 4;
            // 
            // musicalView
            // 
            this.musicalView.BackColor = Color.Transparent;
            this.musicalView.Dock = DockStyle.Fill;
            this.musicalView.Location = new Point(0, 0);
            this.musicalView.Name = "musicalView";
            this.musicalView.Paused = false;
            this.musicalView.Size = new Size(888, 428);
            this.musicalView.TabIndex = 0;
            // 
            // IndexContent
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlMusical);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.pnlStatus);
            this.Name = "IndexContent";
            this.Size = new Size(888, 528);
            this.pnlControl.ResumeLayout(false);
            ((ISupportInitialize) this.picSpectrum).EndInit();
            this.pnlStatus.ResumeLayout(false);
            this.pnlMusical.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
