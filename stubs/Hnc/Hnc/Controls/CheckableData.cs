// Stand-in for the vendor framework's CheckableData (a list cell with a check box).
using System.ComponentModel;

namespace Hnc.Controls
{
    public class CheckableData : Data, INotifyPropertyChanged
    {
        private bool isChecked;

        public CheckableData(string caption, Image image, object tag) : base(caption, image, tag) { }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
            }
        }
    }
}
