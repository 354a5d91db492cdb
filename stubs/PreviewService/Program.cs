// Stand-in for the preview web service that renders designs (TemplatePreview), which can't be had
// here. It is not the real service: it listens on 127.0.0.1 at the port of base_url in the shipped
// autocomp/Contract.xml, checks the HTTP Basic credentials, the application id, the API version,
// the service id and the fields the client sends, and answers a plain PNG whose long edge is the
// requested size, in the proportions of the design's paper (Width/Height in its Design.xml).
//
// Start it (after the build) with:  mono bin/PreviewService.exe [path to Contract.xml]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Ionic.Zip;

namespace PreviewService
{
    public class Program
    {
        public const string PreviewPath = "/jasmine/lilac2/sm/TemplatePreview";

        /// <summary>The long edge (px) and border fields: the properties of the client's Lilac.Param.</summary>
        public const string LongEdgeField = "param1";
        public const string BorderField = "param2";

        public static void Main(string[] args)
        {
            string contractPath = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autocomp", "Contract.xml");
            using (var server = new Server(contractPath))
            {
                server.Start();
                Console.WriteLine("Preview stand-in listening on {0}", server.Prefix);
                server.Wait();
            }
        }
    }

    /// <summary>
    /// The HTTP listener; tests start and stop it in their own process.
    /// </summary>
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly XElement contract;
        private readonly System.Threading.ManualResetEvent stopped = new System.Threading.ManualResetEvent(false);

        public string Prefix { get; private set; }

        public Server(string contractPath)
        {
            contract = XElement.Load(contractPath);
            Uri baseUrl = new Uri((string)contract.Element("base_url"));
            Prefix = string.Format("http://127.0.0.1:{0}/", baseUrl.Port);
            listener.Prefixes.Add(Prefix);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnContext, null);
        }

        public void Wait()
        {
            stopped.WaitOne();
        }

        public void Dispose()
        {
            listener.Close();
            stopped.Set();
        }

        private void OnContext(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                Respond(context);
            }
            catch (Exception e)
            {
                Answer(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
            }
        }

        private void Respond(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod != "POST" || request.Url.AbsolutePath != Program.PreviewPath)
            {
                Answer(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }

            string expected = Convert.ToBase64String(Encoding.UTF8.GetBytes((string)contract.Element("user") + ":" + (string)contract.Element("password")));
            if (request.Headers["Authorization"] != "Basic " + expected)
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic");
                Answer(context, 401, "text/plain", Encoding.UTF8.GetBytes("unauthorized"));
                return;
            }

            Dictionary<string, byte[]> fields = Multipart.Parse(request);
            string error = Check(fields);
            if (error != null)
            {
                Answer(context, 400, "text/plain", Encoding.UTF8.GetBytes(error));
                return;
            }

            int longEdge = int.Parse(Text(fields, Program.LongEdgeField), CultureInfo.InvariantCulture);
            bool border = bool.Parse(Text(fields, Program.BorderField));
            Answer(context, 200, "image/png", Render(fields["file"], longEdge, border));
        }

        /// <summary>
        /// The fields the client must send; null when they are all right.
        /// </summary>
        private string Check(Dictionary<string, byte[]> fields)
        {
            if (Text(fields, "applicationId") != (string)contract.Element("appication_id"))
            {
                return "unknown applicationId";
            }
            if (Text(fields, "apiversion") != "2.0")
            {
                return "unsupported apiversion";
            }
            string serviceID = Text(fields, "service_id");
            if (string.IsNullOrEmpty(serviceID) || !contract.Element("service_ids").Elements("service_id").Any(s => s.Value == serviceID))
            {
                return "unknown service_id";
            }
            int longEdge;
            if (!int.TryParse(Text(fields, Program.LongEdgeField), NumberStyles.None, CultureInfo.InvariantCulture, out longEdge) || longEdge <= 0)
            {
                return "bad " + Program.LongEdgeField;
            }
            bool border;
            if (!bool.TryParse(Text(fields, Program.BorderField), out border))
            {
                return "bad " + Program.BorderField;
            }
            if (!fields.ContainsKey("file"))
            {
                return "no file";
            }
            return null;
        }

        /// <summary>
        /// A plain white image, long edge as asked, in the paper's proportions, with a frame when
        /// a border is asked for.
        /// </summary>
        private static byte[] Render(byte[] zip, int longEdge, bool border)
        {
            decimal width = 1, height = 1;
            using (ZipFile file = ZipFile.Read(new MemoryStream(zip)))
            {
                ZipEntry design = file.Entries.FirstOrDefault(e => e.FileName == "Design.xml");
                if (design != null)
                {
                    var stream = new MemoryStream();
                    design.Extract(stream);
                    stream.Position = 0;
                    XElement info = XElement.Load(stream).Descendants("class").FirstOrDefault(c => (string)c.Attribute("id") == "TemplateInfo");
                    if (info != null)
                    {
                        width = Size(info, "Width", width);
                        height = Size(info, "Height", height);
                    }
                }
            }

            int w = width >= height ? longEdge : Math.Max(1, (int)Math.Round(longEdge * width / height));
            int h = height >= width ? longEdge : Math.Max(1, (int)Math.Round(longEdge * height / width));
            using (var bitmap = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (var output = new MemoryStream())
            {
                g.Clear(Color.White);
                if (border)
                {
                    g.DrawRectangle(Pens.Gray, 0, 0, w - 1, h - 1);
                }
                bitmap.Save(output, ImageFormat.Png);
                return output.ToArray();
            }
        }

        private static decimal Size(XElement info, string id, decimal fallback)
        {
            decimal value;
            XElement item = info.Elements("item").FirstOrDefault(i => (string)i.Attribute("id") == id);
            return item != null && decimal.TryParse(item.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value > 0 ? value : fallback;
        }

        private static string Text(Dictionary<string, byte[]> fields, string name)
        {
            byte[] value;
            return fields.TryGetValue(name, out value) ? Encoding.UTF8.GetString(value) : null;
        }

        private static void Answer(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            // Each answer closes its connection, so no client keeps one to a server that has since stopped.
            context.Response.KeepAlive = false;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// Reads a multipart/form-data body into its fields (name to raw bytes).
    /// </summary>
    public static class Multipart
    {
        public static Dictionary<string, byte[]> Parse(HttpListenerRequest request)
        {
            var fields = new Dictionary<string, byte[]>();
            string boundary = request.ContentType == null ? null : request.ContentType.Split(';')
                .Select(p => p.Trim()).Where(p => p.StartsWith("boundary=")).Select(p => p.Substring(9).Trim('"')).FirstOrDefault();
            if (boundary == null)
            {
                return fields;
            }

            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }

            // Latin-1 keeps one char per byte, so positions in the text are positions in the body.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            string delimiter = "--" + boundary;
            int start = text.IndexOf(delimiter);
            while (start >= 0)
            {
                int headerStart = start + delimiter.Length + 2;
                int next = text.IndexOf("\r\n" + delimiter, headerStart);
                if (next < 0)
                {
                    break;
                }
                int headerEnd = text.IndexOf("\r\n\r\n", headerStart);
                if (headerEnd >= 0 && headerEnd < next)
                {
                    string headers = text.Substring(headerStart, headerEnd - headerStart);
                    string name = headers.Split(';').Select(p => p.Trim()).Where(p => p.StartsWith("name=")).Select(p => p.Substring(5).Trim('"')).FirstOrDefault();
                    if (name != null)
                    {
                        int dataStart = headerEnd + 4;
                        byte[] data = new byte[next - dataStart];
                        Array.Copy(body, dataStart, data, 0, data.Length);
                        fields[name] = data;
                    }
                }
                start = next + 2;
            }
            return fields;
        }
    }
}
