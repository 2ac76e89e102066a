// Stand-in of Android (not the app): activities and the application context. The phone's side
// of each call is in Host.cs.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        internal View Content;

        /// <summary>Cursors from ManagedQuery, run again each time the activity comes back.</summary>
        internal readonly System.Collections.Generic.List<Cursor> ManagedCursors = new System.Collections.Generic.List<Cursor>();

        public Intent Intent { get; set; }

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnStart() { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnPause() { }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null, false);

        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public void StartActivity(Intent intent) => Host.Start(this, intent, -1);

        public void StartActivityForResult(Intent intent, int requestCode) => Host.Start(this, intent, requestCode);

        public void Finish() => Host.Finish(this);

        public void RunOnUiThread(Action action) => action();

        /// <summary>
        /// The projection and sortOrder are ignored in this stub, so every contact column comes
        /// back in insertion order; Android returns only the projected columns, sorted as asked.
        /// </summary>
        public ICursor ManagedQuery(Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var cursor = Host.Query(uri, selection, selectionArgs);
            ManagedCursors.Add(cursor);
            return cursor;
        }

        public void StopManagingCursor(ICursor c) => ManagedCursors.Remove((Cursor)c);
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}
