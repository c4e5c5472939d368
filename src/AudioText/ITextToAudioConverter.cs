namespace Zenvitor.AudioRecorder.AudioText
{
    /// <summary>
    /// A text-to-speech conversion as the Audio/Text page starts it: returns the audio file made,
    /// or null on failure; usingCache tells whether an earlier result for the same text was reused.
    /// </summary>
    interface ITextToAudioConverter
    {
        string StartConvert(out bool usingCache);
    }
}
