// Stand-in of the GifImageView Java library's bound classes (com/felipecsl/gifimageview/library),
// compiled into the JavaInterop assembly; not the real binding. It keeps the GIF bytes and
// shows the first frame.
using Android.Content;
using Android.Widget;

namespace Felipecsl.GifImageViewLib
{
    public class GifHeader : Java.Lang.Object { }

    public class GifHeaderParser : Java.Lang.Object { }

    public class GifImageView : ImageView
    {
        public GifImageView(Context context) : base(context) { }
        public void SetBytes(byte[] bytes) => SetImageBitmap(Android.Graphics.BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length));
        public void StartAnimation() { }
    }
}
