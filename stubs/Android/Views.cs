// Stand-in of Android (not the app): views, widgets and the layout inflater, which builds views
// from the app's own Resources/layout/*.axml files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.GoogleMaps;
using Android.Graphics.Drawables;
using Android.Text;

namespace Android.Views
{
    /// <summary>
    /// Android's View keeps the context it is given and returns it from Context; this constructor
    /// drops it, so views here hold no context of their own.
    /// </summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View
    {
        public View(Context context) { }

        public int Id { get; internal set; } = -1;

        public ViewStates Visibility { get; set; }

        public bool Clickable { get; set; }

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater
    {
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(XElement.Load(Host.ResourceFile(resource, "layout", ".axml")));
            if (root == null || !attachToRoot) return view;
            root.Children.Add(view);
            return root;
        }

        /// <summary>Tag names are the stand-in's view classes; "include" takes in another layout.</summary>
        View Build(XElement element)
        {
            string tag = element.Name.LocalName;
            // Attributes on the include tag itself, such as android:id, are ignored in this stub;
            // Android lets them override those on the root of the included layout.
            if (tag == "include") return Build(XElement.Load(Host.ResourceFile(Host.IdOf((string)element.Attribute("layout")), "layout", ".axml")));
            var type = tag == "com.google.android.maps.MapView" ? typeof(MapView)
                : typeof(View).Assembly.GetType("Android.Widget." + tag) ?? typeof(View).Assembly.GetType("Android.Views." + tag)
                ?? throw new InvalidOperationException("Binary XML file: Error inflating class " + tag);
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)element.Attribute(Host.AndroidNs + "id");
            if (id != null) view.Id = Host.IdOf(id);
            var text = (string)element.Attribute(Host.AndroidNs + "text");
            if (text != null) ((Widget.TextView)view).Text = text.StartsWith("@") ? context.GetString(Host.IdOf(text)) : text;
            foreach (var child in element.Elements()) ((ViewGroup)view).Children.Add(Build(child));
            return view;
        }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = text; }

        public string Text { get; }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public enum BufferType
        {
            Normal
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        /// <summary>Setting the text raises TextChanged, as Android's text watchers hear every change.</summary>
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(text));
            }
        }

        public void SetText(string text, BufferType type) => Text = text;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        internal Drawable Drawable { get; private set; }

        public void SetImageResource(int resId) => Drawable = Drawable.Load(resId);
    }

    public class ToggleButton : View
    {
        public ToggleButton(Context context) : base(context) { }

        public bool Checked { get; set; }

        /// <summary>A click toggles the button first, then its Click handlers run.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class SeekBar : View
    {
        int progress;
        IOnSeekBarChangeListener listener;

        public SeekBar(Context context) : base(context) { }

        public interface IOnSeekBarChangeListener
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }

        public int Progress
        {
            get => progress;
            set => SetProgress(value, false);
        }

        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => listener = l;

        /// <summary>The user drags the bar to a value.</summary>
        internal void Seek(int value)
        {
            listener?.OnStartTrackingTouch(this);
            SetProgress(value, true);
            listener?.OnStopTrackingTouch(this);
        }

        /// <summary>Keeps the value within 0 to 100 (the default maximum); the listener hears only real changes.</summary>
        void SetProgress(int value, bool fromUser)
        {
            value = Math.Clamp(value, 0, 100);
            if (value == progress) return;
            progress = value;
            listener?.OnProgressChanged(this, value, fromUser);
        }
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }

        public BaseAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(position));
    }

    public enum ToastLength
    {
        Short
    }

    public class Toast
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// The context and the duration are ignored, and Show only writes the text to the host's
        /// output, where Android puts the toast on the screen for the chosen length.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));

        public void Show() => Host.Out.WriteLine("toast: " + text);
    }
}
