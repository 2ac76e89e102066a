/*
 * Shows the map around the user's position. It gives the shared DocStopDataStorageHelper the map
 * view, filter type, marker drawables and this activity so that it can place points of interest.
 * POI calculation waits for the first location fix. After that, each resume rereads the search
 * radius and satellite setting from preferences and recalculates, which picks up changes made in
 * SettingsActivity. Location updates run between OnResume and OnPause. The list and details
 * screens get the filter type and POI ids through intent extras.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.GoogleMaps;
using Android.Locations;
using Android.Util;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Provider;
using Android.Telephony;
using Android.Text;
using de.jalrolor.docstop.core;

namespace de.jalrolor.android.docstop
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class MapActivity : BaseMapActivity, ISharedPreferencesOnSharedPreferenceChangeListener
	{
		const string TAG = "MapActivity";
		
		/// <summary>
		/// Set by the first-fix callback; until then OnResume skips POI calculation because there
		/// is no position yet.
		/// </summary>
		private Boolean locationDetermined = false;
		
		/// <summary>
		/// Reread in OnCreate, OnStart and OnResume, and 25 when the key is unset.
		/// </summary>
		public Int32 searchRadius;
		
		private ImageView lockPersonalPositionButton;
		
		private ImageView displayPoiListButton;
		
		private ImageView displaySettingsButton;
		
		private MapView mapView;
		
		/// <summary>
		/// Created during OnCreate by initializeMap; OnResume and OnPause dereference it, so it
		/// must exist before the first resume.
		/// </summary>
		public PersonaLocationOverlay personalLocationOverlay;	
		
		public MapActivity () {
			
		}
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			this.SetContentView (Resource.Layout.Map);			
			// Must be set before the radius read below and before initializeMap reads the
			// satellite setting.
			prefs = this.GetSharedPreferences("sharedPrefs", Android.Content.FileCreationMode.Append);

			searchRadius = prefs.GetInt("searchRadius", 25);
			Log.Info(TAG, "SearchRadius On Create:" + searchRadius);
			
			initializeHeaderButtons();			
			initializeViewElements();
			initializeMap();
			
			// Registered last, after the map and overlay exist; the callback only logs the key, so
			// changed values take effect through the rereads in OnResume.
			prefs.RegisterOnSharedPreferenceChangeListener(this);
		}
		
		protected override void OnStart()
		{
			base.OnStart();
			searchRadius = prefs.GetInt("searchRadius", 25);			
			Log.Info(TAG, "SearchRadius OnStart:" + searchRadius);
		}
		
		protected override void OnResume()
		{
			base.OnResume();
			// Paired with DisableMyLocation in OnPause, so location updates stop while another
			// screen is on top.
			personalLocationOverlay.EnableMyLocation();
			
			// these two are called when coming back from PoiListActivity
			// and in case the searchRadius or SatelliteMap had been updated in the SettingsActivity
			searchRadius = prefs.GetInt("searchRadius", 25);
			mapView.Satellite = prefs.GetBoolean("satelliteMap", false);
			// Before the first fix, the first-fix callback does this calculation itself, so it is
			// skipped here.
			if (locationDetermined == true) {				
				DocStopDataStorageHelper.Instance.calculatePois();
			}
		}
		
		protected override void OnPause()
		{
			base.OnPause();
			personalLocationOverlay.DisableMyLocation();
		
		}
				
		protected override Boolean IsRouteDisplayed
			{
				get { return false; }
			}
		
		private void initializeViewElements () {
			
			lockPersonalPositionButton = FindViewById<ImageView>(Resource.Id.lockPersonalPositionButton);
			lockPersonalPositionButton.Click += (object sender, EventArgs e) => { lockPersonalPosition(); };
			
			displayPoiListButton  = FindViewById<ImageView>(Resource.Id.displayPoiListButton);
			displayPoiListButton.Click += (object sender, EventArgs e) => { displayPoiList(); };
			
			displaySettingsButton  = FindViewById<ImageView>(Resource.Id.displaySettingsButton);
			displaySettingsButton.Click += (object sender, EventArgs e) => { displaySettings(); };
			
		}
		
		public void setPersonalLocationOverlay() {
			
			// Personal Locations Overlay			
			Drawable defaultMarker = Resources.GetDrawable(Resource.Drawable.marker_personal);
			this.personalLocationOverlay = new PersonaLocationOverlay(this, this.mapView, defaultMarker);
			this.mapView.Overlays.Add(this.personalLocationOverlay);							
						
			// Runs once, when the overlay first has a position. It centres the map there, sets
			// locationDetermined so that later resumes recalculate, and computes the POIs for the
			// first time.
			personalLocationOverlay.RunOnFirstFix (delegate {
				this.mapView.Controller.AnimateTo(personalLocationOverlay.MyLocation);
				this.locationDetermined = true;
				DocStopDataStorageHelper.Instance.calculatePois();
				
			});			
		}
		
	 	private void initializeMap () {			
			
			mapView = FindViewById<MapView> (Resource.Id.mapView);
			mapView.Clickable = true;
			mapView.Satellite = prefs.GetBoolean("satelliteMap", false);
			mapView.SetBuiltInZoomControls(true);
			// Zoom level 10 holds until the user changes it with the built-in controls.
			mapView.Controller.SetZoom(10);

			// required for the DataStorageHelper to add markers
			DocStopDataStorageHelper.Instance.setMapActivity(this);
			// filterType was parsed from the intent extra by initializeHeaderButtons, which runs
			// before this.
			DocStopDataStorageHelper.Instance.setFiltertype(filterType);
			DocStopDataStorageHelper.Instance.setMapView(this.mapView);
			// Drawables go in the order doctor, dentist, ophthalmologist, hospital; none is given
			// for rest areas.
			DocStopDataStorageHelper.Instance.setMapmarker(Resources.GetDrawable(Resource.Drawable.marker_doctor), 
				Resources.GetDrawable(Resource.Drawable.marker_dentist), 
				Resources.GetDrawable(Resource.Drawable.marker_ophthalmologist),
				Resources.GetDrawable(Resource.Drawable.marker_hospital));																
			
			setPersonalLocationOverlay();										
			
		}
		
		private void lockPersonalPosition () {
				
			// MyLocation is null until a fix arrives, so in that case the button only shows a
			// short toast.
			if (personalLocationOverlay.MyLocation != null) {		
				 mapView.Controller.AnimateTo(personalLocationOverlay.MyLocation);  
			 } 
			else {			
				Toast.MakeText(this, Resource.String.noGPSLocation, ToastLength.Short).Show();
			}			
		}
		
		private void displayPoiList () {
			Intent intent = new Intent(this, typeof(PoiListActivity));
			intent.PutExtra("MapFilterType", filterType.ToString());
			// Ids are flattened into numbered extras. With three POIs in range, the intent holds
			// NumberOfPois = 3 and then PoiId0, PoiId1 and PoiId2, in the order poiIdsInRange
			// enumerates them.
			intent.PutExtra("NumberOfPois", DocStopDataStorageHelper.Instance.poiIdsInRange.Count);
			int counter = 0;
			foreach (long id in DocStopDataStorageHelper.Instance.poiIdsInRange){
			  intent.PutExtra("PoiId"+counter, id);
			  counter++;
			}
			StartActivity(intent);
		}
		
		/// <summary>
		/// Public entry point for opening one POI's details; the filter type goes along so the
		/// details header can match the map.
		/// </summary>
		public void displayPoiDetails (long poiId) {
			Intent intent = new Intent(this, typeof(PoiDetailsActivity));
			Log.Info(TAG, "Poi-ID tabbed: "+poiId);							
			intent.PutExtra("MapFilterType", filterType.ToString());
			intent.PutExtra("PoiId", poiId);
			StartActivity(intent);
		}
		
		private void displaySettings () {
			StartActivity(typeof(SettingsActivity));
		}
		
		public void OnSharedPreferenceChanged (ISharedPreferences sharedPreferences, string key) 
		{
			Log.Info(TAG, "KEKYey changed : " + key);
		}
	}
}
