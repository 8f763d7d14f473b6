// Stand-in of Mono.Android's Android.Views and small helper namespaces for the stand-in device;
// not the real Android API.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using StandIn;

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, TextVariationPassword = 128, TextFlagCapCharacters = 4096, NumberFlagDecimal = 8192
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        string value;
        public static Uri Parse(string uriString) => new Uri { value = uriString };
        public override string ToString() => value;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;
        internal MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
        public MotionEventActions Action { get; }
        public float GetX() => x;
        public float GetY() => y;
    }

    public class View : Java.Lang.Object
    {
        IOnClickListener listener;

        public View(Context context) { Context = context; }
        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public ViewGroup Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual int Width => 0;
        public virtual int Height => 0;

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public void SetOnClickListener(IOnClickListener l) => listener = l;
        public bool HasOnClickListeners => listener != null || Click != null;
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetBackgroundResource(int resid) { }

        public virtual bool PerformClick()
        {
            if (!HasOnClickListeners) return false;
            listener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        internal bool DispatchTouch(MotionEventActions action, float x, float y)
        {
            var args = new TouchEventArgs(new MotionEvent(action, x, y));
            Touch?.Invoke(this, args);
            return Touch != null;
        }

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        public T FindViewById<T>(int id) where T : View => Find(id) as T;

        internal View Find(int id)
        {
            if (Id == id) return this;
            foreach (var c in Children)
            {
                var found = c.Find(id);
                if (found != null) return found;
            }
            return null;
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(MotionEvent e) { Event = e; }
            public MotionEvent Event { get; }
            public bool Handled { get; set; }
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        internal override IEnumerable<View> Children => children.ToList();

        public void AddView(View child) => AddView(child, children.Count);

        public void AddView(View child, int index)
        {
            child.Parent = this;
            children.Insert(Math.Min(index, children.Count), child);
        }

        public void RemoveView(View view) => children.Remove(view);
        public void RemoveAllViews() => children.Clear();

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Inflater.Inflate(context, resource);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }
    }
}
