// Stands in for the Cake3 archive library, which no registry serves; reads zip archives through DotNetZip.
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace Cake3
{
    public class ContentType
    {
        public string fileName;
    }

    public class Cakdir3
    {
        public List<ContentType> Archive_Contents = new List<ContentType>();
        private string archiveName;

        public Cakdir3(string archiveName)
        {
            this.archiveName = archiveName;
        }

        public void List()
        {
            using (ZipFile zip = ZipFile.Read(archiveName))
                foreach (ZipEntry entry in zip)
                    Archive_Contents.Add(new ContentType { fileName = entry.FileName });
        }
    }

    public static class Utils
    {
        public static bool isArchive(string path)
        {
            return ZipFile.IsZipFile(path);
        }

        public static string ExtractFilePath(string path)
        {
            return Path.GetDirectoryName(Path.GetFullPath(path));
        }
    }
}
