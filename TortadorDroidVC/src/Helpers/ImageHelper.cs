/*
 * Decodes images from local files and URLs into Android bitmaps while keeping memory use down.
 * File paths first read only the bounds, then decode at a power-of-two sample size from
 * CalculateInSampleSize; DecodeSmallFile also turns the result by its EXIF orientation tag. URL
 * paths download the whole body synchronously with WebClient. They can rescale it through
 * ResizeImage, which re-encodes to PNG bytes, then decode the bytes, as mutable and unscaled when
 * asked.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Media;

namespace Tortador.DroidVC.Helpers
{
    public class ImageHelper
    {
        /// <summary>
        /// Only the full decode is awaited. The bounds pass and the EXIF read run synchronously on
        /// the caller.
        /// </summary>
        public static async Task<Bitmap> DecodeSmallFile(string filename, int width, int height)
        {
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(filename, options);

            options.InSampleSize = CalculateInSampleSize(options, width, height);
            options.InJustDecodeBounds = false;

            var image = await BitmapFactory.DecodeFileAsync(filename, options);

            var matrix = new Matrix();

            // The orientation is read from the file's EXIF data separately from the pixel decode.
            var exifInterface = new ExifInterface(filename);
            var orientation = exifInterface.GetAttribute(ExifInterface.TagOrientation);
            // "6" is turned 90 degrees, "3" 180 and "8" 270; "1", a missing tag and any other value
            // keep their orientation.
            switch (orientation)
            {
                case "1":
                    break;
                case "6":
                    matrix.PreRotate(90);
                    // CreateBitmap returns a rotated copy. The unrotated decode is not recycled
                    // here.
                    image = Bitmap.CreateBitmap(image, 0, 0, image.Width, image.Height, matrix, false);

                    matrix.Dispose();
                    matrix = null;
                    break;
                default:
                    {
                        // Even a 0 degree rotation goes through CreateBitmap and builds a new
                        // bitmap.
                        matrix.PreRotate(orientation == "3" ? 180 : orientation == "8" ? 270 : 0);
                        image = Bitmap.CreateBitmap(image, 0, 0, image.Width, image.Height, matrix, false);
                        matrix.Dispose();
                        matrix = null;
                        break;
                    }
            }
            return image;
        }

        public static Bitmap decodeSampledBitmapFromFile(string filePath, int reqWidth, int reqHeight)
        {
            // First decode with inJustDecodeBounds=true to check dimensions
            var options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            BitmapFactory.DecodeFile(filePath, options);

            // Calculate inSampleSize
            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);

            // Decode bitmap with inSampleSize set
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(filePath, options);
        }

        /// <summary>
        /// Unlike GridViewAdapter's version, this one compares with strict &gt; in floating point.
        /// A half of 200 with a request of 100 stops at 2 here, where &gt;= would give 4. Example:
        /// 4000 by 3000 at 800 by 600 gives halves 2000 and 1500. At 2, 750 &gt; 600 and 1000 &gt;
        /// 800, so it doubles to 4. At 4, 375 stops it, giving 1000 by 750.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {

                // The halves are truncated to int, but dividing them by the double inSampleSize
                // below keeps fractions.
                var halfHeight = (int)(height / 2);
                var halfWidth = (int)(width / 2);

                // Calculate the largest inSampleSize value that is a power of 2 and keeps both
                // height and width larger than the requested height and width.
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return (int)inSampleSize;
        }

        /// <summary>
        /// The width and height form the box that ResizeImage fits into, and compression goes to
        /// Bitmap.Compress as the quality.
        /// </summary>
        public static Bitmap GetImageBitmapFromUrl(string url, float width, float height, int compression, bool isMutable = false)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {

                // A failed download throws here. A body that doesn't decode gives ResizeImage a
                // null bitmap, and reading its size then throws.
                var imageBytes = webClient.DownloadData(url);

                imageBytes = ResizeImage(imageBytes, width, height, compression);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    var options = new BitmapFactory.Options();
                    // InScaled false keeps the pixel size free of density scaling, and InMutable
                    // lets callers draw on the result.
                    if (isMutable)
                    {
                        options.InScaled = false;
                        options.InMutable = true;
                    }
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length, options);
                }
            }

            return imageBitmap;
        }

        /// <summary>
        /// Decodes the downloaded bytes as they are, at their full size.
        /// </summary>
        public static Bitmap GetImageBitmapFromUrlNoChange(string url, int compression, bool isMutable = false)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {

                var imageBytes = webClient.DownloadData(url);

                if (imageBytes != null && imageBytes.Length > 0)
                {
                    var options = new BitmapFactory.Options();
                    if (isMutable)
                    {
                        options.InScaled = false;
                        options.InMutable = true;
                    }
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length, options);
                }
            }

            return imageBitmap;
        }

        /// <summary>
        /// Scales the side that overflows its target most to that target and keeps the aspect
        /// ratio, so the result fits the box. Example: 3000 by 4000 with width 800, height 600 is
        /// portrait, ratio 6.67, result 450 by 600.
        /// </summary>
        public static byte[] ResizeImage(byte[] imageData, float width, float height, int compression)
        {
            var options = new BitmapFactory.Options();

            options.InPurgeable = true;
            var originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options);

            float newHeight = 0;
            float newWidth = 0;
            int originalHeight = originalImage.Height;
            int originalWidth = originalImage.Width;

            // A square image takes the branch of the smaller target.
            if (originalHeight / height > originalWidth / width)
            {
                newHeight = height;
                float ratio = originalHeight / height;
                newWidth = originalWidth / ratio;
            }
            else
            {
                // Equal ratios land here. For example, 4000 by 3000 into 800 by 600 gives 3000/600
                // = 5 and 4000/800 = 5, so the width becomes 800 and the height 3000/5 = 600.
                newWidth = width;
                float ratio = originalWidth / width;
                newHeight = originalHeight / ratio;
            }

            // Sizes are truncated to int, so 333.3 becomes 333.
            var resizedImage = Bitmap.CreateScaledBitmap(originalImage, (int)newWidth, (int)newHeight, true);
            // Android hands back the same bitmap when the size is unchanged.
            if (resizedImage != originalImage)
                originalImage.Recycle();
            using (MemoryStream ms = new MemoryStream())
            {
                // The PNG bytes produced here are what GetImageBitmapFromUrl decodes next.
                resizedImage.Compress(Bitmap.CompressFormat.Png, compression, ms);
                // Recycled before returning, so only the encoded bytes outlive this call.
                resizedImage.Recycle();
                return ms.ToArray();
            }
        }
    }
}
