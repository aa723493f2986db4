// Stand-in for the phone: it starts the app as a platform head project does and shows what comes
// on screen. There is no screen, so each page and popup that comes on screen is written out, and a
// user's touches are made through the methods below: typing into a field, tapping what shows a
// text or runs a command, choosing an item of a list or picker, switching tabs.
using System.Collections;
using System.Windows.Input;
using Autofac;
using DALDELIO;
using DALDELIO.Bootstrap;
using DALDELIO.Infrastructure.Interfaces;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class Handset
    {
        static readonly List<Popup> popups = new List<Popup>();
        static Element onScreen;
        static Page lastPage;

        public static MainLoop Loop { get; } = new MainLoop();

        /// <summary>Every page and popup that came on screen, by its type's name.</summary>
        public static List<string> Shown { get; } = new List<string>();

        /// <summary>What the platform answers to the app's alerts: the accept button.</summary>
        public static List<string> Alerts { get; } = new List<string>();

        /// <summary>The store pages that ILatest opened.</summary>
        public static List<string> StoreOpened { get; } = new List<string>();

        static bool platformReady;

        /// <summary>Starts the app as a platform does: platform services, the container from the
        /// app's own module, the App, then start. A second call starts the app again, as a new
        /// launch on the same phone.</summary>
        public static void Start()
        {
            if (!platformReady)
            {
                Loop.Start();
                Xamarin.Forms.Device.PlatformServices = new PlatformServices(Loop);
                Xamarin.Forms.Device.Info = new PhoneDeviceInfo();
                Xamarin.Forms.Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();
                DependencyService.Register<ILatest, StoreOpener>();
                MessagingCenter.Subscribe<Page, AlertArguments>(Alerts, Page.AlertSignalName, (page, alert) =>
                {
                    lock (Alerts) Alerts.Add(alert.Message);
                    Console.WriteLine($"[Alert] {alert.Title} - {alert.Message} [{alert.Accept}]");
                    alert.SetResult(true);
                });
                Popup.Opened += (s, popup) => { lock (popups) popups.Add(popup); };
                Popup.Dismissed += (s, popup) => { lock (popups) popups.Remove(popup); };
                Loop.Ran += Refresh;
                platformReady = true;
            }
            lock (popups) popups.Clear();
            onScreen = null;
            lastPage = null;
            Loop.Invoke(() =>
            {
                var builder = new ContainerBuilder();
                builder.RegisterModule<CoreModule>();
                new App(builder.Build()).SendStart();
            });
        }

        /// <summary>The page on screen: the shell's, the navigation page's, or the main page.</summary>
        public static Page Page
        {
            get
            {
                var page = Application.Current?.MainPage;
                while (true)
                {
                    switch (page)
                    {
                        case Shell shell:
                            var section = shell.CurrentItem?.CurrentItem;
                            var stack = section?.Stack;
                            var top = stack != null && stack.Count > 1 ? stack[stack.Count - 1] : null;
                            page = top ?? ((IShellSectionController)section)?.PresentedPage ?? section?.CurrentItem?.Content as Page;
                            return page;
                        case NavigationPage navigation when navigation.CurrentPage != null:
                            page = navigation.CurrentPage;
                            break;
                        default:
                            return page;
                    }
                }
            }
        }

        /// <summary>The popup on top, else the page on screen.</summary>
        public static Element Screen
        {
            get { lock (popups) return popups.Count > 0 ? popups[popups.Count - 1] : Page; }
        }

        /// <summary>As a platform does, the page that comes on screen appears and the one it covers
        /// disappears. A popup covers nothing: the page under it stays on screen.</summary>
        static void Refresh()
        {
            // The pages on screen have a platform behind them, as a renderer gives them.
            if (Application.Current?.MainPage is Page main && !main.IsPlatformEnabled) main.IsPlatformEnabled = true;
            if (Page is Page shown && !shown.IsPlatformEnabled) shown.IsPlatformEnabled = true;
            var now = Screen;
            if (now == null || now == onScreen) return;
            onScreen = now;
            lock (Shown) Shown.Add(now.GetType().Name);
            Console.WriteLine("[Screen] " + now.GetType().Name);
            if (now is Page page && page != lastPage)
            {
                var old = lastPage;
                lastPage = page;
                if (old != null) Loop.Enqueue(() => { if (Page != old) old.SendDisappearing(); });
                Loop.Enqueue(() => { if (Page == page) page.SendAppearing(); });
            }
        }

        /// <summary>Waits until the app has settled and the condition holds.</summary>
        public static bool WaitUntil(Func<bool> condition, int milliseconds = 15000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (DateTime.UtcNow < end)
            {
                if (Loop.IsIdle && Loop.Invoke(condition)) return true;
                Thread.Sleep(25);
            }
            return false;
        }

        /// <summary>Waits until nothing is left to run and nothing is in flight, for a while on end.</summary>
        public static void Settle()
        {
            for (var quiet = 0; quiet < 8; quiet++)
            {
                WaitUntil(() => true);
                Thread.Sleep(25);
                if (!Loop.IsIdle) quiet = 0;
            }
        }

        // What is on screen

        public static IEnumerable<Element> Tree(Element root)
        {
            if (root == null) yield break;
            yield return root;
            var children = root switch
            {
                Shell or ShellItem or ShellSection => Enumerable.Empty<Element>(),
                ListView list => Enumerable.Range(0, list.TemplatedItems.Count).Select(i => (Element)list.TemplatedItems[i]),
                CollectionView items => Realised(items),
                _ => root.LogicalChildren
            };
            foreach (var child in children.ToList())
            {
                if (child is VisualElement visual && !visual.IsVisible) continue;
                foreach (var element in Tree(child)) yield return element;
            }
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<CollectionView, Dictionary<object, View>> realised = new();

        /// <summary>A list without a renderer makes no views for its items: they are made here, once an item, as a renderer does.</summary>
        static IEnumerable<Element> Realised(CollectionView items)
        {
            var views = realised.GetOrCreateValue(items);
            foreach (var item in (items.ItemsSource ?? Array.Empty<object>()).Cast<object>().ToList())
            {
                if (!views.TryGetValue(item, out var view))
                {
                    views[item] = view = (View)items.ItemTemplate.CreateContent();
                    view.BindingContext = item;
                    view.Parent = items;
                }
                yield return view;
            }
        }

        public static string TextOf(Element element) => element switch
        {
            Label label => label.FormattedText?.ToString() ?? label.Text,
            Button button => button.Text,
            Entry entry => entry.Text,
            Editor editor => editor.Text,
            Picker picker => picker.SelectedItem == null ? picker.Title : picker.ItemDisplayBinding == null ? picker.SelectedItem.ToString() : picker.Items[picker.SelectedIndex],
            _ => element.GetType().GetProperty("Text")?.GetValue(element) as string
        };

        /// <summary>The texts on screen, in order.</summary>
        public static List<string> Texts() => Loop.Invoke(() => Tree(Screen).Select(TextOf).Where(t => !string.IsNullOrEmpty(t)).ToList());

        // A user's touches

        /// <summary>A user waits until what is to be touched is on screen, then touches it.</summary>
        static void Touch(Action touch)
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (true)
            {
                try
                {
                    Loop.Invoke(touch);
                    return;
                }
                catch (InvalidOperationException) when (DateTime.UtcNow < end)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>Types into the field whose placeholder or hint is the given text.</summary>
        public static void Type(string field, string text) => Touch(() =>
        {
            var input = Tree(Screen).FirstOrDefault(v => (v is InputView || v is Syncfusion.XForms.RichTextEditor.SfRichTextEditor)
                && ((v.GetType().GetProperty("Placeholder") ?? v.GetType().GetProperty("PlaceHolder"))?.GetValue(v) as string == field
                    || v.Parent?.Parent is Syncfusion.XForms.TextInputLayout.SfTextInputLayout layout && layout.Hint == field))
                ?? throw new InvalidOperationException($"No field '{field}' on {Screen.GetType().Name}");
            input.GetType().GetProperty("Text").SetValue(input, text);
        });

        /// <summary>Taps what shows the text: a button, or the nearest view around it that takes taps.</summary>
        public static void Tap(string text, string item = null) => Touch(() =>
        {
            // What shows no text, such as an icon, is known by its name in the page's markup.
            var element = Tree(Scope(item)).FirstOrDefault(e => TextOf(e)?.Trim() == text && !(e is InputView))
                ?? Tree(Scope(item)).Select(e => e.FindByName(text) as Element).FirstOrDefault(e => e != null)
                ?? throw new InvalidOperationException($"Nothing shows '{text}' on {Screen.GetType().Name}");
            TapElement(element);
        });

        /// <summary>Runs the command of the view model that a control on screen is bound to, as a
        /// tap on that control does; in the item of a list that shows the given text, if one is given.</summary>
        public static void Run(string command, string item = null) => Touch(() =>
        {
            var screen = Screen;
            var target = screen.BindingContext?.GetType().GetProperty(command)?.GetValue(screen.BindingContext) as ICommand
                ?? throw new InvalidOperationException($"{screen.BindingContext?.GetType().Name} has no command {command}");
            var elements = Tree(Scope(item)).ToList();
            // The control that the user touches comes first; a view's own command property after.
            foreach (var direct in new[] { true, false })
                foreach (var element in elements)
                    if (Commands(element, direct).FirstOrDefault(c => c.Command == target) is var found && found.Command != null)
                    {
                        found.Run();
                        return;
                    }
            throw new InvalidOperationException($"No control on {screen.GetType().Name} runs {command}");
        });

        /// <summary>The screen, or the view of the list item that shows the text.</summary>
        static Element Scope(string item)
        {
            if (item == null) return Screen;
            var shown = Tree(Screen).FirstOrDefault(e => TextOf(e)?.Trim() == item)
                ?? throw new InvalidOperationException($"No item shows '{item}' on {Screen.GetType().Name}");
            for (var e = shown; e != null; e = e.Parent)
                if (ItemOf(e).List != null) return e;
            throw new InvalidOperationException($"'{item}' is not an item of a list");
        }

        static IEnumerable<(ICommand Command, Action Run)> Commands(Element element, bool direct)
        {
            if (!direct)
            {
                foreach (var property in element.GetType().GetProperties().Where(p => typeof(ICommand).IsAssignableFrom(p.PropertyType) && p.Name != "Command"))
                    if (property.GetValue(element) is ICommand command && property.DeclaringType.Assembly.GetName().Name == "DALDELIO")
                        yield return (command, () => { if (command.CanExecute(null)) command.Execute(null); });
                yield break;
            }
            if (element is View view)
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                    yield return (tap.Command, () => tap.SendTapped(view));
            if (element is Button button)
                yield return (button.Command, button.SendClicked);
            if (element is Syncfusion.XForms.Buttons.SfButton sfButton)
                yield return (sfButton.Command, sfButton.SendClicked);
        }

        static void TapElement(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                switch (e)
                {
                    case Button button: button.SendClicked(); return;
                    case Layout<View> row when row.Children.OfType<CheckBox>().FirstOrDefault() is CheckBox box: box.IsChecked = !box.IsChecked; return;
                    case Syncfusion.XForms.Buttons.SfChip chip: chip.Tap(); return;
                    case Syncfusion.XForms.Buttons.SfButton sfButton: sfButton.SendClicked(); return;
                    case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                        foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) tap.SendTapped(view);
                        return;
                }
                if (ItemOf(e) is var (list, item) && list != null) { ChooseItem(list, item); return; }
            }
            throw new InvalidOperationException($"'{TextOf(element)}' takes no taps");
        }

        /// <summary>Taps the item of a list, chip group or picker that shows the text.</summary>
        public static void Choose(string text) => Touch(() =>
        {
            var screen = Screen;
            foreach (var picker in Tree(screen).OfType<Picker>())
            {
                var index = picker.Items.IndexOf(text);
                if (index >= 0) { picker.SelectedIndex = index; return; }
            }
            var element = Tree(screen).FirstOrDefault(e => TextOf(e)?.Trim() == text)
                ?? throw new InvalidOperationException($"No item shows '{text}' on {screen.GetType().Name}");
            for (var e = element; e != null; e = e.Parent)
                if (ItemOf(e) is var (list, item) && list != null) { ChooseItem(list, item); return; }
            throw new InvalidOperationException($"'{text}' is not an item of a list");
        });

        /// <summary>The list that realised this view for one of its items, and that item.</summary>
        static (Element List, object Item) ItemOf(Element element)
        {
            var owner = element.Parent?.Parent;
            if (element.Parent is StackLayout && owner is Syncfusion.ListView.XForms.SfListView or Syncfusion.XForms.Buttons.SfChipGroup or Syncfusion.SfRotator.XForms.SfRotator)
                return (owner, element.BindingContext);
            if (element.Parent is Layout<View> chips && chips.Parent is Syncfusion.XForms.Buttons.SfChipGroup group)
                return (group, element.BindingContext);
            if (element.Parent is ViewCell cell && cell.Parent is ListView listView)
                return (listView, element.BindingContext);
            if (element.Parent is CollectionView collection)
                return (collection, element.BindingContext);
            return (null, null);
        }

        static void ChooseItem(Element list, object item)
        {
            switch (list)
            {
                case Syncfusion.ListView.XForms.SfListView sfList: sfList.TapItem(item); break;
                case Syncfusion.XForms.Buttons.SfChipGroup group: group.SelectedItem = item; break;
                case Syncfusion.SfRotator.XForms.SfRotator rotator: rotator.SelectedIndex = ((IList)rotator.ItemsSource).IndexOf(item); break;
                case ListView listView: listView.SelectedItem = item; break;
                case CollectionView collection: collection.SelectedItem = item; break;
            }
        }

        /// <summary>Sets the number of a number control (in the list item that shows the text, if one is given), as its spin buttons do.</summary>
        public static void Adjust(double value, string item = null) => Touch(() =>
        {
            var number = Tree(Scope(item)).OfType<Syncfusion.SfNumericUpDown.XForms.SfNumericUpDown>().FirstOrDefault()
                ?? throw new InvalidOperationException($"No number on {Screen.GetType().Name}");
            number.Value = value;
        });

        /// <summary>Switches the main view's tabs, as a tap on the tab bar does.</summary>
        public static void Tab(string title) => Loop.Invoke(() =>
        {
            var shell = (Shell)Application.Current.MainPage;
            shell.CurrentItem.CurrentItem = shell.CurrentItem.Items.First(s => s.Title == title || s.Items.Any(c => c.Route == title));
        });

        /// <summary>Taps a popup's close button: the view that takes taps with no command.</summary>
        public static void Close() => Touch(() =>
        {
            var popup = Screen as Popup ?? throw new InvalidOperationException("No popup on screen");
            var close = Tree(popup).OfType<View>().LastOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == null))
                ?? throw new InvalidOperationException($"{popup.GetType().Name} has no close button");
            foreach (var tap in close.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) tap.SendTapped(close);
        });

        /// <summary>The device's back button.</summary>
        public static void Back() => Loop.Invoke(() => Application.Current.MainPage.SendBackButtonPressed());
    }

    /// <summary>What the platform project supplies for ILatest: it opens the app's store page.</summary>
    public class StoreOpener : ILatest
    {
        public Task OpenAppInStore() => OpenAppInStore("DALDELIO");

        public Task OpenAppInStore(string appName)
        {
            lock (Handset.StoreOpened) Handset.StoreOpened.Add(appName);
            Console.WriteLine("[Store] open the store page of " + appName);
            return Task.CompletedTask;
        }
    }
}
