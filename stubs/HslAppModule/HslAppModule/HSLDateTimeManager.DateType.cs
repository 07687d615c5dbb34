// Stand-in for the native engine module's HSLDateTimeManager (date/time field formats per locale).
namespace HslAppModule
{
    public class HSLDateTimeManager
    {
        public enum DateType
        {
            HSL_A1_Type, HSL_B1_Type, HSL_C1_Type, HSL_DT1_Type, HSL_E1_Type, HSL_F1_Type, HSL_FR1_Type, HSL_G1_Type, HSL_I1_Type,
            HSL_J1_Type, HSL_K1_Type, HSL_P1_Type, HSL_PB1_Type, HSL_R1_Type, HSL_S1_Type, HSL_T1_Type, HSL_V1_Type,
        }
    }
}
