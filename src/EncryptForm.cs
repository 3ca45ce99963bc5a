/*
 * Asks for a password and then packs the given file alone into a zip beside it with the same base
 * name, encrypted with that password at compression level 8.
 */
using System.IO;
using System.Windows.Forms;

namespace WindowsExplorer
{
    public class EncryptForm : Form
    {
        private TextBox password = new TextBox();

        public EncryptForm(string fileName, int mode)
        {
            Text = "Encrypt";
            password.UseSystemPasswordChar = true;
            Button ok = new Button();
            ok.Text = "OK";
            ok.Top = 30;
            ok.Click += delegate
            {
                // An empty password does nothing and leaves the form open.
                if (password.Text == "")
                    return;
                // The base folder is the file's own folder, so C:\a\b.txt goes into C:\a\b.zip at
                // the archive root.
                new ProgressForm(true, false, null).Add(Path.ChangeExtension(fileName, ".zip"), new[] { fileName }, 8, password.Text, true, "Relative", Path.GetDirectoryName(fileName));
                Close();
            };
            Controls.Add(password);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
