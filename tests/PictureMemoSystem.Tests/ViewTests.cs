/*
 * Checks how the main window shows a picture and its layers: zoom set by radio button and track
 * bar, layer and text visibility, light and normal mode, saving the composed image, and the
 * thumbnail window. Opened gives each test a two-picture folder with a.png selected, anti-aliasing
 * off and red picked, so strokes leave exact red pixels to assert on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PictureMemoSystem.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// Opaque red, the colour that PickColor(0) selects.
        /// </summary>
        static readonly Color Red = Color.FromArgb(255, 255, 0, 0);

        static Pms Opened()
        {
            Pms pms = new Pms("a.png", "b.png");
            pms.OpenFolder("No");
            pms.Select("a.png");
            // Anti-aliased edges could hold blended colours instead of Red.
            pms.Get<CheckBox>("checkBoxAntiAliasing").Checked = false;
            pms.PickColor(0);
            return pms;
        }

        [Fact]
        public void ZoomByRadioButtonsAndTrackBarAndStrokeLandsAtLayerPoint()
        {
            using (Pms pms = Opened())
            {
                PictureBox pictureBox1 = pms.Get<PictureBox>("pictureBox1");
                pms.Get<RadioButton>("radioButtonZoom200").Checked = true;
                Assert.Equal(new Size(Pms.W * 2, Pms.H * 2), pictureBox1.Size);
                Assert.Equal(200, pms.Get<TrackBar>("trackBarZoom").Value);

                // At 200% each layer pixel covers two picture box pixels, so the drag from (40,
                // 20) to (60, 20) lands on layer 2 from (20, 10) to (30, 10). That makes (25, 10)
                // red while (25, 20) stays clear.
                pms.Stroke(new Point(40, 20), new Point(60, 20));
                Assert.Equal(Red, pms.Layer(2).getDot(25, 10));
                Assert.Equal(Pms.Transparent, pms.Layer(2).getDot(25, 20));

                TrackBar trackBarZoom = pms.Get<TrackBar>("trackBarZoom");
                // Setting Value does not raise Scroll, so OnScroll is invoked to make the window
                // react. At 50%, 40 x 30 becomes 20 x 15, and the 200 radio button is cleared.
                trackBarZoom.Value = 50;
                typeof(TrackBar).GetMethod("OnScroll", Pms.Any).Invoke(trackBarZoom, new object[] { EventArgs.Empty });
                Assert.Equal(new Size(Pms.W / 2, (int)Math.Ceiling(Pms.H / 2.0)), pictureBox1.Size);
                Assert.False(pms.Get<RadioButton>("radioButtonZoom200").Checked);
            }
        }

        [Fact]
        public void ShowCheckBoxesHideLayersAndText()
        {
            using (Pms pms = Opened())
            {
                // Normal mode lets the layer check boxes act. The first stroke goes to layer 2 at
                // y 10 and the second to layer 3 at y 20, while (15, 2) gives the plain picture
                // colour to compare against.
                pms.Click("goToNormalModeToolStripMenuItem");
                pms.Stroke(new Point(5, 10), new Point(30, 10));
                pms.Get<RadioButton>("radioButtonTargetLayer3").Checked = true;
                pms.Stroke(new Point(5, 20), new Point(30, 20));
                Color picture = pms.Laster.GetPixel(15, 2);

                pms.Get<CheckBox>("checkBoxShowLayer2").Checked = false;
                Assert.Equal(picture, pms.Laster.GetPixel(15, 10));
                Assert.Equal(Red, pms.Laster.GetPixel(15, 20));
                pms.Get<CheckBox>("checkBoxShowLayer3").Checked = false;
                Assert.Equal(picture, pms.Laster.GetPixel(15, 20));
                pms.Get<CheckBox>("checkBoxShowLayer2").Checked = true;
                Assert.Equal(Red, pms.Laster.GetPixel(15, 10));

                pms.Get<CheckBox>("checkBoxShowText").Checked = false;
                Assert.False(pms.Get<TextBox>("textBox1").Visible);
            }
        }

        [Fact]
        public void LightModeShowsPictureBehindLayersAndNormalModeComposesIt()
        {
            using (Pms pms = Opened())
            {
                // In light mode the picture is the picture box background and laster holds only
                // the layers. So laster is clear at (15, 2), and the layer 2 check box is
                // disabled.
                pms.Stroke(new Point(5, 10), new Point(30, 10));
                PictureBox pictureBox1 = pms.Get<PictureBox>("pictureBox1");
                Assert.Equal(Pms.PictureColors[0].ToArgb(), ((Bitmap)pictureBox1.BackgroundImage).GetPixel(15, 2).ToArgb());
                Assert.Equal(Pms.Transparent, pms.Laster.GetPixel(15, 2));
                Assert.False(pms.Get<CheckBox>("checkBoxShowLayer2").Enabled);
                Image shown = pictureBox1.BackgroundImage;

                // Normal mode drops the background and disposes the old one, whose Width then
                // throws ArgumentException. Laster now composes the picture with the stroke.
                pms.Click("goToNormalModeToolStripMenuItem");
                Assert.Null(pictureBox1.BackgroundImage);
                Assert.Throws<ArgumentException>(() => shown.Width);
                Assert.Equal(Pms.PictureColors[0].ToArgb(), pms.Laster.GetPixel(15, 2).ToArgb());
                Assert.Equal(Red, pms.Laster.GetPixel(15, 10));
                Assert.True(pms.Get<CheckBox>("checkBoxShowLayer2").Enabled);

                pms.Click("goToLightModeToolStripMenuItem");
                Assert.Equal(Pms.Transparent, pms.Laster.GetPixel(15, 2));

                shown = pictureBox1.BackgroundImage;
                Bitmap composed = pms.Laster;
                // With the save notice off, switching to b.png asks nothing, and both the previous
                // background and the previous laster are disposed.
                pms.Get<CheckBox>("checkBoxNotifySave").Checked = false;
                pms.Select("b.png");
                Assert.Equal(Pms.PictureColors[1].ToArgb(), ((Bitmap)pictureBox1.BackgroundImage).GetPixel(15, 2).ToArgb());
                Assert.Throws<ArgumentException>(() => shown.Width);
                Assert.Throws<ArgumentException>(() => composed.Width);
            }
        }

        [Fact]
        public void SaveLasterWritesComposedImageAsPng()
        {
            using (Pms pms = Opened())
            {
                pms.Click("goToNormalModeToolStripMenuItem");
                pms.Stroke(new Point(5, 10), new Point(30, 10));
                string path = Path.Combine(pms.Folder, "laster.png");
                // SaveAs waits for the save dialog before typing the path. The file is then
                // checked by its leading bytes and read back, and it must hold both the red stroke
                // and the white picture.
                Dialogs.Answer(() => pms.Click("saveLasterToolStripMenuItem"), Dialogs.SaveAs(path));

                Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(path).Take(4));
                using (Bitmap saved = new Bitmap(path))
                {
                    Assert.Equal(Red, saved.GetPixel(15, 10));
                    Assert.Equal(Pms.PictureColors[0].ToArgb(), saved.GetPixel(15, 2).ToArgb());
                }
            }
        }

        [Fact]
        public void ThumbnailsShowTheThreeLayers()
        {
            using (Pms pms = Opened())
            {
                pms.Stroke(new Point(0, 3), new Point(39, 3));
                // The thumbnail window is the last form opened. Its 39 x 30 image and the sampled
                // pixels fix where the picture and the full-width stroke at y 3 are drawn, so a
                // change of thumbnail layout must move these coordinates too.
                pms.Click("getThumbnailsToolStripMenuItem");

                Form thumbnails = Application.OpenForms.Cast<Form>().Last();
                Bitmap thumb = (Bitmap)Pms.Find<PictureBox>(thumbnails, "thumPic").Image;
                Assert.Equal(new Size(39, 30), thumb.Size);
                Assert.Equal(Pms.PictureColors[0].ToArgb(), thumb.GetPixel(0, 0).ToArgb());
                Assert.Equal(Red, thumb.GetPixel(0, 11));
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), thumb.GetPixel(0, 12));
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), thumb.GetPixel(13, 11));
                Assert.Equal(Color.FromArgb(255, 0, 0, 255), thumb.GetPixel(13, 12));
                Assert.Equal(Color.FromArgb(255, 0, 0, 255), thumb.GetPixel(13, 25));
            }
        }
    }
}
