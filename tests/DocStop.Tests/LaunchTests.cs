/*
 * Launches the app on a new data folder and checks that the database file exists, that the main
 * menu is on top with all seven of its buttons, and that pressing back from the menu closes the
 * app.
 */
using System.IO;
using Android.App;
using de.jalrolor.android.docstop;
using de.jalrolor.docstop.core;
using Xunit;

namespace DocStop.Tests
{
    public class LaunchTests
    {
        [Fact]
        public void SplashCopiesTheDatabaseOpensTheMenuAndLeavesTheStack()
        {
            Phone.Launch();

            Assert.True(File.Exists(SQLiteConnectionFactory.DatabaseFilePath));
            Assert.IsType<MainMenuActivity>(Host.Top);
            foreach (int button in new[] { Resource.Id.toMapButton, Resource.Id.toEmergencyCallButton, Resource.Id.toDoctorButton,
                Resource.Id.toDentistButton, Resource.Id.toOphthalmologistButton, Resource.Id.toHospitalButton, Resource.Id.toSettingsButton })
            {
                Assert.NotNull(Phone.View<Android.Views.View>(button));
            }

            // A single back press empties the stack, which shows the splash screen did not stay
            // under the menu.
            Phone.Back();
            Assert.Null(Host.Top);
            Assert.Contains("app closed", Phone.Output.ToString());
        }
    }
}
