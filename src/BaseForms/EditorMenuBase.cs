using System;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// The commands of the audio editor's drop-down menus.
    /// </summary>
    public enum EditorMenuCode
    {
        FILE_LOAD,
        FILE_SAVE_AS,
        FILE_CLOSE,

        EDIT_CUT,
        EDIT_COPY,
        EDIT_PASTE_APPEND,
        EDIT_PASTE_INSERT,
        EDIT_PASTE_MIX,
        EDIT_DELETE_SELECT,
        EDIT_REDUCE_TO_SELECT,
        EDIT_SELECT_ALL,
        EDIT_INVERT_SELECT,

        TOOL_INSERT_SILENCE,
        TOOL_APPEND_SOUND_FILE,
        TOOL_INSERT_SOUND_FILE,
        TOOL_MIX_SOUND_FILE,
        TOOL_OVERWRITE_WITH_SOUND_FILE,

        ZOOM_TO_SELECT,
        ZOOM_TO_FULL_WAVE,
        ZOOM_IN,
        ZOOM_OUT,

        HELP_HOW_TO_USE,
        HELP_SUPPORT,
        HELP_ABOUT
    }

    public class EditorMenuEventArgs : EventArgs
    {
        public EditorMenuEventArgs(EditorMenuCode menuCode)
        {
            MenuCode = menuCode;
        }

        public EditorMenuCode MenuCode { get; private set; }
    }

    /// <summary>
    /// Base of the editor's File, Edit, Tools, Zoom and Help menus. The menus only report which
    /// command was chosen (MenuItemClick); the editor window carries it out and sets which items
    /// are enabled through Reset and EnableItem. A menu is kept for reuse: closing it hides it, and
    /// ShowAt shows it again.
    /// </summary>
    public class EditorMenuBase : MenuBaseForm
    {
        /// <summary>
        /// Raised when an item is chosen, after the menu has been hidden.
        /// </summary>
        public event EventHandler<EditorMenuEventArgs> MenuItemClick;

        public EditorMenuBase()
        {
            // The editor menus are laid out with their items flush to the edges.
            Padding = new Padding(0);
        }

        /// <summary>
        /// Enables or disables the item of this code; codes of other menus are ignored.
        /// </summary>
        public virtual void EnableItem(EditorMenuCode emCode, bool enabled)
        {
        }

        /// <summary>
        /// Returns the menu to its state without a file; the base menu keeps no state of its own.
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// Hides the menu instead of closing it, so the owner can show it again.
        /// </summary>
        public override void DoClose()
        {
            if (!IsDisposed)
            {
                Hide();
            }
        }

        /// <summary>
        /// Hides the menu, so that a dialog the command opens is not covered by it, and tells the
        /// owner which command was chosen.
        /// </summary>
        protected void RaiseMenuItemClick(EditorMenuCode emCode)
        {
            DoClose();

            EventHandler<EditorMenuEventArgs> handler = MenuItemClick;
            if (handler != null)
            {
                handler(this, new EditorMenuEventArgs(emCode));
            }
        }
    }
}
