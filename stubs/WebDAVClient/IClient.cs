// Stand-in for the WebDAVClient library, which the NuGet registry does not serve.
// Only the members that ScanBoxLink calls, doing the WebDAV requests over HTTP.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using WebDAVClient.Model;

namespace WebDAVClient
{
    public interface IClient
    {
        string Server { get; set; }

        string BasePath { get; set; }

        Task<IEnumerable<Item>> List(string path = "/", int depth = 1);

        Task<Stream> Download(string url);

        Task DeleteFile(string url);

        Task DeleteFolder(string url);

        Task CreateDir(string url, string name);
    }
}
