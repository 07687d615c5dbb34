using System;
using DrataBex.Contract;

namespace DrataBex.Agent {
    /// <summary>
    /// WCF callback target: the application side pushes data and requests here, and each call is
    /// forwarded to the current MainFrame if one exists.
    /// </summary>
    public class CallbackHandler : ICallback {
        /// <summary>
        /// Callback_TransmitData - mf 에게 fk, app, s (aes256 암호화된 data) 로 packet 을 전송한다.
        /// </summary>
        /// <param name="fk">Function key</param>
        /// <param name="app">appliation name</param>
        /// <param name="s">aes 256 content 가 들어있는 packet </param>
        public void Callback_TransmitData( String fk, String app, String s ) {
            // Relays the encrypted packet to the main frame, then resets its timer, since any data
            // transfer counts as activity.
            MainFrame mainFrame = MainFrame.GetInst();

            if ( mainFrame != null ) {
                mainFrame.updateUI(4, s, 0);
                mainFrame.WriteData(fk, app, s);

                // 데이터 전송시 타이머를 리셋시킨다.
                mainFrame.ResetTimer( );
            }
        }

        public void Callback_RequestChannelDispose(String url) {
            MainFrame mainFrame = MainFrame.GetInst();
            if ( mainFrame != null ) mainFrame.removeChannel(url);
        }

        public void Callback_RequestFunctionEnable( String url, String functionKey, bool enable ) {
            MainFrame mainFrame = MainFrame.GetInst();
            if ( mainFrame != null ) mainFrame.SetEnableOfFuction(url, functionKey, enable);
        }

        /// <summary>
        /// The returned state is discarded, so this call only queries and does not reply.
        /// </summary>
        public void Callback_RequestFunctionEnableState( String url, String functionKey ) {
            MainFrame mainFrame = MainFrame.GetInst();
            if (mainFrame != null) mainFrame.IsEnableOfFunction(url, functionKey);
        }
    }
}
