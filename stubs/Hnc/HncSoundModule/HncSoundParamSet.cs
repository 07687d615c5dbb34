// Stand-in for the native module HncSoundModule: the HncSoundParamSet ids the engine exchanges as ints.
namespace HncSoundModule
{
    public static class HncSoundParamSet
    {
        public const int cs_hyperlink_slide_custom_set = 1;
        public const int en_hyperlink_file_path_link = 2;
        public const int menu_object_info = 3;
        public const int network_hyperlink_path_link = 4;
        public const int program_hyperlink_path = 5;
        public const int ps_hyperlink_path_link = 6;
        public const int sp_hyperlink_slide_start = 7;
        public const int ss_hyperlink_slide_path_link = 8;
    }
}
