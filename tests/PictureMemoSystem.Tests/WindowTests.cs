/*
 * Checks the windows and menu commands that work beside the picture: the text observer, copying a
 * picture with or without its layers and memo, the search by days, and the capture-and-paste
 * window. Each test opens its own Pms folder in name order and usually selects a picture first.
 * The modal windows that each command opens are answered in order by the Dialogs.Answer calls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PictureMemoSystem001;
using Xunit;

namespace PictureMemoSystem.Tests
{
    public class WindowTests
    {
        [Fact]
        public void TextObserverFollowsTheMemo()
        {
            using (Pms pms = new Pms("a.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                TextBox textBox1 = pms.Get<TextBox>("textBox1");
                textBox1.Text = "first";
                // The observer copies the memo when it opens and follows each later change,
                // keeping line breaks. Once closed, its box keeps the last text.
                pms.Click("textboxTextObserverToolStripMenuItem");
                TextBox observed = Pms.Find<TextBox>(Pms.Opened<FormTextObserver>(), "textBox1");
                Assert.Equal("first", observed.Text);

                textBox1.Text = "first\r\nsecond";
                Assert.Equal("first\r\nsecond", observed.Text);

                Pms.Opened<FormTextObserver>().Close();
                textBox1.Text = "third";
                Assert.Equal("first\r\nsecond", observed.Text);
            }
        }

        [Fact]
        public void CopyLayer1InsertsTheCopyRightAfterTheSelectedPicture()
        {
            using (Pms pms = new Pms("a.png", "ba.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                // Type fills the name window and presses OK. The copy is written into the folder
                // and placed right after a.png, both in order.utf8.txt and in the list, while
                // a.png stays selected.
                Dialogs.Answer(() => pms.Click("copyLayer1AfterSelectedItemToolStripMenuItem"), Dialogs.Type("a copy"));

                Assert.True(File.Exists(Path.Combine(pms.Folder, "a copy.png")));
                string[] order = { "a.png", "a copy.png", "ba.png" };
                Assert.Equal(order, File.ReadAllLines(pms.Sub("order.utf8.txt")));
                Assert.Equal(order, pms.ListItems);
                Assert.Equal("a.png", pms.Get<ListBox>("listBox1").SelectedItem);
            }
        }

        [Fact]
        public void CopyLayer123tAlsoCopiesLayersAndMemo()
        {
            using (Pms pms = new Pms("a.png", "b.png"))
            {
                pms.OpenFolder("No");
                pms.Select("b.png");
                pms.Stroke(new Point(5, 10), new Point(30, 10));
                pms.Get<TextBox>("textBox1").Text = "memo";
                // Layer 2 and the memo are saved first, because the copy is compared with the
                // saved b.png.2.png and b.png.utf8.txt. Layer 3 was never drawn, and the copy
                // leaves no b2.png.3.png.
                pms.Click("buttonSaveLayer2");
                pms.Click("buttonSaveText");
                Dialogs.Answer(() => pms.Click("copyLayer123tAfterSelectedItemToolStripMenuItem"), Dialogs.Type("b2"));

                Assert.Equal(File.ReadAllBytes(pms.Sub("b.png.2.png")), File.ReadAllBytes(pms.Sub("b2.png.2.png")));
                Assert.Equal("memo", File.ReadAllText(pms.Sub("b2.png.utf8.txt")));
                Assert.False(File.Exists(pms.Sub("b2.png.3.png")));
                Assert.Equal(new[] { "a.png", "b.png", "b2.png" }, pms.ListItems);
            }
        }

        [Fact]
        public void CopyWithEmptiedNameCopiesNothing()
        {
            using (Pms pms = new Pms("a.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                // An emptied name brings a second window, which is answered with OK. Afterwards
                // the folder still holds only a.png and the usedbypms folder: 1 + 1 = 2 entries.
                Dialogs.Answer(() => pms.Click("copyLayer1AfterSelectedItemToolStripMenuItem"), Dialogs.Type(""), Dialogs.Press("OK"));

                Assert.Equal(new[] { "a.png" }, File.ReadAllLines(pms.Sub("order.utf8.txt")));
                Assert.Equal(2, Directory.GetFiles(pms.Folder).Length + Directory.GetDirectories(pms.Folder).Length);
            }
        }

        [Fact]
        public void FindDaysAgoListsOnlyRecentPictures()
        {
            using (Pms pms = new Pms("a.png", "b.png", "C.PNG"))
            {
                Assert.Equal(new[] { "error" }, Dialogs.Answer(() => pms.Click("buttonFindDaysAgo"), Dialogs.Press("OK")));
                pms.OpenFolder("No");
                // Pms dated the pictures now, 1 hour ago and 2 hours ago. Moving b.png to 10 days
                // ago means a 3-day search keeps only a.png and C.PNG.
                File.SetLastWriteTime(Path.Combine(pms.Folder, "b.png"), DateTime.Now.AddDays(-10));
                pms.Click("buttonFindDaysAgo");
                FormSearch search = Pms.Opened<FormSearch>();

                // A value that is not a number gives an error and leaves the list unchanged.
                Pms.Find<TextBox>(search, "textBoxDays").Text = "x";
                Assert.Equal(new[] { "error" }, Dialogs.Answer(() => Pms.Find<Button>(search, "buttonFind").PerformClick(), Dialogs.Press("OK")));
                Assert.Equal(new[] { "a.png", "b.png", "C.PNG" }, pms.ListItems);

                Pms.Find<TextBox>(search, "textBoxDays").Text = "3";
                Pms.Find<Button>(search, "buttonFind").PerformClick();
                Assert.Equal(new[] { "a.png", "C.PNG" }, pms.ListItems);
                pms.Select("C.PNG");
                // The upper-case extension is still listed, and selecting it shows the third
                // picture colour.
                Assert.Equal(Pms.PictureColors[2].ToArgb(), ((Bitmap)pms.Get<PictureBox>("pictureBox1").BackgroundImage).GetPixel(1, 1).ToArgb());
            }
        }

        [Fact]
        public void CapturedImagePastesIntoTargetLayerWhereTheWindowStands()
        {
            using (Pms pms = new Pms("a.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                pms.Get<CheckBox>("checkBoxAntiAliasing").Checked = false;
                pms.PickColor(0);
                pms.Get<RadioButton>("radioButtonTargetLayer3").Checked = true;
                // A full-width red line goes to layer 3 at y 10, so a capture over the picture has
                // something to paste into layer 2.
                pms.Stroke(new Point(0, 10), new Point(39, 10));
                pms.Get<RadioButton>("radioButtonTargetLayer2").Checked = true;
                pms.Click("captureAndPasteToolStripMenuItem");
                FormCaptureAndPaste fcap = Pms.Opened<FormCaptureAndPaste>();
                PictureBox box = Pms.Find<PictureBox>(fcap, "pictureBox1");

                // Pasting before any capture only reports an error.
                Assert.Equal(new[] { "error" }, Dialogs.Answer(() => Pms.Find<Button>(fcap, "buttonPaste").PerformClick(), Dialogs.Press("OK")));
                // offset is where the capture window's picture box sits inside that window.
                // Subtracting it places the box's screen origin on the main picture box's origin.
                Point picture = pms.Get<PictureBox>("pictureBox1").PointToScreen(Point.Empty);
                Point offset = box.PointToScreen(Point.Empty) - (Size)fcap.Location;
                fcap.Location = picture - (Size)offset;
                Application.DoEvents();
                Pms.Find<Button>(fcap, "buttonCapture").PerformClick();

                pms.Mouse(box, "OnMouseClick", 5, 5);
                Pms.Find<CheckBox>(fcap, "checkBoxIgnore").Checked = true;
                // After the click at (5, 5) and with the ignore box checked, the window is shifted
                // by (3, 5). The captured line then lands on layer 2 at y 15, other points such as
                // (10, 10) stay transparent, and saving layer 2 becomes possible.
                fcap.Location = picture - (Size)offset + new Size(3, 5);
                Pms.Find<Button>(fcap, "buttonPaste").PerformClick();

                Assert.Equal(Color.FromArgb(255, 255, 0, 0), pms.Layer(2).getDot(10, 15));
                Assert.Equal(Pms.Transparent, pms.Layer(2).getDot(10, 10));
                Assert.Equal(Pms.Transparent, pms.Layer(2).getDot(39, 20));
                Assert.True(pms.Get<Button>("buttonSaveLayer2").Enabled);

                pms.Get<RadioButton>("radioButtonZoom200").Checked = true;
                // At 200% a 20-pixel screen shift is 10 layer pixels, so the line captured at y 10
                // now lands at y 20.
                fcap.Location = pms.Get<PictureBox>("pictureBox1").PointToScreen(Point.Empty) - (Size)offset + new Size(0, 20);
                Pms.Find<Button>(fcap, "buttonPaste").PerformClick();
                Assert.Equal(Color.FromArgb(255, 255, 0, 0), pms.Layer(2).getDot(20, 20));

                // A new capture replaces the box image and disposes the previous one.
                Image first = box.Image;
                Pms.Find<Button>(fcap, "buttonCapture").PerformClick();
                Assert.NotSame(first, box.Image);
                Assert.Throws<ArgumentException>(() => first.Width);
            }
        }
    }
}
