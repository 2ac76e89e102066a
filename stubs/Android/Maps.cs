// Stand-in of the Google Maps add-on and of Android's graphics and locations (not the app). No
// tiles are loaded and nothing is rendered: the map keeps its centre and zoom, projects points to
// Mercator pixels, and a Canvas records what the overlays draw where.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Views;

namespace Android.GoogleMaps
{
    public abstract class MapActivity : Activity
    {
        protected abstract bool IsRouteDisplayed { get; }
    }

    public class GeoPoint : Java.Lang.Object
    {
        public GeoPoint(int latitudeE6, int longitudeE6)
        {
            LatitudeE6 = latitudeE6;
            LongitudeE6 = longitudeE6;
        }

        public int LatitudeE6 { get; }

        public int LongitudeE6 { get; }
    }

    public class MapView : View
    {
        public MapView(Context context) : base(context)
        {
            Controller = new MapController(this);
            Projection = new Projection(this);
        }

        public bool Satellite { get; set; }

        public IList<Overlay> Overlays { get; } = new List<Overlay>();

        public MapController Controller { get; }

        public Projection Projection { get; }

        public GeoPoint MapCenter { get; internal set; } = new GeoPoint(0, 0);

        public int ZoomLevel { get; internal set; } = 1;

        /// <summary>The zoom buttons are not drawn here.</summary>
        public void SetBuiltInZoomControls(bool on) { }
    }

    public class MapController
    {
        readonly MapView mapView;

        internal MapController(MapView mapView) { this.mapView = mapView; }

        public void AnimateTo(GeoPoint point) => mapView.MapCenter = point;

        public int SetZoom(int zoomLevel) => mapView.ZoomLevel = Math.Clamp(zoomLevel, 1, 21);
    }

    /// <summary>Web Mercator: the world is 256 * 2^zoom pixels wide; the map's centre sits in the middle of a 480 x 640 view.</summary>
    public class Projection
    {
        readonly MapView mapView;

        internal Projection(MapView mapView) { this.mapView = mapView; }

        public Point ToPixels(GeoPoint point, Point result)
        {
            result = result ?? new Point();
            double size = 256 * Math.Pow(2, mapView.ZoomLevel);
            result.X = (int)Math.Round((X(point) - X(mapView.MapCenter)) * size) + 240;
            result.Y = (int)Math.Round((Y(point) - Y(mapView.MapCenter)) * size) + 320;
            return result;
        }

        static double X(GeoPoint point) => (point.LongitudeE6 / 1E6 + 180) / 360;

        static double Y(GeoPoint point)
        {
            double sin = Math.Sin(point.LatitudeE6 / 1E6 * Math.PI / 180);
            return 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
        }
    }

    public abstract class Overlay : Java.Lang.Object
    {
        public virtual bool Draw(Canvas canvas, MapView mapView, bool shadow, long when) => false;

        protected static void DrawAt(Canvas canvas, Drawable drawable, int x, int y, bool shadow) =>
            canvas.Drawn.Add(drawable.Name + (shadow ? " (shadow)" : "") + " at (" + x + ", " + y + ")");
    }

    public class OverlayItem : Java.Lang.Object
    {
        public OverlayItem(GeoPoint point, string title, string snippet)
        {
            Point = point;
            Title = title;
        }

        public GeoPoint Point { get; }

        public string Title { get; }
    }

    /// <summary>A layer of items drawn with one marker; a tap on an item calls OnTap with its index.</summary>
    public abstract class ItemizedOverlay : Overlay
    {
        readonly Drawable defaultMarker;
        internal List<OverlayItem> Items = new List<OverlayItem>();

        protected ItemizedOverlay(Drawable defaultMarker) { this.defaultMarker = defaultMarker; }

        /// <summary>Anchors the marker at its bottom centre.</summary>
        protected static Drawable BoundCenterBottom(Drawable balloon)
        {
            balloon.SetBounds(-balloon.IntrinsicWidth / 2, -balloon.IntrinsicHeight, balloon.IntrinsicWidth - balloon.IntrinsicWidth / 2, 0);
            return balloon;
        }

        /// <summary>Reads the items from Size and CreateItem.</summary>
        protected void Populate() => Items = Enumerable.Range(0, Size()).Select(i => (OverlayItem)CreateItem(i)).ToList();

        protected abstract Java.Lang.Object CreateItem(int i);

        public abstract int Size();

        protected virtual bool OnTap(int index) => false;

        internal bool Tap(int index) => OnTap(index);

        public override bool Draw(Canvas canvas, MapView mapView, bool shadow, long when)
        {
            foreach (var item in Items)
            {
                var point = mapView.Projection.ToPixels(item.Point, null);
                DrawAt(canvas, defaultMarker, point.X, point.Y, shadow);
            }
            return false;
        }
    }

    /// <summary>The user's position: listens to the phone's GPS while enabled.</summary>
    public class MyLocationOverlay : Overlay
    {
        readonly List<Action> firstFixActions = new List<Action>();

        public MyLocationOverlay(Context context, MapView mapView) { }

        public GeoPoint MyLocation { get; private set; }

        public Location LastFix { get; private set; }

        /// <summary>The compass is never enabled here.</summary>
        public bool IsCompassEnabled => false;

        public float Orientation => float.NaN;

        /// <summary>Listens for fixes; a position the phone already knows arrives right after this step.</summary>
        public bool EnableMyLocation()
        {
            if (!Host.Locators.Contains(this)) Host.Locators.Add(this);
            if (Host.Location != null) Host.Run(() => OnLocationChanged(Host.Location));
            return true;
        }

        public void DisableMyLocation() => Host.Locators.Remove(this);

        /// <summary>Runs the action now when there is a fix, else on the first one.</summary>
        public bool RunOnFirstFix(Action runnable)
        {
            if (MyLocation == null)
            {
                firstFixActions.Add(runnable);
                return false;
            }
            runnable();
            return true;
        }

        internal void OnLocationChanged(Location location)
        {
            if (!Host.Locators.Contains(this)) return;
            LastFix = location;
            MyLocation = new GeoPoint((int)(location.Latitude * 1E6), (int)(location.Longitude * 1E6));
            var actions = firstFixActions.ToList();
            firstFixActions.Clear();
            foreach (var action in actions) action();
        }

        public override bool Draw(Canvas canvas, MapView mapView, bool shadow, long when)
        {
            if (LastFix != null) DrawMyLocation(canvas, mapView, LastFix, MyLocation, when);
            return false;
        }

        protected virtual void DrawMyLocation(Canvas canvas, MapView mapView, Location lastFix, GeoPoint myLocation, long when)
        {
            var point = mapView.Projection.ToPixels(myLocation, null);
            canvas.Drawn.Add("my location at (" + point.X + ", " + point.Y + ")");
        }

        protected virtual void DrawCompass(Canvas canvas, float bearing) { }
    }
}

namespace Android.Graphics
{
    public class Point
    {
        public int X;
        public int Y;
    }

    /// <summary>Records each drawing as "NAME at (X, Y)".</summary>
    public class Canvas
    {
        internal readonly List<string> Drawn = new List<string>();
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>A drawable resource; its size is read from the PNG's header.</summary>
    public class Drawable
    {
        internal string Name;
        internal int[] Bounds;

        public int IntrinsicWidth { get; private set; }

        public int IntrinsicHeight { get; private set; }

        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new[] { left, top, right, bottom };

        internal static Drawable Load(int id)
        {
            var png = File.ReadAllBytes(Host.ResourceFile(id, "drawable", ".png"));
            return new Drawable
            {
                Name = Host.Name(id),
                IntrinsicWidth = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)),
                IntrinsicHeight = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))
            };
        }
    }
}

namespace Android.Locations
{
    public class Location
    {
        public Location(string provider) { }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
