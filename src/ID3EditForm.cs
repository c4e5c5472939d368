/*
 * Shows and edits the ID3 tag of one audio file: title, artist, album, year, genre and one artwork
 * image. Setting TrackFile reads the file's tag into the shared id3Tag field and fills the inputs.
 * Save either writes the inputs back into that tag or, after Clear has emptied every field,
 * removes the tag from the file. Either way the file is written only after any playback of that
 * same path is stopped, and the Track object's cached fields are then updated to match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.Controls;
using Zenvitor.Utils.ID3;

namespace Zenvitor.AudioRecorder
{
    public class ID3EditForm : PopupFrameForm
    {
        #region Private fields

        /// <summary>
        /// The track being edited, whose FullPath is read from and written to.
        /// </summary>
        private Track trackFile;
        /// <summary>
        /// Tag read by UpdateFileInfo; saving requires it to be non-null.
        /// </summary>
        private ID3Tag id3Tag;
        /// <summary>
        /// Set by Clear and reset when a new file is loaded, so an empty form removes the tag only
        /// after an explicit Clear.
        /// </summary>
        private bool cleared;
        private IContainer components = null;
        private RoundButton2 btnLoadFile;
        private RoundButton2 btnClear;
        private RoundButton2 btnSave;
        private RoundButton2 btnClose;
        private Panel pnlEdit;
        private Label lblArtwork;
        private ImageButton btnAddImg;
        private RoundDropDown cboGenre;
        private RoundTextBox txtYear;
        private ImageButton btnClearImg;
        private RoundTextBox txtAlbum;
        private RoundTextBox txtArtist;
        private RoundTextBox txtTitle;
        private Label lblGenre;
        private Label lblYear;
        private Label lblAlbum;
        private Label lblArtist;
        private Label lblTitle;
        private PictureBox picImg;
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(ID3EditForm));

        #endregion

        #region Construction

        /// <summary>
        /// Layout depends on the order here: LoadVisualStyles, then OnLanguageChanged (texts, then
        /// label positions), then UpdateFileInfo, which with no track yet leaves the fields empty
        /// and the edit controls disabled.
        /// </summary>
        public ID3EditForm()
        {
            InitializeComponent();

            // Replaces the designer's fixed width so the localized "Load file..." text fits, but
            // never narrower than the scaled 120.
            btnLoadFile.AutoWidth = true;
            btnLoadFile.MinWidth = DpiHelper.GetScaledValue(120, ScaleXY.X);

            //set buttons' text
            LoadVisualStyles();
            OnLanguageChanged();
            UpdateFileInfo();
        }

        #endregion

        #region Private overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Genre items are filled at load time; cboGenre.Text was already set by UpdateFileInfo
            // in the constructor.
            LoadGenres();
        }


        /// <summary>
        /// Drops are accepted anywhere on the form (AllowDrop is set in InitializeComponent), and
        /// only the first dropped file is used, as artwork. If that file is not a loadable image,
        /// the exception is swallowed and the current picture is kept.
        /// </summary>
        private void ID3EditForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetData(DataFormats.FileDrop, false) is string[] names && names.Length > 0)
                {
                    picImg.Image = Image.FromFile(names[0]);
                }
            }
            catch
            {
                //nop
            }
        }

        private void ID3EditForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
                return;
            }

            e.Effect = DragDropEffects.None;
        }


        #endregion

        #region Private methods

        /// <summary>
        /// The setter compares references, so assigning the same Track instance does not reload the
        /// form, while a new Track for the same path does.
        /// </summary>
        public Track TrackFile
        {
            get => trackFile;
            set
            {
                if (!ReferenceEquals(trackFile, value))
                {
                    trackFile = value;
                    UpdateFileInfo();
                }
            }
        }

        /// <summary>
        /// Set true by SaveId3Tags after a successful write, so the caller can check it after the
        /// dialog closes.
        /// </summary>
        public bool Saved { get; set; }

        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            var file = ID3EditHelper.BrowseAudioFile(this);
            // File.Exists is false for a null or empty path, so a cancelled browse changes
            // nothing.
            if (System.IO.File.Exists(file))
            {
                TrackFile = new Track(file);
                cleared = false;
            }
        }

        private void btnClearImg_Click(object sender, EventArgs e)
        {
            picImg.Image = null;
        }

        private void btnAddImg_Click(object sender, EventArgs e)
        {
            var file = ID3EditHelper.BrowseImageFile(this);
            if (string.IsNullOrEmpty(file))
            {
                return;
            }

            try
            {
                picImg.Image = Image.FromFile(file);
            }
            catch (Exception ex)
            {
                picImg.Image = null;
                log.ErrorFormat("Failed to load image from file, {0}, {1}.", file, ex.Message);
            }
        }

        /// <summary>
        /// Only empties the inputs; the file is untouched until Save, where cleared together with
        /// NothingInput selects RemoveID3Tag.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtTitle.Text = txtYear.Text = txtArtist.Text = txtAlbum.Text = cboGenre.Text = "";
            picImg.Image = null;
            cleared = true;
        }

        /// <summary>
        /// Track.Title is not reset here; only Artist, Album and Year are blanked to match the
        /// stripped file.
        /// </summary>
        void RemoveID3Tag()
        {
            if (TrackFile == null)
            {
                return;
            }

            //need to stop player, otherwise it will cause error, and can't remove tag from file.
            if (PlayerHelper.PlayingTrack != null && PlayerHelper.PlayingTrack.FullPath == TrackFile.FullPath)
            {
                PlayerHelper.Stop();
            }
            if (!Zenvitor.Utils.ID3.Tag.RemoveTag(TrackFile.FullPath))
            {
                log.ErrorFormat("Failed to clear id3 tag of file, {0}.",TrackFile.FullPath);
                return;
            }

            TrackFile.Artist = "";
            TrackFile.Album = "";
            TrackFile.Year = "";
            MessageBoxForm.Show(this, LangEx.Get("ID3TagsSuccess"), LangEx.Get("ID3"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        void SaveId3Tags()
        {
            if (id3Tag == null || TrackFile == null)
            {
                return;
            }

            // Artist goes into both Performer and AlbumArtist; UpdateFileInfo reads Performer
            // first and falls back to AlbumArtist.
            id3Tag.Title = txtTitle.Text;
            id3Tag.Performer = txtArtist.Text;
            id3Tag.AlbumArtist = txtArtist.Text;
            id3Tag.Album = txtAlbum.Text;
            id3Tag.Genre = cboGenre.Text;
            if (!string.IsNullOrEmpty(txtYear.Text) && uint.TryParse(txtYear.Text, out var year))
            {
                id3Tag.Year = year;
            }
            else
            {
                id3Tag.Year = 0;
            }

            if (picImg.Image == null)
            {
                id3Tag.Pictures = null;
            }
            else
            {
                id3Tag.Pictures = new[] { picImg.Image };
            }

            //need to stop player, otherwise it will cause error, and can't save tag to file.
            if (PlayerHelper.PlayingTrack != null && PlayerHelper.PlayingTrack.FullPath == TrackFile.FullPath)
            {
                PlayerHelper.Stop();
            }
            if (!Zenvitor.Utils.ID3.Tag.SaveTag(TrackFile.FullPath, id3Tag))
            {
                log.ErrorFormat("Failed to save id3 tag to file, {0}.", TrackFile.FullPath);
                return;
            }

            //refresh track's tags
            TrackFile.ID3 = id3Tag;
            TrackFile.Artist = id3Tag.Performer;
            TrackFile.Album = id3Tag.Album;
            TrackFile.Year = id3Tag.Year > 0 ? id3Tag.Year.ToString() : "";

            Saved = true;
            MessageBoxForm.Show(this, LangEx.Get("ID3TagsSuccess"), LangEx.Get("ID3"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (id3Tag == null || TrackFile == null)
            {
                return;
            }

            // The save below still runs after this call returns.
            if (!RegisterMgr.IsRegistered)
            {
                RegisterMgr.WarnTrial(this, true);
            }

            // If the user types again after Clear, NothingInput is false and the inputs are
            // written as a normal save.
            if (cleared && NothingInput())
            {
                RemoveID3Tag();
                return;
            }

            SaveId3Tags();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void LoadGenres()
        {
            cboGenre.SetItems(Genres.Audio);
        }

        /// <summary>
        /// If GetTag returns null, every field is blank and Save does nothing, because
        /// btnSave_Click needs id3Tag.
        /// </summary>
        void UpdateFileInfo()
        {
            UpdateTitleText();

            if (TrackFile != null)
            {
                id3Tag = Zenvitor.Utils.ID3.Tag.GetTag(TrackFile.FullPath, true);
            }

            txtTitle.Text = id3Tag?.Title ?? "";
            txtAlbum.Text = id3Tag?.Album ?? "";
            txtYear.Text = id3Tag != null && id3Tag.Year > 0 ? id3Tag.Year.ToString() : "";
            cboGenre.Text = id3Tag?.Genre ?? "";
            if (id3Tag != null)
            {
                txtArtist.Text = !string.IsNullOrEmpty(id3Tag.Performer) ? id3Tag.Performer : id3Tag.AlbumArtist;
            }
            else
            {
                txtArtist.Text = "";
            }

            // Only the first embedded picture is shown; saving writes back just that one picture
            // (or none).
            picImg.Image = id3Tag == null || id3Tag.Pictures == null || id3Tag.Pictures.Length <= 0 ? null : id3Tag.Pictures[0];

            // The editor, Clear and Save are enabled only while a track is set.
            pnlEdit.Enabled = btnClear.Enabled = btnSave.Enabled = TrackFile != null;
        }

        /// <summary>
        /// Used by Save to decide between removing the tag and writing it.
        /// </summary>
        bool NothingInput()
        {
            return (txtYear.Text == "" && txtArtist.Text == "" && txtAlbum.Text == "" && txtTitle.Text == "" &&
                    cboGenre.Text == "" && picImg.Image == null);
        }

        void LoadVisualStyles()
        {
            pnlEdit.ForeColor = ResMgr.Table.ContentForeColor;
            btnAddImg.SetImages(ResMgr.Table.ID3ImageAddNormal, ResMgr.Table.ID3ImageAddHover, ResMgr.Table.ID3ImageAddDown);
            btnClearImg.SetImages(ResMgr.Table.ID3ImageClearNormal, ResMgr.Table.ID3ImageClearHover, ResMgr.Table.ID3ImageClearDown);
        }

        void UpdateLayout()
        {
            SuspendLayout();

            // Centres each label on its input: for a 24-pixel box and a 15-pixel label, Top moves
            // down by (24 - 15) / 2 = 4.
            lblTitle.Top = txtTitle.Top + (txtTitle.Height - lblTitle.PreferredHeight) / 2;
            lblArtist.Top = txtArtist.Top + (txtArtist.Height - lblArtist.PreferredHeight) / 2;
            lblAlbum.Top = txtAlbum.Top + (txtAlbum.Height - lblAlbum.PreferredHeight) / 2;
            lblYear.Top = txtYear.Top + (txtYear.Height - lblYear.PreferredHeight) / 2;
            lblGenre.Top = cboGenre.Top + (cboGenre.Height - lblGenre.PreferredHeight) / 2;

            ResumeLayout();
        }

        void UpdateTitleText()
        {
            if (TrackFile == null)
            {
                Text = LangEx.Get("ID3");
            }
            else
            {
                Text = $"{LangEx.Get("ID3")} - {TrackFile.FileName}";
            }
        }

        /// <summary>
        /// UpdateLayout must come after the label texts, because PreferredHeight depends on them.
        /// </summary>
        void OnLanguageChanged()
        {
            UpdateTitleText();

            lblTitle.Text = LangEx.Get("Title");
            lblArtist.Text = LangEx.Get("CDRipperAuthor");
            lblAlbum.Text = LangEx.Get("CDRipperAlbum");
            lblYear.Text = LangEx.Get("CDRipperYear");
            lblGenre.Text = LangEx.Get("CDRipperGenre");
            lblArtwork.Text = LangEx.Get("AlbumArtwork");

            btnLoadFile.CustomText = $"{LangEx.Get("EditormenuLoadFile")}...";
            btnClear.CustomText = LangEx.Get("Clear");
            btnSave.CustomText = LangEx.Get("Save");
            btnClose.CustomText = LangEx.Get("Close");
            btnClearImg.TooltipText = LangEx.Get("Clear");
            btnAddImg.TooltipText = $"{LangEx.Get("Add")}...";

            UpdateLayout();
        }

        #endregion

        #region Not used

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the click and drag handlers. AllowDrop must stay true for
        /// the drag handlers to receive drops.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoadFile = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnClear = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnSave = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.btnClose = new Zenvitor.AudioRecorder.Controls.RoundButton2();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.picImg = new System.Windows.Forms.PictureBox();
            this.lblArtwork = new System.Windows.Forms.Label();
            this.btnAddImg = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.cboGenre = new Zenvitor.AudioRecorder.Controls.RoundDropDown();
            this.txtYear = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.btnClearImg = new Zenvitor.AudioRecorder.Controls.ImageButton();
            this.txtAlbum = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.txtArtist = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.txtTitle = new Zenvitor.AudioRecorder.Controls.RoundTextBox();
            this.lblGenre = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblAlbum = new System.Windows.Forms.Label();
            this.lblArtist = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.AutoWidth = false;
            this.btnLoadFile.CustomText = "Load file";
            this.btnLoadFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnLoadFile.HoverImage = null;
            this.btnLoadFile.Location = new System.Drawing.Point(16, 291);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.NormalImage = null;
            this.btnLoadFile.Size = new System.Drawing.Size(102, 24);
            this.btnLoadFile.TabIndex = 0;
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // btnClear
            // 
            this.btnClear.AutoWidth = false;
            this.btnClear.CustomText = "Clear";
            this.btnClear.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClear.HoverImage = null;
            this.btnClear.Location = new System.Drawing.Point(203, 291);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = null;
            this.btnClear.Size = new System.Drawing.Size(100, 24);
            this.btnClear.TabIndex = 1;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoWidth = false;
            this.btnSave.ColorStyle = Zenvitor.AudioRecorder.Controls.RoundButton2.ColorStyles.Blue;
            this.btnSave.CustomText = "Save";
            this.btnSave.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnSave.HoverImage = null;
            this.btnSave.Location = new System.Drawing.Point(323, 291);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = null;
            this.btnSave.Size = new System.Drawing.Size(100, 24);
            this.btnSave.TabIndex = 2;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoWidth = false;
            this.btnClose.CustomText = "Close";
            this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClose.HoverImage = null;
            this.btnClose.Location = new System.Drawing.Point(443, 291);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = null;
            this.btnClose.Size = new System.Drawing.Size(100, 24);
            this.btnClose.TabIndex = 3;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.picImg);
            this.pnlEdit.Controls.Add(this.lblArtwork);
            this.pnlEdit.Controls.Add(this.btnAddImg);
            this.pnlEdit.Controls.Add(this.cboGenre);
            this.pnlEdit.Controls.Add(this.txtYear);
            this.pnlEdit.Controls.Add(this.btnClearImg);
            this.pnlEdit.Controls.Add(this.txtAlbum);
            this.pnlEdit.Controls.Add(this.txtArtist);
            this.pnlEdit.Controls.Add(this.txtTitle);
            this.pnlEdit.Controls.Add(this.lblGenre);
            this.pnlEdit.Controls.Add(this.lblYear);
            this.pnlEdit.Controls.Add(this.lblAlbum);
            this.pnlEdit.Controls.Add(this.lblArtist);
            this.pnlEdit.Controls.Add(this.lblTitle);
            this.pnlEdit.Location = new System.Drawing.Point(16, 48);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(528, 220);
            this.pnlEdit.TabIndex = 4;
            // 
            // picImg
            // 
            this.picImg.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.picImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImg.Location = new System.Drawing.Point(314, 42);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(194, 128);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImg.TabIndex = 5;
            this.picImg.TabStop = false;
            // 
            // lblArtwork
            // 
            this.lblArtwork.AutoSize = true;
            this.lblArtwork.Location = new System.Drawing.Point(311, 12);
            this.lblArtwork.Name = "lblArtwork";
            this.lblArtwork.Size = new System.Drawing.Size(49, 15);
            this.lblArtwork.TabIndex = 17;
            this.lblArtwork.Text = "Artwork";
            // 
            // btnAddImg
            // 
            this.btnAddImg.BackColor = System.Drawing.Color.Transparent;
            this.btnAddImg.DisabledImage = null;
            this.btnAddImg.DownImage = null;
            this.btnAddImg.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnAddImg.HoverImage = null;
            this.btnAddImg.Location = new System.Drawing.Point(314, 181);
            this.btnAddImg.Name = "btnAddImg";
            this.btnAddImg.NormalImage = null;
            this.btnAddImg.Size = new System.Drawing.Size(24, 24);
            this.btnAddImg.TabIndex = 16;
            this.btnAddImg.TooltipText = "";
            this.btnAddImg.Click += new System.EventHandler(this.btnAddImg_Click);
            // 
            // cboGenre
            // 
            this.cboGenre.BackColor = System.Drawing.Color.Transparent;
            this.cboGenre.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboGenre.Location = new System.Drawing.Point(83, 180);
            this.cboGenre.Name = "cboGenre";
            this.cboGenre.ReadOnly = false;
            this.cboGenre.Size = new System.Drawing.Size(204, 24);
            this.cboGenre.TabIndex = 14;
            // 
            // txtYear
            // 
            this.txtYear.BackColor = System.Drawing.Color.Transparent;
            this.txtYear.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtYear.Location = new System.Drawing.Point(83, 137);
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = false;
            this.txtYear.Size = new System.Drawing.Size(204, 24);
            this.txtYear.TabIndex = 13;
            // 
            // btnClearImg
            // 
            this.btnClearImg.BackColor = System.Drawing.Color.Transparent;
            this.btnClearImg.DisabledImage = null;
            this.btnClearImg.DownImage = null;
            this.btnClearImg.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnClearImg.HoverImage = null;
            this.btnClearImg.Location = new System.Drawing.Point(352, 181);
            this.btnClearImg.Name = "btnClearImg";
            this.btnClearImg.NormalImage = null;
            this.btnClearImg.Size = new System.Drawing.Size(24, 24);
            this.btnClearImg.TabIndex = 15;
            this.btnClearImg.TooltipText = "";
            this.btnClearImg.Click += new System.EventHandler(this.btnClearImg_Click);
            // 
            // txtAlbum
            // 
            this.txtAlbum.BackColor = System.Drawing.Color.Transparent;
            this.txtAlbum.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtAlbum.Location = new System.Drawing.Point(83, 94);
            this.txtAlbum.Name = "txtAlbum";
            this.txtAlbum.ReadOnly = false;
            this.txtAlbum.Size = new System.Drawing.Size(204, 24);
            this.txtAlbum.TabIndex = 12;
            // 
            // txtArtist
            // 
            this.txtArtist.BackColor = System.Drawing.Color.Transparent;
            this.txtArtist.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtArtist.Location = new System.Drawing.Point(83, 51);
            this.txtArtist.Name = "txtArtist";
            this.txtArtist.ReadOnly = false;
            this.txtArtist.Size = new System.Drawing.Size(204, 24);
            this.txtArtist.TabIndex = 11;
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtTitle.Location = new System.Drawing.Point(83, 8);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = false;
            this.txtTitle.Size = new System.Drawing.Size(204, 24);
            this.txtTitle.TabIndex = 10;
            // 
            // lblGenre
            // 
            this.lblGenre.AutoSize = true;
            this.lblGenre.Location = new System.Drawing.Point(16, 180);
            this.lblGenre.Name = "lblGenre";
            this.lblGenre.Size = new System.Drawing.Size(38, 15);
            this.lblGenre.TabIndex = 9;
            this.lblGenre.Text = "Genre";
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(16, 138);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(29, 15);
            this.lblYear.TabIndex = 8;
            this.lblYear.Text = "Year";
            // 
            // lblAlbum
            // 
            this.lblAlbum.AutoSize = true;
            this.lblAlbum.Location = new System.Drawing.Point(16, 96);
            this.lblAlbum.Name = "lblAlbum";
            this.lblAlbum.Size = new System.Drawing.Size(43, 15);
            this.lblAlbum.TabIndex = 7;
            this.lblAlbum.Text = "Album";
            // 
            // lblArtist
            // 
            this.lblArtist.AutoSize = true;
            this.lblArtist.Location = new System.Drawing.Point(16, 54);
            this.lblArtist.Name = "lblArtist";
            this.lblArtist.Size = new System.Drawing.Size(35, 15);
            this.lblArtist.TabIndex = 6;
            this.lblArtist.Text = "Artist";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 15);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Title";
            // 
            // ID3EditForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(560, 337);
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnLoadFile);
            this.Name = "ID3EditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ID3 edit";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ID3EditForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ID3EditForm_DragEnter);
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
