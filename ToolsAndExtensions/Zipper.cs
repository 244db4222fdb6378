using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Elvilix.ToolsAndExtensions
{
    public static class Zipper
    {
        /// <summary>
        /// Text the server sends packed: base64 of the GZip-compressed UTF-8 text. Empty input
        /// gives "".
        /// </summary>
        public static string UnZip(string packed)
        {
            if (string.IsNullOrEmpty(packed))
                return "";

            using (var input = new MemoryStream(Convert.FromBase64String(packed)))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
