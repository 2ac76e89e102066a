#pragma warning disable 1591

namespace de.jalrolor.android.docstop {
	
	
	public class Resource {
		
		public Resource() {
		}
		
		public class Attribute {
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f040002
			public const int black = 2130968578;
			
			// aapt resource value: 0x7f04000a
			public const int blue = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int blueLight = 2130968587;
			
			// aapt resource value: 0x7f04000e
			public const int buttonblue = 2130968590;
			
			// aapt resource value: 0x7f04000d
			public const int buttongrey = 2130968589;
			
			// aapt resource value: 0x7f04000f
			public const int buttononpress = 2130968591;
			
			// aapt resource value: 0x7f04000c
			public const int buttonred = 2130968588;
			
			// aapt resource value: 0x7f040005
			public const int darkdarkgrey = 2130968581;
			
			// aapt resource value: 0x7f040004
			public const int darkgrey = 2130968580;
			
			// aapt resource value: 0x7f040003
			public const int grey = 2130968579;
			
			// aapt resource value: 0x7f040008
			public const int grey_text = 2130968584;
			
			// aapt resource value: 0x7f040001
			public const int orange = 2130968577;
			
			// aapt resource value: 0x7f040009
			public const int red = 2130968585;
			
			// aapt resource value: 0x7f040006
			public const int select = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int transparent = 2130968583;
			
			// aapt resource value: 0x7f040000
			public const int white = 2130968576;
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f050007
			public const int buttonMarginSide = 2131034119;
			
			// aapt resource value: 0x7f050006
			public const int buttonMarginTop = 2131034118;
			
			// aapt resource value: 0x7f050004
			public const int buttonPadding = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int buttonPaddingBig = 2131034117;
			
			// aapt resource value: 0x7f050008
			public const int buttonTextSize = 2131034120;
			
			// aapt resource value: 0x7f05000a
			public const int buttonTextSizeBig = 2131034122;
			
			// aapt resource value: 0x7f050009
			public const int buttonTextSizeSmall = 2131034121;
			
			// aapt resource value: 0x7f05000b
			public const int buttonTitleTextSizeSmall = 2131034123;
			
			// aapt resource value: 0x7f050003
			public const int mainTopPadding = 2131034115;
			
			// aapt resource value: 0x7f050000
			public const int scrollViewPadding = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int scrollViewPaddingSmall = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int scrollViewSpacing = 2131034114;
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int background = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int button_blue_selector = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int button_grey_selector = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int button_list = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int button_position = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int button_red_selector = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int button_restarea = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int button_settings = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int Icon = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int icon_back = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int icon_delete = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int icon_dentist = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int icon_doctor = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int icon_emergency_call = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int icon_hospital = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int icon_map = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int icon_ophthalmologist = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int icon_profile = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int icon_search_add = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int icon_settings = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int logo = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int marker_dentist = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int marker_doctor = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int marker_hospital = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int marker_ophthalmologist = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int marker_personal = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int splash = 2130837530;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f080020
			public const int adressInput = 2131230752;
			
			// aapt resource value: 0x7f08001f
			public const int adressInputLabel = 2131230751;
			
			// aapt resource value: 0x7f080003
			public const int backButton = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int backButtonIcon = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int backButtonText = 2131230725;
			
			// aapt resource value: 0x7f080021
			public const int contactInputLabel = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int contactNameInput = 2131230754;
			
			// aapt resource value: 0x7f080000
			public const int deleteEmergencyContactButton = 2131230720;
			
			// aapt resource value: 0x7f08001a
			public const int displayPoiListButton = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int displaySettingsButton = 2131230747;
			
			// aapt resource value: 0x7f080006
			public const int emergencyCallButton = 2131230726;
			
			// aapt resource value: 0x7f080045
			public const int emergencyContactsInputLabel = 2131230789;
			
			// aapt resource value: 0x7f080047
			public const int emergencyContactsList = 2131230791;
			
			// aapt resource value: 0x7f080044
			public const int emergencyNumberInput = 2131230788;
			
			// aapt resource value: 0x7f080043
			public const int emergencyNumberInputLabel = 2131230787;
			
			// aapt resource value: 0x7f080026
			public const int faxInput = 2131230758;
			
			// aapt resource value: 0x7f080025
			public const int faxInputLabel = 2131230757;
			
			// aapt resource value: 0x7f080040
			public const int firstNameInput = 2131230784;
			
			// aapt resource value: 0x7f08003f
			public const int firstNameInputLabel = 2131230783;
			
			// aapt resource value: 0x7f080042
			public const int lastNameInput = 2131230786;
			
			// aapt resource value: 0x7f080041
			public const int lastNameInputLabel = 2131230785;
			
			// aapt resource value: 0x7f08003a
			public const int layoutTop = 2131230778;
			
			// aapt resource value: 0x7f080031
			public const int linearLayout1 = 2131230769;
			
			// aapt resource value: 0x7f08002c
			public const int linearLayout10 = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int linearLayout11 = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int linearLayout12 = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int linearLayout13 = 2131230767;
			
			// aapt resource value: 0x7f080029
			public const int linearLayout14 = 2131230761;
			
			// aapt resource value: 0x7f080032
			public const int linearLayout2 = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int linearLayout3 = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int linearLayout4 = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int linearLayout5 = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int linearLayout6 = 2131230774;
			
			// aapt resource value: 0x7f080030
			public const int linearLayout7 = 2131230768;
			
			// aapt resource value: 0x7f08002a
			public const int linearLayout8 = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int linearLayout9 = 2131230763;
			
			// aapt resource value: 0x7f080019
			public const int lockPersonalPositionButton = 2131230745;
			
			// aapt resource value: 0x7f080008
			public const int logo = 2131230728;
			
			// aapt resource value: 0x7f080007
			public const int mainMenuScrollView = 2131230727;
			
			// aapt resource value: 0x7f080017
			public const int mapLayout = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int mapView = 2131230744;
			
			// aapt resource value: 0x7f08004c
			public const int miscellaniousInputLabel = 2131230796;
			
			// aapt resource value: 0x7f080001
			public const int nameText = 2131230721;
			
			// aapt resource value: 0x7f080046
			public const int noEmergencyContactsLabel = 2131230790;
			
			// aapt resource value: 0x7f080028
			public const int openTimeInput = 2131230760;
			
			// aapt resource value: 0x7f080027
			public const int openTimeInputLabel = 2131230759;
			
			// aapt resource value: 0x7f08001c
			public const int poiDetailsLayout = 2131230748;
			
			// aapt resource value: 0x7f080037
			public const int poiListLayout = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int poiListView = 2131230776;
			
			// aapt resource value: 0x7f08004e
			public const int satelliteMapToggle = 2131230798;
			
			// aapt resource value: 0x7f08004d
			public const int satelliteMapToggleLabel = 2131230797;
			
			// aapt resource value: 0x7f080048
			public const int searchAddEmergencyContactButton = 2131230792;
			
			// aapt resource value: 0x7f08004a
			public const int searchRadiusSeekBar = 2131230794;
			
			// aapt resource value: 0x7f080049
			public const int searchRadiusSeekBarLabel = 2131230793;
			
			// aapt resource value: 0x7f08004b
			public const int searchRadiusSeekBarValue = 2131230795;
			
			// aapt resource value: 0x7f08003e
			public const int settingsLayout = 2131230782;
			
			// aapt resource value: 0x7f08001d
			public const int settingsScrollView = 2131230749;
			
			// aapt resource value: 0x7f080050
			public const int systemNotificationsToggle = 2131230800;
			
			// aapt resource value: 0x7f08004f
			public const int systemNotificationsToggleLabel = 2131230799;
			
			// aapt resource value: 0x7f080024
			public const int telInput = 2131230756;
			
			// aapt resource value: 0x7f080023
			public const int telInputLabel = 2131230755;
			
			// aapt resource value: 0x7f080002
			public const int telephoneText = 2131230722;
			
			// aapt resource value: 0x7f08003c
			public const int textCategory = 2131230780;
			
			// aapt resource value: 0x7f08003b
			public const int textDistance = 2131230779;
			
			// aapt resource value: 0x7f08003d
			public const int textTitle = 2131230781;
			
			// aapt resource value: 0x7f08000f
			public const int toDentistButton = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int toDentistButtonText = 2131230736;
			
			// aapt resource value: 0x7f08000d
			public const int toDoctorButton = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int toDoctorButtonText = 2131230734;
			
			// aapt resource value: 0x7f08000b
			public const int toEmergencyCallButton = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int toEmergencyCallButtonText = 2131230732;
			
			// aapt resource value: 0x7f080013
			public const int toHospitalButton = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int toHospitalButtonText = 2131230740;
			
			// aapt resource value: 0x7f080009
			public const int toMapButton = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int toMapButtonText = 2131230730;
			
			// aapt resource value: 0x7f080011
			public const int toOphthalmologistButton = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int toOphthalmologistButtonText = 2131230738;
			
			// aapt resource value: 0x7f080015
			public const int toSettingsButton = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int toSettingsButtonText = 2131230742;
			
			// aapt resource value: 0x7f08001e
			public const int typeNameInput = 2131230750;
			
			// aapt resource value: 0x7f080039
			public const int widget28 = 2131230777;
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int EmergencyContact = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Header = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int MainMenu = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Map = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int PoiDetails = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int PoiList = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int PoiListItem = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Settings = 2130903047;
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f060016
			public const int adressName = 2131099670;
			
			// aapt resource value: 0x7f060000
			public const int app_name = 2131099648;
			
			// aapt resource value: 0x7f060015
			public const int contactName = 2131099669;
			
			// aapt resource value: 0x7f060004
			public const int dentistButton = 2131099652;
			
			// aapt resource value: 0x7f060003
			public const int doctorButton = 2131099651;
			
			// aapt resource value: 0x7f060002
			public const int emergencyCallButton = 2131099650;
			
			// aapt resource value: 0x7f06001e
			public const int emergencyCallFailed = 2131099678;
			
			// aapt resource value: 0x7f06000c
			public const int emergencyContacts = 2131099660;
			
			// aapt resource value: 0x7f06000b
			public const int emergencyNumber = 2131099659;
			
			// aapt resource value: 0x7f060012
			public const int faxName = 2131099666;
			
			// aapt resource value: 0x7f060009
			public const int firstName = 2131099657;
			
			// aapt resource value: 0x7f060006
			public const int hospitalButton = 2131099654;
			
			// aapt resource value: 0x7f06000a
			public const int lastName = 2131099658;
			
			// aapt resource value: 0x7f06001c
			public const int listHeaderLeft = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int listHeaderRight = 2131099677;
			
			// aapt resource value: 0x7f060001
			public const int mapButton = 2131099649;
			
			// aapt resource value: 0x7f06000e
			public const int miscellanious = 2131099662;
			
			// aapt resource value: 0x7f060018
			public const int noDentistsInRange = 2131099672;
			
			// aapt resource value: 0x7f060017
			public const int noDoctorsInRange = 2131099671;
			
			// aapt resource value: 0x7f060011
			public const int noEmergencyContacts = 2131099665;
			
			// aapt resource value: 0x7f06001b
			public const int noGPSLocation = 2131099675;
			
			// aapt resource value: 0x7f060019
			public const int noHospitalsInRange = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int noOrphalsInRange = 2131099674;
			
			// aapt resource value: 0x7f060014
			public const int openTime = 2131099668;
			
			// aapt resource value: 0x7f060005
			public const int ophthalmologistButton = 2131099653;
			
			// aapt resource value: 0x7f060008
			public const int restAreaButton = 2131099656;
			
			// aapt resource value: 0x7f06000f
			public const int satelliteMap = 2131099663;
			
			// aapt resource value: 0x7f06000d
			public const int searchRadius = 2131099661;
			
			// aapt resource value: 0x7f060007
			public const int settingsButton = 2131099655;
			
			// aapt resource value: 0x7f060010
			public const int systemNotifications = 2131099664;
			
			// aapt resource value: 0x7f060013
			public const int telName = 2131099667;
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f070002
			public const int button = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int buttonBackground = 2131165187;
			
			// aapt resource value: 0x7f070005
			public const int buttonBlueLeft = 2131165189;
			
			// aapt resource value: 0x7f070009
			public const int buttonBlueRight = 2131165193;
			
			// aapt resource value: 0x7f07000c
			public const int buttonGrey = 2131165196;
			
			// aapt resource value: 0x7f070007
			public const int buttonGreyLeft = 2131165191;
			
			// aapt resource value: 0x7f07000b
			public const int buttonGreyRight = 2131165195;
			
			// aapt resource value: 0x7f070004
			public const int buttonLeft = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int buttonRedLeft = 2131165190;
			
			// aapt resource value: 0x7f07000a
			public const int buttonRedRight = 2131165194;
			
			// aapt resource value: 0x7f070008
			public const int buttonRight = 2131165192;
			
			// aapt resource value: 0x7f07000d
			public const int buttonText = 2131165197;
			
			// aapt resource value: 0x7f070010
			public const int buttonTextSmall = 2131165200;
			
			// aapt resource value: 0x7f07000e
			public const int buttonTitle = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int buttonTitleBold = 2131165199;
			
			// aapt resource value: 0x7f070001
			public const int scrollView = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int splashTheme = 2131165184;
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
