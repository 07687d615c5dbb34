// Stand-in for the vendor office framework's IParameterSetConverter: turns an engine set into a dialog set and back.
using HncParameterSetModule;

namespace Hnc.Office.Dlg
{
    public interface IParameterSetConverter
    {
        HncParameterSet ToDlgSet(HncParameterSet engineSet);
        HncParameterSet ToEngineSet(HncParameterSet dlgSet);
    }
}
