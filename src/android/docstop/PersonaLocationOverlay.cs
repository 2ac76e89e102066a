/*
 * Draws the user's position on the map with a custom marker in place of the standard location dot.
 * The compass is still drawn when it is enabled. The marker's bounds are set so that its bottom
 * centre sits on the location.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Locations;
using Android.GoogleMaps;

namespace de.jalrolor.android.docstop {
    public class PersonaLocationOverlay: MyLocationOverlay {
        private Drawable locationMarker;

        public PersonaLocationOverlay(Context context, MapView mapView, Drawable locationMarker)
            : base(context, mapView) {
            this.MarkerResource = locationMarker;
        }

        /// <summary>
        /// Bounds are centred horizontally, with the bottom edge on the anchor point. A 40x60
        /// marker gets bounds (-20, -60, 20, 0), so its tip points at the location.
        /// </summary>
        public Drawable MarkerResource {
            set {
                locationMarker = value;
                int halfWidth = locationMarker.IntrinsicWidth / 2;
                locationMarker.SetBounds(-halfWidth, -locationMarker.IntrinsicHeight, halfWidth, 0);
            }
        }

        public override bool Draw(Canvas canvas, Android.GoogleMaps.MapView mapView, bool shadow, long when) {
            // Without a location fix there is nothing to place, so nothing is drawn, not even the
            // compass.
            if (LastFix == null) return false;

            if (locationMarker != null) {
                var screenPoint = new Android.Graphics.Point();
                // GeoPoint takes microdegrees. For example, a latitude of 52.52 becomes 52520000;
                // any fraction left after that is dropped by the int cast.
                var geoPoint = new GeoPoint((int) (LastFix.Latitude * 1E6), (int) (LastFix.Longitude * 1E6));

				mapView.Projection.ToPixels(geoPoint, screenPoint);
                // The marker is always drawn in the non-shadow pass, whatever pass called this
                // method.
                shadow = false;               
				Overlay.DrawAt(canvas, locationMarker, screenPoint.X, screenPoint.Y, shadow);
            }
            else if (MyLocation != null) {
                // With no custom marker, the base drawing of the location is used.
                DrawMyLocation(canvas, mapView, LastFix, MyLocation, when);
            }

            if (IsCompassEnabled) {
                DrawCompass(canvas, Orientation);
            }

            // Returning false means no further redraw is requested.
            return false;
        }
    }

}
