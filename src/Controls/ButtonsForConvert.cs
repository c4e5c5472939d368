namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Button sets of MessageBox2Form.
    /// </summary>
    public enum ButtonsForConvert
    {
        Only,
        BuyAndSure,
        BuyAndCancel
    }
}
