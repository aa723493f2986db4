/*
 * Carries a role id, store id, UTC send date and a not-sent ids string as JSON fields.
 */
namespace DALDELIO.Model.Notifications
{
    using Newtonsoft.Json;
    using System;

    public class NotificationParametersDto
    {
        public NotificationParametersDto()
        {

        }

        [JsonProperty("role_id")]
        public int RoleId { get; set; }

        [JsonProperty("store_id")]
        public int StoreId { get; set; }

        [JsonProperty("send_date_utc")]
        public DateTime SendDateUtc { get; set; }

        /// <summary>
        /// Mapped to "NotSentIds" as written, unlike the snake_case names of the other fields.
        /// </summary>
        [JsonProperty("NotSentIds")]
        public string NotSentIds { get; set; }

    }
}
