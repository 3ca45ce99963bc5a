using System.Collections.Generic;
using System.Linq;
using System.IO;
using WindowsExplorer;
using Cake3;

namespace SharpArchiver
{
    /// <summary>
    /// Runs one Explorer context-menu command chosen by args[0] on the paths in the remaining
    /// arguments, showing the matching form.
    /// </summary>
    public class ShellExtension
    {
        public ShellExtension() { }

        [System.STAThread]
        static void Main(string[] args)
        {
            new ShellExtension().ShellContextMenu(args);
        }

        public void ShellContextMenu(string[] args)
        {
            // The first argument picks the command; the loops below start at index 1 so the
            // command word is never treated as a path.
            if (args[0] == "eh")
            {
                // One progress form is created before the loop and reused for every archive passed
                // in.
                ProgressForm CF = new ProgressForm(true, false, null);
                for (int i = 1; i <= args.Length - 1; i++)
                {
                    if (Utils.isArchive(args[i]))
                    {
                        List<string> to_extract = new List<string>();
                        Cakdir3 a = new Cakdir3(args[i]);
                        // The archive is listed first, and every listed entry name is collected so
                        // the whole archive is extracted.
                        a.List();
                        foreach (ContentType file in a.Archive_Contents)
                            to_extract.Add(file.fileName);
                        CF.Show();
                        CF.Extract(args[i], Utils.ExtractFilePath(args[i]), true, true, to_extract.ToArray());
                    }
                }
            }
            else if (args[0] == "et")
            {
                for (int i = 1; i <= args.Length - 1; i++)
                {
                    if (Utils.isArchive(args[i]))
                    {
                        // ShowDialog is modal, so each archive's form opens only after the
                        // previous one is closed.
                        ExtractForm EF = new ExtractForm(args[i], null, 0, true);
                        EF.ShowDialog();
                    }
                }
            }
            else if (args[0] == "c")
            {
                ProgressForm CF = new ProgressForm(true, false, null);
                List<string> to_add = new List<string>();
                // Folders are expanded to every file in all their subfolders; any other argument
                // is added unchanged.
                for (int i = 1; i <= args.Length - 1; i++)
                {
                    if (Directory.Exists(args[i]))
                    {
                        DirectoryInfo d = new DirectoryInfo(args[i]);
                        foreach (var file in d.GetFiles("*.*", SearchOption.AllDirectories))
                            to_add.Add(file.FullName);
                    }
                    else
                        to_add.Add(args[i]);
                }
                CF.Show();
                // The zip is named after the first path, so a first argument ending in report.txt
                // gives report.zip, and stored paths are relative to that path's directory.
                CF.Add(Utils.ExtractFilePath(args[1]) + "\\" + Path.GetFileNameWithoutExtension(args[1]) + ".zip", to_add.ToArray(), 8, "", true, "Relative", Path.GetDirectoryName(args[1]));
            }
            else if (args[0] == "enc")
            {
                // Only the first path is used; any further arguments are ignored.
                EncryptForm EF = new EncryptForm(args[1], 0);
                EF.ShowDialog();
            }
        }
    }
}
