/*
 * Drives the main form through selecting pictures, loading and saving layer files and memos, and
 * drawing and erasing strokes, all via the Pms helper.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PictureMemoSystem.Tests
{
    public class PictureTests
    {
        static readonly Color Red = Color.FromArgb(255, 255, 0, 0), Blue = Color.FromArgb(255, 0, 0, 255);

        /// <summary>
        /// Writes a w by h transparent bitmap with a single coloured dot at (5,5) to pms.Sub(name).
        /// </summary>
        static void SaveLayer(Pms pms, string name, int w, int h, Color c)
        {
            using (Bitmap bmp = Pms.Filled(w, h, Pms.Transparent))
            {
                bmp.SetPixel(5, 5, c);
                bmp.Save(pms.Sub(name));
            }
        }

        [Fact]
        public void SelectLoadsPictureLayersAndMemo()
        {
            using (Pms pms = new Pms("a.png"))
            {
                pms.OpenFolder("No");
                // Layer files are named after the picture with .2.png and .3.png added, and the
                // memo with .utf8.txt added.
                SaveLayer(pms, "a.png.2.png", Pms.W, Pms.H, Red);
                SaveLayer(pms, "a.png.3.png", Pms.W, Pms.H, Blue);
                File.WriteAllText(pms.Sub("a.png.utf8.txt"), "memo of a");
                pms.Click("goToNormalModeToolStripMenuItem");
                pms.Select("a.png");

                Assert.Equal("memo of a", pms.Get<TextBox>("textBox1").Text);
                Assert.Equal(new Size(Pms.W, Pms.H), pms.Laster.Size);
                // At the shared dot the composite shows layer 3's blue over layer 2's red, while
                // layer 2 itself still holds red.
                Assert.Equal(Blue, pms.Laster.GetPixel(5, 5));
                Assert.Equal(Red, pms.Layer(2).getDot(5, 5));
                // The colours are compared through ToArgb because Color equality also compares
                // names. At this dot the picture's own colour shows through.
                Assert.Equal(Pms.PictureColors[0].ToArgb(), pms.Laster.GetPixel(6, 6).ToArgb());
            }
        }

        [Fact]
        public void LayerFileOfAnotherSizeGivesBlankLayer()
        {
            using (Pms pms = new Pms("a.png"))
            {
                pms.OpenFolder("No");
                SaveLayer(pms, "a.png.2.png", 10, 10, Red);
                // A layer file whose size differs from the picture brings up a dialog, which is
                // answered OK, and the layer then comes up blank.
                pms.Select("a.png", Dialogs.Press("OK"));

                Assert.Equal(Pms.Transparent, pms.Layer(2).getDot(5, 5));
                Assert.Equal(Pms.Transparent, pms.Laster.GetPixel(5, 5));
            }
        }

        [Fact]
        public void DrawEraseSaveAndLoadAgain()
        {
            using (Pms pms = new Pms("a.png", "b.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                pms.PickColor(0);
                // A stroke with colour 0 on layer 2, which the assertions below show as red,
                // enables that layer's save button.
                pms.Stroke(new Point(5, 10), new Point(30, 10));
                Assert.True(pms.Get<Button>("buttonSaveLayer2").Enabled);
                Assert.Equal(Red, pms.Laster.GetPixel(15, 10));

                pms.Get<RadioButton>("radioButtonTargetLayer3").Checked = true;
                pms.PickColor(4);
                pms.Stroke(new Point(5, 20), new Point(30, 20));
                pms.Get<RadioButton>("radioButtonErase").Checked = true;
                // Erasing across x=20 on layer 3 clears (20,20) of the blue line, while (10,20)
                // stays blue.
                pms.Stroke(new Point(20, 15), new Point(20, 25));
                pms.Get<TextBox>("textBox1").Text = "memo";
                pms.Click("buttonSaveLayer2");
                pms.Click("buttonSaveLayer3");
                pms.Click("buttonSaveText");
                Assert.False(pms.Get<Button>("buttonSaveLayer2").Enabled);

                using (Bitmap saved = new Bitmap(pms.Sub("a.png.2.png"))) { Assert.Equal(Red, saved.GetPixel(15, 10)); Assert.Equal(Pms.Transparent, saved.GetPixel(15, 2)); }
                using (Bitmap saved = new Bitmap(pms.Sub("a.png.3.png"))) { Assert.Equal(Blue, saved.GetPixel(10, 20)); Assert.Equal(Pms.Transparent, saved.GetPixel(20, 20)); }
                // Switching to b.png, which has no memo, empties the text box; going back to a.png
                // brings back the memo and both strokes.
                pms.Select("b.png");
                Assert.Equal("", pms.Get<TextBox>("textBox1").Text);
                pms.Select("a.png");
                Assert.Equal("memo", pms.Get<TextBox>("textBox1").Text);
                Assert.Equal(Red, pms.Laster.GetPixel(15, 10));
                Assert.Equal(Blue, pms.Laster.GetPixel(10, 20));
            }
        }

        [Fact]
        public void DrawAfterEraseTakesBackTheDrawColour()
        {
            using (Pms pms = new Pms("a.png"))
            {
                pms.OpenFolder("No");
                pms.Select("a.png");
                pms.Get<RadioButton>("radioButtonErase").Checked = true;
                pms.Get<RadioButton>("radioButtonDraw").Checked = true;
                // No colour is picked here, yet the stroke comes out blue, so choosing Draw again
                // ends the erase mode instead of painting transparent.
                pms.Stroke(new Point(5, 10), new Point(30, 10));
                Assert.Equal(Blue, pms.Layer(2).getDot(15, 10));
            }
        }
    }
}
