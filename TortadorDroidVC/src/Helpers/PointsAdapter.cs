using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.DroidVC.Helpers
{
    /// <summary>
    /// Rows of damage points: position (earlier ones marked existing), type, notes and photo count.
    /// </summary>
    class PointsAdapter : BaseAdapter<VcPoints>
    {
        Activity context;
        List<VcPoints> items;

        public PointsAdapter(Activity context, List<VcPoints> points)
        {
            this.context = context;
            this.items = points;
        }

        public override int Count => items.Count;

        public override VcPoints this[int position] { get { return items[position]; } }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.PointsList, null);
            var item = items[position];
            view.FindViewById<TextView>(Resource.Id.txtPosition).Text = item.Position + (item.Existing ? " (existing)" : "");
            view.FindViewById<TextView>(Resource.Id.txtType).Text = item.DamageType;
            view.FindViewById<TextView>(Resource.Id.txtNote).Text = item.DamageNotes;
            view.FindViewById<TextView>(Resource.Id.txtPhotos).Text = (item.AdditionalImages?.Count ?? 0) + " photo(s)";
            return view;
        }
    }
}
