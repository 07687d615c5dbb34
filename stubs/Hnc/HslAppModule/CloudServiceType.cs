// Stand-in for the engine module's CloudServiceType: the cloud drives a file can be opened from or saved to.
namespace HslAppModule
{
    public enum CloudServiceType
    {
        HslCloudGoogleDrive,
        HslCloudDropbox,
        HslCloudYandexDisk,
    }
}
