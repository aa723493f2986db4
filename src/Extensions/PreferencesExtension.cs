/*
 * Keeps small app values in Xamarin.Essentials Preferences as strings under fixed keys. Objects
 * such as categories, payments, offers, the dashboard and the wish list are stored as
 * Newtonsoft.Json text and deserialized on read. Flags are stored as bool.ToString() text and
 * parsed back with a false fallback, and plain strings pass straight through. Every public getter
 * and setter goes through setData and getData, so each key holds a string value.
 */
using System;
using System.Collections.Generic;
using DALDELIO.Model.Token;
using Newtonsoft.Json;
using DALDELIO.Model.Notifications;
using System.Linq;
using DALDELIO.Model.Store;
using Xamarin.Essentials;
using DALDELIO.Model.Catalog;
using DALDELIO.Model.ShoppingCart;

namespace DALDELIO.Extensions
{
    public static class PreferencesExtension
    {
        private const string NotificationsKey = "NotificationsData";
        private const string NotificationsTokenKey = "NotificationsToken";
        private const string NotificationOpenedKey = "NotificationOpened";
        private const string LocalizeKey = "Localize";
        private const string WishListCountKey = "WishListCount";
        private const string CategoryKey = "Category";
        private const string StorePaymentKey = "StorePayment";
        private const string SnapOffersKey = "SnapOffers";
        private const string DashboardKey = "Dashboard";
        private const string WishListKey = "WishList";
        private const string IsSectionChangeKey = "IsSectionChange";
        private const string CheckForUpdateKey = "CheckForUpdate";
        private const string CustomerDataKey = "CustomerData";

        /// <summary>
        /// Preferences may be used from any thread, so reads and writes take effect at once on
        /// the calling thread, and a read after a write finds the value.
        /// </summary>
        private static void setData(string preferenceKey, string value)
        {
            Preferences.Set(preferenceKey, value);
        }
        /// <summary>
        /// An absent key gives null; a present key returns its stored string.
        /// </summary>
        private static string getData(string preferenceKey)
        {
            if (Preferences.ContainsKey(preferenceKey))
            {
                return Preferences.Get(preferenceKey, null);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Clears exactly these eight keys; the notifications token, the section-change and
        /// check-for-update flags and the customer data are kept.
        /// </summary>
        public static void RemoveAll()
        {
            Preferences.Remove(LocalizeKey);
            Preferences.Remove(WishListCountKey);
            Preferences.Remove(CategoryKey);
            Preferences.Remove(StorePaymentKey);
            Preferences.Remove(SnapOffersKey);
            Preferences.Remove(DashboardKey);
            Preferences.Remove(WishListKey);
            Preferences.Remove(NotificationOpenedKey);
        }
        public static void SetLocalizeStrings(StoreStringResourceDto[] storeStringResourceDtos)
        {
            string SavedData = JsonConvert.SerializeObject(storeStringResourceDtos);
            setData(LocalizeKey, SavedData);
        }
        public static StoreStringResourceDto[] GetLocalizeStrings()
        {
            string SavedData = getData(LocalizeKey);

            // With nothing stored, an empty array comes back rather than null, so callers can
            // enumerate the result directly.
            if (string.IsNullOrEmpty(SavedData))
                return new List<StoreStringResourceDto>().ToArray();

            return JsonConvert.DeserializeObject<StoreStringResourceDto[]>(SavedData);
        }
        /// <summary>
        /// The count is kept as the string it was given, and null means nothing was stored.
        /// </summary>
        public static string GetWishListCount()
        {

            return getData(WishListCountKey);
        }
        public static void SetWishListCount(string wishListCount)
        {
            setData(WishListCountKey, wishListCount);
        }
        public static ShoppingCartOutputDto GetWishList()
        {
            var SavedData = getData(WishListKey);
            // Only a missing key returns null early here; the other object getters also treat an
            // empty string as missing.
            if (SavedData == null)
                return null;
            return JsonConvert.DeserializeObject<ShoppingCartOutputDto>(SavedData);
        }
        public static void SetWishList(ShoppingCartOutputDto wishList)
        {
            // Serializing null gives the JSON text "null", which GetWishList turns back into null.
            setData(WishListKey, JsonConvert.SerializeObject(wishList));
        }
        public static List<CategoryDto> GetCategories()
        {
            var SavedData = getData(CategoryKey);
            if (String.IsNullOrEmpty(SavedData))
                return null;
            // Returns null rather than an empty list when nothing is cached, so callers must check
            // for null before using the categories.
            return JsonConvert.DeserializeObject<List<CategoryDto>>(SavedData);
        }
        public static void SetCategories(List<CategoryDto> categories)
        {
            setData(CategoryKey, JsonConvert.SerializeObject(categories));
        }
        public static List<StorePaymentDto> GetStorePayments()
        {
            var SavedData = getData(StorePaymentKey);

            if (String.IsNullOrEmpty(SavedData))
                return null;
            else
                return JsonConvert.DeserializeObject<List<StorePaymentDto>>(SavedData);
        }
        public static void SetStorePayments(List<StorePaymentDto> storePayments)
        {
            setData(StorePaymentKey, JsonConvert.SerializeObject(storePayments));
        }
        public static List<ProductDto> GetSnapOffers()
        {
            var SavedData = getData(SnapOffersKey);

            if (String.IsNullOrEmpty(SavedData))
                return null;
            else
                return JsonConvert.DeserializeObject<List<ProductDto>>(SavedData);
        }
        public static void SetSnapOffers(List<ProductDto> snapOffers)
        {
            setData(SnapOffersKey, JsonConvert.SerializeObject(snapOffers));
        }
        public static DashboardDto GetDashboard()
        {
            var SavedData = getData(DashboardKey);

            if (String.IsNullOrEmpty(SavedData))
                return null;
            else
                return JsonConvert.DeserializeObject<DashboardDto>(SavedData);
        }
        public static void SetDashboard(DashboardDto dashboardDto)
        {
            setData(DashboardKey, JsonConvert.SerializeObject(dashboardDto));
        }
        public static string GetNotificationsToken()
        {
            return getData(NotificationsTokenKey);
        }
        public static void SetNotificationsToken(string notificationsToken)
        {
            setData(NotificationsTokenKey, notificationsToken);
        }
        public static bool GetNotificationOpened()
        {
            var SavedData = getData(NotificationOpenedKey);

            // bool.TryParse fails on null, so an absent key reads as false; stored text is "True"
            // or "False" from bool.ToString(), which TryParse accepts.
            if (bool.TryParse(SavedData, out bool notificationOpened))
                return notificationOpened;
            else
                return false;
        }
        public static void SetNotificationOpened(bool notificationOpened)
        {
            setData(NotificationOpenedKey, notificationOpened.ToString());
            // Storing false is followed by removing the key, so only true stays saved;
            // GetNotificationOpened reads the absent key as false, so Set(false) followed by Get()
            // gives false.
            if (!notificationOpened)
                Preferences.Remove(NotificationOpenedKey);
        }
        public static bool GetIsSectionChange()
        {
            var SavedData = getData(IsSectionChangeKey);

            if (bool.TryParse(SavedData, out bool isSectionChange))
                return isSectionChange;
            else
                return false;
        }
        public static void SetIsSectionChange(bool isSectionChange)
        {
            // Unlike SetNotificationOpened, false is kept here as the text "False" rather than
            // removed.
            setData(IsSectionChangeKey, isSectionChange.ToString());
        }
        public static bool GetCheckForUpdate()
        {
            var SavedData = getData(CheckForUpdateKey);

            if (bool.TryParse(SavedData, out bool checkForUpdate))
                return checkForUpdate;
            else
                return false;
        }
        public static void SetCheckForUpdate(bool checkForUpdate)
        {
            setData(CheckForUpdateKey, checkForUpdate.ToString());
        }

        /// <summary>
        /// Returns the raw stored string or null; no parsing happens here.
        /// </summary>
        public static string GetCustomerData()
        {
            return getData(CustomerDataKey);
        }
        public static void SetCustomerData(string customerData)
        {
            setData(CustomerDataKey, customerData);
        }
    }
}
