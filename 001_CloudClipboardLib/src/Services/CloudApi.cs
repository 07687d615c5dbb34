namespace CloudClipboardLib.Services
{
    /// <summary>
    /// A signed-in cloud storage service.
    /// </summary>
    public interface CloudApi
    {
        void logout();
    }
}
