/*
 * A single shared instance loads doctor, dentist, ophthalmologist and hospital POIs into
 * per-category lists and rebuilds the map's marker overlays on request. Callers supply the
 * activity, map view and marker drawables through the setters, then call initialize once to fill
 * the category lists. Each calculatePois call then clears the shared in-range lists, strips all
 * but the first map overlay, and adds one overlay per selected category. That overlay holds the
 * POIs within the activity's search radius. An empty category shows a toast instead of an overlay.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.GoogleMaps;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using de.jalrolor.docstop.core;

namespace de.jalrolor.android.docstop
{
	public class DocStopDataStorageHelper : BaseMapActivity
	{
		/// <summary>
		/// Created on first read of Instance; the private constructor leaves Instance as the only
		/// way to get an object.
		/// </summary>
		private static DocStopDataStorageHelper instance = null;
		private const string TAG = "DataStorageHelper";
		public List<ListViewItem> listOfDoctors;
		public List<ListViewItem> listOfDentists;
		public List<ListViewItem> listOfOphals;
		public List<ListViewItem> listOfHospitals;
		public PoiType doctorType;
		public PoiType hospitalType;
		/// <summary>
		/// Filled in step with poisInRange by getOverlayItems, so both lists stay in the same
		/// order.
		/// </summary>
		public List<double> poiIdsInRange;
		public List<ListViewItem> poisInRange;
		/// <summary>
		/// Reset to null by calculatePois; any category the current filter leaves out stays null
		/// afterwards.
		/// </summary>
		public List<OverlayItem> doc_items = new List<OverlayItem>();
		public List<OverlayItem> dentist_items = new List<OverlayItem>();
		public List<OverlayItem> ophtal_items = new List<OverlayItem>();
		public List<OverlayItem> hospital_items = new List<OverlayItem>();
		private MapView mapView;
		public MapActivity mapActivity;
		private Drawable marker_doctor;
		private Drawable marker_dentist;
		private Drawable marker_ophtalmologist;
		private Drawable marker_hospital;

		private DocStopDataStorageHelper ()
		{
		}

		public static DocStopDataStorageHelper Instance
		{
			get {
				if (instance == null) {
					instance = new DocStopDataStorageHelper ();
				}
				return instance;	
			}
		}

		public void setMapActivity (MapActivity mapActivity)
		{
			this.mapActivity = mapActivity;
		}

		public void setFiltertype (MapFilterType filtertype)
		{
			filterType = filtertype;
		}

		public void setMapView (MapView mapview)
		{
			mapView = mapview;
		}

		public void setMapmarker (Drawable doctorMarker, Drawable dentistMarker, Drawable ophthalmologistMarker, Drawable hospitalMarker)
		{
			marker_doctor = doctorMarker;
			marker_dentist = dentistMarker;
			marker_ophtalmologist = ophthalmologistMarker;
			marker_hospital = hospitalMarker;
		}

		public void initialize ()
		{
			// Starts with no filter, so the first calculatePois shows all four categories.
			this.filterType = MapFilterType.None;
			
			List<Poi> pois = new List<Poi> ();
			poisInRange = new List<ListViewItem> ();
			poiIdsInRange = new List<double> ();
			
			// Types are matched by their exact German titles; if either title is absent, its field
			// stays null and the lookups below throw.
			List<PoiType> poiTypes = PoiTypeDataService.Instance.getPoiTypes ();
			foreach (PoiType poiType in poiTypes) {
				if (poiType.title == "Arzt")
					doctorType = poiType;
				else if (poiType.title == "Krankenhaus")
					hospitalType = poiType;
			}
			
			pois = PoiDataService.Instance.findByPoiTypeId (hospitalType.poiTypeId);
			listOfHospitals = createListViewItems (pois, MapFilterType.Hospital);
			
			// Doctors, dentists and ophthalmologists are all drawn from the doctor-type POIs and
			// split only by each item's TypeName.
			pois = PoiDataService.Instance.findByPoiTypeId (doctorType.poiTypeId);
			listOfDoctors = createListViewItems (pois, MapFilterType.Doctor);
			listOfDentists = createListViewItems (pois, MapFilterType.Dentist);
			listOfOphals = createListViewItems (pois, MapFilterType.Ophthalmologist);
		}

		/// <summary>
		/// Keeps only items whose TypeName equals the enum name, e.g. MapFilterType.Dentist matches
		/// "Dentist".
		/// </summary>
		private List<ListViewItem> createListViewItems (List<Poi> pois, MapFilterType filterType)
		{
			List<ListViewItem> lvItems = new List<ListViewItem> ();
			foreach (Poi poi in pois) {
				ListViewItem lvItem = new ListViewItem (poi);
				if (lvItem.TypeName == filterType.ToString ()) {
					lvItems.Add (lvItem);
				}
			}
			return lvItems;
		}
		/// <summary>
		/// Needs initialize, setMapView, setMapActivity and setMapmarker to have run first, since
		/// it uses their state without checks.
		/// </summary>
		public void calculatePois ()
		{
			doc_items = null;
			dentist_items = null;
			ophtal_items = null;
			hospital_items = null;
			// Emptied in place, so a list adapter holding poisInRange sees the new results.
			poisInRange.Clear ();
			poiIdsInRange.Clear ();
			
			
			// Walks backwards so each RemoveAt leaves the lower indices valid; index 0 is kept and
			// every later overlay is dropped.
			for (int i = mapView.Overlays.Count - 1; i >= 1; i--) {
				mapView.Overlays.RemoveAt (i);
			}
			// MapFilterType.None means every category; any other value builds just its own
			// overlay.
			if (filterType == MapFilterType.Doctor || filterType == MapFilterType.None) {
				doc_items = getOverlayItems (MapFilterType.Doctor, listOfDoctors);
				if (doc_items.Count != 0) {
					PoiItemizedOverlay overlay = new PoiItemizedOverlay (marker_doctor, doc_items, this);
					mapView.Overlays.Add (overlay);
				} else {
					// The toast goes through RunOnUiThread so it is shown on the UI thread.
					RunOnUiThread (() => Toast.MakeText (mapActivity, mapActivity.GetString (Resource.String.noDoctorsInRange), ToastLength.Short).Show ());
				}
			}
			if (filterType == MapFilterType.Dentist || filterType == MapFilterType.None) {
				dentist_items = getOverlayItems (MapFilterType.Dentist, listOfDentists);
				if (dentist_items.Count != 0) {
					PoiItemizedOverlay overlay = new PoiItemizedOverlay (marker_dentist, dentist_items, this);
					mapView.Overlays.Add (overlay);
				} else {
					RunOnUiThread (() => Toast.MakeText (mapActivity, mapActivity.GetString (Resource.String.noDentistsInRange), ToastLength.Short).Show ());
				}
			}
			if (filterType == MapFilterType.Ophthalmologist || filterType == MapFilterType.None) {
				ophtal_items = getOverlayItems (MapFilterType.Ophthalmologist, listOfOphals);
				if (ophtal_items.Count != 0) {
					PoiItemizedOverlay overlay = new PoiItemizedOverlay (marker_ophtalmologist, ophtal_items, this);
					mapView.Overlays.Add (overlay);
				} else {
					RunOnUiThread (() => Toast.MakeText (mapActivity, mapActivity.GetString (Resource.String.noOrphalsInRange), ToastLength.Short).Show ());
				}
			}
			if (filterType == MapFilterType.Hospital || filterType == MapFilterType.None) {
				hospital_items = getOverlayItems (MapFilterType.Hospital, listOfHospitals);
				if (hospital_items.Count != 0) {
					PoiItemizedOverlay overlay = new PoiItemizedOverlay (marker_hospital, hospital_items, this);
					mapView.Overlays.Add (overlay);
				} else {
					RunOnUiThread (() => Toast.MakeText (mapActivity, mapActivity.GetString (Resource.String.noHospitalsInRange), ToastLength.Short).Show ());
				}
			}
			
		}

		private List<OverlayItem> getOverlayItems (MapFilterType filter, List<ListViewItem> listViewPois)
		{
			List<OverlayItem> overlayItemsInRange = new List<OverlayItem> ();
			foreach (ListViewItem item in listViewPois) {
				// The list passed in is already filtered by type, so this check repeats that test.
				if (item.TypeName == filter.ToString ()) {
					GeoLocation geoLocation;
					
					//Find geolocation for POI
					geoLocation = PoiDataService.Instance.getGeoLocation (item.poi.poiId);
					// A POI with no stored location is left out of the map and the in-range lists.
					if (geoLocation == null) {
						continue;
					}
					//Calculate Distance
					if (mapActivity.personalLocationOverlay.MyLocation != null) {
						// UpdateDistance takes longitude first, then latitude, both in
						// microdegrees.
						item.UpdateDistance (mapActivity.personalLocationOverlay.MyLocation.LongitudeE6, 
								mapActivity.personalLocationOverlay.MyLocation.LatitudeE6);
					}
					if (item.distance <= mapActivity.searchRadius) {
						Log.Info (TAG, "Poi-ID: " + item.poi.poiId + " in range");
						poisInRange.Add (item);
						poiIdsInRange.Add (item.poi.poiId);
						// The map expects integer microdegrees, e.g. latitude 52.52 becomes
						// 52520000.
						Android.GoogleMaps.GeoPoint p = new Android.GoogleMaps.GeoPoint ((int)(geoLocation.latitude * 1E6), 
                        (int)(geoLocation.longitude * 1E6));
						// The POI id is stored as the item title so a tap on the marker can find
						// its POI.
						OverlayItem overlayitem = new OverlayItem (p, item.poi.poiId.ToString (), null);
						overlayItemsInRange.Add (overlayitem);
					} else {
						Log.Info (TAG, "Poi-ID: " + item.poi.poiId + " not in range");
					}
				}
			}
			
			return overlayItemsInRange;
		}

		/// <summary>
		/// The Maps MapActivity base requires this; false reports that no route is drawn.
		/// </summary>
		protected override bool IsRouteDisplayed
		{
			get {
				return false;
			}
		}
	}
}
