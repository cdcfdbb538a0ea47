using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WelveTia.ViewModels
{
    /// <summary>
    /// Base of the view models: property change notification, the busy and refresh flags, the
    /// paging state of the product lists and the queue of their steppers' quantity changes.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The page that opens MapPage, passed to it as an int.
        /// </summary>
        public enum ParentTypes
        {
            Register = 2
        }

        bool isBusy = false;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        bool isRefreshing = false;
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set { SetProperty(ref isRefreshing, value); }
        }

        bool isEnabled = true;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { SetProperty(ref isEnabled, value); }
        }

        public int PageIndex { get; set; }
        public int PageSize { get; set; } = 10;

        /// <summary>
        /// The last quantity change of Plus and Minus. Each change starts once the one before it
        /// has ended, so quick taps start from the quantity the one before left and the server
        /// gets the quantities in the order they were set.
        /// </summary>
        protected Task quantityChange = Task.CompletedTask;

        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            var changed = PropertyChanged;
            if (changed == null)
                return;

            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
