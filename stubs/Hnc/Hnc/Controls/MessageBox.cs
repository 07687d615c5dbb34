// Stand-in for the vendor framework's MessageBox; shows the WPF message box with the Win32 button and result codes.
namespace Hnc.Controls
{
    public static class MessageBox
    {
        public enum ButtonStyle { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4, Ok = OK, OkCancel = OKCancel, OK_CANCEL_IMAGE_ICON, Ok_Help }
        public enum IconStyle { None = 0, Error = 16, Question = 32, Warning = 48, Info = 64, Information = 64, Warn = 48, Critical = Error, INFO }
        public enum ResultStyle { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }
        public enum ButtonName { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }
        /// <summary>Button1 when the box is closed without a choice; the given labels name Button2, Button3 in order.</summary>
        public enum Result { Button1 = 1, Button2, Button3, Ok = Button2, BUTTON2 = Button2, SecondaryButton = Button2, OK = ResultStyle.OK, Yes = ResultStyle.Yes, No = ResultStyle.No }
        // A question to confirm or cancel; the answer comes back as Result.OK or Result.Cancel's value.
        public static Result Show(Engine engine, string text, string caption) { return (Result)Show(engine, text, caption, ButtonStyle.OKCancel, IconStyle.Question); }
        public static Result Show(Engine engine, string text, string caption, ButtonStyle buttons, IconStyle icon, string[] buttonNames)
        {
            ResultStyle result = Show(engine, text, caption, buttons, icon);
            return result == ResultStyle.OK || result == ResultStyle.Yes ? Result.Button2 : result == ResultStyle.No ? Result.Button3 : Result.Button1;
        }

        public static ResultStyle Show(Engine engine, string text, string caption, ButtonStyle buttons, IconStyle icon)
        {
            return (ResultStyle)System.Windows.MessageBox.Show(text, caption, (System.Windows.MessageBoxButton)buttons, (System.Windows.MessageBoxImage)icon);
        }
        public static ResultStyle Show(Engine engine, string text, string caption, ButtonStyle buttons, IconStyle icon, string helpFile, string checkText, int helpId) { return Show(engine, text, caption, buttons, icon); }
        public static Result Show(Engine engine, string text) { return Show(engine, text, "", ButtonStyle.OK, IconStyle.None, null); }
    }
}
