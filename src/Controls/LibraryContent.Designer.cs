using Zenvitor.AudioEditor;
using Zenvitor.AudioLibrary;
using Zenvitor.AudioPlayer;
using Zenvitor.CommUtilities;
using Zenvitor.CDBurner;
using Zenvitor.RecordAudio;
using Zenvitor.Utils.ID3;
using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    partial class LibraryContent
    {
        private System.ComponentModel.IContainer components;
        private PanelEx pnlTop;
        private PanelEx pnlOper;
        private System.Windows.Forms.Panel pnlList;
        private RoundButton btnRecord;
        private RoundButton btnAddPlaylist;
        private CircleButton btnConvert;
        private CircleButton btnEditAudio;
        private CircleButton btnAddItunes;
        private CircleButton btnEditName;
        private CircleButton btnRemove;
        private CircleButton btnDelete;
        private CircleButton btnIdentify;
        private CircleButton btnOpenFolder;
        private CircleButton btnTask;
        private CircleButton btnPlay;
        private ImageButton btnRight;
        private ImageButton btnLeft;
        private System.Windows.Forms.ContextMenuStrip listMenu;
        private ToolStripMenuItemEx cmsiPlay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItemEx cmsiEdit;
        private ToolStripMenuItemEx cmsiConvert;
        private ToolStripMenuItemEx cmsiAddToiTunes;
        private ToolStripMenuItemEx cmsiIdentify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItemEx cmsiEditName;
        private ToolStripMenuItemEx cmsiRemove;
        private ToolStripMenuItemEx cmsiDelete;
        private ToolStripMenuItemEx cmsiOpenFolder;
        private ToolStripMenuItemEx cmsiSelectAll;
        private RoundButton btnDefault;
        private System.Windows.Forms.ContextMenuStrip playlistBtnMenu;
        private ToolStripMenuItemEx cmsiPlbRename;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItemEx cmsiPlbDelete;
        private ToolStripMenuItemEx cmsiPlbAddMusic;
        private CircleButton btnAddLocalMusic;
        private ToolStripMenuItemEx cmsiID3Edit;
        private CircleButton btnID3Edit;
        private ToolStripMenuItemEx cmsiAddToPlaylist;
        private System.Windows.Forms.ToolTip toolTip;
        private ToolStripMenuItemEx cmsiCDBurn;
        private ToolStripMenuItemEx cmsiSearch;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new PanelEx();
            this.btnDefault = new RoundButton();
            this.playlistBtnMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiPlbAddMusic = new ToolStripMenuItemEx();
            this.cmsiPlbRename = new ToolStripMenuItemEx();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsiPlbDelete = new ToolStripMenuItemEx();
            this.btnRight = new ImageButton();
            this.btnLeft = new ImageButton();
            this.btnAddPlaylist = new RoundButton();
            this.btnRecord = new RoundButton();
            this.listMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiPlay = new ToolStripMenuItemEx();
            this.cmsiAddToPlaylist = new ToolStripMenuItemEx();
            this.cmsiSearch = new ToolStripMenuItemEx();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsiEdit = new ToolStripMenuItemEx();
            this.cmsiConvert = new ToolStripMenuItemEx();
            this.cmsiAddToiTunes = new ToolStripMenuItemEx();
            this.cmsiIdentify = new ToolStripMenuItemEx();
            this.cmsiID3Edit = new ToolStripMenuItemEx();
            this.cmsiCDBurn = new ToolStripMenuItemEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsiEditName = new ToolStripMenuItemEx();
            this.cmsiRemove = new ToolStripMenuItemEx();
            this.cmsiDelete = new ToolStripMenuItemEx();
            this.cmsiOpenFolder = new ToolStripMenuItemEx();
            this.cmsiSelectAll = new ToolStripMenuItemEx();
            this.pnlOper = new PanelEx();
            this.btnID3Edit = new CircleButton();
            this.btnAddLocalMusic = new CircleButton();
            this.btnPlay = new CircleButton();
            this.btnConvert = new CircleButton();
            this.btnEditAudio = new CircleButton();
            this.btnAddItunes = new CircleButton();
            this.btnEditName = new CircleButton();
            this.btnRemove = new CircleButton();
            this.btnDelete = new CircleButton();
            this.btnIdentify = new CircleButton();
            this.btnOpenFolder = new CircleButton();
            this.btnTask = new CircleButton();
            this.pnlList = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            this.playlistBtnMenu.SuspendLayout();
            this.listMenu.SuspendLayout();
            this.pnlOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.pnlTop.Controls.Add(this.btnDefault);
            this.pnlTop.Controls.Add(this.btnRight);
            this.pnlTop.Controls.Add(this.btnLeft);
            this.pnlTop.Controls.Add(this.btnAddPlaylist);
            this.pnlTop.Controls.Add(this.btnRecord);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(888, 36);
            this.pnlTop.TabIndex = 0;
            // 
            // btnDefault
            // 
            this.btnDefault.AutoWidth = false;
            this.btnDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnDefault.CheckedBackColor = System.Drawing.Color.FromArgb(61, 142, 166);
            this.btnDefault.ContextMenuStrip = this.playlistBtnMenu;
            this.btnDefault.CustomText = "Default";
            this.btnDefault.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnDefault.HoverBackColor = System.Drawing.Color.FromArgb(87, 166, 189);
            this.btnDefault.HoverChecked = false;
            this.btnDefault.HPadding = 16;
            this.btnDefault.Image = null;
            this.btnDefault.Location = new System.Drawing.Point(118, 7);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnDefault.Size = new System.Drawing.Size(77, 22);
            this.btnDefault.TabIndex = 7;
            // 
            // playlistBtnMenu
            // 
            this.playlistBtnMenu.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.playlistBtnMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsiPlbAddMusic,
            this.cmsiPlbRename,
            this.toolStripSeparator3,
            this.cmsiPlbDelete});
            this.playlistBtnMenu.Name = "playlistBtnMenu";
            this.playlistBtnMenu.Size = new System.Drawing.Size(169, 106);
            this.playlistBtnMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.playlistBtnMenu_Closing);
            this.playlistBtnMenu.Opening += new System.ComponentModel.CancelEventHandler(this.playlistBtnMenu_Opening);
            // 
            // cmsiPlbAddMusic
            // 
            this.cmsiPlbAddMusic.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiPlbAddMusic.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlbAddMusic.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiPlbAddMusic.HoverImage = null;
            this.cmsiPlbAddMusic.Name = "cmsiPlbAddMusic";
            this.cmsiPlbAddMusic.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlbAddMusic.NormalImage = null;
            this.cmsiPlbAddMusic.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiPlbAddMusic.Size = new System.Drawing.Size(168, 32);
            this.cmsiPlbAddMusic.Text = "Add local music";
            this.cmsiPlbAddMusic.Click += new System.EventHandler(this.cmsiPlbAddMusic_Click);
            // 
            // cmsiPlbRename
            // 
            this.cmsiPlbRename.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiPlbRename.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlbRename.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiPlbRename.HoverImage = null;
            this.cmsiPlbRename.Name = "cmsiPlbRename";
            this.cmsiPlbRename.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlbRename.NormalImage = null;
            this.cmsiPlbRename.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiPlbRename.Size = new System.Drawing.Size(168, 32);
            this.cmsiPlbRename.Text = "Rename playlist";
            this.cmsiPlbRename.Click += new System.EventHandler(this.cmsiPlbRename_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // cmsiPlbDelete
            // 
            this.cmsiPlbDelete.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiPlbDelete.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlbDelete.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiPlbDelete.HoverImage = null;
            this.cmsiPlbDelete.Name = "cmsiPlbDelete";
            this.cmsiPlbDelete.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlbDelete.NormalImage = null;
            this.cmsiPlbDelete.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiPlbDelete.Size = new System.Drawing.Size(168, 32);
            this.cmsiPlbDelete.Text = "Delete playlist";
            this.cmsiPlbDelete.Click += new System.EventHandler(this.cmsiPlbDelete_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.DisabledImage = null;
            this.btnRight.DownImage = null;
            this.btnRight.HoverImage = null;
            this.btnRight.Location = new System.Drawing.Point(861, 10);
            this.btnRight.Name = "btnRight";
            this.btnRight.NormalImage = null;
            this.btnRight.Size = new System.Drawing.Size(16, 16);
            this.btnRight.TabIndex = 6;
            this.btnRight.TooltipText = "";
            this.btnRight.Visible = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.DisabledImage = null;
            this.btnLeft.DownImage = null;
            this.btnLeft.HoverImage = null;
            this.btnLeft.Location = new System.Drawing.Point(8, 10);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.NormalImage = null;
            this.btnLeft.Size = new System.Drawing.Size(16, 16);
            this.btnLeft.TabIndex = 5;
            this.btnLeft.TooltipText = "";
            this.btnLeft.Visible = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnAddPlaylist
            // 
            this.btnAddPlaylist.AutoWidth = false;
            this.btnAddPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.btnAddPlaylist.CheckedBackColor = System.Drawing.Color.FromArgb(61, 142, 166);
            this.btnAddPlaylist.CustomText = "Create playlist";
            this.btnAddPlaylist.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnAddPlaylist.HoverBackColor = System.Drawing.Color.FromArgb(87, 166, 189);
            this.btnAddPlaylist.HoverChecked = false;
            this.btnAddPlaylist.HPadding = 16;
            this.btnAddPlaylist.Image = null;
            this.btnAddPlaylist.Location = new System.Drawing.Point(720, 7);
            this.btnAddPlaylist.Name = "btnAddPlaylist";
            this.btnAddPlaylist.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnAddPlaylist.Size = new System.Drawing.Size(135, 22);
            this.btnAddPlaylist.TabIndex = 4;
            this.btnAddPlaylist.RegionClick += new System.EventHandler(this.btnAddPlaylist_RegionClick);
            // 
            // btnRecord
            // 
            this.btnRecord.AutoWidth = false;
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.CheckedBackColor = System.Drawing.Color.FromArgb(61, 142, 166);
            this.btnRecord.CustomText = "Record";
            this.btnRecord.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnRecord.HoverBackColor = System.Drawing.Color.FromArgb(87, 166, 189);
            this.btnRecord.HoverChecked = false;
            this.btnRecord.HPadding = 16;
            this.btnRecord.Image = null;
            this.btnRecord.IsChecked = true;
            this.btnRecord.Location = new System.Drawing.Point(24, 7);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.NormalBackColor = System.Drawing.Color.Transparent;
            this.btnRecord.Size = new System.Drawing.Size(77, 22);
            this.btnRecord.TabIndex = 0;
            // 
            // listMenu
            // 
            this.listMenu.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.listMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsiPlay,
            this.cmsiAddToPlaylist,
            this.cmsiSearch,
            this.toolStripSeparator1,
            this.cmsiEdit,
            this.cmsiConvert,
            this.cmsiAddToiTunes,
            this.cmsiIdentify,
            this.cmsiID3Edit,
            this.cmsiCDBurn,
            this.toolStripSeparator2,
            this.cmsiEditName,
            this.cmsiRemove,
            this.cmsiDelete,
            this.cmsiOpenFolder,
            this.cmsiSelectAll});
            this.listMenu.Name = "listMenu";
            this.listMenu.Size = new System.Drawing.Size(161, 464);
            this.listMenu.Opening += new System.ComponentModel.CancelEventHandler(this.listMenu_Opening);
            // 
            // cmsiPlay
            // 
            this.cmsiPlay.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiPlay.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlay.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiPlay.HoverImage = null;
            this.cmsiPlay.Name = "cmsiPlay";
            this.cmsiPlay.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiPlay.NormalImage = null;
            this.cmsiPlay.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiPlay.Size = new System.Drawing.Size(160, 32);
            this.cmsiPlay.Text = "Play";
            this.cmsiPlay.Click += new System.EventHandler(this.cmsiPlay_Click);
            // 
            // cmsiAddToPlaylist
            // 
            this.cmsiAddToPlaylist.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiAddToPlaylist.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiAddToPlaylist.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiAddToPlaylist.HoverImage = null;
            this.cmsiAddToPlaylist.Name = "cmsiAddToPlaylist";
            this.cmsiAddToPlaylist.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiAddToPlaylist.NormalImage = null;
            this.cmsiAddToPlaylist.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiAddToPlaylist.Size = new System.Drawing.Size(160, 32);
            this.cmsiAddToPlaylist.Text = "Add to playlist";
            // 
            // cmsiSearch
            // 
            this.cmsiSearch.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cmsiSearch.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiSearch.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiSearch.HoverImage = null;
            this.cmsiSearch.Name = "cmsiSearch";
            this.cmsiSearch.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiSearch.NormalImage = null;
            this.cmsiSearch.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiSearch.Size = new System.Drawing.Size(160, 32);
            this.cmsiSearch.Text = "Search";
            this.cmsiSearch.Click += new System.EventHandler(this.cmsiSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // cmsiEdit
            // 
            this.cmsiEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiEdit.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiEdit.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiEdit.HoverImage = null;
            this.cmsiEdit.Name = "cmsiEdit";
            this.cmsiEdit.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiEdit.NormalImage = null;
            this.cmsiEdit.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiEdit.Size = new System.Drawing.Size(160, 32);
            this.cmsiEdit.Text = "Edit";
            this.cmsiEdit.Click += new System.EventHandler(this.cmsiEdit_Click);
            // 
            // cmsiConvert
            // 
            this.cmsiConvert.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiConvert.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiConvert.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiConvert.HoverImage = null;
            this.cmsiConvert.Name = "cmsiConvert";
            this.cmsiConvert.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiConvert.NormalImage = null;
            this.cmsiConvert.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiConvert.Size = new System.Drawing.Size(160, 32);
            this.cmsiConvert.Text = "Convert";
            this.cmsiConvert.Click += new System.EventHandler(this.cmsiConvert_Click);
            // 
            // cmsiAddToiTunes
            // 
            this.cmsiAddToiTunes.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiAddToiTunes.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiAddToiTunes.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiAddToiTunes.HoverImage = null;
            this.cmsiAddToiTunes.Name = "cmsiAddToiTunes";
            this.cmsiAddToiTunes.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiAddToiTunes.NormalImage = null;
            this.cmsiAddToiTunes.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiAddToiTunes.Size = new System.Drawing.Size(160, 32);
            this.cmsiAddToiTunes.Text = "Add to iTunes";
            this.cmsiAddToiTunes.Click += new System.EventHandler(this.cmsiAddToiTunes_Click);
            // 
            // cmsiIdentify
            // 
            this.cmsiIdentify.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiIdentify.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiIdentify.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiIdentify.HoverImage = null;
            this.cmsiIdentify.Name = "cmsiIdentify";
            this.cmsiIdentify.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiIdentify.NormalImage = null;
            this.cmsiIdentify.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiIdentify.Size = new System.Drawing.Size(160, 32);
            this.cmsiIdentify.Text = "Identify";
            this.cmsiIdentify.Click += new System.EventHandler(this.cmsiIdentify_Click);
            // 
            // cmsiID3Edit
            // 
            this.cmsiID3Edit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiID3Edit.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiID3Edit.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiID3Edit.HoverImage = null;
            this.cmsiID3Edit.Name = "cmsiID3Edit";
            this.cmsiID3Edit.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiID3Edit.NormalImage = null;
            this.cmsiID3Edit.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiID3Edit.Size = new System.Drawing.Size(160, 32);
            this.cmsiID3Edit.Text = "Edit ID3";
            this.cmsiID3Edit.Click += new System.EventHandler(this.cmsiID3Edit_Click);
            // 
            // cmsiCDBurn
            // 
            this.cmsiCDBurn.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiCDBurn.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiCDBurn.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiCDBurn.HoverImage = null;
            this.cmsiCDBurn.Name = "cmsiCDBurn";
            this.cmsiCDBurn.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiCDBurn.NormalImage = null;
            this.cmsiCDBurn.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiCDBurn.Size = new System.Drawing.Size(160, 32);
            this.cmsiCDBurn.Text = "Burn to CD";
            this.cmsiCDBurn.Click += new System.EventHandler(this.cmsiCDBurn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // cmsiEditName
            // 
            this.cmsiEditName.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiEditName.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiEditName.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiEditName.HoverImage = null;
            this.cmsiEditName.Name = "cmsiEditName";
            this.cmsiEditName.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiEditName.NormalImage = null;
            this.cmsiEditName.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiEditName.Size = new System.Drawing.Size(160, 32);
            this.cmsiEditName.Text = "Edit name";
            this.cmsiEditName.Click += new System.EventHandler(this.cmsiEditName_Click);
            // 
            // cmsiRemove
            // 
            this.cmsiRemove.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiRemove.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiRemove.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiRemove.HoverImage = null;
            this.cmsiRemove.Name = "cmsiRemove";
            this.cmsiRemove.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiRemove.NormalImage = null;
            this.cmsiRemove.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiRemove.Size = new System.Drawing.Size(160, 32);
            this.cmsiRemove.Text = "Remove";
            this.cmsiRemove.Click += new System.EventHandler(this.cmsiRemove_Click);
            // 
            // cmsiDelete
            // 
            this.cmsiDelete.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiDelete.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiDelete.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiDelete.HoverImage = null;
            this.cmsiDelete.Name = "cmsiDelete";
            this.cmsiDelete.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiDelete.NormalImage = null;
            this.cmsiDelete.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiDelete.Size = new System.Drawing.Size(160, 32);
            this.cmsiDelete.Text = "Delete";
            this.cmsiDelete.Click += new System.EventHandler(this.cmsiDelete_Click);
            // 
            // cmsiOpenFolder
            // 
            this.cmsiOpenFolder.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiOpenFolder.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiOpenFolder.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiOpenFolder.HoverImage = null;
            this.cmsiOpenFolder.Name = "cmsiOpenFolder";
            this.cmsiOpenFolder.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiOpenFolder.NormalImage = null;
            this.cmsiOpenFolder.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiOpenFolder.Size = new System.Drawing.Size(160, 32);
            this.cmsiOpenFolder.Text = "Open folder";
            this.cmsiOpenFolder.Click += new System.EventHandler(this.cmsiOpenFolder_Click);
            // 
            // cmsiSelectAll
            // 
            this.cmsiSelectAll.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cmsiSelectAll.ForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiSelectAll.HoverForeColor = System.Drawing.Color.FromArgb(114, 190, 212);
            this.cmsiSelectAll.HoverImage = null;
            this.cmsiSelectAll.Name = "cmsiSelectAll";
            this.cmsiSelectAll.NormalForeColor = System.Drawing.Color.FromArgb(123, 123, 123);
            this.cmsiSelectAll.NormalImage = null;
            this.cmsiSelectAll.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.cmsiSelectAll.Size = new System.Drawing.Size(160, 32);
            this.cmsiSelectAll.Text = "Select all";
            this.cmsiSelectAll.Click += new System.EventHandler(this.cmsiSelectAll_Click);
            // 
            // pnlOper
            // 
            this.pnlOper.Controls.Add(this.btnID3Edit);
            this.pnlOper.Controls.Add(this.btnAddLocalMusic);
            this.pnlOper.Controls.Add(this.btnPlay);
            this.pnlOper.Controls.Add(this.btnConvert);
            this.pnlOper.Controls.Add(this.btnEditAudio);
            this.pnlOper.Controls.Add(this.btnAddItunes);
            this.pnlOper.Controls.Add(this.btnEditName);
            this.pnlOper.Controls.Add(this.btnRemove);
            this.pnlOper.Controls.Add(this.btnDelete);
            this.pnlOper.Controls.Add(this.btnIdentify);
            this.pnlOper.Controls.Add(this.btnOpenFolder);
            this.pnlOper.Controls.Add(this.btnTask);
            this.pnlOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOper.Location = new System.Drawing.Point(0, 468);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Size = new System.Drawing.Size(888, 60);
            this.pnlOper.TabIndex = 1;
            this.pnlOper.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBottom_Paint);
            // 
            // btnID3Edit
            // 
            this.btnID3Edit.BackColor = System.Drawing.Color.Transparent;
            this.btnID3Edit.DownImage = null;
            this.btnID3Edit.HoverImage = null;
            this.btnID3Edit.ImageSize = new System.Drawing.Size(34, 34);
            this.btnID3Edit.Location = new System.Drawing.Point(720, 12);
            this.btnID3Edit.Name = "btnID3Edit";
            this.btnID3Edit.NormalImage = null;
            this.btnID3Edit.Size = new System.Drawing.Size(34, 34);
            this.btnID3Edit.TabIndex = 11;
            this.btnID3Edit.ToolTipText = "";
            this.btnID3Edit.RegionClick += new System.EventHandler(this.btnID3Edit_RegionClick);
            // 
            // btnAddLocalMusic
            // 
            this.btnAddLocalMusic.BackColor = System.Drawing.Color.Transparent;
            this.btnAddLocalMusic.DownImage = null;
            this.btnAddLocalMusic.HoverImage = null;
            this.btnAddLocalMusic.ImageSize = new System.Drawing.Size(34, 34);
            this.btnAddLocalMusic.Location = new System.Drawing.Point(304, 12);
            this.btnAddLocalMusic.Name = "btnAddLocalMusic";
            this.btnAddLocalMusic.NormalImage = null;
            this.btnAddLocalMusic.Size = new System.Drawing.Size(34, 34);
            this.btnAddLocalMusic.TabIndex = 10;
            this.btnAddLocalMusic.ToolTipText = "";
            this.btnAddLocalMusic.RegionClick += new System.EventHandler(this.btnAddLocalMusic_RegionClick);
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.DownImage = null;
            this.btnPlay.HoverImage = null;
            this.btnPlay.ImageSize = new System.Drawing.Size(34, 34);
            this.btnPlay.Location = new System.Drawing.Point(255, 12);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.NormalImage = null;
            this.btnPlay.Size = new System.Drawing.Size(34, 34);
            this.btnPlay.TabIndex = 9;
            this.btnPlay.ToolTipText = "";
            this.btnPlay.RegionClick += new System.EventHandler(this.btnPlay_RegionClick);
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.Color.Transparent;
            this.btnConvert.DownImage = null;
            this.btnConvert.HoverImage = null;
            this.btnConvert.ImageSize = new System.Drawing.Size(34, 34);
            this.btnConvert.Location = new System.Drawing.Point(830, 12);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.NormalImage = null;
            this.btnConvert.Size = new System.Drawing.Size(34, 34);
            this.btnConvert.TabIndex = 8;
            this.btnConvert.ToolTipText = "";
            this.btnConvert.RegionClick += new System.EventHandler(this.btnConvert_RegionClick);
            // 
            // btnEditAudio
            // 
            this.btnEditAudio.BackColor = System.Drawing.Color.Transparent;
            this.btnEditAudio.DownImage = null;
            this.btnEditAudio.HoverImage = null;
            this.btnEditAudio.ImageSize = new System.Drawing.Size(34, 34);
            this.btnEditAudio.Location = new System.Drawing.Point(777, 12);
            this.btnEditAudio.Name = "btnEditAudio";
            this.btnEditAudio.NormalImage = null;
            this.btnEditAudio.Size = new System.Drawing.Size(34, 34);
            this.btnEditAudio.TabIndex = 7;
            this.btnEditAudio.ToolTipText = "";
            this.btnEditAudio.RegionClick += new System.EventHandler(this.btnEditAudio_RegionClick);
            // 
            // btnAddItunes
            // 
            this.btnAddItunes.BackColor = System.Drawing.Color.Transparent;
            this.btnAddItunes.DownImage = null;
            this.btnAddItunes.HoverImage = null;
            this.btnAddItunes.ImageSize = new System.Drawing.Size(34, 34);
            this.btnAddItunes.Location = new System.Drawing.Point(673, 12);
            this.btnAddItunes.Name = "btnAddItunes";
            this.btnAddItunes.NormalImage = null;
            this.btnAddItunes.Size = new System.Drawing.Size(34, 34);
            this.btnAddItunes.TabIndex = 6;
            this.btnAddItunes.ToolTipText = "";
            this.btnAddItunes.RegionClick += new System.EventHandler(this.btnAddItunes_RegionClick);
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Transparent;
            this.btnEditName.DownImage = null;
            this.btnEditName.HoverImage = null;
            this.btnEditName.ImageSize = new System.Drawing.Size(34, 34);
            this.btnEditName.Location = new System.Drawing.Point(620, 12);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.NormalImage = null;
            this.btnEditName.Size = new System.Drawing.Size(34, 34);
            this.btnEditName.TabIndex = 5;
            this.btnEditName.ToolTipText = "";
            this.btnEditName.RegionClick += new System.EventHandler(this.btnEditName_RegionClick);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.DownImage = null;
            this.btnRemove.HoverImage = null;
            this.btnRemove.ImageSize = new System.Drawing.Size(34, 34);
            this.btnRemove.Location = new System.Drawing.Point(567, 12);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NormalImage = null;
            this.btnRemove.Size = new System.Drawing.Size(34, 34);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.ToolTipText = "";
            this.btnRemove.RegionClick += new System.EventHandler(this.btnRemove_RegionClick);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.DownImage = null;
            this.btnDelete.HoverImage = null;
            this.btnDelete.ImageSize = new System.Drawing.Size(34, 34);
            this.btnDelete.Location = new System.Drawing.Point(514, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = null;
            this.btnDelete.Size = new System.Drawing.Size(34, 34);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.ToolTipText = "";
            this.btnDelete.RegionClick += new System.EventHandler(this.btnDelete_RegionClick);
            // 
            // btnIdentify
            // 
            this.btnIdentify.BackColor = System.Drawing.Color.Transparent;
            this.btnIdentify.DownImage = null;
            this.btnIdentify.HoverImage = null;
            this.btnIdentify.ImageSize = new System.Drawing.Size(34, 34);
            this.btnIdentify.Location = new System.Drawing.Point(461, 12);
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.NormalImage = null;
            this.btnIdentify.Size = new System.Drawing.Size(34, 34);
            this.btnIdentify.TabIndex = 2;
            this.btnIdentify.ToolTipText = "";
            this.btnIdentify.RegionClick += new System.EventHandler(this.btnIdentify_RegionClick);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.HoverImage = null;
            this.btnOpenFolder.ImageSize = new System.Drawing.Size(34, 34);
            this.btnOpenFolder.Location = new System.Drawing.Point(408, 12);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(34, 34);
            this.btnOpenFolder.TabIndex = 1;
            this.btnOpenFolder.ToolTipText = "";
            this.btnOpenFolder.RegionClick += new System.EventHandler(this.btnOpenFolder_RegionClick);
            // 
            // btnTask
            // 
            this.btnTask.BackColor = System.Drawing.Color.Transparent;
            this.btnTask.DownImage = null;
            this.btnTask.HoverImage = null;
            this.btnTask.ImageSize = new System.Drawing.Size(34, 34);
            this.btnTask.Location = new System.Drawing.Point(355, 12);
            this.btnTask.Name = "btnTask";
            this.btnTask.NormalImage = null;
            this.btnTask.Size = new System.Drawing.Size(34, 34);
            this.btnTask.TabIndex = 0;
            this.btnTask.ToolTipText = "";
            this.btnTask.RegionClick += new System.EventHandler(this.btnTask_RegionClick);
            // 
            // pnlList
            // 
            this.pnlList.ContextMenuStrip = this.listMenu;
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 36);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(888, 432);
            this.pnlList.TabIndex = 2;
            // 
            // LibraryContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlOper);
            this.Controls.Add(this.pnlTop);
            this.Name = "LibraryContent";
            this.Size = new System.Drawing.Size(888, 528);
            this.pnlTop.ResumeLayout(false);
            this.playlistBtnMenu.ResumeLayout(false);
            this.listMenu.ResumeLayout(false);
            this.pnlOper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
