// Stand-in for the native engine module's HslDesignListData (one design file of a design list).
namespace HslAppModule
{
    public class HslDesignListData
    {
        public string m_FileName;
        public string m_FilePath;
        public string m_ImagePath;
        public string[] m_Keywords;
        public bool m_IsEncode;
    }
}
