/*
 * Tests the list of places in range and the details screen it leads to. The list is reached from
 * the all-categories map after a fix, and its rows are read by building them through the adapter,
 * as the screen would. Further tests feed the shared poisInRange list directly, and open the
 * details screen with and without a place id, to check the placeholders and the early close.
 */
using System.Linq;
using Android.App;
using Android.Widget;
using de.jalrolor.android.docstop;
using de.jalrolor.docstop.core;
using MonoDroid.CustomList;
using Xunit;

namespace DocStop.Tests
{
    public class PoiListTests
    {
        /// <summary>
        /// Builds a fresh row with no view to reuse and reads its distance, category and title
        /// texts, in that order.
        /// </summary>
        static string[] Row(ListView list, int position)
        {
            var row = (LinearLayout)list.Adapter.GetView(position, null, list);
            return new[] { Resource.Id.textDistance, Resource.Id.textCategory, Resource.Id.textTitle }.Select(id => row.FindViewById<TextView>(id).Text).ToArray();
        }

        [Fact]
        public void ListShowsThePlacesInRangeNearestFirstAndARowOpensItsDetails()
        {
            Phone.Launch();
            Phone.OpenMap(Resource.Id.toMapButton);
            Phone.Tap(Resource.Id.displayPoiListButton);
            var list = Phone.View<ListView>(Resource.Id.poiListView);

            Assert.Equal("Karte", Phone.Text(Resource.Id.backButtonText));
            // The six places in range under the default radius are the same six that the map
            // marks.
            Assert.Equal(6, list.Adapter.Count);
            // Rows run nearest first: 1.2, 2, 4, then 8 km. Rows 2 and 5 are left unchecked.
            Assert.Equal(new[] { "1.2", "Arzt", "Praxis Dr. Anna Schmidt" }, Row(list, 0));
            Assert.Equal(new[] { "2", "Zahnarzt", "Zahnarztpraxis Müller" }, Row(list, 1));
            Assert.Equal(new[] { "4", "Krankenhaus", "Klinikum Mitte" }, Row(list, 3));
            Assert.Equal(new[] { "8", "Augenarzt", "Augenarztpraxis Klein" }, Row(list, 4));

            // A click on the first row opens the details of the nearest place, with the list's
            // Karte header carried over.
            Host.Run(() => list.PerformItemClick(0));

            Assert.IsType<PoiDetailsActivity>(Host.Top);
            Assert.Equal("Karte", Phone.Text(Resource.Id.backButtonText));
            Assert.Equal("Praxis Dr. Anna Schmidt", Phone.Text(Resource.Id.typeNameInput));
            // Several contacts, and the two lines of an address, are joined with newlines in a
            // single text field.
            Assert.Equal("Schmidt\nBecker", Phone.Text(Resource.Id.contactNameInput));
            Assert.Equal("Zeil 10\n60313 Frankfurt am Main", Phone.Text(Resource.Id.adressInput));
            Assert.Equal("069 1234560", Phone.Text(Resource.Id.telInput));
            Assert.Equal("069 1234561", Phone.Text(Resource.Id.faxInput));
            Assert.Equal("Mo-Fr 8-12 Uhr", Phone.Text(Resource.Id.openTimeInput));

            Phone.Back();
            // Back leads to the list again, not to the map or the menu.
            Assert.IsType<PoiListActivity>(Host.Top);
        }

        [Fact]
        public void AdapterLeavesTheKindEmptyForOtherPlaces()
        {
            Phone.Launch();
            // The adapter reads the shared poisInRange list, so a rest area added to it appears
            // without opening any screen.
            DocStopDataStorageHelper.Instance.poisInRange.Add(new ListViewItem(PoiDataService.Instance.getPoi(7)));
            var list = new ListView(Host.Top) { Adapter = new ListViewItemAdapter(Host.Top) };

            // No distance was computed for this item, so the row shows -1, and a rest area has no
            // category text.
            Assert.Equal(new[] { "-1", "", "Raststätte Taunusblick" }, Row(list, 0));
        }

        [Fact]
        public void DetailsShowAPlaceholderForWhatAPlaceLacksAndCloseWithoutAPlace()
        {
            Phone.Launch();
            // Without a PoiId, the details screen closes at once, leaving the main menu on top.
            Host.Run(() => Host.Top.StartActivity(new Android.Content.Intent(Host.Top, typeof(PoiDetailsActivity)).PutExtra("MapFilterType", "Doctor")));
            Assert.IsType<MainMenuActivity>(Host.Top);

            Host.Run(() => Host.Top.StartActivity(new Android.Content.Intent(Host.Top, typeof(PoiDetailsActivity)).PutExtra("MapFilterType", "Doctor").PutExtra("PoiId", 2L)));

            Assert.Equal("Praxis Dr. Peter Weber", Phone.Text(Resource.Id.typeNameInput));
            foreach (int id in new[] { Resource.Id.contactNameInput, Resource.Id.adressInput, Resource.Id.telInput, Resource.Id.faxInput, Resource.Id.openTimeInput })
            {
                // Weber lacks contacts, an address, phones and hours, so every one of these fields
                // shows the " - " placeholder, spaces included.
                Assert.Equal(" - ", Phone.Text(id));
            }
        }
    }
}
