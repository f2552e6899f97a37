/*
 * Keeps a grid's recipient rows in a binding list. When a row is replaced, the new item inherits
 * the old item's OldPhoneNumber and both items are reported through an event. A separate IsValid
 * flag raises PropertyChanged on every assignment.
 */
using SecureSendMail.Dto;
using System.Collections.Generic;
using System.ComponentModel;

namespace SecureSendMail.Forms.Recipient
{
    public class RecipientBindingList<T> : BindingList<DataGridViewRecipientItem>, INotifyPropertyChanged
    {
        private bool _isValid;
        public delegate void myRecipientDelegateChanged(DataGridViewRecipientItem oldItem, DataGridViewRecipientItem newItem);
        /// <summary>
        /// Raised from SetItem before the base replacement runs, so handlers run while the old item
        /// is still at that index.
        /// </summary>
        public event myRecipientDelegateChanged myRecipientOldNew;
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                _isValid = value;
                OnPropertyChanged("IsValid");
            }
        }

        public RecipientBindingList(IList<DataGridViewRecipientItem> list) : base(list)
        {
        }

        public RecipientBindingList() { }

        protected override void SetItem(int index, DataGridViewRecipientItem item)
        {
            var oldItem = Items[index];
            // Copied before the event fires, so handlers already see the carried-over number on
            // the new item.
            item.OldPhoneNumber = oldItem.OldPhoneNumber;
            if (myRecipientOldNew != null)
            {
                myRecipientOldNew(oldItem, item);
            }
            base.SetItem(index, item);
        }

        private void OnPropertyChanged(string prop)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }
    }
}
