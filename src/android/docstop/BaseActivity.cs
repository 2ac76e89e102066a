/*
 * Gives derived screens a shared header: a back button that closes the current screen, and an
 * emergency call button. OnCreate opens the preferences store that the emergency call reads, so
 * subclasses must call base.OnCreate before they use prefs. They must also set a content view that
 * holds the header views before they call initializeHeaderButtons. The back button's label and
 * icon are either supplied by the caller or chosen from the map filter type in the launching
 * intent.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Util;
using Android.Views;
using de.jalrolor.docstop.core;

namespace de.jalrolor.android.docstop
{
	public abstract class BaseActivity : Activity
	{
				
		/// <summary>
		/// Opened in OnCreate; null until then, and handed to EmergencyCallUtil on each emergency
		/// call.
		/// </summary>
		protected ISharedPreferences prefs;
		
		protected LinearLayout backButton;
		
		protected ImageView backButtonIcon;
		
		protected TextView backButtonText;
		
		protected LinearLayout emergencyCallButton;
		
		/// <summary>
		/// Set only when the label is derived from the intent; it keeps the enum default when label
		/// text is passed in.
		/// </summary>
		protected MapFilterType filterType;

		
		protected BaseActivity () {}
		
		protected override void OnCreate(Bundle bundle) {
		
			base.OnCreate(bundle);
			prefs = this.GetSharedPreferences("sharedPrefs", Android.Content.FileCreationMode.Append);
		}
		
		/// <summary>
		/// Call it once per activity, because each call adds another Click handler to the same
		/// views. A layout without any of the header ids makes the following member access throw.
		/// </summary>
		protected void initializeHeaderButtons(string backButtonTextContent = null, bool displayBackButtonIcon = true) {
			backButton = FindViewById<LinearLayout>(Resource.Id.backButton);			
			backButton.Click += (object sender, EventArgs e) => { goBackToPreviousActivity(); };
			
			backButtonIcon = FindViewById<ImageView>(Resource.Id.backButtonIcon);
			if (displayBackButtonIcon) { backButtonIcon.Visibility = ViewStates.Visible; }
			else {backButtonIcon.Visibility = ViewStates.Gone; }
			
			backButtonText = FindViewById<TextView>(Resource.Id.backButtonText);

			// if the passed parameter is null, the text is determined from the filterType.
			// otherwise, for example when going back from the settings page, the text for the back button is provided.
			if (backButtonTextContent != null) {
				backButtonText.Text = backButtonTextContent;
			}
			else {
				string filterTypeString = this.Intent.GetStringExtra("MapFilterType");
				// Parsing ignores case, so "doctor" gives MapFilterType.Doctor. A missing extra or
				// a name that is not an enum member makes Enum.Parse throw, so screens that pass
				// no label text must be started with the "MapFilterType" extra.
				filterType = (MapFilterType) Enum.Parse(typeof(MapFilterType), filterTypeString, true);
				switch (filterType)
				{
					case MapFilterType.Doctor:
						backButtonText.Text = GetString(Resource.String.doctorButton);
						backButtonIcon.SetImageResource(Resource.Drawable.icon_doctor);
						break;
					case MapFilterType.Dentist:
						backButtonText.Text = GetString(Resource.String.dentistButton);
						backButtonIcon.SetImageResource(Resource.Drawable.icon_dentist);
						break;
					case MapFilterType.Ophthalmologist:
						backButtonText.Text = GetString(Resource.String.ophthalmologistButton);
						backButtonIcon.SetImageResource(Resource.Drawable.icon_ophthalmologist);
						break;
					case MapFilterType.Hospital:
						backButtonText.Text = GetString(Resource.String.hospitalButton);
						backButtonIcon.SetImageResource(Resource.Drawable.icon_hospital);
						break;
					case MapFilterType.RestArea:
						backButtonText.Text = GetString(Resource.String.restAreaButton);
						// Invisible rather than Gone keeps the icon's space, so the label does not
						// shift.
						backButtonIcon.Visibility = ViewStates.Invisible;
						break;
					case MapFilterType.None:
					default:
						backButtonText.Text = GetString(Resource.String.mapButton);
						backButtonIcon.SetImageResource(Resource.Drawable.icon_map);
						break;
				}
			}
			
			emergencyCallButton  = FindViewById<LinearLayout>(Resource.Id.emergencyCallButton);
			emergencyCallButton.Click += (object sender, EventArgs e) => { initiateEmergencyCall();};
		}
		
		protected void goBackToPreviousActivity() {		
			// we do not need a new instance of the previous activity, since it is stored on the stack.
			Finish();
		}
		
		/// <summary>
		/// Passes the preferences opened in OnCreate, and this activity as the context.
		/// </summary>
		protected void initiateEmergencyCall() {			
			EmergencyCallUtil.initiateEmergencyCall(prefs, this);		
		}
	}
}
