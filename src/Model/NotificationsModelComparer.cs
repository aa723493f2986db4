/*
 * Treats two notifications as duplicates when customer, body, title and calendar date all match,
 * ignoring Id, NotificationId, time of day and read state.
 */
namespace DALDELIO.Model
{
    using System;
    using System.Collections.Generic;

    public class NotificationsModelComparer : IEqualityComparer<NotificationsModel>
    {
        public bool Equals(NotificationsModel x, NotificationsModel y)
        {

            if (Object.ReferenceEquals(x, y)) return true;

            if (x == null || y == null)
                return false;


            if (x.CustomerId != y.CustomerId)
                return false;

            // Only the Date part is compared, so 09:00 and 18:30 on the same day count as equal.
            if (x.Body == y.Body && x.Title == y.Title && x.NotificationDate.Date == y.NotificationDate.Date)
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(NotificationsModel product)
        {
            if (Object.ReferenceEquals(product, null)) return 0;

            int hashProductTitle = product.Title == null ? 0 : product.Title.GetHashCode();
            int hashProductBody = product.Body == null ? 0 : product.Body.GetHashCode();

            // Uses only title and body, which equal items always share, so hashes stay consistent
            // with Equals; XOR makes a title identical to the body hash to 0.
            return hashProductTitle ^ hashProductBody;
        }


    }
}
