// Stand-in for the vendor office framework's converter helpers: Add on a converter held as IParameterSetConverter.
namespace Hnc.Office.Dlg
{
    public static class ParameterSetConverterExtensions
    {
        // Adds a link to a converter declared by its interface (the framework's converters are ParameterSetConverter).
        public static void Add(this IParameterSetConverter converter, int dlgItem, int dlgType, int engineItem, int engineType, bool optional, ParameterSetConverter.ConvertDir dir) { ((ParameterSetConverter)converter).Add(dlgItem, dlgType, engineItem, engineType, optional, dir); }
    }
}
