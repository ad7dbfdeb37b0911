/*
 * Declares three enums: kinds of click error, categories of level reached, and three ways of
 * handling the status bar.
 */
namespace ChartboostSDK
{

    /// <summary>
    /// For CBClickErrors
    /// </summary>
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    };

    /// <summary>
    /// For Levels reached
    /// </summary>
    public enum CBLevelType
    {
        /// <summary>
        /// The explicit 1 gives the later members values 2 to 5, so no member equals 0, the enum's
        /// default value.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA,
        CHARACTER_LEVEL,
        OTHER_SEQUENTIAL,
        OTHER_NONSEQUENTIAL
    };

    public enum CBStatusBarBehavior
    {
        Ignore,
        RespectButtons,
        Respect
    };
}
