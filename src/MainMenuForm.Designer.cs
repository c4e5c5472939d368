namespace Zenvitor.AudioRecorder
{
    partial class MainMenuForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modifiy 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mmiTask = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiVideoToMP3 = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiItunes = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiEditor = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiConverter = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.seperator1 = new Zenvitor.AudioRecorder.Controls.MainMenuSeperator();
            this.mmiID3Editor = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiID3Identifier = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiCDBurner = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiCDRipper = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.SuspendLayout();
            // 
            // mmiTask
            // 
            this.mmiTask.BackColor = System.Drawing.Color.White;
            this.mmiTask.ChildMenu = null;
            this.mmiTask.CustomText = "Scheduler task";
            this.mmiTask.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiTask.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiTask.HoverImage = null;
            this.mmiTask.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiTask.Location = new System.Drawing.Point(8, 281);
            this.mmiTask.Name = "mmiTask";
            this.mmiTask.NormalImage = null;
            this.mmiTask.OwnerMenu = null;
            this.mmiTask.Size = new System.Drawing.Size(268, 34);
            this.mmiTask.TabIndex = 12;
            this.mmiTask.Click += new System.EventHandler(this.mmiTask_Click);
            // 
            // mmiVideoToMP3
            // 
            this.mmiVideoToMP3.BackColor = System.Drawing.Color.White;
            this.mmiVideoToMP3.ChildMenu = null;
            this.mmiVideoToMP3.CustomText = "Video to MP3";
            this.mmiVideoToMP3.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiVideoToMP3.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiVideoToMP3.HoverImage = null;
            this.mmiVideoToMP3.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiVideoToMP3.Location = new System.Drawing.Point(8, 110);
            this.mmiVideoToMP3.Name = "mmiVideoToMP3";
            this.mmiVideoToMP3.NormalImage = null;
            this.mmiVideoToMP3.OwnerMenu = null;
            this.mmiVideoToMP3.Size = new System.Drawing.Size(268, 34);
            this.mmiVideoToMP3.TabIndex = 13;
            this.mmiVideoToMP3.Click += new System.EventHandler(this.mmiVideoToMP3_Click);
            // 
            // mmiItunes
            // 
            this.mmiItunes.BackColor = System.Drawing.Color.White;
            this.mmiItunes.ChildMenu = null;
            this.mmiItunes.CustomText = "Transfer music to iTunes";
            this.mmiItunes.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiItunes.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiItunes.HoverImage = null;
            this.mmiItunes.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiItunes.Location = new System.Drawing.Point(8, 76);
            this.mmiItunes.Name = "mmiItunes";
            this.mmiItunes.NormalImage = null;
            this.mmiItunes.OwnerMenu = null;
            this.mmiItunes.Size = new System.Drawing.Size(268, 34);
            this.mmiItunes.TabIndex = 11;
            this.mmiItunes.Click += new System.EventHandler(this.mmiItunes_Click);
            // 
            // mmiEditor
            // 
            this.mmiEditor.BackColor = System.Drawing.Color.White;
            this.mmiEditor.ChildMenu = null;
            this.mmiEditor.CustomText = "AudioEditor";
            this.mmiEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiEditor.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiEditor.HoverImage = null;
            this.mmiEditor.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiEditor.Location = new System.Drawing.Point(8, 42);
            this.mmiEditor.Name = "mmiEditor";
            this.mmiEditor.NormalImage = null;
            this.mmiEditor.OwnerMenu = null;
            this.mmiEditor.Size = new System.Drawing.Size(268, 34);
            this.mmiEditor.TabIndex = 10;
            this.mmiEditor.Click += new System.EventHandler(this.mmiEditor_Click);
            // 
            // mmiConverter
            // 
            this.mmiConverter.BackColor = System.Drawing.Color.White;
            this.mmiConverter.ChildMenu = null;
            this.mmiConverter.CustomText = "Audio converter";
            this.mmiConverter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiConverter.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiConverter.HoverImage = null;
            this.mmiConverter.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiConverter.Location = new System.Drawing.Point(8, 8);
            this.mmiConverter.Name = "mmiConverter";
            this.mmiConverter.NormalImage = null;
            this.mmiConverter.OwnerMenu = null;
            this.mmiConverter.Size = new System.Drawing.Size(268, 34);
            this.mmiConverter.TabIndex = 9;
            this.mmiConverter.Click += new System.EventHandler(this.mmiConverter_Click);
            // 
            // seperator1
            // 
            this.seperator1.BackColor = System.Drawing.SystemColors.Control;
            this.seperator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperator1.Location = new System.Drawing.Point(8, 280);
            this.seperator1.Name = "seperator1";
            this.seperator1.Size = new System.Drawing.Size(268, 1);
            this.seperator1.TabIndex = 14;
            // 
            // mmiID3Editor
            // 
            this.mmiID3Editor.BackColor = System.Drawing.Color.White;
            this.mmiID3Editor.ChildMenu = null;
            this.mmiID3Editor.CustomText = "ID3 Tag Editor";
            this.mmiID3Editor.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiID3Editor.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiID3Editor.HoverImage = null;
            this.mmiID3Editor.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiID3Editor.Location = new System.Drawing.Point(8, 178);
            this.mmiID3Editor.Name = "mmiID3Editor";
            this.mmiID3Editor.NormalImage = null;
            this.mmiID3Editor.OwnerMenu = null;
            this.mmiID3Editor.Size = new System.Drawing.Size(268, 34);
            this.mmiID3Editor.TabIndex = 15;
            this.mmiID3Editor.Click += new System.EventHandler(this.mmiID3Editor_Click);
            // 
            // mmiID3Identifier
            // 
            this.mmiID3Identifier.BackColor = System.Drawing.Color.White;
            this.mmiID3Identifier.ChildMenu = null;
            this.mmiID3Identifier.CustomText = "ID3 Tags Identifier";
            this.mmiID3Identifier.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiID3Identifier.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiID3Identifier.HoverImage = null;
            this.mmiID3Identifier.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiID3Identifier.Location = new System.Drawing.Point(8, 144);
            this.mmiID3Identifier.Name = "mmiID3Identifier";
            this.mmiID3Identifier.NormalImage = null;
            this.mmiID3Identifier.OwnerMenu = null;
            this.mmiID3Identifier.Size = new System.Drawing.Size(268, 34);
            this.mmiID3Identifier.TabIndex = 16;
            this.mmiID3Identifier.Click += new System.EventHandler(this.mmiID3Identifier_Click);
            // 
            // mmiCDBurner
            // 
            this.mmiCDBurner.BackColor = System.Drawing.Color.White;
            this.mmiCDBurner.ChildMenu = null;
            this.mmiCDBurner.CustomText = "CD burner";
            this.mmiCDBurner.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiCDBurner.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiCDBurner.HoverImage = null;
            this.mmiCDBurner.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiCDBurner.Location = new System.Drawing.Point(8, 212);
            this.mmiCDBurner.Name = "mmiCDBurner";
            this.mmiCDBurner.NormalImage = null;
            this.mmiCDBurner.OwnerMenu = null;
            this.mmiCDBurner.Size = new System.Drawing.Size(268, 34);
            this.mmiCDBurner.TabIndex = 17;
            this.mmiCDBurner.Click += new System.EventHandler(this.mmiCDBurner_Click);
            // 
            // mmiCDRipper
            // 
            this.mmiCDRipper.BackColor = System.Drawing.Color.White;
            this.mmiCDRipper.ChildMenu = null;
            this.mmiCDRipper.CustomText = "CD ripper";
            this.mmiCDRipper.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiCDRipper.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiCDRipper.HoverImage = null;
            this.mmiCDRipper.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiCDRipper.Location = new System.Drawing.Point(8, 246);
            this.mmiCDRipper.Name = "mmiCDRipper";
            this.mmiCDRipper.NormalImage = null;
            this.mmiCDRipper.OwnerMenu = null;
            this.mmiCDRipper.Size = new System.Drawing.Size(268, 34);
            this.mmiCDRipper.TabIndex = 18;
            this.mmiCDRipper.Click += new System.EventHandler(this.mmiCDRipper_Click);
            // 
            // MainMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 352);
            this.Controls.Add(this.mmiTask);
            this.Controls.Add(this.seperator1);
            this.Controls.Add(this.mmiCDRipper);
            this.Controls.Add(this.mmiCDBurner);
            this.Controls.Add(this.mmiID3Editor);
            this.Controls.Add(this.mmiID3Identifier);
            this.Controls.Add(this.mmiVideoToMP3);
            this.Controls.Add(this.mmiItunes);
            this.Controls.Add(this.mmiEditor);
            this.Controls.Add(this.mmiConverter);
            this.DoubleBuffered = true;
            this.Name = "MainMenuForm";
            this.Text = "MainMenu";
            this.ResumeLayout(false);

        }

        #endregion


        private Controls.MainMenuItem mmiTask;
        private Controls.MainMenuItem mmiVideoToMP3;
        private Controls.MainMenuItem mmiItunes;
        private Controls.MainMenuItem mmiEditor;
        private Controls.MainMenuItem mmiConverter;
        private Controls.MainMenuSeperator seperator1;
        private Controls.MainMenuItem mmiID3Editor;
        private Controls.MainMenuItem mmiID3Identifier;
        private Controls.MainMenuItem mmiCDBurner;
        private Controls.MainMenuItem mmiCDRipper;
    }
}
