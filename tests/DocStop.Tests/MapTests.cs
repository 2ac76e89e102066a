/*
 * Drives the map screen from the main menu, with a GPS fix at Phone's fixed position. The tests
 * cover which places get markers for each category and radius, what changes saved in settings do,
 * what a marker tap opens, when the own position can be locked, and how the header reads the
 * filter. Direct calls such as Seek or overlay.Tap are wrapped in Host.Run, as Phone.Tap does for
 * clicks.
 */
using Android.App;
using Android.Content;
using Android.GoogleMaps;
using Android.Views;
using Android.Widget;
using de.jalrolor.android.docstop;
using Xunit;

namespace DocStop.Tests
{
    public class MapTests
    {
        [Fact]
        public void DoctorsMapCentresOnTheFixAndMarksTheDoctorsInRange()
        {
            Phone.Launch();
            var map = Phone.OpenMap(Resource.Id.toDoctorButton);

            Assert.Equal("Arzt", Phone.Text(Resource.Id.backButtonText));
            Assert.Equal("icon_doctor", Phone.View<ImageView>(Resource.Id.backButtonIcon).Drawable.Name);
            // The map centre is the fix latitude in microdegrees, truncated by the int cast.
            Assert.Equal((int)(Phone.Latitude * 1E6), map.MapCenter.LatitudeE6);
            // Schmidt, Weber and Braun lie within the default 25 km; Fischer has no location.
            Assert.Equal(new[] { "1", "2", "9" }, Phone.MarkerTitles(map));
            // No toast is printed, because the doctors category has places in range.
            Assert.DoesNotContain("toast:", Phone.Output.ToString());
        }

        [Fact]
        public void ARadiusSavedInSettingsChangesTheMarkersAndToastsEmptyCategories()
        {
            Phone.Launch();
            var map = Phone.OpenMap(Resource.Id.toMapButton);
            // The general map button shows every category, so six places carry markers under the
            // default radius.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "9" }, Phone.MarkerTitles(map));

            Phone.Tap(Resource.Id.displaySettingsButton);
            // There is no tap for dragging a seek bar, so the drag is simulated here; it saves a
            // radius of 3.
            Host.Run(() => Phone.View<SeekBar>(Resource.Id.searchRadiusSeekBar).Seek(3));
            Phone.Tap(Resource.Id.satelliteMapToggle);
            // Back returns to the map, which must rebuild its markers with the new radius and map
            // mode.
            Phone.Back();

            // Weber lies exactly 3.0 km away, on the radius.
            Assert.Equal(new[] { "1", "2", "3" }, Phone.MarkerTitles(map));
            Assert.True(map.Satellite);
            // Each category left without places in range gets its own toast.
            Assert.Contains("toast: Keine Augenärzte im Umkreis", Phone.Output.ToString());
            Assert.Contains("toast: Keine Krankenhäuser im Umkreis", Phone.Output.ToString());
        }

        [Fact]
        public void AMarkerTapOpensThatPlace()
        {
            Phone.Launch();
            var map = Phone.OpenMap(Resource.Id.toHospitalButton);
            // Assert.Single with a predicate requires exactly one ItemizedOverlay, though the map
            // may hold other overlays as well.
            var overlay = Assert.Single(map.Overlays, o => o is ItemizedOverlay) as ItemizedOverlay;

            // Index 0 is the only hospital marker, Klinikum Mitte.
            Host.Run(() => overlay.Tap(0));

            Assert.IsType<PoiDetailsActivity>(Host.Top);
            Assert.Equal("Klinikum Mitte", Phone.Text(Resource.Id.typeNameInput));
            // The details screen keeps the header of the category it was opened from.
            Assert.Equal("Krankenhaus", Phone.Text(Resource.Id.backButtonText));
        }

        [Fact]
        public void LockPositionNeedsAFix()
        {
            Phone.Launch();
            // The dentist button opens the map directly, not through OpenMap, so no fix exists
            // yet.
            Phone.Tap(Resource.Id.toDentistButton);

            Phone.Tap(Resource.Id.lockPersonalPositionButton);
            Assert.Contains("toast: Keine GPS-Position", Phone.Output.ToString());

            Host.Fix(Phone.Latitude, Phone.Longitude);
            var map = Phone.View<MapView>(Resource.Id.mapView);
            // The centre is moved away first, so the check below passes only if locking recentres
            // the map on the fix.
            map.Controller.AnimateTo(new GeoPoint(0, 0));
            Phone.Tap(Resource.Id.lockPersonalPositionButton);
            Assert.Equal((int)(Phone.Longitude * 1E6), map.MapCenter.LongitudeE6);
        }

        [Fact]
        public void HeadersParseTheFilterIgnoringCase()
        {
            Phone.Launch();
            // The lower-case filter name still gives the ophthalmologist header, which shows that
            // parsing ignores case.
            Host.Run(() => Host.Top.StartActivity(new Intent(Host.Top, typeof(de.jalrolor.android.docstop.MapActivity)).PutExtra("MapFilterType", "ophthalmologist")));
            Assert.Equal("Augenarzt", Phone.Text(Resource.Id.backButtonText));

            // PoiId is passed as a long, as the details screen is given it elsewhere.
            Host.Run(() => Host.Top.StartActivity(new Intent(Host.Top, typeof(PoiDetailsActivity)).PutExtra("MapFilterType", "RestArea").PutExtra("PoiId", 7L)));
            Assert.Equal("Raststätte", Phone.Text(Resource.Id.backButtonText));
            // Rest areas have no icon, so the header icon is hidden but still takes up its space.
            Assert.Equal(ViewStates.Invisible, Phone.View<ImageView>(Resource.Id.backButtonIcon).Visibility);
        }
    }
}
