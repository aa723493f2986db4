/*
 * Equality comparer that treats two notification statuses as equal when both CustomerId and Id
 * match, ignoring the read and delete flags.
 */
using System.Collections.Generic;

namespace DALDELIO.Model.Notifications
{
  public class NotificationStatusModelComparer : IEqualityComparer<NotificationStatusModel>
  {
    public bool Equals(NotificationStatusModel x, NotificationStatusModel y)
    {
      if (object.ReferenceEquals(x, y)) return true;
      if (x == null || y == null) return false;
      if (x.CustomerId != y.CustomerId) return false;
      return x.Id == y.Id;
    }

    public int GetHashCode(NotificationStatusModel product)
    {
      if (product == null) return 0;
      // The hash XORs the two keys, so equal objects always hash alike; for example, customer 3
      // with id 5 gives 6.
      int hash = product.CustomerId;
      hash ^= product.Id.GetHashCode();
      return hash;
    }
  }
}
