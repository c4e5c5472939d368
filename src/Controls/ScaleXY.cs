namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Axis whose DPI factor DpiHelper.GetScaledValue applies.
    /// </summary>
    public enum ScaleXY
    {
        X,
        Y
    }
}
