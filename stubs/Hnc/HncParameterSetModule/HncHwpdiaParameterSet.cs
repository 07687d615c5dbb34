// Stand-in for the vendor parameter-set module's HncHwpdiaParameterSet (item ids of the word processor's dialog sets).
namespace HncParameterSetModule
{
    public enum HncHwpdiaParameterSet
    {
        HPAR_FILENAME = 2001,
        HPAR_NAME = 2002,
        HPAR_DEFAULTFILENAME = 2003,
        HPAR_XML_TITLE = 2004,
        HPAR_XMLSTYLENAME = 2005,
        HPAR_XMLSCHEMELOADPATH = 2006,
        HPAR_XMLHWPDOCPATH = 2007,
    }
}
