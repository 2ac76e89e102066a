/*
 * Key names for intent extras and shared-preference entries, shared by the activities. The side
 * that writes a value and the side that reads it must use the same constant.
 */
namespace de.jalrolor.android.docstop
{
    public class DocStopConstants
    {
        /// <summary>
        /// Holds a MapFilterType name as a string, which BaseMapActivity parses ignoring case.
        /// </summary>
        public const string EXTRA_MAP_FILTER_TYPE = "MapFilterType";
        public const string EXTRA_MAP_POI_ID = "PoiId";
        public const string EXTRA_MAP_NUMBER_OF_POIS_IN_RANGE = "NumberOfPois";

        public const string PREF_NAME_FIRST_NAME = "firstName";
        public const string PREF_NAME_LAST_NAME = "lastName";
        /// <summary>
        /// EmergencyCallUtil reads this key and uses "112" when it is unset.
        /// </summary>
        public const string PREF_NAME_EMERGENCY_NUMBER = "emergencyNumber";
        public const string PREF_NAME_EMERGENCY_CONTACTS = "emergencyContacts";
        public const string PREF_NAME_SEARCH_RADIUS = "searchRadius";
        public const string PREF_NAME_SATELLITE_MAP = "satelliteMap";
        public const string PREF_NAME_SYSTEM_NOTIFICATIONS = "systemNotifications";
    }
}
