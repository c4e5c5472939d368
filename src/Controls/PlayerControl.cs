/*
 * Drives the player bar: previous, play and next buttons, a play-mode button, a rotating disk
 * showing cover art, title and duration labels, a seekable progress bar and a volume popup. OnLoad
 * registers the control as PlayerHelper.UIPlayExecuter and subscribes to Player, PlayerHelper,
 * language and AppConfig events. Each handler then updates the widgets inside SafeInvokeCallback.
 * The needUpdatePlayingTitle flag is shared across handlers: Buffering, Stopped and item changes
 * set it, and the next Playing state writes the title once and clears it. Every resize reruns
 * UpdateLayout, which recomputes all positions from DPI-scaled base values.
 */
using Zenvitor.AudioPlayer;
using Zenvitor.Radio;
using Zenvitor.SearchMusic;
using Zenvitor.Utils.ID3;
using log4net;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace Zenvitor.AudioRecorder.Controls
{
    public partial class PlayerControl : CustomUserControl
    {
        /// <summary>
        /// Logger used for playback errors and for failed cover-image lookups.
        /// </summary>
        ILog log = LogManager.GetLogger(typeof(PlayerControl));

        /// <summary>
        /// Screen-space bounds of the play-mode button. The button's Location is in this control's
        /// client coordinates, so it is converted through this control's PointToScreen.
        /// </summary>
        public Rectangle PlayModeButtonBounds
        {
            get
            {
                return new Rectangle(this.PointToScreen(btnPlayMode.Location), btnPlayMode.Size);
            }
        }

        /// <summary>
        /// One popup instance is reused for every volume click; its events are wired once in
        /// OnLoad.
        /// </summary>
        VerticalVolumeTip volumeTip = new VerticalVolumeTip();
        /// <summary>
        /// Starts true so that the first Playing state after load writes the title.
        /// </summary>
        bool needUpdatePlayingTitle = true;

        /// <summary>
        /// The style flags are set after InitializeComponent, and UpdateStyles applies them.
        /// UserPaint is what lets OnPaint draw the background image itself.
        /// </summary>
        public PlayerControl()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            LoadVisualStyle();
        }

        /// <summary>
        /// Everything inside the InDesigner check only runs in the real application. The volume
        /// popup and AppConfig wiring below it run in either case. OnLanguageChanged is called once
        /// before subscribing, so the initial texts exist without waiting for a language switch.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (InDesigner == false)
            {
                PlayerHelper.UIPlayExecuter = this;

                UpdatePlayModeButton();
                PlayerHelper.PlayingPlaylistChanged += (c, g) =>
                {
                    SafeInvokeCallback(() =>
                    {
                        // The play-mode button is visible when no playlist is active or the active
                        // one supports auto play; otherwise it is hidden.
                        btnPlayMode.Visible = PlayerHelper.PlayingPlaylist == null || PlayerHelper.PlayingPlaylist.SupportAutoPlay;
                    }, false);
                };
                OnLanguageChanged();
                LangHelper.LanguageChanged += OnLanguageChanged;
                BindPlayerEvents();
            }
            volumeTip.VolumeValueChanged += volumeTip_VolumeValueChanged;
            volumeTip.VolumeMutedChanged += volumeTip_VolumeMutedChanged;
            // Seeds the popup from the current playback volume and the player's mute flag so it
            // opens with the real values.
            volumeTip.VolumeValue = VolumeHelper.GetPlaybackVolume();
            volumeTip.Muted = Player.Mute;

            AppConfig.PropertyChanged += OnAppConfigChanged;
        }

        /// <summary>
        /// Layout depends on the client size, so every resize recomputes every child position.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            UpdateLayout();
        }

        /// <summary>
        /// The background image is stretched over the whole control at its current size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawImage(ResMgr.Table.PlayerBackground, 0, 0, Width, Height);
        }

        /// <summary>
        /// Acts on the player state. In None or Stopped, if no playlist is active, it adopts the
        /// shown content's preferred playlist before PlayCurrent. While Playing, a radio station is
        /// stopped and anything else is paused. Paused resumes. Other states such as Connecting or
        /// Buffering do nothing here, and the button is disabled during them anyway.
        /// </summary>
        void btnPlay_Click(object sender, EventArgs e)
        {
            switch (Player.Status)
            {
                case enumPlayerState.None:
                case enumPlayerState.Stopped:
                    if (PlayerHelper.PlayingPlaylist == null && BaseContent.ShowingContent != null)
                    {
                        PlayerHelper.PlayingPlaylist = BaseContent.ShowingContent.PerferedPlaylist;
                    }
                    PlayerHelper.PlayCurrent();
                    break;
                case enumPlayerState.Playing:
                    if (PlayerHelper.PlayingStation != null)
                    {
                        PlayerHelper.Stop();
                    }
                    else
                    {
                        Player.Pause();
                    }
                    break;
                case enumPlayerState.Paused:
                    Player.Resume();
                    break;
                default:
                    break;
            }
        }

        void btnLast_Click(object sender, EventArgs e)
        {
            PlayerHelper.PlayPrevious(true);
        }

        void btnNext_Click(object sender, EventArgs e)
        {
            PlayerHelper.PlayNext(true);
        }

        void btnLove_Click(object sender, EventArgs e)
        {
        }

        void btnVolume_Click(object sender, EventArgs e)
        {
            // Anchors the popup at the horizontal centre of the volume button, one pixel above its
            // top edge, in screen coordinates.
            volumeTip.SetLocation(PointToScreen(new Point(btnVolume.Left + btnVolume.Width / 2, btnVolume.Top - 1)));
            // Re-reads the volume on each open, since it may have changed outside this popup.
            volumeTip.VolumeValue = VolumeHelper.GetPlaybackVolume();
            volumeTip.Show();
        }

        void volumeTip_VolumeValueChanged(object sender, EventArgs e)
        {
            // Applies the slider value as the playback volume, then refreshes the tooltip so it
            // shows the new percentage.
            VolumeHelper.SetPlaybackVolume(volumeTip.VolumeValue);
            UpdateVolumeButtonTip();
        }

        void volumeTip_VolumeMutedChanged(object sender, EventArgs e)
        {
            // Mirrors the popup's mute state into the player, then swaps the button between the
            // muted and normal icon sets.
            Player.Mute = volumeTip.Muted;
            if (Player.Mute)
            {
                btnVolume.SetImages(ResMgr.Table.PlayerMutedNormal, ResMgr.Table.PlayerMutedHover, ResMgr.Table.PlayerMutedDown, null);
            }
            else
            {
                btnVolume.SetImages(ResMgr.Table.PlayerVolumeNormal, ResMgr.Table.PlayerVolumeHover, ResMgr.Table.PlayerVolumeDown, null);
            }
            UpdateVolumeButtonTip();
        }

        void picProgress_ProcessValueChanged(object sender, EventArgs e)
        {
            // A progress-bar value change is treated as a seek request, except while PlayerHelper
            // says playback progress is ignored. Values are in seconds, because UpdateProcess
            // fills the bar with whole seconds.
            if (PlayerHelper.IngorePlayingProcess == false)
            {
                Player.Seek(picProgress.ProcessValue);
            }
        }

        void btnPlayMode_Click(object sender, EventArgs e)
        {
            // Opening the play-mode list is left to the main form.
            AudioRecorderForm.Instance.ShowPlayModes();
        }

        /// <summary>
        /// Called only from OnLoad outside the designer, so these subscriptions are made once per
        /// loaded control.
        /// </summary>
        void BindPlayerEvents()
        {
            Player.onPlayStateChanged += OnPlayStateChanged;
            Player.onPlayPositionChanged += OnPlayPositionChanged;
            PlayerHelper.PreparingChanged += OnPlayerProcessorPreparingChanged;
            PlayerHelper.IngorePlayingProcessChanged += OnPlayerIngorePlayingProcessChanged;
            PlayerHelper.PlayingItemChanged += OnPlayerPlayingItemChanged;
        }

        void OnPlayStateChanged(enumPlayerState state, enumPlayerErrorCode errCode, string errDesc)
        {
            // Drops a notification whose state no longer matches the player's current status. Only
            // the six listed states are handled; others, such as Opening, change nothing.
            if (Player.Status != state) return;
            switch (state)
            {
                case enumPlayerState.Error:
                    OnPlayingStateError(errCode, errDesc);
                    break;
                case enumPlayerState.Connectioning:
                    OnPlayingStateConnection();
                    break;
                case enumPlayerState.Buffering:
                    OnPlayingStateBuffering();
                    break;
                case enumPlayerState.Playing:
                    OnPlayingStatePlaying();
                    break;
                case enumPlayerState.Paused:
                    OnPlayingStatePaused();
                    break;
                case enumPlayerState.Stopped:
                    OnPlayingStateStopped();
                    break;
            }
        }

        void OnPlayingStateConnection()
        {
            SafeInvokeCallback(() =>
            {
                // While connecting, the play button and progress bar are disabled and reset, and
                // the title shows the localized "Connecting" text with an ellipsis.
                btnPlay.Enabled = false;
                picProgress.ProcessValue = 0;
                picProgress.Enabled = false;
                lblMusicTitle.Text = LangEx.Get("Connecting") + "...";
                lblDuration.Text = "";
            }, false);
        }

        void OnPlayingStateBuffering()
        {
            SafeInvokeCallback(() =>
            {
                btnPlay.Enabled = false;
                picProgress.ProcessValue = 0;
                picProgress.Enabled = false;
                lblMusicTitle.Text = LangEx.Get("Buffering") + "...";
                lblDuration.Text = "";
                // Buffering replaces the title with a status text, so the flag makes the next
                // Playing state restore the real title.
                needUpdatePlayingTitle = true;
            }, false);
        }

        void OnPlayingStatePlaying()
        {
            SafeInvokeCallback(() =>
            {
                btnPlay.Enabled = true;
                // Seeking is allowed only when progress is not being ignored. The button switches
                // to its stop image with a "Pause" tooltip.
                picProgress.Enabled = PlayerHelper.IngorePlayingProcess == false;
                SetPlayButtonStyle(false, 3);
                // The title is written once per item or buffering pass, not on every Playing
                // notification.
                if (needUpdatePlayingTitle)
                {
                    SetPlayingTitle();
                    needUpdatePlayingTitle = false;
                }
                picDisk.StartRotation();
            }, false);
        }

        void OnPlayingStatePaused()
        {
            SafeInvokeCallback(() =>
            {
                btnPlay.Enabled = true;
                // Unlike Playing, Paused enables the progress bar without checking the ignore
                // flag.
                picProgress.Enabled = true;
                SetPlayButtonStyle(true, 3);
                picDisk.StopRotation();
            }, false);
        }

        void OnPlayingStateStopped()
        {
            SafeInvokeCallback(() =>
            {
                btnPlay.Enabled = true;
                picProgress.ProcessValue = 0;
                picProgress.Enabled = false;
                SetPlayButtonStyle(true, 3);
                // Shows the idle greeting only when nothing is being prepared; otherwise the title
                // is left blank.
                lblMusicTitle.Text = PlayerHelper.PreparingItem == null ? LangEx.Get("EnjoyMusic") : "";
                lblDuration.Text = "";
                picDisk.Image = ResMgr.Table.PlayingDiskCoverDefault;
                // Stopping resets the cover and the rotation, and the next Playing state rewrites
                // the title.
                needUpdatePlayingTitle = true;
                picDisk.ResetRotation();
            }, false);
        }

        void OnPlayingStateError(enumPlayerErrorCode errCode, string errDesc)
        {
            // The error is logged before the message box, so it is recorded even while the dialog
            // is open.
            log.ErrorFormat("Playing error: {0}, {1}", errCode.ToString(), errDesc);
            SafeInvokeCallback(() =>
            {
                // The dialog is owned by the hosting form; the play controls are reset after the
                // Show call.
                MessageBoxForm.Show(FindForm(), errDesc, LangEx.Get("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnPlay.Enabled = true;
                picProgress.ProcessValue = 0;
                picProgress.Enabled = false;
                SetPlayButtonStyle(true, 3);
                picDisk.ResetRotation();
            }, false);
        }

        void OnPlayPositionChanged(double currentPosition, double totalDuration)
        {
            SafeInvokeCallback(() =>
            {
                if (PlayerHelper.IngorePlayingProcess == false)
                {
                    // The casts truncate. For example, 83.7 of 241.2 seconds becomes value 83 with
                    // maximum 241.
                    UpdateProcess((int)currentPosition, (int)totalDuration);
                }
                // Tracks and track items show elapsed/total; anything else, such as a station,
                // shows elapsed time only.
                if (PlayerHelper.PlayingTrack != null || PlayerHelper.PlayingTrackItem != null)
                {
                    lblDuration.Text = string.Format("{0}/{1}",
                        TimeHelper.SecondToShortFormattedTime((long)currentPosition),
                        TimeHelper.SecondToShortFormattedTime((long)totalDuration));
                }
                else
                {
                    lblDuration.Text = TimeHelper.SecondToShortFormattedTime((long)currentPosition);
                }
            }, false);
        }

        void OnPlayerProcessorPreparingChanged(object sender, EventArgs e)
        {
            SafeInvokeCallback(() =>
            {
                // While PlayerHelper is preparing, the bar is reset and the title shows the
                // localized "Requiring" text. When preparing ends, the title is cleared and the
                // next state or item change fills it.
                if (PlayerHelper.Preparing)
                {
                    picProgress.ProcessValue = 0;
                    picProgress.Enabled = false;
                    lblMusicTitle.Text = LangEx.Get("Requiring") + "...";
                    lblDuration.Text = "";
                }
                else
                {
                    lblMusicTitle.Text = "";
                }
            }, false);
        }

        void OnPlayerIngorePlayingProcessChanged(object sender, EventArgs e)
        {
            SafeInvokeCallback(() =>
            {
                // Turning the ignore flag on also zeroes the bar, so no stale position stays
                // visible while seeking is off.
                if (PlayerHelper.IngorePlayingProcess)
                {
                    picProgress.ProcessValue = 0;
                    picProgress.Enabled = false;
                }
                else
                {
                    picProgress.Enabled = true;
                }
            }, false);
        }

        void OnPlayerPlayingItemChanged(object sender, EventArgs e)
        {
            // Set before the callback so that any Playing state handled afterwards rewrites the
            // title for the new item.
            needUpdatePlayingTitle = true;
            SafeInvokeCallback(() =>
            {
                picProgress.ProcessValue = 0;
                picProgress.Enabled = false;
                // Picks the cover source in priority order: local track, then track item, then
                // station, and finally the idle defaults when nothing is playing.
                if (PlayerHelper.PlayingTrack != null)
                {
                    SetPlayingItemImage(PlayerHelper.PlayingTrack);
                }
                else if (PlayerHelper.PlayingTrackItem != null)
                {
                    SetPlayingItemImage(PlayerHelper.PlayingTrackItem);
                }
                else if (PlayerHelper.PlayingStation != null)
                {
                    SetPlayingItemImage(PlayerHelper.PlayingStation);
                    lblDuration.Text = "";
                }
                else
                {
                    picDisk.Image = ResMgr.Table.PlayingDiskCoverDefault;
                    lblMusicTitle.Text = PlayerHelper.PreparingItem == null ? LangEx.Get("EnjoyMusic") : "";
                    lblDuration.Text = "";
                    picProgress.ProcessValue = 0;
                    picProgress.Enabled = false;
                }
            }, false);
        }

        /// <summary>
        /// Keeps the bar's range and value in whole seconds.
        /// </summary>
        void UpdateProcess(int cur, int total)
        {
            // MaxValue is only reassigned when the total actually differs from the current one.
            if (picProgress.MaxValue != total)
            {
                picProgress.MaxValue = total;
            }

            // While the user drags the bar, incoming positions are not written, so they do not
            // fight the drag.
            if (picProgress.Seeking == false)
            {
                picProgress.ProcessValue = cur;
            }
        }

        /// <summary>
        /// Chooses the cover for a local track: the first embedded ID3 picture, then an existing
        /// downloaded image file at ImageUrl, and otherwise the default cover.
        /// </summary>
        void SetPlayingItemImage(Track playingTrack)
        {
            if (playingTrack == null)
            {
                return;
            }
            SafeBeginInvokeCallback(() =>
            {
                // The tag is read only when it is absent or has no picture list. The result is
                // stored on the track, so later calls reuse it.
                if (playingTrack.ID3 == null || playingTrack.ID3.Pictures == null)
                {
                    playingTrack.ID3 = Zenvitor.Utils.ID3.Tag.GetTag(playingTrack.FullPath, true);
                }

                if (playingTrack.ID3 != null && playingTrack.ID3.Pictures != null && playingTrack.ID3.Pictures.Length > 0)
                {
                    picDisk.Image = playingTrack.ID3.Pictures[0];
                    return;
                }
                else if (playingTrack.CreateByDownload && File.Exists(playingTrack.ImageUrl))
                {
                    // ImageLocation makes the picture box load the file itself rather than
                    // receiving an Image.
                    picDisk.ImageLocation = playingTrack.ImageUrl;
                    return;
                }
                picDisk.Image = ResMgr.Table.PlayingDiskCoverDefault;
            });
        }

        /// <summary>
        /// Fetches the cover for a track item on a new thread. A failure is logged and leaves img
        /// null, which shows the default cover.
        /// </summary>
        void SetPlayingItemImage(TrackItem palyingTrackItem)
        {
            if (palyingTrackItem == null) return;

            var thread = new Thread(() =>
            {
                Image img = null;
                try
                {
                    img = Music.GetImage(palyingTrackItem);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Failed to get image for {0}, {1}, {2}.",
                        palyingTrackItem.TrackName, palyingTrackItem.TrackID, ex.Message);
                }

                var cb = (MethodInvoker)(() =>
                {
                    picDisk.Image = img != null
                        ? img : ResMgr.Table.PlayingDiskCoverDefault;
                });
                // Only the assignment to picDisk goes through SafeInvokeCallback; the image fetch
                // stays on the worker thread.
                SafeInvokeCallback(cb, false);
            });
            thread.Start();
        }

        /// <summary>
        /// The default cover is shown immediately. The station image is fetched in a background
        /// task; when it returns null, the default stays.
        /// </summary>
        void SetPlayingItemImage(StationInfo playingStation)
        {
            if (playingStation == null) return;

            picDisk.Image = ResMgr.Table.PlayingDiskCoverDefault;
            Task.Factory.StartNew(() =>
            {
                Image img = RadioStation.GetStationCoverImage(playingStation);
                if (img != null)
                {
                    var cb = (MethodInvoker)(() =>
                    {
                        // Applies the image only if the same station is still playing, so a slow
                        // fetch cannot overwrite a newer station's cover.
                        if (PlayerHelper.PlayingStation == playingStation)
                        {
                            picDisk.Image = img;
                        }
                    });
                    SafeInvokeCallback(cb, false);
                }
            });
        }

        /// <summary>
        /// Builds the title as "name - artist" when an artist is known, otherwise the name alone.
        /// Tracks use FileName and track items use TrackName. Station names have double quotes
        /// trimmed from both ends, so "\"Evening Jazz\"" shows as Evening Jazz.
        /// </summary>
        void SetPlayingTitle()
        {
            if (PlayerHelper.PlayingTrack != null)
            {
                if (string.IsNullOrEmpty(PlayerHelper.PlayingTrack.Artist) == false)
                {
                    lblMusicTitle.Text = string.Format("{0} - {1}", PlayerHelper.PlayingTrack.FileName, PlayerHelper.PlayingTrack.Artist);
                }
                else
                {
                    lblMusicTitle.Text = PlayerHelper.PlayingTrack.FileName;
                }
            }
            else if (PlayerHelper.PlayingTrackItem != null)
            {
                if (string.IsNullOrEmpty(PlayerHelper.PlayingTrackItem.ArtistName) == false)
                {
                    lblMusicTitle.Text = string.Format("{0} - {1}", PlayerHelper.PlayingTrackItem.TrackName, PlayerHelper.PlayingTrackItem.ArtistName);
                }
                else
                {
                    lblMusicTitle.Text = PlayerHelper.PlayingTrackItem.TrackName;
                }
            }
            else
            {
                if (PlayerHelper.PlayingStation != null)
                {
                    lblMusicTitle.Text = PlayerHelper.PlayingStation.Name.Trim('\"');
                }
                else
                {
                    lblMusicTitle.Text = "";
                }
            }
        }

        /// <summary>
        /// Skipped at design time. Otherwise the tooltip is either the localized volume label with
        /// "Muted", or the label with a percentage, for example value 40 gives "&lt;volume
        /// label&gt;: 40%".
        /// </summary>
        void UpdateVolumeButtonTip()
        {
            if (InDesigner == false)
            {
                if (volumeTip.Muted)
                {
                    btnVolume.TooltipText = LangEx.Get("EditorVolume") + ": " + LangEx.Get("Muted");
                }
                else
                {
                    btnVolume.TooltipText = string.Format("{0}: {1}%", LangEx.Get("EditorVolume"), volumeTip.VolumeValue);
                }
            }
        }

        public void OnAppConfigChanged(string propertyName)
        {
            // Only the loop-mode setting affects this control; all other config changes are
            // ignored.
            if (propertyName == "AppPlayLoopMode")
            {
                UpdatePlayModeButton();
            }
        }

        void UpdatePlayModeButton()
        {
            // Maps the configured loop mode to its icon set and tooltip. TrackOnly and any
            // unrecognized value fall to the one-track icons.
            switch (AppConfig.AppPlayLoopMode)
            {
                case (int)PlayLoopMode.TrackLoop:
                    btnPlayMode.SetImages(ResMgr.Table.LoopTrackPlayNormal, ResMgr.Table.LoopTrackPlayHover, ResMgr.Table.LoopTrackPlayDown, null);
                    btnPlayMode.TooltipText = LangEx.Get("TrackLoopPlay");
                    break;
                case (int)PlayLoopMode.Sequential:
                    btnPlayMode.SetImages(ResMgr.Table.SequentialPlayNormal, ResMgr.Table.SequentialPlayHover, ResMgr.Table.SequentialPlayDown, null);
                    btnPlayMode.TooltipText = LangEx.Get("SequentialPlay");
                    break;
                case (int)PlayLoopMode.ListLoop:
                    btnPlayMode.SetImages(ResMgr.Table.LoopListPlayNormal, ResMgr.Table.LoopListPlayHover, ResMgr.Table.LoopListPlayDown, null);
                    btnPlayMode.TooltipText = LangEx.Get("ListLoopPlay");
                    break;
                case (int)PlayLoopMode.Random:
                    btnPlayMode.SetImages(ResMgr.Table.RandomPlayNormal, ResMgr.Table.RandomPlayHover, ResMgr.Table.RandomPlayDown, null);
                    btnPlayMode.TooltipText = LangEx.Get("RandomPlay");
                    break;
                case (int)PlayLoopMode.TrackOnly:
                default:
                    btnPlayMode.SetImages(ResMgr.Table.OneTrackPlayNormal, ResMgr.Table.OneTrackPlayHover, ResMgr.Table.OneTrackPlayDown, null);
                    btnPlayMode.TooltipText = LangEx.Get("OneTrackPlay");
                    break;
            }
        }

        /// <summary>
        /// mask is a bit set: bit 1 swaps the images and bit 2 sets the tooltip, so 3 does both.
        /// play=true shows the play image and "Play"; false shows the stop image and "Pause". For
        /// example, OnLanguageChanged passes 2 to retranslate the tooltip without touching the
        /// images.
        /// </summary>
        void SetPlayButtonStyle(bool play, int mask)
        {
            if ((mask & 1) != 0)
            {
                if (play)
                {
                    btnPlay.SetImages(ResMgr.Table.PlayerPlayNormal,
                        ResMgr.Table.PlayerPlayHover, ResMgr.Table.PlayerPlayDown, null);
                }
                else
                {
                    btnPlay.SetImages(ResMgr.Table.PlayerStopNormal,
                        ResMgr.Table.PlayerStopHover, ResMgr.Table.PlayerStopDown, null);
                }
            }

            if ((mask & 2) != 0)
            {
                btnPlay.TooltipText = play ? LangEx.Get("Play") : LangEx.Get("Pause");
            }
        }

        /// <summary>
        /// Called from the constructor before any language is known, so the play button gets images
        /// only (mask 1); tooltips come later from OnLanguageChanged.
        /// </summary>
        void LoadVisualStyle()
        {
            // InitialImage also points at the default cover, so the box shows it while an
            // ImageLocation load is running.
            picDisk.Image = picDisk.InitialImage = ResMgr.Table.PlayingDiskCoverDefault;
            lblMusicTitle.ForeColor = ResMgr.Table.ContentForeColor;
            lblDuration.ForeColor = ResMgr.Table.ContentForeColor;

            SetPlayButtonStyle(true, 1);
            btnLast.SetImages(ResMgr.Table.PlayerLastNormal,
                ResMgr.Table.PlayerLastHover, ResMgr.Table.PlayerLastDown, ResMgr.Table.PlayerLastDisable);
            btnNext.SetImages(ResMgr.Table.PlayerNextNormal,
                ResMgr.Table.PlayerNextHover, ResMgr.Table.PlayerNextDown, ResMgr.Table.PlayerNextDisable);

            btnLove.SetImages(ResMgr.Table.PlayerFavoriteNormal,
                ResMgr.Table.PlayerFavoriteHover, ResMgr.Table.PlayerFavoriteDown, null);
            btnVolume.SetImages(ResMgr.Table.PlayerVolumeNormal,
                ResMgr.Table.PlayerVolumeHover, ResMgr.Table.PlayerVolumeDown, null);
        }

        /// <summary>
        /// Base values are 96-DPI pixels scaled by DpiHelper. If scaling leaves them unchanged and
        /// the control is 784x64: midY is 32, btnLast sits at 28,16, btnPlay at 77,8 and btnNext at
        /// 141,16. The disk spans 272 to 320, and the progress bar starts at 336 and is 784-336-168
        /// = 280 wide.
        /// </summary>
        void UpdateLayout()
        {
            SuspendLayout();
            /* control */
            int midSpace = DpiHelper.GetScaledValue(16, ScaleXY.X);
            int midY = ClientRectangle.Top + ClientRectangle.Height / 2;
            /*btns*/
            btnNext.Size = btnLast.Size = DpiHelper.GetScaledSize(33, 33);
            btnLast.Top = midY - btnLast.Height / 2;
            btnLast.Left = DpiHelper.GetScaledValue(28, ScaleXY.X); ;

            btnPlay.Size = DpiHelper.GetScaledSize(48, 48);
            btnPlay.Top = midY - btnPlay.Height / 2;
            btnPlay.Left = btnLast.Right + midSpace;

            btnNext.Top = midY - btnNext.Height / 2;
            btnNext.Left = btnPlay.Right + midSpace;
            /*disk*/
            picDisk.Size = DpiHelper.GetScaledSize(48, 48);
            picDisk.Left = DpiHelper.GetScaledValue(272, ScaleXY.X);
            picDisk.Top = midY - picDisk.Height / 2;
            /*play mode*/
            btnPlayMode.Size = DpiHelper.GetScaledSize(18, 18);
            // The play-mode button is centred horizontally in the gap between the next button and
            // the disk, and vertically in the control.
            btnPlayMode.Location = new Point(
                (btnNext.Right + picDisk.Left - btnPlayMode.Width) / 2,
                (ClientRectangle.Height - btnPlayMode.Height) / 2);
            /*btnLove*/
            btnLove.Size = btnVolume.Size = DpiHelper.GetScaledSize(20, 20);
            /*progress*/
            int smallBtnSpace = DpiHelper.GetScaledValue(168, ScaleXY.X);
            picProgress.Left = picDisk.Right + midSpace;
            // The progress bar's bottom sits half a midSpace above the disk's bottom.
            picProgress.Top = picDisk.Bottom - midSpace / 2 - picProgress.Height;
            picProgress.Width = ClientSize.Width - picProgress.Left - smallBtnSpace;
            /*lblDuration*/
            lblDuration.Size = DpiHelper.GetScaledSize(80, 24);
            // The duration label is right-aligned with the end of the progress bar.
            lblDuration.Left = picProgress.Right - lblDuration.Width;
            lblDuration.Top = picDisk.Top + midSpace / 2;
            /*lblMusicTitle*/
            lblMusicTitle.Left = picProgress.Left;
            lblMusicTitle.Top = lblDuration.Top;
            // The title takes whatever width the duration label leaves, and AutoEllipsis shortens
            // long titles.
            lblMusicTitle.Width = picProgress.Width - lblDuration.Width;
            lblMusicTitle.Height = lblDuration.Height;
            /*btn volume*/
            btnVolume.Left = picProgress.Right + midSpace * 2;
            btnVolume.Top = picProgress.Bottom - btnVolume.Height;
            /*btn love*/
            btnLove.Left = btnVolume.Right + midSpace;
            btnLove.Top = btnVolume.Top;
            /*sizing gripper*/
            sizingGripper.Location = new Point(ClientRectangle.Right - 2 - sizingGripper.Width,
                ClientRectangle.Bottom - 2 - sizingGripper.Height);

            ResumeLayout();
        }

        void OnLanguageChanged()
        {
            // The title is replaced only when idle, so a playing or status title is not
            // overwritten on a language switch.
            if (Player.Status == enumPlayerState.Stopped || Player.Status == enumPlayerState.None)
            {
                lblMusicTitle.Text = LangEx.Get("EnjoyMusic");
            }

            btnLast.TooltipText = LangEx.Get("LastTrack");
            btnNext.TooltipText = LangEx.Get("NextTrack");
            // Opening, Buffering, Connecting and Playing count as active and get the "Pause"
            // tooltip; every other state gets "Play". Mask 2 leaves the images unchanged.
            SetPlayButtonStyle(Player.Status != enumPlayerState.Opening &&
                Player.Status != enumPlayerState.Buffering &&
                Player.Status != enumPlayerState.Connectioning &&
                Player.Status != enumPlayerState.Playing,
                2);

            UpdateVolumeButtonTip();
        }
    }
}
