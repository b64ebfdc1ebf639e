namespace SampleGame
{
    /// <summary>
    /// Sound type.
    /// </summary>
    public enum SoundType
    {
        /// <summary>
        /// Default value, zero, for a sound kind not yet set.
        /// </summary>
        UNDEFINE,
        /// <summary>
        /// Short sound effects, as opposed to looping background music.
        /// </summary>
        SE,
        BGM
    }
}
