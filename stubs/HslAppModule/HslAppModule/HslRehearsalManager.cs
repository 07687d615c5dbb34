// Stand-in for the native engine module's HslRehearsalManager: the camera and microphone of a recorded show; no capture devices are reachable here.
namespace HslAppModule
{
    public class HslRehearsalManager
    {
        public bool IsConnectCamera() { return false; }
        public bool IsConnectMic() { return false; }
    }
}
