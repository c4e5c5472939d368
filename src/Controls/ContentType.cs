namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// The pages of the main window, as AudioRecorderForm.ShowContent switches them.
    /// </summary>
    public enum ContentType
    {
        Index,
        Library,
        Search,
        Download,
        Radio,
        AudioText
    }
}
