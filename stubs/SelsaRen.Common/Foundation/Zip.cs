// Stand-in for the maker's zip library (SelsaRen.Common.Compress.Zip): hands on to the SharpZipLib package.
using System.IO;

namespace SelsaRen.Common.Compress.Zip
{
    public class ZipOutputStream : ICSharpCode.SharpZipLib.Zip.ZipOutputStream
    {
        public ZipOutputStream(Stream baseStream)
            : base(baseStream)
        {
        }
    }

    public class ZipEntry : ICSharpCode.SharpZipLib.Zip.ZipEntry
    {
        public ZipEntry(string name)
            : base(name)
        {
        }
    }
}
