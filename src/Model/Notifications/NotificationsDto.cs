namespace DALDELIO.Model.Notifications
{
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// A notification as the server sends it; Text is HTML.
    /// </summary>
    public class NotificationsDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("notification_date")]
        public DateTime NotificationDate { get; set; }

        [JsonProperty("sent_date")]
        public DateTime SentDate { get; set; }
    }
}
