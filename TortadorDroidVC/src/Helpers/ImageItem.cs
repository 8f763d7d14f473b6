/*
 * Mutable holder for one grid photo; GridViewAdapter reads ImageOriginal as a file path, shows
 * ImgState as the caption and edits Note.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Tortador.DroidVC.Helpers
{
    public class ImageItem
    {
        public string ImageResourceId { get; set; }
        public string ImageOriginal { get; set; }
        public string ImageUploadedUrl { get; set; }
        public string ImgState { get; set; }
        public string Note { get; set; }
        public bool Uploaded { get; set; }
    }
}
