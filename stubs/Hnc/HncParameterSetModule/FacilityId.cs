// Stand-in for the vendor HncParameterSetModule.FacilityId: ids exchanged with the engine as ints.
namespace HncParameterSetModule
{
    public static class FacilityId
    {
        public const int AcitonConfig = 1;
        public const int SaveUserCatalog = 2;
        public const int SpecialAction = 3;
    }
}
