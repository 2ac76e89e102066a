/*
 * Lists the places in range, nearest first. A tapped entry opens PoiDetailsActivity with the
 * current filter type and the place's id. Sorting is done in place on the shared poisInRange list,
 * so other readers of that list see the new order as well.
 */
using System;

using Android.App;
using Android.Content;
using Android.GoogleMaps;
using Android.OS;
using Android.Util;
using Android.Widget;
using MonoDroid;
using MonoDroid.CustomList;

namespace de.jalrolor.android.docstop
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PoiListActivity: BaseActivity
    {
        private const string TAG = "MapActivity";
        private ListViewItemAdapter listAdapter;

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

			SetContentView (Resource.Layout.PoiList);
			listAdapter = new ListViewItemAdapter (this);
						
			//It has to be sorted by distance to the user
			DocStopDataStorageHelper.Instance.poisInRange.Sort(delegate(ListViewItem lvi1, ListViewItem lvi2) {
				// Ascending by distance, so the closest place comes first.
				return lvi1.distance.CompareTo(lvi2.distance);
			});

			ListView poiList = FindViewById<ListView> (Resource.Id.poiListView);
			poiList.Adapter = listAdapter;
			
			poiList.ItemClick += delegate(object sender, Android.Widget.AdapterView.ItemClickEventArgs args) {
				// The position is looked up through the adapter, which displays the list sorted
				// above.
				ListViewItem selectedPoi = listAdapter.GetItemAtPosition(args.Position);
				var intent = new Intent(this, typeof(PoiDetailsActivity));
				intent.PutExtra(DocStopConstants.EXTRA_MAP_FILTER_TYPE, filterType.ToString());
				// PoiDetailsActivity treats an id of 0 as missing and closes at once.
				intent.PutExtra(DocStopConstants.EXTRA_MAP_POI_ID, selectedPoi.poi.poiId);
				StartActivity(intent);
			};

			initializeHeaderButtons (null, true);
			
		}
    }

}
