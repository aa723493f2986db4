/*
 * Shows one notification handed over as the navigation parameter. When the page appears it marks
 * that notification read in secure storage, then reads the unread count back to refresh the badge,
 * and only then runs the base appearing logic.
 */
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model.Notifications;
using System;
using System.Threading.Tasks;

namespace DALDELIO.Area.Notifications.ViewModel
{
    public class NotificationsDetailViewModel : BasePageViewModel
    {
        private NotificationsDto _notification;
        public NotificationsDto Notification
        {
            get { return _notification; }
            set { SetProperty(ref _notification, value); }
        }

        public NotificationsDetailViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
        }

        public override async Task OnPageAppearing()
        {
            // Parameter must be a NotificationsDto; the list page passes one when an item is
            // tapped.
            Notification = (NotificationsDto)Parameter;

            // Marking it read before counting lets the badge already leave this notification out.
            await SecureStorageExtension.SetNotificationAsRead(Notification.Id).ConfigureAwait(false);
            string unreadCount = await SecureStorageExtension.GetUnReadNotificationsCount().ConfigureAwait(false);
            SetNotificationsCount(unreadCount.ToString());

            await base.OnPageAppearing();
        }
    }
}
