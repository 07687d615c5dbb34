/*
 * Converts points (×100) and twips (×5) to the internal unit. Converting back to twips uses
 * integer division, which truncates; for example, 12 becomes 2.
 */
namespace Hcl.Define
{
    public static class HclUnitConvDef
    {
        public static int POINT_TO_HCLUNIT(int n) { return n * 100; }
        public static int TWIPS_TO_HCLUNIT(int n) { return n * 5; }
        public static int HCLUNIT_TO_TWIPS(int n) { return n / 5; }
    }    
}
