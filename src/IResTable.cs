/*
 * Declares the read-only set of theme resources that the application's windows and controls draw
 * with: colors, images and icons from System.Drawing. A caller reads a property and paints with
 * the returned value; nothing in the contract sets or replaces a value, so changing the look means
 * giving callers a different implementing object. Members are grouped by screen area, and most
 * image groups are sets of variants named by pointer state (Normal, Hover, Down), with some adding
 * On, Disable or Disabled, or Alert. The contract has no required call order and no shared state,
 * and it does not say whether a property returns the same instance on every read or a new one,
 * which matters because Image and Icon are disposable.
 */
using System.Drawing;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Being internal, the interface is visible only inside this assembly, so renaming or adding a
    /// member touches only implementations and callers there. Each implementing class must supply
    /// every member, so adding a property breaks each implementation until it returns a value for
    /// it.
    /// </summary>
    internal interface IResTable
    {
        /// <summary>
        /// Color is a struct, so each read hands the caller its own copy. Changing that copy never
        /// alters what the theme returns to other callers.
        /// </summary>
        Color MainWinHeaderBackColor { get; }
        Color MainWinHeaderBottomColor { get; }
        Color MainWinHeaderForeColor { get; }

        /// <summary>
        /// Navigation items have Normal and Hover pairs only, each with a back and a fore color.
        /// There is no pressed or selected pair, so an item that is down or selected must reuse one
        /// of these pairs or a color from elsewhere.
        /// </summary>
        Color NavigationBackColor { get; }
        Color NavigationItemNormalBackColor { get; }
        Color NavigationItemNormalForeColor { get; }
        Color NavigationItemHoverBackColor { get; }
        Color NavigationItemHoverForeColor { get; }

        /// <summary>
        /// Rows come as Even and Odd pairs so alternating shading can be taken from the theme.
        /// Hover, selected, editing cell and editing selected are separate pairs, and the interface
        /// does not say which pair wins when a row is both hovered and selected.
        /// </summary>
        Color MainListBackColor { get; }
        Color MainListHeaderBackColor { get; }
        Color MainListHeaderBottomBorderColor { get; }
        Color MainListHeaderForeColor { get; }
        Color MainListEvenRowBackColor { get; }
        Color MainListEvenRowForeColor { get; }
        Color MainListOddRowBackColor { get; }
        Color MainListOddRowForeColor { get; }
        Color MainListNormalHoverBackColor { get; }
        Color MainListNormalHoverForeColor { get; }
        Color MainListNormalSelectedBackColor { get; }
        Color MainListNormalSelectedForeColor { get; }
        Color MainListEditingCellBackColor { get; }
        Color MainListEditingCellForeColor { get; }
        Color MainListEditingSelectedBackColor { get; }
        Color MainListEditingSelectedForeColor { get; }

        /// <summary>
        /// Content areas share a single fore color, plus one highlight color. The separator comes
        /// in a normal and a dark shade, so two separators can be drawn with different contrast
        /// from the same theme.
        /// </summary>
        Color ContentHeaderPanelBackColor { get; }
        Color ContentForeColor { get; }
        Color ContentHighlightColor { get; }
        Color ContentSeperatorColor { get; }
        Color ContentSeperatorDarkColor { get; }

        /// <summary>
        /// Three back colors follow the button state (Normal, Checked, Hover), but there is a
        /// single fore color. Text color therefore stays the same whether the button is checked or
        /// hovered.
        /// </summary>
        Color RoundButtonNormalBackColor { get; }
        Color RoundButtonCheckedBackColor { get; }
        Color RoundButtonHoverBackColor { get; }
        Color RoundButtonForeColor { get; }

        /// <summary>
        /// The normal border is given as three numbered colors and the hover border as one. The
        /// interface gives no meaning to the numbers 1 to 3, so their order of use is set by
        /// whatever code draws the box.
        /// </summary>
        Color RoundTextBoxNormalBorderColor1 { get; }
        Color RoundTextBoxNormalBorderColor2 { get; }
        Color RoundTextBoxNormalBorderColor3 { get; }
        Color RoundTextBoxHoverBorderColor { get; }

        /// <summary>
        /// Only Normal and Hover backgrounds exist for the search control, with no pressed or fore
        /// color.
        /// </summary>
        Color RoundSearchNormalBackColor { get; }
        Color RoundSearchHoverBackColor { get; }

        /// <summary>
        /// Links change only their text color between normal and hover; no back color is part of
        /// the contract.
        /// </summary>
        Color LinkNormalColor { get; }
        Color LinkHoverColor { get; }

        /// <summary>
        /// These two colors are the whole color contract for the spectrum display: one background
        /// and one for the feedback bands.
        /// </summary>
        Color SpectrumBackColor { get; }
        Color FeedBackBandsColor { get; }

        /// <summary>
        /// Two colors for one bar, named Passed and Future, so a painter splitting the bar at its
        /// current position fills each side from a different member.
        /// </summary>
        Color ProcessBarPassed { get; }
        Color ProcessBarFuture { get; }

        Color IndexControlBackColor { get; }

        Color PlayListHeaderBackColor { get; }
        Color PlayListHeaderForeColor { get; }

        /// <summary>
        /// Red has Hover and Down members but no Normal one, so a control using these needs a
        /// resting color from another member.
        /// </summary>
        Color HoverRedColor { get; }
        Color DownRedColor { get; }

        /// <summary>
        /// Normal and error states share the same back color and differ only in the fore color.
        /// </summary>
        Color ProgressBackColor { get; }
        Color ProgressNormalForeColor { get; }
        Color ProgressErrorForeColor { get; }

        Color RegisterBenifitTitleColor { get; }

        /// <summary>
        /// Capacity display uses one back and one fore color.
        /// </summary>
        Color CapacityBackColor { get; }
        Color CapacityForeColor { get; }

        Color WarningTextColor { get; }

        /// <summary>
        /// 窗体按钮
        /// </summary>
        Image HeaderIcon { get; }
        /// <summary>
        /// Each header button supplies three images (Normal, Hover, Down), so a button drawing by
        /// pointer state reads exactly one of the three per paint.
        /// </summary>
        Image HeaderMinBtnNormal { get; }
        Image HeaderMinBtnHover { get; }
        Image HeaderMinBtnDown { get; }

        /// <summary>
        /// Maximize and restore images are separate triples. A header that swaps between maximize
        /// and restore reads a different group for each, not one group with extra states.
        /// </summary>
        Image HeaderMaxBtnNormal { get; }
        Image HeaderMaxBtnHover { get; }
        Image HeaderMaxBtnDown { get; }

        Image HeaderRestoreBtnNormal { get; }
        Image HeaderRestoreBtnHover { get; }
        Image HeaderRestoreBtnDown { get; }

        Image HeaderCloseBtnNormal { get; }
        Image HeaderCloseBtnHover { get; }
        Image HeaderCloseBtnDown { get; }

        Image HeaderMenuBtnNormal { get; }
        Image HeaderMenuBtnHover { get; }
        Image HeaderMenuBtnDown { get; }

        Image HeaderOptionsBtnNormal { get; }
        Image HeaderOptionsBtnHover { get; }
        Image HeaderOptionsBtnDown { get; }

        Image HeaderLangBtnNormal { get; }
        Image HeaderLangBtnHover { get; }
        Image HeaderLangBtnDown { get; }

        /// <summary>
        /// Message and Account groups add a fourth Alert image beyond the three pointer states, so
        /// an alert can be shown in addition to those states.
        /// </summary>
        Image HeaderMessageNormal { get; }
        Image HeaderMessageHover { get; }
        Image HeaderMessageDown { get; }
        Image HeaderMessageAlert { get; }

        Image HeaderAccountNormal { get; }
        Image HeaderAccountHover { get; }
        Image HeaderAccountDown { get; }
        Image HeaderAccountAlert { get; }

        /// <summary>
        /// The sizing grip is a single image with no hover or pressed variant.
        /// </summary>
        Image SizingGrip { get; }

        /// <summary>
        /// The seven numbered images are separate properties, not an indexed list. Code that steps
        /// through them has to map each number to its own property, and seven is the highest number
        /// the contract provides.
        /// </summary>
        Image Musical1 { get; }
        Image Musical2 { get; }
        Image Musical3 { get; }
        Image Musical4 { get; }
        Image Musical5 { get; }
        Image Musical6 { get; }
        Image Musical7 { get; }
        Image MusicalBackground { get; }
        /// <summary>
        /// Mike and MikeFlash are two single images with no pointer states. Code that alternates
        /// between them gets two distinct members to switch on.
        /// </summary>
        Image Mike { get; }
        Image MikeFlash { get; }

        /// <summary>
        /// Each left-side navigation entry has Normal and Hover images only; there is no Down
        /// member for these.
        /// </summary>
        Image LeftRecorderNormal { get; }
        Image LeftRecorderHover { get; }

        Image LeftLibraryNormal { get; }
        Image LeftLibraryHover { get; }

        Image LeftSearchNormal { get; }
        Image LeftSearchHover { get; }

        Image LeftDownloadNormal { get; }
        Image LeftDownloadHover { get; }

        Image LeftRadioNormal { get; }
        Image LeftRadioHover { get; }

        Image LeftAudioToTextNormal { get; }
        Image LeftAudioToTextHover { get; }

        Image LeftTextToAudioNormal { get; }
        Image LeftTextToAudioHover { get; }
        /// <summary>
        /// CreatePlaylist is a lone image with no state variants.
        /// </summary>
        Image CreatePlaylist { get; }

        /// <summary>
        /// Every Circle group from here to CircleSettings is a Normal/Hover/Down triple. Callers
        /// must use each member name exactly as declared, since the names are the only link between
        /// caller and implementation.
        /// </summary>
        Image CircleTaskNormal { get; }
        Image CircleTaskHover { get; }
        Image CircleTaskDown { get; }

        Image CircleAddLocalMusicNormal { get; }
        Image CircleAddLocalMusicHover { get; }
        Image CircleAddLocalMusicDown { get; }

        Image CircleOpenFolderNormal { get; }
        Image CircleOpenFoldeHover { get; }
        Image CircleOpenFoldeDown { get; }

        Image CircleIdentifyNormal { get; }
        Image CircleIdentifyHover { get; }
        Image CircleIdentifyDown { get; }

        Image CircleDeleteNormal { get; }
        Image CircleDeleteHover { get; }
        Image CircleDeleteDown { get; }

        Image CircleRemoveNormal { get; }
        Image CircleRemoveHover { get; }
        Image CircleRemoveDown { get; }

        Image CircleEditNameNormal { get; }
        Image CircleEditNameHover { get; }
        Image CircleEditNameDown { get; }

        Image CircleAddItunesNormal { get; }
        Image CircleAddItunesHover { get; }
        Image CircleAddItunesDown { get; }

        Image CircleEditAudioNormal { get; }
        Image CircleEditAudioHover { get; }
        Image CircleEditAudioDown { get; }

        Image CircleConvertNormal { get; }
        Image CircleConvertHover { get; }
        Image CircleConvertDown { get; }

        Image CirclePlayNormal { get; }
        Image CirclePlayHover { get; }
        Image CirclePlayDown { get; }

        Image CircleID3EditNormal { get; }
        Image CircleID3EditHover { get; }
        Image CircleID3EditDown { get; }

        Image CircleSettingsNormal { get; }
        Image CircleSettingsHover { get; }
        Image CircleSettingsDown { get; }

        /// <summary>
        /// Left and right arrows each have their own full Normal/Hover/Down triple rather than one
        /// mirrored image.
        /// </summary>
        Image LeftArrowNormal { get; }
        Image LeftArrowHover { get; }
        Image LeftArrowDown { get; }
        Image RightArrowNormal { get; }
        Image RightArrowHover { get; }
        Image RightArrowDown { get; }

        /// <summary>
        /// The combo box arrow has Normal and Hover images only.
        /// </summary>
        Image CboArrowNormal { get; }
        Image CboArrowHover { get; }

        /// <summary>
        /// Three single images with no state variants.
        /// </summary>
        Image SearchButton { get; }
        Image TopAlbumsButton { get; }
        Image TopSongsButton { get; }

        /// <summary>
        /// Start, Pause and Cancel each carry four images: the three pointer states plus an On
        /// variant. This lets a control draw a distinct image while switched on.
        /// </summary>
        Image DownloadStartNormal { get; }
        Image DownloadStartOn { get; }
        Image DownloadStartHover { get; }
        Image DownloadStartDown { get; }

        Image DownloadPauseNormal { get; }
        Image DownloadPauseOn { get; }
        Image DownloadPauseHover { get; }
        Image DownloadPauseDown { get; }

        Image DownloadCancelNormal { get; }
        Image DownloadCancelOn { get; }
        Image DownloadCancelHover { get; }
        Image DownloadCancelDown { get; }

        Image PlayMusicNormal { get; }
        Image PlayMusicOn { get; }
        Image PlayMusicHover { get; }
        Image PlayMusicDown { get; }

        Image DownloadMusicNormal { get; }
        Image DownloadMusicOn { get; }
        Image DownloadMusicHover { get; }
        Image DownloadMusicDown { get; }

        Image SearchMusicNormal { get; }
        Image SearchMusicOn { get; }
        Image SearchMusicHover { get; }
        Image SearchMusicDown { get; }

        /// <summary>
        /// Download status images come as Normal/On pairs for three statuses (plain, wait, error),
        /// with no pointer states.
        /// </summary>
        Image DownloadNormal { get; }
        Image DownloadOn { get; }
        Image DownloadWaitNormal { get; }
        Image DownloadWaitOn { get; }
        Image DownloadErrorNormal { get; }
        Image DownloadErrorOn { get; }

        Image MusicCoverNormal { get; }
        Image MusicCoverHover { get; }

        /// <summary>
        /// RadioArrow has Normal, On and Hover but no Down image.
        /// </summary>
        Image RadioArrowNormal { get; }
        Image RadioArrowOn { get; }
        Image RadioArrowHover { get; }

        Image RadioShareNormal { get; }
        Image RadioShareOn { get; }
        Image RadioShareHover { get; }
        Image RadioShareDown { get; }

        /// <summary>
        /// Favorite has the four-image set plus a fifth single RadioFavorited image. Unfavorite has
        /// only the four-image set.
        /// </summary>
        Image RadioFavoriteNormal { get; }
        Image RadioFavoriteOn { get; }
        Image RadioFavoriteHover { get; }
        Image RadioFavoriteDown { get; }
        Image RadioFavorited { get; }

        Image RadioUnfavoriteNormal { get; }
        Image RadioUnfavoriteOn { get; }
        Image RadioUnfavoriteHover { get; }
        Image RadioUnfavoriteDown { get; }

        /// <summary>
        /// Back, Play, Record and Stop buttons are each Normal/Hover/Down triples.
        /// </summary>
        Image BackButtonNormal { get; }
        Image BackButtonHover { get; }
        Image BackButtonDown { get; }

        Image PlayButtonNormal { get; }
        Image PlayButtonHover { get; }
        Image PlayButtonDown { get; }

        Image RecordButtonNormal { get; }
        Image RecordButtonHover { get; }
        Image RecordButtonDown { get; }

        Image StopButtonNormal { get; }
        Image StopButtonHover { get; }
        Image StopButtonDown { get; }

        /// <summary>
        /// Two default cover images, one for playing and one for recording, with no state variants.
        /// </summary>
        Image PlayingDiskCoverDefault { get; }
        Image RecordingDiskCoverDefault { get; }

        /// <summary>
        /// The scheduler and the Play, Record, Pause, Resume, Stop and Next groups that follow are
        /// each Normal/Hover/Down triples. Pause and Resume are separate groups, so a toggle reads
        /// a different triple in each state.
        /// </summary>
        Image SchedulerNormal { get; }
        Image SchedulerHover { get; }
        Image SchedulerDown { get; }

        Image PlayNormal { get; }
        Image PlayHover { get; }
        Image PlayDown { get; }

        Image RecordNormal { get; }
        Image RecordHover { get; }
        Image RecordDown { get; }

        Image PauseNormal { get; }
        Image PauseHover { get; }
        Image PauseDown { get; }

        Image ResumeNormal { get; }
        Image ResumeHover { get; }
        Image ResumeDown { get; }

        Image StopNormal { get; }
        Image StopHover { get; }
        Image StopDown { get; }

        Image NextNormal { get; }
        Image NextHover { get; }
        Image NextDown { get; }

        /// <summary>
        /// One background image for the player area.
        /// </summary>
        Image PlayerBackground { get; }

        Image PlayerPlayNormal { get; }
        Image PlayerPlayHover { get; }
        Image PlayerPlayDown { get; }

        Image PlayerStopNormal { get; }
        Image PlayerStopHover { get; }
        Image PlayerStopDown { get; }

        /// <summary>
        /// Last and Next add a fourth Disable image, which the other player buttons lack.
        /// </summary>
        Image PlayerLastNormal { get; }
        Image PlayerLastHover { get; }
        Image PlayerLastDown { get; }
        Image PlayerLastDisable { get; }

        Image PlayerNextNormal { get; }
        Image PlayerNextHover { get; }
        Image PlayerNextDown { get; }
        Image PlayerNextDisable { get; }

        Image PlayerFavoriteNormal { get; }
        Image PlayerFavoriteHover { get; }
        Image PlayerFavoriteDown { get; }

        /// <summary>
        /// Volume and Muted are separate triples, and below them VolumeMute and VolumeUnmute are
        /// two more, so four volume-related triples exist in all.
        /// </summary>
        Image PlayerVolumeNormal { get; }
        Image PlayerVolumeHover { get; }
        Image PlayerVolumeDown { get; }

        Image PlayerMutedNormal { get; }
        Image PlayerMutedHover { get; }
        Image PlayerMutedDown { get; }

        /// <summary>
        /// Background images for the time and volume areas, each a single image.
        /// </summary>
        Image PlayerTimeBackground { get; }
        Image PlayerVolumeBackground { get; }

        Image PlayerVolumeMuteNormal { get; }
        Image PlayerVolumeMuteHover { get; }
        Image PlayerVolumeMuteDown { get; }

        Image PlayerVolumeUnmuteNormal { get; }
        Image PlayerVolumeUnmuteHover { get; }
        Image PlayerVolumeUnmuteDown { get; }

        Image RecorderDiscCoverPlay { get; }

        /// <summary>
        /// ErrorWarning is a single image with no state variants.
        /// </summary>
        Image ErrorWarning { get; }

        /// <summary>
        /// This and the following status set each give one image per job state (waiting, in
        /// progress, finished, error). The first set also has a logo image.
        /// </summary>
        Image iTunesLogo { get; }
        Image iTunesWaiting { get; }
        Image iTunesProcessing { get; }
        Image iTunesFinished { get; }
        Image iTunesError { get; }

        Image ConvertWaiting { get; }
        Image ConvertConverting { get; }
        Image ConvertFinished { get; }
        Image ConvertError { get; }

        /// <summary>
        /// Two status images for audio files, one for processing and one for exported.
        /// </summary>
        Image AudioFileProcessing { get; }
        Image AudioExported { get; }

        Image CheckHook { get; }

        /// <summary>
        /// From here to the About group, each entry is a Normal/Hover pair with no Down image.
        /// AboutLogo is a single image between them.
        /// </summary>
        Image AudioConvertorNormal { get; }
        Image AudioConvertorHover { get; }

        Image AudioEditorNormal { get; }
        Image AudioEditorHover { get; }

        Image ToiTunesNormal { get; }
        Image ToiTunesHover { get; }

        Image VideoToMP3Normal { get; }
        Image VideoToMP3Hover { get; }
        Image TaskNormal { get; }
        Image TaskHover { get; }

        Image OptionNormal { get; }
        Image OptionHover { get; }

        Image AboutLogo { get; }

        Image SupportNormal { get; }
        Image SupportHover { get; }

        Image CheckUpdateNormal { get; }
        Image CheckUpdateHover { get; }

        Image RegisterNormal { get; }
        Image RegisterHover { get; }

        Image UserGuideNormal { get; }
        Image UserGuideHover { get; }

        Image ForumNormal { get; }
        Image ForumHover { get; }

        Image ViewLogsNormal { get; }
        Image ViewLogsHover { get; }

        Image AboutNormal { get; }
        Image AboutHover { get; }

        Image ClearConvertNormal { get; }
        Image ClearConvertHover { get; }

        Image MoveUpConvertNormal { get; }
        Image MoveUpConvertHover { get; }

        Image MoveDownConvertNormal { get; }
        Image MoveDownConvertHover { get; }

        /// <summary>
        /// Select-folder and open-folder buttons are full Normal/Hover/Down triples. Callers must
        /// use the Down member names exactly as declared.
        /// </summary>
        Image SelectFolderBtnNormal { get; }
        Image SelectFolderBtnHover { get; }
        Image SetlectFolderBtnDown { get; }

        Image OpenFolderBtnNormal { get; }
        Image OpenFolderBtnHover { get; }
        Image OpenFolderBtnDown { get; }

        /// <summary>
        /// Each of these four groups is a Normal/Hover pair with no Down image.
        /// </summary>
        Image AddItunesNormal { get; }
        Image AddItunesHover { get; }

        Image RemoveiTunesNormal { get; }
        Image RemoveiTunesHover { get; }

        Image StartiItunesNormal { get; }
        Image StartiItunesHover { get; }

        Image CloseiTunesNormal { get; }
        Image CloseiTunesHover { get; }

        /// <summary>
        /// Three process status images: done, waiting and error.
        /// </summary>
        Image ProcessDone { get; }
        Image ProcessWaiting { get; }
        Image ProcessError { get; }

        /// <summary>
        /// One image per message-box kind: error, question, warning and info.
        /// </summary>
        Image MessageBoxError { get; }
        Image MessageBoxQuestion { get; }
        Image MessageBoxWarn { get; }
        Image MessageBoxInfo { get; }

        /// <summary>
        /// Two single images, Invalid and Tick, with no state variants.
        /// </summary>
        Image Invalid { get; }
        Image Tick { get; }

        /// <summary>
        /// Three single images used around registration, each without state variants.
        /// </summary>
        Image TrialReminderIcon { get; }
        Image RegisterIcon { get; }
        Image RegisterAward { get; }

        /// <summary>
        /// Six single images with no pointer states.
        /// </summary>
        Image EditorLoadFile { get; }
        Image EditorFile { get; }
        Image EditorEdit { get; }
        Image EditorTool { get; }
        Image EditorZoom { get; }
        Image EditorHelp { get; }

        /// <summary>
        /// Zoom in and zoom out are full Normal/Hover/Down triples.
        /// </summary>
        Image EditorZoomInNormal { get; }
        Image EditorZoomInHover { get; }
        Image EditorZoomInDown { get; }

        Image EditorZoomOutNormal { get; }
        Image EditorZoomOutHover { get; }
        Image EditorZoomOutDown { get; }

        Image EditorPlayTime { get; }

        /// <summary>
        /// Play-all, play-selection and stop add a Disabled image to the triple. Pause has no
        /// Disabled member, so a disabled pause must be drawn another way.
        /// </summary>
        Image EditorPlayAllNormal { get; }
        Image EditorPlayAllHover { get; }
        Image EditorPlayAllDown { get; }
        Image EditorPlayAllDisabled { get; }

        Image EditorPlaySelNormal { get; }
        Image EditorPlaySelHover { get; }
        Image EditorPlaySelDown { get; }
        Image EditorPlaySelDisabled { get; }

        Image EditorPauseNormal { get; }
        Image EditorPauseHover { get; }
        Image EditorPauseDown { get; }

        Image EditorStopNormal { get; }
        Image EditorStopHover { get; }
        Image EditorStopDown { get; }
        Image EditorStopDisabled { get; }

        /// <summary>
        /// Export has Normal, Hover and Disabled but no Down; Cancel has Normal and Hover only.
        /// </summary>
        Image EditorExportNormal { get; }
        Image EditorExportHover { get; }
        Image EditorExportDisabled { get; }

        Image EditorCancelNormal { get; }
        Image EditorCancelHover { get; }

        /// <summary>
        /// Every editor command image from here to EditorHowToUse is a Normal/Hover pair with no
        /// Down or Disabled variant. Callers must use each member name exactly as declared.
        /// </summary>
        Image EditorLoadFileNormal { get; }
        Image EditorLoadFileHover { get; }

        Image EditorSaveAsNormal { get; }
        Image EditorSaveAsHover { get; }

        Image EditorCloseNormal { get; }
        Image EditorCloseHover { get; }

        Image EditorCutNormal { get; }
        Image EditorCutHover { get; }

        Image EditorCopyNormal { get; }
        Image EditorCopyHover { get; }

        Image EditorPasteAppendNormal { get; }
        Image EditorPasteAppendHover { get; }

        Image EditorPasteInsertNormal { get; }
        Image EditorPasteInsertHover { get; }

        Image EditorPasteMixNormal { get; }
        Image EditorPasteMixHover { get; }

        Image EditorDeleteSelNormal { get; }
        Image EditorDeleteSelHover { get; }

        Image EditorReduceToSelNormal { get; }
        Image EditorReduceToSelHover { get; }

        Image EditorSelectAllNormal { get; }
        Image EditorSelectAllHover { get; }

        Image EditorInvertSelNormal { get; }
        Image EditorInvertSelHover { get; }

        Image EditorInsertSilenceNormal { get; }
        Image EditorInsertSilenceSelHover { get; }

        Image EditorAppendSoundNormal { get; }
        Image EditorAppendSoundHover { get; }

        Image EditorInsertSoundNormal { get; }
        Image EditorInsertSoundHover { get; }

        Image EditorMixSoundNormal { get; }
        Image EditorMixSoundHover { get; }

        Image EditorOverwriteSoundNormal { get; }
        Image EditorOverwriteSoundHover { get; }

        Image EditorZoomToSelectionNormal { get; }
        Image EditorZoomToSelectionHover { get; }

        Image EditorZoomToFullWaveNormal { get; }
        Image EditorZoomToFullWaveHover { get; }

        Image EditorHowToUseNormal { get; }
        Image EditorHowToUseHover { get; }

        /// <summary>
        /// Logo18 is a single image.
        /// </summary>
        Image Logo18 { get; }

        /// <summary>
        /// Context menu entries are all Normal/Hover pairs, one pair per command, with no Down
        /// variant.
        /// </summary>
        Image ContentMenuAddToiTunesNormal { get; }
        Image ContentMenuAddToiTunesHover { get; }

        Image ContentMenuConvertNormal { get; }
        Image ContentMenuConvertHover { get; }

        Image ContentMenuDeleteNormal { get; }
        Image ContentMenuDeleteHover { get; }

        Image ContentMenuEditNormal { get; }
        Image ContentMenuEditHover { get; }

        Image ContentMenuEditNameNormal { get; }
        Image ContentMenuEditNameHover { get; }

        Image ContentMenuIdentifyNormal { get; }
        Image ContentMenuIdentifyHover { get; }

        Image ContentMenuOpenFolderNormal { get; }
        Image ContentMenuOpenFolderHover { get; }

        Image ContentMenuPlayNormal { get; }
        Image ContentMenuPlayHover { get; }

        Image ContentMenuRemoveNormal { get; }
        Image ContentMenuRemoveHover { get; }

        Image ContentMenuSelectAllNormal { get; }
        Image ContentMenuSelectAllHover { get; }

        Image ContentMenuAddToPlaylistNormal { get; }
        Image ContentMenuAddToPlaylistHover { get; }

        Image ContentMenuAddLocalMusicNormal { get; }
        Image ContentMenuAddLocalMusicHover { get; }

        Image ContentMenuAddToDownloadNormal { get; }
        Image ContentMenuAddToDownloadHover { get; }

        Image ContentMenuAddToFavoriteNormal { get; }
        Image ContentMenuAddToFavoriteHover { get; }

        Image ContentMenuStartNormal { get; }
        Image ContentMenuStartHover { get; }

        Image ContentMenuStopNormal { get; }
        Image ContentMenuStopHover { get; }

        Image ContentMenuRecordNormal { get; }
        Image ContentMenuRecordHover { get; }

        /// <summary>
        /// Index play and stop controls are full Normal/Hover/Down triples.
        /// </summary>
        Image PlayMusicIndexNormal { get; }
        Image PlayMusicIndexHover { get; }
        Image PlayMusicIndexDown { get; }

        Image StopMusicIndexNormal { get; }
        Image StopMusicIndexHover { get; }
        Image StopMusicIndexDown { get; }

        /// <summary>
        /// Two single images for task items: stop and delete.
        /// </summary>
        Image TaskItemStop { get; }
        Image TaskItemDelete { get; }

        Image VideoConvertMusic { get; }

        /// <summary>
        /// Four identify status images: in progress, succeeded, failed and waiting.
        /// </summary>
        Image IdentifyIdenfying { get; }
        Image IdentifySucceed { get; }
        Image IdentifyFailed { get; }
        Image IdentifyWaiting { get; }

        /// <summary>
        /// Menu entries with Normal/Hover pairs only.
        /// </summary>
        Image MenuID3EditorNormal { get; }
        Image MenuID3EditorHover { get; }

        Image MenuID3IdentifyNormal { get; }
        Image MenuID3IdentifyHover { get; }

        /// <summary>
        /// Image add and clear buttons are full Normal/Hover/Down triples.
        /// </summary>
        Image ID3ImageAddNormal { get; }
        Image ID3ImageAddHover { get; }
        Image ID3ImageAddDown { get; }

        Image ID3ImageClearNormal { get; }
        Image ID3ImageClearHover { get; }
        Image ID3ImageClearDown { get; }

        /// <summary>
        /// CD menu entries are Normal/Hover pairs, while the CD door and info buttons below them
        /// are full triples.
        /// </summary>
        Image MenuCDBurnerNormal { get; }
        Image MenuCDBurnerHover { get; }

        Image MenuCDRipperNormal { get; }
        Image MenuCDRipperHover { get; }

        Image ButtonCDOpenDoorNormal { get; }
        Image ButtonCDOpenDoorHover { get; }
        Image ButtonCDOpenDoorDown { get; }

        Image ButtonCDCloseDoorNormal { get; }
        Image ButtonCDCloseDoorHover { get; }
        Image ButtonCDCloseDoorDown { get; }

        Image ButtonCDGetInfoNormal { get; }
        Image ButtonCDGetInfoHover { get; }
        Image ButtonCDGetInfoDown { get; }

        Image MenuSearchNormal { get; }
        Image MenuSearchHover { get; }

        /// <summary>
        /// Five play-mode buttons, each a Normal/Hover/Down triple. A mode switch reads a different
        /// group per mode.
        /// </summary>
        Image OneTrackPlayNormal { get; }
        Image OneTrackPlayHover { get; }
        Image OneTrackPlayDown { get; }

        Image LoopTrackPlayNormal { get; }
        Image LoopTrackPlayHover { get; }
        Image LoopTrackPlayDown { get; }

        Image SequentialPlayNormal { get; }
        Image SequentialPlayHover { get; }
        Image SequentialPlayDown { get; }

        Image LoopListPlayNormal { get; }
        Image LoopListPlayHover { get; }
        Image LoopListPlayDown { get; }

        Image RandomPlayNormal { get; }
        Image RandomPlayHover { get; }
        Image RandomPlayDown { get; }

        /// <summary>
        /// Input, format and purchase buttons are each Normal/Hover/Down triples.
        /// </summary>
        Image AudioInputNormal { get; }
        Image AudioInputHover { get; }
        Image AudioInputDown { get; }

        Image RecFormatNormal { get; }
        Image RecFormatHover { get; }
        Image RecFormatDown { get; }

        Image PurchaseNormal { get; }
        Image PurchaseHover { get; }
        Image PurchaseDown { get; }

        /// <summary>
        /// NewerTip is a single image.
        /// </summary>
        Image NewerTip { get; }

        #region icon

        /// <summary>
        /// These members are typed as Icon, not Image. In System.Drawing, Icon does not derive from
        /// Image, so a caller that needs an Image must convert first, for example with
        /// Icon.ToBitmap.
        /// </summary>
        Icon AppIcon { get; }
        Icon RecordingIcon { get; }
        Icon PausedIcon { get; }
        Icon FeedbackIcon { get; }

        #endregion
    }
}
