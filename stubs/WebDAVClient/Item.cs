// Stand-in for the WebDAVClient library: one entry of a PROPFIND listing.
using System;

namespace WebDAVClient.Model
{
    public class Item
    {
        public string DisplayName { get; set; }

        public string ContentType { get; set; }

        public DateTime? LastModified { get; set; }

        public long? ContentLength { get; set; }
    }
}
