/*
 * Edits the user's settings and writes each change straight into the "sharedPrefs" store, which
 * the map screen and the emergency call read back. OnCreate wires the views to one shared editor,
 * and OnStart fills them from the stored values each time the screen becomes visible. Text fields,
 * toggles and the radius seek bar commit on every change, so there is no separate save step.
 * Adding an emergency contact starts the system phone picker, and the chosen entry is read back in
 * OnActivityResult.
 */
using System;
using System.Text;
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
	public class SettingsActivity : BaseActivity, SeekBar.IOnSeekBarChangeListener
	{
		const string TAG = "SettingsActivity";
		
		/// <summary>
		/// Marks results that come from the contact picker; results with any other code go to the
		/// base implementation.
		/// </summary>
		const int PICK_EMERGENCY_CONTACT_REQUEST_CODE = 9999;
		
		/// <summary>
		/// Created once in OnCreate from the inherited prefs and shared by every listener, each of
		/// which commits right after its put.
		/// </summary>
		private ISharedPreferencesEditor prefsEditor;
		
		private EditText firstNameInput;
		
		private EditText lastNameInput;
		
		private EditText emergencyNumberInput;
		
		private TextView noEmergencyContactsLabel;
		
		private LinearLayout emergencyContactsList;
		
		private ImageView searchAddEmergencyContactButton;
		
		private SeekBar searchRadiusSeekBar;
		
		private TextView searchRadiusSeekBarValue;
		
		private ToggleButton satelliteMapToggleButton;
		
		private ToggleButton systemNotificationsToggleButton;

		
		public SettingsActivity () {}
		
		protected override void OnCreate (Bundle bundle) {
			
			base.OnCreate (bundle);
			
			SetContentView (Resource.Layout.Settings);
			
			// Needs prefs, so it must stay after base.OnCreate.
			prefsEditor = prefs.Edit();									
			
			// Passing label text skips the intent lookup in BaseActivity, which matters because
			// this screen is started without a MapFilterType extra; false hides the back icon.
			initializeHeaderButtons(GetString(Resource.String.settingsButton), false);
			initializeViewElements();
		}			
		
		protected override void OnStart() {								
			base.OnStart ();
			
			// Runs on every start, after the handlers from OnCreate are attached. Setting each
			// field's Text here fires its TextChanged handler, which writes the same value back to
			// preferences.
			populatePreferences();	
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
			if (requestCode == PICK_EMERGENCY_CONTACT_REQUEST_CODE) {
				if (resultCode == Result.Ok) { 
					
					// The query, since it only applies to a single contact, will return only one row. 
					// no need to filter or entitle a general query.
					String id = data.Data.LastPathSegment;					
					// Selects the Phone row whose _id is the last segment of the picked URI. A URI
					// ending in /42 gives the selection "_id = ?" with the argument "42".
					ICursor cursor = ManagedQuery(ContactsContract.CommonDataKinds.Phone.ContentUri,
                    	null, "_id = ?", new String[]{id}, null);
					// Each matching row's number is written to the log.
					while (cursor.MoveToNext()) {
						Log.Info(TAG, cursor.GetString(cursor.GetColumnIndexOrThrow(ContactsContract.CommonDataKinds.Phone.Number)));
					}
					// A managed cursor is queried again when the activity restarts, so it is let go
					// before it is closed.
					StopManagingCursor(cursor);
					cursor.Close();
					
				}
			}
			else {
				base.OnActivityResult(requestCode, resultCode, data);
			}
		}
		
		private void initializeViewElements () {
			
			firstNameInput = FindViewById<EditText>(Resource.Id.firstNameInput);
			// Fires on each keystroke, and e.Text holds the whole current text, so the stored
			// first name follows the field exactly.
			firstNameInput.TextChanged += delegate(object sender, Android.Text.TextChangedEventArgs e) {
				prefsEditor.PutString("firstName", e.Text.ToString());
				prefsEditor.Commit();
				Log.Info(TAG, "Preferences : FirstName changed to " + e.Text.ToString());
			};
			
			lastNameInput = FindViewById<EditText>(Resource.Id.lastNameInput);
			lastNameInput.TextChanged += delegate(object sender, Android.Text.TextChangedEventArgs e) {
				prefsEditor.PutString("lastName", e.Text.ToString());
				prefsEditor.Commit();
				Log.Info(TAG, "Preferences : LastName changed to " + e.Text.ToString());
			};
			
			emergencyNumberInput = FindViewById<EditText>(Resource.Id.emergencyNumberInput);
			emergencyNumberInput.TextChanged += delegate(object sender, Android.Text.TextChangedEventArgs e) {
				prefsEditor.PutString("emergencyNumber", e.Text.ToString());
				prefsEditor.Commit();
				Log.Info(TAG, "Preferences : EmergencyNumber changed to " + e.Text.ToString());
			};
			
			noEmergencyContactsLabel = FindViewById<TextView>(Resource.Id.noEmergencyContactsLabel);
			emergencyContactsList = FindViewById<LinearLayout>(Resource.Id.emergencyContactsList);
			// Decided once in OnCreate: an empty or unset string shows the placeholder label, and
			// anything else shows the list. Invisible keeps each view's space in the layout.
			String emergencyContactsString = prefs.GetString("emergencyContacts", String.Empty);
			if (emergencyContactsString.Equals(string.Empty)) {
				noEmergencyContactsLabel.Visibility = ViewStates.Visible;
				emergencyContactsList.Visibility = ViewStates.Invisible;
			}
			else {
				noEmergencyContactsLabel.Visibility = ViewStates.Invisible;
				emergencyContactsList.Visibility = ViewStates.Visible;			
			}
			
			searchAddEmergencyContactButton = FindViewById<ImageView>(Resource.Id.searchAddEmergencyContactButton);
			searchAddEmergencyContactButton.Click += (object sender, EventArgs e) => { searchAddEmergencyContact();};
			
			searchRadiusSeekBar = FindViewById<SeekBar>(Resource.Id.searchRadiusSeekBar);
			searchRadiusSeekBar.SetOnSeekBarChangeListener(this);
			
			searchRadiusSeekBarValue = FindViewById<TextView>(Resource.Id.searchRadiusSeekBarValue);
			
			satelliteMapToggleButton = FindViewById<ToggleButton>(Resource.Id.satelliteMapToggle);
			// Click is raised only by user taps, so setting Checked in populatePreferences stores
			// nothing.
			satelliteMapToggleButton.Click += delegate {
				prefsEditor.PutBoolean("satelliteMap", satelliteMapToggleButton.Checked);
				prefsEditor.Commit();
				Log.Info(TAG, "Preferences : SatelliteMap changed to " + satelliteMapToggleButton.Checked.ToString());
			};
			
			systemNotificationsToggleButton = FindViewById<ToggleButton>(Resource.Id.systemNotificationsToggle);
			systemNotificationsToggleButton.Click += delegate {
				prefsEditor.PutBoolean("systemNotifications", systemNotificationsToggleButton.Checked);
				prefsEditor.Commit();
				Log.Info(TAG, "Preferences : SystemNotifications changed to " + systemNotificationsToggleButton.Checked.ToString());
			};
		}
		
		private void populatePreferences() 
		{
			firstNameInput.Text = prefs.GetString("firstName", String.Empty);
			lastNameInput.Text = prefs.GetString("lastName", String.Empty);
			emergencyNumberInput.Text = prefs.GetString("emergencyNumber", "112");
			// With no stored radius, the bar and its label start at 5.
			searchRadiusSeekBar.Progress = prefs.GetInt("searchRadius", 5);
			searchRadiusSeekBarValue.Text = prefs.GetInt("searchRadius", 5).ToString();
			satelliteMapToggleButton.Checked = prefs.GetBoolean("satelliteMap", false);
			systemNotificationsToggleButton.Checked = prefs.GetBoolean("systemNotifications", false);			
		}
		
		/// <summary>
		/// Commits every value reported while dragging, not just the final one, because fromUser is
		/// not checked. A Progress change made in populatePreferences also arrives here and writes
		/// the value back.
		/// </summary>
		public void OnProgressChanged (SeekBar seekBar, int progress, bool fromUser)
		{	
			updateSearchRadiusSeekBarValue(progress);
			prefsEditor.PutInt("searchRadius", progress);
			prefsEditor.Commit();
			
			Log.Info(TAG, "Preferences : SearchRadius changed to " + progress.ToString());
		}
		
		/// <summary>
		/// Empty, because the listener interface requires it; the work happens in
		/// OnProgressChanged.
		/// </summary>
		public void OnStartTrackingTouch (SeekBar seekBar)
		{
		}

		public void OnStopTrackingTouch (SeekBar seekBar)
		{
		}
		
		public void updateSearchRadiusSeekBarValue (int value) {
			searchRadiusSeekBarValue.Text = value.ToString();			
		}	
		
		private void searchAddEmergencyContact ()
		{
			Log.Info(TAG, "Picking Emergency contact phone");
			// ActionPick on the Phone content URI lets the user choose one phone row; the result
			// comes back to OnActivityResult under PICK_EMERGENCY_CONTACT_REQUEST_CODE.
			Intent emergencyContactIntent = new Intent(Intent.ActionPick, ContactsContract.CommonDataKinds.Phone.ContentUri);
			StartActivityForResult(emergencyContactIntent, PICK_EMERGENCY_CONTACT_REQUEST_CODE);
		}
		
		
	}
}
