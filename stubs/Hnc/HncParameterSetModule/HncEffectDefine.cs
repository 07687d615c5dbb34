// Stand-in for the vendor parameter-set module's HncEffectDefine (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class HncEffectDefine
    {
        public static class CS_EffectType
        {
            public const int CS_EFFECTTYPE_ShadowSet = 1;
            public const int CS_EFFECTTYPE_ReflectionSet = 2;
            public const int CS_EFFECTTYPE_GlowSet = 3;
        }

        public static class CS_ShadowSet
        {
            public const int CS_SHADOWITEM_ShadowStyle = 1;
            public const int CS_SHADOWITEM_Color = 2;
            public const int CS_SHADOWITEM_Transparency = 3;
            public const int CS_SHADOWITEM_BlurScale = 4;
            public const int CS_SHADOWITEM_SizeScale = 5;
            public const int CS_SHADOWITEM_Distance = 6;
            public const int CS_SHADOWITEM_ShadowAngle = 7;
        }

        public static class CS_ReflectionSet
        {
            public const int CS_REFLECTIONITEM_Transparency = 1;
            public const int CS_REFLECTIONITEM_EndTransparency = 2;
            public const int CS_REFLECTIONITEM_EndReflectionScale = 3;
            public const int CS_REFLECTIONITEM_Distance = 4;
            public const int CS_REFLECTIONITEM_BlurScale = 5;
        }

        public static class CS_GlowSet
        {
            public const int CS_GLOWITEM_Color = 1;
            public const int CS_GLOWITEM_Transparency = 2;
            public const int CS_GLOWITEM_RadIus = 3;
        }
    }
}
