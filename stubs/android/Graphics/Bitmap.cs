// Stand-in for the Android host: a renderer's stand-in. A Bitmap keeps its encoded bytes and its
// size; nothing is decoded to pixels or drawn.
using System;
using System.IO;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public Bitmap(int width, int height, byte[] encoded) { Width = width; Height = height; Encoded = encoded ?? new byte[0]; }

        public int Width { get; }
        public int Height { get; }
        /// <summary>The picture as it was encoded (JPEG or PNG), written back by Compress.</summary>
        public byte[] Encoded { get; }
        public bool IsRecycled { get; private set; }
        public int ByteCount => Width * Height * 4;

        public enum Config { Argb8888, Rgb565, Alpha8, Argb4444 }
        public enum CompressFormat { Jpeg, Png, Webp }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, null);
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height) => new Bitmap(width, height, source.Encoded);
        /// <summary>
        /// The new bitmap keeps the source's encoded bytes, so Compress writes the original
        /// picture, not a scaled or cropped one. Android would encode the new pixels.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight, src.Encoded);

        /// <summary>Writes the picture's bytes; the quality is the renderer's and is not applied here.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // The format is ignored too: the stored bytes are written as they are, whatever format
            // is asked for.
            stream.Write(Encoded, 0, Encoded.Length);
            return Encoded.Length > 0;
        }

        public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Width, Height, Encoded);

        public void Recycle() => IsRecycled = true;
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; } = 1;
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            if (!Tamanho(bytes, out int w, out int h)) return null;
            int s = Math.Max(1, opts?.InSampleSize ?? 1);
            // Unlike Android, the bounds are divided by InSampleSize even when InJustDecodeBounds
            // is set. Android then reports the unscaled size of the image.
            if (opts != null) { opts.OutWidth = w / s; opts.OutHeight = h / s; if (opts.InJustDecodeBounds) return null; }
            return new Bitmap(w / s, h / s, bytes);
        }

        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName)) return null;
            var b = File.ReadAllBytes(pathName);
            return DecodeByteArray(b, 0, b.Length, opts);
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); var b = ms.ToArray(); return DecodeByteArray(b, 0, b.Length); }
        }

        /// <summary>A resource picture: the app's art is a blank placeholder of 1x1.</summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => new Bitmap(1, 1, null);

        /// <summary>Reads the size from a PNG header or a JPEG frame header.</summary>
        static bool Tamanho(byte[] b, out int w, out int h)
        {
            w = h = 0;
            if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return true;
            }
            if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length)
                {
                    if (b[i] != 0xFF) { i++; continue; }
                    int marca = b[i + 1];
                    int tam = (b[i + 2] << 8) | b[i + 3];
                    if (marca >= 0xC0 && marca <= 0xCF && marca != 0xC4 && marca != 0xC8 && marca != 0xCC)
                    {
                        h = (b[i + 5] << 8) | b[i + 6];
                        w = (b[i + 7] << 8) | b[i + 8];
                        return true;
                    }
                    i += 2 + tam;
                }
            }
            return false;
        }
    }
}
