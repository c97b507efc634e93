/*
 * Wraps a toast notification entity for data binding. Message and ProcessUri read and write
 * straight through to WrappedEntity, and each setter raises PropertyChanged with its own property
 * name after the write. Either property throws if WrappedEntity is null.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification
{
    public class ToastNotificationViewObject:INotifyPropertyChanged
    {
        public IToastNotification WrappedEntity { get; set; }

        public string Message
        {
            get { return WrappedEntity.Message; }
            set
            {
                WrappedEntity.Message = value;
                OnPropertyChanged("Message");
            }
        }

        public string ProcessUri
        {
            get { return WrappedEntity.ProcessUri; }
            set
            {
                WrappedEntity.ProcessUri = value;
                OnPropertyChanged("ProcessUri");
            }
        }

        public ToastNotificationViewObject (IToastNotification toastNotification)
        {
            WrappedEntity = toastNotification;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            PropertyChanged?.Invoke(this,new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
