/*
 * Supplies one fixed visual theme for the recorder's interface through the IResTable contract.
 * Colors are opaque RGB constants for windows, navigation, lists, buttons, text boxes, links,
 * progress and capacity displays, with two exceptions: one fully transparent and one partly
 * transparent color. Images are bitmaps for each button state (Normal, Hover, Down, On, Disabled,
 * Alert, depending on the control), plus a few application icons. Every member is a get-only
 * property that returns either a constant Color or a member of ResourceCustom, ResourceEditor or
 * Properties.Resources, so the class keeps no state and its members may be read in any order. Many
 * properties return the same color value or the same resource member, so editing one resource
 * changes several controls at once.
 */
using Zenvitor.AudioRecorder.Resource;
using System;
using System.Drawing;
namespace Zenvitor.AudioRecorder
{
	/// <summary>
	/// Implements IResTable with get-only properties only and declares no fields or constructor, so
	/// two instances give the same answers and reading a property has no effect here beyond
	/// whatever the resource classes do when their members are read.
	/// </summary>
	internal class LargeCustomResTable : IResTable
	{
        #region Theme
        /// <summary>
        /// Color.FromArgb(r, g, b) sets alpha to 255, so every color in this Theme region is fully
        /// opaque except NavigationItemNormalBackColor. The light gray 238,238,238 is returned here
        /// and also by NavigationBackColor, MainListHeaderBottomBorderColor, ContentSeperatorColor
        /// and RoundTextBoxNormalBorderColor3.
        /// </summary>
        public Color MainWinHeaderBackColor
        {
            get
            {
                return Color.FromArgb(238, 238, 238);
            }
        }
        /// <summary>
        /// The light blue 180,223,236 appears nowhere else in the class, so changing it affects
        /// only the line under the main window header.
        /// </summary>
        public Color MainWinHeaderBottomColor
        {
            get
            {
                return Color.FromArgb(180, 223, 236);
            }
        }
        /// <summary>
        /// The dark gray 102,102,102 is shared with MainListHeaderForeColor. It is 21 steps per
        /// channel darker than the 123,123,123 used for ordinary text, so header text stands out
        /// from body text.
        /// </summary>
        public Color MainWinHeaderForeColor
        {
            get
            {
                return Color.FromArgb(102, 102, 102);
            }
        }
        /// <summary>
        /// Same value as MainWinHeaderBackColor, so the header and the navigation strip cannot be
        /// told apart by color alone.
        /// </summary>
        public Color NavigationBackColor
        {
            get
            {
                return Color.FromArgb(238, 238, 238);
            }
        }
        /// <summary>
        /// Color.Transparent is ARGB(0, 255, 255, 255). With alpha 0, an idle navigation item adds
        /// no color of its own, and only the hover state below gives it a background.
        /// </summary>
        public Color NavigationItemNormalBackColor
        {
            get
            {
                return Color.Transparent;
            }
        }
        /// <summary>
        /// 123,123,123 is the shared body-text gray. NavigationItemNormalForeColor, both list row
        /// fore colors, ContentForeColor and LinkNormalColor all return it.
        /// </summary>
        public Color NavigationItemNormalForeColor
        {
            get
            {
                return Color.FromArgb(123, 123, 123);
            }
        }
        /// <summary>
        /// 114,190,212 is the accent blue. Navigation hover, list hover and selected text, the
        /// content header panel, content highlight, the normal round button, link hover and the
        /// playlist header all return it.
        /// </summary>
        public Color NavigationItemHoverBackColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }
        /// <summary>
        /// White text on the accent-blue hover background. PlayListHeaderForeColor repeats this
        /// pairing over the same accent background.
        /// </summary>
        public Color NavigationItemHoverForeColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// The list background, the list header background and the odd-row background are all
        /// white. Odd rows and the header therefore blend into the list, and only even rows and the
        /// header border break the surface up.
        /// </summary>
        public Color MainListBackColor
        {
            get
            {
                return Color.White;
            }
        }
        public Color MainListHeaderBackColor
        {
            get
            {
                return Color.White;
            }
        }
        /// <summary>
        /// Since header and rows are both white, this 238 gray border is the only color boundary
        /// between the list header and its first row.
        /// </summary>
        public Color MainListHeaderBottomBorderColor
        {
            get
            {
                return Color.FromArgb(238, 238, 238);
            }
        }
        /// <summary>
        /// Matches MainWinHeaderForeColor, so list column captions use the same darker gray as the
        /// window title.
        /// </summary>
        public Color MainListHeaderForeColor
        {
            get
            {
                return Color.FromArgb(102, 102, 102);
            }
        }
        /// <summary>
        /// Even rows use 248,248,248 against white odd rows, a difference of 7 per channel. The two
        /// row fore colors are identical (123 gray), so the striping comes from the background
        /// alone.
        /// </summary>
        public Color MainListEvenRowBackColor
        {
            get
            {
                return Color.FromArgb(248, 248, 248);
            }
        }
        public Color MainListEvenRowForeColor
        {
            get
            {
                return Color.FromArgb(123, 123, 123);
            }
        }
        /// <summary>
        /// Same white as MainListBackColor, so an odd row shows no change from the list behind it.
        /// </summary>
        public Color MainListOddRowBackColor
        {
            get
            {
                return Color.White;
            }
        }
        public Color MainListOddRowForeColor
        {
            get
            {
                return Color.FromArgb(123, 123, 123);
            }
        }
        /// <summary>
        /// Hover background 245,249,250 is very pale. The selected background 216,242,250 is
        /// deeper, and both states return the same accent fore color, so hover and selection differ
        /// only by background.
        /// </summary>
        public Color MainListNormalHoverBackColor
        {
            get
            {
                return Color.FromArgb(245, 249, 250);
            }
        }
        public Color MainListNormalHoverForeColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }
        /// <summary>
        /// The selected row keeps the accent blue text shared with hover. Its background
        /// 216,242,250 is 29, 7 and 0 lower than the hover background on R, G and B.
        /// </summary>
        public Color MainListNormalSelectedBackColor
        {
            get
            {
                return Color.FromArgb(216, 242, 250);
            }
        }
        public Color MainListNormalSelectedForeColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }
        /// <summary>
        /// The editing cell and the editing-selected pair return the same background 178,217,236
        /// and the same text 32,122,204. While editing, a selected row and the edited cell look
        /// identical.
        /// </summary>
        public Color MainListEditingCellBackColor
        {
            get
            {
                return Color.FromArgb(178, 217, 236);
            }
        }
        public Color MainListEditingCellForeColor
        {
            get
            {
                return Color.FromArgb(32, 122, 204);
            }
        }
        /// <summary>
        /// Repeats the MainListEditingCellBackColor value exactly. Changing one without the other
        /// makes the two editing states diverge.
        /// </summary>
        public Color MainListEditingSelectedBackColor
        {
            get
            {
                return Color.FromArgb(178, 217, 236);
            }
        }
        public Color MainListEditingSelectedForeColor
        {
            get
            {
                return Color.FromArgb(32, 122, 204);
            }
        }

        /// <summary>
        /// The content header panel uses the accent blue, the same color as
        /// NavigationItemHoverBackColor and RoundButtonNormalBackColor.
        /// </summary>
        public Color ContentHeaderPanelBackColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }

        /// <summary>
        /// Ordinary content text uses the shared 123 gray, the same as list rows and unhovered
        /// links.
        /// </summary>
        public Color ContentForeColor
        {
            get
            {
                return Color.FromArgb(123, 123, 123);
            }
        }
        /// <summary>
        /// Highlighted content uses the accent blue, so highlights match hover text in the list and
        /// hovered links.
        /// </summary>
        public Color ContentHighlightColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }
        /// <summary>
        /// Two separator shades, 238 for normal and 226 for dark, 12 steps apart per channel. The
        /// normal one is the same gray as the window header background.
        /// </summary>
        public Color ContentSeperatorColor
        {
            get
            {
                return Color.FromArgb(238, 238, 238);
            }
        }
        /// <summary>
        /// At 226,226,226 this is the darker of the two separator grays and is not returned by any
        /// other property.
        /// </summary>
        public Color ContentSeperatorDarkColor
        {
            get
            {
                return Color.FromArgb(226, 226, 226);
            }
        }

        /// <summary>
        /// Round button backgrounds darken in steps. Normal is 114,190,212. Hover is 87,166,189,
        /// lower by 27, 24 and 23. Checked is 61,142,166, lower again by 26, 24 and 23, so checked
        /// is the darkest state.
        /// </summary>
        public Color RoundButtonNormalBackColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }
        /// <summary>
        /// 61,142,166 is also returned by RoundTextBoxHoverBorderColor and
        /// RoundSearchHoverBackColor, so a checked button, a hovered text box border and a hovered
        /// search box share one color.
        /// </summary>
        public Color RoundButtonCheckedBackColor
        {
            get
            {
                return Color.FromArgb(61, 142, 166);
            }
        }
        /// <summary>
        /// The middle step between the normal and checked button shades. No other property returns
        /// it.
        /// </summary>
        public Color RoundButtonHoverBackColor
        {
            get
            {
                return Color.FromArgb(87, 166, 189);
            }
        }
        /// <summary>
        /// White text is used for all three round-button backgrounds. The fore color does not
        /// change with state.
        /// </summary>
        public Color RoundButtonForeColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// Three normal border grays, 189, 222 and 238, lighten by 33 and then 16 per channel.
        /// Hover replaces all three with the single color 61,142,166.
        /// </summary>
        public Color RoundTextBoxNormalBorderColor1
        {
            get
            {
                return Color.FromArgb(189, 189, 189);
            }
        }
        /// <summary>
        /// The middle of the three normal border grays. No other property returns it.
        /// </summary>
        public Color RoundTextBoxNormalBorderColor2
        {
            get
            {
                return Color.FromArgb(222, 222, 222);
            }
        }
        /// <summary>
        /// The lightest border gray. It matches the header, navigation and separator gray.
        /// </summary>
        public Color RoundTextBoxNormalBorderColor3
        {
            get
            {
                return Color.FromArgb(238, 238, 238);
            }
        }
        /// <summary>
        /// A single hover border color, the same dark blue as RoundButtonCheckedBackColor.
        /// </summary>
        public Color RoundTextBoxHoverBorderColor
        {
            get
            {
                return Color.FromArgb(61, 142, 166);
            }
        }

        /// <summary>
        /// The normal search background 117,170,185 is unique to this property. On hover it changes
        /// to the shared dark blue 61,142,166.
        /// </summary>
        public Color RoundSearchNormalBackColor
        {
            get
            {
                return Color.FromArgb(117, 170, 185);
            }
        }
        /// <summary>
        /// Same value as RoundTextBoxHoverBorderColor, so a hovered search box and a hovered text
        /// box border match.
        /// </summary>
        public Color RoundSearchHoverBackColor
        {
            get
            {
                return Color.FromArgb(61, 142, 166);
            }
        }

        /// <summary>
        /// At rest a link has exactly the color of ContentForeColor. As far as these properties go,
        /// only the hover color below sets it apart from plain text.
        /// </summary>
        public Color LinkNormalColor
        {
            get
            {
                return Color.FromArgb(123, 123, 123);
            }
        }
        /// <summary>
        /// Link hover returns the accent blue 114,190,212.
        /// </summary>
        public Color LinkHoverColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }
        #endregion

        #region Main
        /// <summary>
        /// Color.Transparent has alpha 0, so the spectrum display adds no background color of its
        /// own.
        /// </summary>
        public Color SpectrumBackColor
        {
            get
            {
                return Color.Transparent;
            }
        }
        /// <summary>
        /// The feedback bands use 197,219,223, a value returned by no other property here.
        /// </summary>
        public Color FeedBackBandsColor
        {
            get
            {
                return Color.FromArgb(197, 219, 223);
            }
        }
        /// <summary>
        /// The played part of the progress bar is 181,204,222 and the remaining part is
        /// 217,221,222. The passed side is darker by 36, 17 and 0, which separates the two parts.
        /// </summary>
        public Color ProcessBarPassed
        {
            get
            {
                return Color.FromArgb(181, 204, 222);
            }
        }
        /// <summary>
        /// The future part of the bar is close to neutral gray: its channels differ by at most 5.
        /// </summary>
        public Color ProcessBarFuture
        {
            get
            {
                return Color.FromArgb(217, 221, 222);
            }
        }

        /// <summary>
        /// Color.FromArgb(alpha, baseColor) keeps the RGB of white and sets alpha to 178. Since
        /// 178/255 is about 0.70, the index control background is roughly 70 percent opaque white.
        /// It is the only partly transparent color in this class.
        /// </summary>
        public Color IndexControlBackColor
        {
            get
            {
                return Color.FromArgb(178, Color.White);
            }
        }
        /// <summary>
        /// The playlist header is accent blue with white text (the next property), the same pair as
        /// a hovered navigation item.
        /// </summary>
        public Color PlayListHeaderBackColor
        {
            get
            {
                return Color.FromArgb(114, 190, 212);
            }
        }
        public Color PlayListHeaderForeColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// HoverRedColor is 212,114,114 and DownRedColor is 176,95,95, darker by 36, 19 and 19 for
        /// the pressed state. The hover red is also returned by ProgressErrorForeColor,
        /// CapacityForeColor and WarningTextColor.
        /// </summary>
        public Color HoverRedColor
        {
            get
            {
                return Color.FromArgb(212, 114, 114);
            }
        }
        /// <summary>
        /// The pressed red is returned only here.
        /// </summary>
        public Color DownRedColor
        {
            get
            {
                return Color.FromArgb(176, 95, 95);
            }
        }

        /// <summary>
        /// The progress track is 240,242,245. Normal progress fills with green 138,212,115 and
        /// error progress with the shared red 212,114,114.
        /// </summary>
        public Color ProgressBackColor
        {
            get
            {
                return Color.FromArgb(240, 242, 245);
            }
        }
        /// <summary>
        /// This green is also CapacityBackColor, so normal progress and the capacity background
        /// match.
        /// </summary>
        public Color ProgressNormalForeColor
        {
            get
            {
                return Color.FromArgb(138, 212, 115);
            }
        }
        /// <summary>
        /// Same red as HoverRedColor, WarningTextColor and CapacityForeColor.
        /// </summary>
        public Color ProgressErrorForeColor
        {
            get
            {
                return Color.FromArgb(212, 114, 114);
            }
        }
        /// <summary>
        /// The blue 57,155,212 is used only for this title color.
        /// </summary>
        public Color RegisterBenifitTitleColor
        {
            get
            {
                return Color.FromArgb(57, 155, 212);
            }
        }
        /// <summary>
        /// The capacity display pairs the progress green as background with the shared red as
        /// foreground. Both values are reused from the progress colors.
        /// </summary>
        public Color CapacityBackColor
        {
            get
            {
                return Color.FromArgb(138, 212, 115);
            }
        }
        /// <summary>
        /// Same red as ProgressErrorForeColor.
        /// </summary>
        public Color CapacityForeColor
        {
            get
            {
                return Color.FromArgb(212, 114, 114);
            }
        }
        /// <summary>
        /// Warning text uses the same red as errors and red hover states.
        /// </summary>
        public Color WarningTextColor
        {
            get
            {
                return Color.FromArgb(212, 114, 114);
            }
        }

        #endregion

        #region Resources

        #region Common

        //header
        public Image HeaderIcon
        {
            // The header icon reads logo48. Logo18 in the context-menu region reads logo36, a
            // different resource member.
            get
            {
                return ResourceCustom.logo48;
            }
        }
        /// <summary>
        /// Each header button has a Normal, Hover and Down image taken from ResourceCustom members
        /// with matching names. Maximize and restore are separate sets, so the caller chooses
        /// between the max and restore images.
        /// </summary>
        public Image HeaderMinBtnNormal
        {
            get
            {
                return ResourceCustom.min_normal_x2;
            }
        }
        public Image HeaderMinBtnHover
        {
            get
            {
                return ResourceCustom.min_hover_x2;
            }
        }
        public Image HeaderMinBtnDown
        {
            get
            {
                return ResourceCustom.min_down_x2;
            }
        }
        /// <summary>
        /// The maximize images. The restore set that follows uses its own resources rather than
        /// reusing these.
        /// </summary>
        public Image HeaderMaxBtnNormal
        {
            get
            {
                return ResourceCustom.max_normal_x2;
            }
        }
        public Image HeaderMaxBtnHover
        {
            get
            {
                return ResourceCustom.max_hover_x2;
            }
        }
        public Image HeaderMaxBtnDown
        {
            get
            {
                return ResourceCustom.max_down_x2;
            }
        }
        /// <summary>
        /// The restore button's three states read restore_normal_x2, restore_hover_x2 and
        /// restore_down_x2.
        /// </summary>
        public Image HeaderRestoreBtnNormal
        {
            get
            {
                return ResourceCustom.restore_normal_x2;
            }
        }
        public Image HeaderRestoreBtnHover
        {
            get
            {
                return ResourceCustom.restore_hover_x2;
            }
        }
        public Image HeaderRestoreBtnDown
        {
            get
            {
                return ResourceCustom.restore_down_x2;
            }
        }
        /// <summary>
        /// The close button's three states, read from close_*_x2 members of ResourceCustom. These
        /// are different from the EditorCloseNormal and EditorCloseHover images, which come from
        /// ResourceEditor.
        /// </summary>
        public Image HeaderCloseBtnNormal
        {
            get
            {
                return ResourceCustom.close_normal_x2;
            }
        }
        public Image HeaderCloseBtnHover
        {
            get
            {
                return ResourceCustom.close_hover_x2;
            }
        }
        public Image HeaderCloseBtnDown
        {
            get
            {
                return ResourceCustom.close_down_x2;
            }
        }
        /// <summary>
        /// The menu and options buttons each follow the same Normal, Hover, Down pattern.
        /// </summary>
        public Image HeaderMenuBtnNormal
        {
            get
            {
                return ResourceCustom.menu_normal_x2;
            }
        }
        public Image HeaderMenuBtnHover
        {
            get
            {
                return ResourceCustom.menu_hover_x2;
            }
        }
        public Image HeaderMenuBtnDown
        {
            get
            {
                return ResourceCustom.menu_down_x2;
            }
        }
        public Image HeaderOptionsBtnNormal
        {
            get
            {
                return ResourceCustom.options_normal_x2;
            }
        }
        public Image HeaderOptionsBtnHover
        {
            get
            {
                return ResourceCustom.options_hover_x2;
            }
        }
        public Image HeaderOptionsBtnDown
        {
            get
            {
                return ResourceCustom.options_down_x2;
            }
        }
        /// <summary>
        /// The language button's images read members named language_*_x2.
        /// </summary>
        public Image HeaderLangBtnNormal
        {
            get
            {
                return ResourceCustom.language_normal_x2;
            }
        }
        public Image HeaderLangBtnHover
        {
            get
            {
                return ResourceCustom.language_hover_x2;
            }
        }
        public Image HeaderLangBtnDown
        {
            get
            {
                return ResourceCustom.language_down_x2;
            }
        }
        /// <summary>
        /// Expression-bodied members, equivalent to get-only getters. Message and account buttons
        /// add a fourth Alert image. These resource names end in _2x rather than _x2, so they must
        /// be referenced exactly as written.
        /// </summary>
        public Image HeaderMessageNormal => ResourceCustom.saas_normal_2x;

        public Image HeaderMessageHover => ResourceCustom.saas_hover_2x;

        public Image HeaderMessageDown => ResourceCustom.saas_down_2x;

        /// <summary>
        /// The alert variant of the message button reads alert_message_2x.
        /// </summary>
        public Image HeaderMessageAlert => ResourceCustom.alert_message_2x;

        public Image HeaderAccountNormal => ResourceCustom.account_normal_2x;

        public Image HeaderAccountHover => ResourceCustom.account_hover_2x;

        public Image HeaderAccountDown => ResourceCustom.account_down_2x;

        /// <summary>
        /// The account alert image reads top_alert_2x, which has no "account" in its name.
        /// </summary>
        public Image HeaderAccountAlert => ResourceCustom.top_alert_2x;

        //Resizing grip
        public Image SizingGrip
        {
            get
            {
                // The fully qualified Zenvitor.AudioRecorder.Resource.ResourceCustom names the
                // same class as the short ResourceCustom, which resolves through the using
                // directive at the top. Both spellings in this class read the same members.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.sizing_x2;
            }
        }
        
        //Musical online
        public Image Musical1
        {
            get
            {
                // Seven numbered images, Musical1 to Musical7, plus MusicalBackground. This class
                // puts no order or timing on them; whatever sequencing there is belongs to the
                // caller.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical1_x2;
            }
        }
        public Image Musical2
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical2_x2;
            }
        }
        public Image Musical3
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical3_x2;
            }
        }
        public Image Musical4
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical4_x2;
            }
        }
        public Image Musical5
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical5_x2;
            }
        }
        public Image Musical6
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical6_x2;
            }
        }
        public Image Musical7
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical7_x2;
            }
        }
        public Image MusicalBackground
        {
            get
            {
                // The background reads musical_bkg, which, unlike the seven numbered frames, has
                // no _x2 suffix in its name.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.musical_bkg;
            }
        }
        public Image Mike
        {
            get
            {
                // A pair of microphone images, plain and flash. Any alternation between them is up
                // to the caller.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.mike_x2;
            }
        }
        public Image MikeFlash
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.mike_flash_x2;
            }
        }


        //Left buttons
        public Image LeftRecorderNormal => ResourceCustom.recorder_left_x2;

        /// <summary>
        /// Left navigation buttons have only Normal and Hover images, with no Down state, unlike
        /// the header and circle buttons.
        /// </summary>
        public Image LeftRecorderHover => ResourceCustom.recorder_left_hover_x2;

        public Image LeftLibraryNormal => ResourceCustom.library_left_normal_x2;

        public Image LeftLibraryHover => ResourceCustom.library_left_hover_x2;

        /// <summary>
        /// The left search button reads search_normal_x2 and search_hover_x2. The search tabs and
        /// SearchMusic buttons use other members.
        /// </summary>
        public Image LeftSearchNormal => ResourceCustom.search_normal_x2;

        public Image LeftSearchHover => ResourceCustom.search_hover_x2;

        public Image LeftDownloadNormal => ResourceCustom.download_left_x2;

        public Image LeftDownloadHover => ResourceCustom.download_left_hover_x2;

        public Image LeftRadioNormal => ResourceCustom.radio_left_x2;

        public Image LeftRadioHover => ResourceCustom.radio_left_hover_x2;

        /// <summary>
        /// The audio-to-text and text-to-audio entries use resources with a _2x suffix.
        /// </summary>
        public Image LeftAudioToTextNormal => ResourceCustom.audio_to_text_2x;

        public Image LeftAudioToTextHover => ResourceCustom.audio_to_text_hover_2x;

        public Image LeftTextToAudioNormal => ResourceCustom.text_to_audio_2x;

        public Image LeftTextToAudioHover => ResourceCustom.text_to_audio_hover_2x;

        //add list
        public Image CreatePlaylist => ResourceCustom.add_tab_x2;


        //common
        public Image CircleTaskNormal => ResourceCustom.task_x2;

        /// <summary>
        /// Circle buttons come in Normal, Hover and Down triples, each read from a ResourceCustom
        /// member with _hover or _down added to the base name.
        /// </summary>
        public Image CircleTaskHover => ResourceCustom.task_hover_x2;

        public Image CircleTaskDown => ResourceCustom.task_down_x2;

        /// <summary>
        /// The add-local-music triple reads add_local_music_x2 and its _hover and _down forms.
        /// </summary>
        public Image CircleAddLocalMusicNormal => ResourceCustom.add_local_music_x2;

        public Image CircleAddLocalMusicHover => ResourceCustom.add_local_music_hover_x2;

        public Image CircleAddLocalMusicDown => ResourceCustom.add_local_music_down_x2;

        public Image CircleOpenFolderNormal => ResourceCustom.openfold_x2;

        /// <summary>
        /// The Hover and Down property names are spelled CircleOpenFolde, unlike
        /// CircleOpenFolderNormal, so callers must use each name exactly as declared.
        /// </summary>
        public Image CircleOpenFoldeHover => ResourceCustom.openfold_hover_x2;

        public Image CircleOpenFoldeDown => ResourceCustom.openfold_down_x2;

        public Image CircleIdentifyNormal => ResourceCustom.identify_x2;

        public Image CircleIdentifyHover => ResourceCustom.identify_hover_x2;

        public Image CircleIdentifyDown => ResourceCustom.identify_down_x2;

        /// <summary>
        /// Delete and remove are separate triples with distinct resources, so the two actions look
        /// different.
        /// </summary>
        public Image CircleDeleteNormal => ResourceCustom.delete_x2;

        public Image CircleDeleteHover => ResourceCustom.delete_hover_x2;

        public Image CircleDeleteDown => ResourceCustom.delete_down_x2;

        public Image CircleRemoveNormal => ResourceCustom.remove_x2;

        public Image CircleRemoveHover => ResourceCustom.remove_hover_x2;

        public Image CircleRemoveDown => ResourceCustom.remove_down_x2;

        public Image CircleEditNameNormal => ResourceCustom.edit_name_x2;

        public Image CircleEditNameHover => ResourceCustom.edit_name_hover_x2;

        public Image CircleEditNameDown => ResourceCustom.edit_name_down_x2;

        /// <summary>
        /// These add_itunes images are different from AddItunesNormal and AddItunesHover in the
        /// Convert region, which read add_ituns members.
        /// </summary>
        public Image CircleAddItunesNormal => ResourceCustom.add_itunes_x2;

        public Image CircleAddItunesHover => ResourceCustom.add_itunes_hover_x2;

        public Image CircleAddItunesDown => ResourceCustom.add_itunes_down_x2;

        /// <summary>
        /// The edit-audio triple reads members named edit_x2, edit_hover_x2 and edit_down_x2.
        /// </summary>
        public Image CircleEditAudioNormal => ResourceCustom.edit_x2;

        public Image CircleEditAudioHover => ResourceCustom.edit_hover_x2;

        public Image CircleEditAudioDown => ResourceCustom.edit_down_x2;

        public Image CircleConvertNormal => ResourceCustom.convert_x2;

        public Image CircleConvertHover => ResourceCustom.convert_hover_x2;

        public Image CircleConvertDown => ResourceCustom.convert_down_x2;

        /// <summary>
        /// Same resources as PlayButtonNormal, PlayButtonHover and PlayButtonDown in the Recorder
        /// region, so both sets always look alike.
        /// </summary>
        public Image CirclePlayNormal => ResourceCustom.play_btn_x2;

        public Image CirclePlayHover => ResourceCustom.play_btn_hover_x2;

        public Image CirclePlayDown => ResourceCustom.play_btn_down_x2;

        /// <summary>
        /// The resource names are spelled id3_eidt and are used as they stand.
        /// </summary>
        public Image CircleID3EditNormal => ResourceCustom.id3_eidt_btn_x2;

        public Image CircleID3EditHover => ResourceCustom.id3_eidt_btn_hover_x2;

        public Image CircleID3EditDown => ResourceCustom.id3_eidt_btn_down_x2;

        /// <summary>
        /// The settings triple reads set_x2 and its _hover and _down forms.
        /// </summary>
        public Image CircleSettingsNormal => ResourceCustom.set_x2;

        public Image CircleSettingsHover => ResourceCustom.set_hover_x2;

        public Image CircleSettingsDown => ResourceCustom.set_down_x2;

        /// <summary>
        /// The left arrow is white at rest, and Hover and Down both return left_arrow_blue_x2, so
        /// pressing looks the same as hovering.
        /// </summary>
        public Image LeftArrowNormal => ResourceCustom.left_arrow_white_x2;

        public Image LeftArrowHover => ResourceCustom.left_arrow_blue_x2;

        public Image LeftArrowDown => ResourceCustom.left_arrow_blue_x2;

        /// <summary>
        /// The right arrow has three distinct images, gray, then white, then blue, unlike the left
        /// arrow.
        /// </summary>
        public Image RightArrowNormal => ResourceCustom.right_arrow_gray_x2;

        public Image RightArrowHover => ResourceCustom.right_arrow_white_x2;

        public Image RightArrowDown => ResourceCustom.right_arrow_blue_x2;

        /// <summary>
        /// The combo-box arrow has only Normal (gray) and Hover (blue) images.
        /// </summary>
        public Image CboArrowNormal => ResourceCustom.arrow_down_gray_x2;

        public Image CboArrowHover => ResourceCustom.arrow_down_blue_x2;

        //search top tabs
        public Image SearchButton => ResourceCustom.search_tab_search_x2;

        public Image TopAlbumsButton => ResourceCustom.search_tab_star_x2;

        public Image TopSongsButton => ResourceCustom.search_tab_good_x2;
        #endregion

        #region Search
        /// <summary>
        /// DownloadStartNormal and DownloadStartOn both return download_start_x2, and Hover and
        /// Down both return download_start_hover_x2. Only two distinct images serve the four
        /// states.
        /// </summary>
        public Image DownloadStartNormal
        {
            get
            {
                return ResourceCustom.download_start_x2;
            }
        }
        public Image DownloadStartOn
        {
            get
            {
                return ResourceCustom.download_start_x2;
            }
        }
        public Image DownloadStartHover
        {
            get
            {
                return ResourceCustom.download_start_hover_x2;
            }
        }
        public Image DownloadStartDown
        {
            get
            {
                return ResourceCustom.download_start_hover_x2;
            }
        }

        /// <summary>
        /// The pause set follows the start set's pattern: Normal equals On (download_stop_x2) and
        /// Hover equals Down (download_stop_hover_x2).
        /// </summary>
        public Image DownloadPauseNormal
        {
            get
            {
                return ResourceCustom.download_stop_x2;
            }
        }
        public Image DownloadPauseOn
        {
            get
            {
                return ResourceCustom.download_stop_x2;
            }
        }
        public Image DownloadPauseHover
        {
            get
            {
                return ResourceCustom.download_stop_hover_x2;
            }
        }
        public Image DownloadPauseDown
        {
            get
            {
                return ResourceCustom.download_stop_hover_x2;
            }
        }

        /// <summary>
        /// The cancel set has four distinct images, one per state.
        /// </summary>
        public Image DownloadCancelNormal
        {
            get
            {
                return ResourceCustom.cancel_small_normal_x2;
            }
        }
        public Image DownloadCancelOn
        {
            get
            {
                return ResourceCustom.cancel_small_on_x2;
            }
        }
        public Image DownloadCancelHover
        {
            get
            {
                return ResourceCustom.cancel_small_hover_x2;
            }
        }
        public Image DownloadCancelDown
        {
            get
            {
                return ResourceCustom.cancel_small_down_x2;
            }
        }

        /// <summary>
        /// Play-music states each read their own resource.
        /// </summary>
        public Image PlayMusicNormal
        {
            get
            {
                return ResourceCustom.play_music_normal_x2;
            }
        }
        public Image PlayMusicOn
        {
            get
            {
                return ResourceCustom.play_music_on_x2;
            }
        }
        public Image PlayMusicHover
        {
            get
            {
                return ResourceCustom.play_music_hover_x2;
            }
        }
        public Image PlayMusicDown
        {
            get
            {
                return ResourceCustom.play_music_down_x2;
            }
        }

        /// <summary>
        /// Download-music states also have four distinct images.
        /// </summary>
        public Image DownloadMusicNormal
        {
            get
            {
                return ResourceCustom.download_music_normal_x2;
            }
        }
        public Image DownloadMusicOn
        {
            get
            {
                return ResourceCustom.download_music_on_x2;
            }
        }
        public Image DownloadMusicHover
        {
            get
            {
                return ResourceCustom.download_music_hover_x2;
            }
        }
        public Image DownloadMusicDown
        {
            get
            {
                return ResourceCustom.download_music_down_x2;
            }
        }

        /// <summary>
        /// SearchMusicNormal and SearchMusicOn both return search_music_normal_x2. Hover and Down
        /// are distinct.
        /// </summary>
        public Image SearchMusicNormal
        {
            get
            {
                return ResourceCustom.search_music_normal_x2;
            }
        }
        public Image SearchMusicOn
        {
            get
            {
                return ResourceCustom.search_music_normal_x2;
            }
        }
        public Image SearchMusicHover
        {
            get
            {
                return ResourceCustom.search_music_hover_x2;
            }
        }
        public Image SearchMusicDown
        {
            get
            {
                return ResourceCustom.search_music_down_x2;
            }
        }

        #region Status
        /// <summary>
        /// Status images for download items. Only the plain download status has a different image
        /// for On.
        /// </summary>
        public Image DownloadNormal
        {
            get
            {
                return ResourceCustom.download_normal_x2;
            }
        }
        public Image DownloadOn
        {
            get
            {
                return ResourceCustom.download_on_x2;
            }
        }

        /// <summary>
        /// wait_x2 is returned by both wait states here and also by iTunesProcessing,
        /// ConvertConverting, AudioFileProcessing, ProcessWaiting and IdentifyWaiting. Replacing
        /// that resource changes all of these waiting indicators.
        /// </summary>
        public Image DownloadWaitNormal
        {
            get
            {
                return ResourceCustom.wait_x2;
            }
        }
        public Image DownloadWaitOn
        {
            get
            {
                return ResourceCustom.wait_x2;
            }
        }

        /// <summary>
        /// error_x2 is returned by both error states here and by ErrorWarning, iTunesError,
        /// ConvertError, ProcessError and IdentifyFailed.
        /// </summary>
        public Image DownloadErrorNormal
        {
            get
            {
                return ResourceCustom.error_x2;
            }
        }
        public Image DownloadErrorOn
        {
            get
            {
                return ResourceCustom.error_x2;
            }
        }

        /// <summary>
        /// The cover image has Normal and Hover only. Hover reads music_cover_on_x2, an "on"
        /// resource.
        /// </summary>
        public Image MusicCoverNormal
        {
            get
            {
                return ResourceCustom.music_cover_normal_x2;
            }
        }
        public Image MusicCoverHover
        {
            get
            {
                return ResourceCustom.music_cover_on_x2;
            }
        }
        #endregion
        #endregion

        #region Radio

        /// <summary>
        /// The radio arrow has four distinct images for Normal, On, Hover and Down.
        /// </summary>
        public Image RadioArrowNormal
        {
            get
            {
                return ResourceCustom.radio_arrow_normal_x2;
            }
        }
        public Image RadioArrowOn
        {
            get
            {
                return ResourceCustom.radio_arrow_on_x2;
            }
        }
        public Image RadioArrowHover
        {
            get
            {
                return ResourceCustom.radio_arrow_hover_x2;
            }
        }
        public Image RadioArrowDown
        {
            get
            {
                return ResourceCustom.radio_arrow_down_x2;
            }
        }

        /// <summary>
        /// The share button's Normal, Hover and Down images read share_*_x2 members.
        /// </summary>
        public Image RadioShareNormal
        {
            get
            {
                return ResourceCustom.share_normal_x2;
            }
        }
        public Image RadioShareOn
        {
            get
            {
                // Returns share_on.
                return ResourceCustom.share_on;
            }
        }
        public Image RadioShareHover
        {
            get
            {
                return ResourceCustom.share_hover_x2;
            }
        }
        public Image RadioShareDown
        {
            get
            {
                return ResourceCustom.share_down_x2;
            }
        }

        /// <summary>
        /// Favorite button states each have their own image.
        /// </summary>
        public Image RadioFavoriteNormal
        {
            get
            {
                return ResourceCustom.favorite_normal_x2;
            }
        }
        public Image RadioFavoriteOn
        {
            get
            {
                return ResourceCustom.favorite_on_x2;
            }
        }
        public Image RadioFavoriteHover
        {
            get
            {
                return ResourceCustom.favorite_hover_x2;
            }
        }
        public Image RadioFavoriteDown
        {
            get
            {
                return ResourceCustom.favorite_down_x2;
            }
        }
        /// <summary>
        /// RadioFavorited returns the same image as RadioFavoriteHover, so an item already marked
        /// as favorite looks like a hovered favorite button.
        /// </summary>
        public Image RadioFavorited
        {
            get
            {
                return ResourceCustom.favorite_hover_x2;
            }
        }

        /// <summary>
        /// The unfavorite button reuses the small delete images, delete_small_*_x2.
        /// </summary>
        public Image RadioUnfavoriteNormal
        {
            get
            {
                return ResourceCustom.delete_small_normal_x2;
            }
        }
        public Image RadioUnfavoriteOn
        {
            get
            {
                return ResourceCustom.delete_small_on_x2;
            }
        }
        public Image RadioUnfavoriteHover
        {
            get
            {
                return ResourceCustom.delete_small_hover_x2;
            }
        }
        public Image RadioUnfavoriteDown
        {
            get
            {
                return ResourceCustom.delete_small_down_x2;
            }
        }


        #endregion


        #region Recorder
        /// <summary>
        /// The back button is a Normal, Hover, Down triple.
        /// </summary>
        public Image BackButtonNormal
        {
            get
            {
                return ResourceCustom.back_normal_x2;
            }
        }
        public Image BackButtonHover
        {
            get
            {
                return ResourceCustom.back_hover_x2;
            }
        }
        public Image BackButtonDown
        {
            get
            {
                return ResourceCustom.back_down_x2;
            }
        }

        /// <summary>
        /// Same resources as CirclePlayNormal, CirclePlayHover and CirclePlayDown.
        /// </summary>
        public Image PlayButtonNormal
        {
            get
            {
                return ResourceCustom.play_btn_x2;
            }
        }
        public Image PlayButtonHover
        {
            get
            {
                return ResourceCustom.play_btn_hover_x2;
            }
        }
        public Image PlayButtonDown
        {
            get
            {
                return ResourceCustom.play_btn_down_x2;
            }
        }

        /// <summary>
        /// The record button reads members spelled recorde_btn.
        /// </summary>
        public Image RecordButtonNormal
        {
            get
            {
                return ResourceCustom.recorde_btn_x2;
            }
        }
        public Image RecordButtonHover
        {
            get
            {
                return ResourceCustom.recorde_btn_hover_x2;
            }
        }
        public Image RecordButtonDown
        {
            get
            {
                return ResourceCustom.recorde_btn_down_x2;
            }
        }

        /// <summary>
        /// The stop button triple reads stop_btn_x2 and its variants. These are different from
        /// StopNormal below, which reads stop_x2.
        /// </summary>
        public Image StopButtonNormal
        {
            get
            {
                return ResourceCustom.stop_btn_x2;
            }
        }
        public Image StopButtonHover
        {
            get
            {
                return ResourceCustom.stop_btn_hover_x2;
            }
        }
        public Image StopButtonDown
        {
            get
            {
                return ResourceCustom.stop_btn_down_x2;
            }
        }

        /// <summary>
        /// Two default disc covers: default_mp3_cover_x2 when playing and disc_bg_x2 when
        /// recording.
        /// </summary>
        public Image PlayingDiskCoverDefault
        {
            get
            {
                return ResourceCustom.default_mp3_cover_x2;
            }
        }
        public Image RecordingDiskCoverDefault
        {
            get
            {
                return ResourceCustom.disc_bg_x2;
            }
        }

        /// <summary>
        /// schaduler_x2 is also returned by EditorPlayTime. schaduler_hover_x2 is also returned by
        /// iTunesWaiting and ConvertWaiting.
        /// </summary>
        public Image SchedulerNormal
        {
            get
            {
                return ResourceCustom.schaduler_x2;
            }
        }
        public Image SchedulerHover
        {
            get
            {
                return ResourceCustom.schaduler_hover_x2;
            }
        }
        public Image SchedulerDown
        {
            get
            {
                return ResourceCustom.schaduler_down_x2;
            }
        }

        /// <summary>
        /// The plain Play, Record, Pause, Resume, Stop and Next triples read play_x2, recorder_x2
        /// and similar members. These are separate from the *Button sets above, which read *_btn_x2
        /// members.
        /// </summary>
        public Image PlayNormal
        {
            get
            {
                return ResourceCustom.play_x2;
            }
        }
        public Image PlayHover
        {
            get
            {
                return ResourceCustom.play_hover_x2;
            }
        }
        public Image PlayDown
        {
            get
            {
                return ResourceCustom.play_down_x2;
            }
        }

        /// <summary>
        /// Record reads recorder_x2 and its variants, not the recorde_btn members used by
        /// RecordButtonNormal.
        /// </summary>
        public Image RecordNormal
        {
            get
            {
                return ResourceCustom.recorder_x2;
            }
        }
        public Image RecordHover
        {
            get
            {
                return ResourceCustom.recorder_hover_x2;
            }
        }
        public Image RecordDown
        {
            get
            {
                return ResourceCustom.recorder_down_x2;
            }
        }

        /// <summary>
        /// Pause and Resume are separate triples, so a toggle must swap between the two property
        /// sets itself.
        /// </summary>
        public Image PauseNormal
        {
            get
            {
                return ResourceCustom.pause_x2;
            }
        }
        public Image PauseHover
        {
            get
            {
                return ResourceCustom.pause_hover_x2;
            }
        }
        public Image PauseDown
        {
            get
            {
                return ResourceCustom.pause_down_x2;
            }
        }

        public Image ResumeNormal
        {
            get
            {
                return ResourceCustom.resume_x2;
            }
        }
        public Image ResumeHover
        {
            get
            {
                return ResourceCustom.resume_hover_x2;
            }
        }
        public Image ResumeDown
        {
            get
            {
                return ResourceCustom.resume_down_x2;
            }
        }

        /// <summary>
        /// StopNormal reads stop_x2, which is distinct from the stop_btn_x2 used by
        /// StopButtonNormal.
        /// </summary>
        public Image StopNormal
        {
            get
            {
                return ResourceCustom.stop_x2;
            }
        }
        public Image StopHover
        {
            get
            {
                return ResourceCustom.stop_hover_x2;
            }
        }
        public Image StopDown
        {
            get
            {
                return ResourceCustom.stop_down_x2;
            }
        }

        /// <summary>
        /// The next triple reads next_x2 and its variants. Unlike the player's next button, it has
        /// no disabled image.
        /// </summary>
        public Image NextNormal
        {
            get
            {
                return ResourceCustom.next_x2;
            }
        }
        public Image NextHover
        {
            get
            {
                return ResourceCustom.next_hover_x2;
            }
        }
        public Image NextDown
        {
            get
            {
                return ResourceCustom.next_down_x2;
            }
        }
        #endregion


        #region Player
        /// <summary>
        /// The player background reads player_bg, with no _x2 suffix.
        /// </summary>
        public Image PlayerBackground
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_bg;
            }
        }
        /// <summary>
        /// Player play and stop are Normal, Hover, Down triples.
        /// </summary>
        public Image PlayerPlayNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_play_normal_x2;
            }
        }
        public Image PlayerPlayHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_play_hover_x2;
            }
        }
        public Image PlayerPlayDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_play_down_x2;
            }
        }

        /// <summary>
        /// The player stop triple reads player_stop_*_x2.
        /// </summary>
        public Image PlayerStopNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_stop_normal_x2;
            }
        }
        public Image PlayerStopHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_stop_hover_x2;
            }
        }
        public Image PlayerStopDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_stop_down_x2;
            }
        }

        /// <summary>
        /// The player's Last images read player_pre members. Last and Next each add a fourth
        /// Disable image.
        /// </summary>
        public Image PlayerLastNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_pre_normal_x2;
            }
        }
        public Image PlayerLastHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_pre_hover_x2;
            }
        }
        public Image PlayerLastDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_pre_down_x2;
            }
        }
        /// <summary>
        /// The disabled previous-track image.
        /// </summary>
        public Image PlayerLastDisable
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_pre_disable_x2;
            }
        }

        /// <summary>
        /// Next mirrors Last, with four states including Disable.
        /// </summary>
        public Image PlayerNextNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_next_normal_x2;
            }
        }
        public Image PlayerNextHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_next_hover_x2;
            }
        }
        public Image PlayerNextDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_next_down_x2;
            }
        }
        /// <summary>
        /// The disabled next-track image.
        /// </summary>
        public Image PlayerNextDisable
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.player_next_disable_x2;
            }
        }


        /// <summary>
        /// Player favorite images read members spelled click_favorit.
        /// </summary>
        public Image PlayerFavoriteNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.click_favorit_normal_x2;
            }
        }
        public Image PlayerFavoriteHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.click_favorit_hover_x2;
            }
        }
        public Image PlayerFavoriteDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.click_favorit_down_x2;
            }
        }

        /// <summary>
        /// Volume and muted are separate triples. Volume reads sound_normal_normal_x2,
        /// sound_hover_x2 and sound_down_x2; muted reads members spelled soud_no.
        /// </summary>
        public Image PlayerVolumeNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.sound_normal_normal_x2;
            }
        }
        public Image PlayerVolumeHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.sound_hover_x2;
            }
        }
        public Image PlayerVolumeDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.sound_down_x2;
            }
        }

        /// <summary>
        /// The muted-speaker triple. Switching between it and the volume triple is up to the
        /// caller.
        /// </summary>
        public Image PlayerMutedNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.soud_no_normal_x2;
            }
        }
        public Image PlayerMutedHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.soud_no_hover_x2;
            }
        }
        public Image PlayerMutedDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.soud_no_down_x2;
            }
        }

        /// <summary>
        /// Backgrounds for the time display and the volume control bar.
        /// </summary>
        public Image PlayerTimeBackground => ResourceCustom.time_bg_x2;

        public Image PlayerVolumeBackground => ResourceCustom.sound_controlbar_bg_x2;

        /// <summary>
        /// The volume bar's mute and unmute sets each return the hover image for Down, so pressing
        /// looks like hovering.
        /// </summary>
        public Image PlayerVolumeMuteNormal => ResourceCustom.soundmute_bar_normal_x2;

        public Image PlayerVolumeMuteHover => ResourceCustom.soundmute_bar_hover_x2;
        public Image PlayerVolumeMuteDown => ResourceCustom.soundmute_bar_hover_x2;

        /// <summary>
        /// The unmute set has the same shape: separate Normal and Hover images, with Down repeating
        /// Hover.
        /// </summary>
        public Image PlayerVolumeUnmuteNormal => ResourceCustom.soundunmute_bar_normal_x2;

        public Image PlayerVolumeUnmuteHover => ResourceCustom.soundunmute_bar_hover_x2;
        public Image PlayerVolumeUnmuteDown => ResourceCustom.soundunmute_bar_hover_x2;

        #endregion


        /// <summary>
        /// A single disc-cover image, used when playing from the recorder.
        /// </summary>
        public Image RecorderDiscCoverPlay
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.recorder_disc_cover_play_x2;
            }
        }
        /// <summary>
        /// Same error_x2 image as the other error statuses.
        /// </summary>
        public Image ErrorWarning
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.error_x2;
            }
        }

        #region iTunes
        /// <summary>
        /// iTunes statuses map onto shared images: waiting to schaduler_hover_x2, processing to
        /// wait_x2, finished to itunes_ok_x2, error to error_x2. Only iTunesLogo reads its own
        /// resource.
        /// </summary>
        public Image iTunesLogo
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.itunes_logo_x2;
            }
        }
        public Image iTunesWaiting
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.schaduler_hover_x2;
            }
        }
        public Image iTunesProcessing
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.wait_x2;
            }
        }
        public Image iTunesFinished
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.itunes_ok_x2;
            }
        }
        public Image iTunesError
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.error_x2;
            }
        }
        #endregion


        #region Convertor
        /// <summary>
        /// The convert statuses use exactly the same four images as the iTunes statuses, so a
        /// conversion in a given state looks like an iTunes task in the same state.
        /// </summary>
        public Image ConvertWaiting
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.schaduler_hover_x2;
            }
        }
        public Image ConvertConverting
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.wait_x2;
            }
        }
        public Image ConvertFinished
        {
            get
            {
                // itunes_ok_x2 is also returned by iTunesFinished and IdentifySucceed.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.itunes_ok_x2;
            }
        }
        public Image ConvertError
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.error_x2;
            }
        }
        #endregion

        #region Editor
        /// <summary>
        /// Editor processing reuses wait_x2. Exported and the check hook have their own images.
        /// </summary>
        public Image AudioFileProcessing
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.wait_x2;
            }
        }
        public Image AudioExported
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.audio_exported_x2;
            }
        }
        public Image CheckHook
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.check_hook_x2;
            }
        }
        #endregion


        #region Audio Mic
        /// <summary>
        /// The audio tool menu entries each have only Normal and Hover images.
        /// </summary>
        public Image AudioConvertorNormal
        {
            get
            {
                // The resource names are spelled audio_covertor and are used as they stand.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.audio_covertor_x2;
            }
        }
        public Image AudioConvertorHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.audio_covertor_hover_x2;
            }
        }

        public Image AudioEditorNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.audio_edit_x2;
            }
        }
        public Image AudioEditorHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.audio_edit_hover_x2;
            }
        }

        /// <summary>
        /// The to-iTunes entry reads to_itunes_x2 and its hover form.
        /// </summary>
        public Image ToiTunesNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.to_itunes_x2;
            }
        }
        public Image ToiTunesHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.to_itunes_hover_x2;
            }
        }

        /// <summary>
        /// Video to MP3 reads videotomusic resources.
        /// </summary>
        public Image VideoToMP3Normal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.videotomusic_x2;
            }
        }
        public Image VideoToMP3Hover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.videotomusic_hover_x2;
            }
        }
        #endregion

        #region Main Menu

        /// <summary>
        /// Main menu entries are Normal and Hover pairs. The task pair reads menu_task members,
        /// which are separate from CircleTaskNormal's task_x2.
        /// </summary>
        public Image TaskNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.menu_task_normal_x2;
            }
        }
        public Image TaskHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.menu_task_hover_x2;
            }
        }

        /// <summary>
        /// The option pair reads option_x2, which is different from HeaderOptionsBtnNormal's
        /// options_normal_x2.
        /// </summary>
        public Image OptionNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.option_x2;
            }
        }
        public Image OptionHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.option_hover_x2;
            }
        }

        /// <summary>
        /// A single logo for the about view, with no state variants.
        /// </summary>
        public Image AboutLogo
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.about_logo_x2;
            }
        }

        /// <summary>
        /// The support, check-update and register pairs follow the same Normal and Hover pattern.
        /// </summary>
        public Image SupportNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.support_x2;
            }
        }
        public Image SupportHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.support_hover_x2;
            }
        }

        public Image CheckUpdateNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.check_update_x2;
            }
        }
        public Image CheckUpdateHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.check_update_hover_x2;
            }
        }

        /// <summary>
        /// The register menu pair reads register_x2. RegisterIcon and RegisterAward further down
        /// come from Properties.Resources instead.
        /// </summary>
        public Image RegisterNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.register_x2;
            }
        }
        public Image RegisterHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.register_hover_x2;
            }
        }

        /// <summary>
        /// Guide and forum read _2x resources through expression bodies.
        /// </summary>
        public Image UserGuideNormal => ResourceCustom.guide_normal_2x;

        public Image UserGuideHover => ResourceCustom.guide_hover_2x;

        public Image ForumNormal => ResourceCustom.forum_normal_2x;

        public Image ForumHover => ResourceCustom.forum_hover_2x;

        /// <summary>
        /// The view-logs pair reads view_logs_x2 and its hover form.
        /// </summary>
        public Image ViewLogsNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.view_logs_x2;
            }
        }
        public Image ViewLogsHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.view_logs_hover_x2;
            }
        }

        /// <summary>
        /// The about pair is separate from AboutLogo above.
        /// </summary>
        public Image AboutNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.about_x2;
            }
        }
        public Image AboutHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.about_hover_x2;
            }
        }
        #endregion



        #region Convert

        /// <summary>
        /// Convert-list tools have Normal and Hover pairs: clear, move up and move down.
        /// </summary>
        public Image ClearConvertNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.clear_convert_x2;
            }
        }
        public Image ClearConvertHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.clear_convert_hover_x2;
            }
        }

        /// <summary>
        /// The move-up pair reads moveup_convert resources.
        /// </summary>
        public Image MoveUpConvertNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.moveup_convert_x2;
            }
        }
        public Image MoveUpConvertHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.moveup_convert_hover_x2;
            }
        }

        /// <summary>
        /// The move-down pair reads movedown_convert resources.
        /// </summary>
        public Image MoveDownConvertNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.movedown_convert_x2;
            }
        }
        public Image MoveDownConvertHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.movedown_convert_hover_x2;
            }
        }

        /// <summary>
        /// Select-folder has three states. The Down property is named SetlectFolderBtnDown and must
        /// be referenced with that spelling.
        /// </summary>
        public Image SelectFolderBtnNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.select_btn_x2;
            }
        }
        public Image SelectFolderBtnHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.select_btn_hover_x2;
            }
        }
        public Image SetlectFolderBtnDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.select_btn_down_x2;
            }
        }

        /// <summary>
        /// These openfolder_btn images are separate from the openfold images behind the Circle
        /// open-folder button.
        /// </summary>
        public Image OpenFolderBtnNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.openfolder_btn_x2;
            }
        }
        public Image OpenFolderBtnHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.openfolder_btn_hover_x2;
            }
        }
        public Image OpenFolderBtnDown
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.openfolder_btn_down_x2;
            }
        }

        /// <summary>
        /// Reads add_ituns resources, which are different from the add_itunes resources behind
        /// CircleAddItunesNormal.
        /// </summary>
        public Image AddItunesNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.add_ituns_normal_x2;
            }
        }
        public Image AddItunesHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.add_ituns_hover_x2;
            }
        }

        /// <summary>
        /// The remove, start and close iTunes pairs all read members spelled with ituns.
        /// </summary>
        public Image RemoveiTunesNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.remove_ituns_x2;
            }
        }
        public Image RemoveiTunesHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.remove_ituns_hover_x2;
            }
        }

        /// <summary>
        /// The property name is StartiItunes, and it is used as declared.
        /// </summary>
        public Image StartiItunesNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.start_ituns_normal_x2;
            }
        }
        public Image StartiItunesHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.start_ituns_hover_x2;
            }
        }

        public Image CloseiTunesNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.close_ituns_x2;
            }
        }
        public Image CloseiTunesHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.close_ituns_hover_x2;
            }
        }

        /// <summary>
        /// Process statuses: done reads done_x2, while waiting and error reuse the shared wait_x2
        /// and error_x2.
        /// </summary>
        public Image ProcessDone
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.done_x2;
            }
        }
        public Image ProcessWaiting
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.wait_x2;
            }
        }
        public Image ProcessError
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.error_x2;
            }
        }

        #endregion

        /// <summary>
        /// Message box icons come one per kind: error, question, warning and info, with no state
        /// variants.
        /// </summary>
        public Image MessageBoxError
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.msgbox_error_x2;
            }
        }
        public Image MessageBoxQuestion
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.msgbox_question_x2;
            }
        }
        public Image MessageBoxWarn
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.msgbox_warn_x2;
            }
        }
        public Image MessageBoxInfo
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.msgbox_info_x2;
            }
        }


        /// <summary>
        /// Single images for an invalid mark and a tick mark.
        /// </summary>
        public Image Invalid
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.invalid_x2;
            }
        }
        public Image Tick
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.tick_x2;
            }
        }
        public Image TrialReminderIcon
        {
            get
            {
                // These three read Properties.Resources, not ResourceCustom, so replacing the
                // ResourceCustom set does not change them.
                return Zenvitor.AudioRecorder.Properties.Resources.alert_x2;
            }
        }
        public Image RegisterIcon
        {
            get
            {
                // The resource member name begins with an underscore, _lock_x2, and is used as it
                // stands.
                return Zenvitor.AudioRecorder.Properties.Resources._lock_x2;
            }
        }
        public Image RegisterAward
        {
            get
            {
                return Zenvitor.AudioRecorder.Properties.Resources.award_x2;
            }
        }

        #region Editor

        public Image EditorLoadFile
        {
            get
            {
                // The editor's menu heading icons come from ResourceEditor, one image each.
                return ResourceEditor.load_file_editor_x2;
            }
        }
        public Image EditorFile
        {
            get
            {
                return ResourceEditor.file_editor_x2;
            }
        }
        public Image EditorEdit
        {
            get
            {
                return ResourceEditor.edit_editor_x2;
            }
        }
        public Image EditorTool
        {
            get
            {
                return ResourceEditor.tool_editor_x2;
            }
        }
        public Image EditorZoom
        {
            get
            {
                return ResourceEditor.zoom_editor_x2;
            }
        }
        public Image EditorHelp
        {
            get
            {
                return ResourceEditor.help_editor_x2;
            }
        }

        /// <summary>
        /// Zoom in and zoom out are Normal, Hover, Down triples.
        /// </summary>
        public Image EditorZoomInNormal
        {
            get
            {
                return ResourceEditor.zoomin_normal_x2;
            }
        }
        public Image EditorZoomInHover
        {
            get
            {
                return ResourceEditor.zoomin_hover_x2;
            }
        }
        public Image EditorZoomInDown
        {
            get
            {
                return ResourceEditor.zoomin_down_x2;
            }
        }

        /// <summary>
        /// Zoom out mirrors zoom in with its own three resources.
        /// </summary>
        public Image EditorZoomOutNormal
        {
            get
            {
                return ResourceEditor.zoomout_normal_x2;
            }
        }
        public Image EditorZoomOutHover
        {
            get
            {
                return ResourceEditor.zoomout_hover_x2;
            }
        }
        public Image EditorZoomOutDown
        {
            get
            {
                return ResourceEditor.zoomout_down_x2;
            }
        }

        public Image EditorPlayTime
        {
            get
            {
                // The only Editor-prefixed property that reads ResourceCustom. It returns the same
                // schaduler_x2 image as SchedulerNormal.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.schaduler_x2;
            }
        }
        /// <summary>
        /// Play-all and play-selection each have four states, with a Disabled image in addition to
        /// Normal, Hover and Down.
        /// </summary>
        public Image EditorPlayAllNormal
        {
            get
            {
                return ResourceEditor.play_editor_normal_x2;
            }
        }
        public Image EditorPlayAllHover
        {
            get
            {
                return ResourceEditor.play_editor_hover_x2;
            }
        }
        public Image EditorPlayAllDown
        {
            get
            {
                return ResourceEditor.play_editor_down_x2;
            }
        }
        public Image EditorPlayAllDisabled
        {
            get
            {
                return ResourceEditor.play_editor_disable_x2;
            }
        }
        /// <summary>
        /// The play-selection images read playselect_editor resources.
        /// </summary>
        public Image EditorPlaySelNormal
        {
            get
            {
                return ResourceEditor.playselect_editor_normal_x2;
            }
        }
        public Image EditorPlaySelHover
        {
            get
            {
                return ResourceEditor.playselect_editor_hover_x2;
            }
        }
        public Image EditorPlaySelDown
        {
            get
            {
                return ResourceEditor.playselect_editor_down_x2;
            }
        }
        public Image EditorPlaySelDisabled
        {
            get
            {
                return ResourceEditor.playselect_editor_disable_x2;
            }
        }
        /// <summary>
        /// Editor pause has no Disabled image, while play and stop do.
        /// </summary>
        public Image EditorPauseNormal
        {
            get
            {
                return ResourceEditor.pause_editor_normal_x2;
            }
        }
        public Image EditorPauseHover
        {
            get
            {
                return ResourceEditor.pause_editor_hover_x2;
            }
        }
        public Image EditorPauseDown
        {
            get
            {
                return ResourceEditor.pause_editor_down_x2;
            }
        }

        /// <summary>
        /// Editor stop has four states including Disabled.
        /// </summary>
        public Image EditorStopNormal
        {
            get
            {
                return ResourceEditor.stop_editor_normal_x2;
            }
        }
        public Image EditorStopHover
        {
            get
            {
                return ResourceEditor.stop_editor_hover_x2;
            }
        }
        public Image EditorStopDown
        {
            get
            {
                return ResourceEditor.stop_editor_down_x2;
            }
        }
        public Image EditorStopDisabled
        {
            get
            {
                return ResourceEditor.stop_editor_disable_x2;
            }
        }

        /// <summary>
        /// Export has Normal, Hover and Disabled images but no Down.
        /// </summary>
        public Image EditorExportNormal
        {
            get
            {
                return ResourceEditor.export_editor_normal_x2;
            }
        }
        public Image EditorExportHover
        {
            get
            {
                return ResourceEditor.export_editor_hover_x2;
            }
        }
        public Image EditorExportDisabled
        {
            get
            {
                return ResourceEditor.export_editor_disable_x2;
            }
        }

        /// <summary>
        /// Editor cancel reads resources spelled concel, used as they stand.
        /// </summary>
        public Image EditorCancelNormal
        {
            get
            {
                return ResourceEditor.concel_editor_normal_x2;
            }
        }
        public Image EditorCancelHover
        {
            get
            {
                return ResourceEditor.concel_editor_hover_x2;
            }
        }

        /// <summary>
        /// These load-file button images are different from EditorLoadFile above, which reads
        /// load_file_editor_x2 for the menu heading.
        /// </summary>
        public Image EditorLoadFileNormal
        {
            get
            {
                return ResourceEditor.load_file_normal_x2;
            }
        }
        public Image EditorLoadFileHover
        {
            get
            {
                return ResourceEditor.load_file_hover_x2;
            }
        }

        /// <summary>
        /// Save-as and close are Normal and Hover pairs from ResourceEditor.
        /// </summary>
        public Image EditorSaveAsNormal
        {
            get
            {
                return ResourceEditor.saveas_normal_x2;
            }
        }
        public Image EditorSaveAsHover
        {
            get
            {
                return ResourceEditor.saveas_hover_x2;
            }
        }

        /// <summary>
        /// ResourceEditor.close_normal_x2 is read through a different class than
        /// HeaderCloseBtnNormal's ResourceCustom.close_normal_x2.
        /// </summary>
        public Image EditorCloseNormal
        {
            get
            {
                return ResourceEditor.close_normal_x2;
            }
        }
        public Image EditorCloseHover
        {
            get
            {
                return ResourceEditor.close_hover_x2;
            }
        }

        /// <summary>
        /// Cut and copy each have a Normal and Hover pair.
        /// </summary>
        public Image EditorCutNormal
        {
            get
            {
                return ResourceEditor.cut_normal_x2;
            }
        }
        public Image EditorCutHover
        {
            get
            {
                return ResourceEditor.cut_hover_x2;
            }
        }
        public Image EditorCopyNormal
        {
            get
            {
                return ResourceEditor.copy_normal_x2;
            }
        }
        public Image EditorCopyHover
        {
            get
            {
                return ResourceEditor.copy_hover_x2;
            }
        }

        /// <summary>
        /// Paste comes in three modes, append, insert and mix, each with its own pair.
        /// </summary>
        public Image EditorPasteAppendNormal
        {
            get
            {
                return ResourceEditor.pasteappend_normal_x2;
            }
        }
        public Image EditorPasteAppendHover
        {
            get
            {
                return ResourceEditor.pasteappend_hover_x2;
            }
        }
        public Image EditorPasteInsertNormal
        {
            get
            {
                return ResourceEditor.pasteinsert_normal_x2;
            }
        }
        public Image EditorPasteInsertHover
        {
            get
            {
                return ResourceEditor.pasteinsert_hover_x2;
            }
        }
        public Image EditorPasteMixNormal
        {
            get
            {
                return ResourceEditor.pastemix_normal_x2;
            }
        }
        public Image EditorPasteMixHover
        {
            get
            {
                return ResourceEditor.pastemix_hover_x2;
            }
        }

        /// <summary>
        /// The selection tools (delete selection, reduce to selection, select all, invert
        /// selection) are Normal and Hover pairs.
        /// </summary>
        public Image EditorDeleteSelNormal
        {
            get
            {
                return ResourceEditor.deleteselection_normal_x2;
            }
        }
        public Image EditorDeleteSelHover
        {
            get
            {
                return ResourceEditor.deleteselection_hover_x2;
            }
        }

        public Image EditorReduceToSelNormal
        {
            get
            {
                return ResourceEditor.reducetoselection_normal_x2;
            }
        }
        public Image EditorReduceToSelHover
        {
            get
            {
                return ResourceEditor.reducetoselection_hover_x2;
            }
        }

        /// <summary>
        /// select_all images are also returned by ContentMenuSelectAllNormal and
        /// ContentMenuSelectAllHover.
        /// </summary>
        public Image EditorSelectAllNormal
        {
            get
            {
                return ResourceEditor.selectall_normal_x2;
            }
        }
        public Image EditorSelectAllHover
        {
            get
            {
                return ResourceEditor.selectall_hover_x2;
            }
        }

        public Image EditorInvertSelNormal
        {
            get
            {
                return ResourceEditor.invertselection_normal_x2;
            }
        }
        public Image EditorInvertSelHover
        {
            get
            {
                return ResourceEditor.invertselection_hover_x2;
            }
        }

        public Image EditorInsertSilenceNormal
        {
            get
            {
                return ResourceEditor.load_file_normal_x2;
            }
        }
        public Image EditorInsertSilenceSelHover
        {
            get
            {
                return ResourceEditor.load_file_hover_x2;
            }
        }

        /// <summary>
        /// The sound-file operations (append, insert, mix, overwrite) each have a Normal and Hover
        /// pair.
        /// </summary>
        public Image EditorAppendSoundNormal
        {
            get
            {
                return ResourceEditor.appendsoundfile_normal_x2;
            }
        }
        public Image EditorAppendSoundHover
        {
            get
            {
                return ResourceEditor.appendsoundfile_hover_x2;
            }
        }

        public Image EditorInsertSoundNormal
        {
            get
            {
                return ResourceEditor.insertsoundfile_normal_x2;
            }
        }
        public Image EditorInsertSoundHover
        {
            get
            {
                return ResourceEditor.insertsoundfile_hover_x2;
            }
        }

        public Image EditorMixSoundNormal
        {
            get
            {
                return ResourceEditor.mixsoundfile_normal_x2;
            }
        }
        public Image EditorMixSoundHover
        {
            get
            {
                return ResourceEditor.mixsoundfile_hover_x2;
            }
        }

        public Image EditorOverwriteSoundNormal
        {
            get
            {
                return ResourceEditor.overwritewithsoundfile_normal_x2;
            }
        }
        public Image EditorOverwriteSoundHover
        {
            get
            {
                return ResourceEditor.overwritewithsoundfile_hover_x2;
            }
        }

        /// <summary>
        /// Zoom-to-selection reads resources spelled zooltoselection, used as they stand.
        /// </summary>
        public Image EditorZoomToSelectionNormal
        {
            get
            {
                return ResourceEditor.zooltoselection_normal_x2;
            }
        }
        public Image EditorZoomToSelectionHover
        {
            get
            {
                return ResourceEditor.zooltoselection_hover_x2;
            }
        }

        /// <summary>
        /// Zoom-to-full-wave is a Normal and Hover pair.
        /// </summary>
        public Image EditorZoomToFullWaveNormal
        {
            get
            {
                return ResourceEditor.zoomtofullwave_normal_x2;
            }
        }
        public Image EditorZoomToFullWaveHover
        {
            get
            {
                return ResourceEditor.zoomtofullwave_hover_x2;
            }
        }

        /// <summary>
        /// How-to-use is a Normal and Hover pair.
        /// </summary>
        public Image EditorHowToUseNormal
        {
            get
            {
                return ResourceEditor.howtouse_normal_x2;
            }
        }
        public Image EditorHowToUseHover
        {
            get
            {
                return ResourceEditor.howtouse_hover_x2;
            }
        }

        #region 18 pixels context menu
        public Image Logo18
        {
            get
            {
                // Despite the property name and region title, this returns logo36.
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.logo36;
            }
        }

        /// <summary>
        /// Context-menu entries are Normal and Hover pairs read from ResourceCustom members
        /// prefixed right_.
        /// </summary>
        public Image ContentMenuAddToiTunesNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addtoituns_normal_x2;
            }
        }
        public Image ContentMenuAddToiTunesHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addtoituns_hover_x2;
            }
        }

        /// <summary>
        /// The convert entry reads right_convert resources.
        /// </summary>
        public Image ContentMenuConvertNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_convert_normal_x2;
            }
        }
        public Image ContentMenuConvertHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_convert_hover_x2;
            }
        }

        /// <summary>
        /// The delete, edit and edit-name entries each have their own right_ resources.
        /// </summary>
        public Image ContentMenuDeleteNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_delete_normal_x2;
            }
        }
        public Image ContentMenuDeleteHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_delete_hover_x2;
            }
        }

        public Image ContentMenuEditNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_edit_normal_x2;
            }
        }
        public Image ContentMenuEditHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_edit_hover_x2;
            }
        }

        public Image ContentMenuEditNameNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_editname_normal_x2;
            }
        }
        public Image ContentMenuEditNameHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_editname_hover_x2;
            }
        }

        /// <summary>
        /// Identify, open-folder, play and remove follow the same pattern.
        /// </summary>
        public Image ContentMenuIdentifyNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_identify_normal_x2;
            }
        }
        public Image ContentMenuIdentifyHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_identify_hover_x2;
            }
        }

        public Image ContentMenuOpenFolderNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_openfolder_normal_x2;
            }
        }
        public Image ContentMenuOpenFolderHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_openfolder_hover_x2;
            }
        }

        public Image ContentMenuPlayNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_play_normal_x2;
            }
        }
        public Image ContentMenuPlayHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_play_hover_x2;
            }
        }

        /// <summary>
        /// The remove entry reads right_remove resources.
        /// </summary>
        public Image ContentMenuRemoveNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_remove_normal_x2;
            }
        }
        public Image ContentMenuRemoveHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_remove_hover_x2;
            }
        }

        public Image ContentMenuSelectAllNormal
        {
            get
            {
                // Reads ResourceEditor rather than ResourceCustom and shares its images with
                // EditorSelectAllNormal and EditorSelectAllHover.
                return ResourceEditor.selectall_normal_x2;
            }
        }
        public Image ContentMenuSelectAllHover
        {
            get
            {
                return ResourceEditor.selectall_hover_x2;
            }
        }
        
        /// <summary>
        /// Add-to-playlist and add-local-music (the next two properties) return the same
        /// right_addlocalmusic images, so the two menu entries look identical.
        /// </summary>
        public Image ContentMenuAddToPlaylistNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addlocalmusic_x2;
            }
        }
        public Image ContentMenuAddToPlaylistHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addlocalmusic_hover_x2;
            }
        }

        /// <summary>
        /// Expression-bodied duplicate of the ContentMenuAddToPlaylist images.
        /// </summary>
        public Image ContentMenuAddLocalMusicNormal => ResourceCustom.right_addlocalmusic_x2;
        public Image ContentMenuAddLocalMusicHover => ResourceCustom.right_addlocalmusic_hover_x2;

        /// <summary>
        /// The add-to-download entry reads right_addtodownload resources.
        /// </summary>
        public Image ContentMenuAddToDownloadNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addtodownload_x2;
            }
        }
        public Image ContentMenuAddToDownloadHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addtodownload_hover_x2;
            }
        }

        /// <summary>
        /// The add-to-favorite entry reads resources spelled right_addtofavorit.
        /// </summary>
        public Image ContentMenuAddToFavoriteNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addtofavorit_x2;
            }
        }
        public Image ContentMenuAddToFavoriteHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_addtofavorit_hover_x2;
            }
        }

        /// <summary>
        /// Start, stop and record context-menu entries are Normal and Hover pairs.
        /// </summary>
        public Image ContentMenuStartNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_start_x2;
            }
        }
        public Image ContentMenuStartHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_start_hover_x2;
            }
        }

        public Image ContentMenuStopNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_stop_x2;
            }
        }
        public Image ContentMenuStopHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_stop_hover_x2;
            }
        }

        public Image ContentMenuRecordNormal
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_recorder_x2;
            }
        }
        public Image ContentMenuRecordHover
        {
            get
            {
                return Zenvitor.AudioRecorder.Resource.ResourceCustom.right_recorder_hover_x2;
            }
        }
        #endregion

        #endregion

        #region Audio index
        /// <summary>
        /// Audio index play and stop are Normal, Hover, Down triples written as expression bodies.
        /// </summary>
        public Image PlayMusicIndexNormal => ResourceCustom.play_music_index_normal_x2;
        public Image PlayMusicIndexHover => ResourceCustom.play_music_index_hover_x2;
        public Image PlayMusicIndexDown => ResourceCustom.play_music_index_down_x2;

        public Image StopMusicIndexNormal => ResourceCustom.stop_music_index_normal_x2;
        public Image StopMusicIndexHover => ResourceCustom.stop_music_index_hover_x2;
        public Image StopMusicIndexDown => ResourceCustom.stop_music_index_down_x2;
        #endregion

        #region downloader task
        /// <summary>
        /// Downloader task items have single stop and delete images.
        /// </summary>
        public Image TaskItemStop => ResourceCustom.task_item_stop_x2;
        public Image TaskItemDelete => ResourceCustom.task_item_delete_x2;
        #endregion

        #region Video convert to audio
        /// <summary>
        /// A single image for video-to-music conversion.
        /// </summary>
        public Image VideoConvertMusic => ResourceCustom.video_convert_music_x2;
        #endregion

        #region  Identify
        /// <summary>
        /// The in-progress identify image reads download_origi_x2. Success, failure and waiting
        /// reuse itunes_ok_x2, error_x2 and wait_x2.
        /// </summary>
        public Image IdentifyIdenfying => ResourceCustom.download_origi_x2;
        public Image IdentifySucceed => ResourceCustom.itunes_ok_x2;
        public Image IdentifyFailed => ResourceCustom.error_x2;
        public Image IdentifyWaiting => ResourceCustom.wait_x2;
        #endregion

        #region ID3
        /// <summary>
        /// The ID3 menu entries are pairs. The cover-image add and clear buttons are triples.
        /// </summary>
        public Image MenuID3EditorNormal => ResourceCustom.id3edit_x2;
        public Image MenuID3EditorHover => ResourceCustom.id3edit_hover_x2;

        public Image MenuID3IdentifyNormal => ResourceCustom.id3_x2;
        public Image MenuID3IdentifyHover => ResourceCustom.id3_hover_x2;

        /// <summary>
        /// The ID3 image add triple reads id3_add resources.
        /// </summary>
        public Image ID3ImageAddNormal => ResourceCustom.id3_add_x2;
        public Image ID3ImageAddHover => ResourceCustom.id3_add_hover_x2;
        public Image ID3ImageAddDown => ResourceCustom.id3_add_down_x2;

        /// <summary>
        /// The ID3 image clear triple reads id3_clear resources.
        /// </summary>
        public Image ID3ImageClearNormal => ResourceCustom.id3_clear_x2;
        public Image ID3ImageClearHover => ResourceCustom.id3_clear_hover_x2;
        public Image ID3ImageClearDown => ResourceCustom.id3_clear_down_x2;
        #endregion

        #region CD
        /// <summary>
        /// The CD burn and rip menu entries are Normal and Hover pairs. Rip reads cd_crawl
        /// resources.
        /// </summary>
        public Image MenuCDBurnerNormal => ResourceCustom.burncd_x2;
        public Image MenuCDBurnerHover => ResourceCustom.burncd_hover_x2;

        public Image MenuCDRipperNormal => ResourceCustom.cd_crawl_x2;
        public Image MenuCDRipperHover => ResourceCustom.cd_crawl_hover_x2;

        /// <summary>
        /// Open door reads cd_eject and close door reads cd_income, each as a triple.
        /// </summary>
        public Image ButtonCDOpenDoorNormal => ResourceCustom.cd_eject_x2;
        public Image ButtonCDOpenDoorHover => ResourceCustom.cd_eject_hover_x2;
        public Image ButtonCDOpenDoorDown => ResourceCustom.cd_eject_down_x2;

        public Image ButtonCDCloseDoorNormal => ResourceCustom.cd_income_x2;
        public Image ButtonCDCloseDoorHover => ResourceCustom.cd_income_hover_x2;
        public Image ButtonCDCloseDoorDown => ResourceCustom.cd_income_down_x2;

        /// <summary>
        /// The CD info button is a Normal, Hover, Down triple.
        /// </summary>
        public Image ButtonCDGetInfoNormal => ResourceCustom.cd_info_x2;
        public Image ButtonCDGetInfoHover => ResourceCustom.cd_info_hover_x2;
        public Image ButtonCDGetInfoDown => ResourceCustom.cd_info_down_x2;
        #endregion

        #region Search Music
        /// <summary>
        /// Track search menu pair.
        /// </summary>
        public Image MenuSearchNormal => ResourceCustom.track_search_x2;
        public Image MenuSearchHover => ResourceCustom.track_search_hover_x2;
        #endregion

        #region player mode
        /// <summary>
        /// Five playback modes, each with a Normal, Hover, Down triple: one track, loop one,
        /// sequential, loop list and random. The class does not say which mode is current.
        /// </summary>
        public Image OneTrackPlayNormal => ResourceCustom.one_play_x2;
        public Image OneTrackPlayHover => ResourceCustom.one_play_hover_x2;
        public Image OneTrackPlayDown => ResourceCustom.one_play_down_x2;

        /// <summary>
        /// Loop-track reads loop_one resources.
        /// </summary>
        public Image LoopTrackPlayNormal => ResourceCustom.loop_one_x2;
        public Image LoopTrackPlayHover => ResourceCustom.loop_one_hover_x2;
        public Image LoopTrackPlayDown => ResourceCustom.loop_one_down_x2;

        /// <summary>
        /// Sequential play reads order_play resources.
        /// </summary>
        public Image SequentialPlayNormal => ResourceCustom.order_play_x2;
        public Image SequentialPlayHover => ResourceCustom.order_play_hover_x2;
        public Image SequentialPlayDown => ResourceCustom.order_play_down_x2;

        public Image LoopListPlayNormal => ResourceCustom.loop_list_x2;
        public Image LoopListPlayHover => ResourceCustom.loop_list_hover_x2;
        public Image LoopListPlayDown => ResourceCustom.loop_list_down_x2;

        /// <summary>
        /// Random play is the last of the five mode triples.
        /// </summary>
        public Image RandomPlayNormal => ResourceCustom.random_play_x2;
        public Image RandomPlayHover => ResourceCustom.random_play_hover_x2;
        public Image RandomPlayDown => ResourceCustom.random_play_down_x2;
        #endregion

        #region rec setting
        /// <summary>
        /// Recording input and format buttons are triples. Their Normal resources are spelled
        /// nromal and are used as they stand.
        /// </summary>
        public Image AudioInputNormal => ResourceCustom.audio_input_nromal_2x;
        public Image AudioInputHover => ResourceCustom.audio_input_hover_2x;
        public Image AudioInputDown => ResourceCustom.audio_input_down_2x;

        /// <summary>
        /// The recording format triple reads audio_format resources.
        /// </summary>
        public Image RecFormatNormal => ResourceCustom.audio_format_nromal_2x;
        public Image RecFormatHover => ResourceCustom.audio_format_hover_2x;
        public Image RecFormatDown => ResourceCustom.audio_format_down_2x;
        #endregion

        #region Register
        /// <summary>
        /// The purchase button is a triple read from top_menu_cart resources.
        /// </summary>
        public Image PurchaseNormal => ResourceCustom.top_menu_cart_normal_2x;
        public Image PurchaseHover => ResourceCustom.top_menu_cart_hover_2x;
        public Image PurchaseDown => ResourceCustom.top_menu_cart_down_2x;
        #endregion

        #region New user tip
        /// <summary>
        /// A single image for the new-user tip, read from tips2_2x.
        /// </summary>
        public Image NewerTip => ResourceCustom.tips2_2x;
        #endregion

        #region Icon
        /// <summary>
        /// These four members return System.Drawing.Icon rather than Image. That is the same type
        /// as the short name Icon under the using directive.
        /// </summary>
        public System.Drawing.Icon AppIcon => ResourceCustom.audio_recorder;
        public System.Drawing.Icon RecordingIcon => ResourceCustom.logo_fresh;
        public System.Drawing.Icon PausedIcon => ResourceCustom.logo_stop;
        public System.Drawing.Icon FeedbackIcon => ResourceCustom.feedback;
        #endregion

        #endregion
    }
}
