// Stand-in of Android (not the app): contexts, intents, shared preferences, resources, assets,
// URIs and the contacts provider.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.Res;
using Android.Database;

namespace Android.Content
{
    public class Context
    {
        public Resources Resources => new Resources();

        public AssetManager Assets => new AssetManager();

        public Java.IO.File FilesDir => new Java.IO.File(Host.DataDir);

        public string GetString(int resId) => Host.GetString(resId);

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Host.Preferences(name);
    }

    public enum FileCreationMode
    {
        Append = 32768
    }

    public class Intent
    {
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionPick = "android.intent.action.PICK";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        internal Type Component;

        public Intent() { }

        public Intent(string action, Net.Uri uri = null)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; }

        public Net.Uri Data { get; private set; }

        public Intent SetData(Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, int value) => Put(name, value);

        public Intent PutExtra(string name, long value) => Put(name, value);

        Intent Put(string name, object value)
        {
            extras[name] = value;
            return this;
        }

        /// <summary>Null when the extra is missing or holds another type.</summary>
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;

        public long GetLongExtra(string name, long defaultValue) => extras.TryGetValue(name, out var value) && value is long number ? number : defaultValue;
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
        void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
    }

    public interface ISharedPreferencesOnSharedPreferenceChangeListener
    {
        void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key);
    }

    /// <summary>A preferences file, kept as Android keeps it: shared_prefs/NAME.xml in the data folder.</summary>
    class SharedPreferences : ISharedPreferences
    {
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        /// <summary>
        /// Listeners are held by strong references in this stub. Android keeps them only weakly, so
        /// a listener with no other reference can stop being called there.
        /// </summary>
        readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();

        internal SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (var entry in XElement.Load(file).Elements())
            {
                var value = entry.Attribute("value");
                values[(string)entry.Attribute("name")] = entry.Name == "int" ? (int)value : entry.Name == "boolean" ? (bool)value : (object)entry.Value;
            }
        }

        public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) ? (string)value : defValue;

        public int GetInt(string key, int defValue) => values.TryGetValue(key, out var value) ? (int)value : defValue;

        public bool GetBoolean(string key, bool defValue) => values.TryGetValue(key, out var value) ? (bool)value : defValue;

        public ISharedPreferencesEditor Edit() => new Editor(this);

        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener) => listeners.Add(listener);

        /// <summary>Writes the changes to the file, then tells the listeners of each key whose value changed.</summary>
        void Commit(Dictionary<string, object> changes)
        {
            var changed = changes.Where(c => !values.TryGetValue(c.Key, out var old) || !old.Equals(c.Value)).Select(c => c.Key).ToList();
            foreach (var change in changes) values[change.Key] = change.Value;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            new XElement("map", values.Select(v => v.Value is string text
                ? new XElement("string", new XAttribute("name", v.Key), text)
                : new XElement(v.Value is int ? "int" : "boolean", new XAttribute("name", v.Key), new XAttribute("value", v.Value)))).Save(file);
            foreach (var key in changed)
            {
                foreach (var listener in listeners) listener.OnSharedPreferenceChanged(this, key);
            }
        }

        class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences preferences;
            Dictionary<string, object> changes = new Dictionary<string, object>();

            internal Editor(SharedPreferences preferences) { this.preferences = preferences; }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public bool Commit()
            {
                preferences.Commit(changes);
                changes = new Dictionary<string, object>();
                // Always true here, and a failed write throws instead. Android's commit returns
                // false when the write to storage fails.
                return true;
            }
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Graphics.Drawables.Drawable GetDrawable(int id) => Graphics.Drawables.Drawable.Load(id);

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>The app's Assets folder, as packed into the APK.</summary>
    public class AssetManager
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Host.AppDir, "Assets", fileName));
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        /// <summary>
        /// This splits the whole text, so a query or fragment stays attached and a trailing slash
        /// gives an empty segment. Android's Uri returns the last non-empty path segment without
        /// them.
        /// </summary>
        public string LastPathSegment => text.Split('/').Last();

        public override string ToString() => text;
    }
}

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToNext();
        int GetColumnIndexOrThrow(string columnName);
        string GetString(int columnIndex);
        void Close();
    }

    class Cursor : ICursor
    {
        readonly string[] columns;
        readonly List<string[]> rows;
        int position = -1;
        bool closed;

        internal Cursor(string[] columns, List<string[]> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public bool MoveToNext() => ++position < rows.Count;

        public int GetColumnIndexOrThrow(string columnName)
        {
            int index = Array.IndexOf(columns, columnName);
            return index >= 0 ? index : throw new ArgumentException("column '" + columnName + "' does not exist");
        }

        public string GetString(int columnIndex) => rows[position][columnIndex];

        public void Close() => closed = true;

        /// <summary>Runs the query again from the first row; a closed cursor cannot, and gives false.</summary>
        internal bool Requery()
        {
            position = -1;
            return !closed;
        }
    }
}

namespace Android.Provider
{
    public static class ContactsContract
    {
        public static class CommonDataKinds
        {
            public static class Phone
            {
                public const string Number = "data1";

                public static readonly Net.Uri ContentUri = Net.Uri.Parse("content://com.android.contacts/data/phones");
            }
        }
    }
}

namespace Java.IO
{
    public class File
    {
        readonly string path;

        public File(string path) { this.path = path; }

        /// <summary>
        /// Path.GetFullPath also resolves "." and ".." segments, while Java's getAbsolutePath
        /// leaves them in place.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(path);
    }
}
