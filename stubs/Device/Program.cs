// The device program, part of the Android stand-in (not the app): it plays the phone. It starts
// the app's launcher activity, then reads commands from standard input, one a line (README.md).
// Toasts, log lines, calls and screen changes are printed as they happen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.GoogleMaps;
using Android.Graphics;
using Android.Views;
using Android.Widget;

var dataDir = args.Length > 1 && args[0] == "--data" ? args[1] : Path.Combine(Path.GetTempPath(), "docstop-device");
Console.WriteLine("data folder: " + Path.GetFullPath(dataDir));
Host.Launch(Assembly.Load("DocStop"), dataDir);

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try
    {
        Host.Run(() => Execute(words, line.Trim()));
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.GetBaseException().Message);
    }
}

static void Execute(string[] words, string line)
{
    int Number(int index) => int.Parse(words[index], CultureInfo.InvariantCulture);
    View ViewOnScreen() => Host.Top?.FindViewById<View>(Host.IdOf("@id/" + words[1])) ?? throw new ArgumentException("no view " + words[1] + " on this screen");
    switch (words[0])
    {
        case "screen": Screen(); break;
        case "tap": ViewOnScreen().PerformClick(); break;
        case "type": ((TextView)ViewOnScreen()).Text = words.Length > 2 ? words[2] : ""; break;
        case "seek": ((SeekBar)ViewOnScreen()).Seek(Number(2)); break;
        case "item": Views(Host.Top.Content).OfType<ListView>().First().PerformItemClick(Number(1) - 1); break;
        case "marker":
            var marker = Markers(Views(Host.Top.Content).OfType<MapView>().First())[Number(1) - 1];
            marker.overlay.Tap(marker.index);
            break;
        case "gps": Host.Fix(double.Parse(words[1], CultureInfo.InvariantCulture), double.Parse(words[2], CultureInfo.InvariantCulture)); break;
        case "back": Host.Back(); break;
        case "contact":
            var rest = line.Substring(line.IndexOf(' ') + 1);
            Host.AddContact(rest.Substring(0, rest.LastIndexOf(' ')), rest.Substring(rest.LastIndexOf(' ') + 1));
            break;
        case "pick": Host.Picked(Host.Contacts[Number(1) - 1]); break;
        default: Console.WriteLine("commands: screen, tap ID, type ID TEXT, seek ID N, item N, marker N, gps LAT LON, back, contact NAME NUMBER, pick N"); break;
    }
}

static IEnumerable<View> Views(View view) =>
    new[] { view }.Concat(view is ViewGroup group ? group.Children.SelectMany(Views) : Enumerable.Empty<View>());

static List<(ItemizedOverlay overlay, int index)> Markers(MapView map) =>
    map.Overlays.OfType<ItemizedOverlay>().SelectMany(o => o.Items.Select((item, i) => (o, i))).ToList();

static void Screen()
{
    if (Host.PickerCaller != null)
    {
        Console.WriteLine("contact picker");
        for (int i = 0; i < Host.Contacts.Count; i++) Console.WriteLine($"  {i + 1}: {Host.Contacts[i][1]} {Host.Contacts[i][2]}");
        return;
    }
    if (Host.Top == null)
    {
        Console.WriteLine("app closed");
        return;
    }
    Console.WriteLine(Host.Top.GetType().Name);
    foreach (var view in Views(Host.Top.Content).Where(v => v.Id != -1))
    {
        Console.WriteLine("  " + Host.Name(view.Id) + Describe(view));
        if (view is ListView list && list.Adapter != null)
        {
            for (int i = 0; i < list.Adapter.Count; i++)
            {
                var row = list.Adapter.GetView(i, null, list);
                Console.WriteLine($"    row {i + 1}: " + string.Join(" | ", Views(row).OfType<TextView>().Select(t => t.Text)));
            }
        }
        if (view is MapView map)
        {
            Console.WriteLine($"    centre {map.MapCenter.LatitudeE6 / 1E6:0.00000}, {map.MapCenter.LongitudeE6 / 1E6:0.00000}, zoom {map.ZoomLevel}, satellite {(map.Satellite ? "on" : "off")}");
            int number = 0;
            foreach (var overlay in map.Overlays)
            {
                var canvas = new Canvas();
                overlay.Draw(canvas, map, false, 0);
                for (int i = 0; i < canvas.Drawn.Count; i++)
                {
                    var item = overlay is ItemizedOverlay itemized ? $"marker {++number}: title {itemized.Items[i].Title}, " : "";
                    Console.WriteLine("    " + item + canvas.Drawn[i]);
                }
            }
        }
    }
}

static string Describe(View view)
{
    string state = view switch
    {
        ToggleButton toggle => toggle.Checked ? " on" : " off",
        SeekBar seekBar => " " + seekBar.Progress,
        TextView text => " \"" + text.Text + "\"",
        ImageView image when image.Drawable != null => " image " + image.Drawable.Name,
        _ => ""
    };
    return state + (view.Visibility == ViewStates.Visible ? "" : " (" + view.Visibility.ToString().ToLowerInvariant() + ")");
}
