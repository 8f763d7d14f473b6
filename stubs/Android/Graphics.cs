// Stand-in of Mono.Android's Android.Graphics and Android.Media types; the pixel work is done by
// SkiaSharp. Not the real Android API.
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
        public byte R, G, B, A;
        public static Color Red => new Color(255, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Black => new Color(0, 0, 0);
        public static Color Blue => new Color(0, 0, 255);
        internal SKColor Sk => new SKColor(R, G, B, A);
    }

    public class Bitmap : Java.Lang.Object
    {
        internal SKBitmap Sk;
        internal Bitmap(SKBitmap sk) { Sk = sk; }
        public int Width => Sk.Width;
        public int Height => Sk.Height;
        public bool IsRecycled { get; private set; }
        public void Recycle() => IsRecycled = true;

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using var image = SKImage.FromBitmap(Sk);
            using var data = image.Encode(format.Sk, quality);
            data.SaveTo(stream);
            return true;
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(src.Sk.Resize(new SKImageInfo(Math.Max(1, dstWidth), Math.Max(1, dstHeight)), filter ? SKFilterQuality.Medium : SKFilterQuality.None));

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(new SKBitmap(width, height));

        /// <summary>The given area of source, turned by the matrix's rotation.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var area = new SKBitmap(width, height);
            source.Sk.ExtractSubset(area, new SKRectI(x, y, x + width, y + height));
            float degrees = m?.Degrees ?? 0;
            bool quarter = Math.Abs(degrees % 180) == 90;
            var result = new SKBitmap(quarter ? height : width, quarter ? width : height);
            using (var canvas = new SKCanvas(result))
            {
                canvas.Translate(result.Width / 2f, result.Height / 2f);
                canvas.RotateDegrees(degrees);
                canvas.DrawBitmap(area, -width / 2f, -height / 2f);
            }
            return new Bitmap(result);
        }

        public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Sk.Copy());

        public class CompressFormat : Java.Lang.Object
        {
            internal SKEncodedImageFormat Sk;
            public static readonly CompressFormat Png = new CompressFormat { Sk = SKEncodedImageFormat.Png };
            public static readonly CompressFormat Jpeg = new CompressFormat { Sk = SKEncodedImageFormat.Jpeg };
        }

        public class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();
        }
    }

    public class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; } = 1;
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public bool InPurgeable { get; set; }
            public bool InScaled { get; set; } = true;
            public bool InMutable { get; set; }
        }

        internal static (int, int) Bounds(string file)
        {
            if (file == null || !File.Exists(file)) return (0, 0);
            using var codec = SKCodec.Create(file);
            return codec == null ? (0, 0) : (codec.Info.Width, codec.Info.Height);
        }

        static Bitmap Decode(Func<SKCodec> open, Options options)
        {
            using var codec = open();
            if (codec == null) return null;
            if (options != null) { options.OutWidth = codec.Info.Width; options.OutHeight = codec.Info.Height; }
            if (options != null && options.InJustDecodeBounds) return null;
            var sk = SKBitmap.Decode(codec);
            int sample = Math.Max(1, options?.InSampleSize ?? 1);
            if (sample > 1) sk = sk.Resize(new SKImageInfo(Math.Max(1, sk.Width / sample), Math.Max(1, sk.Height / sample)), SKFilterQuality.Medium);
            return new Bitmap(sk);
        }

        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);
        public static Bitmap DecodeFile(string pathName, Options opts) => pathName != null && File.Exists(pathName) ? Decode(() => SKCodec.Create(pathName), opts) : null;
        public static Task<Bitmap> DecodeFileAsync(string pathName, Options opts) => Task.Run(() => DecodeFile(pathName, opts));
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts) => Decode(() => SKCodec.Create(new MemoryStream(data, offset, length)), opts);
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => DecodeFile(StandIn.Res.DrawableFile(StandIn.Res.Name("Drawable", id) ?? ""));
    }

    public class Matrix : Java.Lang.Object
    {
        internal float Degrees;
        public bool PreRotate(float degrees) { Degrees += degrees; return true; }
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; } = Color.Black;
        public float TextSize { get; set; } = 12;
        public float StrokeWidth { get; set; } = 1;
        public bool AntiAlias { get; set; }
        internal Style PaintStyle = Style.Fill;
        public void SetStyle(Style style) => PaintStyle = style;

        internal SKPaint Sk => new SKPaint
        {
            Color = Color.Sk, TextSize = TextSize, StrokeWidth = StrokeWidth, IsAntialias = AntiAlias,
            Style = PaintStyle == Style.Stroke ? SKPaintStyle.Stroke : SKPaintStyle.Fill,
            Typeface = SKTypeface.FromFamilyName("DejaVu Sans")
        };

        public class Style : Java.Lang.Object
        {
            public static readonly Style Fill = new Style(), Stroke = new Style();
        }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly SKCanvas sk;
        public Canvas(Bitmap bitmap) { sk = new SKCanvas(bitmap.Sk); }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { using var p = paint.Sk; sk.DrawCircle(cx, cy, radius, p); sk.Flush(); }
        public void DrawText(string text, float x, float y, Paint paint) { using var p = paint.Sk; sk.DrawText(text, x, y, p); sk.Flush(); }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { using var p = paint.Sk; sk.DrawLine(startX, startY, stopX, stopY, p); sk.Flush(); }
        public void DrawColor(Color color) { sk.Clear(color.Sk); sk.Flush(); }
        public override void Dispose() => sk.Dispose();
    }
}

namespace Android.Media
{
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        readonly string file;
        public ExifInterface(string filename) { file = filename; }

        /// <summary>The orientation tag as Android gives it: null when the file carries no EXIF block.</summary>
        public string GetAttribute(string tag)
        {
            if (tag != TagOrientation || !File.Exists(file)) return null;
            var head = new byte[Math.Min(65536, (int)new FileInfo(file).Length)];
            using (var f = File.OpenRead(file)) f.ReadExactly(head, 0, head.Length);
            if (System.Text.Encoding.ASCII.GetString(head).IndexOf("Exif\0\0", StringComparison.Ordinal) < 0) return null;
            using var codec = SKCodec.Create(file);
            return codec == null ? null : ((int)codec.EncodedOrigin).ToString();
        }
    }
}
