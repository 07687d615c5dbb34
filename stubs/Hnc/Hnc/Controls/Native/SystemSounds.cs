// Stand-in for the vendor framework's SystemSounds: plays the Windows sound of the kind.
namespace Hnc.Controls.Native
{
    public static class SystemSounds
    {
        public enum Type { Default, Error, Warning, Information, Question }
        public static void Play(Type type) { (type == Type.Error ? System.Media.SystemSounds.Hand : type == Type.Warning ? System.Media.SystemSounds.Exclamation : type == Type.Information ? System.Media.SystemSounds.Asterisk : type == Type.Question ? System.Media.SystemSounds.Question : System.Media.SystemSounds.Beep).Play(); }
    }
}
