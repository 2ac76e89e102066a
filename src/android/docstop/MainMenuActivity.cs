/*
 * Shows the start menu and sends each button to another screen. Five buttons open MapActivity, and
 * each passes its MapFilterType as a string extra. The settings button opens SettingsActivity, and
 * the emergency button hands off to EmergencyCallUtil. OnCreate also asks each of the ten data
 * services to create its table, so the schema is requested before any map or list screen is
 * opened.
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
using Java.Util;
using de.jalrolor.docstop.core;

namespace de.jalrolor.android.docstop
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class MainMenuActivity : Activity
	{	
		private ISharedPreferences prefs;
		
		private LinearLayout mapButton;
		private LinearLayout emergencyCallButton;
		private LinearLayout doctorButton;
		private LinearLayout dentistButton;
		private LinearLayout ophthalmologistButton;
		private LinearLayout hospitalButton;
		private LinearLayout settingsButton;
		
		public MainMenuActivity ()
		{
		}
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.MainMenu);
			
			// Uses the same "sharedPrefs" name as the other screens, so the emergency call sees
			// the values saved in settings.
			prefs = GetSharedPreferences("sharedPrefs", FileCreationMode.Append);
			
			// register click listeners for the buttons
			mapButton = FindViewById<LinearLayout>(Resource.Id.toMapButton);			
			// None makes the map header fall back to the generic map label and icon.
			mapButton.Click += (object sender, EventArgs e) => { toMapPage(MapFilterType.None); };
			
			emergencyCallButton = FindViewById<LinearLayout>(Resource.Id.toEmergencyCallButton);
			emergencyCallButton.Click += (object sender, EventArgs e) => { initiateEmergencyCall();};
			
			doctorButton = FindViewById<LinearLayout>(Resource.Id.toDoctorButton);
			doctorButton.Click += (object sender, EventArgs e) => { toMapPage (MapFilterType.Doctor);};
			
			dentistButton = FindViewById<LinearLayout>(Resource.Id.toDentistButton);
			dentistButton.Click += (object sender, EventArgs e) => { toMapPage(MapFilterType.Dentist); };
			
			ophthalmologistButton = FindViewById<LinearLayout>(Resource.Id.toOphthalmologistButton);
			ophthalmologistButton.Click += (object sender, EventArgs e) => { toMapPage(MapFilterType.Ophthalmologist); };
			
			hospitalButton  = FindViewById<LinearLayout>(Resource.Id.toHospitalButton);
			hospitalButton.Click += (object sender, EventArgs e) => { toMapPage(MapFilterType.Hospital); };
			
			settingsButton = FindViewById<LinearLayout>(Resource.Id.toSettingsButton);
			settingsButton.Click += (object sender, EventArgs e) => { toSettingsPage();};
			
			initializeDatabase();
		}
				
		/// <summary>
		/// Runs on every OnCreate of this screen, so after the first launch these createTable calls
		/// meet tables that already exist.
		/// </summary>
		private void initializeDatabase () {
		  AddressDataService.Instance.createTable();
		  ContactDataService.Instance.createTable();
		  GeoLocationDataService.Instance.createTable();
		  PhoneDataService.Instance.createTable();
		  PoiDataService.Instance.createTable();	
		  PoiAssociationDataService.Instance.createTable();		  
		  PoiTypeDataService.Instance.createTable();		  
		  PoiServiceDataService.Instance.createTable();		  
		  PoiAttributeDefinitionDataService.Instance.createTable();		  
		  PoiAttributeDataService.Instance.createTable();		  
		}
		
		private void toMapPage (MapFilterType filterType) {			
			Intent intent = new Intent(this, typeof(MapActivity));
			// The enum travels as its name, for example "Dentist". Screens built on BaseActivity
			// turn it back into the enum with a case-insensitive Enum.Parse.
			intent.PutExtra("MapFilterType", filterType.ToString());
			this.StartActivity(intent);	
		}		
		
		private void initiateEmergencyCall () {			
			EmergencyCallUtil.initiateEmergencyCall(prefs, this);   			
		}
		
		private void toSettingsPage () {
			// Started with no MapFilterType extra; SettingsActivity supplies its own header text
			// instead.
			StartActivity(typeof(SettingsActivity));
		}
	}
}
