using System;

namespace SampleGame
{
    /// <summary>
    /// Enum of sound id.
    /// </summary>
    public enum SoundID
    {
        /// <summary>
        /// Numbering starts at 1, so zero is never a valid sound id.
        /// </summary>
        BGM1 = 1,
        /// <summary>
        /// Takes the value 2, following BGM1.
        /// </summary>
        ShipMissile
    };
}
