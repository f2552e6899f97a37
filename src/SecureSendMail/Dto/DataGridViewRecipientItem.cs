/*
 * Holds one recipient row for a grid and raises PropertyChanged only when PhoneNumber or IsValid
 * is set, so bound views can follow those two values. The constructor goes through the same
 * setters, and the other properties change without notification.
 */
using System.ComponentModel;

namespace SecureSendMail.Dto
{
    public class DataGridViewRecipientItem : INotifyPropertyChanged
    {
        private string _address;
        private string _phoneNumber;
        private bool _isValid;

        public DataGridViewRecipientItem(long index, string address, string phoneNumber, string oldPhoneNumber, bool isInDomain, bool isValid, int isNtaCompliant)
        {
            Index = index;
            // These setters already call NotifyPropertyChanged, but no handler can be subscribed
            // inside the constructor, so nothing fires here.
            IsValid = isValid;
            IsInDomain = isInDomain;
            Address = address;
            PhoneNumber = phoneNumber;
            OldPhoneNumber = string.IsNullOrEmpty(oldPhoneNumber) ? string.Empty : oldPhoneNumber;
            IsNtaCompliant = isNtaCompliant;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                // Unlike PhoneNumber and IsValid, setting Address raises no PropertyChanged.
                _address = value;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                // Null is stored as an empty string, so the getter returns empty rather than null
                // after any assignment, and listeners are still notified.
                if (value == null)
                {
                    _phoneNumber = string.Empty;
                    NotifyPropertyChanged("PhoneNumber");
                    return;
                }

                _phoneNumber = value;
                NotifyPropertyChanged("PhoneNumber");
            }
        }

        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
                NotifyPropertyChanged("IsValid");
            }
        }

        public string OldPhoneNumber { get; set; }

        public bool IsInDomain { get; set; }

        public long Index { get; set; }

        public int IsNtaCompliant { get; set; }

        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null and the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
