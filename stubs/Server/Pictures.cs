// Stand-in (replacement) for the app's back-end: the offer pictures and logos under /client/<c>/,
// scaled down to the size asked for.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace VelreNex.Server
{
    /// <summary>
    /// Maps a picture request to a stored name, taken either from the image parameter after
    /// xibo_library/ or from Store.Media by client and mediaid, and sends it as PNG, scaled down
    /// proportionally when larger than the asked width and height; unknown names get 404.
    /// </summary>
    internal static class Pictures
    {
        // GET /client/<c>/viewimage.php?maxwidth=W&maxheight=H&image=xibo_library/<c>/<file>
        // GET /client/<c>/index.php?...&mediaid=ID&width=W&height=H...
        public static void Answer(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            string[] path = context.Request.Url.AbsolutePath.Split('/');
            string name = null;
            int width = 0, height = 0;
            if (path.Length == 4 && path[1] == "client" && path[3] == "viewimage.php")
            {
                string image = query["image"] ?? "";
                name = image.StartsWith("xibo_library/") ? image.Substring("xibo_library/".Length) : null;
                int.TryParse(query["maxwidth"], out width);
                int.TryParse(query["maxheight"], out height);
            }
            else if (path.Length == 4 && path[1] == "client" && path[3] == "index.php")
            {
                Store.Media.TryGetValue(path[2] + "/" + query["mediaid"], out name);
                int.TryParse(query["width"], out width);
                int.TryParse(query["height"], out height);
            }
            byte[] picture;
            if (name == null || !Store.Pictures.TryGetValue(name, out picture))
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }
            picture = Fit(picture, width > 0 ? width : int.MaxValue, height > 0 ? height : int.MaxValue);
            context.Response.ContentType = "image/png";
            context.Response.ContentLength64 = picture.Length;
            context.Response.OutputStream.Write(picture, 0, picture.Length);
            context.Response.Close();
        }

        // The picture as it is when it fits in width x height, else scaled down to fit.
        private static byte[] Fit(byte[] png, int width, int height)
        {
            using (var image = Image.FromStream(new MemoryStream(png)))
            {
                if (image.Width <= width && image.Height <= height)
                {
                    return png;
                }
                double scale = Math.Min((double)width / image.Width, (double)height / image.Height);
                using (var scaled = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale))))
                using (var stream = new MemoryStream())
                {
                    scaled.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }
}
