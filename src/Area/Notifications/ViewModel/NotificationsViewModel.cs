/*
 * Builds the current user's notification list and keeps each notification's read and delete state
 * in secure storage. On appearing, GetNotifications picks a role id, asks the catalog service for
 * notifications while excluding ids stored as deleted, merges each with its stored status and
 * fills the bound collection newest first. Delete removes an item from storage and from the list,
 * and a tap opens the detail view model, which marks the item read. After a load or a delete, the
 * unread count is read back from storage to update the badge.
 */
using Acr.UserDialogs;
using DALDELIO.Extensions;
using DALDELIO.Infrastructure;
using DALDELIO.Infrastructure.Interfaces;
using DALDELIO.Model;
using DALDELIO.Model.Customer;
using DALDELIO.Model.Notifications;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DALDELIO.Area.Notifications.ViewModel
{
    public class NotificationsViewModel : BasePageViewModel
    {
        /// <summary>
        /// Replaced with a new collection on every load rather than cleared.
        /// </summary>
        private ObservableCollection<Model.NotificationsListItem> _notifications;
        public ICommand DeleteCommand { get; private set; }
        public ICommand NotificationTappedCommand { get; private set; }
        public ObservableCollection<Model.NotificationsListItem> Notifications
        {
            get { return _notifications; }
            set { SetProperty(ref _notifications, value); }
        }

        public NotificationsViewModel(IDependencyObj dependencyObj) : base(dependencyObj)
        {
            // Both commands take object because the view hands over either a list item or the tap
            // event args.
            DeleteCommand = new AsyncCommand<object>(Delete);
            NotificationTappedCommand = new AsyncCommand<object>(NotificationTapped);
        }

        public override async Task OnPageAppearing()
        {
            await GetNotifications().ConfigureAwait(false);

            await base.OnPageAppearing();
        }

        public async Task Delete(object item)
        {
            
            // Anything that is not a list item is ignored.
            if (item is Model.NotificationsListItem)
            {
                Model.NotificationsListItem notificationsModel = (Model.NotificationsListItem)item;

                // Storage is updated first, so the unread count read afterwards reflects the
                // removal.
                await SecureStorageExtension.RemoveNotification(notificationsModel.notificationsModel.Id).ConfigureAwait(false);
                // The list on screen is changed on the main thread, as the await above resumes
                // without the UI context.
                await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() => Notifications.Remove(notificationsModel));

                string unreadCount = await SecureStorageExtension.GetUnReadNotificationsCount().ConfigureAwait(false);
                SetNotificationsCount(unreadCount.ToString());
            }
        }

        private async Task GetNotifications()
        {
            // A fresh collection is assigned before any await, so the view is emptied at once and
            // appearing again does not duplicate items.
            Notifications = new ObservableCollection<Model.NotificationsListItem>();

            var notificationsStatus = await SecureStorageExtension.GetNotifications().ConfigureAwait(false);
            // Comma-separated ids of deleted notifications; for example, stored deletes with ids 4
            // and 9 give "4,9", and with none the string is empty.
            string deleteIds = string.Join(",", notificationsStatus.Where(w => w.IsDelete).Select(s => s.Id));

            // Guests get the Guest role; signed-in users get Registered unless their customer
            // record holds a positive RoleId, which then wins. For example, RoleId 0 gives
            // Registered and RoleId 5 gives 5.
            int roleId = (int)RoleEnum.Guest;
            if (!User.IsGuest)
            {
                roleId = (int)RoleEnum.Registered;
                CustomerDto customer = await UnityOfServices.CustomerService.GetCustomer(User.CustomerId).ConfigureAwait(false);

                if (customer.RoleId > 0)
                    roleId = customer.RoleId;
            }

            List<NotificationsDto> notifications = await UnityOfServices.CatalogService.GetNotifications(roleId, this.StoreId, User.LoginDate, deleteIds).ConfigureAwait(false);

            if (notifications.Any())
            {
                // Ordered by SentDate descending so the newest notification is added first.
                foreach (NotificationsDto notification in notifications.OrderByDescending(o => o.SentDate))
                {
                    // Defaults for a notification that has no status yet.
                    NotificationStatusModel notificationStatusModel = new NotificationStatusModel()
                    {
                        Id = notification.Id,
                        CustomerId = User.CustomerId,
                        IsDelete = false,
                        IsRead = false
                    };

                    // The returned model, not these defaults, decides whether the item is shown
                    // and supplies the flags the list item carries.
                    notificationStatusModel = await SecureStorageExtension.SetNotificationStatusModel(notificationStatusModel).ConfigureAwait(false);

                    // Deleted items can still arrive from the service, so they are filtered here
                    // as well.
                    if (!notificationStatusModel.IsDelete)
                    {
                        // Added on the main thread, as the awaits above resume without the UI
                        // context.
                        await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() => Notifications.Add(new Model.NotificationsListItem(notification, notificationStatusModel)));
                    }
                }
            }

            // New notifications are unread, so the badge follows the load too.
            SetNotificationsCount(await SecureStorageExtension.GetUnReadNotificationsCount().ConfigureAwait(false));
        }

        public async Task NotificationTapped(object item)
        {

            if (item is ItemTappedEventArgs)
            {
                // ItemData is assumed to be a NotificationsListItem; any other type makes this
                // cast throw.
                NotificationsListItem notification = (NotificationsListItem)((ItemTappedEventArgs)item).ItemData;
                await NavigationService.NavigateToAsync<NotificationsDetailViewModel>(notification.notificationsModel);
            }
        }
    }
}
