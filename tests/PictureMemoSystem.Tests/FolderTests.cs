/*
 * Checks what opening a folder produces through the Pms test helper: the order file, the two font
 * setting files, and the history file and menu. It also checks how the answer to the ordering
 * prompt chooses between last-write-time order and name order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PictureMemoSystem.Tests
{
    public class FolderTests
    {
        [Fact]
        public void OpenFolderMakesOrderByLastWriteTimeFontSettingsAndHistory()
        {
            using (Pms pms = new Pms("a.png", "b.png", "c.bmp"))
            {
                // a.png is dated one day back, and the expected order puts it first.
                File.SetLastWriteTime(Path.Combine(pms.Folder, "a.png"), DateTime.Now.AddDays(-1));
                var titles = pms.OpenFolder("Yes");

                // The first title is skipped; the rest are the two create prompts and the ordering
                // prompt, which is answered Yes.
                Assert.Equal(new[] { "create", "create", "orderfile order" }, titles.Skip(1));
                string[] order = { "a.png", "c.bmp", "b.png" };
                Assert.Equal(order, File.ReadAllLines(pms.Sub("order.utf8.txt")));
                Assert.Equal(order, pms.ListItems);
                Assert.True(File.Exists(pms.Sub("fontsettingtextbox.utf8.txt")));
                Assert.True(File.Exists(pms.Sub("fontsettinglistbox.utf8.txt")));
                Assert.Contains(pms.Folder, File.ReadAllLines(Pms.HistoryPath));
                ToolStripMenuItem history = pms.Get<ToolStripMenuItem>("historyToolStripMenuItem");
                Assert.Equal(new[] { pms.Folder }, history.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void OpenFolderAnsweredNoOrdersByName()
        {
            using (Pms pms = new Pms("b.png", "a.png", "C.PNG"))
            {
                pms.OpenFolder("No");
                // Name order ignores case here: C.PNG comes after b.png, whereas an ordinal
                // comparison would put it first.
                Assert.Equal(new[] { "a.png", "b.png", "C.PNG" }, File.ReadAllLines(pms.Sub("order.utf8.txt")));
                Assert.Equal(new[] { "a.png", "b.png", "C.PNG" }, pms.ListItems);
            }
        }

        [Fact]
        public void HistoryReopensFolderAndAppendsPicturesMissingFromOrder()
        {
            using (Pms pms = new Pms("a.png", "b.png", "c.png"))
            {
                Directory.CreateDirectory(Path.Combine(pms.Folder, "usedbypms"));
                // The order file lists c.png and gone.png, which does not exist, and the history
                // holds this folder. The form is then restarted so that it reads that history.
                File.WriteAllText(pms.Sub("order.utf8.txt"), "c.png\ngone.png\n");
                File.WriteAllText(Pms.HistoryPath, pms.Folder);
                pms.Form.Dispose();
                pms.Start();

                ToolStripMenuItem history = pms.Get<ToolStripMenuItem>("historyToolStripMenuItem");
                var titles = Dialogs.Answer(() => history.DropDownItems[0].PerformClick(), Dialogs.Press("OK"));

                Assert.Equal(new[] { "add to orderfile" }, titles);
                // Pictures missing from the order file are appended after its entries, and
                // gone.png stays in the file. The old content is kept in .bak, and the list shows
                // only the files that exist.
                Assert.Equal(new[] { "c.png", "gone.png", "a.png", "b.png" }, File.ReadAllLines(pms.Sub("order.utf8.txt")));
                Assert.Equal("c.png\ngone.png\n", File.ReadAllText(pms.Sub("order.utf8.txt.bak")));
                Assert.Equal(new[] { "c.png", "a.png", "b.png" }, pms.ListItems);
                Assert.Equal(pms.Folder, pms.Get<Label>("labelRootFolder").Text);
            }
        }
    }
}
