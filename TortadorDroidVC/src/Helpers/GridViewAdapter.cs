/*
 * Feeds a grid with photo cells from a caller's list of ImageItem, showing each item's ImgState as
 * the caption and a thumbnail decoded from its ImageOriginal file at about 100 by 100. Each cell
 * has two buttons. The note button opens a dialog that edits the item's Note in place. The delete
 * button asks for confirmation, then removes the file from disk and the item from the shared list,
 * and refreshes the grid. Thumbnails are decoded in two passes: a bounds-only read, then a decode
 * at a power-of-two sample size.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Tortador.DroidVC.Helpers
{
    class GridViewAdapter : BaseAdapter<ImageItem>
    {
        Activity context;
        /// <summary>
        /// Holds the caller's list by reference, not a copy, so the delete handler's removal
        /// changes that list too.
        /// </summary>
        List<ImageItem> items;

        public GridViewAdapter(Activity context, List<ImageItem> gridViewItems)
            : base()
        {
            this.context = context;
            this.items = gridViewItems;
        }

        public override int Count => items.Count;

        public override ImageItem this[int position] { get { return items[position]; } }

        /// <summary>
        /// The position is used as the id, so ids of later items shift after a deletion.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Recycled cells keep their listeners, so the note and delete handlers read the cell's
        /// current position from the buttons' tags, set on every bind.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            var item = items[position];

            // Only a missing view is inflated. A recycled convertView is reused, so every field
            // below must be set again on each call.
            if (view == null)
            {
                // Inflated with a null root, so layout parameters on the layout's root element are
                // not resolved against the parent.
                view = context.LayoutInflater.Inflate(Resource.Layout.GridItem, null);
            }
            var img = view.FindViewById<ImageView>(Resource.Id.rectanglePhotoDelete);
            var title = view.FindViewById<TextView>(Resource.Id.txtTitlePhotoDelete);

            var btnNote = view.FindViewById<ImageView>(Resource.Id.btnMessageImageItem);

            var btnDelete = view.FindViewById<ImageButton>(Resource.Id.btnCloseImageDelete);

            title.Text = item.ImgState;

            btnNote.SetImageResource(Resource.Drawable.imgMessage);
            btnNote.Tag = position;
            btnDelete.Tag = position;
            // The check stops a recycled view from collecting a second handler; the handler finds
            // its item through the tag.
            if (btnNote.HasOnClickListeners == false)
            {
                btnNote.Click += (c, e) =>
                {
                    var noteItem = items[(int)btnNote.Tag];
                    var alert = new Android.Support.V7.App.AlertDialog.Builder(context);
                    var txtNote = new EditText(context);
                    txtNote.SetBackgroundResource(Resource.Drawable.textlayout);
                    txtNote.SetPadding(15, 15, 15, 15);
                    txtNote.SetTextSize(Android.Util.ComplexUnitType.Dip, 38);
                    // A text field with capitals by default.
                    txtNote.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagCapCharacters;
                    txtNote.Gravity = GravityFlags.Center;
                    var noteLayout = new LinearLayout(context);
                    var noteParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                    noteParams.SetMargins(30, 20, 30, 20);
                    noteParams.Gravity = GravityFlags.Center;
                    txtNote.LayoutParameters = noteParams;
                    noteLayout.LayoutParameters = noteParams;
                    // A null or empty stored note leaves the field empty for new input.
                    if (!string.IsNullOrEmpty(noteItem.Note))
                    {
                        txtNote.Text = noteItem.Note;
                    }
                    noteLayout.AddView(txtNote);
                    alert.SetView(noteLayout);
                    alert.SetTitle("Note");
                    alert.SetPositiveButton("OK", (senderAlert, args) =>
                    {
                        // An empty entry keeps the previous note and only shows a toast, so a note
                        // can be replaced here but not cleared.
                        if (txtNote.Text.Length > 0)
                        {
                            // Written straight into the shared item. No refresh is needed because
                            // the cell doesn't display the note.
                            noteItem.Note = txtNote.Text;
                        }
                        else
                        {
                            Toast.MakeText(context, "Note is blank", ToastLength.Long).Show();
                        }
                        alert.Dispose();
                    });
                    alert.SetNeutralButton("Cancel", (senderAlert, args) =>
                    {
                        alert.Dispose();
                    });
                    alert.Create().Show();
                };
            }
            // Decoded on every bind, on the calling thread; see calculateInSampleSize for how the
            // 100 by 100 request sets the scale.
            img.SetImageBitmap(decodeSampledBitmapFromFile(item.ImageOriginal, 100, 100));
            if (btnDelete.HasOnClickListeners == false)
            {
                btnDelete.Click += (sender, e) =>
                {
                    var alert = new AlertDialog.Builder(context);
                    alert.SetMessage("Are you sure ?");
                    alert.SetPositiveButton("Yes", (senderAlert, args) =>
                    {
                        context.RunOnUiThread(() =>
                        {
                            alert.Create().Hide();

                        });
                        // The item is found through the tag at confirmation time. Its file is
                        // deleted before the item leaves the list.
                        var deletedItem = items[(int)btnDelete.Tag];
                        System.IO.File.Delete(deletedItem.ImageOriginal);
                        // Remove drops the first item equal to this one. Later items move down one
                        // position, and the refresh rebinds their tags.
                        items.Remove(deletedItem);
                        context.RunOnUiThread(() =>
                        {
                            // Rebinding the visible cells resets each button tag to the new
                            // position.
                            NotifyDataSetChanged();
                        });
                    });
                    alert.SetNeutralButton("Cancel", (senderAlert, args) =>
                    {
                        Toast.MakeText(context, "Cancelled!", ToastLength.Short).Show();
                    });
                    alert.SetTitle("Delete");
                    alert.Create().Show();
                };
            }
            return view;
        }

        public static Bitmap decodeSampledBitmapFromFile(string filePath, int reqWidth, int reqHeight)
        {
            // First decode with inJustDecodeBounds=true to check dimensions
            var options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            // This pass returns no bitmap; it only fills OutWidth and OutHeight on the options.
            BitmapFactory.DecodeFile(filePath, options);

            // Calculate inSampleSize
            options.InSampleSize = calculateInSampleSize(options, reqWidth, reqHeight);

            // Decode bitmap with inSampleSize set
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(filePath, options);
        }

        /// <summary>
        /// Uses &gt;=, so a half-size equal to the request still doubles. Example: 4000 by 3000
        /// requested at 100 by 100 gives halves 2000 and 1500. At 8, 1500/8 = 187 ≥ 100, so it
        /// doubles; at 16, 93 &lt; 100 stops it. Result 16, giving about 250 by 187. An image no
        /// larger than the request returns 1.
        /// </summary>
        public static int calculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {

                int halfHeight = height / 2;
                int halfWidth = width / 2;

                // Calculate the largest inSampleSize value that is a power of 2 and keeps both
                // height and width larger than the requested height and width.
                while ((halfHeight / inSampleSize) >= reqHeight && (halfWidth / inSampleSize) >= reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        /// <summary>
        /// Downloads synchronously and blocks the caller. Network errors come out as exceptions
        /// from DownloadData. A non-empty body is decoded at full size, and an empty one gives
        /// null.
        /// </summary>
        public Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {

                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }
    }
}
