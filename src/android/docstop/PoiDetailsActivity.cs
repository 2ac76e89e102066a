/*
 * Shows the details of one place, chosen by the id passed in the starting intent. It loads the
 * place through PoiDataService and wraps it in a ListViewItem. It then fills one text field each
 * for title, contact surnames, address, phone, fax and opening hours. A missing value is shown as
 * " - ". An id of 0 closes the screen at once.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.GoogleMaps;
using Android.OS;
using Android.Util;
using Android.Widget;
using de.jalrolor.docstop.core;

namespace de.jalrolor.android.docstop
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PoiDetailsActivity: BaseActivity
    {
        private const string TAG = "PoiDetailActivity";
        private long poiId;
        private ListViewItem poi;

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

			SetContentView (Resource.Layout.PoiDetails);
            
            // 0 is the default when the extra is absent, so 0 is treated as "no place given".
            poiId = Intent.GetLongExtra(DocStopConstants.EXTRA_MAP_POI_ID, 0);
	    
			if (poiId != 0) {
				poi = new ListViewItem(PoiDataService.Instance.getPoi(poiId));
			}
			else {
                Log.Info(TAG, "Poi-ID tabbed: " + poiId);
				// Without a place there is nothing to show, so the screen closes again.
				Finish();
				return;
			}
		
			TextView titleView = FindViewById<TextView> (Resource.Id.typeNameInput);
			titleView.Text = poi.poi.title;
			
			TextView contactsView = FindViewById<TextView> (Resource.Id.contactNameInput);
			// An empty contact list counts as missing, just like a null one.
			if (poi.Contacts != null && poi.Contacts.Count != 0 ) {
				string contactsList = string.Empty;
				foreach (Contact contact in poi.Contacts) {
					// Only surnames are listed, one per line.
					contactsList += contact.lastName + "\n";
				}
				//remove last "new line" string
				int index = contactsList.LastIndexOf("\n");
				// For contacts "A" and "B", the loop builds "A\nB\n", and this removes the final
				// newline to give "A\nB".
				contactsList = contactsList.Remove(index, 1);
				contactsView.Text = contactsList;
			}
			else {
				contactsView.Text = " - ";
			}
			
			TextView addressView = FindViewById<TextView> (Resource.Id.adressInput);
			if (poi.PoBoxAddress != null) {
				// Shown as the street on the first line, then zip and city on the second, such as
				// "Main St 1\n10115 Berlin".
				addressView.Text = poi.PoBoxAddress.street1 + "\n" + poi.PoBoxAddress.zip + " " + poi.PoBoxAddress.city;
			}
			else {
				addressView.Text = " - ";
			}
			
			TextView phoneView = FindViewById<TextView> (Resource.Id.telInput);
			if (poi.LocalPhone != null) {
				phoneView.Text = poi.LocalPhone.number;
			}
			else {
				phoneView.Text = " - ";
			}
			
			TextView faxView = FindViewById<TextView> (Resource.Id.faxInput);
			if (poi.Fax != null) {
				faxView.Text = poi.Fax.number;
			}
			else {
				faxView.Text = " - ";
			}
			
			TextView openingHoursView = FindViewById<TextView> (Resource.Id.openTimeInput);
			// Both null and empty opening hours show the " - " placeholder.
			if (poi.Oeffnungszeiten != null) {
				if (poi.Oeffnungszeiten != String.Empty) {
					openingHoursView.Text = poi.Oeffnungszeiten;
				}
				else {
					openingHoursView.Text = " - ";
				}
			}
			else {
				openingHoursView.Text = " - ";
			}

			initializeHeaderButtons (null, true);
        }

    }

}
