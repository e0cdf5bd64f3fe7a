public enum AdPlayResultCode
{
    Finished,
    /// <summary>
    /// Ended early.
    /// </summary>
    Closed,
    /// <summary>
    /// Nothing to show.
    /// </summary>
    NoAd
}
