/*
 * Runs zip work through DotNetZip. Extract copies matching entries of an existing archive into a
 * folder. Add opens or creates an archive, sets its level and optional password, and stores each
 * file before saving.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace WindowsExplorer
{
    public class ProgressForm : Form
    {
        public ProgressForm(bool first, bool second, Form owner) { }

        public void Extract(string archiveName, string extractTo, bool first, bool second, string[] entries)
        {
            Text = "Extracting " + Path.GetFileName(archiveName);
            // Entries are matched against each entry's exact stored FileName.
            using (ZipFile zip = ZipFile.Read(archiveName))
                foreach (ZipEntry entry in zip)
                    if (entries == null || Array.IndexOf(entries, entry.FileName) >= 0)
                        entry.Extract(extractTo, ExtractExistingFileAction.OverwriteSilently);
        }

        public void Add(string archiveName, string[] files, int level, string password, bool first, string folderMode, string baseFolder)
        {
            Text = "Adding to " + Path.GetFileName(archiveName);
            using (ZipFile zip = File.Exists(archiveName) ? ZipFile.Read(archiveName) : new ZipFile(archiveName))
            {
                // The int is cast straight to the zlib enum, so 8 gives Level8.
                zip.CompressionLevel = (Ionic.Zlib.CompressionLevel)level;
                // An empty password leaves the archive unencrypted.
                if (password != "")
                    zip.Password = password;
                // Every file must lie under baseFolder, or Substring throws when its folder path
                // is shorter.
                foreach (string file in files)
                    zip.UpdateFile(file, Path.GetDirectoryName(file).Substring(baseFolder.Length));
                // Changes reach disk only on Save.
                zip.Save();
            }
        }
    }
}
