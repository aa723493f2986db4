/*
 * Wraps a notification DTO and its status model for one list row, adding a swiped flag that raises
 * PropertyChanged so a bound view can refresh when the flag changes.
 */
namespace DALDELIO.Model
{
    using DALDELIO.Model.Notifications;
    using System.ComponentModel;

    public class NotificationsListItem : INotifyPropertyChanged
    {
        private bool isSwipped;

        public NotificationsListItem(NotificationsDto exnotificationsModel, NotificationStatusModel notificationStatusModel)
        {
            notificationsModel = exnotificationsModel;
            NotificationStatusModel = notificationStatusModel;
            // Goes through the setter, but no handler can be attached yet during construction, so
            // in effect this only sets the field.
            IsSwipped = false;
        }

        public NotificationsDto notificationsModel { get; set; }

        public NotificationStatusModel NotificationStatusModel { get; set; }
        public bool IsSwipped
        {
            get
            {
                return isSwipped;
            }

            set
            {
                isSwipped = value;
                RaisedOnPropertyChanged("IsSwipped");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; the name passed must match the property name
        /// exactly for bindings to react.
        /// </summary>
        void RaisedOnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
