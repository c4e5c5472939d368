/*
 * Shows a modal progress dialog while an Editor loads, analyses, processes or exports a file.
 * Setting RelatedEditor subscribes the form to that editor's progress and state events and
 * unsubscribes the previous one; closing the form clears it. Progress updates feed the bar and a
 * text line built from the last stored state, and the Opened, Saved or Exported state sets
 * DialogResult.OK to close the dialog. Cancel is disabled until the Waveform state arrives, then
 * asks the editor to cancel loading and logs the outcome.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using log4net;
using Zenvitor.AudioEditor;

namespace Zenvitor.AudioRecorder
{
    public partial class AudioLoadingForm : PopupFrameForm
    {
        #region Properties
        /// <summary>
        /// Changing the editor moves the event subscriptions; assigning the same instance again
        /// does nothing, so handlers are never added twice.
        /// </summary>
        public Editor RelatedEditor
        {
            get
            {
                return this.relatedEditor;
            }
            set
            {
                if (this.relatedEditor != value)
                {
                    Editor oldValue = this.relatedEditor;
                    this.relatedEditor = value;
                    this.OnRelatedEditorChanged(oldValue, this.relatedEditor);
                }
            }
        }

        /// <summary>
        /// Setting this updates the title text and layout; null shows an empty title.
        /// </summary>
        public FileRelatedObject FileObject
        {
            get
            {
                return this.fileObject;
            }
            set
            {
                if (this.fileObject != value)
                {
                    this.fileObject = value;
                    this.OnFileObjectChanged();
                }
            }
        }

        /// <summary>
        /// Controls only visibility; whether the button is clickable is decided separately by the
        /// Waveform state.
        /// </summary>
        public bool EnableCancel
        {
            get
            {
                return this.enableCancel;
            }
            set
            {
                this.enableCancel = value;
                this.btnCancel.Visible = this.enableCancel;
            }
        }
        #endregion

        #region Data Members
        private ILog log = LogManager.GetLogger(typeof (AudioLoadingForm));
        private Editor relatedEditor;
        private FileRelatedObject fileObject;
        /// <summary>
        /// Last state reported by the editor, read by UpdateProcess to choose the prefix of the
        /// progress text.
        /// </summary>
        private enumEditorState editorState;
        private bool enableCancel = true;
        #endregion

        public AudioLoadingForm()
        {
            InitializeComponent();
            // The designer placeholder text is cleared so nothing shows until FileObject is set.
            this.lblTitle.Text = "";
            this.lblTitle.Size = DpiHelper.GetScaledSize(312, 32);

            LoadVisualStyle();
            OnLanguageChanged();
        }

        #region Event Handlers
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs at load, after FileObject has set the title text, so the label's preferred
            // width is known when the title is centred.
            UpdateTitleShow();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            // The editor is released only when the close really goes ahead, which unsubscribes
            // this form from its events.
            if (!e.Cancel)
            {
                this.RelatedEditor = null;
            }
        }
        #endregion

        #region Control Event Handlers
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!EnableCancel)
            {
                return;
            }

            // Both an editor and a file are needed: the editor to cancel and the file path for the
            // log lines.
            if (this.RelatedEditor != null && this.FileObject != null)
            {
                try
                {
                    // Failures are logged rather than thrown, and the dialog is not closed here.
                    this.RelatedEditor.CancelLoadFile();
                    this.log.InfoFormat("Loading file canceled, {0}.", this.FileObject.FullPath);
                }
                catch (Exception ex)
                {
                    this.log.ErrorFormat("Failed to cancel loading file, {0}, {1}.", this.FileObject.FullPath, ex.Message);
                }
            }
        }
        #endregion

        #region Private Methods
        private void OnFileObjectChanged()
        {
            this.lblTitle.Text = this.fileObject != null ? this.fileObject.FileName : "";
            UpdateLayout();
        }

        private void OnRelatedEditorChanged(Editor oldEditor, Editor newEditor)
        {
            if (oldEditor != null)
            {
                oldEditor.onProcessChanged -= OnEditorProcessChanged;
                oldEditor.onStateChanged -= OnEditorStateChanged;
            }

            if (newEditor != null)
            {
                newEditor.onProcessChanged += OnEditorProcessChanged;
                newEditor.onStateChanged += OnEditorStateChanged;
            }
        }

        private void OnEditorProcessChanged(Editor sender, int e)
        {
            // Both progress and state updates go through SafeInvokeCallback rather than changing
            // the controls directly inside the editor's callback.
            MethodInvoker invoker = (() =>
            {
                this.progressBar.Value = e;
                UpdateProcess();
            });

            this.SafeInvokeCallback(invoker);
        }

        private void OnEditorStateChanged(Editor sender, EditorEventArgs e)
        {
            // Ignores events from an editor other than the current one.
            if (sender != this.relatedEditor)
            {
                return;
            }

            this.editorState = e.State; //要保存state，可能会先回调ShowDialog来
            MethodInvoker invoker = (() =>
            {
                // Any of these final states sets DialogResult, which closes the modal dialog with
                // OK.
                if (e.State == enumEditorState.Opened || e.State == enumEditorState.Saved || e.State == enumEditorState.Exported)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (e.State == enumEditorState.Loading)
                {
                    this.progressBar.Value = 0;
                    UpdateProcess();
                }
                else if (e.State == enumEditorState.Waveform)
                {
                    // Analysis restarts the bar from zero and is the only point where Cancel
                    // becomes enabled.
                    this.progressBar.Value = 0;
                    UpdateProcess();
                    // Other states such as Processing or Exporting only update editorState, which
                    // shows in the text at the next progress event.
                    this.btnCancel.Enabled = true;
                }
            });

            this.SafeInvokeCallback(invoker);
        }

        private void UpdateProcess()
        {
            if (this.RelatedEditor != null)
            {
                // With state Loading and a value of 42 this shows the localized loading text,
                // "..." and then " 42%"; an unmapped state leaves only " 42%".
                this.lblProcess.Text = string.Format("{0} {1}%", GetStateDescStr(this.editorState), this.progressBar.Value);
            }
        }

        private string GetStateDescStr(enumEditorState state)
        {
            switch (state)
            {
                case enumEditorState.Loading:
                    return LangEx.Get("Loading") + "...";
                case enumEditorState.Waveform:
                    return LangEx.Get("EditorAnalyzingWaveform") + "...";
                case enumEditorState.Processing:
                    return LangEx.Get("Processing") + "...";
                case enumEditorState.Exporting:
                    return LangEx.Get("Exporting") + "...";
                default:
                    return "";
            }
        }

        private void LoadVisualStyle()
        {
            this.lblTitle.Font = Fonts.Font14Bold;
            this.picWait.Image = ResMgr.Table.AudioFileProcessing;
        }

        private void UpdateTitleShow()
        {
            // The label is widened to its text plus a scaled 24 px, then centred: a 484 px client
            // and a 200 px label give Left = (484 - 200) / 2 = 142, and the 16 px icon sits just
            // left of it at 126.
            this.lblTitle.Width = this.lblTitle.PreferredWidth + DpiHelper.GetScaledValue(24, ScaleXY.X);
            this.lblTitle.Left = this.ClientRectangle.Left + (this.ClientRectangle.Width - this.lblTitle.Width) / 2;
            this.picWait.Left = this.lblTitle.Left - this.picWait.Width;
            this.picWait.Top = this.lblTitle.Top + (this.lblTitle.Height - this.picWait.Height) / 2;
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Centres the icon and title together as one block, using the label's width and
            // preferred height; UpdateTitleShow in OnLoad later repositions both.
            int width = this.lblTitle.Width + this.picWait.Width;
            this.picWait.Left = this.ClientRectangle.Left + (this.ClientRectangle.Width - width) / 2;
            this.picWait.Top = this.lblTitle.Top + (this.lblTitle.PreferredHeight - this.picWait.Height) / 2;
            this.lblProcess.Size = DpiHelper.GetScaledSize(300, 24);

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("EditorTitle");
            this.btnCancel.CustomText = LangEx.Get("Cancel");
            this.lblProcess.Text = LangEx.Get("Processing") + "...";

            UpdateLayout();
        }
        #endregion
    }
}
