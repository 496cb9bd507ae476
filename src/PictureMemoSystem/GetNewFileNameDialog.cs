/*
 * Asks for a new file name beside the old one, starting from a suggested name. On OK, the edited
 * name is stored in the form's Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictureMemoSystem001
{
    ///<summary>
    ///コピー先のファイル名(拡張子なし)を尋ねる。OKの後、Textが新しい名前になる
    ///</summary>
    public partial class GetNewFileNameDialog : Form
    {
        public GetNewFileNameDialog(Font font, string oldFilename, string newFname)
        {
            InitializeComponent();
            labelOldFileName.Font = font;
            textBoxNewFileName.Font = font;
            labelOldFileName.Text = oldFilename;
            textBoxNewFileName.Text = newFname;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The form's title property holds the result, so the title bar also shows the chosen
            // name.
            this.Text = textBoxNewFileName.Text;
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
