using System.ComponentModel;

namespace Hsl.Controls.ViewModel
{
    /// <summary>
    /// Slide name and last working date that the last-working-position popup shows.
    /// </summary>
    public class HslLastWorkingInfoViewModel : INotifyPropertyChanged
    {
        private string slideName;
        private string lastWorkingDate;

        public event PropertyChangedEventHandler PropertyChanged;

        public string SlideName
        {
            get { return slideName; }
            set { slideName = value; OnPropertyChanged("SlideName"); }
        }

        public string LastWorkingDate
        {
            get { return lastWorkingDate; }
            set { lastWorkingDate = value; OnPropertyChanged("LastWorkingDate"); }
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
