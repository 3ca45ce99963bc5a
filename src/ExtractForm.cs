/*
 * Asks for a destination folder, prefilled with the archive path minus its extension, and then
 * extracts the listed entries there, overwriting existing files.
 */
using System.IO;
using System.Windows.Forms;

namespace WindowsExplorer
{
    public class ExtractForm : Form
    {
        private TextBox folder = new TextBox();

        public ExtractForm(string archiveName, string[] entries, int mode, bool flag)
        {
            Text = "Extract to";
            folder.Text = Path.ChangeExtension(archiveName, null);
            folder.Width = 250;
            Button ok = new Button();
            ok.Text = "OK";
            ok.Top = 30;
            ok.Click += delegate
            {
                // A null entries array extracts every entry, since Extract filters only when a
                // list is given.
                new ProgressForm(true, false, null).Extract(archiveName, folder.Text, true, true, entries);
                Close();
            };
            Controls.Add(folder);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
