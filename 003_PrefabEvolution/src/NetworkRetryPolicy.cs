/// <summary>
/// Tries per request (NetworkClient.RequestServer's retryCount) by kind of request.
/// </summary>
public static class NetworkRetryPolicy
{
    /// <summary>
    /// For fetching the next part of a list: a read that is safe to send again, so it is tried
    /// three times before the error is shown.
    /// </summary>
    public const int Next = 3;
}
