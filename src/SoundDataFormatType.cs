namespace SampleGame
{
    /// <summary>
    /// Sound data format.
    /// </summary>
    public enum SoundDataFormatType
    {
        /// <summary>
        /// Default value, zero, for a format not yet set.
        /// </summary>
        UNDEFINE,
        WAV,
        MIDI,
        MP3,
    }
}
