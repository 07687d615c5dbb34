// Stand-in for the vendor framework's HAboutDlgSubFolderOption: ids it exchanges with the engine as ints.
public static class HAboutDlgSubFolderOption
{
    public const int HSHOW_DEFAULT_FILE_FOLDER_PATH = 0x20;
    public const int HSHOW_DEFAULT_TEMPLATE_FOLDER_PATH = 0x30;
    public const int HSHOW_USER_SETTING_FOLDER_PATH = 0x40;
    public const int HSHOW_WORKSPACE_FOLDER_PATH = 0x50;
}
