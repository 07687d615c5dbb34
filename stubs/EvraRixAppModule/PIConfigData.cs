// Stand-in for the native module's search settings and passwords (EvraRix.AppModule.PIConfigData).
using System.Collections.Generic;

namespace EvraRix.AppModule
{
    public class PIConfigData
    {
        public bool m_Account;
        public bool m_Email;
        public bool m_Telephone;
        public bool m_Resident;
        public bool m_Credit;
        public bool m_IPAddress;
        public bool m_Address;
        public bool m_IndentityNum;
        public bool m_SearchHwp;
        public bool m_SearchCell;
        public bool m_SearchShow;
        public bool m_SearchMS;
        public List<string> m_SearchFolders = new List<string>();
        public string m_PIPW;
        public string m_FilePW;

        public void CopyTo(PIConfigData data)
        {
            data.m_Account = m_Account;
            data.m_Email = m_Email;
            data.m_Telephone = m_Telephone;
            data.m_Resident = m_Resident;
            data.m_Credit = m_Credit;
            data.m_IPAddress = m_IPAddress;
            data.m_Address = m_Address;
            data.m_IndentityNum = m_IndentityNum;
            data.m_SearchHwp = m_SearchHwp;
            data.m_SearchCell = m_SearchCell;
            data.m_SearchShow = m_SearchShow;
            data.m_SearchMS = m_SearchMS;
            data.m_SearchFolders = new List<string>(m_SearchFolders);
            if (m_PIPW != null)
                data.m_PIPW = m_PIPW;
            if (m_FilePW != null)
                data.m_FilePW = m_FilePW;
        }
    }
}
