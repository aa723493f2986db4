// Stand-in for the phone: the start of the app. It starts the app as a platform head project does,
// writes each page and popup that comes on screen, and takes a user's touches from its input, one
// a line, until the input ends:
//   screen            the texts on screen
//   type FIELD=TEXT   types into the field whose placeholder or hint is FIELD
//   tap TEXT          taps what shows TEXT, or the icon of that x:Name (TEXT in ITEM: in the
//                     list item that shows ITEM)
//   run COMMAND       taps the control bound to the page's COMMAND (COMMAND in ITEM: likewise)
//   choose TEXT       chooses the item of a list, chip group or picker that shows TEXT
//   set N             sets the number control to N (set N in ITEM: in the list item that shows ITEM)
//   tab TITLE         switches the main view's tab
//   back              the device's back button
//   close             taps the close button of the popup on screen
//   token / notify    the push service issues a new token / the user opens a notification
//   tree              the views on screen
using Phone;

Handset.Start();
Handset.WaitUntil(() => Handset.Page is not DALDELIO.Area.Dashboard.View.LoadingPage);
Handset.Settle();
string line;
while ((line = Console.ReadLine()) != null)
{
    var (verb, rest) = line.Trim().IndexOf(' ') is var i && i > 0 ? (line.Trim()[..i], line.Trim()[(i + 1)..]) : (line.Trim(), "");
    try
    {
        switch (verb)
        {
            case "": continue;
            case "screen": Console.WriteLine(string.Join(Environment.NewLine, Handset.Texts().Select(t => "  " + t))); continue;
            case "type": Handset.Type(rest[..rest.IndexOf('=')], rest[(rest.IndexOf('=') + 1)..]); break;
            case "tap": Handset.Tap(Before(rest), After(rest)); break;
            case "run": Handset.Run(Before(rest), After(rest)); break;
            case "choose": Handset.Choose(rest); break;
            case "tab": Handset.Tab(rest); break;
            case "set": Handset.Adjust(double.Parse(Before(rest)), After(rest)); break;
            case "back": Handset.Back(); break;
            case "close": Handset.Close(); break;
            case "tree": Console.WriteLine(string.Join(Environment.NewLine, Handset.Loop.Invoke(() => Handset.Tree(Handset.Screen).Select(e => "  " + e.GetType().Name + " " + Handset.TextOf(e)).ToList()))); continue;
            case "token": ((Plugin.FirebasePushNotification.FirebasePushNotificationManager)Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current).IssueToken(); break;
            case "notify": ((Plugin.FirebasePushNotification.FirebasePushNotificationManager)Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current).OpenNotification(new Dictionary<string, object>()); break;
            default: Console.WriteLine("[Phone] unknown: " + line); continue;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("[Phone] " + e.Message);
    }
    Handset.Settle();
}

static string Before(string words) => words.Contains(" in ") ? words[..words.IndexOf(" in ")] : words;
static string After(string words) => words.Contains(" in ") ? words[(words.IndexOf(" in ") + 4)..] : null;
