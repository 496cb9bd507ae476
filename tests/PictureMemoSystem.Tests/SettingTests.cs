/*
 * Checks settings that outlast one picture: the text box font, which is written under the folder
 * and read back when the folder is reopened from the history menu; the prompts that guard an
 * unsaved stroke; the switch that disables the list; and the picture box copy put on the
 * clipboard. Each test builds its own folder through Pms and works the window through its
 * controls.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PictureMemoSystem.Tests
{
    public class SettingTests
    {
        [Fact]
        public void ChosenFontIsSavedAndComesBackWhenFolderOpensAgain()
        {
            using (Pms pms = new Pms("a.png"))
            {
                // With no folder open, the font menu only shows one window titled error, so the
                // font dialog can be reached only after OpenFolder.
                Assert.Equal(new[] { "error" }, Dialogs.Answer(() => pms.Click("textBoxFontToolStripMenuItem"), Dialogs.Press("OK")));
                pms.OpenFolder("No");
                Font chosen = new Font(FontFamily.GenericSerif, 20f);
                Dialogs.Answer(() => pms.Click("textBoxFontToolStripMenuItem"), Dialogs.Choose<FontDialog>(d => d.Font = chosen));
                Assert.Equal(20f, pms.Get<TextBox>("textBox1").Font.Size);
                Assert.Contains("20pt", File.ReadAllText(pms.Sub("fontsettingtextbox.utf8.txt")));

                pms.Form.Dispose();
                pms.Start();
                // A fresh FormPMS starts with its default font. Only reopening the folder through
                // the first history entry brings 20pt back, and that entry is this folder's
                // because Pms deletes the history file on setup.
                Assert.NotEqual(20f, pms.Get<TextBox>("textBox1").Font.Size);
                pms.Get<ToolStripMenuItem>("historyToolStripMenuItem").DropDownItems[0].PerformClick();
                Assert.Equal(20f, pms.Get<TextBox>("textBox1").Font.Size);
                Assert.Equal(chosen.Name, pms.Get<TextBox>("textBox1").Font.Name);
            }
        }

        [Fact]
        public void UnsavedChangesAskBeforeAnotherPictureOrClosing()
        {
            using (Pms pms = new Pms("a.png", "b.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                pms.Stroke(new Point(5, 10), new Point(30, 10));
                Color stroke = pms.Laster.GetPixel(15, 10);

                // Answering No keeps a.png selected and its stroke in laster. Answering Yes later
                // lets the switch go ahead, and b.png shows no stroke at (15, 10).
                pms.Select("b.png", Dialogs.Press("No"));
                Assert.Equal("a.png", pms.Get<ListBox>("listBox1").SelectedItem);
                Assert.Equal(stroke, pms.Laster.GetPixel(15, 10));

                Dialogs.Answer(() => pms.Form.Close(), Dialogs.Press("No"));
                Assert.True(pms.Form.Visible);

                pms.Select("b.png", Dialogs.Press("Yes"));
                Assert.Equal(Pms.Transparent, pms.Laster.GetPixel(15, 10));
                // Going back to a.png must open no window, because Select with no answers asserts
                // that none appears.
                pms.Select("a.png");

                pms.Get<CheckBox>("checkBoxListboxEnabled").Checked = false;
                Assert.False(pms.Get<ListBox>("listBox1").Enabled);
            }
        }

        [Fact]
        public void PrintScreenPutsPictureBoxOnClipboard()
        {
            using (Pms pms = new Pms("a.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                pms.Get<RadioButton>("radioButtonZoom200").Checked = true;
                Application.DoEvents();
                pms.Click("buttonPrintScreenPicturebox");

                // Mono gives no image back through Clipboard.GetImage; it keeps what this process put on the X clipboard here
                object clipboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Clipboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Image image = (Image)clipboard.GetType().GetField("image_source", Pms.Any).GetValue(clipboard);
                // At 200% zoom the copy is twice the 40 x 30 picture, which is 80 x 60, and it
                // shows the white picture colour.
                Assert.Equal(new Size(Pms.W * 2, Pms.H * 2), image.Size);
                Assert.Equal(Pms.PictureColors[0].ToArgb(), ((Bitmap)image).GetPixel(10, 10).ToArgb());
            }
        }
    }
}
