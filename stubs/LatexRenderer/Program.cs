// Stand-in for the LaTeX renderer that CWordImpl.CreateDocxFromHtml calls over HTTP (a web
// service that no one can reach from here). It listens on 127.0.0.1 at the port given as its
// argument, answers each GET with a PNG that draws the formula text it was sent (the query,
// URL-decoded as web servers do, "+" as a space), and writes that text as one line to standard
// output.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace LatexRenderer
{
    class Program
    {
        static void Main(string[] args)
        {
            string strPrefix = string.Format("http://127.0.0.1:{0}/", args.Length > 0 ? args[0] : "8090");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(strPrefix);
            listener.Start();
            Console.Out.WriteLine("listening on " + strPrefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string strUrl = context.Request.RawUrl;
                int nQuery = strUrl.IndexOf('?');
                string strFormula = nQuery < 0 ? "" : WebUtility.UrlDecode(strUrl.Substring(nQuery + 1));
                Console.Out.WriteLine(strFormula);
                byte[] png = Render(strFormula);
                context.Response.ContentType = "image/png";
                context.Response.ContentLength64 = png.Length;
                context.Response.OutputStream.Write(png, 0, png.Length);
                context.Response.Close();
            }
        }

        // Draws the text black on white, in a picture as large as the text.
        static byte[] Render(string strText)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 14))
            {
                SizeF size;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics graph = Graphics.FromImage(probe))
                {
                    size = graph.MeasureString(strText, font);
                }
                using (Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height))))
                using (MemoryStream ms = new MemoryStream())
                {
                    using (Graphics graph = Graphics.FromImage(bmp))
                    {
                        graph.Clear(Color.White);
                        graph.DrawString(strText, font, Brushes.Black, 0, 0);
                    }
                    bmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }
    }
}
