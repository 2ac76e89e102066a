/*
 * Reads the emergency number from the settings, with "112" as the default. It then starts a phone
 * call to that number from the given activity. If the call cannot be started, the error is logged
 * and the user sees a short message.
 */
using System;
using Android.Util;
using Android.Net;
using Android.Content;
using Android.App;
using Android.Telephony;
using Android.OS;
using Android.Widget;

namespace de.jalrolor.android.docstop {
	public class EmergencyCallUtil {
		private const string TAG = "EmergencyCallUtil";

		public static void initiateEmergencyCall(ISharedPreferences prefs, Activity activity) {
			var emergencyNumber = prefs.GetString(DocStopConstants.PREF_NAME_EMERGENCY_NUMBER, "112");
			Log.Info(TAG, "Initiating Emergency Call to " + emergencyNumber);

			try {
				// ActionCall places the call directly, without first showing the dialer.
				Intent intent = new Intent(Android.Content.Intent.ActionCall);
				intent.SetData(Android.Net.Uri.Parse("tel:" + emergencyNumber));
				
				// Request code 0. Nothing here handles the result.
				activity.StartActivityForResult(intent, 0);
			} catch (Exception e) {
				// The user is told, since a call that silently never starts looks like one in progress.
				Log.Error(TAG, "Could not initiate Emergency Call to " + emergencyNumber + ": " + e.Message);
				Toast.MakeText(activity, Resource.String.emergencyCallFailed, ToastLength.Short).Show();
			}
		}
	}
}
