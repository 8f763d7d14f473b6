// Stand-in of the Android support libraries' ViewPager, PagerAdapter and v7 AlertDialog for the
// stand-in device; not the real libraries.
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
    /// <summary>Holds every page the adapter instantiates.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        public ViewPager(Context context) : base(context) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                RemoveAllViews();
                adapter = value;
                for (int i = 0; adapter != null && i < adapter.Count; i++)
                    adapter.InstantiateItem(this, i);
            }
        }
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => InstantiateItem((Android.Views.View)container, position);
        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position) => throw new System.NotSupportedException();
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => DestroyItem((Android.Views.View)container, position, @object);
        public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object) { }
        public void NotifyDataSetChanged() { }
    }
}

namespace Android.Support.V7.App
{
    public class AlertDialog : Android.App.AlertDialog
    {
        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context) { }
            public new AlertDialog Create() { var d = new AlertDialog(); Fill(d); return d; }
            public new AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }
}
