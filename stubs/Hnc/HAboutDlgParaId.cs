// Stand-in for the vendor framework's HAboutDlgParaId: ids it exchanges with the engine as ints.
public static class HAboutDlgParaId
{
    public const int HSHOW_FOLDER_PATH = 0x10;
}
