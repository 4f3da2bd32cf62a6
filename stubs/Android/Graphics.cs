// Stand-in for Xamarin's Mono.Android: Android.Graphics (colours, bitmaps kept as their encoded bytes, typefaces).
using System;
using System.IO;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(Rgb(r, g, b)) { }
        public static Color Argb(int a, int r, int g, int b) { return new Color((a << 24) | (r << 16) | (g << 8) | b); }
        public static Color Rgb(int r, int g, int b) { return Argb(255, r, g, b); }
        public static Color Black { get { return Rgb(0, 0, 0); } }
        public static Color White { get { return Rgb(255, 255, 255); } }
        public static Color Transparent { get { return new Color(0); } }
        public static Color Gray { get { return Rgb(128, 128, 128); } }
        public static Color DarkGray { get { return Rgb(169, 169, 169); } }
        public static Color LightGray { get { return Rgb(211, 211, 211); } }
        public static Color Silver { get { return Rgb(192, 192, 192); } }
        public static Color WhiteSmoke { get { return Rgb(245, 245, 245); } }
        public static Color Green { get { return Rgb(0, 128, 0); } }
        public static Color Red { get { return Rgb(255, 0, 0); } }
        public static implicit operator int(Color c) { return c.argb; }
        public override string ToString() { return "#" + argb.ToString("x8"); }
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1 }

    public class Typeface : Java.Lang.Object
    {
    }

    public class Matrix : Java.Lang.Object
    {
        public bool PostScale(float sx, float sy) { return true; }
    }

    /// <summary>A picture: its encoded bytes (PNG or JPEG) with the size read from the header.</summary>
    public class Bitmap : Java.Lang.Object
    {
        public enum Config { Argb8888 = 5 }
        public enum CompressFormat { Jpeg = 0, Png = 1 }

        internal readonly byte[] Bytes;

        internal Bitmap(byte[] bytes, int width, int height) { Bytes = bytes; Width = width; Height = height; }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public static Bitmap CreateBitmap(int width, int height, Config config) { return new Bitmap(new byte[0], width, height); }
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) { return new Bitmap(src.Bytes, dstWidth, dstHeight); }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(Bytes, 0, Bytes.Length);
            return true;
        }

        public override string ToString() { return Width + "x" + Height; }

        internal static bool ReadSize(byte[] b, out int width, out int height)
        {
            width = height = 0;
            if (b == null) return false;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return true;
            }
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length && b[i] == 0xFF)
                {
                    int marker = b[i + 1], length = (b[i + 2] << 8) | b[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = (b[i + 5] << 8) | b[i + 6];
                        width = (b[i + 7] << 8) | b[i + 8];
                        return true;
                    }
                    i += 2 + length;
                }
            }
            return false;
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public bool InPurgeable { get; set; }
            public bool InScaled { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            byte[] bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return Decode(bytes, null);
        }

        public static Bitmap DecodeFile(string pathName) { return DecodeFile(pathName, null); }

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            return File.Exists(pathName) ? Decode(File.ReadAllBytes(pathName), opts) : null;
        }

        static Bitmap Decode(byte[] bytes, Options opts)
        {
            if (!Bitmap.ReadSize(bytes, out int width, out int height)) return null;
            int sample = Math.Max(1, opts?.InSampleSize ?? 1);
            if (opts != null) { opts.OutWidth = width / sample; opts.OutHeight = height / sample; }
            if (opts != null && opts.InJustDecodeBounds) return null;
            return new Bitmap(bytes, width / sample, height / sample);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; private set; }
        public override string ToString() { return "bitmap " + Bitmap; }
    }

    public class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int id) { Id = id; }
        public int Id { get; private set; }
        public override string ToString() { return "@drawable/" + (Host.ResourceName("Drawable", Id) ?? Id.ToString()); }
    }
}
