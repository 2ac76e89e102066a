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
    public abstract class BaseMapActivity: MapActivity {
		protected ISharedPreferences prefs;
		protected LinearLayout backButton;
		protected ImageView backButtonIcon;
		protected TextView backButtonText;
		protected LinearLayout emergencyCallButton;
		protected MapFilterType filterType;

		/// <summary>
		/// Each activity reads its own preferences file, because GetPreferences is keyed by the
		/// activity class; values saved by one map activity are not seen by another.
		/// </summary>
		protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

			prefs = GetPreferences (FileCreationMode.Append);
        }

		#region InitHeader
		/// <summary>
		/// Must run after the content view is set, since it looks up header views by id, and before
		/// filterType is read elsewhere, since it fills that field.
		/// </summary>
		protected void initializeHeaderButtons() {
			backButton = FindViewById<LinearLayout> (Resource.Id.backButtonLayout);
			backButton.Click += (e, i) => {
				goBackToPreviousActivity();
			};
			
			backButtonIcon = FindViewById<ImageView> (Resource.Id.backButtonIcon);
			backButtonIcon.Visibility = ViewStates.Visible;
			backButtonText = FindViewById<TextView> (Resource.Id.backButtonText);

			var filter = Intent.GetStringExtra(DocStopConstants.EXTRA_MAP_FILTER_TYPE);
			// The filter extra must be present and name a MapFilterType member (case is ignored);
			// a missing or unknown value makes Enum.Parse throw, so this activity cannot start
			// without it.
			filterType = (MapFilterType) Enum.Parse(typeof(MapFilterType), filter, true);
			
			// None and any unlisted value both fall back to the default map label and icon.
			switch (filterType) {
			case MapFilterType.Doctor:
				backButtonText.Text = GetString (Resource.String.backbutton_doctors);
				backButtonIcon.SetImageResource(Resource.Drawable.btn_doctors_icon);
				break;
			case MapFilterType.Dentist:
				backButtonText.Text = GetString (Resource.String.backbutton_dentists);
				backButtonIcon.SetImageResource(Resource.Drawable.btn_dentists_icon);
				break;
			case MapFilterType.Ophthalmologist:
				backButtonText.Text = GetString (Resource.String.backbutton_ophtalmologists);
				backButtonIcon.SetImageResource(Resource.Drawable.btn_ophthalmologists_icon);
				break;
			case MapFilterType.Hospital:
				backButtonText.Text = GetString (Resource.String.backbutton_hospitals);
				backButtonIcon.SetImageResource(Resource.Drawable.btn_hospitals_icon);
				break;
			case MapFilterType.None:
				backButtonText.Text = GetString (Resource.String.backbutton_defaultmap);
				backButtonIcon.SetImageResource(Resource.Drawable.btn_defaultmap_icon);
				break;
			default:
				backButtonText.Text = GetString (Resource.String.backbutton_defaultmap);
				backButtonIcon.SetImageResource(Resource.Drawable.btn_defaultmap_icon);
				break;
			}

			emergencyCallButton = FindViewById<LinearLayout> (Resource.Id.emergencyCallLayout);
			emergencyCallButton.Click += (e, i) => {
				initiateEmergencyCall();
			};
		}

		#endregion

		#region Buttons
		protected void goBackToPreviousActivity() {
			Finish ();
		}

		/// <summary>
		/// Reads the number from this activity's own preferences, so it falls back to the default
		/// number unless this activity stored one.
		/// </summary>
		protected void initiateEmergencyCall() {
			EmergencyCallUtil.initiateEmergencyCall(prefs, this);
		}
		#endregion
	}

}
