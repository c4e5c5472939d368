/*
 * Runs the CD ripping dialog: it lists the tracks on a chosen drive, shows disc details looked up
 * online, and starts or stops ripping through the static Zenvitor.CDRipper.CDRipper API. OnLoad
 * subscribes the form to the ripper's static events, and closing unsubscribes it, so the library
 * stops calling back into a closed form. Every callback that touches controls goes through
 * ControlExtensions.SafeInvokeCallback. Picking a drive clears the grid and the disc details,
 * checks the drive and reloads tracks on a background task. Progress events update the status cell
 * of each row. Output settings come from AppConfig in LoadConfigs and are written back by
 * SaveConfigs before each rip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;
using log4net;
namespace Zenvitor.AudioRecorder {
	/// <summary>
	/// The grid's fifth column (index 4) holds the status cell that every progress handler writes
	/// to. Each row's Tag holds the TrackInfo it was built from.
	/// </summary>
	public class CDRipperForm : PopupFrameForm {
		/// <summary>
		/// A static flag shared by all open instances. It is set only through CDDBAvaliable, from
		/// the handler hooked in the static constructor.
		/// </summary>
		private static bool cddbAvaliable = false;
		/// <summary>
		/// Grid row indexes of the tracks in the current rip, in display order. btnStart_Click sets
		/// it, and completion or failure sets it back to null. Only MergeFile progress reads it.
		/// </summary>
		private List<int> rippingRows;
		private Zenvitor.CDRipper.DeviceInfo selectedDevice;
		/// <summary>
		/// While true, GetCDTracks refuses to reload the grid and the fetch-info button stays
		/// disabled.
		/// </summary>
		private bool rippingTracks;
		private IContainer components;
		private DataGridViewConvertFile dgvTracks;
		private Label lblSelectDriver;
		private RoundDropDownList cboDevices;
		private RoundButton2 btnRefresh;
		private Label lblFiles;
		private PanelEx pnlTop;
		private PanelEx pnlBottom;
		private PanelEx pnlSettings;
		private PanelEx pnlMid;
		private CircleButton btnOpenFolder;
		private Label lblOutDir;
		private RoundDropDownList cboAudioFormats;
		private RoundLabel txtOutputDir;
		private Label lblOutFormat;
		private CircleButton btnBrowse;
		private RoundDropDownList cboAudioQuality;
		private Label lblAudioQuality;
		private CircleButton btnCloseDoor;
		private CircleButton btnOpenDoor;
		private RoundButton2 btnClose;
		private RoundButton2 btnStart;
		private CustomCheckBox chkEject;
		private RadioButton rbtnOneFile;
		private RadioButton rbtnSepFiles;
		private Label lblInterval;
		private Label lblDriverStatus;
		private NumericUpDown nudInterval;
		private ToolTip toolTip;
		private PanelEx pnlStatus;
		private Label lblStatus;
		private PanelEx pnlCDInfo;
		private Label lblCDDBInfo;
		private Panel pnlCDInfoContent;
		private PictureBox picCDCover;
		private Label lblCDGenre;
		private Label lblCDYear;
		private Label lblCDArtist;
		private Label lblCDAlbum;
		private CircleButton btnFetchCDInfo;
		private RoundTextBox txtCDGenre;
		private RoundTextBox txtCDYear;
		private RoundTextBox txtCDArtist;
		private RoundTextBox txtCDAlbum;
		private DataGridViewCustomCheckColumn colChk;
		private DataGridViewTextBoxColumn colIndex;
		private DataGridViewTextBoxColumn colTrack;
		private DataGridViewTextBoxColumn colDuration;
		private DataGridViewProcessColumn colStatus;
		/// <summary>
		/// The setter raises CDDBAvaliableChanged only when the value actually changes, so repeated
		/// reports of the same state do not make every form re-check its fetch button.
		/// </summary>
		private static bool CDDBAvaliable {
			get {
				return CDRipperForm.cddbAvaliable;
			}
			set {
				if ((CDRipperForm.cddbAvaliable != value)) {
					CDRipperForm.cddbAvaliable = value;
					EventHandler cDDBAvaliableChanged = CDRipperForm.CDDBAvaliableChanged;
					if ((cDDBAvaliableChanged != null)) {
						cDDBAvaliableChanged(null, EventArgs.Empty);
					}
				}
			}
		}
		/// <summary>
		/// Starts with an empty handler, so the invocation list is not null even when no form has
		/// subscribed.
		/// </summary>
		private static event EventHandler CDDBAvaliableChanged = delegate {
		};
		/// <summary>
		/// Runs once per process, before the class is first used. It initialises the ripper library
		/// and forwards CDDB server availability into the shared static flag for all instances.
		/// </summary>
		static CDRipperForm() {
			Zenvitor.CDRipper.CDRipper.Init();
			Zenvitor.CDRipper.CDRipper.onCddbServersAvailable += delegate(bool available) {
				CDDBAvaliable = available;
			};
		}
		private ILog log = LogManager.GetLogger(typeof(CDRipperForm));
		/// <summary>
		/// Maps TrackInfo.Index to its grid row so that progress events, which carry a track index,
		/// can find the row. It is cleared together with the grid, and for a duplicated index only
		/// the first row is kept.
		/// </summary>
		private Dictionary<int, DataGridViewRow> rowIndexes = new Dictionary<int, DataGridViewRow>();
		/// <summary>
		/// -1 means no track has been logged yet in this rip. The value only limits the "track
		/// index" log line to once per track change.
		/// </summary>
		private int curRipperIndex = -1;
		/// <summary>
		/// Incremented by each GetCDTracks call. Background results carrying an older number are
		/// discarded.
		/// </summary>
		private int trackLoadVersion;
		private Pen seperatorPen = new Pen(ResMgr.Table.ContentSeperatorDarkColor);
		/// <summary>
		/// Assigning a value that differs (by !=) runs OnSelectedDeviceChanged, which clears the
		/// grid and the disc details and reloads tracks. Assigning the same drive again does
		/// nothing.
		/// </summary>
		private Zenvitor.CDRipper.DeviceInfo SelectedDevice {
			get {
				return this.selectedDevice;
			}
			set {
				if ((this.selectedDevice != value)) {
					this.selectedDevice = value;
					this.OnSelectedDeviceChanged();
				}
			}
		}
		/// <summary>
		/// Each real change re-evaluates whether disc info may be fetched, because a running rip
		/// disables fetching.
		/// </summary>
		private bool RippingTracks {
			get {
				return this.rippingTracks;
			}
			set {
				if ((this.rippingTracks != value)) {
					this.rippingTracks = value;
					this.OnRippingTracksChanged();
				}
			}
		}
		/// <summary>
		/// The order matters. The controls must exist before ClearCDInfo and LoadVisualStyles touch
		/// them, and OnLanguageChanged sets texts before its UpdateLayout call measures the labels'
		/// preferred sizes.
		/// </summary>
		public CDRipperForm() {
			this.InitializeComponent();
			this.ClearCDInfo();
			this.LoadVisualStyles();
			this.OnLanguageChanged();
		}
		/// <summary>
		/// Events are bound before LoadDevices, so status and rip events raised while the first
		/// drive is being selected already reach this form.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			this.BindRipperEvents();
			this.LoadDevices();
			this.LoadConfigs();
		}
		/// <summary>
		/// While a rip is running, any answer other than Yes cancels the close. If the close goes
		/// ahead, the form unsubscribes from the static ripper events and stops the rip. When
		/// base.OnClosing or the prompt cancels, both steps are skipped.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);
			if (Zenvitor.CDRipper.CDRipper.IsRipping && MessageBoxForm.Show(this, LangEx.Get("RippingWarn"), LangEx.Get("CDRipper"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
				e.Cancel = true;
			}
			if (!e.Cancel) {
				this.UnBindRipperEvents();
				if (Zenvitor.CDRipper.CDRipper.IsRipping) {
					Zenvitor.CDRipper.CDRipper.StopRip();
				}
			}
		}
		/// <summary>
		/// Draws a one-pixel separator on the panel's top edge. The line length uses the form's
		/// width, and anything past the panel is clipped.
		/// </summary>
		private void pnlMid_Paint(object sender, PaintEventArgs e) {
			e.Graphics.DrawLine(this.seperatorPen, 0, 0, base.Width, 0);
		}
		private void pnlSettings_Paint(object sender, PaintEventArgs e) {
			e.Graphics.DrawLine(this.seperatorPen, 0, 0, base.Width, 0);
		}
		private void pnlBottom_Paint(object sender, PaintEventArgs e) {
			e.Graphics.DrawLine(this.seperatorPen, 0, 0, base.Width, 0);
		}
		/// <summary>
		/// Width - 1 keeps the right edge inside the panel. The height is not reduced, so the
		/// bottom line lies one pixel past the client area.
		/// </summary>
		private void pnlCDInfo_Paint(object sender, PaintEventArgs e) {
			Rectangle clientRectangle = this.pnlCDInfo.ClientRectangle;
			e.Graphics.DrawRectangle(this.seperatorPen, clientRectangle.Left, clientRectangle.Top, clientRectangle.Width - 1, clientRectangle.Height);
		}
		/// <summary>
		/// Both width and height are reduced by one, so all four border sides fall inside the
		/// picture box.
		/// </summary>
		private void picCDCover_Paint(object sender, PaintEventArgs e) {
			Rectangle clientRectangle = this.picCDCover.ClientRectangle;
			e.Graphics.DrawRectangle(this.seperatorPen, clientRectangle.Left, clientRectangle.Top, clientRectangle.Width - 1, clientRectangle.Height - 1);
		}
		/// <summary>
		/// Unlike the other paint handlers, this one creates a new pen on each paint and disposes
		/// it afterwards.
		/// </summary>
		private void pnlStatus_Paint(object sender, PaintEventArgs e) {
			using (Pen pen = new Pen(ResMgr.Table.ContentSeperatorDarkColor)) {
				e.Graphics.DrawLine(pen, 0, 0, base.Width, 0);
			}
		}
		/// <summary>
		/// The pause between tracks only applies when all tracks go into one file, so its label and
		/// spinner follow that radio button.
		/// </summary>
		private void rbtnOneFile_CheckedChanged(object sender, EventArgs e) {
			this.lblInterval.Enabled = this.nudInterval.Enabled = this.rbtnOneFile.Checked;
		}
		private void btnRefresh_Click(object sender, EventArgs e) {
			this.GetCDTracks();
		}
		/// <summary>
		/// Start needs at least one selected row. The items/minutes summary is recomputed on every
		/// selection change.
		/// </summary>
		private void dgvTracks_SelectionChanged(object sender, EventArgs e) {
			this.btnStart.Enabled = (this.dgvTracks.SelectedRows.Count > 0);
			this.UpdateSelectedInfo();
		}
		/// <summary>
		/// A failure is only logged and is never shown to the user. With no drive selected, the
		/// click does nothing.
		/// </summary>
		private void btnOpenDoor_RegionClick(object sender, EventArgs e) {
			if (this.SelectedDevice != null) {
				try {
					Zenvitor.CDRipper.CDRipper.OpenDoor(this.SelectedDevice);
				}
				catch (Exception ex) {
					this.log.ErrorFormat("Failed to open door, {0}, {1}.", this.SelectedDevice.ToString(), ex.Message);
				}
			}
		}
		private void btnCloseDoor_RegionClick(object sender, EventArgs e) {
			if (this.SelectedDevice != null) {
				try {
					Zenvitor.CDRipper.CDRipper.CloseDoor(this.SelectedDevice);
				}
				catch (Exception ex) {
					this.log.ErrorFormat("Failed to close door, {0}, {1}.", this.SelectedDevice.ToString(), ex.Message);
				}
			}
		}
		/// <summary>
		/// Clears the displayed details first and disables the button until OnCddbInfoAvailable
		/// re-enables it. With no drive selected, the button keeps its state.
		/// </summary>
		private void btnFetchCDInfo_RegionClick(object sender, EventArgs e) {
			this.ClearCDInfo();
			if (this.SelectedDevice != null) {
				this.btnFetchCDInfo.Enabled = false;
				Zenvitor.CDRipper.CDRipper.FetchCDDBInfo(this.SelectedDevice, 10);
			}
		}
		/// <summary>
		/// Keeps the summary label right-aligned against the disc info panel's left edge whenever
		/// its text width changes.
		/// </summary>
		private void lblFiles_SizeChanged(object sender, EventArgs e) {
			this.lblFiles.Left = this.pnlCDInfo.Left - this.lblFiles.PreferredWidth;
		}
		/// <summary>
		/// Opens the folder shown in the form. If that text is empty, it falls back to the
		/// configured output folder.
		/// </summary>
		private void btnOpenFolder_RegionClick(object sender, EventArgs e) {
			FileDirectoryHelper.OpenDirectory((!string.IsNullOrEmpty(this.txtOutputDir.Text) ? this.txtOutputDir.Text : AppConfig.CDRipperOutputDir), "");
		}
		/// <summary>
		/// The configured folder is preselected only if it still exists. A chosen path goes only
		/// into the label, and SaveConfigs copies it to AppConfig on the next Start.
		/// </summary>
		private void btnBrowse_RegionClick(object sender, EventArgs e) {
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()) {
				folderBrowserDialog.Description = LangEx.Get("SelectFolder");
				folderBrowserDialog.ShowNewFolderButton = true;
				folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
				if (Directory.Exists(AppConfig.CDRipperOutputDir)) {
					folderBrowserDialog.SelectedPath = AppConfig.CDRipperOutputDir;
				}
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath)) {
					this.txtOutputDir.Text = folderBrowserDialog.SelectedPath;
				}
			}
		}
		/// <summary>
		/// Works as a toggle: while a rip runs, a click stops it and returns. Otherwise it checks
		/// the trial, resets every status cell and saves the settings, so the AppConfig values used
		/// below match the form. These steps run before the drive and selection check, even if that
		/// check then returns.
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e) {
			if (Zenvitor.CDRipper.CDRipper.IsRipping) {
				Zenvitor.CDRipper.CDRipper.StopRip();
				return;
			}
			if (!RegisterMgr.WarnTrial(this, true, 0, false)) {
				return;
			}
			this.ClearTracksRippingStatus();
			this.SaveConfigs();
			if (this.SelectedDevice == null || this.dgvTracks.SelectedRows.Count == 0) {
				return;
			}
			List<Zenvitor.CDRipper.TrackInfo> tracks = new List<Zenvitor.CDRipper.TrackInfo>();
			// Selected rows are taken in grid index order, so tracks reach StartRip in display
			// order whatever order the user clicked them in.
			this.rippingRows = this.dgvTracks.GetSelectedRowsIndexOrdered();
			foreach (int rowIndex in this.rippingRows) {
				DataGridViewRow dataGridViewRow = this.dgvTracks.Rows[rowIndex];
				tracks.Add(dataGridViewRow.Tag as Zenvitor.CDRipper.TrackInfo);
				DataGridViewProcessCell dataGridViewProcessCell = dataGridViewRow.Cells[4] as DataGridViewProcessCell;
				if (dataGridViewProcessCell != null) {
					dataGridViewProcessCell.Status = DataGridViewProcessCell.CellStatus.Waiting;
				}
			}
			// The single-file radio button selects MergeFile. Any other state selects
			// SeperateFile.
			Zenvitor.CDRipper.enumRipType ripType = (!this.rbtnOneFile.Checked) ? Zenvitor.CDRipper.enumRipType.SeperateFile : Zenvitor.CDRipper.enumRipType.MergeFile;
			this.log.InfoFormat("Start ripping:{0}, {1}, {2}, {3}, {4}, {5}, {6}",
				this.SelectedDevice.ToString(),
				tracks.Count,
				AppConfig.CDRipperOutputFormat,
				AppConfig.CDRipperOutputQuality,
				AppConfig.CDRipperOutputDir,
				ripType.ToString(),
				AppConfig.CDRipperInterval);
			this.btnStart.CustomText = LangEx.Get("Stop");
			try {
				this.curRipperIndex = -1;
				this.log.Info("Starting ripping, total count: " + tracks.Count.ToString());
				// With a non-empty album name after RemoveErrorChars, files go into a subfolder.
				// For example, album "Live" with output C:\Music gives C:\Music\Live. An empty
				// album name writes straight into the output folder.
				string outputDir = AppConfig.CDRipperOutputDir;
				string album = FileNameHelper.RemoveErrorChars(this.txtCDAlbum.Text);
				if (!string.IsNullOrEmpty(album)) {
					outputDir = Path.Combine(AppConfig.CDRipperOutputDir, album);
				}
				// Set before StartRip, so a reload triggered during the call is refused. The catch
				// block restores the button text and the flag if starting throws.
				this.RippingTracks = true;
				Zenvitor.CDRipper.CDRipper.StartRip(this.SelectedDevice, tracks.ToArray(), AppConfig.CDRipperOutputFormat, AppConfig.CDRipperOutputQuality, outputDir, ripType, AppConfig.CDRipperInterval);
			}
			catch (Exception ex) {
				this.log.ErrorFormat("Failed to start ripping, {0}.", ex.Message);
				this.btnStart.CustomText = LangEx.Get("Start");
				this.RippingTracks = false;
			}
		}
		private void btnClose_Click(object sender, EventArgs e) {
			this.DoClose();
		}
		/// <summary>
		/// Stored immediately, not only when SaveConfigs runs.
		/// </summary>
		private void chkEject_IsCheckedChanged(object sender, EventArgs e) {
			AppConfig.CDRipperAutoEject = this.chkEject.IsChecked;
		}
		private void BindRipperEvents() {
			Zenvitor.CDRipper.CDRipper.onCDPlayerStatusChanged += new Zenvitor.CDRipper.CDRipper.onCDPlayerStatusChangedEventHandler(this.OnCDPlayerStatusChanged);
			Zenvitor.CDRipper.CDRipper.onRipping += new Zenvitor.CDRipper.CDRipper.onRippingEventHandler(this.OnRipping);
			Zenvitor.CDRipper.CDRipper.onCddbInfoAvailable += new Zenvitor.CDRipper.CDRipper.onCddbInfoAvailableEventHandler(this.OnCddbInfoAvailable);
			Zenvitor.CDRipper.CDRipper.onCddbCDCoverAvailable += new Zenvitor.CDRipper.CDRipper.onCddbCDCoverAvailableEventHandler(this.OnCddbCDCoverAvailable);
			CDRipperForm.CDDBAvaliableChanged += new EventHandler(this.OnCDDBAvailableChanged);
		}
		/// <summary>
		/// Removing with new delegate instances works because C# delegates compare equal by target
		/// and method.
		/// </summary>
		private void UnBindRipperEvents() {
			Zenvitor.CDRipper.CDRipper.onCDPlayerStatusChanged -= new Zenvitor.CDRipper.CDRipper.onCDPlayerStatusChangedEventHandler(this.OnCDPlayerStatusChanged);
			Zenvitor.CDRipper.CDRipper.onRipping -= new Zenvitor.CDRipper.CDRipper.onRippingEventHandler(this.OnRipping);
			Zenvitor.CDRipper.CDRipper.onCddbInfoAvailable -= new Zenvitor.CDRipper.CDRipper.onCddbInfoAvailableEventHandler(this.OnCddbInfoAvailable);
			Zenvitor.CDRipper.CDRipper.onCddbCDCoverAvailable -= new Zenvitor.CDRipper.CDRipper.onCddbCDCoverAvailableEventHandler(this.OnCddbCDCoverAvailable);
			CDRipperForm.CDDBAvaliableChanged -= new EventHandler(this.OnCDDBAvailableChanged);
		}
		/// <summary>
		/// The fetch button is re-enabled for any result, but the result is applied only when it
		/// comes from the selected drive. On Success the grid is reloaded and the album fields are
		/// filled. NotFound or Failed shows a message, and other states change nothing else.
		/// </summary>
		private void OnCddbInfoAvailable(Zenvitor.CDRipper.CDRipperCddbInfo Info, Zenvitor.CDRipper.DeviceInfo Device) {
			ControlExtensions.SafeInvokeCallback(this, delegate {
				this.btnFetchCDInfo.Enabled = true;
				this.log.InfoFormat("OnCddbInfo: device {0}, State {1}. ", (Device != null) ? Device.Desc : "null", (Info != null) ? Info.State.ToString() : "null");
				if (Device != null && Device == this.SelectedDevice) {
					if (Info.State == Zenvitor.CDRipper.enumCDDBInfoState.Success) {
						this.GetCDTracks();
						this.txtCDAlbum.Text = Info.AlbumTitle;
						this.txtCDArtist.Text = Info.AlbumArtist;
						this.txtCDGenre.Text = Info.AlbumGenre;
						this.txtCDYear.Text = Info.AlbumYear;
						return;
					}
					if (Info.State == Zenvitor.CDRipper.enumCDDBInfoState.NotFound || Info.State == Zenvitor.CDRipper.enumCDDBInfoState.Failed) {
						MessageBoxForm.Show(this, LangEx.Get("NotGetCDInfo"), LangEx.Get("CDRipper"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			});
		}
		/// <summary>
		/// Re-evaluates the fetch button on the form's thread when server availability changes.
		/// </summary>
		private void OnCDDBAvailableChanged(object sender, EventArgs e) {
			ControlExtensions.SafeInvokeCallback(this, delegate {
				this.CheckFetchingCDInfoAvaliable();
			});
		}
		/// <summary>
		/// The drive is compared before marshalling, so a cover for a drive the user has switched
		/// away from is never queued.
		/// </summary>
		private void OnCddbCDCoverAvailable(Zenvitor.CDRipper.DeviceInfo Device, Image CoverImage) {
			if (Device != null && Device == this.SelectedDevice) {
				ControlExtensions.SafeInvokeCallback(this, delegate {
					this.picCDCover.Image = CoverImage;
				});
			}
		}
		/// <summary>
		/// With no drive selected, the icon shows not-ready whatever drive sent the event. Events
		/// from other drives are ignored. When the selected drive becomes ready, the icon turns to
		/// a tick and the track list reloads.
		/// </summary>
		private void OnCDPlayerStatusChanged(Zenvitor.CDRipper.DeviceInfo device, bool isReady) {
			this.log.InfoFormat("Device status changed: {0}, {1}.", device.Desc, isReady.ToString());
			ControlExtensions.SafeInvokeCallback(this, delegate {
				if (this.SelectedDevice == null) {
					this.lblDriverStatus.Image = ResMgr.Table.Invalid;
					this.toolTip.SetToolTip(this.lblDriverStatus, LangEx.Get("CDRipperNotReady"));
					return;
				}
				if (this.SelectedDevice == device) {
					if (isReady) {
						this.lblDriverStatus.Image = ResMgr.Table.Tick;
						this.toolTip.SetToolTip(this.lblDriverStatus, "");
						this.GetCDTracks();
						return;
					}
					this.lblDriverStatus.Image = ResMgr.Table.Invalid;
					this.toolTip.SetToolTip(this.lblDriverStatus, LangEx.Get("CDRipperNotReady"));
				}
			});
		}
		/// <summary>
		/// StartRip and Ripping keep RippingTracks true, while Completed and Failed clear it after
		/// their handler has run. Any other state is ignored.
		/// </summary>
		private void OnRipping(Zenvitor.CDRipper.CDRipperEventArgs e) {
			switch (e.State) {
			case Zenvitor.CDRipper.enumRipState.StartRip:
				ControlExtensions.SafeInvokeCallback(this, delegate {
					this.OnRipWaiting(e);
					this.RippingTracks = true;
				});
				return;
			case Zenvitor.CDRipper.enumRipState.Ripping:
				ControlExtensions.SafeInvokeCallback(this, delegate {
					this.OnRipRipping(e);
					this.RippingTracks = true;
				});
				return;
			case Zenvitor.CDRipper.enumRipState.Completed:
				ControlExtensions.SafeInvokeCallback(this, delegate {
					this.OnRipCompleted(e);
					this.RippingTracks = false;
				});
				return;
			case Zenvitor.CDRipper.enumRipState.Failed:
				ControlExtensions.SafeInvokeCallback(this, delegate {
					this.OnRipFailed(e);
					this.RippingTracks = false;
				});
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// An index with no row in rowIndexes, for example after the grid was cleared, is ignored.
		/// </summary>
		private void OnRipWaiting(Zenvitor.CDRipper.CDRipperEventArgs e) {
			this.log.InfoFormat("Rip waitting: {0}.", e.TrackIndex);
			if (this.rowIndexes.ContainsKey(e.TrackIndex) && this.rowIndexes[e.TrackIndex] != null) {
				DataGridViewProcessCell dataGridViewProcessCell = this.rowIndexes[e.TrackIndex].Cells[4] as DataGridViewProcessCell;
				if (dataGridViewProcessCell != null) {
					dataGridViewProcessCell.Status = DataGridViewProcessCell.CellStatus.Waiting;
				}
			}
		}
		/// <summary>
		/// The total percent always goes to the status label. In MergeFile mode that one percent is
		/// copied to every row in rippingRows, and indexes no longer inside the grid are skipped.
		/// In SeperateFile mode only the row of e.TrackIndex is updated, through rowIndexes.
		/// </summary>
		private void OnRipRipping(Zenvitor.CDRipper.CDRipperEventArgs e) {
			this.lblStatus.Text = string.Format("{0} : {1}%", LangEx.Get("CDRipperTotalProgress"), e.TotalPercent);
			if (e.RipType == Zenvitor.CDRipper.enumRipType.MergeFile) {
				this.log.DebugFormat("Cd ripper ripping, type: {0}, progress: {1}.", e.RipType.ToString(), e.TotalPercent.ToString());
				if (this.rippingRows != null) {
					foreach (int rowIndex in this.rippingRows) {
						if (rowIndex >= 0 && rowIndex < this.dgvTracks.Rows.Count) {
							DataGridViewProcessCell dataGridViewProcessCell = this.dgvTracks.Rows[rowIndex].Cells[4] as DataGridViewProcessCell;
							if (dataGridViewProcessCell != null) {
								dataGridViewProcessCell.Status = ((e.TotalPercent < 100) ? DataGridViewProcessCell.CellStatus.Processing : DataGridViewProcessCell.CellStatus.Completed);
								dataGridViewProcessCell.Percent = e.TotalPercent;
							}
						}
					}
				}
				return;
			}
			if (e.RipType == Zenvitor.CDRipper.enumRipType.SeperateFile) {
				// Logs once per new track index instead of once per progress event.
				if (this.curRipperIndex != e.TrackIndex) {
					this.curRipperIndex = e.TrackIndex;
					this.log.InfoFormat("Cd ripper ripping, type: {0}, track index: {1}.", e.RipType.ToString(), this.curRipperIndex.ToString());
				}
				if (this.rowIndexes.ContainsKey(e.TrackIndex) && this.rowIndexes[e.TrackIndex] != null) {
					DataGridViewProcessCell dataGridViewProcessCell = this.rowIndexes[e.TrackIndex].Cells[4] as DataGridViewProcessCell;
					if (dataGridViewProcessCell != null) {
						// Exactly 100 or more marks the row as Completed. Anything lower keeps it
						// Processing.
						dataGridViewProcessCell.Status = ((e.TrackPercent < 100) ? DataGridViewProcessCell.CellStatus.Processing : DataGridViewProcessCell.CellStatus.Completed);
						dataGridViewProcessCell.Percent = e.TrackPercent;
						if (e.TrackPercent >= 100) {
							this.log.InfoFormat("Track {0} ripped done.", e.TrackIndex);
						}
					}
				}
			}
		}
		/// <summary>
		/// The button text, the status label and rippingRows are reset for every completion,
		/// whether it was cancelled or finished.
		/// </summary>
		private void OnRipCompleted(Zenvitor.CDRipper.CDRipperEventArgs e) {
			this.log.Info("CD ripper completed.");
			this.btnStart.CustomText = LangEx.Get("Start");
			this.lblStatus.Text = LangEx.Get("RecordStatusIdle");
			this.rippingRows = null;
			// A completion below 100 is treated as a cancellation. For example, stopping during
			// track 3 at TrackPercent 40 in SeperateFile mode resets the statuses and returns
			// before the eject and the finish prompt.
			if ((e.RipType == Zenvitor.CDRipper.enumRipType.SeperateFile && e.TrackPercent < 100) || (e.RipType == Zenvitor.CDRipper.enumRipType.MergeFile && e.TotalPercent < 100)) {
				this.log.Info("Ripper is canceled.");
				if (this.rowIndexes.ContainsKey(e.TrackIndex) && this.rowIndexes[e.TrackIndex] != null) {
					DataGridViewProcessCell dataGridViewProcessCell = this.rowIndexes[e.TrackIndex].Cells[4] as DataGridViewProcessCell;
					if (dataGridViewProcessCell != null) {
						dataGridViewProcessCell.Status = DataGridViewProcessCell.CellStatus.None;
					}
				}
				this.ClearTracksRippingStatus();
				return;
			}
			// Ejects the drive reported by the event, which may differ from the one now selected.
			if (AppConfig.CDRipperAutoEject) {
				this.log.Info("Openning door");
				Zenvitor.CDRipper.CDRipper.OpenDoor(e.Device);
			}
			if (AppConfig.CDRipperShowFinishTip) {
				bool dontShowAgain = false;
				// The box returns the "don't show again" choice. Once it is set, the prompt is
				// turned off in the settings.
				if (MessageBoxForm.Show(this, LangEx.Get("RippingFinishTip"), LangEx.Get("CDRipper"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, true, ref dontShowAgain) == DialogResult.Yes) {
					FileDirectoryHelper.OpenDirectory(e.OutputFolder, "");
				}
				if (dontShowAgain) {
					AppConfig.CDRipperShowFinishTip = false;
				}
			}
		}
		/// <summary>
		/// Clears every status cell and shows the error. OnRipping resets RippingTracks after this
		/// returns.
		/// </summary>
		private void OnRipFailed(Zenvitor.CDRipper.CDRipperEventArgs e) {
			this.rippingRows = null;
			this.ClearTracksRippingStatus();
			MessageBoxForm.Show(this, LangEx.Get("RippingFailed") + ":\n" + e.ErrorMessage, LangEx.Get("CDRipper"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.btnStart.CustomText = LangEx.Get("Start");
			this.log.Error("Ripping failed: " + e.ErrorMessage);
		}
		/// <summary>
		/// The handler is attached before any item is added, so setting SelectedIndex to 0 assigns
		/// SelectedDevice and runs the first load. Drives are enumerated on a pool thread. With
		/// none found, the list is disabled and SelectedDevice stays null.
		/// </summary>
		private void LoadDevices() {
			this.cboDevices.ComboBox.SelectedIndexChanged += delegate(object c, EventArgs e) {
				this.SelectedDevice = (this.cboDevices.ComboBox.SelectedItem as Zenvitor.CDRipper.DeviceInfo);
			};
			Task.Factory.StartNew(delegate {
				Zenvitor.CDRipper.DeviceInfo[] devices = Zenvitor.CDRipper.CDRipper.GetDevices();
				ControlExtensions.SafeInvokeCallback(this, delegate {
					if (devices != null) {
						foreach (Zenvitor.CDRipper.DeviceInfo item in devices) {
							this.cboDevices.ComboBox.Items.Add(item);
						}
					}
					if (this.cboDevices.ComboBox.Items.Count > 0) {
						this.cboDevices.ComboBox.SelectedIndex = 0;
						return;
					}
					this.cboDevices.Enabled = false;
				});
			});
		}
		/// <summary>
		/// The values returned by LoadItemsWithFix are written back to AppConfig. Each list is
		/// disabled when it ends up empty.
		/// </summary>
		private void LoadConfigs() {
			ComboBox qualityBox = this.cboAudioQuality.ComboBox;
			// The order High, Standard, Low must match the index mapping in SaveConfigs.
			string[] fixedstrings = new string[]{
				LangEx.Get("AudioQualityHigh"),
				LangEx.Get("AudioQualityStandard"),
				LangEx.Get("AudioQualityLow")
			};
			AppConfig.CDRipperOutputQuality = OptionsForm.LoadItemsWithFix<string>(ref qualityBox, Zenvitor.CDRipper.CDRipper.AudioQualitys, AppConfig.CDRipperOutputQuality, "Standard", fixedstrings, true);
			qualityBox.Enabled = (qualityBox.Items.Count > 0);
			ComboBox formatBox = this.cboAudioFormats.ComboBox;
			AppConfig.CDRipperOutputFormat = OptionsForm.LoadItemsWithFix<string>(ref formatBox, Zenvitor.CDRipper.CDRipper.OutputFormats, AppConfig.CDRipperOutputFormat, "MP3", null, true);
			formatBox.Enabled = (formatBox.Items.Count > 0);
			this.txtOutputDir.Text = AppConfig.CDRipperOutputDir;
			this.chkEject.IsChecked = AppConfig.CDRipperAutoEject;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
			// the stored value is clamped first. For example, 50 becomes 100 and 90000 becomes
			// 60000, and the clamped value is saved back.
			if ((decimal)AppConfig.CDRipperInterval > this.nudInterval.Maximum) {
				AppConfig.CDRipperInterval = (int)this.nudInterval.Maximum;
			}
			else {
				if ((decimal)AppConfig.CDRipperInterval < this.nudInterval.Minimum) {
					AppConfig.CDRipperInterval = (int)this.nudInterval.Minimum;
				}
			}
			this.nudInterval.Value = AppConfig.CDRipperInterval;
		}
		private void SaveConfigs() {
			ComboBox qualityBox = this.cboAudioQuality.ComboBox;
			// Index 0 gives High and index 2 gives Low. Any other index, including -1 with no
			// selection, gives Standard.
			AppConfig.CDRipperOutputQuality = ((qualityBox.SelectedIndex == 0) ? "High" : ((qualityBox.SelectedIndex == 2) ? "Low" : "Standard"));
			ComboBox formatBox = this.cboAudioFormats.ComboBox;
			AppConfig.CDRipperOutputFormat = ((formatBox.SelectedItem != null) ? formatBox.SelectedItem.ToString() : "MP3");
			AppConfig.CDRipperOutputDir = this.txtOutputDir.Text;
			AppConfig.CDRipperAutoEject = this.chkEject.IsChecked;
			AppConfig.CDRipperInterval = (int)this.nudInterval.Value;
		}
		/// <summary>
		/// The device state is checked even when the new selection is null. A drive that is not Ok
		/// disables Refresh, and the GetCDTracks call at the end also disables it until a load
		/// succeeds.
		/// </summary>
		private void OnSelectedDeviceChanged() {
			this.ClearAllTracks();
			this.ClearCDInfo();
			Zenvitor.CDRipper.enumCdStatus status = Zenvitor.CDRipper.CDRipper.DetectDeviceState(this.SelectedDevice);
			if (this.SelectedDevice != null) {
				this.log.InfoFormat("Device status: {0}, {1}, {2}.",
					this.SelectedDevice.Desc,
					this.SelectedDevice.Index,
					status.ToString());
			}
			else {
				this.log.Info("Device selected is null.");
			}
			if (this.SelectedDevice != null && status == Zenvitor.CDRipper.enumCdStatus.Ok) {
				this.lblDriverStatus.Image = ResMgr.Table.Tick;
				this.toolTip.SetToolTip(this.lblDriverStatus, "");
			}
			else {
				this.lblDriverStatus.Image = ResMgr.Table.Invalid;
				this.toolTip.SetToolTip(this.lblDriverStatus, LangEx.Get("CDRipperNotReady"));
				this.btnRefresh.Enabled = false;
			}
			this.CheckFetchingCDInfoAvaliable();
			this.GetCDTracks();
		}
		/// <summary>
		/// Runs from the RippingTracks setter and re-checks the fetch button through the
		/// marshalling helper.
		/// </summary>
		private void OnRippingTracksChanged() {
			ControlExtensions.SafeInvokeCallback(this, delegate {
				this.CheckFetchingCDInfoAvaliable();
			});
		}
		/// <summary>
		/// The grid and the index map are always cleared together, so the map never points at a
		/// removed row.
		/// </summary>
		private void ClearAllTracks() {
			this.dgvTracks.Rows.Clear();
			this.rowIndexes.Clear();
		}
		/// <summary>
		/// Refused during a rip so the rows that rippingRows and rowIndexes point to are kept.
		/// Refresh stays disabled until a load adds tracks. With no drive it is re-enabled at once,
		/// and after an exception or an empty result it stays disabled.
		/// </summary>
		private void GetCDTracks() {
			if (this.RippingTracks) {
				return;
			}
			this.btnRefresh.Enabled = false;
			this.ClearAllTracks();
			// Example: two quick refreshes take versions 5 and 6. When the result for 5 arrives,
			// the version has moved to 6, so that result is dropped.
			int loadVersion = ++this.trackLoadVersion;
			if (this.SelectedDevice == null) {
				this.btnRefresh.Enabled = true;
				return;
			}
			Task.Factory.StartNew(delegate {
				// The drive is read when the task runs, and the result is applied only if it is
				// still the selected one.
				Zenvitor.CDRipper.DeviceInfo curDevice = this.SelectedDevice;
				Zenvitor.CDRipper.TrackInfo[] currentTracks = null;
				try {
					currentTracks = Zenvitor.CDRipper.CDRipper.GetTracks(curDevice);
				}
				catch (Exception ex) {
					this.log.ErrorFormat("Error in getting tracks, {0}.", ex.Message);
					currentTracks = null;
				}
				if (currentTracks != null && currentTracks.Length > 0) {
					ControlExtensions.SafeInvokeCallback(this, delegate {
						// Tracks from a drive that is no longer selected, or from a load that a
						// newer load has replaced, are discarded.
						if (curDevice == this.SelectedDevice && loadVersion == this.trackLoadVersion) {
							foreach (Zenvitor.CDRipper.TrackInfo track in currentTracks) {
								this.AddTrackToList(track);
							}
							this.btnRefresh.Enabled = true;
						}
					});
				}
			});
		}
		/// <summary>
		/// Cells are filled in column order: check box, index, title, duration. The status cell is
		/// left for the progress handlers. Row height is 46 scaled for DPI.
		/// </summary>
		private void AddTrackToList(Zenvitor.CDRipper.TrackInfo track) {
			if (track == null) {
				return;
			}
			DataGridViewCustomSelectRow dataGridViewCustomSelectRow = new DataGridViewCustomSelectRow();
			int rowIndex = this.dgvTracks.Rows.Add(dataGridViewCustomSelectRow);
			dataGridViewCustomSelectRow.CustomCheckCellIndex = 0;
			dataGridViewCustomSelectRow.Cells[0].Value = DataGridViewCustomCheckCell.UNCHECKED;
			dataGridViewCustomSelectRow.Cells[1].Value = track.Index.ToString();
			dataGridViewCustomSelectRow.Cells[2].Value = track.Title;
			if (string.IsNullOrEmpty(track.Title)) {
				this.log.WarnFormat("Track {0} title is empty.", track.Index);
			}
			dataGridViewCustomSelectRow.Cells[3].Value = track.DurationString;
			dataGridViewCustomSelectRow.Tag = track;
			dataGridViewCustomSelectRow.Height = DpiHelper.GetScaledValue(46, ScaleXY.Y);
			dataGridViewCustomSelectRow.Selected = false;
			// A duplicate track index still adds a row, but the map keeps pointing at the first
			// one.
			if (!this.rowIndexes.ContainsKey(track.Index)) {
				this.rowIndexes.Add(track.Index, dataGridViewCustomSelectRow);
			}
			this.dgvTracks.RefreshFromIndex(rowIndex);
		}
		/// <summary>
		/// Adds up the Duration of every selected row whose Tag is a TrackInfo and fills both
		/// placeholders in the localized template.
		/// </summary>
		private void UpdateSelectedInfo() {
			int duration = 0;
			foreach (DataGridViewRow dataGridViewRow in this.dgvTracks.SelectedRows) {
				Zenvitor.CDRipper.TrackInfo trackInfo = dataGridViewRow.Tag as Zenvitor.CDRipper.TrackInfo;
				if (trackInfo != null) {
					duration += trackInfo.Duration;
				}
			}
			// Integer division truncates. For example, 200 + 250 + 130 = 580 gives 9.
			duration /= 60;
			this.lblFiles.Text = LangEx.Get("CDBurnerItemsMinutes").Replace("[#items#]", this.dgvTracks.SelectedRows.Count.ToString()).Replace("[#mins#]", duration.ToString());
		}
		/// <summary>
		/// Resets every row to no status and 0 percent, whether or not it was part of the last rip.
		/// </summary>
		private void ClearTracksRippingStatus() {
			foreach (DataGridViewRow dataGridViewRow in this.dgvTracks.Rows) {
				DataGridViewProcessCell dataGridViewProcessCell = dataGridViewRow.Cells[4] as DataGridViewProcessCell;
				if (dataGridViewProcessCell != null) {
					dataGridViewProcessCell.Status = DataGridViewProcessCell.CellStatus.None;
					dataGridViewProcessCell.Percent = 0.0;
				}
			}
		}
		private void ClearCDInfo() {
			this.txtCDArtist.Text = this.txtCDAlbum.Text = this.txtCDGenre.Text = this.txtCDYear.Text = "";
			this.picCDCover.Image = null;
		}
		/// <summary>
		/// Fetching is enabled only when the servers are reported available, no rip is running, a
		/// drive is selected and that drive reports Ok. If the state check throws, the button is
		/// disabled and the error is logged.
		/// </summary>
		private void CheckFetchingCDInfoAvaliable() {
			if (CDRipperForm.CDDBAvaliable && !this.RippingTracks && this.SelectedDevice != null) {
				try {
					this.btnFetchCDInfo.Enabled = (Zenvitor.CDRipper.CDRipper.DetectDeviceState(this.SelectedDevice) == Zenvitor.CDRipper.enumCdStatus.Ok);
				}
				catch (Exception ex) {
					this.log.InfoFormat("Error in getting device status, {0}, {1}.", this.SelectedDevice.Desc, ex.Message);
					this.btnFetchCDInfo.Enabled = false;
				}
				return;
			}
			this.btnFetchCDInfo.Enabled = false;
		}
		private void LoadVisualStyles() {
			this.lblDriverStatus.BackColor = Color.Transparent;
			this.lblDriverStatus.Image = ResMgr.Table.Invalid;
			this.btnOpenDoor.ImageSize = this.btnCloseDoor.ImageSize = DpiHelper.GetScaledSize(18, 18);
			this.btnOpenDoor.SetImages(ResMgr.Table.ButtonCDOpenDoorNormal, ResMgr.Table.ButtonCDOpenDoorHover, ResMgr.Table.ButtonCDOpenDoorDown);
			this.btnCloseDoor.SetImages(ResMgr.Table.ButtonCDCloseDoorNormal, ResMgr.Table.ButtonCDCloseDoorHover, ResMgr.Table.ButtonCDCloseDoorDown);
			this.btnFetchCDInfo.SetImages(ResMgr.Table.ButtonCDGetInfoNormal, ResMgr.Table.ButtonCDGetInfoHover, ResMgr.Table.ButtonCDGetInfoDown);
			this.btnStart.ColorStyle = RoundButton2.ColorStyles.Blue;
			this.btnStart.SetImage(ResMgr.Table.StartiItunesNormal, ResMgr.Table.StartiItunesHover);
			this.btnClose.SetImage(ResMgr.Table.CloseiTunesNormal, ResMgr.Table.CloseiTunesHover);
			this.btnBrowse.SetImages(ResMgr.Table.SelectFolderBtnNormal, ResMgr.Table.SelectFolderBtnHover, ResMgr.Table.SetlectFolderBtnDown);
			this.btnOpenFolder.SetImages(ResMgr.Table.OpenFolderBtnNormal, ResMgr.Table.OpenFolderBtnHover, ResMgr.Table.OpenFolderBtnDown);
			this.lblCDAlbum.Font = this.lblCDArtist.Font = this.lblCDYear.Font = this.lblCDGenre.Font = Fonts.Font12Bold;
		}
		/// <summary>
		/// Sizes are scaled for DPI, and controls are centred on a shared midline. For example, a
		/// 40-pixel top panel gives a midline of 20, so a 15-pixel label gets Top 20 - 15 / 2 = 13.
		/// The drive list stretches from the label to the status icon.
		/// </summary>
		private void UpdateLayout() {
			base.SuspendLayout();
			this.dgvTracks.ColumnHeadersHeight = DpiHelper.GetScaledValue(32, ScaleXY.Y);
			this.lblCDDBInfo.Height = this.dgvTracks.ColumnHeadersHeight - 1;
			this.btnFetchCDInfo.ImageSize = this.btnBrowse.ImageSize = this.btnOpenFolder.ImageSize = DpiHelper.GetScaledSize(18, 18);
			int gap = DpiHelper.GetScaledValue(4, ScaleXY.X);
			int middle = this.pnlTop.Height / 2;
			this.lblSelectDriver.Top = middle - this.lblSelectDriver.PreferredHeight / 2;
			this.cboDevices.Top = middle - this.cboDevices.Height / 2;
			this.cboDevices.Left = this.lblSelectDriver.Right + gap;
			this.cboDevices.Width = this.lblDriverStatus.Left - gap - this.cboDevices.Left;
			this.lblDriverStatus.Size = DpiHelper.GetScaledSize(20, 20);
			this.lblFiles.Top = this.btnRefresh.Top + (this.btnRefresh.Height - this.lblFiles.PreferredHeight) / 2;
			this.nudInterval.Top = this.lblInterval.Top + (this.lblInterval.PreferredHeight - this.nudInterval.PreferredHeight) / 2;
			this.nudInterval.Left = this.lblInterval.Right;
			middle = this.btnBrowse.Top + this.btnBrowse.Height / 2;
			this.lblOutDir.Top = middle - this.lblOutDir.PreferredHeight / 2;
			this.txtOutputDir.Top = middle - this.txtOutputDir.Height / 2;
			this.txtOutputDir.Left = this.lblOutDir.Right + gap;
			this.txtOutputDir.Width = this.btnBrowse.Left - this.txtOutputDir.Left - gap * 3;
			this.lblStatus.Size = DpiHelper.GetScaledSize(400, 24);
			// Both labels are right-aligned to the wider of the two, one gap left of the disc info
			// panel.
			int labelWidth = (this.lblOutFormat.Width > this.lblAudioQuality.Width) ? this.lblOutFormat.Width : this.lblAudioQuality.Width;
			this.lblAudioQuality.Left = (this.lblOutFormat.Left = this.pnlCDInfo.Left - labelWidth - gap);
			this.lblOutFormat.Top = this.cboAudioFormats.Top + (this.cboAudioFormats.Height - this.lblOutFormat.PreferredHeight) / 2;
			this.lblAudioQuality.Top = this.cboAudioQuality.Top + (this.cboAudioQuality.Height - this.lblAudioQuality.PreferredHeight) / 2;
			base.ResumeLayout();
		}
		/// <summary>
		/// Applies all localized texts and then re-measures, because text lengths change the
		/// preferred sizes that UpdateLayout uses.
		/// </summary>
		private void OnLanguageChanged() {
			this.Text = LangEx.Get("CDRipper");
			this.lblSelectDriver.Text = LangEx.Get("CDRipperSelectDrive");
			this.btnOpenDoor.ToolTipText = LangEx.Get("CDRipperOpenDoor");
			this.btnCloseDoor.ToolTipText = LangEx.Get("CDRipperCloseDoor");
			this.btnFetchCDInfo.ToolTipText = LangEx.Get("GetCDInfo");
			this.colIndex.HeaderText = LangEx.Get("CDRipperIndex");
			this.colTrack.HeaderText = LangEx.Get("Track");
			this.colDuration.HeaderText = LangEx.Get("Duration");
			this.colStatus.HeaderText = LangEx.Get("Status");
			this.btnRefresh.CustomText = LangEx.Get("CDRipperRefresh");
			this.rbtnSepFiles.Text = LangEx.Get("CDRipperSeparateOutputFile");
			this.rbtnOneFile.Text = LangEx.Get("CDRipperSingleOutputFile");
			this.lblInterval.Text = LangEx.Get("CDRipperBetweenMillseconds");
			this.lblAudioQuality.Text = LangEx.Get("AudioQuality");
			this.lblOutFormat.Text = LangEx.Get("Format");
			this.lblOutDir.Text = LangEx.Get("Output");
			this.btnBrowse.ToolTipText = LangEx.Get("ChooseFolder");
			this.btnOpenFolder.ToolTipText = LangEx.Get("OpenFolder");
			this.chkEject.CustomText = LangEx.Get("CDRipperEjectCD");
			this.btnStart.CustomText = LangEx.Get("Start");
			this.btnClose.CustomText = LangEx.Get("Close");
			// While a rip is running the status label is left empty for the next progress update
			// to fill.
			this.lblStatus.Text = (Zenvitor.CDRipper.CDRipper.IsRipping ? "" : LangEx.Get("RecordStatusIdle"));
			this.lblCDDBInfo.Text = "CD";
			this.lblCDArtist.Text = LangEx.Get("CDRipperAuthor");
			this.lblCDAlbum.Text = LangEx.Get("CDRipperAlbum");
			this.lblCDYear.Text = LangEx.Get("CDRipperYear");
			this.lblCDGenre.Text = LangEx.Get("CDRipperGenre");
			// The tooltip follows the icon: the not-ready text is shown only while the icon is the
			// Invalid image.
			this.toolTip.SetToolTip(this.lblDriverStatus, (this.lblDriverStatus.Image == ResMgr.Table.Invalid) ? LangEx.Get("CDRipperNotReady") : "");
			this.UpdateSelectedInfo();
			this.UpdateLayout();
		}
		/// <summary>
		/// The components container owns the tooltip created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and sets their starting states: Start, Refresh and fetch-info are
		/// disabled, and the interval controls are off because separate files is the default. The
		/// order of the grid columns fixes the cell indexes used in code, with the status column at
		/// index 4.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.dgvTracks = new DataGridViewConvertFile();
			this.colChk = new DataGridViewCustomCheckColumn();
			this.colIndex = new DataGridViewTextBoxColumn();
			this.colTrack = new DataGridViewTextBoxColumn();
			this.colDuration = new DataGridViewTextBoxColumn();
			this.colStatus = new DataGridViewProcessColumn();
			this.lblSelectDriver = new Label();
			this.cboDevices = new RoundDropDownList();
			this.btnRefresh = new RoundButton2();
			this.lblFiles = new Label();
			this.pnlTop = new PanelEx();
			this.btnFetchCDInfo = new CircleButton();
			this.lblDriverStatus = new Label();
			this.btnCloseDoor = new CircleButton();
			this.btnOpenDoor = new CircleButton();
			this.pnlBottom = new PanelEx();
			this.btnClose = new RoundButton2();
			this.btnStart = new RoundButton2();
			this.chkEject = new CustomCheckBox();
			this.pnlSettings = new PanelEx();
			this.lblInterval = new Label();
			this.nudInterval = new NumericUpDown();
			this.rbtnOneFile = new RadioButton();
			this.rbtnSepFiles = new RadioButton();
			this.btnOpenFolder = new CircleButton();
			this.lblOutDir = new Label();
			this.cboAudioFormats = new RoundDropDownList();
			this.txtOutputDir = new RoundLabel();
			this.lblOutFormat = new Label();
			this.btnBrowse = new CircleButton();
			this.cboAudioQuality = new RoundDropDownList();
			this.lblAudioQuality = new Label();
			this.pnlMid = new PanelEx();
			this.toolTip = new ToolTip(this.components);
			this.pnlStatus = new PanelEx();
			this.lblStatus = new Label();
			this.pnlCDInfo = new PanelEx();
			this.pnlCDInfoContent = new Panel();
			this.txtCDGenre = new RoundTextBox();
			this.txtCDYear = new RoundTextBox();
			this.txtCDArtist = new RoundTextBox();
			this.txtCDAlbum = new RoundTextBox();
			this.picCDCover = new PictureBox();
			this.lblCDGenre = new Label();
			this.lblCDYear = new Label();
			this.lblCDArtist = new Label();
			this.lblCDAlbum = new Label();
			this.lblCDDBInfo = new Label();
			((ISupportInitialize)this.dgvTracks).BeginInit();
			this.pnlTop.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlSettings.SuspendLayout();
			this.nudInterval.BeginInit();
			this.pnlMid.SuspendLayout();
			this.pnlStatus.SuspendLayout();
			this.pnlCDInfo.SuspendLayout();
			this.pnlCDInfoContent.SuspendLayout();
			((ISupportInitialize)this.picCDCover).BeginInit();
			this.SuspendLayout();
			this.dgvTracks.AllowUserToAddRows = false;
			this.dgvTracks.AllowUserToDeleteRows = false;
			this.dgvTracks.AllowUserToResizeRows = false;
			this.dgvTracks.BackgroundColor = Color.White;
			this.dgvTracks.BorderStyle = BorderStyle.None;
			this.dgvTracks.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.dgvTracks.CheckColumnIndex = 0;
			this.dgvTracks.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = Color.FromArgb(114, 190, 212);
			dataGridViewCellStyle.Font = new Font("Microsoft YaHei", 9f);
			dataGridViewCellStyle.ForeColor = Color.White;
			dataGridViewCellStyle.Padding = new Padding(4, 0, 0, 0);
			dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(114, 190, 212);
			dataGridViewCellStyle.SelectionForeColor = Color.White;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvTracks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgvTracks.ColumnHeadersHeight = 32;
			this.dgvTracks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvTracks.Columns.AddRange(new DataGridViewColumn[]{
				this.colChk,
				this.colIndex,
				this.colTrack,
				this.colDuration,
				this.colStatus
			});
			this.dgvTracks.Dock = DockStyle.Fill;
			this.dgvTracks.EnableHeadersVisualStyles = false;
			this.dgvTracks.HasHeaderCheckBox = true;
			this.dgvTracks.ImgbtnColumnIndex = -2;
			this.dgvTracks.Location = new Point(0, 76);
			this.dgvTracks.Name = "dgvTracks";
			this.dgvTracks.ReadOnly = true;
			this.dgvTracks.RowHeadersVisible = false;
			this.dgvTracks.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.dgvTracks.RowTemplate.DefaultCellStyle.Padding = new Padding(4, 0, 0, 0);
			this.dgvTracks.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(221, 244, 255);
			this.dgvTracks.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
			this.dgvTracks.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dgvTracks.RowTemplate.Height = 32;
			this.dgvTracks.RowTemplate.ReadOnly = true;
			this.dgvTracks.RowTemplate.Resizable = DataGridViewTriState.False;
			this.dgvTracks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvTracks.Size = new Size(732, 432);
			this.dgvTracks.StandardTab = true;
			this.dgvTracks.TabIndex = 4;
			this.dgvTracks.SelectionChanged += new EventHandler(this.dgvTracks_SelectionChanged);
			this.colChk.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colChk.FillWeight = 14f;
			this.colChk.HeaderText = "";
			this.colChk.Name = "colChk";
			this.colChk.ReadOnly = true;
			this.colChk.Resizable = DataGridViewTriState.False;
			this.colChk.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colIndex.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colIndex.FillWeight = 10f;
			this.colIndex.HeaderText = "Index";
			this.colIndex.Name = "colIndex";
			this.colIndex.ReadOnly = true;
			this.colIndex.Resizable = DataGridViewTriState.False;
			this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colTrack.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colTrack.FillWeight = 38f;
			this.colTrack.HeaderText = "Track";
			this.colTrack.Name = "colTrack";
			this.colTrack.ReadOnly = true;
			this.colTrack.Resizable = DataGridViewTriState.False;
			this.colTrack.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colDuration.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colDuration.FillWeight = 16f;
			this.colDuration.HeaderText = "Duration";
			this.colDuration.Name = "colDuration";
			this.colDuration.ReadOnly = true;
			this.colDuration.Resizable = DataGridViewTriState.False;
			this.colDuration.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colStatus.FillWeight = 22f;
			this.colStatus.HeaderText = "Status";
			this.colStatus.Name = "colStatus";
			this.colStatus.ReadOnly = true;
			this.colStatus.Resizable = DataGridViewTriState.False;
			this.colStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.lblSelectDriver.AutoSize = true;
			this.lblSelectDriver.Location = new Point(12, 10);
			this.lblSelectDriver.Margin = new Padding(4, 0, 4, 0);
			this.lblSelectDriver.Name = "lblSelectDriver";
			this.lblSelectDriver.Size = new Size(113, 15);
			this.lblSelectDriver.TabIndex = 158;
			this.lblSelectDriver.Text = "Select the CD driver:";
			this.cboDevices.Font = new Font("Microsoft YaHei UI", 9f);
			this.cboDevices.Location = new Point(156, 7);
			this.cboDevices.Margin = new Padding(4);
			this.cboDevices.Name = "cboDevices";
			this.cboDevices.Size = new Size(489, 26);
			this.cboDevices.TabIndex = 159;
			this.btnRefresh.AutoSize = true;
			this.btnRefresh.AutoWidth = false;
			this.btnRefresh.CustomText = "Refresh track list";
			this.btnRefresh.Enabled = false;
			this.btnRefresh.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnRefresh.HoverImage = null;
			this.btnRefresh.Location = new Point(12, 8);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.NormalImage = null;
			this.btnRefresh.Padding = new Padding(4, 0, 4, 0);
			this.btnRefresh.Size = new Size(133, 24);
			this.btnRefresh.TabIndex = 161;
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			this.lblFiles.AutoSize = true;
			this.lblFiles.Location = new Point(645, 8);
			this.lblFiles.Name = "lblFiles";
			this.lblFiles.Size = new Size(86, 15);
			this.lblFiles.TabIndex = 162;
			this.lblFiles.Text = "0 items, 0 mins";
			this.lblFiles.SizeChanged += new EventHandler(this.lblFiles_SizeChanged);
			this.pnlTop.Controls.Add(this.btnFetchCDInfo);
			this.pnlTop.Controls.Add(this.lblDriverStatus);
			this.pnlTop.Controls.Add(this.btnCloseDoor);
			this.pnlTop.Controls.Add(this.btnOpenDoor);
			this.pnlTop.Controls.Add(this.cboDevices);
			this.pnlTop.Controls.Add(this.lblSelectDriver);
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Location = new Point(0, 36);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new Size(964, 40);
			this.pnlTop.TabIndex = 164;
			this.btnFetchCDInfo.BackColor = Color.Transparent;
			this.btnFetchCDInfo.DownImage = null;
			this.btnFetchCDInfo.Enabled = false;
			this.btnFetchCDInfo.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnFetchCDInfo.HoverImage = null;
			this.btnFetchCDInfo.ImageSize = new Size(18, 18);
			this.btnFetchCDInfo.Location = new Point(932, 10);
			this.btnFetchCDInfo.Margin = new Padding(4, 5, 4, 5);
			this.btnFetchCDInfo.Name = "btnFetchCDInfo";
			this.btnFetchCDInfo.NormalImage = null;
			this.btnFetchCDInfo.Size = new Size(20, 20);
			this.btnFetchCDInfo.TabIndex = 164;
			this.btnFetchCDInfo.ToolTipText = "";
			this.btnFetchCDInfo.RegionClick += new EventHandler(this.btnFetchCDInfo_RegionClick);
			this.lblDriverStatus.BackColor = Color.Red;
			this.lblDriverStatus.Location = new Point(652, 10);
			this.lblDriverStatus.Name = "lblDriverStatus";
			this.lblDriverStatus.Size = new Size(20, 20);
			this.lblDriverStatus.TabIndex = 163;
			this.btnCloseDoor.BackColor = Color.Transparent;
			this.btnCloseDoor.DownImage = null;
			this.btnCloseDoor.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnCloseDoor.HoverImage = null;
			this.btnCloseDoor.ImageSize = new Size(18, 18);
			this.btnCloseDoor.Location = new Point(713, 10);
			this.btnCloseDoor.Margin = new Padding(4, 5, 4, 5);
			this.btnCloseDoor.Name = "btnCloseDoor";
			this.btnCloseDoor.NormalImage = null;
			this.btnCloseDoor.Size = new Size(20, 20);
			this.btnCloseDoor.TabIndex = 162;
			this.btnCloseDoor.ToolTipText = "";
			this.btnCloseDoor.RegionClick += new EventHandler(this.btnCloseDoor_RegionClick);
			this.btnOpenDoor.BackColor = Color.Transparent;
			this.btnOpenDoor.DownImage = null;
			this.btnOpenDoor.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnOpenDoor.HoverImage = null;
			this.btnOpenDoor.ImageSize = new Size(18, 18);
			this.btnOpenDoor.Location = new Point(685, 10);
			this.btnOpenDoor.Margin = new Padding(4, 5, 4, 5);
			this.btnOpenDoor.Name = "btnOpenDoor";
			this.btnOpenDoor.NormalImage = null;
			this.btnOpenDoor.Size = new Size(20, 20);
			this.btnOpenDoor.TabIndex = 161;
			this.btnOpenDoor.ToolTipText = "";
			this.btnOpenDoor.RegionClick += new EventHandler(this.btnOpenDoor_RegionClick);
			this.pnlBottom.Controls.Add(this.btnClose);
			this.pnlBottom.Controls.Add(this.btnStart);
			this.pnlBottom.Controls.Add(this.chkEject);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 700);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new Size(964, 48);
			this.pnlBottom.TabIndex = 165;
			this.pnlBottom.Paint += new PaintEventHandler(this.pnlBottom_Paint);
			this.btnClose.AutoSize = true;
			this.btnClose.AutoWidth = false;
			this.btnClose.CustomText = "Close";
			this.btnClose.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnClose.HoverImage = null;
			this.btnClose.Location = new Point(844, 12);
			this.btnClose.Name = "btnClose";
			this.btnClose.NormalImage = null;
			this.btnClose.Padding = new Padding(4, 0, 4, 0);
			this.btnClose.Size = new Size(108, 24);
			this.btnClose.TabIndex = 163;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.btnStart.AutoSize = true;
			this.btnStart.AutoWidth = false;
			this.btnStart.CustomText = "Start";
			this.btnStart.Enabled = false;
			this.btnStart.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnStart.HoverImage = null;
			this.btnStart.Location = new Point(713, 12);
			this.btnStart.Name = "btnStart";
			this.btnStart.NormalImage = null;
			this.btnStart.Padding = new Padding(4, 0, 4, 0);
			this.btnStart.Size = new Size(108, 24);
			this.btnStart.TabIndex = 162;
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
			this.chkEject.AutoWidth = true;
			this.chkEject.BackColor = Color.Transparent;
			this.chkEject.CustomText = "Eject CD after ripping";
			this.chkEject.IsChecked = false;
			this.chkEject.Location = new Point(12, 10);
			this.chkEject.Name = "chkEject";
			this.chkEject.Size = new Size(162, 28);
			this.chkEject.TabIndex = 26;
			this.chkEject.TooltipText = "";
			this.chkEject.IsCheckedChanged += new EventHandler(this.chkEject_IsCheckedChanged);
			this.pnlSettings.Controls.Add(this.lblInterval);
			this.pnlSettings.Controls.Add(this.nudInterval);
			this.pnlSettings.Controls.Add(this.rbtnOneFile);
			this.pnlSettings.Controls.Add(this.rbtnSepFiles);
			this.pnlSettings.Controls.Add(this.btnOpenFolder);
			this.pnlSettings.Controls.Add(this.lblOutDir);
			this.pnlSettings.Controls.Add(this.cboAudioFormats);
			this.pnlSettings.Controls.Add(this.txtOutputDir);
			this.pnlSettings.Controls.Add(this.lblOutFormat);
			this.pnlSettings.Controls.Add(this.btnBrowse);
			this.pnlSettings.Controls.Add(this.cboAudioQuality);
			this.pnlSettings.Controls.Add(this.lblAudioQuality);
			this.pnlSettings.Dock = DockStyle.Bottom;
			this.pnlSettings.Location = new Point(0, 548);
			this.pnlSettings.Name = "pnlSettings";
			this.pnlSettings.Size = new Size(964, 152);
			this.pnlSettings.TabIndex = 166;
			this.pnlSettings.Paint += new PaintEventHandler(this.pnlSettings_Paint);
			this.lblInterval.AutoSize = true;
			this.lblInterval.Enabled = false;
			this.lblInterval.Location = new Point(36, 78);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new Size(330, 15);
			this.lblInterval.TabIndex = 29;
			this.lblInterval.Text = "Idle time interval between ripped tracks last for (milliseconds)";
			this.lblInterval.TextAlign = ContentAlignment.MiddleLeft;
			this.nudInterval.Enabled = false;
			this.nudInterval.Location = new Point(421, 76);
			this.nudInterval.Maximum = new decimal(new int[]{
				60000,
				0,
				0,
				0
			});
			this.nudInterval.Minimum = new decimal(new int[]{
				100,
				0,
				0,
				0
			});
			this.nudInterval.Name = "nudInterval";
			this.nudInterval.Size = new Size(65, 23);
			this.nudInterval.TabIndex = 28;
			this.nudInterval.Value = new decimal(new int[]{
				1000,
				0,
				0,
				0
			});
			this.rbtnOneFile.AutoSize = true;
			this.rbtnOneFile.Location = new Point(16, 48);
			this.rbtnOneFile.Name = "rbtnOneFile";
			this.rbtnOneFile.Size = new Size(296, 19);
			this.rbtnOneFile.TabIndex = 27;
			this.rbtnOneFile.Text = "Rip all the selected tracks into one single output file";
			this.rbtnOneFile.UseVisualStyleBackColor = true;
			this.rbtnOneFile.CheckedChanged += new EventHandler(this.rbtnOneFile_CheckedChanged);
			this.rbtnSepFiles.AutoSize = true;
			this.rbtnSepFiles.Checked = true;
			this.rbtnSepFiles.Location = new Point(16, 18);
			this.rbtnSepFiles.Name = "rbtnSepFiles";
			this.rbtnSepFiles.Size = new Size(274, 19);
			this.rbtnSepFiles.TabIndex = 26;
			this.rbtnSepFiles.TabStop = true;
			this.rbtnSepFiles.Text = "Rip each selected track into separate output file";
			this.rbtnSepFiles.UseVisualStyleBackColor = true;
			this.btnOpenFolder.BackColor = Color.Transparent;
			this.btnOpenFolder.DownImage = null;
			this.btnOpenFolder.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnOpenFolder.HoverImage = null;
			this.btnOpenFolder.ImageSize = new Size(20, 20);
			this.btnOpenFolder.Location = new Point(702, 110);
			this.btnOpenFolder.Margin = new Padding(4, 5, 4, 5);
			this.btnOpenFolder.Name = "btnOpenFolder";
			this.btnOpenFolder.NormalImage = null;
			this.btnOpenFolder.Size = new Size(20, 20);
			this.btnOpenFolder.TabIndex = 21;
			this.btnOpenFolder.ToolTipText = "";
			this.btnOpenFolder.RegionClick += new EventHandler(this.btnOpenFolder_RegionClick);
			this.lblOutDir.AutoEllipsis = true;
			this.lblOutDir.AutoSize = true;
			this.lblOutDir.Location = new Point(16, 108);
			this.lblOutDir.Margin = new Padding(4, 0, 4, 0);
			this.lblOutDir.Name = "lblOutDir";
			this.lblOutDir.Size = new Size(48, 15);
			this.lblOutDir.TabIndex = 19;
			this.lblOutDir.Text = "Output:";
			this.lblOutDir.TextAlign = ContentAlignment.MiddleLeft;
			this.cboAudioFormats.Font = new Font("Microsoft YaHei UI", 9f);
			this.cboAudioFormats.Location = new Point(744, 14);
			this.cboAudioFormats.Name = "cboAudioFormats";
			this.cboAudioFormats.Size = new Size(208, 26);
			this.cboAudioFormats.TabIndex = 25;
			this.txtOutputDir.BackColor = Color.Transparent;
			this.txtOutputDir.Font = new Font("Microsoft YaHei UI", 9f);
			this.txtOutputDir.Location = new Point(124, 109);
			this.txtOutputDir.Margin = new Padding(4, 5, 4, 5);
			this.txtOutputDir.Name = "txtOutputDir";
			this.txtOutputDir.Size = new Size(521, 26);
			this.txtOutputDir.TabIndex = 18;
			this.lblOutFormat.AutoSize = true;
			this.lblOutFormat.Location = new Point(641, 19);
			this.lblOutFormat.Name = "lblOutFormat";
			this.lblOutFormat.Size = new Size(81, 15);
			this.lblOutFormat.TabIndex = 24;
			this.lblOutFormat.Text = "Audio format:";
			this.lblOutFormat.TextAlign = ContentAlignment.MiddleLeft;
			this.btnBrowse.BackColor = Color.Transparent;
			this.btnBrowse.DownImage = null;
			this.btnBrowse.Font = new Font("Microsoft YaHei UI", 9f);
			this.btnBrowse.HoverImage = null;
			this.btnBrowse.ImageSize = new Size(20, 20);
			this.btnBrowse.Location = new Point(674, 110);
			this.btnBrowse.Margin = new Padding(4, 5, 4, 5);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.NormalImage = null;
			this.btnBrowse.Size = new Size(20, 20);
			this.btnBrowse.TabIndex = 20;
			this.btnBrowse.ToolTipText = "";
			this.btnBrowse.RegionClick += new EventHandler(this.btnBrowse_RegionClick);
			this.cboAudioQuality.Font = new Font("Microsoft YaHei UI", 9f);
			this.cboAudioQuality.Location = new Point(744, 48);
			this.cboAudioQuality.Name = "cboAudioQuality";
			this.cboAudioQuality.Size = new Size(208, 26);
			this.cboAudioQuality.TabIndex = 23;
			this.lblAudioQuality.AutoSize = true;
			this.lblAudioQuality.Location = new Point(641, 49);
			this.lblAudioQuality.Name = "lblAudioQuality";
			this.lblAudioQuality.Size = new Size(81, 15);
			this.lblAudioQuality.TabIndex = 22;
			this.lblAudioQuality.Text = "Audio quality:";
			this.lblAudioQuality.TextAlign = ContentAlignment.MiddleLeft;
			this.pnlMid.Controls.Add(this.lblFiles);
			this.pnlMid.Controls.Add(this.btnRefresh);
			this.pnlMid.Dock = DockStyle.Bottom;
			this.pnlMid.Location = new Point(0, 508);
			this.pnlMid.Name = "pnlMid";
			this.pnlMid.Size = new Size(964, 40);
			this.pnlMid.TabIndex = 167;
			this.pnlMid.Paint += new PaintEventHandler(this.pnlMid_Paint);
			this.pnlStatus.Controls.Add(this.lblStatus);
			this.pnlStatus.Dock = DockStyle.Bottom;
			this.pnlStatus.Location = new Point(0, 748);
			this.pnlStatus.Name = "pnlStatus";
			this.pnlStatus.Size = new Size(964, 32);
			this.pnlStatus.TabIndex = 168;
			this.pnlStatus.Paint += new PaintEventHandler(this.pnlStatus_Paint);
			this.lblStatus.Location = new Point(12, 4);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(400, 24);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.Text = "Ready";
			this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
			this.pnlCDInfo.Controls.Add(this.pnlCDInfoContent);
			this.pnlCDInfo.Controls.Add(this.lblCDDBInfo);
			this.pnlCDInfo.Dock = DockStyle.Right;
			this.pnlCDInfo.Location = new Point(732, 76);
			this.pnlCDInfo.Name = "pnlCDInfo";
			this.pnlCDInfo.Padding = new Padding(1, 0, 0, 0);
			this.pnlCDInfo.Size = new Size(232, 432);
			this.pnlCDInfo.TabIndex = 169;
			this.pnlCDInfo.Paint += new PaintEventHandler(this.pnlCDInfo_Paint);
			this.pnlCDInfoContent.Controls.Add(this.txtCDGenre);
			this.pnlCDInfoContent.Controls.Add(this.txtCDYear);
			this.pnlCDInfoContent.Controls.Add(this.txtCDArtist);
			this.pnlCDInfoContent.Controls.Add(this.txtCDAlbum);
			this.pnlCDInfoContent.Controls.Add(this.picCDCover);
			this.pnlCDInfoContent.Controls.Add(this.lblCDGenre);
			this.pnlCDInfoContent.Controls.Add(this.lblCDYear);
			this.pnlCDInfoContent.Controls.Add(this.lblCDArtist);
			this.pnlCDInfoContent.Controls.Add(this.lblCDAlbum);
			this.pnlCDInfoContent.Dock = DockStyle.Fill;
			this.pnlCDInfoContent.Location = new Point(1, 31);
			this.pnlCDInfoContent.Name = "pnlCDInfoContent";
			this.pnlCDInfoContent.Size = new Size(231, 401);
			this.pnlCDInfoContent.TabIndex = 171;
			this.txtCDGenre.BackColor = Color.Transparent;
			this.txtCDGenre.Font = new Font("Microsoft YaHei UI", 9f);
			this.txtCDGenre.Location = new Point(12, 186);
			this.txtCDGenre.Name = "txtCDGenre";
			this.txtCDGenre.ReadOnly = true;
			this.txtCDGenre.Size = new Size(208, 24);
			this.txtCDGenre.TabIndex = 176;
			this.txtCDYear.BackColor = Color.Transparent;
			this.txtCDYear.Font = new Font("Microsoft YaHei UI", 9f);
			this.txtCDYear.Location = new Point(13, 134);
			this.txtCDYear.Name = "txtCDYear";
			this.txtCDYear.ReadOnly = true;
			this.txtCDYear.Size = new Size(208, 24);
			this.txtCDYear.TabIndex = 175;
			this.txtCDArtist.BackColor = Color.Transparent;
			this.txtCDArtist.Font = new Font("Microsoft YaHei UI", 9f);
			this.txtCDArtist.Location = new Point(13, 82);
			this.txtCDArtist.Name = "txtCDArtist";
			this.txtCDArtist.ReadOnly = true;
			this.txtCDArtist.Size = new Size(208, 24);
			this.txtCDArtist.TabIndex = 174;
			this.txtCDAlbum.BackColor = Color.Transparent;
			this.txtCDAlbum.Font = new Font("Microsoft YaHei UI", 9f);
			this.txtCDAlbum.Location = new Point(12, 30);
			this.txtCDAlbum.Name = "txtCDAlbum";
			this.txtCDAlbum.ReadOnly = true;
			this.txtCDAlbum.Size = new Size(208, 24);
			this.txtCDAlbum.TabIndex = 173;
			this.picCDCover.BackColor = Color.White;
			this.picCDCover.Location = new Point(12, 224);
			this.picCDCover.Name = "picCDCover";
			this.picCDCover.Padding = new Padding(1);
			this.picCDCover.Size = new Size(208, 168);
			this.picCDCover.SizeMode = PictureBoxSizeMode.Zoom;
			this.picCDCover.TabIndex = 172;
			this.picCDCover.TabStop = false;
			this.picCDCover.Paint += new PaintEventHandler(this.picCDCover_Paint);
			this.lblCDGenre.AutoSize = true;
			this.lblCDGenre.Location = new Point(10, 167);
			this.lblCDGenre.Name = "lblCDGenre";
			this.lblCDGenre.Size = new Size(38, 15);
			this.lblCDGenre.TabIndex = 170;
			this.lblCDGenre.Text = "Genre";
			this.lblCDYear.AutoSize = true;
			this.lblCDYear.Location = new Point(10, 115);
			this.lblCDYear.Name = "lblCDYear";
			this.lblCDYear.Size = new Size(29, 15);
			this.lblCDYear.TabIndex = 168;
			this.lblCDYear.Text = "Year";
			this.lblCDArtist.AutoSize = true;
			this.lblCDArtist.Location = new Point(10, 63);
			this.lblCDArtist.Name = "lblCDArtist";
			this.lblCDArtist.Size = new Size(35, 15);
			this.lblCDArtist.TabIndex = 166;
			this.lblCDArtist.Text = "Artist";
			this.lblCDAlbum.AutoSize = true;
			this.lblCDAlbum.Location = new Point(10, 11);
			this.lblCDAlbum.Name = "lblCDAlbum";
			this.lblCDAlbum.Size = new Size(43, 15);
			this.lblCDAlbum.TabIndex = 164;
			this.lblCDAlbum.Text = "Album";
			this.lblCDDBInfo.BackColor = Color.FromArgb(114, 190, 212);
			this.lblCDDBInfo.Dock = DockStyle.Top;
			this.lblCDDBInfo.ForeColor = Color.White;
			this.lblCDDBInfo.Location = new Point(1, 0);
			this.lblCDDBInfo.Name = "lblCDDBInfo";
			this.lblCDDBInfo.Size = new Size(231, 31);
			this.lblCDDBInfo.TabIndex = 170;
			this.lblCDDBInfo.Text = "CD info";
			this.lblCDDBInfo.TextAlign = ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			base.ClientSize = new Size(964, 780);
			base.Controls.Add(this.dgvTracks);
			base.Controls.Add(this.pnlCDInfo);
			base.Controls.Add(this.pnlMid);
			base.Controls.Add(this.pnlSettings);
			base.Controls.Add(this.pnlBottom);
			base.Controls.Add(this.pnlStatus);
			base.Controls.Add(this.pnlTop);
			this.Name = "CDRipperForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "CD ripper";
			((ISupportInitialize)this.dgvTracks).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			this.pnlSettings.ResumeLayout(false);
			this.pnlSettings.PerformLayout();
			this.nudInterval.EndInit();
			this.pnlMid.ResumeLayout(false);
			this.pnlMid.PerformLayout();
			this.pnlStatus.ResumeLayout(false);
			this.pnlCDInfo.ResumeLayout(false);
			this.pnlCDInfoContent.ResumeLayout(false);
			this.pnlCDInfoContent.PerformLayout();
			((ISupportInitialize)this.picCDCover).EndInit();
			this.ResumeLayout(false);
		}
	}
}
