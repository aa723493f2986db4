/*
 * Reads an error payload whose "errors" object maps each key to an array of messages, and flattens
 * all those messages into one list.
 */
namespace DALDELIO.Model
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;

    public class ErrorsRootObject
    {
        [JsonProperty("errors")]
        public JObject errors { get; set; }

        /// <summary>
        /// Returns an empty list when errors is null; otherwise messages come out in property
        /// order, then array order, so {"a":["x","y"],"b":["z"]} gives x, y, z.
        /// </summary>
        public List<string> GetErrorMessages()
        {
            List<string> errorMessages = new List<string>();

            if (errors == null)
            {
                return errorMessages;
            }

            var properties = errors.Properties();

            if (properties == null)
            {
                return errorMessages;
            }

            foreach (JProperty property in properties)
            {
                // Each property value must be a JSON array; any other token type makes this cast
                // throw.
                JArray jsonErrors = (JArray)property.Value;

                for (int i = 0; i < jsonErrors.Count; i++)
                {
                    errorMessages.Add(jsonErrors[i].Value<string>());
                }
            }

            return errorMessages;
        }
    }
}
