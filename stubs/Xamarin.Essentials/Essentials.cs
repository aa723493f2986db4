// Stand-in for the device APIs of Xamarin.Essentials that the app calls. The package is served, but
// its netstandard build throws for each of them, so they are written here under the same assembly
// and namespace. Preferences and SecureStorage keep their values in one JSON file in the folder
// that the setting DALDELIO_DATA names (default: a folder under the temp directory), so a second
// start finds what the first kept, as on a phone. The device is an Android phone; Browser and Email
// write what they would open, and keep it for whoever looks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    static class Store
    {
        static readonly object gate = new object();

        static string FilePath
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("DALDELIO_DATA");
                if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "DALDELIO");
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "storage.json");
            }
        }

        static Dictionary<string, Dictionary<string, string>> Load()
        {
            var path = FilePath;
            return File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(path))
                : new Dictionary<string, Dictionary<string, string>>();
        }

        static T Use<T>(string section, bool write, Func<Dictionary<string, string>, T> use)
        {
            lock (gate)
            {
                var all = Load();
                if (!all.TryGetValue(section, out var values)) all[section] = values = new Dictionary<string, string>();
                var result = use(values);
                if (write) File.WriteAllText(FilePath, JsonConvert.SerializeObject(all));
                return result;
            }
        }

        public static string Get(string section, string key) => Use(section, false, v => v.TryGetValue(key, out var s) ? s : null);
        public static bool Contains(string section, string key) => Use(section, false, v => v.ContainsKey(key));
        public static void Set(string section, string key, string value) => Use(section, true, v => { if (value == null) v.Remove(key); else v[key] = value; return 0; });
        public static bool Remove(string section, string key) => Use(section, true, v => v.Remove(key));
        public static void Clear(string section) => Use(section, true, v => { v.Clear(); return 0; });
    }

    public static class Preferences
    {
        public static bool ContainsKey(string key) => Store.Contains(nameof(Preferences), key);
        public static string Get(string key, string defaultValue) => Store.Get(nameof(Preferences), key) ?? defaultValue;
        public static void Set(string key, string value) => Store.Set(nameof(Preferences), key, value);
        public static void Remove(string key) => Store.Remove(nameof(Preferences), key);
    }

    /// <summary>
    /// Values sit unencrypted in the same JSON file as Preferences, under their own section, while
    /// the real SecureStorage keeps them encrypted with the platform's key store.
    /// </summary>
    public static class SecureStorage
    {
        public static Task<string> GetAsync(string key) => Task.FromResult(Store.Get(nameof(SecureStorage), key));
        /// <summary>
        /// A null value removes the key here, whereas the real SetAsync throws
        /// ArgumentNullException for it.
        /// </summary>
        public static Task SetAsync(string key, string value) { Store.Set(nameof(SecureStorage), key, value); return Task.CompletedTask; }
        public static bool Remove(string key) => Store.Remove(nameof(SecureStorage), key);
        public static void RemoveAll() => Store.Clear(nameof(SecureStorage));
    }

    /// <summary>The main thread is the one that Xamarin.Forms' platform services run the UI on.</summary>
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;
        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }

    public static class VersionTracking
    {
        const string VersionsKey = "VersionTracking.Versions";

        public static bool IsFirstLaunchEver { get; private set; }

        /// <summary>The version of the app's assembly, as major.minor.build.</summary>
        public static string CurrentVersion => (Application.Current?.GetType().Assembly.GetName().Version ?? new Version(1, 0, 0)).ToString(3);

        public static void Track()
        {
            var versions = Store.Get(nameof(VersionTracking), VersionsKey);
            IsFirstLaunchEver = versions == null;
            if (versions == null || !versions.Split('|').Contains(CurrentVersion))
                Store.Set(nameof(VersionTracking), VersionsKey, versions == null ? CurrentVersion : versions + "|" + CurrentVersion);
        }
    }

    public enum DisplayOrientation { Unknown, Portrait, Landscape }
    public enum DisplayRotation { Unknown, Rotation0, Rotation90, Rotation180, Rotation270 }

    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation, DisplayRotation rotation)
        {
            Width = width; Height = height; Density = density; Orientation = orientation; Rotation = rotation;
        }
        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
        public DisplayOrientation Orientation { get; }
        public DisplayRotation Rotation { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>A phone-sized portrait screen: 1080 by 2340 pixels at density 2.75.</summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 2340, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0);
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string name;
        DevicePlatform(string name) { this.name = name; }
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public bool Equals(DevicePlatform other) => name == other.name;
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
        public override string ToString() => name;
        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        /// <summary>
        /// This is always Android here, on every machine, whereas the real property reports the
        /// platform the app actually runs on.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public static class Browser
    {
        /// <summary>Every page opened so far.</summary>
        public static List<string> Opened { get; } = new List<string>();

        /// <summary>
        /// Nothing is launched and launchMode is ignored: the address is only recorded and printed,
        /// whereas the real call opens a browser.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            lock (Opened) Opened.Add(uri);
            Console.WriteLine("[Browser] open " + uri);
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; }
    }

    public static class Email
    {
        /// <summary>Every message composed so far.</summary>
        public static List<EmailMessage> Composed { get; } = new List<EmailMessage>();

        /// <summary>
        /// No mail app opens here: the message is only recorded and printed, whereas the real call
        /// opens the platform's mail composer.
        /// </summary>
        public static Task ComposeAsync(EmailMessage message)
        {
            lock (Composed) Composed.Add(message);
            Console.WriteLine($"[Email] compose to {string.Join(", ", message.To)}: {message.Subject}");
            return Task.CompletedTask;
        }
    }

    public class FeatureNotSupportedException : NotSupportedException { }
}
