namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Enum values of supported verticle ad positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top and Bottom are the only positions offered.
        /// </summary>
        Top,
        Bottom,
    }

    /// <summary>
    /// Enum values of supported gender types.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
