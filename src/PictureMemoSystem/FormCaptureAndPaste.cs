/*
 * Grabs the screen area under the picture box and hands it to PasteImageEvent subscribers, along
 * with its screen position, a chosen colour to skip and the form's opacity. The user presses
 * capture, may click a pixel of the shown image to pick that colour and tick ignore, sets the
 * opacity with the slider, and then presses paste. Paste only shows a warning until a capture
 * exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictureMemoSystem001
{
    public delegate void PasteImageEventDelegate(Bitmap bmp, bool b_ignore, Color ignoreColor, Point pointToScreen, double opacity);

    ///<summary>
    ///pictureBox1の下にある画面を取り込み、その位置のままFormPMSのレイヤに貼り付ける
    ///</summary>
    public partial class FormCaptureAndPaste : Form
    {
        /// <summary>
        /// Raised on paste with the captured bitmap. This form still owns that bitmap and disposes
        /// it at the next capture.
        /// </summary>
        public event PasteImageEventDelegate PasteImageEvent;

        private Bitmap captured;
        private Color ignoreColor;

        public FormCaptureAndPaste()
        {
            InitializeComponent();
        }

        private void buttonCapture_Click(object sender, EventArgs e)
        {
            Point p = pictureBox1.PointToScreen(new Point(0, 0));
            Size size = pictureBox1.ClientSize;
            if (size.Width < 1 || size.Height < 1) { return; }

            //自分自身を写さないよう、隠してから下の画面を描き直させる
            this.Hide();
            Application.DoEvents();
            System.Threading.Thread.Sleep(300);
            Application.DoEvents();

            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(p, new Point(0, 0), size);
            }
            this.Show();

            if (captured != null) { captured.Dispose(); }
            captured = bmp;
            pictureBox1.Image = captured;
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The picture box fills the form below the tool panel and can be larger than the
            // bitmap, so clicks outside the bitmap are ignored.
            if (captured == null || e.X >= captured.Width || e.Y >= captured.Height) { return; }
            ignoreColor = captured.GetPixel(e.X, e.Y);
            panelIgnoreColor.BackColor = Color.FromArgb(255, ignoreColor);
        }

        private void trackBarOpacity_ValueChanged(object sender, EventArgs e)
        {
            this.Opacity = trackBarOpacity.Value / 100.0;
            labelOpacity.Text = trackBarOpacity.Value.ToString();
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            if (captured == null)
            {
                MessageBox.Show("capture before paste", "error");
                return;
            }
            PasteImageEventDelegate paste = PasteImageEvent;
            if (paste != null)
            {
                // The position is read again at paste time, so moving the form after capturing
                // changes where the image goes.
                paste(captured, checkBoxIgnore.Checked, ignoreColor, pictureBox1.PointToScreen(new Point(0, 0)), this.Opacity);
            }
        }
    }
}
