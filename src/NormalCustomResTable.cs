/*
 * Supplies the theme colours and pictures that the user interface reads through IResTable. Each
 * member is a get-only property. A colour getter builds its value from fixed RGB components with
 * Color.FromArgb or returns a named colour such as Color.White. A picture getter forwards to a
 * static member of ResourceCustom, ResourceEditor or Zenvitor.AudioRecorder.Properties.Resources.
 * The class has no fields, constructor or required call order, so it holds no state and any
 * instance answers the same way. Many properties repeat one colour literal or read one shared
 * resource. Editing one literal therefore leaves its look-alikes unchanged, while swapping a
 * shared resource changes every property that reads it.
 */
using Zenvitor.AudioRecorder.Resource;
using System.Drawing;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Meets IResTable through public properties that implicitly implement the interface members.
    /// Renaming or retyping any property here stops the class compiling against the interface
    /// unless the interface is changed to match.
    /// </summary>
    class NormalCustomResTable: IResTable
    {
        /// <summary>
        /// Equal channels of 238 give an opaque light gray, because the three-argument FromArgb
        /// sets alpha to 255. NavigationBackColor, MainListHeaderBottomBorderColor,
        /// ContentSeperatorColor and RoundTextBoxNormalBorderColor3 each write the same 238,238,238
        /// literal separately, so changing this value does not change them.
        /// </summary>
        public Color MainWinHeaderBackColor
        {
            get { return Color.FromArgb(238, 238, 238); }
        }

        /// <summary>
        /// Color is a struct, so each read builds and returns a new value. A caller can store or
        /// change its copy without affecting what this table returns on the next read.
        /// </summary>
        public Color MainWinHeaderBottomColor
        {
            get { return Color.FromArgb(180, 223, 236); }
        }

        /// <summary>
        /// MainListHeaderForeColor repeats the 102,102,102 literal, so the window header text and
        /// the list header text match only while both literals stay equal.
        /// </summary>
        public Color MainWinHeaderForeColor
        {
            get { return Color.FromArgb(102, 102, 102); }
        }

        public Color NavigationBackColor
        {
            get { return Color.FromArgb(238, 238, 238); }
        }

        /// <summary>
        /// Color.Transparent has alpha 0. Color equality also compares whether a value is a named
        /// colour, so this value does not compare equal to a FromArgb result with the same ARGB
        /// numbers. A caller that tests for transparency should check the A component rather than
        /// use ==.
        /// </summary>
        public Color NavigationItemNormalBackColor
        {
            get { return Color.Transparent; }
        }

        /// <summary>
        /// The 123,123,123 gray is written again in MainListEvenRowForeColor,
        /// MainListOddRowForeColor, ContentForeColor and LinkNormalColor, so these five text
        /// colours stay alike only while all five literals agree.
        /// </summary>
        public Color NavigationItemNormalForeColor
        {
            get { return Color.FromArgb(123, 123, 123); }
        }

        /// <summary>
        /// 114,190,212 is the accent colour that recurs most often. It appears here and in
        /// MainListNormalHoverForeColor, MainListNormalSelectedForeColor,
        /// ContentHeaderPanelBackColor, ContentHighlightColor, RoundButtonNormalBackColor,
        /// LinkHoverColor and PlayListHeaderBackColor. A theme change has to edit every one of
        /// these literals.
        /// </summary>
        public Color NavigationItemHoverBackColor
        {
            get { return Color.FromArgb(114, 190, 212); }
        }

        /// <summary>
        /// Color.White is a named colour, so it is not equal under == to FromArgb(255,255,255),
        /// even though the two draw the same.
        /// </summary>
        public Color NavigationItemHoverForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// The list body, the list header background and the odd rows all return Color.White, so
        /// the header and the body share one background.
        /// </summary>
        public Color MainListBackColor
        {
            get { return Color.White; }
        }

        public Color MainListHeaderBackColor
        {
            get { return Color.White; }
       }

        public Color MainListHeaderBottomBorderColor
        {
            get { return Color.FromArgb(238, 238, 238); }
        }

        public Color MainListHeaderForeColor
        {
            get { return Color.FromArgb(102, 102, 102); }
        }

        /// <summary>
        /// Even rows use 248 on each channel and odd rows use white, which is 255. The 7-step
        /// difference per channel is the only thing that marks alternate rows apart.
        /// </summary>
        public Color MainListEvenRowBackColor
        {
            get { return Color.FromArgb(248, 248, 248); }
        }

        public Color MainListEvenRowForeColor
        {
            get { return Color.FromArgb(123, 123, 123); }
        }

        public Color MainListOddRowBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Odd and even rows share the 123 gray foreground, so only the background colour separates
        /// them.
        /// </summary>
        public Color MainListOddRowForeColor
        {
            get { return Color.FromArgb(123, 123, 123); }
        }

        /// <summary>
        /// The hover background 245,249,250 sits only a few steps below white on each channel, so
        /// the hover state shows mainly through the accent-coloured foreground in the next
        /// property.
        /// </summary>
        public Color MainListNormalHoverBackColor
        {
            get { return Color.FromArgb(245, 249, 250); }
        }

        public Color MainListNormalHoverForeColor
        {
            get { return Color.FromArgb(114, 190, 212); }
        }

        /// <summary>
        /// The selected foreground is the same accent as the hover foreground. A hovered row and a
        /// selected row therefore differ only in background: 245,249,250 for hover and 216,242,250
        /// for selected.
        /// </summary>
        public Color MainListNormalSelectedBackColor
        {
            get { return Color.FromArgb(216, 242, 250); }
        }

        public Color MainListNormalSelectedForeColor
        {
            get { return Color.FromArgb(114, 190, 212); }
        }

        /// <summary>
        /// The editing-cell pair and the editing-selected pair return identical colours,
        /// 178,217,236 behind and 32,122,204 in front. An edited cell looks the same whether or not
        /// its row is selected.
        /// </summary>
        public Color MainListEditingCellBackColor
        {
            get { return Color.FromArgb(178, 217, 236); }
        }

        public Color MainListEditingCellForeColor
        {
            get { return Color.FromArgb(32, 122, 204); }
        }

        public Color MainListEditingSelectedBackColor
        {
            get { return Color.FromArgb(178, 217, 236); }
        }

        public Color MainListEditingSelectedForeColor
        {
            get { return Color.FromArgb(32, 122, 204); }
        }

        /// <summary>
        /// The content header panel uses the shared 114,190,212 accent, so it matches the
        /// navigation hover background and the round button's normal state.
        /// </summary>
        public Color ContentHeaderPanelBackColor
        {
            get { return Color.FromArgb(114, 190, 212); }
        }

        public Color ContentForeColor
        {
            get { return Color.FromArgb(123,123,123); }
        }
       
        public Color ContentHighlightColor
        {
            get { return Color.FromArgb(114, 190, 212); }
        }

        /// <summary>
        /// The two separator shades differ by 12 on each channel, 238 against 226, which makes the
        /// dark separator slightly deeper than the plain one.
        /// </summary>
        public Color ContentSeperatorColor
        {
            get { return Color.FromArgb(238, 238, 238); }
        }
        public Color ContentSeperatorDarkColor
        {
            get { return Color.FromArgb(226,226,226); }
        }

        /// <summary>
        /// The round button's normal, hover and checked backgrounds step darker in turn. Worked
        /// through: 114,190,212 becomes 87,166,189 on hover and 61,142,166 when checked, so each
        /// step drops each channel by about 23 to 27.
        /// </summary>
        public Color RoundButtonNormalBackColor
        {
            get { return Color.FromArgb(114,190,212); }
        }

        /// <summary>
        /// 61,142,166 also appears in RoundTextBoxHoverBorderColor and RoundSearchHoverBackColor,
        /// so the checked button, the hovered text box border and the hovered search box share one
        /// shade.
        /// </summary>
        public Color RoundButtonCheckedBackColor
        {
            get { return Color.FromArgb(61,142,166); }
        }

        public Color RoundButtonHoverBackColor
        {
            get { return Color.FromArgb(87,166,189); }
        }

        /// <summary>
        /// The foreground stays white across the three round button states, so only the background
        /// marks normal, hover and checked.
        /// </summary>
        public Color RoundButtonForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// The three normal border shades are grays that lighten by index: 189, then 222, then 238.
        /// The third equals the separator and header gray.
        /// </summary>
        public Color RoundTextBoxNormalBorderColor1
        {
            get { return Color.FromArgb(189,189,189); }
        }

        public Color RoundTextBoxNormalBorderColor2
        {
            get { return Color.FromArgb(222,222,222); }
        }

        public Color RoundTextBoxNormalBorderColor3
        {
            get { return Color.FromArgb(238,238,238); }
        }

        /// <summary>
        /// The hover border is one colour, while the normal state uses three, so a control that
        /// draws the three-tone normal border must decide for itself how to draw the single hover
        /// colour.
        /// </summary>
        public Color RoundTextBoxHoverBorderColor
        {
            get { return Color.FromArgb(61,142,166); }
        }

        /// <summary>
        /// The search box's normal background 117,170,185 is close to, but not equal to, the round
        /// button's 114,190,212. Its hover value is the shared 61,142,166.
        /// </summary>
        public Color RoundSearchNormalBackColor
        {
            get { return Color.FromArgb(117,170,185); }
        }

        public Color RoundSearchHoverBackColor
        {
            get { return Color.FromArgb(61,142,166); }
        }

        /// <summary>
        /// Links move from the shared 123 text gray to the shared accent on hover, so a link looks
        /// like plain content text until the pointer is over it.
        /// </summary>
        public Color LinkNormalColor
        {
            get { return Color.FromArgb(123,123,123); }
        }

        public Color LinkHoverColor
        {
            get { return Color.FromArgb(114,190,212); }
        }

        /// <summary>
        /// The spectrum background is transparent with alpha 0, like NavigationItemNormalBackColor.
        /// Whatever the spectrum control paints beneath it decides what shows through.
        /// </summary>
        public Color SpectrumBackColor
        {
            get { return Color.Transparent; }
        }

        public Color FeedBackBandsColor
        {
            get { return Color.FromArgb(197,219,223); }
        }

        /// <summary>
        /// The passed and future parts of the process bar get two fixed shades: 181,204,222 for the
        /// passed part and 217,221,222 for the future part.
        /// </summary>
        public Color ProcessBarPassed
        {
            get { return Color.FromArgb(181,204,222); }
        }

        public Color ProcessBarFuture
        {
            get { return Color.FromArgb(217,221,222); }
        }

        /// <summary>
        /// The two-argument FromArgb keeps the RGB of Color.White (255,255,255) and replaces alpha
        /// with 178. Since 178 / 255 ≈ 0.70, the result is about 70% opaque white. Unlike
        /// Color.White, it is not a named colour.
        /// </summary>
        public Color IndexControlBackColor
        {
            get { return Color.FromArgb(178,Color.White); }
        }

        /// <summary>
        /// The playlist header pairs the shared accent background with white text, the same pairing
        /// as the round button.
        /// </summary>
        public Color PlayListHeaderBackColor
        {
            get { return Color.FromArgb(114,190,212); }
        }

        public Color PlayListHeaderForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// The red 212,114,114 is also written in ProgressErrorForeColor, CapacityForeColor and
        /// WarningTextColor. DownRedColor in the next property is darker by 36,19,19 for the
        /// pressed state.
        /// </summary>
        public Color HoverRedColor
        {
            get { return Color.FromArgb(212,114,114); }
        }

        public Color DownRedColor
        {
            get { return Color.FromArgb(176,95,95); }
        }

        /// <summary>
        /// The progress track background 240,242,245 is a near-white gray that the normal and error
        /// foregrounds in the next two properties draw over.
        /// </summary>
        public Color ProgressBackColor
        {
            get { return Color.FromArgb(240,242,245); }
        }
        /// <summary>
        /// The green 138,212,115 is written again in CapacityBackColor, so normal progress and the
        /// capacity background match only while both literals agree.
        /// </summary>
        public Color ProgressNormalForeColor
        {
            get { return Color.FromArgb(138, 212, 115); }
        }
        public Color ProgressErrorForeColor
        {
            get { return Color.FromArgb(212, 114, 114); }
        }

        /// <summary>
        /// 57,155,212 appears only here.
        /// </summary>
        public Color RegisterBenifitTitleColor
        {
            get { return Color.FromArgb(57,155,212); }
        }

        /// <summary>
        /// The capacity display reuses the progress palette: the green from ProgressNormalForeColor
        /// behind and the red from ProgressErrorForeColor in front.
        /// </summary>
        public Color CapacityBackColor
        {
            get { return Color.FromArgb(138, 212, 115); }
        }

        public Color CapacityForeColor
        {
            get { return Color.FromArgb(212, 114, 114); }
        }

        public Color WarningTextColor
        {
            get { return Color.FromArgb(212, 114, 114); }
        }
        #region win client
        /// <summary>
        /// From here to the end of the class, each picture getter only returns a static resource
        /// member. There is no caching, null check or exception handling here, so whatever that
        /// member yields, including any failure while loading it, reaches the caller unchanged.
        /// </summary>
        public Image HeaderIcon
        {
            get { return ResourceCustom.logo24; }
        }
        /// <summary>
        /// The header buttons come in normal, hover and down triples. The minimise, maximise,
        /// restore and close sets each read three separate resources.
        /// </summary>
        public Image HeaderMinBtnNormal
        {
            get { return ResourceCustom.min_normal; }
        }
        public Image HeaderMinBtnHover
        {
            get { return ResourceCustom.min_hover; }
        }
        public Image HeaderMinBtnDown
        {
            get { return ResourceCustom.min_down; }
        }
        public Image HeaderMaxBtnNormal
        {
            get { return ResourceCustom.max_normal; }
        }
        public Image HeaderMaxBtnHover
        {
            get { return ResourceCustom.max_hover; }
        }
        public Image HeaderMaxBtnDown
        {
            get { return ResourceCustom.max_down; }
        }
        /// <summary>
        /// The restore set is a separate triple from the maximise set, so a caller that toggles one
        /// header button between maximise and restore must switch which property triple it reads.
        /// </summary>
        public Image HeaderRestoreBtnNormal
        {
            get { return ResourceCustom.restore_normal; }
        }
        public Image HeaderRestoreBtnHover
        {
            get { return ResourceCustom.restore_hover; }
        }
        public Image HeaderRestoreBtnDown
        {
            get { return ResourceCustom.restore_down; }
        }
        /// <summary>
        /// ResourceCustom.close_normal here is a different member from ResourceEditor.close_normal,
        /// which EditorCloseNormal reads. Both classes define a member of the same name.
        /// </summary>
        public Image HeaderCloseBtnNormal
        {
            get { return ResourceCustom.close_normal; }
        }
        public Image HeaderCloseBtnHover
        {
            get { return ResourceCustom.close_hover; }
        }
        public Image HeaderCloseBtnDown
        {
            get { return ResourceCustom.close_down; }
        }

        /// <summary>
        /// The menu, options and language header buttons follow the same normal, hover and down
        /// triple as the window buttons.
        /// </summary>
        public Image HeaderMenuBtnNormal
        {
            get { return ResourceCustom.menu_normal; }
        }
        public Image HeaderMenuBtnHover
        {
            get { return ResourceCustom.menu_hover; }
        }
        public Image HeaderMenuBtnDown
        {
            get { return ResourceCustom.menu_down; }
        }

        public Image HeaderOptionsBtnNormal
        {
            get { return ResourceCustom.options_normal; }
        }
        public Image HeaderOptionsBtnHover
        {
            get { return ResourceCustom.options_hover; }
        }
        public Image HeaderOptionsBtnDown
        {
            get { return ResourceCustom.options_down; }
        }

        public Image HeaderLangBtnNormal
        {
            get { return ResourceCustom.language_normal; }
        }
        public Image HeaderLangBtnHover
        {
            get { return ResourceCustom.language_hover; }
        }
        public Image HeaderLangBtnDown
        {
            get { return ResourceCustom.language_down; }
        }

        /// <summary>
        /// The message button has a fourth member, HeaderMessageAlert, in addition to its three
        /// states. The alert is returned as a separate picture rather than being built into the
        /// button images.
        /// </summary>
        public Image HeaderMessageNormal
        {
            get { return ResourceCustom.saas_normal; }
        }
        public Image HeaderMessageHover
        {
            get { return ResourceCustom.saas_hover; }
        }
        public Image HeaderMessageDown
        {
            get { return ResourceCustom.saas_down; }
        }
        public Image HeaderMessageAlert
        {
            get { return ResourceCustom.alert_message; }
        }

        public Image HeaderAccountNormal
        {
            get { return ResourceCustom.account_normal; }
        }
        public Image HeaderAccountHover
        {
            get { return ResourceCustom.account_hover; }
        }
        public Image HeaderAccountDown
        {
            get { return ResourceCustom.account_down; }
        }
        /// <summary>
        /// The account alert reads top_alert, while HeaderMessageAlert reads alert_message, so the
        /// two alert markers can differ.
        /// </summary>
        public Image HeaderAccountAlert
        {
            get { return ResourceCustom.top_alert; }
        }
        /// <summary>
        /// SizingGrip is a single image with no hover or down state.
        /// </summary>
        public Image SizingGrip
        {
            get { return ResourceCustom.sizing; }
        }
        /// <summary>
        /// Musical1 to Musical7 are seven separate properties and no array or indexer is exposed.
        /// Code that steps through them by number has to map each number to its property itself.
        /// </summary>
        public Image Musical1
        {
            get { return ResourceCustom.musical1; }
        }
        public Image Musical2
        {
            get { return ResourceCustom.musical2; }
        }
        public Image Musical3
        {
            get { return ResourceCustom.musical3; }
        }
        public Image Musical4
        {
            get { return ResourceCustom.musical4; }
        }
        public Image Musical5
        {
            get { return ResourceCustom.musical5; }
        }
        public Image Musical6
        {
            get { return ResourceCustom.musical6; }
        }
        public Image Musical7
        {
            get { return ResourceCustom.musical7; }
        }
        /// <summary>
        /// The background for the Musical images is a separate resource, so it can change without
        /// touching the seven numbered images.
        /// </summary>
        public Image MusicalBackground
        {
            get { return ResourceCustom.musical_bkg; }
        }
        /// <summary>
        /// Mike and MikeFlash are two separate images of one microphone, with no hover or down
        /// variants.
        /// </summary>
        public Image Mike
        {
            get { return ResourceCustom.mike; }
        }
        public Image MikeFlash
        {
            get { return ResourceCustom.mike_flash; }
        }

        /// <summary>
        /// The left-side navigation pictures come in normal and hover pairs only, without the down
        /// state that the header buttons have.
        /// </summary>
        public Image LeftRecorderNormal
        {
            get { return ResourceCustom.recorder_left; }
        }
        public Image LeftRecorderHover
        {
            get { return ResourceCustom.recorder_left_hover; }
        }
        public Image LeftLibraryNormal
        {
            get { return ResourceCustom.library_left_normal; }
        }
        public Image LeftLibraryHover
        {
            get { return ResourceCustom.library_left_hover; }
        }
        /// <summary>
        /// LeftSearch reads search_normal and search_hover. These are different from the
        /// search_music_* resources used by SearchMusic* and the track_search resources used by
        /// MenuSearch*.
        /// </summary>
        public Image LeftSearchNormal
        {
            get { return ResourceCustom.search_normal; }
        }
        public Image LeftSearchHover
        {
            get { return ResourceCustom.search_hover; }
        }
        public Image LeftDownloadNormal
        {
            get { return ResourceCustom.download_left; }
        }
        public Image LeftDownloadHover
        {
            get { return ResourceCustom.download_left_hover; }
        }
        public Image LeftRadioNormal
        {
            get { return ResourceCustom.radio_left; }
        }
        public Image LeftRadioHover
        {
            get { return ResourceCustom.radio_left_hover; }
        }
        public Image LeftAudioToTextNormal
        {
            get { return ResourceCustom.audio_to_text; }
        }
        public Image LeftAudioToTextHover
        {
            get { return ResourceCustom.audio_to_text_hover; }
        }
        public Image LeftTextToAudioNormal
        {
            get { return ResourceCustom.text_to_audio; }
        }
        public Image LeftTextToAudioHover
        {
            get { return ResourceCustom.text_to_audio_hover; }
        }

        /// <summary>
        /// CreatePlaylist is a single image with no hover or down variant.
        /// </summary>
        public Image CreatePlaylist
        {
            get { return ResourceCustom.add_tab; }
        }

        /// <summary>
        /// The Circle* buttons are normal, hover and down triples, each read from its own resource.
        /// </summary>
        public Image CircleTaskNormal
        {
            get { return ResourceCustom.task; }
        }
        public Image CircleTaskHover
        {
            get { return ResourceCustom.task_hover; }
        }
        public Image CircleTaskDown
        {
            get { return ResourceCustom.task_down; }
        }

        public Image CircleAddLocalMusicNormal
        {
            get { return ResourceCustom.add_local_music; }
        }
        public Image CircleAddLocalMusicHover
        {
            get { return ResourceCustom.add_local_music_hover; }
        }
        public Image CircleAddLocalMusicDown
        {
            get { return ResourceCustom.add_local_music_down; }
        }
        /// <summary>
        /// The open-folder circle button reads the openfold resources. OpenFolderBtn* further down
        /// reads openfolder_btn, a separate set.
        /// </summary>
        public Image CircleOpenFolderNormal
        {
            get { return ResourceCustom.openfold; }
        }
        public Image CircleOpenFoldeHover
        {
            get { return ResourceCustom.openfold_hover; }
        }
        public Image CircleOpenFoldeDown
        {
            get { return ResourceCustom.openfold_down; }
        }
        public Image CircleIdentifyNormal
        {
            get { return ResourceCustom.identify; }
        }
        public Image CircleIdentifyHover
        {
            get { return ResourceCustom.identify_hover; }
        }
        public Image CircleIdentifyDown
        {
            get { return ResourceCustom.identify_down; }
        }
        public Image CircleDeleteNormal
        {
            get { return ResourceCustom.delete; }
        }
        public Image CircleDeleteHover
        {
            get { return ResourceCustom.delete_hover; }
        }
        public Image CircleDeleteDown
        {
            get { return ResourceCustom.delete_down; }
        }
        public Image CircleRemoveNormal
        {
            get { return ResourceCustom.remove; }
        }
        public Image CircleRemoveHover
        {
            get { return ResourceCustom.remove_hover; }
        }
        public Image CircleRemoveDown
        {
            get { return ResourceCustom.remove_down; }
        }
        public Image CircleEditNameNormal
        {
            get { return ResourceCustom.edit_name; }
        }
        public Image CircleEditNameHover
        {
            get { return ResourceCustom.edit_name_hover; }
        }
        public Image CircleEditNameDown
        {
            get { return ResourceCustom.edit_name_down; }
        }

        /// <summary>
        /// The add-iTunes circle button reads add_itunes*. AddItunesNormal and AddItunesHover
        /// further down read add_ituns*, which are different resource members.
        /// </summary>
        public Image CircleAddItunesNormal
        {
            get { return ResourceCustom.add_itunes; }
        }
        public Image CircleAddItunesHover
        {
            get { return ResourceCustom.add_itunes_hover; }
        }
        public Image CircleAddItunesDown
        {
            get { return ResourceCustom.add_itunes_down; }
        }
        public Image CircleEditAudioNormal
        {
            get { return ResourceCustom.edit; }
        }
        public Image CircleEditAudioHover
        {
            get { return ResourceCustom.edit_hover; }
        }
        public Image CircleEditAudioDown
        {
            get { return ResourceCustom.edit_down; }
        }
        public Image CircleConvertNormal
        {
            get { return ResourceCustom.convert; }
        }
        public Image CircleConvertHover
        {
            get { return ResourceCustom.convert_hover; }
        }
        public Image CircleConvertDown
        {
            get { return ResourceCustom.convert_down; }
        }

        /// <summary>
        /// CirclePlay* and PlayButton* read the same three play_btn resources, so replacing those
        /// resources changes both button sets at once.
        /// </summary>
        public Image CirclePlayNormal
        {
            get { return ResourceCustom.play_btn; }
        }
        public Image CirclePlayHover
        {
            get { return ResourceCustom.play_btn_hover; }
        }
        public Image CirclePlayDown
        {
            get { return ResourceCustom.play_btn_down; }
        }

        /// <summary>
        /// The ID3 edit circle button is a triple like the other Circle* members.
        /// </summary>
        public Image CircleID3EditNormal
        {
            get { return ResourceCustom.id3_eidt_btn; }
        }
        public Image CircleID3EditHover
        {
            get { return ResourceCustom.id3_eidt_btn_hover; }
        }
        public Image CircleID3EditDown
        {
            get { return ResourceCustom.id3_eidt_btn_down; }
        }

        public Image CircleSettingsNormal
        {
            get { return ResourceCustom.set; }
        }
        public Image CircleSettingsHover
        {
            get { return ResourceCustom.set_hover; }
        }
        public Image CircleSettingsDown
        {
            get { return ResourceCustom.set_down; }
        }

        /// <summary>
        /// LeftArrowHover and LeftArrowDown both read left_arrow_blue, so pressing the left arrow
        /// shows no change from hovering. The right arrow has three distinct images: gray, white
        /// and blue.
        /// </summary>
        public Image LeftArrowNormal
        {
            get { return ResourceCustom.left_arrow_white; }
        }
        public Image LeftArrowHover
        {
            get { return ResourceCustom.left_arrow_blue; }
        }
        public Image LeftArrowDown
        {
            get { return ResourceCustom.left_arrow_blue; }
        }
        /// <summary>
        /// The right arrow starts gray in its normal state, while the left arrow starts white, so
        /// the two arrows do not mirror each other at rest.
        /// </summary>
        public Image RightArrowNormal
        {
            get { return ResourceCustom.right_arrow_gray; }
        }
        public Image RightArrowHover
        {
            get { return ResourceCustom.right_arrow_white; }
        }
        public Image RightArrowDown
        {
            get { return ResourceCustom.right_arrow_blue; }
        }

        /// <summary>
        /// The combo-box arrow has only normal and hover states. A pressed combo box has no image
        /// of its own here.
        /// </summary>
        public Image CboArrowNormal
        {
            get { return ResourceCustom.arrow_down_gray; }
        }
        public Image CboArrowHover
        {
            get { return ResourceCustom.arrow_down_blue; }
        }

        /// <summary>
        /// The three search-tab images are single pictures with no state variants.
        /// </summary>
        public Image SearchButton
        {
            get { return ResourceCustom.search_tab_search; }
        }
        public Image TopAlbumsButton
        {
            get { return ResourceCustom.search_tab_star; }
        }
        public Image TopSongsButton
        {
            get { return ResourceCustom.search_tab_good; }
        }

        /// <summary>
        /// Four download-start states are served by two images. Normal and On both read
        /// download_start, and Hover and Down both read download_start_hover.
        /// </summary>
        public Image DownloadStartNormal
        {
            get { return ResourceCustom.download_start; }
        }
        public Image DownloadStartOn
        {
            get { return ResourceCustom.download_start; }
        }
        public Image DownloadStartHover
        {
            get { return ResourceCustom.download_start_hover; }
        }
        public Image DownloadStartDown
        {
            get { return ResourceCustom.download_start_hover; }
        }

        /// <summary>
        /// The pause set repeats the start pattern: download_stop serves Normal and On, and
        /// download_stop_hover serves Hover and Down.
        /// </summary>
        public Image DownloadPauseNormal
        {
            get { return ResourceCustom.download_stop; }
        }
        public Image DownloadPauseOn
        {
            get { return ResourceCustom.download_stop; }
        }
        public Image DownloadPauseHover
        {
            get { return ResourceCustom.download_stop_hover; }
        }
        public Image DownloadPauseDown
        {
            get { return ResourceCustom.download_stop_hover; }
        }

        /// <summary>
        /// The cancel set, unlike start and pause, reads four distinct resources, one for each
        /// state.
        /// </summary>
        public Image DownloadCancelNormal
        {
            get { return ResourceCustom.cancel_small_normal; }
        }
        public Image DownloadCancelOn
        {
            get { return ResourceCustom.cancel_small_on; }
        }
        public Image DownloadCancelHover
        {
            get { return ResourceCustom.cancel_small_hover; }
        }
        public Image DownloadCancelDown
        {
            get { return ResourceCustom.cancel_small_down; }
        }

        /// <summary>
        /// The play-music and download-music sets each read four distinct resources, one for each
        /// of Normal, On, Hover and Down.
        /// </summary>
        public Image PlayMusicNormal
        {
            get { return ResourceCustom.play_music_normal; }
        }
        public Image PlayMusicOn
        {
            get { return ResourceCustom.play_music_on; }
        }
        public Image PlayMusicHover
        {
            get { return ResourceCustom.play_music_hover; }
        }
        public Image PlayMusicDown
        {
            get { return ResourceCustom.play_music_down; }
        }

        public Image DownloadMusicNormal
        {
            get { return ResourceCustom.download_music_normal; }
        }
        public Image DownloadMusicOn
        {
            get { return ResourceCustom.download_music_on; }
        }
        public Image DownloadMusicHover
        {
            get { return ResourceCustom.download_music_hover; }
        }
        public Image DownloadMusicDown
        {
            get { return ResourceCustom.download_music_down; }
        }

        /// <summary>
        /// SearchMusicOn reads the normal image, so the On state looks the same as Normal, while
        /// Hover and Down have their own images.
        /// </summary>
        public Image SearchMusicNormal
        {
            get { return ResourceCustom.search_music_normal; }
        }
        public Image SearchMusicOn
        {
            get { return ResourceCustom.search_music_normal; }
        }
        public Image SearchMusicHover
        {
            get { return ResourceCustom.search_music_hover; }
        }
        public Image SearchMusicDown
        {
            get { return ResourceCustom.search_music_down; }
        }

        /// <summary>
        /// DownloadNormal and DownloadOn are distinct. Both wait states read the single wait
        /// resource.
        /// </summary>
        public Image DownloadNormal
        {
            get { return ResourceCustom.download_normal; }
        }
        public Image DownloadOn
        {
            get { return ResourceCustom.download_on; }
        }
        /// <summary>
        /// The wait resource is shared with iTunesProcessing, ConvertConverting,
        /// AudioFileProcessing, ProcessWaiting and IdentifyWaiting, so every in-progress marker in
        /// the program changes together.
        /// </summary>
        public Image DownloadWaitNormal
        {
            get { return ResourceCustom.wait; }
        }
        public Image DownloadWaitOn
        {
            get { return ResourceCustom.wait; }
        }

        /// <summary>
        /// Both download-error states read error. The same resource backs ErrorWarning,
        /// iTunesError, ConvertError, ProcessError and IdentifyFailed.
        /// </summary>
        public Image DownloadErrorNormal
        {
            get { return ResourceCustom.error; }
        }
        public Image DownloadErrorOn
        {
            get { return ResourceCustom.error; }
        }

        /// <summary>
        /// The cover image has only two states, and the hover state reads music_cover_on.
        /// </summary>
        public Image MusicCoverNormal
        {
            get { return ResourceCustom.music_cover_normal; }
        }
        public Image MusicCoverHover
        {
            get { return ResourceCustom.music_cover_on; }
        }

        /// <summary>
        /// The radio arrow set reads four distinct resources for Normal, On, Hover and Down.
        /// </summary>
        public Image RadioArrowNormal
        {
            get { return ResourceCustom.radio_arrow_normal; }
        }
        public Image RadioArrowOn
        {
            get { return ResourceCustom.radio_arrow_on; }
        }
        public Image RadioArrowHover
        {
            get { return ResourceCustom.radio_arrow_hover; }
        }
        public Image RadioArrowDown
        {
            get { return ResourceCustom.radio_arrow_down; }
        }

        /// <summary>
        /// The share set reads four distinct share_* resources.
        /// </summary>
        public Image RadioShareNormal
        {
            get { return ResourceCustom.share_normal; }
        }
        public Image RadioShareOn
        {
            get { return ResourceCustom.share_on; }
        }
        public Image RadioShareHover
        {
            get { return ResourceCustom.share_hover; }
        }
        public Image RadioShareDown
        {
            get { return ResourceCustom.share_down; }
        }

        public Image RadioFavoriteNormal
        {
            get { return ResourceCustom.favorite_normal; }
        }
        public Image RadioFavoriteOn
        {
            get { return ResourceCustom.favorite_on; }
        }
        public Image RadioFavoriteHover
        {
            get { return ResourceCustom.favorite_hover; }
        }
        public Image RadioFavoriteDown
        {
            get { return ResourceCustom.favorite_down; }
        }
        /// <summary>
        /// RadioFavorited reads the same favorite_hover resource as RadioFavoriteHover, so a
        /// favourited item looks like a hovered favourite button.
        /// </summary>
        public Image RadioFavorited
        {
            get { return ResourceCustom.favorite_hover; }
        }

        /// <summary>
        /// The unfavourite set reads the delete_small_* resources for its four states.
        /// </summary>
        public Image RadioUnfavoriteNormal
        {
            get { return ResourceCustom.delete_small_normal; }
        }
        public Image RadioUnfavoriteOn
        {
            get { return ResourceCustom.delete_small_on; }
        }
        public Image RadioUnfavoriteHover
        {
            get { return ResourceCustom.delete_small_hover; }
        }
        public Image RadioUnfavoriteDown
        {
            get { return ResourceCustom.delete_small_down; }
        }

        /// <summary>
        /// The back button is a normal, hover and down triple.
        /// </summary>
        public Image BackButtonNormal
        {
            get { return ResourceCustom.back_normal; }
        }
        public Image BackButtonHover
        {
            get { return ResourceCustom.back_hover; }
        }
        public Image BackButtonDown
        {
            get { return ResourceCustom.back_down; }
        }

        /// <summary>
        /// The PlayButton* and CirclePlay* triples read identical resources.
        /// </summary>
        public Image PlayButtonNormal
        {
            get { return ResourceCustom.play_btn; }
        }
        public Image PlayButtonHover
        {
            get { return ResourceCustom.play_btn_hover; }
        }
        public Image PlayButtonDown
        {
            get { return ResourceCustom.play_btn_down; }
        }

        /// <summary>
        /// The record button reads the recorde_btn resources. RecordNormal and its siblings further
        /// down read recorder*, and LeftRecorder* reads recorder_left*, so three separate record
        /// images exist.
        /// </summary>
        public Image RecordButtonNormal
        {
            get { return ResourceCustom.recorde_btn; }
        }
        public Image RecordButtonHover
        {
            get { return ResourceCustom.recorde_btn_hover; }
        }
        public Image RecordButtonDown
        {
            get { return ResourceCustom.recorde_btn_down; }
        }
        /// <summary>
        /// The stop button triple reads stop_btn*. It is separate from StopNormal (stop*),
        /// PlayerStop* and EditorStop*.
        /// </summary>
        public Image StopButtonNormal
        {
            get { return ResourceCustom.stop_btn; }
        }
        public Image StopButtonHover
        {
            get { return ResourceCustom.stop_btn_hover; }
        }
        public Image StopButtonDown
        {
            get { return ResourceCustom.stop_btn_down; }
        }

        /// <summary>
        /// The playing and recording disc covers read different default images, default_mp3_cover
        /// and disc_bg.
        /// </summary>
        public Image PlayingDiskCoverDefault
        {
            get { return ResourceCustom.default_mp3_cover; }
        }
        public Image RecordingDiskCoverDefault
        {
            get { return ResourceCustom.disc_bg; }
        }

        /// <summary>
        /// The schaduler resource also backs EditorPlayTime. Its hover image also backs
        /// iTunesWaiting and ConvertWaiting, so editing these resources changes more than the
        /// scheduler button.
        /// </summary>
        public Image SchedulerNormal
        {
            get { return ResourceCustom.schaduler; }
        }
        public Image SchedulerHover
        {
            get { return ResourceCustom.schaduler_hover; }
        }
        public Image SchedulerDown
        {
            get { return ResourceCustom.schaduler_down; }
        }

        /// <summary>
        /// The Play, Record, Pause, Resume, Stop and Next triples that start here are separate from
        /// the Player* and Editor* sets, even where the action has the same name.
        /// </summary>
        public Image PlayNormal
        {
            get { return ResourceCustom.play; }
        }
        public Image PlayHover
        {
            get { return ResourceCustom.play_hover; }
        }
        public Image PlayDown
        {
            get { return ResourceCustom.play_down; }
        }

        public Image RecordNormal
        {
            get { return ResourceCustom.recorder; }
        }
        public Image RecordHover
        {
            get { return ResourceCustom.recorder_hover; }
        }
        public Image RecordDown
        {
            get { return ResourceCustom.recorder_down; }
        }

        public Image PauseNormal
        {
            get { return ResourceCustom.pause; }
        }
        public Image PauseHover
        {
            get { return ResourceCustom.pause_hover; }
        }
        public Image PauseDown
        {
            get { return ResourceCustom.pause_down; }
        }

        public Image ResumeNormal
        {
            get { return ResourceCustom.resume; }
        }
        public Image ResumeHover
        {
            get { return ResourceCustom.resume_hover; }
        }
        public Image ResumeDown
        {
            get { return ResourceCustom.resume_down; }
        }

        public Image StopNormal
        {
            get { return ResourceCustom.stop; }
        }
        public Image StopHover
        {
            get { return ResourceCustom.stop_hover; }
        }
        public Image StopDown
        {
            get { return ResourceCustom.stop_down; }
        }

        public Image NextNormal
        {
            get { return ResourceCustom.next; }
        }
        public Image NextHover
        {
            get { return ResourceCustom.next_hover; }
        }
        public Image NextDown
        {
            get { return ResourceCustom.next_down; }
        }

        /// <summary>
        /// PlayerBackground is a single backdrop image with no state variants.
        /// </summary>
        public Image PlayerBackground
        {
            get { return ResourceCustom.player_bg; }
        }

        public Image PlayerPlayNormal
        {
            get { return ResourceCustom.player_play_normal; }
        }
        public Image PlayerPlayHover
        {
            get { return ResourceCustom.player_play_hover; }
        }
        public Image PlayerPlayDown
        {
            get { return ResourceCustom.player_play_down; }
        }

        public Image PlayerStopNormal
        {
            get { return ResourceCustom.player_stop_normal; }
        }
        public Image PlayerStopHover
        {
            get { return ResourceCustom.player_stop_hover; }
        }
        public Image PlayerStopDown
        {
            get { return ResourceCustom.player_stop_down; }
        }

        /// <summary>
        /// The previous and next player buttons add a Disable state to the usual triple, so a
        /// caller can show them as unavailable. The player play and stop buttons have no such
        /// state.
        /// </summary>
        public Image PlayerLastNormal
        {
            get { return ResourceCustom.player_pre_normal; }
        }
        public Image PlayerLastHover
        {
            get { return ResourceCustom.player_pre_hover; }
        }
        public Image PlayerLastDown
        {
            get { return ResourceCustom.player_pre_down; }
        }
        public Image PlayerLastDisable
        {
            get { return ResourceCustom.player_pre_disable; }
        }

        public Image PlayerNextNormal
        {
            get { return ResourceCustom.player_next_normal; }
        }
        public Image PlayerNextHover
        {
            get { return ResourceCustom.player_next_hover; }
        }
        public Image PlayerNextDown
        {
            get { return ResourceCustom.player_next_down; }
        }
        public Image PlayerNextDisable
        {
            get { return ResourceCustom.player_next_disable; }
        }

        /// <summary>
        /// The player favourite triple reads click_favorit*, which is separate from the radio
        /// favourite set.
        /// </summary>
        public Image PlayerFavoriteNormal
        {
            get { return ResourceCustom.click_favorit_normal; }
        }
        public Image PlayerFavoriteHover
        {
            get { return ResourceCustom.click_favorit_hover; }
        }
        public Image PlayerFavoriteDown
        {
            get { return ResourceCustom.click_favorit_down; }
        }

        /// <summary>
        /// Volume and muted are two separate triples. A caller shows one or the other by reading a
        /// different property, not by a flag kept here.
        /// </summary>
        public Image PlayerVolumeNormal
        {
            get { return ResourceCustom.sound_normal; }
        }
        public Image PlayerVolumeHover
        {
            get { return ResourceCustom.sound_hover; }
        }
        public Image PlayerVolumeDown
        {
            get { return ResourceCustom.sound_down; }
        }

        public Image PlayerMutedNormal
        {
            get { return ResourceCustom.soud_no_normal; }
        }
        public Image PlayerMutedHover
        {
            get { return ResourceCustom.soud_no_hover; }
        }
        public Image PlayerMutedDown
        {
            get { return ResourceCustom.soud_no_down; }
        }

        /// <summary>
        /// The time and volume backgrounds are single images that the player controls draw behind.
        /// </summary>
        public Image PlayerTimeBackground
        {
            get { return ResourceCustom.time_bg; }
        }
        public Image PlayerVolumeBackground
        {
            get { return ResourceCustom.sound_controlbar_bg; }
        }

        /// <summary>
        /// For both the mute bar and the unmute bar, Hover and Down read the same hover resource.
        /// Only Normal has its own image.
        /// </summary>
        public Image PlayerVolumeMuteNormal
        {
            get { return ResourceCustom.soundmute_bar_normal; }
        }
        public Image PlayerVolumeMuteHover
        {
            get { return ResourceCustom.soundmute_bar_hover; }
        }
        public Image PlayerVolumeMuteDown
        {
            get { return ResourceCustom.soundmute_bar_hover; }
        }
        public Image PlayerVolumeUnmuteNormal
        {
            get { return ResourceCustom.soundunmute_bar_normal; }
        }
        public Image PlayerVolumeUnmuteHover
        {
            get { return ResourceCustom.soundunmute_bar_hover; }
        }
        public Image PlayerVolumeUnmuteDown
        {
            get { return ResourceCustom.soundunmute_bar_hover; }
        }

        public Image RecorderDiscCoverPlay
        {
            get { return ResourceCustom.recorder_disc_cover_play; }
        }

        /// <summary>
        /// ErrorWarning reads the shared error resource, the same image used by the download,
        /// iTunes, convert, process and identify error states.
        /// </summary>
        public Image ErrorWarning
        {
            get { return ResourceCustom.error; }
        }

        /// <summary>
        /// The iTunes status images are the same four resources as the Convert* status set:
        /// schaduler_hover for waiting, wait for processing, itunes_ok for finished and error for
        /// error.
        /// </summary>
        public Image iTunesLogo
        {
            get { return ResourceCustom.itunes_logo; }
        }
        public Image iTunesWaiting
        {
            get { return ResourceCustom.schaduler_hover; }
        }
        public Image iTunesProcessing
        {
            get { return ResourceCustom.wait; }
        }
        public Image iTunesFinished
        {
            get { return ResourceCustom.itunes_ok; }
        }
        public Image iTunesError
        {
            get { return ResourceCustom.error; }
        }

        /// <summary>
        /// The convert status images match the iTunes status images one for one, so replacing any
        /// of these four resources changes both status columns.
        /// </summary>
        public Image ConvertWaiting
        {
            get { return ResourceCustom.schaduler_hover; }
        }
        public Image ConvertConverting
        {
            get { return ResourceCustom.wait; }
        }
        public Image ConvertFinished
        {
            get { return ResourceCustom.itunes_ok; }
        }
        public Image ConvertError
        {
            get { return ResourceCustom.error; }
        }

        /// <summary>
        /// The processing marker reuses the shared wait image, while the exported marker has its
        /// own audio_exported resource.
        /// </summary>
        public Image AudioFileProcessing
        {
            get { return ResourceCustom.wait; }
        }
        public Image AudioExported
        {
            get { return ResourceCustom.audio_exported; }
        }

        /// <summary>
        /// CheckHook is a single image with no state variants.
        /// </summary>
        public Image CheckHook
        {
            get { return ResourceCustom.check_hook; }
        }

        /// <summary>
        /// The tool entries for converter, editor, to-iTunes and video-to-MP3 each come as normal
        /// and hover pairs, with no down state.
        /// </summary>
        public Image AudioConvertorNormal
        {
            get { return ResourceCustom.audio_covertor; }
        }
        public Image AudioConvertorHover
        {
            get { return ResourceCustom.audio_covertor_hover; }
        }
        public Image AudioEditorNormal
        {
            get { return ResourceCustom.audio_edit; }
        }
        public Image AudioEditorHover
        {
            get { return ResourceCustom.audio_edit_hover; }
        }
        public Image ToiTunesNormal
        {
            get { return ResourceCustom.to_itunes; }
        }
        public Image ToiTunesHover
        {
            get { return ResourceCustom.to_itunes_hover; }
        }
        public Image VideoToMP3Normal
        {
            get { return ResourceCustom.videotomusic; }
        }
        public Image VideoToMP3Hover
        {
            get { return ResourceCustom.videotomusic_hover; }
        }

        /// <summary>
        /// The task menu pair reads menu_task_*. The CircleTask* triple reads task*, a separate
        /// set.
        /// </summary>
        public Image TaskNormal
        {
            get { return ResourceCustom.menu_task_normal; }
        }
        public Image TaskHover
        {
            get { return ResourceCustom.menu_task_hover; }
        }

        public Image OptionNormal
        {
            get { return ResourceCustom.option; }
        }
        public Image OptionHover
        {
            get { return ResourceCustom.option_hover; }
        } 

        /// <summary>
        /// AboutLogo is a single image, separate from the AboutNormal and AboutHover menu pair.
        /// </summary>
        public Image AboutLogo
        {
            get { return ResourceCustom.about_logo; }
        }
        /// <summary>
        /// The support, update, register, guide and forum menu entries are all normal and hover
        /// pairs.
        /// </summary>
        public Image SupportNormal
        {
            get { return ResourceCustom.support; }
        }
        public Image SupportHover
        {
            get { return ResourceCustom.support_hover; }
        }
        public Image CheckUpdateNormal
        {
            get { return ResourceCustom.check_update; }
        }
        public Image CheckUpdateHover
        {
            get { return ResourceCustom.check_update_hover; }
        }
        public Image RegisterNormal
        {
            get { return ResourceCustom.register; }
        }
        public Image RegisterHover
        {
            get { return ResourceCustom.register_hover; }
        }
        public Image UserGuideNormal
        {
            get { return ResourceCustom.guide_normal; }
        }
        public Image UserGuideHover
        {
            get { return ResourceCustom.guide_hover; }
        }
        public Image ForumNormal
        {
            get { return ResourceCustom.forum_normal; }
        }
        public Image ForumHover
        {
            get { return ResourceCustom.forum_hover; }
        }

        /// <summary>
        /// The view-logs and about entries follow the same normal and hover pair pattern.
        /// </summary>
        public Image ViewLogsNormal
        {
            get { return ResourceCustom.view_logs; }
        }
        public Image ViewLogsHover
        {
            get { return ResourceCustom.view_logs_hover; }
        }
        public Image AboutNormal
        {
            get { return ResourceCustom.about; }
        }
        public Image AboutHover
        {
            get { return ResourceCustom.about_hover; }
        }

        /// <summary>
        /// The clear, move-up and move-down controls for the convert list are normal and hover
        /// pairs.
        /// </summary>
        public Image ClearConvertNormal
        {
            get { return ResourceCustom.clear_convert; }
        }
        public Image ClearConvertHover
        {
            get { return ResourceCustom.clear_convert_hover; }
        }
        public Image MoveUpConvertNormal
        {
            get { return ResourceCustom.moveup_convert; }
        }
        public Image MoveUpConvertHover
        {
            get { return ResourceCustom.moveup_convert_hover; }
        }
        public Image MoveDownConvertNormal
        {
            get { return ResourceCustom.movedown_convert; }
        }
        public Image MoveDownConvertHover
        {
            get { return ResourceCustom.movedown_convert_hover; }
        }

        /// <summary>
        /// The select-folder button is a full normal, hover and down triple. The down member is
        /// named SetlectFolderBtnDown.
        /// </summary>
        public Image SelectFolderBtnNormal
        {
            get { return ResourceCustom.select_btn; }
        }
        public Image SelectFolderBtnHover
        {
            get { return ResourceCustom.select_btn_hover; }
        }
        public Image SetlectFolderBtnDown
        {
            get { return ResourceCustom.select_btn_down; }
        }

        /// <summary>
        /// The open-folder button triple reads openfolder_btn*. It is separate from the openfold
        /// images behind the open-folder circle button.
        /// </summary>
        public Image OpenFolderBtnNormal
        {
            get { return ResourceCustom.openfolder_btn; }
        }
        public Image OpenFolderBtnHover
        {
            get { return ResourceCustom.openfolder_btn_hover; }
        }
        public Image OpenFolderBtnDown
        {
            get { return ResourceCustom.openfolder_btn_down; }
        }

        /// <summary>
        /// The add, remove, start and close iTunes controls are normal and hover pairs read from
        /// the *_ituns resources.
        /// </summary>
        public Image AddItunesNormal
        {
            get { return ResourceCustom.add_ituns_normal; }
        }
        public Image AddItunesHover
        {
            get { return ResourceCustom.add_ituns_hover; }
        }

        public Image RemoveiTunesNormal
        {
            get { return ResourceCustom.remove_ituns; }
        }
        public Image RemoveiTunesHover
        {
            get { return ResourceCustom.remove_ituns_hover; }
        }

        public Image StartiItunesNormal
        {
            get { return ResourceCustom.start_ituns_normal; }
        }
        public Image StartiItunesHover
        {
            get { return ResourceCustom.start_ituns_hover; }
        }
        public Image CloseiTunesNormal
        {
            get { return ResourceCustom.close_ituns; }
        }
        public Image CloseiTunesHover
        {
            get { return ResourceCustom.close_ituns_hover; }
        }

        /// <summary>
        /// ProcessDone reads done, not the itunes_ok image used by the iTunes, convert and identify
        /// finished states. Waiting and error reuse the shared wait and error images.
        /// </summary>
        public Image ProcessDone
        {
            get { return ResourceCustom.done; }
        }
        public Image ProcessWaiting
        {
            get { return ResourceCustom.wait; }
        }
        public Image ProcessError
        {
            get { return ResourceCustom.error; }
        }

        /// <summary>
        /// The four message box pictures each read their own msgbox_* resource.
        /// </summary>
        public Image MessageBoxError
        {
            get { return ResourceCustom.msgbox_error; }
        }
        public Image MessageBoxQuestion
        {
            get { return ResourceCustom.msgbox_question; }
        }
        public Image MessageBoxWarn
        {
            get { return ResourceCustom.msgbox_warn; }
        }
        public Image MessageBoxInfo
        {
            get { return ResourceCustom.msgbox_info; }
        }

        /// <summary>
        /// Invalid and Tick are single status images with no variants.
        /// </summary>
        public Image Invalid
        {
            get { return ResourceCustom.invalid; }
        }
        public Image Tick
        {
            get { return ResourceCustom.tick; }
        }

        /// <summary>
        /// The trial reminder, register icon and register award read
        /// Zenvitor.AudioRecorder.Properties.Resources rather than ResourceCustom. Replacing the
        /// custom resource set does not change these three.
        /// </summary>
        public Image TrialReminderIcon
        {
            get { return Zenvitor.AudioRecorder.Properties.Resources.alert; }
        }
        public Image RegisterIcon
        {
            get { return Zenvitor.AudioRecorder.Properties.Resources._lock; }
        }
        public Image RegisterAward
        {
            get { return Zenvitor.AudioRecorder.Properties.Resources.award; }
        }
        #endregion

        #region AudioEditor
        /// <summary>
        /// The audio editor pictures that start here read ResourceEditor. The exceptions are
        /// EditorPlayTime, which reads ResourceCustom, and the ContentMenuSelectAll pair in the
        /// content panel region, which reads ResourceEditor from outside this region.
        /// </summary>
        public Image EditorLoadFile
        {
            get { return ResourceEditor.load_file_editor; }
        }
        public Image EditorFile
        {
            get { return ResourceEditor.file_editor; }
        }
        public Image EditorEdit
        {
            get { return ResourceEditor.edit_editor; }
        }
        public Image EditorTool
        {
            get { return ResourceEditor.tool_editor; }
        }
        public Image EditorZoom
        {
            get { return ResourceEditor.zoom_editor; }
        }
        public Image EditorHelp
        {
            get { return ResourceEditor.help_editor; }
        }

        /// <summary>
        /// The zoom-in and zoom-out buttons are normal, hover and down triples.
        /// </summary>
        public Image EditorZoomInNormal
        {
            get { return ResourceEditor.zoomin_normal; }
        }
        public Image EditorZoomInHover
        {
            get { return ResourceEditor.zoomin_hover; }
        }
        public Image EditorZoomInDown
        {
            get { return ResourceEditor.zoomin_down; }
        }
        public Image EditorZoomOutNormal
        {
            get { return ResourceEditor.zoomout_normal; }
        }
        public Image EditorZoomOutHover
        {
            get { return ResourceEditor.zoomout_hover; }
        }
        public Image EditorZoomOutDown
        {
            get { return ResourceEditor.zoomout_down; }
        }

        /// <summary>
        /// EditorPlayTime reads ResourceCustom.schaduler, the same resource as SchedulerNormal, so
        /// the editor's time image follows the scheduler button image.
        /// </summary>
        public Image EditorPlayTime
        {
            get { return ResourceCustom.schaduler; }
        }

        /// <summary>
        /// Playing all and playing the selection each have four states, with Disabled added to the
        /// triple.
        /// </summary>
        public Image EditorPlayAllNormal
        {
            get { return ResourceEditor.play_editor_normal; }
        }
        public Image EditorPlayAllHover
        {
            get { return ResourceEditor.play_editor_hover; }
        }
        public Image EditorPlayAllDown
        {
            get { return ResourceEditor.play_editor_down; }
        }
        public Image EditorPlayAllDisabled
        {
            get { return ResourceEditor.play_editor_disable; }
        }

        public Image EditorPlaySelNormal
        {
            get { return ResourceEditor.playselect_editor_normal; }
        }
        public Image EditorPlaySelHover
        {
            get { return ResourceEditor.playselect_editor_hover; }
        }
        public Image EditorPlaySelDown
        {
            get { return ResourceEditor.playselect_editor_down; }
        }
        public Image EditorPlaySelDisabled
        {
            get { return ResourceEditor.playselect_editor_disable; }
        }

        /// <summary>
        /// The editor pause set has no disabled state, unlike play and stop, so a caller that
        /// disables pause has no picture here for that state.
        /// </summary>
        public Image EditorPauseNormal
        {
            get { return ResourceEditor.pause_editor_normal; }
        }
        public Image EditorPauseHover
        {
            get { return ResourceEditor.pause_editor_hover; }
        }
        public Image EditorPauseDown
        {
            get { return ResourceEditor.pause_editor_down; }
        }

        public Image EditorStopNormal
        {
            get { return ResourceEditor.stop_editor_normal; }
        }
        public Image EditorStopHover
        {
            get { return ResourceEditor.stop_editor_hover; }
        }
        public Image EditorStopDown
        {
            get { return ResourceEditor.stop_editor_down; }
        }
        public Image EditorStopDisabled
        {
            get { return ResourceEditor.stop_editor_disable; }
        }

        /// <summary>
        /// Export has normal, hover and disabled images but no down image.
        /// </summary>
        public Image EditorExportNormal
        {
            get { return ResourceEditor.export_editor_normal; }
        }
        public Image EditorExportHover
        {
            get { return ResourceEditor.export_editor_hover; }
        }
        public Image EditorExportDisabled
        {
            get { return ResourceEditor.export_editor_disable; }
        }

        /// <summary>
        /// The editor cancel control is a normal and hover pair.
        /// </summary>
        public Image EditorCancelNormal
        {
            get { return ResourceEditor.concel_editor_normal; }
        }
        public Image EditorCancelHover
        {
            get { return ResourceEditor.concel_editor_hover; }
        }

         /// <summary>
         /// EditorLoadFileNormal and EditorLoadFileHover read load_file_normal and load_file_hover.
         /// The EditorLoadFile heading image above reads load_file_editor, a separate resource.
         /// </summary>
         public Image EditorLoadFileNormal
        {
            get { return ResourceEditor.load_file_normal; }
        }
        public Image EditorLoadFileHover
        {
            get { return ResourceEditor.load_file_hover; }
        }

        public Image EditorSaveAsNormal
        {
            get { return ResourceEditor.saveas_normal; }
        }
        public Image EditorSaveAsHover
        {
            get { return ResourceEditor.saveas_hover; }
        }

        /// <summary>
        /// These read ResourceEditor.close_normal and ResourceEditor.close_hover, not the
        /// ResourceCustom close images used by the window header.
        /// </summary>
        public Image EditorCloseNormal
        {
            get { return ResourceEditor.close_normal; }
        }
        public Image EditorCloseHover
        {
            get { return ResourceEditor.close_hover; }
        }

        /// <summary>
        /// The editor's cut, copy and three paste variants are normal and hover pairs, each read
        /// from its own ResourceEditor member.
        /// </summary>
        public Image EditorCutNormal
        {
            get { return ResourceEditor.cut_normal; }
        }
        public Image EditorCutHover
        {
            get { return ResourceEditor.cut_hover; }
        }

        public Image EditorCopyNormal
        {
            get { return ResourceEditor.copy_normal; }
        }
        public Image EditorCopyHover
        {
            get { return ResourceEditor.copy_hover; }
        }

        public Image EditorPasteAppendNormal
        {
            get { return ResourceEditor.pasteappend_normal; }
        }
        public Image EditorPasteAppendHover
        {
            get { return ResourceEditor.pasteappend_hover; }
        }

        public Image EditorPasteInsertNormal
        {
            get { return ResourceEditor.pasteinsert_normal; }
        }
        public Image EditorPasteInsertHover
        {
            get { return ResourceEditor.pasteinsert_hover; }
        }

        public Image EditorPasteMixNormal
        {
            get { return ResourceEditor.pastemix_normal; }
        }
        public Image EditorPasteMixHover
        {
            get { return ResourceEditor.pastemix_hover; }
        }

        /// <summary>
        /// The selection commands for delete, reduce to selection, select all and invert are normal
        /// and hover pairs.
        /// </summary>
        public Image EditorDeleteSelNormal
        {
            get { return ResourceEditor.deleteselection_normal; }
        }
        public Image EditorDeleteSelHover
        {
            get { return ResourceEditor.deleteselection_hover; }
        }

        public Image EditorReduceToSelNormal
        {
            get { return ResourceEditor.reducetoselection_normal; }
        }
        public Image EditorReduceToSelHover
        {
            get { return ResourceEditor.reducetoselection_hover; }
        }

        /// <summary>
        /// The select-all images are also returned by ContentMenuSelectAllNormal and
        /// ContentMenuSelectAllHover, so both menus change together.
        /// </summary>
        public Image EditorSelectAllNormal
        {
            get { return ResourceEditor.selectall_normal; }
        }
        public Image EditorSelectAllHover
        {
            get { return ResourceEditor.selectall_hover; }
        }

        public Image EditorInvertSelNormal
        {
            get { return ResourceEditor.invertselection_normal; }
        }
        public Image EditorInvertSelHover
        {
            get { return ResourceEditor.invertselection_hover; }
        }

        public Image EditorInsertSilenceNormal
        {
            get { return ResourceEditor.load_file_normal; }
        }
        public Image EditorInsertSilenceSelHover
        {
            get { return ResourceEditor.load_file_hover; }
        }

        /// <summary>
        /// The append, insert, mix and overwrite sound-file commands are normal and hover pairs.
        /// </summary>
        public Image EditorAppendSoundNormal
        {
            get { return ResourceEditor.appendsoundfile_normal; }
        }
        public Image EditorAppendSoundHover
        {
            get { return ResourceEditor.appendsoundfile_hover; }
        }

        public Image EditorInsertSoundNormal
        {
            get { return ResourceEditor.insertsoundfile_normal; }
        }
        public Image EditorInsertSoundHover
        {
            get { return ResourceEditor.insertsoundfile_hover; }
        }

        public Image EditorMixSoundNormal
        {
            get { return ResourceEditor.mixsoundfile_normal; }
        }
        public Image EditorMixSoundHover
        {
            get { return ResourceEditor.mixsoundfile_hover; }
        }

        public Image EditorOverwriteSoundNormal
        {
            get { return ResourceEditor.overwritewithsoundfile_normal; }
        }
        public Image EditorOverwriteSoundHover
        {
            get { return ResourceEditor.overwritewithsoundfile_hover; }
        }

        /// <summary>
        /// The zoom-to-selection and zoom-to-full-wave commands are normal and hover pairs from
        /// ResourceEditor.
        /// </summary>
        public Image EditorZoomToSelectionNormal
        {
            get { return ResourceEditor.zooltoselection_normal; }
        }
        public Image EditorZoomToSelectionHover
        {
            get { return ResourceEditor.zooltoselection_hover; }
        }

        public Image EditorZoomToFullWaveNormal
        {
            get { return ResourceEditor.zoomtofullwave_normal; }
        }
        public Image EditorZoomToFullWaveHover
        {
            get { return ResourceEditor.zoomtofullwave_hover; }
        }

        /// <summary>
        /// How-to-use is the last ResourceEditor pair in the editor region.
        /// </summary>
        public Image EditorHowToUseNormal
        {
            get { return ResourceEditor.howtouse_normal; }
        }
        public Image EditorHowToUseHover
        {
            get { return ResourceEditor.howtouse_hover; }
        }

        #endregion

        #region content panel
        /// <summary>
        /// Logo18 reads logo18. It is separate from the logo24 image returned by HeaderIcon.
        /// </summary>
        public Image Logo18
        {
            get { return ResourceCustom.logo18; }
        }

        /// <summary>
        /// The content panel's right-click menu images come as normal and hover pairs from the
        /// right_* resources in ResourceCustom.
        /// </summary>
        public Image ContentMenuAddToiTunesNormal
        {
            get { return ResourceCustom.right_addtoituns_normal; }
        }
        public Image ContentMenuAddToiTunesHover
        {
            get { return ResourceCustom.right_addtoituns_hover; }
        }

        public Image ContentMenuConvertNormal
        {
            get { return ResourceCustom.right_convert_normal; }
        }
        public Image ContentMenuConvertHover
        {
            get { return ResourceCustom.right_convert_hover; }
        }

        public Image ContentMenuDeleteNormal
        {
            get { return ResourceCustom.right_delete_normal; }
        }
        public Image ContentMenuDeleteHover
        {
            get { return ResourceCustom.right_delete_hover; }
        }

        public Image ContentMenuEditNormal
        {
            get { return ResourceCustom.right_edit_normal; }
        }
        public Image ContentMenuEditHover
        {
            get { return ResourceCustom.right_edit_hover; }
        }

        public Image ContentMenuEditNameNormal
        {
            get { return ResourceCustom.right_editname_normal; }
        }
        public Image ContentMenuEditNameHover
        {
            get { return ResourceCustom.right_editname_hover; }
        }

        public Image ContentMenuIdentifyNormal
        {
            get { return ResourceCustom.right_identify_normal; }
        }
        public Image ContentMenuIdentifyHover
        {
            get { return ResourceCustom.right_identify_hover; }
        }

        public Image ContentMenuOpenFolderNormal
        {
            get { return ResourceCustom.right_openfolder_normal; }
        }
        public Image ContentMenuOpenFolderHover
        {
            get { return ResourceCustom.right_openfolder_hover; }
        }

        public Image ContentMenuPlayNormal
        {
            get { return ResourceCustom.right_play_normal; }
        }
        public Image ContentMenuPlayHover
        {
            get { return ResourceCustom.right_play_hover; }
        }

        public Image ContentMenuRemoveNormal
        {
            get { return ResourceCustom.right_remove_normal; }
        }
        public Image ContentMenuRemoveHover
        {
            get { return ResourceCustom.right_remove_hover; }
        }

        /// <summary>
        /// These two read ResourceEditor, unlike the rest of the content menu, and return the same
        /// images as EditorSelectAllNormal and EditorSelectAllHover.
        /// </summary>
        public Image ContentMenuSelectAllNormal
        {
            get { return ResourceEditor.selectall_normal; }
        }
        public Image ContentMenuSelectAllHover
        {
            get { return ResourceEditor.selectall_hover; }
        }

        /// <summary>
        /// Add-to-playlist and add-local-music read the same right_addlocalmusic pair, so the two
        /// menu entries show identical images.
        /// </summary>
        public Image ContentMenuAddToPlaylistNormal
        {
            get { return ResourceCustom.right_addlocalmusic; }
        }
        public Image ContentMenuAddToPlaylistHover
        {
            get { return ResourceCustom.right_addlocalmusic_hover; }
        }

        public Image ContentMenuAddLocalMusicNormal
        {
            get { return ResourceCustom.right_addlocalmusic; }
        }
        public Image ContentMenuAddLocalMusicHover
        {
            get { return ResourceCustom.right_addlocalmusic_hover; }
        }

        /// <summary>
        /// The add-to-download, add-to-favourite, start, stop and record entries are each a normal
        /// and hover pair from their own right_* resources.
        /// </summary>
        public Image ContentMenuAddToDownloadNormal
        {
            get { return ResourceCustom.right_addtodownload; }
        }
        public Image ContentMenuAddToDownloadHover
        {
            get { return ResourceCustom.right_addtodownload_hover; }
        }

        public Image ContentMenuAddToFavoriteNormal
        {
            get { return ResourceCustom.right_addtofavorit; }
        }
        public Image ContentMenuAddToFavoriteHover
        {
            get { return ResourceCustom.right_addtofavorit_hover; }
        }

        public Image ContentMenuStartNormal
        {
            get { return ResourceCustom.right_start; }
        }
        public Image ContentMenuStartHover
        {
            get { return ResourceCustom.right_start_hover; }
        }

        public Image ContentMenuStopNormal
        {
            get { return ResourceCustom.right_stop; }
        }
        public Image ContentMenuStopHover
        {
            get { return ResourceCustom.right_stop_hover; }
        }

        public Image ContentMenuRecordNormal
        {
            get { return ResourceCustom.right_recorder; }
        }
        public Image ContentMenuRecordHover
        {
            get { return ResourceCustom.right_recorder_hover; }
        }

        /// <summary>
        /// The play and stop index controls are normal, hover and down triples.
        /// </summary>
        public Image PlayMusicIndexNormal
        {
            get { return ResourceCustom.play_music_index_normal; }
        }
        public Image PlayMusicIndexHover
        {
            get { return ResourceCustom.play_music_index_hover; }
        }
        public Image PlayMusicIndexDown
        {
            get { return ResourceCustom.play_music_index_down; }
        }

        public Image StopMusicIndexNormal
        {
            get { return ResourceCustom.stop_music_index_normal; }
        }
        public Image StopMusicIndexHover
        {
            get { return ResourceCustom.stop_music_index_hover; }
        }
        public Image StopMusicIndexDown
        {
            get { return ResourceCustom.stop_music_index_down; }
        }

        /// <summary>
        /// The stop and delete task item images are single pictures with no state variants.
        /// </summary>
        public Image TaskItemStop
        {
            get { return ResourceCustom.task_item_stop; }
        }

        public Image TaskItemDelete
        {
            get { return ResourceCustom.task_item_delete; }
        }
        #endregion

        #region video
        /// <summary>
        /// VideoConvertMusic is a single image with no variants.
        /// </summary>
        public Image VideoConvertMusic
        {
            get { return ResourceCustom.video_convert_music;}
        }
        #endregion

        #region identify
        /// <summary>
        /// The identify status images reuse shared pictures: itunes_ok for success, error for
        /// failure and wait for waiting. Only the identifying state reads a resource of its own,
        /// download_origi.
        /// </summary>
        public Image IdentifyIdenfying
        {
            get { return ResourceCustom.download_origi; }
        }
        public Image IdentifySucceed
        {
            get { return ResourceCustom.itunes_ok; }
        }
        public Image IdentifyFailed
        {
            get { return ResourceCustom.error; }
        }
        public Image IdentifyWaiting
        {
            get { return ResourceCustom.wait; }
        }
        #endregion

        #region ID3TAG
        /// <summary>
        /// The ID3 editor and ID3 identify menu entries are normal and hover pairs.
        /// </summary>
        public Image MenuID3EditorNormal
        {
            get { return ResourceCustom.id3edit; }
        }
        public Image MenuID3EditorHover
        {
            get { return ResourceCustom.id3edit_hover; }
        }

        public Image MenuID3IdentifyNormal
        {
            get { return ResourceCustom.id3; }
        }
        public Image MenuID3IdentifyHover
        {
            get { return ResourceCustom.id3_hover; }
        }

        /// <summary>
        /// The add and clear buttons for the ID3 picture are full normal, hover and down triples.
        /// </summary>
        public Image ID3ImageAddNormal
        {
            get { return ResourceCustom.id3_add; }
        }
        public Image ID3ImageAddHover
        {
            get { return ResourceCustom.id3_add_hover; }
        }
        public Image ID3ImageAddDown
        {
            get { return ResourceCustom.id3_add_down; }
        }

        public Image ID3ImageClearNormal
        {
            get { return ResourceCustom.id3_clear; }
        }
        public Image ID3ImageClearHover
        {
            get { return ResourceCustom.id3_clear_hover; }
        }
        public Image ID3ImageClearDown
        {
            get { return ResourceCustom.id3_clear_down; }
        }
        #endregion

        #region CD BURNER
        /// <summary>
        /// The CD burner menu entry is a normal and hover pair.
        /// </summary>
        public Image MenuCDBurnerNormal
        {
            get { return ResourceCustom.burncd; }
        }
        public Image MenuCDBurnerHover
        {
            get { return ResourceCustom.burncd_hover; }
        }
        #endregion

        #region CD RIPPER
        /// <summary>
        /// The CD ripper menu entry reads the cd_crawl pair.
        /// </summary>
        public Image MenuCDRipperNormal
        {
            get { return ResourceCustom.cd_crawl; }
        }
        public Image MenuCDRipperHover
        {
            get { return ResourceCustom.cd_crawl_hover; }
        }

        /// <summary>
        /// The open-door, close-door and get-info buttons are triples read from the cd_eject,
        /// cd_income and cd_info resources.
        /// </summary>
        public Image ButtonCDOpenDoorNormal
        {
            get { return ResourceCustom.cd_eject; }
        }
        public Image ButtonCDOpenDoorHover
        {
            get { return ResourceCustom.cd_eject_hover; }
        }
        public Image ButtonCDOpenDoorDown
        {
            get { return ResourceCustom.cd_eject_down; }
        }

        public Image ButtonCDCloseDoorNormal
        {
            get { return ResourceCustom.cd_income; }
        }
        public Image ButtonCDCloseDoorHover
        {
            get { return ResourceCustom.cd_income_hover; }
        }
        public Image ButtonCDCloseDoorDown
        {
            get { return ResourceCustom.cd_income_down; }
        }

        public Image ButtonCDGetInfoNormal
        {
            get { return ResourceCustom.cd_info; }
        }
        public Image ButtonCDGetInfoHover
        {
            get { return ResourceCustom.cd_info_hover; }
        }
        public Image ButtonCDGetInfoDown
        {
            get { return ResourceCustom.cd_info_down; }
        }
        #endregion

        #region search music
        /// <summary>
        /// The search menu entry reads the track_search pair, which is separate from the
        /// left-navigation search images and the search-music set.
        /// </summary>
        public Image MenuSearchNormal
        {
            get { return ResourceCustom.track_search; }
        }
        public Image MenuSearchHover
        {
            get { return ResourceCustom.track_search_hover; }
        }

        #endregion

        /// <summary>
        /// The five play-mode buttons start here: one track, loop track, sequential, loop list and
        /// random. Each is an independent triple, and no property reports which mode is active, so
        /// the caller picks the triple.
        /// </summary>
        public Image OneTrackPlayNormal
        {
            get { return ResourceCustom.one_play; }
        }
        public Image OneTrackPlayHover
        {
            get { return ResourceCustom.one_play_hover; }
        }
        public Image OneTrackPlayDown
        {
            get { return ResourceCustom.one_play_down; }
        }

        public Image LoopTrackPlayNormal
        {
            get { return ResourceCustom.loop_one; }
        }
        public Image LoopTrackPlayHover
        {
            get { return ResourceCustom.loop_one_hover; }
        }
        public Image LoopTrackPlayDown
        {
            get { return ResourceCustom.loop_one_down; }
        }

        public Image SequentialPlayNormal
        {
            get { return ResourceCustom.order_play; }
        }
        public Image SequentialPlayHover
        {
            get { return ResourceCustom.order_play_hover; }
        }
        public Image SequentialPlayDown
        {
            get { return ResourceCustom.order_play_down; }
        }

        public Image LoopListPlayNormal
        {
            get { return ResourceCustom.loop_list; }
        }
        public Image LoopListPlayHover
        {
            get { return ResourceCustom.loop_list_hover; }
        }
        public Image LoopListPlayDown
        {
            get { return ResourceCustom.loop_list_down; }
        }

        public Image RandomPlayNormal
        {
            get { return ResourceCustom.random_play; }
        }
        public Image RandomPlayHover
        {
            get { return ResourceCustom.random_play_hover; }
        }
        public Image RandomPlayDown
        {
            get { return ResourceCustom.random_play_down; }
        }

        /// <summary>
        /// The audio-input and record-format buttons are normal, hover and down triples. Their
        /// normal images read the members named audio_input_nromal and audio_format_nromal.
        /// </summary>
        public Image AudioInputNormal
        {
            get { return ResourceCustom.audio_input_nromal; }
        }
        public Image AudioInputHover
        {
            get { return ResourceCustom.audio_input_hover; }
        }
        public Image AudioInputDown
        {
            get { return ResourceCustom.audio_input_down; }
        }

        public Image RecFormatNormal
        {
            get { return ResourceCustom.audio_format_nromal; }
        }
        public Image RecFormatHover
        {
            get { return ResourceCustom.audio_format_hover; }
        }
        public Image RecFormatDown
        {
            get { return ResourceCustom.audio_format_down; }
        }

        /// <summary>
        /// The purchase button triple reads top_menu_cart*.
        /// </summary>
        public Image PurchaseNormal
        {
            get { return ResourceCustom.top_menu_cart_normal; }
        }
        public Image PurchaseHover
        {
            get { return ResourceCustom.top_menu_cart_hover; }
        }
        public Image PurchaseDown
        {
            get { return ResourceCustom.top_menu_cart_down; }
        }

        /// <summary>
        /// NewerTip reads the tips2 resource and has no state variants.
        /// </summary>
        public Image NewerTip
        {
            get { return ResourceCustom.tips2; }
        }
        /// <summary>
        /// The last four members return System.Drawing.Icon, not Image. Icon does not derive from
        /// Image, so these cannot be used where an Image is expected without a conversion.
        /// </summary>
        public Icon AppIcon
        {
            get { return ResourceCustom.audio_recorder; }
        }
        /// <summary>
        /// The recording, paused and feedback icons are separate resources from AppIcon, so a
        /// caller switches icons by reading a different property.
        /// </summary>
        public Icon RecordingIcon
        {
            get { return ResourceCustom.logo_fresh; }
        }
        public Icon PausedIcon
        {
            get { return ResourceCustom.logo_stop; }
        }
        public Icon FeedbackIcon
        {
            get { return ResourceCustom.feedback; }
        }
    }
}
