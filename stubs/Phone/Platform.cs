// Stand-in for the phone's platform (what an Android head project and its renderers do): it runs
// Xamarin.Forms without a screen. The main thread is a loop that runs what is posted to it, in
// order. While that thread is blocked in a wait, what a caller waits for is run by a helper in its
// place, so the app's blocking waits on the main thread do not deadlock; other posts wait, as on a
// phone, until the work in hand is done.
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class MainLoop : SynchronizationContext
    {
        readonly LinkedList<(Action Run, bool Awaited)> queue = new LinkedList<(Action, bool)>();
        readonly object pump = new object();
        Thread thread;
        volatile Thread helper;
        volatile bool running;
        int pending;

        /// <summary>Raised on the main thread after each piece of work.</summary>
        public event Action Ran;

        public bool IsMainThread
        {
            get
            {
                var current = Thread.CurrentThread;
                if (current == thread || current == helper) return true;
                // A wait spins a little before it blocks: give a running main thread that moment.
                SpinWait.SpinUntil(() => !running || IsBlocked, 50);
                return IsBlocked;
            }
        }

        bool IsBlocked => running && thread != null && (thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0;

        /// <summary>True when nothing is posted, nothing waits for a thread of the pool, and
        /// nothing is in flight.</summary>
        public bool IsIdle => Volatile.Read(ref pending) == 0 && ThreadPool.PendingWorkItemCount == 0 && Network.IsIdle;

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state), true);

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        /// <summary>Posts work to the main thread. Awaited work is what a caller waits for (an
        /// await's continuation, an Invoke, Device.InvokeOnMainThreadAsync).</summary>
        public void Enqueue(Action action, bool awaited = false)
        {
            Interlocked.Increment(ref pending);
            lock (queue)
            {
                queue.AddLast((action, awaited));
                Monitor.Pulse(queue);
            }
        }

        public void Invoke(Action action)
        {
            if (IsMainThread) { action(); return; }
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Enqueue(() => { try { action(); done.SetResult(true); } catch (Exception e) { done.SetException(e); } }, true);
            done.Task.GetAwaiter().GetResult();
        }

        public T Invoke<T>(Func<T> function)
        {
            var result = default(T);
            Invoke(() => { result = function(); });
            return result;
        }

        public void Start()
        {
            Network.Watch();
            var started = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                started.Set();
                while (true)
                {
                    Action action;
                    lock (queue)
                    {
                        while (queue.Count == 0) Monitor.Wait(queue);
                        action = queue.First.Value.Run;
                        queue.RemoveFirst();
                    }
                    Run(action, true);
                }
            }) { IsBackground = true, Name = "main" };
            thread.Start();
            started.Wait();
            new Thread(Watch) { IsBackground = true, Name = "main-helper" }.Start();
        }

        void Run(Action action, bool onMain)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            if (onMain) running = true;
            try { action(); }
            catch (Exception e) { Console.WriteLine("[Crash] " + e); }
            finally
            {
                if (onMain) running = false;
                SetSynchronizationContext(previous);
                try { Ran?.Invoke(); } catch (Exception e) { Console.WriteLine("[Crash] " + e); }
                Interlocked.Decrement(ref pending);
            }
        }

        void Watch()
        {
            while (true)
            {
                Thread.Sleep(10);
                if (!IsBlocked) continue;
                Action action;
                lock (queue)
                {
                    var node = queue.First;
                    while (node != null && !node.Value.Awaited) node = node.Next;
                    if (node == null) continue;
                    action = node.Value.Run;
                    queue.Remove(node);
                }
                lock (pump)
                {
                    helper = Thread.CurrentThread;
                    Run(action, false);
                    helper = null;
                }
            }
        }
    }

    /// <summary>Counts the HTTP requests in flight, as the phone's network indicator does.</summary>
    class Network : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        static int inFlight;

        public static bool IsIdle => Volatile.Read(ref inFlight) == 0;

        public static void Watch() => DiagnosticListener.AllListeners.Subscribe(new Network());

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this);
        }

        public void OnNext(KeyValuePair<string, object> value)
        {
            if (value.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref inFlight);
            if (value.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref inFlight);
        }

        public void OnCompleted() { }
        public void OnError(Exception error) { }
    }

    class PlatformServices : IPlatformServices
    {
        readonly MainLoop loop;

        public PlatformServices(MainLoop loop) { this.loop = loop; }

        public bool IsInvokeRequired => !loop.IsMainThread;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        // Device.InvokeOnMainThreadAsync posts a closure of its own, whose task its caller awaits.
        public void BeginInvokeOnMainThread(Action action) => loop.Enqueue(action, action.Method.DeclaringType?.DeclaringType == typeof(Device));
        public Ticker CreateTicker() => new NoTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 12, NamedSize.Large => 20, NamedSize.Title => 24, NamedSize.Header => 14, _ => 14
        };
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());
        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();
        public void OpenUriAction(Uri uri) => Console.WriteLine("[Browser] open " + uri);
        public void QuitApplication() => Console.WriteLine("[Phone] the app quits");
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Run(async () =>
            {
                do await Task.Delay(interval);
                while (await Device.InvokeOnMainThreadAsync(callback));
            });
        }
    }

    /// <summary>The app's own storage: a folder under the temp directory.</summary>
    class AppStorage : IIsolatedStorageFile
    {
        static readonly string root = Path.Combine(Path.GetTempPath(), "DALDELIO-app-storage");

        static string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }

    /// <summary>There is no screen to animate, so animations are not ticked.</summary>
    class NoTicker : Ticker
    {
        protected override void EnableTimer() { }
        protected override void DisableTimer() { }
    }

    class PhoneDeviceInfo : Xamarin.Forms.Internals.DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 2340);
        public override Size ScaledScreenSize => new Size(393, 851);
        public override double ScalingFactor => 2.75;
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
