using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.GoogleMaps;
using Android.Views;
using Android.Widget;
using de.jalrolor.android.docstop;
using de.jalrolor.docstop.core;
using SQLite;
using Xunit;

// The app and the stand-in host keep process-wide state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DocStop.Tests
{
    /// <summary>Drives the app through the stand-in host, as the device program does.</summary>
    static class Phone
    {
        public const double Latitude = 50.1109, Longitude = 8.6821;

        public static StringWriter Output;

        public static string NewDataDir() => Directory.CreateTempSubdirectory("docstop-test").FullName;

        public static void Launch(string dataDir = null)
        {
            Host.Out = Output = new StringWriter();
            Host.Launch(typeof(SplashActivity).Assembly, dataDir ?? NewDataDir());
        }

        public static T View<T>(int id) where T : View => Host.Top.FindViewById<T>(id);

        public static string Text(int id) => View<TextView>(id).Text;

        public static void Tap(int id) => Host.Run(() => View<View>(id).PerformClick());

        public static void Back() => Host.Back();

        public static void Execute(string sql, params object[] args)
        {
            using (var connection = new SQLiteConnection(SQLiteConnectionFactory.DatabaseFilePath)) connection.Execute(sql, args);
        }

        /// <summary>Opens a map from the main menu and gives it a GPS fix near the sample places.</summary>
        public static MapView OpenMap(int menuButton)
        {
            Tap(menuButton);
            Host.Fix(Latitude, Longitude);
            return View<MapView>(Resource.Id.mapView);
        }

        public static List<OverlayItem> Markers(MapView map) => map.Overlays.OfType<ItemizedOverlay>().SelectMany(o => o.Items).ToList();

        public static List<string> MarkerTitles(MapView map) => Markers(map).Select(i => i.Title).OrderBy(t => t).ToList();
    }
}
