namespace Talretec.UpdateService
{
    /// <summary>
    /// Names of the service and of the updater that runs at sign-in.
    /// </summary>
    public static class Constants
    {
        public const string AppTitle = "TalretecUpdateService";
        public const string TalretecUpdateAppTitle = "CydaTix";
    }
}
