// Stand-in of Android (not the app): the phone's side. It keeps the activity stack, reads the
// app's files and resources by name through its Resource class, keeps shared preferences in the
// data folder, holds the contacts and the GPS position, and prints what the phone would show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Database;
using Android.GoogleMaps;
using Android.Locations;
using Android.Provider;

namespace Android.App
{
    internal static class Host
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        internal static TextWriter Out = Console.Out;
        internal static string DataDir;
        internal static string AppDir;
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<string[]> Contacts = new List<string[]>();
        internal static readonly string[] ContactColumns = { "_id", "display_name", ContactsContract.CommonDataKinds.Phone.Number };
        internal static readonly List<MyLocationOverlay> Locators = new List<MyLocationOverlay>();
        internal static Location Location;
        internal static Activity PickerCaller;
        static int pickerRequest;
        static Type resource;
        static Dictionary<int, string> names;
        static Dictionary<string, string> strings;
        static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();
        static readonly Queue<Action> queue = new Queue<Action>();
        static bool busy;

        internal static Activity Top => Stack.Count == 0 ? null : Stack[Stack.Count - 1];

        /// <summary>Installs the app with the given private data folder and starts its launcher activity.</summary>
        internal static void Launch(Assembly app, string dataDir)
        {
            AppDir = Path.GetDirectoryName(app.Location);
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            Stack.Clear();
            Contacts.Clear();
            Locators.Clear();
            preferences.Clear();
            Location = null;
            PickerCaller = null;
            resource = app.GetTypes().First(t => t.Name == "Resource");
            names = resource.GetNestedTypes().SelectMany(t => t.GetFields()).ToDictionary(f => (int)f.GetValue(null), f => f.Name);
            // Strings are taken as the element text as it stands. Escapes such as \' or \n are not
            // processed and whitespace is not collapsed, unlike the values Android's getString
            // returns.
            strings = Directory.GetFiles(Path.Combine(AppDir, "Resources", "values"), "*.xml")
                .SelectMany(f => XElement.Load(f).Elements("string")).ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Start(null, new Intent(Application.Context, launcher), -1);
        }

        /// <summary>
        /// Runs a step of the phone. A step asked for while another runs (an activity started in
        /// OnCreate, say) waits until that one is done, as Android's main loop does.
        /// </summary>
        internal static void Run(Action action)
        {
            queue.Enqueue(action);
            if (busy) return;
            busy = true;
            try
            {
                while (queue.Count > 0) queue.Dequeue()();
            }
            finally
            {
                busy = false;
                queue.Clear();
            }
        }

        internal static string Name(int id) => names.TryGetValue(id, out var name) ? name : throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));

        /// <summary>The id of a reference such as "@+id/x", "@string/x" or "@layout/x".</summary>
        internal static int IdOf(string reference)
        {
            var parts = reference.TrimStart('@', '+').Split('/');
            var field = resource.GetNestedType(char.ToUpper(parts[0][0]) + parts[0].Substring(1))?.GetField(parts[1]);
            return field != null ? (int)field.GetValue(null) : throw new Resources.NotFoundException(reference);
        }

        internal static string ResourceFile(int id, string folder, string extension)
        {
            var path = Path.Combine(AppDir, "Resources", folder, Name(id) + extension);
            return File.Exists(path) ? path : throw new Resources.NotFoundException(folder + "/" + Name(id) + extension);
        }

        internal static string GetString(int id) => strings.TryGetValue(Name(id), out var text) ? text : throw new Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));

        internal static ISharedPreferences Preferences(string name)
        {
            if (!preferences.TryGetValue(name, out var prefs))
            {
                prefs = preferences[name] = new SharedPreferences(Path.Combine(DataDir, "shared_prefs", name + ".xml"));
            }
            return prefs;
        }

        internal static void Start(Activity caller, Intent intent, int requestCode)
        {
            if (intent.Action == Intent.ActionCall)
            {
                var manifest = XDocument.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml"));
                if (!manifest.Descendants("uses-permission").Any(e => (string)e.Attribute(AndroidNs + "name") == "android.permission.CALL_PHONE"))
                {
                    throw new SecurityException("Permission Denial: starting " + intent.Action + " requires android.permission.CALL_PHONE");
                }
                Out.WriteLine("call: " + intent.Data);
                return;
            }
            Run(() =>
            {
                var below = Top;
                // The covered activity only gets OnPause. Android also calls onStop on it once the
                // new activity is visible, and this stub has no OnStop.
                below?.OnPause();
                if (intent.Action == Intent.ActionPick)
                {
                    PickerCaller = caller;
                    pickerRequest = requestCode;
                    Out.WriteLine("screen: contact picker");
                    return;
                }
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                Stack.Add(activity);
                Out.WriteLine("screen: " + intent.Component.Name);
                activity.OnCreate(null);
                activity.OnStart();
                activity.OnResume();
                if (below != null && below.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory)
                {
                    Stack.Remove(below);
                }
            });
        }

        internal static void Finish(Activity activity) => Run(() =>
        {
            if (activity != Top)
            {
                Stack.Remove(activity);
                return;
            }
            activity.OnPause();
            Stack.Remove(activity);
            if (Top == null) Out.WriteLine("app closed");
            else Return(Top);
        });

        /// <summary>Brings a stopped activity back, delivering a result between OnStart and OnResume as Android does.</summary>
        static void Return(Activity activity, Action result = null)
        {
            Out.WriteLine("screen: " + activity.GetType().Name);
            foreach (var cursor in activity.ManagedCursors)
            {
                if (!cursor.Requery()) throw new InvalidOperationException("trying to requery an already closed cursor");
            }
            // No OnRestart comes before OnStart here; Android calls onRestart first when a stopped
            // activity returns.
            activity.OnStart();
            result?.Invoke();
            activity.OnResume();
        }

        /// <summary>The back key: leaves the contact picker without a pick, or finishes the top activity.</summary>
        internal static void Back() => Run(() =>
        {
            if (PickerCaller != null) Picked(null);
            else Top?.Finish();
        });

        /// <summary>Ends the contact picker with the picked contact, or cancelled with null.</summary>
        internal static void Picked(string[] contact) => Run(() =>
        {
            var caller = PickerCaller;
            PickerCaller = null;
            var data = contact == null ? null : new Intent().SetData(Net.Uri.Parse(ContactsContract.CommonDataKinds.Phone.ContentUri + "/" + contact[0]));
            Return(caller, () => caller.OnActivityResult(pickerRequest, contact == null ? Result.Canceled : Result.Ok, data));
        });

        internal static void AddContact(string name, string number) => Contacts.Add(new[] { (Contacts.Count + 1).ToString(), name, number });

        internal static Cursor Query(Net.Uri uri, string selection, string[] selectionArgs)
        {
            if (uri.ToString() != ContactsContract.CommonDataKinds.Phone.ContentUri.ToString())
            {
                throw new ArgumentException("Unknown URI " + uri);
            }
            // Selections take the form "column = ?".
            int column = selection == null ? -1 : Array.IndexOf(ContactColumns, selection.Split(' ')[0]);
            if (selection != null && column < 0) throw new ArgumentException("no such column in " + selection);
            return new Cursor(ContactColumns, Contacts.Where(c => column < 0 || c[column] == selectionArgs[0]).ToList());
        }

        /// <summary>A GPS fix, delivered to every overlay that listens.</summary>
        internal static void Fix(double latitude, double longitude) => Run(() =>
        {
            Location = new Location("gps") { Latitude = latitude, Longitude = longitude };
            foreach (var overlay in Locators.ToList()) overlay.OnLocationChanged(Location);
        });
    }
}
