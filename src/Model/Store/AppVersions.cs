/*
 * Holds the per-platform version strings from JSON and compares a device version against a live
 * one by major and minor numbers only.
 */
namespace DALDELIO.Model.Store
{
    using Newtonsoft.Json;
    using System;

    public class AppVersions
    {
        [JsonProperty("ANDROID_Version")]
        public string Android { get; set; }

        [JsonProperty("IOS_Version")]
        public string IOS { get; set; }

        /// <summary>
        /// Returns false only when the device is behind: 1.9 against 2.0 gives false, 2.3 against
        /// 2.3 true, 3.0 against 2.9 true. Parts after the second dot are ignored; a string with no
        /// dot or a non-numeric part throws.
        /// </summary>
        public bool CheckForValidVersion(string deviceVersion,string liveVersion)
        {
            string[] deviceVersionArray = deviceVersion.Split('.');
            string[] liveVersionArray = liveVersion.Split('.');

            int deviceMajorVersion = Convert.ToInt32(deviceVersionArray[0]);
            int deviceMinorVersion = Convert.ToInt32(deviceVersionArray[1]);

            int liveMajorVersion = Convert.ToInt32(liveVersionArray[0]);
            int liveMinorVersion = Convert.ToInt32(liveVersionArray[1]);


            if (deviceMajorVersion < liveMajorVersion)
                return false;

            if (deviceMajorVersion == liveMajorVersion)
            {
                if (deviceMinorVersion < liveMinorVersion)
                    return false;
            }

            return true;


        }

    }
}
