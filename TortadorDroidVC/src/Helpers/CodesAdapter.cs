using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.DroidVC.Helpers
{
    /// <summary>
    /// Adapter for the codes of one customer; each row has a check and, for quantity codes, a
    /// quantity field. The check state is kept in the CodesHelper items.
    /// </summary>
    class CodesAdapter : BaseAdapter<CodesHelper>
    {
        private List<CodesHelper> mItems;
        private Context mContext;
        // The position each row is bound to, so a recycled row's handler acts on its new item.
        private Dictionary<View, int> mPositions = new Dictionary<View, int>();

        public CodesAdapter(Context context, List<CodesHelper> items)
        {
            mItems = items;
            mContext = context;
        }

        public override int Count => mItems.Count;

        public override long GetItemId(int position)
        {
            return mItems[position].Code.VcCodeId;
        }

        public override CodesHelper this[int position] => mItems[position];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var row = convertView;
            if (row == null)
            {
                row = LayoutInflater.From(mContext).Inflate(Resource.Layout.CodeList, null, false);
                var newRow = row;
                // Attached once per row, never again on rebind, so a check change fires once.
                row.FindViewById<CheckBox>(Resource.Id.checkbox).CheckedChange += (c, e) =>
                {
                    mItems[mPositions[newRow]].IsSelected = e.IsChecked;
                };
            }
            mPositions[row] = position;
            var item = mItems[position];
            row.FindViewById<CheckBox>(Resource.Id.checkbox).Checked = item.IsSelected;
            row.FindViewById<TextView>(Resource.Id.txtCode).Text = item.Code.Name;
            row.FindViewById<TextView>(Resource.Id.txtCodeDesc).Text = item.Code.Description;
            row.FindViewById<EditText>(Resource.Id.txtQuantity).Visibility = item.Code.isQuantity ? ViewStates.Visible : ViewStates.Gone;
            return row;
        }

        /// <summary>
        /// The quantity typed in the row bound to this position; empty when no such row exists.
        /// </summary>
        public string GetQuantityText(int position)
        {
            var row = mPositions.Where(x => x.Value == position).Select(x => x.Key).FirstOrDefault();
            return row?.FindViewById<EditText>(Resource.Id.txtQuantity).Text ?? "";
        }
    }
}
