/*
 * Describes one notification for a customer, with title, body, date and a read flag that starts
 * false.
 */
namespace DALDELIO.Model
{
    using System;

    public class NotificationsModel 
    {
        public NotificationsModel()
        {
            IsRead = false;
        }

        public Guid Id { get; set; }

        public string NotificationId { get; set; }

        public string Body { get; set; }

        public string Title { get; set; }

        public DateTime NotificationDate { get; set; }

        public bool IsRead { get; set; }

        /// <summary>
        /// Derived from IsRead and raises no change notification of its own.
        /// </summary>
        public bool IsNotRead => !IsRead;

        public int CustomerId { get; set; }

    }
}
