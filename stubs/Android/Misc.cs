// Stand-in of Android (not the app): the log, Java's base object, and the namespaces that the
// app only imports (Android.Runtime, Android.Telephony, Java.Util), each with one small type.
using Android.App;

namespace Android.Util
{
    public static class Log
    {
        public static void Info(string tag, string msg) => Host.Out.WriteLine("I/" + tag + ": " + msg);

        public static void Error(string tag, string msg) => Host.Out.WriteLine("E/" + tag + ": " + msg);
    }
}

namespace Android.Runtime
{
    public interface IJavaObject { }
}

namespace Android.Telephony
{
    public class TelephonyManager { }
}

namespace Java.Util
{
    public class Locale { }
}

namespace Java.Lang
{
    public class Object : Android.Runtime.IJavaObject
    {
        object value;

        /// <summary>Boxes a number, as Java.Lang.Integer does.</summary>
        public static implicit operator Object(int value) => new Object { value = value };

        public override string ToString() => value?.ToString() ?? base.ToString();
    }
}
