// Stand-in for the scanner/printer device (an MFP, model N610 or M612), which can't be had here.
// It is not the device: it answers only what ScanBoxLink sends, on 127.0.0.1.
//   port 80: the login CGI (POST /.cgi-bin/login.cgi) and WebDAV on the N610 folder under /boxroot/
//   port 81: WebDAV on the M612 folder under /
// WebDAV: PROPFIND, GET, DELETE, MKCOL on folders of this machine. No HTTPS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Device
{
    public class DeviceServer
    {
        private static readonly XNamespace Dav = "DAV:";

        private readonly IDictionary<string, string> accounts;

        /// <param name="accounts">user ID to password; none means the device asks for no login</param>
        public DeviceServer(string n610Folder, string m612Folder, IDictionary<string, string> accounts)
        {
            this.accounts = accounts;
            Listen(80, "/boxroot/", n610Folder);
            Listen(81, "/", m612Folder);
        }

        private void Listen(int port, string root, string folder)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context, root, folder));
                }
            }) { IsBackground = true }.Start();
        }

        private void Handle(HttpListenerContext context, string root, string folder)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            try
            {
                string path = Uri.UnescapeDataString(request.RawUrl.Split('?')[0]);
                if (request.HttpMethod == "POST" && path == "/.cgi-bin/login.cgi")
                {
                    Login(request, response);
                }
                else if (path.TrimEnd('/') + "/" == root || path.StartsWith(root))
                {
                    string local = Path.Combine(folder, path.Length > root.Length ? path.Substring(root.Length).TrimEnd('/') : "");
                    WebDav(request, response, local, path);
                }
                else
                {
                    response.StatusCode = 404;
                }
            }
            catch (Exception exc)
            {
                response.StatusCode = 500;
                Console.Error.WriteLine(exc);
            }
            response.Close();
        }

        /// <summary>
        /// The reply's first element holds the result code at index 13 of its text.
        /// auth_type_req: 1 when the device has user accounts, else 0. dav_login: 0 when the ID and
        /// password match an account, else 1.
        /// </summary>
        private void Login(HttpListenerRequest request, HttpListenerResponse response)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in new StreamReader(request.InputStream).ReadToEnd().Split('&'))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                if (parts.Length == 2)
                    form[parts[0]] = Uri.UnescapeDataString(parts[1].Replace('+', ' '));
            }
            string type, id, password, known;
            form.TryGetValue("type", out type);
            form.TryGetValue("tb_login_id", out id);
            form.TryGetValue("tb_login_pw", out password);

            int code;
            if (type == "auth_type_req")
                code = accounts.Count > 0 ? 1 : 0;
            else
                code = id != null && accounts.TryGetValue(id, out known) && known == password ? 0 : 1;
            Write(response, 200, "text/xml", new XElement("script", new XElement("result", "result_code: " + code)).ToString(SaveOptions.DisableFormatting));
        }

        private void WebDav(HttpListenerRequest request, HttpListenerResponse response, string local, string path)
        {
            bool isFile = File.Exists(local), isFolder = Directory.Exists(local);
            switch (request.HttpMethod)
            {
                case "PROPFIND":
                    if (!isFile && !isFolder) { response.StatusCode = 404; return; }
                    XElement multistatus = new XElement(Dav + "multistatus", Entry(local, path));
                    // The Depth request header is not read here, so a folder always gives its own
                    // entry plus one level of children, while WebDAV (RFC 4918) has a PROPFIND
                    // with Depth 0 return the resource alone.
                    if (isFolder)
                    {
                        string folderPath = path.TrimEnd('/') + "/";
                        foreach (string child in Directory.GetFileSystemEntries(local).OrderBy(name => name))
                            multistatus.Add(Entry(child, folderPath + Path.GetFileName(child)));
                    }
                    Write(response, 207, "text/xml", multistatus.ToString());
                    return;
                case "GET":
                    if (!isFile) { response.StatusCode = 404; return; }
                    response.ContentType = ContentType(local);
                    byte[] body = File.ReadAllBytes(local);
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                    return;
                case "DELETE":
                    if (isFile) File.Delete(local);
                    else if (isFolder) Directory.Delete(local, true);
                    response.StatusCode = isFile || isFolder ? 204 : 404;
                    return;
                case "MKCOL":
                    if (isFile || isFolder) { response.StatusCode = 405; return; }
                    if (!Directory.Exists(Path.GetDirectoryName(local))) { response.StatusCode = 409; return; }
                    Directory.CreateDirectory(local);
                    response.StatusCode = 201;
                    return;
                default:
                    response.StatusCode = 405;
                    return;
            }
        }

        private static XElement Entry(string local, string path)
        {
            bool isFolder = Directory.Exists(local);
            string href = string.Join("/", path.Split('/').Select(Uri.EscapeDataString)) + (isFolder && !path.EndsWith("/") ? "/" : "");
            XElement prop = new XElement(Dav + "prop",
                new XElement(Dav + "displayname", Path.GetFileName(local.TrimEnd('/'))),
                new XElement(Dav + "getcontenttype", isFolder ? "httpd/unix-directory" : ContentType(local)),
                new XElement(Dav + "getlastmodified", (isFolder ? Directory.GetLastWriteTimeUtc(local) : File.GetLastWriteTimeUtc(local)).ToString("r")),
                new XElement(Dav + "resourcetype", isFolder ? new XElement(Dav + "collection") : null));
            if (!isFolder)
                prop.Add(new XElement(Dav + "getcontentlength", new FileInfo(local).Length));
            return new XElement(Dav + "response",
                new XElement(Dav + "href", href),
                new XElement(Dav + "propstat", prop, new XElement(Dav + "status", "HTTP/1.1 200 OK")));
        }

        private static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLower())
            {
                case ".pdf": return "application/pdf";
                case ".tif":
                case ".tiff": return "image/tiff";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                default: return "application/octet-stream";
            }
        }

        private static void Write(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
