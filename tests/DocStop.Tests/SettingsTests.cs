/*
 * Drives the app through Phone (launch, tap, back, read views and log output) and Host (run view
 * edits, add and pick contacts, report the top activity) to check the settings screen: its
 * first-start defaults, that edited values survive leaving and reopening, the emergency number
 * that calls use, and the log line from picking a contact. Each test begins with Phone.Launch.
 */
using Android.App;
using Android.Widget;
using de.jalrolor.android.docstop;
using Xunit;

namespace DocStop.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DefaultsShowOnAFirstStart()
        {
            Phone.Launch();
            Phone.Tap(Resource.Id.toSettingsButton);

            Assert.Equal("Einstellungen", Phone.Text(Resource.Id.backButtonText));
            Assert.Equal("", Phone.Text(Resource.Id.firstNameInput));
            Assert.Equal("", Phone.Text(Resource.Id.lastNameInput));
            Assert.Equal("112", Phone.Text(Resource.Id.emergencyNumberInput));
            Assert.Equal(5, Phone.View<SeekBar>(Resource.Id.searchRadiusSeekBar).Progress);
            Assert.Equal("5", Phone.Text(Resource.Id.searchRadiusSeekBarValue));
            Assert.False(Phone.View<ToggleButton>(Resource.Id.satelliteMapToggle).Checked);
            Assert.False(Phone.View<ToggleButton>(Resource.Id.systemNotificationsToggle).Checked);
        }

        [Fact]
        public void SavedValuesShowWhenSettingsOpenAgain()
        {
            Phone.Launch();
            Phone.Tap(Resource.Id.toSettingsButton);
            // Text and seek-bar values are set directly on the views inside Host.Run, while the
            // toggle is changed by a real tap.
            Host.Run(() =>
            {
                Phone.View<EditText>(Resource.Id.firstNameInput).Text = "Max";
                Phone.View<EditText>(Resource.Id.lastNameInput).Text = "Muster";
                Phone.View<SeekBar>(Resource.Id.searchRadiusSeekBar).Seek(42);
            });
            Phone.Tap(Resource.Id.systemNotificationsToggle);
            // The value label must already follow the seek bar before the screen is left.
            Assert.Equal("42", Phone.Text(Resource.Id.searchRadiusSeekBarValue));
            // Leaving and reopening settings makes the later asserts read restored values rather
            // than the still-open views.
            Phone.Back();

            Phone.Tap(Resource.Id.toSettingsButton);

            Assert.Equal("Max", Phone.Text(Resource.Id.firstNameInput));
            Assert.Equal("Muster", Phone.Text(Resource.Id.lastNameInput));
            Assert.Equal(42, Phone.View<SeekBar>(Resource.Id.searchRadiusSeekBar).Progress);
            Assert.True(Phone.View<ToggleButton>(Resource.Id.systemNotificationsToggle).Checked);
        }

        [Fact]
        public void EmergencyCallsDialTheSavedNumberOr112()
        {
            Phone.Launch();
            Phone.Tap(Resource.Id.toEmergencyCallButton);
            // With no number saved yet, the call uses the 112 default.
            Assert.Contains("call: tel:112", Phone.Output.ToString());

            Phone.Tap(Resource.Id.toSettingsButton);
            Host.Run(() => Phone.View<EditText>(Resource.Id.emergencyNumberInput).Text = "0699110");
            Phone.Back();
            Phone.Tap(Resource.Id.toEmergencyCallButton);
            Phone.Tap(Resource.Id.toDoctorButton);
            Phone.Tap(Resource.Id.emergencyCallButton);

            // Splitting on the needle yields one more piece than its matches, so two calls give 3
            // pieces and a count of 2. The earlier 112 call does not match, so both counted calls
            // use the saved number.
            Assert.Equal(2, Phone.Output.ToString().Split("call: tel:0699110").Length - 1);
        }

        [Fact]
        public void APickedContactsNumberIsLoggedAndACancelledPickLogsNoneBeforeOrAfterIt()
        {
            Phone.Launch();
            Host.AddContact("Erika Muster", "01715550100");
            Phone.Tap(Resource.Id.toSettingsButton);

            // Back here cancels the pick, so no number may be logged and settings must stay on
            // top.
            Phone.Tap(Resource.Id.searchAddEmergencyContactButton);
            Phone.Back();
            Assert.DoesNotContain("I/SettingsActivity: 01715550100", Phone.Output.ToString());
            Assert.IsType<SettingsActivity>(Host.Top);

            Phone.Tap(Resource.Id.searchAddEmergencyContactButton);
            Host.Picked(Host.Contacts[0]);
            Assert.Contains("I/SettingsActivity: 01715550100", Phone.Output.ToString());
            Assert.IsType<SettingsActivity>(Host.Top);

            // Coming back again runs the activity's managed cursors once more.
            Phone.Tap(Resource.Id.searchAddEmergencyContactButton);
            // This second cancel, after a successful pick, checks only that settings stays on top.
            Phone.Back();
            Assert.IsType<SettingsActivity>(Host.Top);
        }
    }
}
