// Stand-in for the WebDAVClient library, which the NuGet registry does not serve.
// Sends PROPFIND, GET, DELETE and MKCOL with the given credential; a failed request throws.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using WebDAVClient.Model;

namespace WebDAVClient
{
    public class Client : IClient
    {
        private readonly HttpClient httpClient;

        public Client(NetworkCredential credential)
        {
            httpClient = new HttpClient(new HttpClientHandler { Credentials = credential });
        }

        public string Server { get; set; }

        public string BasePath { get; set; }

        /// <summary>
        /// Lists the children of Server + BasePath + path, without the listed folder itself.
        /// </summary>
        public async Task<IEnumerable<Item>> List(string path = "/", int depth = 1)
        {
            string folder = Regex.Replace(BasePath + "/" + path, "/+", "/");
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod("PROPFIND"), Escape(Server + folder));
            request.Headers.Add("Depth", depth.ToString());
            HttpResponseMessage response = await Send(request);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(await response.Content.ReadAsStringAsync());
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("d", "DAV:");

            List<Item> items = new List<Item>();
            foreach (XmlNode node in doc.SelectNodes("//d:response", ns))
            {
                string href = Uri.UnescapeDataString(node.SelectSingleNode("d:href", ns).InnerText);
                if (href.TrimEnd('/') == folder.TrimEnd('/'))
                    continue;
                XmlNode prop = node.SelectSingleNode("d:propstat/d:prop", ns);
                string modified = prop.SelectSingleNode("d:getlastmodified", ns)?.InnerText;
                string length = prop.SelectSingleNode("d:getcontentlength", ns)?.InnerText;
                items.Add(new Item
                {
                    DisplayName = prop.SelectSingleNode("d:displayname", ns).InnerText,
                    ContentType = prop.SelectSingleNode("d:getcontenttype", ns).InnerText,
                    LastModified = modified == null ? (DateTime?)null : DateTime.Parse(modified),
                    ContentLength = length == null ? (long?)null : long.Parse(length)
                });
            }
            return items;
        }

        public async Task<Stream> Download(string url)
        {
            HttpResponseMessage response = await Send(new HttpRequestMessage(HttpMethod.Get, Escape(url)));
            return await response.Content.ReadAsStreamAsync();
        }

        public Task DeleteFile(string url)
        {
            return Send(new HttpRequestMessage(HttpMethod.Delete, Escape(url)));
        }

        public Task DeleteFolder(string url)
        {
            return Send(new HttpRequestMessage(HttpMethod.Delete, Escape(url)));
        }

        public Task CreateDir(string url, string name)
        {
            return Send(new HttpRequestMessage(new HttpMethod("MKCOL"), Escape(url + name + "/")));
        }

        private async Task<HttpResponseMessage> Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = await httpClient.SendAsync(request);
            // A failed status surfaces here as an HttpRequestException, whereas the WebDAVClient
            // library throws its own WebDAVException.
            response.EnsureSuccessStatusCode();
            return response;
        }

        /// <summary>
        /// Escapes each path segment of a full URL, so that names with spaces or colons reach the
        /// server as they are.
        /// </summary>
        private static Uri Escape(string url)
        {
            int pathStart = url.IndexOf('/', url.IndexOf("://") + 3);
            string path = string.Join("/", url.Substring(pathStart).Split('/').Select(Uri.EscapeDataString));
            return new Uri(url.Substring(0, pathStart) + path);
        }
    }
}
