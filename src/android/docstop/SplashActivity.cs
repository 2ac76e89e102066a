using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.GoogleMaps;
using Android.Locations;
using Android.Util;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Provider;
using Android.Telephony;
using System.IO;
using de.jalrolor.docstop.core;

namespace de.jalrolor.android.docstop
{
	/// <summary>
	/// Launcher activity that prepares the database once and hands over to the main menu; NoHistory
	/// keeps it off the back stack, so Back from the menu never returns here.
	/// </summary>
	[Activity (Label="DocStop", MainLauncher = true, Theme = "@style/splashTheme", NoHistory = true, ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class SplashActivity : Activity
	{
		const string TAG = "SplashActivity";

	    public SplashActivity ()
		{
		}
				
		protected override void OnCreate (Bundle bundle)
		{						
			base.OnCreate (bundle);
						
			// the database is copied from the assets if not already existing.
			string databaseFilePath = SQLiteConnectionFactory.DatabaseFilePath;
			// The bundled asset is copied only when no file exists yet, so an existing database
			// file is never overwritten.
			if (!File.Exists(databaseFilePath)) 
			{
				// The copy goes to a temporary file that takes the database's name only when
				// complete, so a failed copy leaves no truncated database and is tried again; the
				// streams are closed even when it fails.
				string copyFilePath = databaseFilePath + ".copy";
				using Stream input = Assets.Open("DocStop-20120924-093448.db");
				using Stream output = new FileStream(copyFilePath, FileMode.Create);
				byte[] buffer = new byte[1024];	
				int read;
				// Copies in 1024-byte chunks until Read returns 0; only the bytes actually read
				// are written, so a short final chunk adds no padding.
				while ((read = input.Read(buffer, 0, buffer.Length)) > 0) 
				{
					output.Write(buffer, 0, read);
				}
				
				output.Flush();
				output.Close();						
				input.Close();						
				File.Move(copyFilePath, databaseFilePath);
			}
						
			// Runs after the copy so the storage helper always finds the database file in place.
			DocStopDataStorageHelper.Instance.initialize();		
						
			StartActivity(typeof(MainMenuActivity));
		}
	}
			
}
