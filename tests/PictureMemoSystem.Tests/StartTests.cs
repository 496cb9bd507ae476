/*
 * Checks a new main window before any folder is opened: showing it opens no modal window, and its
 * picture box, panel and transparent colour start with the expected values.
 */
using System.Drawing;
using System.Windows.Forms;
using PictureMemoSystem001;
using Xunit;

namespace PictureMemoSystem.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithResourceColoursAndNoMessage()
        {
            FormPMS form = null;
            // Answer with no answers fails the test if creating or showing the form raises any
            // modal window.
            Dialogs.Answer(() => { form = new FormPMS(); form.Show(); });
            using (form)
            {
                PictureBox pictureBox1 = (PictureBox)typeof(FormPMS).GetField("pictureBox1", Pms.Any).GetValue(form);
                Panel panel1 = (Panel)typeof(FormPMS).GetField("panel1", Pms.Any).GetValue(form);
                Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), pictureBox1.BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(253, 245, 230).ToArgb(), panel1.BackColor.ToArgb());
                Assert.Equal(Pms.Transparent, typeof(FormPMS).GetField("transparent", Pms.Any).GetValue(form));
            }
        }
    }
}
