namespace IconHandler
{

    /// <summary>
    /// Rodzaj ikony (duża/mała)
    /// </summary>
    public enum IconSize : uint
    {
        /// <summary>
        /// 32 x 32
        /// </summary>
        Large = 0,

        /// <summary>
        /// 16 x 16
        /// </summary>
        Small = 1,
    }
}
