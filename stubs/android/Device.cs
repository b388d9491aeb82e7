// Stand-in for the phone's device parts (Android.Graphics, Android.Net, Java.Net, Java.IO): pictures
// decoded and encoded with System.Drawing, the network state that AndroidHost sets, real TCP
// connections and real files in the app's folder.
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;

        Color(uint argb) { this.argb = argb; }

        public static Color DarkRed => new Color(0xFF8B0000);
        public static Color DarkGreen => new Color(0xFF006400);
        public static Color White => new Color(0xFFFFFFFF);
        public static Color Black => new Color(0xFF000000);
    }

    public class Bitmap
    {
        internal readonly System.Drawing.Image image;

        internal Bitmap(System.Drawing.Image image) { this.image = image; }

        public sealed class CompressFormat
        {
            internal readonly ImageFormat format;

            CompressFormat(ImageFormat format) { this.format = format; }

            public static readonly CompressFormat Jpeg = new CompressFormat(ImageFormat.Jpeg);
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == format.format.Guid);
            var parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
            image.Save(stream, codec, parameters);
            // Encoding errors throw here, instead of making the method return false as Android
            // does.
            return true;
        }

        public void Recycle() => image.Dispose();
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeFile(string pathName)
        {
            using (var file = System.Drawing.Image.FromFile(pathName))
                return new Bitmap(new System.Drawing.Bitmap(file));
        }
    }
}

namespace Android.Net
{
    public class ConnectivityManager
    {
        public NetworkInfo ActiveNetworkInfo => AndroidHost.NetworkUp ? new NetworkInfo() : null;
    }

    public class NetworkInfo
    {
        public bool IsConnected => AndroidHost.NetworkUp;
    }

    public class Uri
    {
        internal Uri(string path) { Path = path; }

        internal string Path { get; }
    }
}

namespace Java.Net
{
    public class URL
    {
        readonly System.Uri uri;

        public URL(string spec) { uri = new System.Uri(spec); }

        public URLConnection OpenConnection() => new URLConnection(uri);
    }

    public class URLConnection
    {
        readonly System.Uri uri;

        internal URLConnection(System.Uri uri) { this.uri = uri; }

        public int ConnectTimeout { get; set; }

        /// <summary>Opens a TCP connection to the url's host and port, failing after ConnectTimeout ms.</summary>
        public async Task ConnectAsync()
        {
            using (var client = new TcpClient())
            {
                Task connect = client.ConnectAsync(uri.Host, uri.Port);
                // A ConnectTimeout of 0 lets the delay finish at once, so the call fails as timed
                // out unless the connect has already finished, unlike Java, where 0 means no
                // timeout. The socket is also closed again before this returns.
                if (await Task.WhenAny(connect, Task.Delay(ConnectTimeout)) != connect)
                    throw new TimeoutException("connect timed out");
                await connect;
            }
        }
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }

        public string AbsolutePath { get; }

        public static File CreateTempFile(string prefix, string suffix, File directory)
        {
            string path = System.IO.Path.Combine(directory.AbsolutePath, prefix + (uint)Guid.NewGuid().GetHashCode() + suffix);
            System.IO.File.Open(path, FileMode.CreateNew).Dispose();
            return new File(path);
        }
    }
}
