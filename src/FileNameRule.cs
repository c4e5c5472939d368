namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// How FileNameHelper.GenerateFileName names a new file.
    /// </summary>
    public enum FileNameRule
    {
        Simple, Number, Datetime, Pattern
    }
}
