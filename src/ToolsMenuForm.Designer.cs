namespace Zenvitor.AudioRecorder
{
    partial class ToolsMenuForm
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
            this.mmiOptions = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.seperator1 = new Zenvitor.AudioRecorder.Controls.MainMenuSeperator();
            this.seperator2 = new Zenvitor.AudioRecorder.Controls.MainMenuSeperator();
            this.mmiAbout = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiViewLog = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiCheckUpdate = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiRegister = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.mmiSupport = new Zenvitor.AudioRecorder.Controls.MainMenuItem();
            this.SuspendLayout();
            // 
            // mmiOptions
            // 
            this.mmiOptions.BackColor = System.Drawing.Color.White;
            this.mmiOptions.ChildMenu = null;
            this.mmiOptions.CustomText = "Options";
            this.mmiOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiOptions.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiOptions.HoverImage = null;
            this.mmiOptions.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiOptions.Location = new System.Drawing.Point(8, 8);
            this.mmiOptions.Name = "mmiOptions";
            this.mmiOptions.NormalImage = null;
            this.mmiOptions.OwnerMenu = null;
            this.mmiOptions.Size = new System.Drawing.Size(268, 34);
            this.mmiOptions.TabIndex = 4;
            this.mmiOptions.Click += new System.EventHandler(this.mmiOptions_Click);
            // 
            // seperator1
            // 
            this.seperator1.BackColor = System.Drawing.SystemColors.Control;
            this.seperator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperator1.Location = new System.Drawing.Point(8, 42);
            this.seperator1.Name = "seperator1";
            this.seperator1.Size = new System.Drawing.Size(268, 1);
            this.seperator1.TabIndex = 5;
            // 
            // seperator2
            // 
            this.seperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.seperator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.seperator2.Location = new System.Drawing.Point(8, 179);
            this.seperator2.Name = "seperator2";
            this.seperator2.Size = new System.Drawing.Size(268, 1);
            this.seperator2.TabIndex = 9;
            // 
            // mmiAbout
            // 
            this.mmiAbout.BackColor = System.Drawing.Color.White;
            this.mmiAbout.ChildMenu = null;
            this.mmiAbout.CustomText = "About";
            this.mmiAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiAbout.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiAbout.HoverImage = null;
            this.mmiAbout.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiAbout.Location = new System.Drawing.Point(8, 180);
            this.mmiAbout.Name = "mmiAbout";
            this.mmiAbout.NormalImage = null;
            this.mmiAbout.OwnerMenu = null;
            this.mmiAbout.Size = new System.Drawing.Size(268, 34);
            this.mmiAbout.TabIndex = 14;
            this.mmiAbout.Click += new System.EventHandler(this.mmiAbout_Click);
            // 
            // mmiViewLog
            // 
            this.mmiViewLog.BackColor = System.Drawing.Color.White;
            this.mmiViewLog.ChildMenu = null;
            this.mmiViewLog.CustomText = "View logs";
            this.mmiViewLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiViewLog.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiViewLog.HoverImage = null;
            this.mmiViewLog.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiViewLog.Location = new System.Drawing.Point(8, 145);
            this.mmiViewLog.Name = "mmiViewLog";
            this.mmiViewLog.NormalImage = null;
            this.mmiViewLog.OwnerMenu = null;
            this.mmiViewLog.Size = new System.Drawing.Size(268, 34);
            this.mmiViewLog.TabIndex = 13;
            this.mmiViewLog.Click += new System.EventHandler(this.mmiViewLog_Click);
            // 
            // mmiCheckUpdate
            // 
            this.mmiCheckUpdate.BackColor = System.Drawing.Color.White;
            this.mmiCheckUpdate.ChildMenu = null;
            this.mmiCheckUpdate.CustomText = "Check for update";
            this.mmiCheckUpdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiCheckUpdate.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiCheckUpdate.HoverImage = null;
            this.mmiCheckUpdate.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiCheckUpdate.Location = new System.Drawing.Point(8, 111);
            this.mmiCheckUpdate.Name = "mmiCheckUpdate";
            this.mmiCheckUpdate.NormalImage = null;
            this.mmiCheckUpdate.OwnerMenu = null;
            this.mmiCheckUpdate.Size = new System.Drawing.Size(268, 34);
            this.mmiCheckUpdate.TabIndex = 12;
            this.mmiCheckUpdate.Click += new System.EventHandler(this.mmiCheckUpdate_Click);
            // 
            // mmiRegister
            // 
            this.mmiRegister.BackColor = System.Drawing.Color.White;
            this.mmiRegister.ChildMenu = null;
            this.mmiRegister.CustomText = "Register";
            this.mmiRegister.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiRegister.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiRegister.HoverImage = null;
            this.mmiRegister.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiRegister.Location = new System.Drawing.Point(8, 77);
            this.mmiRegister.Name = "mmiRegister";
            this.mmiRegister.NormalImage = null;
            this.mmiRegister.OwnerMenu = null;
            this.mmiRegister.Size = new System.Drawing.Size(268, 34);
            this.mmiRegister.TabIndex = 11;
            this.mmiRegister.Click += new System.EventHandler(this.mmiRegister_Click);
            // 
            // mmiSupport
            // 
            this.mmiSupport.BackColor = System.Drawing.Color.White;
            this.mmiSupport.ChildMenu = null;
            this.mmiSupport.CustomText = "Support";
            this.mmiSupport.Dock = System.Windows.Forms.DockStyle.Top;
            this.mmiSupport.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.mmiSupport.HoverImage = null;
            this.mmiSupport.ImageSize = new System.Drawing.Size(18, 18);
            this.mmiSupport.Location = new System.Drawing.Point(8, 43);
            this.mmiSupport.Name = "mmiSupport";
            this.mmiSupport.NormalImage = null;
            this.mmiSupport.OwnerMenu = null;
            this.mmiSupport.Size = new System.Drawing.Size(268, 34);
            this.mmiSupport.TabIndex = 10;
            this.mmiSupport.Click += new System.EventHandler(this.mmiSupport_Click);
            // 
            // ToolsMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.mmiAbout);
            this.Controls.Add(this.seperator2);
            this.Controls.Add(this.mmiViewLog);
            this.Controls.Add(this.mmiCheckUpdate);
            this.Controls.Add(this.mmiRegister);
            this.Controls.Add(this.mmiSupport);
            this.Controls.Add(this.seperator1);
            this.Controls.Add(this.mmiOptions);
            this.DoubleBuffered = true;
            this.Name = "ToolsMenuForm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "aaa";
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.MainMenuItem mmiOptions;
        private Controls.MainMenuSeperator seperator1;
        private Controls.MainMenuSeperator seperator2;
        private Controls.MainMenuItem mmiAbout;
        private Controls.MainMenuItem mmiViewLog;
        private Controls.MainMenuItem mmiCheckUpdate;
        private Controls.MainMenuItem mmiRegister;
        private Controls.MainMenuItem mmiSupport;
    }
}
