namespace CloudClipboardLib
{
    /// <summary>
    /// Receives the outcome of a sign-in or session check.
    /// </summary>
    public delegate void AsyncBooleanResult(bool result);
}
