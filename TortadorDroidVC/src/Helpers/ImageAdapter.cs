/*
 * Supplies a ViewPager with one ImageView page per VcAsset. Each page's bitmap is fetched from the
 * asset's EndPoint through ImageHelper on a background task and set on the context that created
 * the page. Tapping a page opens an options dialog whose close button hides it and also dismisses
 * the dialog passed in, which hosts the pager. Outside existing mode, while more than one asset
 * remains, the options dialog also offers to delete the asset's file and list entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using static Tortador.DroidVC.Helpers.ModelHelper;

namespace Tortador.DroidVC.Helpers
{
    public class ImageAdapter : PagerAdapter
    {
        Context context;
        private List<VcAsset> items;
        private AlertDialog _dialogImg;
        /// <summary>
        /// When true, the tap dialog never offers deletion.
        /// </summary>
        private bool _isExisting;

        int[] imageList = { Resource.Drawable.brokenImage, Resource.Drawable.polomImage, Resource.Drawable.montageImage };

        public ImageAdapter(Context context, List<VcAsset> imageItems, AlertDialog dialog, bool isExisting = false)
        {
            this.context = context;
            this.items = imageItems;
            this._dialogImg = dialog;
            this._isExisting = isExisting;
        }

        public override int Count => items.Count;

        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            // Pages are identified by the ImageView itself, the object InstantiateItem returns.
            return view == objectValue;
        }

        /// <summary>
        /// Downloads the image in the background, scaled to fit 800 by 600, and shows it once it
        /// arrives; a failed download leaves the page blank.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            var item = items[position];
            var imageView = new ImageView(context);
            imageView.SetScaleType(ImageView.ScaleType.CenterInside);
            imageView.SetAdjustViewBounds(true);
            // The continuation runs on the synchronization context current when InstantiateItem is
            // called, so the bitmap is set on the thread that created the view.
            Task.Run(() => ImageHelper.GetImageBitmapFromUrl(item.EndPoint, 800, 600, 80, false)).ContinueWith(t =>
            {
                if (t.Exception == null)
                    imageView.SetImageBitmap(t.Result);
            }, TaskScheduler.FromCurrentSynchronizationContext());

            imageView.Click += delegate
            {
                var alert = new AlertDialog.Builder(context);
                alert.SetPositiveButton(context.Resources.GetString(Resource.String.msgCloseDialog), (senderAlert, args) =>
                {
                    alert.Create().Hide();
                    _dialogImg.Dismiss();
                });
                if (!_isExisting)
                {
                    // With a single asset left, no delete button is added, so this dialog never
                    // empties the list.
                    if (items.Count() > 1)
                    {
                        alert.SetNeutralButton(context.Resources.GetString(Resource.String.titleDelete), (senderAlert, args) =>
                        {
                            var asset = items[position];
                            System.IO.File.Delete(asset.EndPoint);
                            items.RemoveAt(position);

                            Toast.MakeText(context, context.Resources.GetString(Resource.String.msgDeleted), ToastLength.Short).Show();
                            alert.Create().Hide();
                            // After a deletion the hosting dialog is dismissed, which closes the
                            // pager.
                            _dialogImg.Dismiss();
                        });
                    }
                }
                alert.SetTitle(context.Resources.GetString(Resource.String.msgMoreOption));
                alert.Create().Show();
            };

            ((ViewPager)container).AddView(imageView, 0);
            return imageView;
        }

        /// <summary>
        /// Removes the page's view, undoing the AddView in InstantiateItem.
        /// </summary>
        public override void DestroyItem(View container, int position, Java.Lang.Object objectValue)
        {
            ((ViewPager)container).RemoveView((ImageView)objectValue);
        }
    }
}
