// Stand-in for the native module HncHyperlinkModule: the HncHyperlink ids the engine exchanges as ints.
namespace HncHyperlinkModule
{
    public static class HncHyperlink
    {
        public const int hyperlink_i_cs_info = 1;
        public const int hyperlink_i_en_info = 2;
        public const int hyperlink_i_menu_object_info = 3;
        public const int hyperlink_i_network_info = 4;
        public const int hyperlink_i_program_info = 5;
        public const int hyperlink_i_ps_info = 6;
        public const int hyperlink_i_sp_info = 7;
        public const int hyperlink_i_ss_info = 8;
        public const int hyperlink_p_en_path_link_first = 9;
        public const int hyperlink_p_menu_link_first = 10;
        public const int hyperlink_p_network_path_link_first = 11;
        public const int hyperlink_p_program_path = 12;
        public const int hyperlink_p_ps_macro_script = 13;
        public const int hyperlink_p_ps_path_link_first = 14;
        public const int hyperlink_p_ss_path_link_first = 15;
        public const int hyperlink_s_behavior_data = 16;
        public const int hyperlink_s_cs_show_command = 17;
        public const int hyperlink_s_cs_start_index = 18;
        public const int hyperlink_s_menu_link_second = 19;
        public const int hyperlink_s_menu_object_execute = 20;
        public const int hyperlink_s_mouse_hover = 21;
        public const int hyperlink_s_network_path_link_type = 22;
        public const int hyperlink_s_open_new_window = 23;
        public const int hyperlink_s_ps_macro_state = 24;
        public const int hyperlink_s_sp_start_index = 25;
    }
}
