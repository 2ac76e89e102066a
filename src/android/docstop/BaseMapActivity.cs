/*
 * Base for the map screens: it loads the shared settings when the screen is created, then fills
 * the header from the map filter type sent in the starting intent. The header shows a back button
 * that closes the screen and an emergency-call button. The emergency button passes the loaded
 * settings to EmergencyCallUtil. Subclasses must call initializeHeaderButtons after their layout
 * is set, because it looks up views by id.
 */
using System;
using Android.Widget;
using Android.GoogleMaps;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Util;

namespace de.jalrolor.android.docstop {
	/**
 	 * This base class which is extended by several activities showing maps.
	 */
    public abstract class BaseMapActivity: Android.GoogleMaps.MapActivity {
		protected ISharedPreferences prefs;
		protected LinearLayout backButton;
		protected ImageView backButtonIcon;
		protected TextView backButtonText;
		protected LinearLayout emergencyCallButton;
		/// <summary>
		/// Set by initializeHeaderButtons from the intent extra. Before that call it holds the
		/// enum's default value.
		/// </summary>
		protected MapFilterType filterType;

		/// <summary>
		/// Reads the "sharedPrefs" file that BaseActivity and SettingsActivity use, so the values
		/// saved in the settings are seen here.
		/// </summary>
		protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

			prefs = GetSharedPreferences ("sharedPrefs", FileCreationMode.Append);
        }

		#region InitHeader
		/// <summary>
		/// Needs a content view that holds backButton, backButtonIcon, backButtonText and
		/// emergencyCallButton. Without them, FindViewById returns null and the first member access
		/// fails.
		/// </summary>
		protected void initializeHeaderButtons() {
			backButton = FindViewById<LinearLayout> (Resource.Id.backButton);
			backButton.Click += (sender, e) => {
				goBackToPreviousActivity();
			};
			
			backButtonIcon = FindViewById<ImageView> (Resource.Id.backButtonIcon);
			backButtonIcon.Visibility = ViewStates.Visible;
			backButtonText = FindViewById<TextView> (Resource.Id.backButtonText);

			// The extra must hold a MapFilterType name. If the extra is missing, Enum.Parse throws
			// on the null string; if the name is unknown, it throws as well. The match ignores
			// case, so "dentist" parses as Dentist.
			var filter = Intent.GetStringExtra(DocStopConstants.EXTRA_MAP_FILTER_TYPE);
			filterType = (MapFilterType) Enum.Parse(typeof(MapFilterType), filter, true);
			
			switch (filterType) {
			case MapFilterType.Doctor:
				backButtonText.Text = GetString (Resource.String.doctorButton);
				backButtonIcon.SetImageResource(Resource.Drawable.icon_doctor);
				break;
			case MapFilterType.Dentist:
				backButtonText.Text = GetString (Resource.String.dentistButton);
				backButtonIcon.SetImageResource(Resource.Drawable.icon_dentist);
				break;
			case MapFilterType.Ophthalmologist:
				backButtonText.Text = GetString (Resource.String.ophthalmologistButton);
				backButtonIcon.SetImageResource(Resource.Drawable.icon_ophthalmologist);
				break;
			case MapFilterType.Hospital:
				backButtonText.Text = GetString (Resource.String.hospitalButton);
				backButtonIcon.SetImageResource(Resource.Drawable.icon_hospital);
				break;
			case MapFilterType.None:
				backButtonText.Text = GetString (Resource.String.mapButton);
				backButtonIcon.SetImageResource(Resource.Drawable.icon_map);
				break;
			// Values outside the listed members get the same plain map label and icon as None.
			default:
				backButtonText.Text = GetString (Resource.String.mapButton);
				backButtonIcon.SetImageResource(Resource.Drawable.icon_map);
				break;
			}

			emergencyCallButton = FindViewById<LinearLayout> (Resource.Id.emergencyCallButton);
			emergencyCallButton.Click += (sender, e) => {
				initiateEmergencyCall();
			};
		}

		#endregion

		#region Buttons
		/// <summary>
		/// Finishing returns to whichever activity started this one. No result is set.
		/// </summary>
		protected void goBackToPreviousActivity() {
			Finish ();
		}

		/// <summary>
		/// Reads the number saved in the settings, or falls back to the default number.
		/// </summary>
		protected void initiateEmergencyCall() {
			// prefs is filled in OnCreate, so this only works after OnCreate has run.
			EmergencyCallUtil.initiateEmergencyCall(prefs, this);
		}
		#endregion
	}

}
