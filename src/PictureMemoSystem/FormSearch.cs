/*
 * Lists the image files in the folder the main form has open whose last write time falls within a
 * given number of days, and passes their sorted full paths to FormSearchFindEvent subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PictureMemoSystem001
{
    public delegate void FormSearchFindEventDelegate(string[] fullPaths);

    ///<summary>
    ///開いているフォルダから、指定した日数以内に更新された画像を探す
    ///</summary>
    public partial class FormSearch : Form
    {
        public event FormSearchFindEventDelegate FormSearchFindEvent;

        private string[] extensions;
        private FormPMS formPMS;

        public FormSearch(string rootFolder, string[] extensions, FormPMS formPMS)
        {
            InitializeComponent();
            labelRootFolder.Text = rootFolder;
            this.extensions = extensions;
            this.formPMS = formPMS;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            int days;
            if (!int.TryParse(textBoxDays.Text, out days))
            {
                MessageBox.Show("input number of days", "error");
                return;
            }
            //検索ウィンドウを開いた後に別のフォルダが開かれることがある
            string rootFolder = formPMS.getRootFolderPath();
            labelRootFolder.Text = rootFolder;
            // The limit counts back from this moment, not from midnight: entering 1 at 15:00 keeps
            // files written since 15:00 yesterday.
            DateTime limit = DateTime.Now.AddDays(-days);

            List<string> found = new List<string>();
            foreach (string s in Directory.GetFiles(rootFolder))
            {
                // Only the top level of the folder is searched. Extensions must be stored in lower
                // case with the leading dot, because that is how Path.GetExtension returns them
                // after ToLower.
                if (Array.IndexOf(extensions, Path.GetExtension(s).ToLower()) >= 0 && File.GetLastWriteTime(s) >= limit)
                {
                    found.Add(s);
                }
            }
            found.Sort();

            // The event fires even when nothing matched, and then it carries an empty array.
            FormSearchFindEventDelegate find = FormSearchFindEvent;
            if (find != null) { find(found.ToArray()); }
        }
    }
}
