/*
 * Holds an item identifier with its event content id and received flag, raising PropertyChanged
 * whenever any of those three is set, so subscribed listeners or bound views can refresh.
 */
using System.ComponentModel;

namespace CalriTra.BRISAREL.DTO
{
    public class EpcChildItemId : INotifyPropertyChanged
    {
        private string _itemId;
        private long _eventContentId;
        private bool _wasReceived;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ItemId
        {
            get { return _itemId; }
            set
            {
                _itemId = value;
                OnPropertyChanged("ItemId");
            }
        }

        public long EventContentId
        {
            get { return _eventContentId; }
            set
            {
                _eventContentId = value;
                OnPropertyChanged("EventContentId");
            }
        }

        public bool WasReceived
        {
            get { return _wasReceived; }
            set
            {
                _wasReceived = value;
                OnPropertyChanged("WasReceived");
            }
        }

        /// <summary>
        /// ProductType and NDC are auto-properties, so changing them raises no PropertyChanged
        /// notification.
        /// </summary>
        public string ProductType { get; set; }
        public string NDC { get; set; }

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising when nothing has subscribed; setters notify
            // even when the assigned value is unchanged.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
