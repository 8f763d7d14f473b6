// Stand-in of Mono.Android's Android.Widget views, adapters and toasts for the stand-in device;
// not the real Android API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class Toast : Java.Lang.Object
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast { text = Res.GetString(resId) };
        public void Show() => Device.Event("toast: " + text);
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public string Text { get; set; } = "";
        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) { }
    }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }
    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        bool isChecked;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }

        /// <summary>A tap toggles the check, as on Android, before any click handler runs.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }

    public class ImageView : View
    {
        internal string DrawableName;
        internal Bitmap Bitmap;
        int drawableWidth, drawableHeight;

        public ImageView(Context context) : base(context) { }

        /// <summary>An ImageView is as large as its image.</summary>
        public override int Width => Bitmap?.Width ?? drawableWidth;
        public override int Height => Bitmap?.Height ?? drawableHeight;

        public void SetImageResource(int resId)
        {
            DrawableName = Res.Name("Drawable", resId);
            Bitmap = null;
            (drawableWidth, drawableHeight) = Android.Graphics.BitmapFactory.Bounds(Res.DrawableFile(DrawableName ?? ""));
        }

        public void SetImageBitmap(Bitmap bm) { Bitmap = bm; DrawableName = null; }
        public void SetScaleType(ScaleType scaleType) { }
        public void SetAdjustViewBounds(bool adjustViewBounds) { }

        public class ScaleType : Java.Lang.Object
        {
            public static readonly ScaleType FitXy = new ScaleType(), CenterInside = new ScaleType();
        }
    }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }
    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }
    public class ScrollView : ViewGroup { public ScrollView(Context context) : base(context) { } }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(this[position]);
    }

    /// <summary>Shows each item's text in a view inflated from the item resource.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly IList items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context; resource = textViewResourceId; items = objects;
        }

        public void SetDropDownViewResource(int resource) { }
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(items[position]);
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = view as TextView ?? view.Children.OfType<TextView>().First();
            text.Text = items[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects.ToList()) { }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects) { }
    }

    /// <summary>Views whose rows come from an adapter's GetView, made again on NotifyDataSetChanged.</summary>
    public class AdapterView : ViewGroup
    {
        BaseAdapter adapter;
        public AdapterView(Context context) : base(context) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) adapter.Changed -= Changed;
                adapter = value;
                if (adapter != null) adapter.Changed += Changed;
                Refresh();
            }
        }

        void Changed()
        {
            if (Device.Ui.IsCurrent) Refresh(); else Device.Ui.Enqueue(Refresh);
        }

        internal virtual void Refresh()
        {
            var old = children.ToList();
            children.Clear();
            for (int i = 0; adapter != null && i < adapter.Count; i++)
                AddView(adapter.GetView(i, i < old.Count ? old[i] : null, this));
        }

        /// <summary>A row with its own click listener takes the tap; otherwise the list's ItemClick runs.</summary>
        internal void TapRow(int position)
        {
            var row = children[position];
            if (!row.PerformClick())
                ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, adapter.GetItemId(position)));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class ListView : AdapterView { public ListView(Context context) : base(context) { } }
    public class GridView : AdapterView { public GridView(Context context) : base(context) { } }

    public class Spinner : AdapterView
    {
        int selected = -1;
        public Spinner(Context context) : base(context) { }
        public int SelectedItemPosition => selected;
        public Java.Lang.Object SelectedItem => selected >= 0 ? Adapter.GetItem(selected) : null;

        public void SetSelection(int position) => selected = position;

        internal override void Refresh()
        {
            base.Refresh();
            int count = Adapter?.Count ?? 0;
            if (selected >= count || selected < 0) selected = count > 0 ? 0 : -1;
        }
    }
}
