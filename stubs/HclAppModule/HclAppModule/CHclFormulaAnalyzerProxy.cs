// Stand-in for the native HclAppModule's CHclFormulaAnalyzerProxy: the engine's analysis of one formula (no caller reads a member).
namespace HclAppModule
{
    public class CHclFormulaAnalyzerProxy
    {
    }
}
