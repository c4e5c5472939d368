namespace Zenvitor.AudioRecorder.BaseForms
{
    /// <summary>
    /// Which corners of a window or path are rounded.
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>Square corners.</summary>
        None = 0,
        /// <summary>All four corners rounded.</summary>
        All
    }
}
