/*
 * Keeps the selected store number, the account and per-customer notification status in
 * Xamarin.Essentials SecureStorage, serializing objects to JSON with Newtonsoft.Json. All
 * customers' notifications share one JSON list under a single key. Entries added with customer id
 * 0 are unclaimed until GetNotifications assigns them to the stored account, and it returns only
 * that account's entries. The read and delete operations rewrite only that account's share of the
 * list through SaveCustomerNotifications. Every change reads the whole list, edits it and writes
 * the whole list back.
 */
using DALDELIO.Model.Notifications;
using DALDELIO.Model.Token;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace DALDELIO.Extensions
{
    public static class SecureStorageExtension
    {
        private const string StoreKey = "Country";
        private const string AccountKey = "UserAccount";
        private const string NotificationStatusKey = "NotificationStatus";

        // Set
        private static async Task setData(string key, string value)
        {
            await SecureStorage.SetAsync(key, value);
        }
        // Async Get
        private static async Task<string> getData(string key)
        {
            return await SecureStorage.GetAsync(key);
        }

        //Delete all
        public static void RemoveAll()
        {
            // Clears every SecureStorage entry of the app, not only the three keys named here.
            SecureStorage.RemoveAll();
        }

        // Store Functions
        public static async Task SetStore(int store)
        {
            await setData(StoreKey, store.ToString());
        }
        public static async Task<int> GetStore()
        {
            var SavedData = await getData(StoreKey);
            // A missing or non-numeric value yields 0: nothing saved gives 0, and "3" gives 3.
            if (int.TryParse(SavedData, out var intSavedData))
            {
                return intSavedData;
            }
            else
            {
                return 0;
            }
        }

        // User Functions
        public static async Task<bool> IsGuest()
        {
            return (await GetAccountAsync()).IsGuest;
        }
        public static async Task SetAccount(AccountToken account)
        {
            var SavedData = JsonConvert.SerializeObject(account);
            await setData(AccountKey, SavedData);
        }
        // Async Get
        public static async Task<AccountToken> GetAccountAsync()
        {
            var SavedData = await getData(AccountKey);
            AccountToken accountToken = null;

            // A missing or empty entry leaves the result null, so callers get null when no account
            // was saved.
            if (!string.IsNullOrEmpty(SavedData))
            {
                accountToken = JsonConvert.DeserializeObject<AccountToken>(SavedData);
            }

            return accountToken;
        }
        // Get
        public static AccountToken GetAccount()
        {
            // Blocks the calling thread until the secure-storage read completes, then parses the
            // result the same way GetAccountAsync does.
            var SavedData = getData(AccountKey).ConfigureAwait(false).GetAwaiter().GetResult();
            AccountToken accountToken = null;

            if (!string.IsNullOrEmpty(SavedData))
            {
                accountToken = JsonConvert.DeserializeObject<AccountToken>(SavedData);
            }

            return accountToken;
        }
        public static async Task RemoveAccount()
        {
            // Removes only the account entry; stored notifications keep their customer ids.
            SecureStorage.Remove(AccountKey);
        }


        // Notifications
        public static async Task<NotificationStatusModel> SetNotificationStatusModel(NotificationStatusModel notificationStatusModel)
        {
            // first we remove the customer id; the stored entry looked up is this customer's or an
            // unclaimed one
            var customerId = notificationStatusModel.CustomerId;
            // Because the id is zeroed before the lookup, a newly added entry is stored as
            // unclaimed and is later claimed by GetNotifications for whichever account is stored
            // then.
            notificationStatusModel.CustomerId = 0;

            var notificationStatusModels = await getData(NotificationStatusKey).ConfigureAwait(false);

            List<NotificationStatusModel> listOfNotifications = new List<NotificationStatusModel>();

            if (!string.IsNullOrEmpty(notificationStatusModels))
                listOfNotifications = JsonConvert.DeserializeObject<List<NotificationStatusModel>>(notificationStatusModels);

            // Example: adding Id 5 for customer 12 when the list holds Id 5 for customer 0 finds
            // that entry and returns it unchanged. If the list only holds Id 5 for customer 7, a
            // new entry with Id 5 and customer 0 is appended. The list is written back in both
            // cases.
            if (!listOfNotifications.Any(x => x.Id == notificationStatusModel.Id && (x.CustomerId == customerId || x.CustomerId == 0)))
                listOfNotifications.Add(notificationStatusModel);
            else
                notificationStatusModel = listOfNotifications.FirstOrDefault(x => x.Id == notificationStatusModel.Id && (x.CustomerId == customerId || x.CustomerId == 0));

            var save = JsonConvert.SerializeObject(listOfNotifications);
            await setData(NotificationStatusKey, save);

            // The result is either the caller's model, now with CustomerId 0, or the matching
            // entry that was already stored.
            return notificationStatusModel;
        }
        // Async Get
        public static async Task<List<NotificationStatusModel>> GetNotifications()
        {
            // With no stored account, this empty list is what comes back, even when entries are
            // stored.
            List<NotificationStatusModel> listOfNotifications = new List<NotificationStatusModel>();
            
            // Secure storage may be read from any thread, so the account is read where this runs.
            AccountToken account = GetAccountAsync().ConfigureAwait(false).GetAwaiter().GetResult();

            if (account != null)
            {
                var SavedData = await getData(NotificationStatusKey);

                if (!string.IsNullOrEmpty(SavedData))
                    listOfNotifications = JsonConvert.DeserializeObject<List<NotificationStatusModel>>(SavedData);

                if (listOfNotifications.Any())
                {
                    // Check if guest notification was added in an ID 0
                    if (listOfNotifications.Any(a => a.CustomerId == 0))
                    {
                        // Every unclaimed entry is given the current account's customer id, and
                        // the list is saved at once, so those entries belong to that customer from
                        // then on.
                        for (int i = 0; i < listOfNotifications.Count; i++)
                        {
                            if (listOfNotifications[i].CustomerId == 0)
                            {
                                listOfNotifications[i].CustomerId = account.CustomerId;
                            }
                        }

                        var notifications = JsonConvert.SerializeObject(listOfNotifications);
                        await setData(NotificationStatusKey, notifications);
                    }
                }

                // Only return logged user notifications
                if (listOfNotifications.Any())
                {
                    // Entries of other customers are dropped from the result but remain in
                    // storage.
                    listOfNotifications = listOfNotifications.Where(w => w.CustomerId == account.CustomerId).ToList();
                }
            }

            // Remove duplicates
            return listOfNotifications.Distinct(new NotificationStatusModelComparer()).ToList();
        }
        // Async Get
        public static async Task<string> GetUnReadNotificationsCount()
        {
            AccountToken account = GetAccountAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            var notifications = await GetNotifications().ConfigureAwait(false);

            // No entries gives an empty string, not "0".
            if (!notifications.Any())
                return string.Empty;
            else
            {
                notifications = notifications.Where(w => w.CustomerId == account.CustomerId).ToList();
            }

            // Counts entries whose IsNotRead is true and that are not deleted; for example, three
            // unread entries with one of them deleted give "2", and a count of zero gives an empty
            // string.
            var unreadNotifications = notifications.Count(c => c.IsNotRead && !c.IsDelete);

            return unreadNotifications == 0 ? string.Empty : unreadNotifications.ToString();
        }
        /// <summary>
        /// Puts the list GetNotifications returned, which is filtered to the current customer and
        /// deduplicated, in place of that customer's stored entries; other customers' entries stay.
        /// </summary>
        private static async Task SaveCustomerNotifications(List<NotificationStatusModel> notifications)
        {
            var account = await GetAccountAsync().ConfigureAwait(false);
            var SavedData = await getData(NotificationStatusKey).ConfigureAwait(false);
            List<NotificationStatusModel> listOfNotifications = new List<NotificationStatusModel>();

            if (!string.IsNullOrEmpty(SavedData))
                listOfNotifications = JsonConvert.DeserializeObject<List<NotificationStatusModel>>(SavedData);
            // With no stored account, nothing is removed and the given entries are simply
            // appended.
            if (account != null)
                listOfNotifications.RemoveAll(r => r.CustomerId == account.CustomerId);
            // Example: stored [A for 1, B for 2, C for 1] with account 1 and new [A', C'] gives
            // [B, A', C']; other customers' entries keep their place ahead of the new ones.
            listOfNotifications.AddRange(notifications);

            await setData(NotificationStatusKey, JsonConvert.SerializeObject(listOfNotifications)).ConfigureAwait(false);
        }
        /// <summary>
        /// Marks the current customer's entry read; the list is saved as in SaveCustomerNotifications.
        /// </summary>
        public static async Task SetNotificationAsRead(int id)
        {
            var notifications = await GetNotifications().ConfigureAwait(false);

            // Every entry with a matching Id is marked. An Id not in the customer's list changes
            // nothing, but the list is still saved, so duplicates that GetNotifications dropped
            // also leave storage.
            for (int i = 0; i < notifications.Count; i++)
            {
                if (notifications[i].Id == id)
                {
                    notifications[i].IsRead = true;
                }
            }
            await SaveCustomerNotifications(notifications).ConfigureAwait(false);
        }
        /// <summary>
        /// Only sets IsDelete, so the entry stays in storage. The list is saved as in
        /// SetNotificationAsRead.
        /// </summary>
        public static async Task RemoveNotification(int id)
        {
            var notifications = await GetNotifications().ConfigureAwait(false);

            for (int i = 0; i < notifications.Count; i++)
            {
                if (notifications[i].Id == id)
                {
                    // GetUnReadNotificationsCount leaves entries with IsDelete set out of its
                    // count, while GetNotifications still returns them.
                    notifications[i].IsDelete = true;
                }
            }
            await SaveCustomerNotifications(notifications).ConfigureAwait(false);
        }
    }
}
