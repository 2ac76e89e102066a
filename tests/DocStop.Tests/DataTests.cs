/*
 * Checks the data layer against the sample database that each launch sets up in a new data folder.
 * It covers how the storage helper sorts places into kinds, how a ListViewItem derives its kind,
 * address, phones, hours and contacts from the place's records, how distance is computed, and that
 * relaunching on an existing folder keeps edited data. Every test calls Phone.Launch first,
 * because the database and the helper singletons only exist after a launch.
 */
using System.IO;
using System.Linq;
using de.jalrolor.android.docstop;
using de.jalrolor.docstop.core;
using Xunit;

namespace DocStop.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Wraps the place with that id, read through PoiDataService, in the same item type that
        /// the lists and the map use.
        /// </summary>
        static ListViewItem Place(long poiId) => new ListViewItem(PoiDataService.Instance.getPoi(poiId));

        static string[] Titles(System.Collections.Generic.List<ListViewItem> items) => items.Select(i => i.poi.title).ToArray();

        [Fact]
        public void StorageHelperSortsTheSamplePlacesByKind()
        {
            Phone.Launch();
            var helper = DocStopDataStorageHelper.Instance;

            // The assertions compare whole arrays, so they check both which places land in each
            // list and the order the helper keeps them in.
            Assert.Equal(new[] { "Praxis Dr. Anna Schmidt", "Praxis Dr. Peter Weber", "Praxis Dr. Jonas Fischer", "Praxis Dr. Lea Braun" }, Titles(helper.listOfDoctors));
            Assert.Equal(new[] { "Zahnarztpraxis Müller" }, Titles(helper.listOfDentists));
            Assert.Equal(new[] { "Augenarztpraxis Klein" }, Titles(helper.listOfOphals));
            Assert.Equal(new[] { "Klinikum Mitte", "Kreiskrankenhaus Süd" }, Titles(helper.listOfHospitals));
        }

        [Fact]
        public void KindComesFromTheTypeAndTheFirstSpecialty()
        {
            Phone.Launch();
            // Both new places share one type, so only the PoiAttribute rows added next tell them
            // apart; the titles play no part in the kind.
            Phone.Execute("INSERT INTO Poi VALUES (20, 1, 'Praxis ohne Fachgebiet'), (21, 1, 'Zahn- und Hausarztpraxis')");
            Phone.Execute("INSERT INTO PoiAttribute VALUES (20, 21, 2, 'true'), (21, 21, 1, 'true')");

            // Places 5 and 7 are of other types and give Hospital and RestArea; place 20's
            // attribute yields no kind, which comes out as an empty string, not null.
            Assert.Equal("Doctor", Place(9).TypeName);
            Assert.Equal("Dentist", Place(21).TypeName);
            Assert.Equal("", Place(20).TypeName);
            Assert.Equal("Hospital", Place(5).TypeName);
            Assert.Equal("RestArea", Place(7).TypeName);
        }

        [Fact]
        public void AddressesPhonesHoursAndContactsArePickedByTheirTypes()
        {
            Phone.Launch();

            Assert.Equal("Schillerstraße 5", Place(3).PoBoxAddress.street1);
            var schmidt = Place(1);
            Assert.Equal("069 1234560", schmidt.LocalPhone.number);
            Assert.Equal("069 1234561", schmidt.Fax.number);
            Assert.Equal("Mo-Fr 8-12 Uhr", schmidt.Oeffnungszeiten);
            Assert.Equal(new[] { "Schmidt", "Becker" }, schmidt.Contacts.Select(c => c.lastName));
            var klinikum = Place(5);
            Assert.Equal("069 9990112", klinikum.EmergencyPhone.number);
            Assert.Empty(klinikum.Contacts);
            // A missing address is null, while missing opening hours come back as an empty string,
            // and a place without contacts gives an empty list, not null.
            Assert.Null(Place(2).PoBoxAddress);
            Assert.Equal("", Place(2).Oeffnungszeiten);
        }

        [Fact]
        public void DistanceIsInKilometresAndStaysUnknownWithoutALocation()
        {
            Phone.Launch();
            var schmidt = Place(1);
            var fischer = Place(8);

            // The longitude comes before the latitude, and both are scaled by 1E6 into the
            // microdegree units that GeoPoint uses.
            schmidt.UpdateDistance(Phone.Longitude * 1E6, Phone.Latitude * 1E6);
            fischer.UpdateDistance(Phone.Longitude * 1E6, Phone.Latitude * 1E6);

            Assert.Equal(1.2, schmidt.Distance);
            // Place 8 has no location, so its distance stays at -1 instead of being computed.
            Assert.Equal(-1, fischer.Distance);
        }

        [Fact]
        public void AnExistingDatabaseIsKeptAndUsed()
        {
            Phone.Launch();
            Phone.Execute("UPDATE Poi SET title = ? WHERE poiId = 1", "Eigene Praxis");
            // The folder that holds the database file is the data folder of the first launch, so
            // the second launch reuses it.
            string dataDir = Path.GetDirectoryName(SQLiteConnectionFactory.DatabaseFilePath);

            // If the relaunch copied the sample database again, the title would revert and the
            // assertion below would fail.
            Phone.Launch(dataDir);

            Assert.Equal("Eigene Praxis", DocStopDataStorageHelper.Instance.listOfDoctors[0].poi.title);
        }
    }
}
