// Stand-in for the vendor framework's HncAppAction: ids it exchanges with the engine as ints.
public static class HncAppAction
{
    public const int CreateOLE = 1;
    public const int InsertOrModifyAudioFromFileAction = 2;
    public const int InsertOrModifyFlash = 3;
    public const int InsertOrModifyVideoFromFileAction = 4;
    public const int ModifyAudioPath = 5;
    public const int ModifyFlashPath = 6;
    public const int ModifyVideoPath = 7;
}
