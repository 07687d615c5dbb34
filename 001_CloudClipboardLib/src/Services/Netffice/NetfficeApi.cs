namespace CloudClipboardLib.Services.Netffice
{
    public class NetfficeApi : CloudApi
    {
        /// <summary>
        /// Forgets the cached account and the saved session.
        /// </summary>
        public void logout()
        {
            CloudUtils.accounData = null;
            Utility.setCloudDataReg("", "", "");
        }
    }
}
