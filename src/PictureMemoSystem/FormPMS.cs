/*
 * Lets the user pick a folder of images and attach drawings and a text memo to each one, stored in
 * a subfolder beside the images. Opening a folder from the menu or the history list runs prepare,
 * which makes sure the subfolder and order file exist, appends any pictures the order file lacks,
 * and fills listBox1 in that order. Selecting an entry loads the picture, its two overlay PNGs and
 * its memo. The three layers are composited into the laster bitmap that pictureBox1 shows
 * stretched by d_zoom. Mouse drags paint on layer2 or layer3 and recomposite only the touched
 * rectangle. The B_L2C, B_L3C and B_TC flags drive the save buttons and the confirmation prompt
 * shown before switching images or folders and before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PictureMemoSystem001
{
    public partial class FormPMS : Form
    {
        /// <summary>
        /// Encoding for the order, font-setting and history files and for memo writes; files
        /// written with it are read back with the same encoding.
        /// </summary>
        private Encoding USE_ENCODING = Encoding.UTF8;

        /// <summary>
        /// Lower-case entries, compared against ToLower'd extensions in getPicturesFullpath, so
        /// ".JPG" also matches; the same array is handed to FormSearch.
        /// </summary>
        private string[] Extensions = new String[] { ".bmp", ".png", ".jpg", ".jpeg" };

        /// <summary>
        /// Created inside the chosen root folder; holds the order file, the font settings and the
        /// per-image layer and memo files.
        /// </summary>
        private const string SubFolder = "usedbypms";
        private const string OrderTextFileName = "order.utf8.txt";
        /// <summary>
        /// Suffixes are appended to the full image file name, extension included: "a.png" gets
        /// "a.png.2.png", "a.png.3.png" and "a.png.utf8.txt" in the subfolder.
        /// </summary>
        private const string Layer2Ex = ".2.png";
        private const string Layer3Ex = ".3.png";
        private const string MemoTextEx = ".utf8.txt";
        private const string FontSettingTextboxFileName = "fontsettingtextbox.utf8.txt";
        private const string FontSettingListboxFileName = "fontsettinglistbox.utf8.txt";
        /// <summary>
        /// Read and written under Application.StartupPath, so the history is shared across all root
        /// folders instead of living in one of them.
        /// </summary>
        private const string HistoryFileName = "history.utf8.txt";
        private const string EmptyText = "";

        /// <summary>
        /// Raised by textBox1_TextChanged with the memo text and caret position; observer forms
        /// subscribe from the Etc menu and unsubscribe when they close.
        /// </summary>
        private event TextboxTextChangedEventDelegate TextboxTextChangedEvent; 

        /// <summary>
        /// Holds EmptyText until a folder is chosen; prepare, the font menus and the find button
        /// all check for it.
        /// </summary>
        private string rootFolder = EmptyText;
        /// <summary>
        /// Picture-box pixels per layer pixel: the radio buttons set 0.5 to 2.0, trackBarZoom sets
        /// 0.20 to 4.00 in steps of 0.01.
        /// </summary>
        private double d_zoom;
        
        private bool b_showLayer1;
        private bool b_showLayer2;
        private bool b_showLayer3;
        private bool b_showText;

        private const int InitPensize = 3;
        /// <summary>
        /// Separate remembered sizes for draw and erase mode; pensize is the one strokes use and is
        /// swapped whenever the pen-mode radio changes.
        /// </summary>
        private int pensizeD = InitPensize;
        private int pensizeE = 8;
        private int pensize = InitPensize;

        /// <summary>
        /// Each setter also enables or disables its save button, so a save button is clickable
        /// exactly while its part has unsaved changes.
        /// </summary>
        private bool B_L2C { get { return b_layer2Changed; } set { b_layer2Changed = value; buttonSaveLayer2.Enabled = value; } }
        private bool B_L3C { get { return b_layer3Changed; } set { b_layer3Changed = value; buttonSaveLayer3.Enabled = value; } }
        private bool B_TC { get { return b_textChanged; } set { b_textChanged = value; buttonSaveText.Enabled = value; } }
        /// <summary>
        /// True only while a picture is loaded and editable; drawing, pasting, copying, thumbnails
        /// and mode reloads all check it first.
        /// </summary>
        private bool B_ACTIVE
        {
            get { return b_active; }
            set
            {
                b_active = value;
                // Leaving the active state discards the change flags, which also greys out all
                // three save buttons.
                if (!value)
                {
                    B_L2C = value;
                    B_L3C = value;
                    B_TC = value;
                }
                if (value == true)
                {
                    // Remembered so that declining the save prompt in
                    // listBox1_SelectedIndexChanged can put the selection back on the loaded
                    // picture.
                    PreIndexOfListbox = listBox1.SelectedIndex;
                }
            }
        }
        private bool b_layer2Changed;
        private bool b_layer3Changed;
        private bool b_textChanged;
        private bool b_active;
        private int PreIndexOfListbox;
        /// <summary>
        /// Set while the handler restores the previous index itself, so that programmatic change
        /// returns immediately instead of prompting again.
        /// </summary>
        private bool b_indexRestoring;

        /// <summary>
        /// Size of laster and of the three layers before any picture is loaded.
        /// </summary>
        Size InitialSize = new Size(100, 100);
        /// <summary>
        /// penColor is what strokes paint with and changes only in setPictureBox3bmp; drawColor
        /// keeps the last palette choice so leaving erase mode restores it.
        /// </summary>
        Color penColor;
        /// <summary>
        /// Key color read from colortransparent.png; layer dots equal to it are treated as empty
        /// when compositing and when building thumbnails.
        /// </summary>
        Color transparent;
        Color drawColor;

        /// <summary>
        /// Backing bitmaps edited in place with SetPixel: pictureBox2 shows the palette strip,
        /// pictureBox3 the current pen color.
        /// </summary>
        Bitmap pictureBox2bmp;
        Bitmap pictureBox3bmp;

        /// <summary>
        /// layer1 holds the picture in normal mode and is null after a switch to light mode; layer2
        /// and layer3 are the drawable overlays; laster is their composite.
        /// </summary>
        LayerC layer1;
        LayerC layer2;
        LayerC layer3;
        Bitmap laster;

        /// <summary>
        /// Nine palette colors stored with alpha 0; trackBarAlpha supplies the alpha when the
        /// palette strip is painted.
        /// </summary>
        Color[] colorsWithoutAlpha;

        /// <summary>
        /// start_DRAW is true from mouse down to mouse up; startP_DRAW is the layer point where the
        /// next line segment begins.
        /// </summary>
        bool start_DRAW;
        Point startP_DRAW;

        /// <summary>
        /// In light mode the picture is shown as pictureBox1's background image and layer1 is left
        /// out of compositing.
        /// </summary>
        private bool b_mode_lightMode;

        /// <summary>
        /// Set while a copy command rewrites the order file and list, so the selection changes it
        /// causes do not reload or prompt.
        /// </summary>
        private bool b_filecopying;

        /// <summary>
        /// Loaded from n8.cur, n16.cur and n32.cur; each falls back to the arrow cursor when its
        /// file cannot be loaded.
        /// </summary>
        Cursor n8Cursor;
        Cursor n16Cursor;
        Cursor n32Cursor;

        public FormPMS()
        {
            // Must run first: the bitmaps and settings below are sized from and written to the
            // designer's controls.
            InitializeComponent();

            // Fixed palette; its length (9) also sets the band width in
            // trackBarAlpha_ValueChanged.
            colorsWithoutAlpha = new Color[9];
            colorsWithoutAlpha[0] = Color.FromArgb(0, 255, 0, 0);
            colorsWithoutAlpha[1] = Color.FromArgb(0, 255, 255, 0);
            colorsWithoutAlpha[2] = Color.FromArgb(0, 0, 127, 0);
            colorsWithoutAlpha[3] = Color.FromArgb(0, 0, 255, 255);
            colorsWithoutAlpha[4] = Color.FromArgb(0, 0, 0, 255);
            colorsWithoutAlpha[5] = Color.FromArgb(0, 255, 0, 255);
            colorsWithoutAlpha[6] = Color.FromArgb(0, 255, 255, 255);
            colorsWithoutAlpha[7] = Color.FromArgb(0, 127, 127, 127);
            colorsWithoutAlpha[8] = Color.FromArgb(0, 5, 5, 5);

            // Sized from the designer sizes of the two picture boxes, 90x15 and 10x15.
            pictureBox2bmp = new Bitmap(pictureBox2.Width, pictureBox2.Height);
            pictureBox3bmp = new Bitmap(pictureBox3.Width, pictureBox3.Height);

            laster = new Bitmap(InitialSize.Width, InitialSize.Height);
            

            //controlを初期化
            //basic
            checkBoxShowLayer1.Checked = true;
            checkBoxShowLayer2.Checked = true;
            checkBoxShowLayer3.Checked = true;
            // Layer1 cannot be hidden: normal-mode compositing always starts from layer1 and has
            // no check for this box.
            checkBoxShowLayer1.Enabled = false;
            checkBoxShowText.Checked = true;

            radioButtonTargetLayer2.Checked = true;

            // Raises radioButtonDraw_CheckedChanged, which sets the pen size trackbar to pensizeD
            // before the pen color is settled below.
            radioButtonDraw.Checked = true;

            // The designer size becomes the smallest size the window may be resized to.
            this.MinimumSize = this.Size;
            labelRootFolder.Text = EmptyText;
            pictureBox2.Image = pictureBox2bmp;
            pictureBox3.Image = pictureBox3bmp;
            // Moving the value from 5 to 255 raises ValueChanged, which paints the palette strip
            // fully opaque.
            trackBarAlpha.Value = trackBarAlpha.Maximum;
            trackBarPensize.Value = InitPensize;
            // Palette entry 4 at full alpha becomes the first pen color; setPictureBox3bmp stores
            // it in penColor, which drawColor then copies.
            int index = 4;
            setPictureBox3bmp(Color.FromArgb(trackBarAlpha.Value, colorsWithoutAlpha[index].R, colorsWithoutAlpha[index].G, colorsWithoutAlpha[index].B));
            drawColor = penColor;

            // StretchImage makes zooming a matter of resizing the control; laster itself always
            // stays at layer resolution.
            pictureBox1.Size = InitialSize;
            pictureBox1.Image = laster;
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;

            // Disables all three save buttons until something changes.
            B_L2C = false;
            B_L3C = false;
            B_TC = false;

            // Must come before the layers are built, because it reads the transparent key color
            // they are filled with.
            loadResourceFiles();

            layer1 = new LayerC(InitialSize, transparent);
            layer2 = new LayerC(InitialSize, transparent);
            layer3 = new LayerC(InitialSize, transparent);

            // Raises radioButtonZoom100_CheckedChanged: d_zoom becomes 1.0, trackBarZoom 100, and
            // pictureBox1 is sized to laster.
            radioButtonZoom100.Checked = true;

            // The form starts in light mode; the handler's modeChanged call returns at once
            // because B_ACTIVE is still false.
            goToNormalModeToolStripMenuItem.Enabled = false;
            goToLightModeToolStripMenuItem.Enabled = true;
            goToLightModeToolStripMenuItem_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// Reads optional appearance files from the working directory; each failure is shown in a
        /// message box and the next file is still tried, except a failed key-color read, which
        /// disposes the form.
        /// </summary>
        private void loadResourceFiles()
        {
            Bitmap bmp = null;

            try
            {
                panel1.BackgroundImage = Image.FromFile("panelbackgroundimage.png");
                // The image is copied into laster pixel by pixel only when laster is larger in
                // both dimensions, so SetPixel never leaves laster's bounds.
                bmp = new Bitmap("panelbackgroundimage.png");
                if (laster.Width > bmp.Width && laster.Height > bmp.Height)
                {
                    for (int i = 0; i < bmp.Width; i++)
                    {
                        for (int j = 0; j < bmp.Height; j++)
                        {
                            laster.SetPixel(i, j, bmp.GetPixel(i, j));
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }

            bmp = null;
            try
            {
                bmp = new Bitmap("panelbackgroundcolor.png");
                // Only pixel (0,0) is read; the file serves as a one-color swatch.
                panel1.BackColor = bmp.GetPixel(0, 0);
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }

            bmp = null;
            try
            {
                bmp = new Bitmap("pictureboxbackgroundcolor.png");
                // The same swatch color backs the main canvas, the palette strip and the pen
                // swatch.
                pictureBox1.BackColor = bmp.GetPixel(0, 0);
                pictureBox2.BackColor = bmp.GetPixel(0, 0);
                pictureBox3.BackColor = bmp.GetPixel(0, 0);
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }

            bmp = null;
            try
            {
                bmp = new Bitmap("colortransparent.png");
                // Without this color the layers cannot tell empty dots from painted ones.
                transparent = bmp.GetPixel(0, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                this.Dispose();
            }
            finally
            {
                if (bmp != null) bmp.Dispose();
            }

            // Fills the History submenu with folders from earlier sessions that still exist.
            try { historyLoadAndSet(); } catch (Exception ex) { MessageBox.Show(ex.ToString()); }

            // A missing cursor file only changes the pointer look; pictureBox1_MouseEnter still
            // works with the arrow.
            try { n8Cursor = new Cursor("n8.cur"); } catch (Exception) { n8Cursor = Cursors.Arrow; }
            try { n16Cursor = new Cursor("n16.cur"); } catch (Exception) { n16Cursor = Cursors.Arrow; }
            try { n32Cursor = new Cursor("n32.cur"); } catch (Exception) { n32Cursor = Cursors.Arrow; }
        }
        #region File
        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The prompt only appears when the notify box is checked and something is unsaved;
            // notifySaveAnd returns OK when nothing changed.
            if (checkBoxNotifySave.Checked)
            if (notifySaveAnd("continue?") == DialogResult.No)
                {
                    return;
                }

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "select folder";
            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            fbd.ShowNewFolderButton = false;

            // Only a confirmed choice replaces the root folder; it is then prepared, added to the
            // history file and the History menu rebuilt.
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                rootFolder = fbd.SelectedPath;
                labelRootFolder.Text = rootFolder;
                prepare();
                historyAdd(rootFolder);
                historyLoadAndSet();
            }
        }

        private void prepare()
        {
            // Deactivating clears the three change flags, so drawing stops until a picture is
            // selected in the new folder.
            B_ACTIVE = false;

            B_L2C = false;
            B_L3C = false;
            B_TC = false;

            // An empty or vanished folder leaves the list untouched and editing disabled.
            if (rootFolder == EmptyText || !Directory.Exists(rootFolder))
            {
                return;
            }

            // The order matters: the subfolder must exist before the order file is created, and
            // the order file must be complete before the list is built from it; the first
            // exception skips the remaining steps.
            try
            {
                checkSubFolder();
                checkOrderfile();
                comparePicturesAndOrderfile();
                listboxRefresh();
                fontSettingsLoadFromFile();
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        private void checkSubFolder()
        {
            // Path built by plain concatenation, so rootFolder is used exactly as the dialog or
            // history file gave it.
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            if (!Directory.Exists(subFolder))
            {
                MessageBox.Show(String.Format("create folder : {0}", subFolder), "create");
                Directory.CreateDirectory(subFolder);
            }
        }
        private void checkOrderfile()
        {
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string orderPath = subFolder + Path.DirectorySeparatorChar + OrderTextFileName;

            // Runs only for a folder with no order file yet; an existing order file is never
            // re-sorted here.
            if (!File.Exists(orderPath))
            {
                MessageBox.Show(String.Format("create orderfile : {0}", orderPath), "create");
                File.Create(orderPath).Close();
                // Yes sorts by last write time, oldest first; No sorts by file name.
                DialogResult dr = MessageBox.Show("yes : lastWriteTime" + Environment.NewLine + "no : fileName", "orderfile order", MessageBoxButtons.YesNo);
                List<string> path = getPicturesFullpath(rootFolder);
                if (dr == DialogResult.Yes)//lastWriteTime order
                {
                    Dictionary<string, DateTime> fileAndlastWriteTimeDic = new Dictionary<string, DateTime>();
                    foreach (string s in path)
                    {
                        fileAndlastWriteTimeDic.Add(s, File.GetLastWriteTime(s));
                    }
                    // OrderBy is a stable sort, so pictures with equal write times keep the order
                    // Directory.GetFiles returned them in.
                    var fileAndlastWriteTimeDic_Ordered = fileAndlastWriteTimeDic.OrderBy(d => d.Value);
                    string text = EmptyText;
                    foreach (KeyValuePair<string, DateTime> item in fileAndlastWriteTimeDic_Ordered)
                    {
                        string fname = Path.GetFileName(item.Key);
                        // Each name is followed by a line break, so the finished order file ends
                        // with a break.
                        text += fname; text += Environment.NewLine;
                    }
                    using (StreamWriter sw = new StreamWriter(orderPath, false, USE_ENCODING))
                    {
                        sw.Write(text);
                    }
                }
                else//file Name order
                {
                    // All paths share the same folder prefix, so sorting full paths with the
                    // default string comparer orders them by file name.
                    path.Sort();
                    string text = EmptyText;
                    foreach (string s in path)
                    {
                        string fname = Path.GetFileName(s);
                        text += fname; text += Environment.NewLine;
                    }
                    using (StreamWriter sw = new StreamWriter(orderPath, false, USE_ENCODING))
                    {
                        sw.Write(text);
                    }
                }

            }
        }
        /// <summary>
        /// Lists only the folder's top level, not subfolders, keeping files whose lower-cased
        /// extension is in Extensions; full paths come back in Directory.GetFiles order.
        /// </summary>
        private List<string> getPicturesFullpath(string folderPath)
        {
            List<string> pictureFilePaths = new List<string>();

            string[] filePaths = Directory.GetFiles(folderPath);
            foreach (string s in filePaths)
            {
                string extension = Path.GetExtension(s);
                for (int i = 0; i < Extensions.Length; i++)
                {
                    if (extension.ToLower() == Extensions[i])
                    {
                        pictureFilePaths.Add(s);
                    }
                }
            }

            return pictureFilePaths;
        }
        /// <summary>
        /// Appends to the order file every picture in the root folder whose name is not yet listed,
        /// keeping the existing order for the rest.
        /// </summary>
        private void comparePicturesAndOrderfile()
        {
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string orderPath = subFolder + Path.DirectorySeparatorChar + OrderTextFileName;

            List<string> filePaths = getPicturesFullpath(rootFolder);//imagePathAll

            // The RichTextBox is used only to split the file text into lines through its Lines
            // property.
            RichTextBox rtb = new RichTextBox();
            using (StreamReader sr = new StreamReader(orderPath, USE_ENCODING))
            {
                rtb.Text = sr.ReadToEnd();
            }

            string[] lines = rtb.Lines;//imageNameOrder
            string text = EmptyText;

            foreach (var file in filePaths)
            {
                string file_fname = Path.GetFileName(file);//imageFileName
                bool b_contain = false;
                for (int i = 0; i < lines.Length; i++)
                {
                    // Exact, case-sensitive comparison: a file whose name differs from a listed
                    // line only in case counts as missing and is appended.
                    if (file_fname == lines[i]) { b_contain = true; }
                }
                if (!b_contain)
                {
                    text += file_fname;
                    text += Environment.NewLine;
                }
            }

            // Nothing is written when every picture is already listed; otherwise the names are
            // shown, the previous file is kept as order.utf8.txt.bak (overwriting an older
            // backup), and the names are appended.
            if (text != EmptyText)
            {
                MessageBox.Show(text, "add to orderfile");
                File.Copy(orderPath, orderPath + ".bak", true);
                // A line break is added only when the last line is non-empty, so an appended name
                // never joins the final listed name; text ending in a break yields an empty last
                // line and needs none.
                if (rtb.Lines.Length != 0)
                    if (rtb.Lines[rtb.Lines.Length - 1] != EmptyText) { rtb.Text += Environment.NewLine; }
                rtb.Text += text;
                using (StreamWriter sw = new StreamWriter(orderPath, false, USE_ENCODING))
                {
                    sw.Write(rtb.Text);
                }
            }
        }

        //list

        private void listboxRefresh()
        {
            // Rebuilds listBox1 from the order file, in file order; lines naming pictures that no
            // longer exist, and blank lines, are left out.
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string orderPath = subFolder + Path.DirectorySeparatorChar + OrderTextFileName;

            listBox1.Items.Clear();

            RichTextBox rtb = new RichTextBox();
            using (StreamReader sr = new StreamReader(orderPath, USE_ENCODING))
            {
                rtb.Text = sr.ReadToEnd();
            }

            string[] lines = rtb.Lines;
            string pictureFullpath;
            foreach (var v in lines)
            {
                pictureFullpath = rootFolder + Path.DirectorySeparatorChar + v;
                // A blank line makes the path the folder itself plus a separator, which
                // File.Exists rejects.
                if (File.Exists(pictureFullpath))
                {
                    listBox1.Items.Add(v);
                }
            }
            // Leaves nothing selected, so no picture loads until the user picks one.
            listBox1.SelectedIndex = -1;
        }

        /// <summary>
        /// Font settings are per root folder; a missing file is created from the control's current
        /// font so the next load finds it.
        /// </summary>
        private void fontSettingsLoadFromFile()
        {
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string fontSettingTextboxFullpath = subFolder + Path.DirectorySeparatorChar + FontSettingTextboxFileName;
            string fontSettingListboxFullpath = subFolder + Path.DirectorySeparatorChar + FontSettingListboxFileName;

            if (File.Exists(fontSettingTextboxFullpath))
            {
                loadFontSetting(textBox1, fontSettingTextboxFullpath);
            }
            else
            {
                saveFontSetting(textBox1.Font, fontSettingTextboxFullpath);
            }

            if (File.Exists(fontSettingListboxFullpath))
            {
                loadFontSetting(listBox1, fontSettingListboxFullpath);
            }
            else
            {
                saveFontSetting(listBox1.Font, fontSettingListboxFullpath);
            }

        }
        #endregion

        private void radioButtonZoom50_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing its check as well, so only the newly
            // checked button updates the zoom.
            if (radioButtonZoom50.Checked)
            {
                d_zoom = 0.5;
                radioButtonZoomCheckedChanged();
            }
        }

        private void radioButtonZoom75_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonZoom75.Checked)
            {
                d_zoom = 0.75;
                radioButtonZoomCheckedChanged();
            }

        }

        private void radioButtonZoom100_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonZoom100.Checked)
            {
                d_zoom = 1.0;
                radioButtonZoomCheckedChanged();
            }
        }

        private void radioButtonZoom150_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonZoom150.Checked)
            {
                d_zoom = 1.5;
                radioButtonZoomCheckedChanged();
            }
        }
        private void radioButtonZoom200_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonZoom200.Checked)
            {
                d_zoom = 2.0;
                radioButtonZoomCheckedChanged();
            }
        }
        private void radioButtonZoomCheckedChanged()
        {
            // Setting Value in code does not raise trackBarZoom's Scroll event, so the radio
            // buttons are not cleared again here.
            trackBarZoom.Value = (int)(d_zoom * 100);
            zoomApplyPictureboxSize();
        }
        /// <summary>
        /// Sizes pictureBox1 to laster scaled by d_zoom, rounding up: a 101x75 laster at 1.5 gives
        /// 151.5x112.5, so 152x113.
        /// </summary>
        private void zoomApplyPictureboxSize()
        {
            // Shows the trackbar value, which equals d_zoom times 100 after either a radio button
            // or the trackbar set it.
            labelZoom.Text = trackBarZoom.Value.ToString();

            double w = laster.Width * d_zoom;
            double h = laster.Height * d_zoom;
            int width = (int)Math.Ceiling(w);
            int height = (int)Math.Ceiling(h);

            pictureBox1.Size = new Size(width, height);
        }

        #region show
        private void checkBoxShowLayer1_CheckedChanged(object sender, EventArgs e)
        {
            // Only stored; layer1 is always drawn in normal mode regardless of this box.
            b_showLayer1 = checkBoxShowLayer1.Checked;
        }

        private void checkBoxShowLayer2_CheckedChanged(object sender, EventArgs e)
        {
            // Compositing reads checkBoxShowLayer2.Checked directly; the whole canvas is
            // recomposited only while a picture is loaded.
            b_showLayer2 = checkBoxShowLayer2.Checked;
            //作業中変更の抑制
            if(B_ACTIVE){
                // A full recomposite calls SetPixel once per pixel, which can be slow for large
                // pictures, hence the wait cursor.
                Cursor cp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                Rectangle rect = new Rectangle(0, 0, laster.Width, laster.Height);
                mergeLayersAndSetPictureBox1Image(rect);

                Cursor.Current = cp;
            }
        }

        private void checkBoxShowLayer3_CheckedChanged(object sender, EventArgs e)
        {
            b_showLayer3 = checkBoxShowLayer3.Checked;
            //作業中変更の抑制
            if (B_ACTIVE)
            {
                Cursor cp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                Rectangle rect = new Rectangle(0, 0, laster.Width, laster.Height);
                mergeLayersAndSetPictureBox1Image(rect);

                Cursor.Current = cp;
            }
        }

        private void checkBoxShowText_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the memo only hides textBox1; its text and change flag are kept.
            b_showText = checkBoxShowText.Checked;
            textBox1.Visible = checkBoxShowText.Checked;
        }
        #endregion

        private void FormPMS_Resize(object sender, EventArgs e)
        {
            // Stretches the canvas panel to the client area's right and bottom edges while its
            // left and top stay put.
            panel1.Width = this.ClientSize.Width - panel1.Left;
            panel1.Height = this.ClientSize.Height - panel1.Top;
        }

        /// <summary>
        /// Repaints the palette strip as nine vertical bands with the new alpha: band width is 90 /
        /// 9 = 10, so column 37 gets color 3.
        /// </summary>
        private void trackBarAlpha_ValueChanged(object sender, EventArgs e)
        {
            labelAlpha.Text = trackBarAlpha.Value.ToString();
            int colorWidth = pictureBox2bmp.Width / colorsWithoutAlpha.Length;
            for (int i = 0; i < pictureBox2bmp.Width; i++)
            {
                for (int j = 0; j < pictureBox2bmp.Height; j++)
                {
                        int index = i / colorWidth;
                        // Guards against columns past the last full band when the strip width is
                        // not a multiple of the color count; those columns keep their old pixels.
                        if (index < colorsWithoutAlpha.Length)
                        {
                            pictureBox2bmp.SetPixel(i, j, Color.FromArgb(trackBarAlpha.Value, colorsWithoutAlpha[index].R, colorsWithoutAlpha[index].G, colorsWithoutAlpha[index].B));
                        }

                }
            }
            // The bitmap was changed in place, so the picture box must be told to repaint.
            pictureBox2.Invalidate();
        }
        /// <summary>
        /// Picks the clicked palette pixel, alpha included, as the new pen color and switches to
        /// draw mode.
        /// </summary>
        private void pictureBox2_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Color c = pictureBox2bmp.GetPixel(e.X, e.Y);
                // If erase was active this raises radioButtonDraw_CheckedChanged, which briefly
                // applies the old drawColor before the lines below set the new one.
                radioButtonDraw.Checked = true;
                drawColor = c;
                setPictureBox3bmp(c);
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Fills the swatch with the color and makes it the stroke color; being the only writer of
        /// penColor keeps swatch and pen in step.
        /// </summary>
        private void setPictureBox3bmp(Color c)
        {
            for (int i = 0; i < pictureBox3bmp.Width; i++)
            {
                for (int j = 0; j < pictureBox3bmp.Height; j++)
                {
                    pictureBox3bmp.SetPixel(i, j, c);
                }
            }
            penColor = c;
            pictureBox3.Invalidate();
        }

        private void trackBarPensize_ValueChanged(object sender, EventArgs e)
        {
            labelPensize.Text = trackBarPensize.Value.ToString();
            // The new size is remembered for whichever pen mode is active, so draw and erase keep
            // separate sizes.
            pensize = trackBarPensize.Value;
            if (radioButtonDraw.Checked) { pensizeD = pensize; }
            else if (radioButtonErase.Checked) { pensizeE = pensize; }
        }

        private void radioButtonDraw_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDraw.Checked)
            {
                // Restores the draw size; setting the trackbar raises ValueChanged, which writes
                // the same value back into pensizeD.
                pensize = pensizeD;
                trackBarPensize.Value = pensize;
                setPictureBox3bmp(drawColor);
            }
        }

        private void radioButtonErase_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonErase.Checked)
            {
                pensize = pensizeE;
                trackBarPensize.Value = pensize;
                // Erasing paints the transparent key color, which compositing treats as empty, so
                // lower layers show through.
                setPictureBox3bmp(transparent);
            }
        }

        /// <summary>
        /// Loads the selected picture with its overlays and memo and makes it editable; it is the
        /// only place B_ACTIVE becomes true.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made by a copy command or by restoring the index are not user
            // choices and must not reload.
            if (b_filecopying|| b_indexRestoring) { return; }

            if (checkBoxNotifySave.Checked)
            {
                if (notifySaveAnd("continue?") == DialogResult.No)
                {
                    // The flag makes the re-entrant call caused by restoring the index return at
                    // once.
                    b_indexRestoring = true;
                    listBox1.SelectedIndex = PreIndexOfListbox;
                    b_indexRestoring = false;
                    return;
                }
            }
            
            // From here on any unsaved edits of the previous picture are dropped; the list index
            // also reads -1 after the list is cleared.
            B_ACTIVE = false;

            if (listBox1.SelectedIndex == -1)
            {
                return;
            }

            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string imageFileName = listBox1.SelectedItem.ToString();
            string imagePath = rootFolder + Path.DirectorySeparatorChar + imageFileName;
            if (!File.Exists(imagePath))
            {
                MessageBox.Show("file not exist");
                return;
            }

            Cursor beforeCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // The picture's size becomes the size of every layer and of laster.
            Bitmap bmp1 = new Bitmap(imagePath);
            int w = bmp1.Width;
            int h = bmp1.Height;

                // Light mode keeps the picture as pictureBox1's background image and leaves layer1
                // alone; normal mode builds layer1 from it.
                if (b_mode_lightMode)
                {
                    if (pictureBox1.BackgroundImage != null) { pictureBox1.BackgroundImage.Dispose(); }
                    // A copy is used so bmp1 can be disposed below; a Bitmap built from a file
                    // path keeps that file open until disposed.
                    pictureBox1.BackgroundImage = new Bitmap(bmp1);
                }
                else
                {
                    layer1 = new LayerC(bmp1, transparent);
                }
                
                bmp1.Dispose();

                // An overlay is used only when its size matches the picture; a mismatch is
                // reported and replaced by an empty layer, and a missing file also gives an empty
                // one.
                if (File.Exists(subFolder + Path.DirectorySeparatorChar + imageFileName + Layer2Ex))
                {
                    Bitmap bmp2 = new Bitmap(subFolder + Path.DirectorySeparatorChar + imageFileName + Layer2Ex);
                    if (bmp2.Width != w || bmp2.Height != h)
                    {
                        MessageBox.Show("bmp2 size error");
                        layer2 = new LayerC(new Size(w, h), transparent);
                    }
                    else
                    {
                        layer2 = new LayerC(bmp2, transparent);
                    }
                    bmp2.Dispose();
                }
                else
                {
                    layer2 = new LayerC(new Size(w, h), transparent);
                }

                if (File.Exists(subFolder + Path.DirectorySeparatorChar + imageFileName + Layer3Ex))
                {
                    Bitmap bmp3 = new Bitmap(subFolder + Path.DirectorySeparatorChar + imageFileName + Layer3Ex);
                    if (bmp3.Width != w || bmp3.Height != h)
                    {
                        MessageBox.Show("bmp3 size error");
                        layer3 = new LayerC(new Size(w, h), transparent);
                    }
                    else
                    {
                        layer3 = new LayerC(bmp3, transparent);
                    }
                    bmp3.Dispose();
                }
                else
                {
                    layer3 = new LayerC(new Size(w, h), transparent);
                }

                if (File.Exists(subFolder + Path.DirectorySeparatorChar + imageFileName + MemoTextEx))
                {
                    using (StreamReader sr = new StreamReader(subFolder + Path.DirectorySeparatorChar + imageFileName + MemoTextEx))
                    {
                        // Setting the text raises TextChanged, but B_ACTIVE is false here, so B_TC
                        // stays false.
                        textBox1.Text = sr.ReadToEnd();
                    }
                }
                else
                {
                    textBox1.Text = EmptyText;
                }

                laster.Dispose();
                // laster is recreated at the picture's size so compositing covers exactly the
                // layer area.
                laster = new Bitmap(w, h);
                pictureBox1.Image = laster;

                // Reapplies the current zoom so pictureBox1 is resized to the new laster.
                radioButtonZoomCheckedChanged();


                Rectangle rect = new Rectangle(0, 0, laster.Width, laster.Height);
                mergeLayersAndSetPictureBox1Image(rect);


                // Records the current index for a later declined save prompt.
                B_ACTIVE = true;

            Cursor.Current = beforeCursor;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Copying the event to a local first means an observer unsubscribing between the null
            // check and the call cannot cause a null call.
            TextboxTextChangedEventDelegate textchanged = TextboxTextChangedEvent;
            if (textchanged != null) { textchanged(textBox1.Text, textBox1.SelectionStart); }
            // Typing before a picture is loaded never marks the memo as changed.
            if (B_ACTIVE) { B_TC = true; }
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!B_ACTIVE) { return; }
            // The target layer is marked changed on press, even if the mouse then does not move.
            if (radioButtonTargetLayer2.Checked) { B_L2C = true; } else if (radioButtonTargetLayer3.Checked) { B_L3C = true; }
            Point point = pictureBoxPointToLayerPoint(e);

            start_DRAW = true;
            startP_DRAW = point;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!B_ACTIVE) { return; }
            if (!start_DRAW) { return; }

            // layer2 is the default target when neither target radio is checked.
            LayerC target_layer = layer2;
            if (radioButtonTargetLayer2.Checked)
            {
                target_layer = layer2;
            }
            else if (radioButtonTargetLayer3.Checked)
            {
                target_layer = layer3;
            }

            Point linePoint = pictureBoxPointToLayerPoint(e);

            // Each move draws a segment from the previous point to the current one; only the
            // rectangle DrawLine returns is recomposited, keeping strokes fast on large pictures.
            Rectangle rectDrawed = target_layer.DrawLine(penColor, startP_DRAW, linePoint, pensize, false, LayerC.DrawLinePenKind.CIRCLE_FILL,checkBoxAntiAliasing.Checked);
            mergeLayersAndSetPictureBox1Image(rectDrawed);

            // The segment end becomes the next segment's start, so consecutive moves form a
            // connected stroke.
            startP_DRAW = linePoint;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!B_ACTIVE) { return; }
            start_DRAW = false;
        }

        /// <summary>
        /// Maps a picture-box position to a layer pixel by dividing by the zoom and rounding down:
        /// x = 100 at zoom 1.5 gives 66, x = 33 at zoom 0.5 gives 66.
        /// </summary>
        private Point pictureBoxPointToLayerPoint(MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);

            p.X = (int)Math.Floor(p.X / d_zoom);
            p.Y = (int)Math.Floor(p.Y / d_zoom);

            return p;
        }
        #region saveLayer
        /// <summary>
        /// The button is enabled only while B_TC is true, which happens only while a picture is
        /// loaded, so a list item is selected here.
        /// </summary>
        private void buttonSaveText_Click(object sender, EventArgs e)
        {
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string imageFileName = listBox1.SelectedItem.ToString();
            using (StreamWriter sw = new StreamWriter(subFolder + Path.DirectorySeparatorChar + imageFileName + MemoTextEx, false, USE_ENCODING))
            {
                sw.Write(textBox1.Text);
            }
            B_TC = false;
        }

        /// <summary>
        /// Writes layer2 as a PNG named after the selected picture; an existing file is replaced.
        /// </summary>
        private void buttonSaveLayer2_Click(object sender, EventArgs e)
        {
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string imageFileName = listBox1.SelectedItem.ToString();
            try
            {
                Bitmap bmp = layer2.getBitmap();
                bmp.Save(subFolder + Path.DirectorySeparatorChar + imageFileName + Layer2Ex, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.ToString());
            }
            B_L2C = false;
        }

        private void buttonSaveLayer3_Click(object sender, EventArgs e)
        {
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string imageFileName = listBox1.SelectedItem.ToString();
            try
            {
                Bitmap bmp = layer3.getBitmap();
                bmp.Save(subFolder + Path.DirectorySeparatorChar + imageFileName + Layer3Ex, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.ToString());
            }
            B_L3C = false;
        }

        #endregion

        #region draw
        /// <summary>
        /// Recomposites a layer-space rectangle into laster and then repaints the matching part of
        /// the picture box.
        /// </summary>
        private void mergeLayersAndSetPictureBox1Image(Rectangle rect)
        {
            mergeLayers(rect);
            setPictureBox1Image(rect);
        }
        /// <summary>
        /// Clamps the rectangle to laster and recomposites it pixel by pixel: (-3, 5, 10, 10) on a
        /// 100x100 laster covers x 0 to 6 and y 5 to 14.
        /// </summary>
        private void mergeLayers(Rectangle rect)
        {
            int x1 = rect.Left;
            int y1 = rect.Top;
            int x2 = rect.Left + rect.Width;
            int y2 = rect.Top + rect.Height;

            if (x1 < 0) { x1 = 0; }
            if (y1 < 0) { y1 = 0; }
            if (x2 > laster.Width) { x2 = laster.Width; }
            if (y2 > laster.Height) { y2 = laster.Height; }

            // Layer order is fixed: index 0 is layer1, 1 is layer2, 2 is layer3.
            LayerC[] layer123set = new LayerC[3] { layer1, layer2, layer3 };
            for (int x = x1; x < x2; x++)
            {
                for (int y = y1; y < y2; y++)
                {
                    Color mixed = getMixedArgbFromLayerDots(layer123set, x, y);
                    laster.SetPixel(x, y, mixed);
                }
            }
        }
        /// <summary>
        /// Update paints the invalidated area immediately, so strokes appear during the drag
        /// instead of after it.
        /// </summary>
        private void setPictureBox1Image(Rectangle rect)
        {
            Rectangle realRect = layerRectToRealRect(rect);
            pictureBox1.Invalidate(realRect);
            pictureBox1.Update();
        }
        #endregion

        /// <summary>
        /// Scales a layer rectangle to picture-box pixels and pads it: 10 px on the left and top,
        /// 20 px beyond the scaled right and bottom edges.
        /// </summary>
        private Rectangle layerRectToRealRect(Rectangle rect)
        {
            Rectangle retRect = new Rectangle();
            retRect.X = (int)Math.Floor(rect.X * d_zoom);
            retRect.Y = (int)Math.Floor(rect.Y * d_zoom);
            retRect.Width = (int)Math.Ceiling(rect.Width * d_zoom);
            retRect.Height = (int)Math.Ceiling(rect.Height * d_zoom);
            // Example at zoom 2: layer rect (10, 10, 4, 4) scales to (20, 20, 8, 8) and pads to
            // (10, 10, 38, 38).
            int expandSize = 10;
            retRect.X -= expandSize;
            retRect.Y -= expandSize;
            retRect.Width += expandSize * 3;
            retRect.Height += expandSize * 3;

            return retRect;
        }

        #region mergeLayer123
        /// <summary>
        /// Stacks the visible layers at one pixel, bottom to top, each upper dot mixed over the
        /// result so far.
        /// </summary>
        private Color getMixedArgbFromLayerDots(LayerC[] layers, int x, int y)
        {
            Color dot;
            
            // Light mode starts from layer2, since the picture is drawn as the background image
            // behind laster.
            if (b_mode_lightMode)
            {
                dot = layers[1].getDot(x, y);
                if (checkBoxShowLayer3.Checked) { dot = getMixedArgbFrom2Argb(dot, layers[2].getDot(x, y)); }
            }
            else
            {
                dot = layers[0].getDot(x, y);
                if (checkBoxShowLayer2.Checked) { dot = getMixedArgbFrom2Argb(dot, layers[1].getDot(x, y)); }
                if (checkBoxShowLayer3.Checked) { dot = getMixedArgbFrom2Argb(dot, layers[2].getDot(x, y)); }
            }
            return dot;
        }
        /// <summary>
        /// Empty dots defer to the other color; otherwise the colors are mixed in CMYK, weighted by
        /// the upper color's alpha, keeping the larger alpha.
        /// </summary>
        private Color getMixedArgbFrom2Argb(Color c1, Color c2)
        {
            Color ret;
            if (IsColorsTransparent(c1))
            {
                ret = c2;
            }
            else if (IsColorsTransparent(c2))
            {
                ret = c1;
            }
            else
            {
                int alpha = Math.Max(c1.A, c2.A);
                double[] cmyk1 = RGBtoCMYK(c1.R, c1.G, c1.B);
                double[] cmyk2 = RGBtoCMYK(c2.R, c2.G, c2.B);
                double[] mixed = MixCMYKwithAlpha(c1.A, cmyk1, c2.A, cmyk2);
                int[] rgb = CMYKtoRGB(mixed);
                ret = Color.FromArgb(alpha, rgb[0], rgb[1], rgb[2]);
            }
            return ret;
        }
        /// <summary>
        /// Exact Color equality with the key color, alpha included; a dot differing only in alpha
        /// counts as a painted color.
        /// </summary>
        private bool IsColorsTransparent(Color c)
        {
            return transparent == c;
        }
        /// <summary>
        /// Converts 0-255 RGB to CMYK in 0-1 with K = 1 - max(r, g, b)/255: red (255, 0, 0) gives C
        /// 0, M 1, Y 1, K 0.
        /// </summary>
        private double[] RGBtoCMYK(int red, int green, int blue)
        {
            double r = red;
            double g = green;
            double b = blue;
            double[] cmyk = new double[4];
            double min = Math.Min(1.0 - r / 255.0, Math.Min(1.0 - g / 255.0, 1.0 - b / 255.0));

            cmyk[0] = (1.0 - r / 255.0 - min) / (1.0 - min);
            cmyk[1] = (1.0 - g / 255.0 - min) / (1.0 - min);
            cmyk[2] = (1.0 - b / 255.0 - min) / (1.0 - min);
            // For pure black min is 1 and the divisions above are by zero; C, M and Y are set to
            // 0, leaving K = 1.
            if (min == 1.0) { cmyk[0] = 0.0; cmyk[1] = 0.0; cmyk[2] = 0.0; }
            cmyk[3] = min;
            return cmyk;
        }
        /// <summary>
        /// Blends linearly toward the second color by alpha2 / 255: M 1 under M 0 at alpha 128
        /// gives 1 x 127/255, about 0.498.
        /// </summary>
        private double[] MixCMYKwithAlpha(int alpha1, double[] cmyk1, int alpha2, double[] cmyk2)
        {
            double[] retCMYK = new double[4];
            for (int i = 0; i < 4; i++)
            {
                int max_alpha = 255;
                retCMYK[i] = cmyk1[i] * (max_alpha - alpha2) / max_alpha + cmyk2[i] * alpha2 / max_alpha;
                if (retCMYK[i] > 1.0) { retCMYK[i] = 1.0; }
                if (retCMYK[i] < 0.0) { retCMYK[i] = 0.0; }
            }
            // A fully opaque upper color replaces the lower one exactly, avoiding rounding in the
            // blend.
            if (alpha2 == 255)
            {
                retCMYK[0] = cmyk2[0];
                retCMYK[1] = cmyk2[1];
                retCMYK[2] = cmyk2[2];
                retCMYK[3] = cmyk2[3];

            }
            return retCMYK;
        }
        private double[] MixCMYK(double[] cmyk1, double[] cmyk2)
        {
            double[] ret = new double[4];
            for (int i = 0; i < 4; i++)
            {
                ret[i] = (cmyk1[i] + cmyk2[i]) / 2.0;
                if (ret[i] > 1.0) { ret[i] = 1.0; }
                if (ret[i] < 0.0) { ret[i] = 0.0; }
            }
            return ret;
        }
        /// <summary>
        /// Inverse of RGBtoCMYK, truncating to int: C 0, M 1, Y 1, K 0 gives (255, 0, 0).
        /// </summary>
        private int[] CMYKtoRGB(double[] cmyk)
        {
            int[] ret = new int[3];
            double c = cmyk[0], m = cmyk[1], y = cmyk[2], k = cmyk[3];
            int red = (int)((1.0 - Math.Min(1.0, c * (1.0 - k) + k)) * 255.0);
            int green = (int)((1.0 - Math.Min(1.0, m * (1.0 - k) + k)) * 255.0);
            int blue = (int)((1.0 - Math.Min(1.0, y * (1.0 - k) + k)) * 255.0);
            if (red < 0) { red = 0; } if (green < 0) { green = 0; } if (blue < 0) { blue = 0; }
            if (red > 255) { red = 255; } if (green > 255) { green = 255; } if (blue > 255) { blue = 255; }
            ret[0] = red; ret[1] = green; ret[2] = blue;
            return ret;
        }
        #endregion

        /// <summary>
        /// Writes the current composite as a PNG; in light mode the picture is only the background
        /// image, so the file holds layers 2 and 3 only.
        /// </summary>
        private void saveLasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "ファイル(*.png)|*.png";
            sfd.Title = "保存先のファイルを選択してください";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //このときはまだファイルは作成されていない
                //保存先のファイル名
                Bitmap bitmap = new Bitmap(laster);
                bitmap.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                bitmap.Dispose();

            }
        }

        private void goToLightModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Layer2 is forced visible and locked, because light-mode compositing always starts
            // from it.
            checkBoxShowLayer2.Checked = true;
            checkBoxShowLayer2.Enabled = false;
            b_mode_lightMode = true;
            goToLightModeToolStripMenuItem.Enabled = false;
            goToNormalModeToolStripMenuItem.Enabled = true;
            modeChanged();
        }

        private void goToNormalModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Re-enables the Layer2 box; its check state is left as it was.
            checkBoxShowLayer2.Enabled = true;
            b_mode_lightMode = false;
            goToNormalModeToolStripMenuItem.Enabled = false;
            goToLightModeToolStripMenuItem.Enabled = true;
            modeChanged();
        }

        /// <summary>
        /// Moves the picture between layer1 and the background image after a mode switch by
        /// reloading it from disk, then recomposites everything.
        /// </summary>
        private void modeChanged()
        {
            if (!B_ACTIVE) { return; }
            Cursor cp = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

            // layer1 stays null in light mode; code that needs it there, such as the thumbnails,
            // rebuilds it first.
            layer1 = null;
            if (pictureBox1.BackgroundImage != null) { pictureBox1.BackgroundImage.Dispose(); }
            pictureBox1.BackgroundImage = null;

            string imageFileName = listBox1.SelectedItem.ToString();
            Bitmap bmp1 = new Bitmap(rootFolder + Path.DirectorySeparatorChar + imageFileName);
            if (b_mode_lightMode)
            {
                pictureBox1.BackgroundImage = new Bitmap(bmp1);
            }
            else
            {
                layer1 = new LayerC(bmp1, transparent);
            }
            bmp1.Dispose();

            Rectangle rect = new Rectangle(0, 0, laster.Width, laster.Height);
            mergeLayersAndSetPictureBox1Image(rect);

           Cursor.Current = cp;
        }


        /// <summary>
        /// Opens a window with a 3x3 grid of reduced layer views: one row per layer, one column per
        /// display style.
        /// </summary>
        private void getThumbnailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!B_ACTIVE)
            {
                MessageBox.Show("not active", "error");
                return;
            }

            int stepInt = 3;//1以下は無効

            if (b_mode_lightMode)
            {
                // In light mode layer1 is null, so it is rebuilt from the background image before
                // sampling.
                layer1 = new LayerC((Bitmap)pictureBox1.BackgroundImage, transparent);
            }
            // Integer division rounds down: a 100-wide laster gives 100 / 3 x 3 = 99 pixels.
            int thumPicWidth = laster.Width / stepInt * 3;
            int thumPicHeight = laster.Height / stepInt * 3;

            Form thumForm = new Form();
            PictureBox thumPic = new PictureBox();
            thumPic.Name = "thumPic";
            thumPic.BackColor = pictureBox1.BackColor ;
            thumForm.Text = "this picturebox's backcolor = " + thumPic.BackColor.ToString();
            Bitmap thumBit = new Bitmap(thumPicWidth, thumPicHeight);
            Button thumFormGetButton = new Button();
            Label thumFormLabel_step = new Label();
            // The step is kept in a named label so the get button handler can read it back from
            // the window.
            thumFormLabel_step.Text = stepInt.ToString();
            thumFormLabel_step.Name = "label_step";
            thumForm.Controls.Add(thumPic); thumForm.Controls.Add(thumFormGetButton); thumForm.Controls.Add(thumFormLabel_step);
            thumPic.Image = thumBit;
            thumPic.Size = new Size(thumPicWidth, thumPicHeight);
            thumForm.Size = new Size(thumPicWidth + 50, thumPicHeight + 100);
            thumFormGetButton.Location = new Point(20, 20 + thumPicHeight);
            thumFormGetButton.Text = "get";
            thumFormGetButton.Click +=new EventHandler(thumForm_getButton_Click);

            setThumbnails(thumBit, stepInt);
            // The grid is drawn once above; the get button stays disabled, so the window is a
            // snapshot.
            thumFormGetButton.Enabled = false;
            thumForm.Show();
            thumPic.Invalidate();
            thumPic.Update();
        }

        /// <summary>
        /// Finds the picture box and step label by name in the button's window, then redraws the
        /// grid.
        /// </summary>
        private void thumForm_getButton_Click(object sender, EventArgs e)
        {
            Form thumForm = (Form)((Button)sender).Parent;
            Control[] cs = thumForm.Controls.Find("thumPic", true);
            PictureBox thumPic = (PictureBox)cs[0];
            cs = thumForm.Controls.Find("label_step", true);
            Label thumFormLabel_step = (Label)cs[0];
            int stepInt = int.Parse(thumFormLabel_step.Text);

            setThumbnails((Bitmap)thumPic.Image, stepInt);
            thumPic.Invalidate();
            thumPic.Update();
        }

        /// <summary>
        /// Each row samples one layer; column 0 shows empty dots black and the rest as painted,
        /// column 1 a mask with empty dots blue and painted ones white, column 2 every dot as
        /// stored.
        /// </summary>
        private void setThumbnails(Bitmap thumBit, int step)
        {
            Color c0 = Color.FromArgb(255, 0, 0, 0);
            Color c1 = Color.FromArgb(255, 255, 255, 255);
            int startx, starty;
            int wx = laster.Width / step, hy = laster.Height / step;
                startx = 0; starty = 0;
                var layerx = 0; var layery = 0;
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer1, thumBit, c0, 0);

                startx = wx; starty = 0;
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer1, thumBit, c1, 1);
                startx = wx*2; starty = 0;
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer1, thumBit, c1, -1);

                startx = 0; starty = hy; 
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer2, thumBit, c0, 0);
                startx = wx; starty = hy;
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer2, thumBit, c1, 1);
                startx = wx * 2; starty = hy;
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer2, thumBit, c1, -1);

                startx = 0; starty = hy*2; 
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer3, thumBit, c0, 0);
                startx = wx; starty = hy*2;
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer3, thumBit, c1, 1);
                startx = wx * 2; starty = hy*2;
                setThumBit(startx, starty, wx, hy, layerx, layery, step, layer3, thumBit, c1, -1);

        }
        /// <summary>
        /// Fills one grid cell by sampling every step-th layer pixel from (layerx, layery): with
        /// step 3 the cell's k-th column reads layer column 3k.
        /// </summary>
        private void setThumBit(int startx, int starty, int wx, int hy, int layerx, int layery, int step, LayerC layer, Bitmap thumBit, Color color, int mode)
        {
            Color c0 = Color.FromArgb(255, 0, 0, 255);
            Color c1 = Color.FromArgb(255, 255, 255, 255);
            var tx = layerx;
            for (int x = startx; x < startx + wx; x++)
            {
                var ty = layery;
                for (int y = starty; y < starty + hy; y++)
                {
                    // The key-color test decides the mask branch; in the last style both branches
                    // draw the dot as stored.
                    if (layer.getDot(tx,ty) == transparent)
                    {
                        if (mode == 0)
                        {
                            try {
                                thumBit.SetPixel(x, y, color);
                            } catch(Exception e1)
                            {
                                // A SetPixel failure is shown and ends this cell; the other cells
                                // are still drawn.
                                MessageBox.Show(e1.ToString(),"");
                                return; }
                        } else if (mode == 1)
                        {
                            try
                            {
                                thumBit.SetPixel(x, y, c0);
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show(e1.ToString(), "");
                                return;
                            }
                        } else
                        {
                            try
                            {
                                thumBit.SetPixel(x, y, layer.getDot(tx, ty));
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show(e1.ToString(), "");
                                return;
                            }
                        }
                    } else
                    {
                        if (mode == 0)
                        {
                            try
                            {
                                thumBit.SetPixel(x, y, layer.getDot(tx, ty));
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show(e1.ToString(), "");
                                return;
                            }
                        } else if (mode == 1)
                        {
                            try
                            {
                                thumBit.SetPixel(x, y, c1);
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show(e1.ToString(), "");
                                return;
                            }
                        }
                        else
                        {
                            try
                            {
                                thumBit.SetPixel(x, y, layer.getDot(tx, ty));
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show(e1.ToString(), "");
                                return;
                            }
                        }
                    }
                    ty += step;
                }
                tx += step;
            }
        }

        /// <summary>
        /// Opens the capture window; pasted images arrive through fcap_PasteImageEvent.
        /// </summary>
        private void captureAndPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCaptureAndPaste fcap = new FormCaptureAndPaste();
            fcap.PasteImageEvent += new PasteImageEventDelegate(fcap_PasteImageEvent);
            fcap.Show();
        }

        /// <summary>
        /// Writes a captured bitmap into the target layer at the screen point it was dropped on.
        /// </summary>
        private void fcap_PasteImageEvent(Bitmap bmp, bool b_ignore, Color ignoreColor, Point pointToScreen, double opacity)
        {
            if (!B_ACTIVE) { return; }

            Point sp = pictureBox1.PointToScreen(new Point(0,0));

            // Screen point to layer point: subtract pictureBox1's screen origin and divide by
            // zoom, e.g. drop at (500, 300), origin (400, 200), zoom 2 gives (50, 50).
            int x1 = (int)Math.Floor((pointToScreen.X - sp.X) / d_zoom);
            int y1 = (int)Math.Floor((pointToScreen.Y - sp.Y) / d_zoom);

            LayerC layer = layer2;

            if (radioButtonTargetLayer2.Checked)
            {
                layer = layer2;
                // The target layer is marked changed before any pixel is written.
                B_L2C = true;
            }
            else if (radioButtonTargetLayer3.Checked)
            {
                layer = layer3;
                B_L3C = true;
            }

            Cursor beforeCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            for(int i = 0; i < bmp.Width; i++)
            {
                for(int j = 0; j < bmp.Height; j++)
                {
                    Color srcDot = bmp.GetPixel(i, j);
                    // Pixels matching the ignore color and pixels falling outside the picture are
                    // skipped.
                    if (b_ignore && ignoreColor == srcDot) { continue; }
                    if (x1 + i < 0 || y1 + j < 0 || x1 + i >= laster.Width || y1 + j >= laster.Height) { continue; }
                    // Opacity scales each pixel's alpha only: A 200 at opacity 0.5 becomes 100;
                    // the dot overwrites the layer dot with no blending.
                    Color destDot = Color.FromArgb((int)Math.Floor(srcDot.A * opacity), srcDot.R, srcDot.G, srcDot.B);
                    layer.SetDot(x1 + i, y1 + j, destDot);
                }
            }

            // The rectangle may extend past the picture; mergeLayers clamps it.
            Rectangle rect = new Rectangle(x1, y1, bmp.Width, bmp.Height);
            mergeLayersAndSetPictureBox1Image(rect);
            Cursor.Current = beforeCursor;
        }

        private void textBoxFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Font settings are stored in the root folder's subfolder, so a folder is required
            // first.
            if(rootFolder == EmptyText ){
                fontError();
                return;
            }
            FontDialog fd = new FontDialog();
            fd.Font = textBox1.Font;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                textBox1.Font = fd.Font;
                string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
                string fullpath = subFolder + Path.DirectorySeparatorChar + FontSettingTextboxFileName;
                // Saved at once so the font comes back the next time this folder is opened.
                saveFontSetting(textBox1.Font, fullpath);
            }
        }

        private void listBoxFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rootFolder == EmptyText)
            {
                fontError();
                return;
            }
            FontDialog fd = new FontDialog();
            fd.Font = listBox1.Font;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                listBox1.Font = fd.Font;
                string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
                string fullpath = subFolder + Path.DirectorySeparatorChar + FontSettingListboxFileName;
                saveFontSetting(listBox1.Font, fullpath);
            }
        }
        private void fontError()
        {
            MessageBox.Show("select folder before change font", "error");
        }
        /// <summary>
        /// Stores the font as FontConverter's string form, which loadFontSetting converts back.
        /// </summary>
        private void saveFontSetting(Font f, string fileFullPath)
        {
            FontConverter fc = new FontConverter();
            string fontInfo = fc.ConvertToString(f);
            using (StreamWriter sw = new StreamWriter(fileFullPath, false, USE_ENCODING))
            {
                sw.Write(fontInfo);
            }

        }
        private void loadFontSetting(Control c, string fileFullPath)
        {
            string fontInfo;
            FontConverter fc = new FontConverter();
            using (StreamReader sr = new StreamReader(fileFullPath, USE_ENCODING))
            {
                fontInfo = sr.ReadToEnd();
            }
            c.Font = (Font)fc.ConvertFromString(fontInfo);
        }


        /// <summary>
        /// Rebuilds the History submenu from the history file, in file order, listing only folders
        /// that still exist.
        /// </summary>
        private void historyLoadAndSet()
        {
            string startUpPath = Application.StartupPath;
            string fullpath = startUpPath + Path.DirectorySeparatorChar + HistoryFileName;
            historyToolStripMenuItem.DropDownItems.Clear();
            if (!File.Exists(fullpath))
            {
                return;
            }
            
            RichTextBox rtb = new RichTextBox();
            
            using (StreamReader sr = new StreamReader(fullpath, USE_ENCODING))
            {
                rtb.Text = sr.ReadToEnd();
            }

            String[] lines = rtb.Lines;
            List<string> existFolder = new List<string>();
            foreach (String s in lines)
            {
                // Blank lines fail Directory.Exists and are skipped.
                if (Directory.Exists(s)) { existFolder.Add(s); }
            }
            if(existFolder.Count == 0)
            {
                return;
            }
            {
                string[] ss = existFolder.ToArray();
                ToolStripMenuItem[] itemArray = new ToolStripMenuItem[ss.Length];

                for(int i = 0; i < ss.Length; i++)
                {
                    itemArray[i] = new ToolStripMenuItem();
                    itemArray[i].Text = ss[i];
                    // Every item shares one handler, which reads the folder path from the item's
                    // text.
                    itemArray[i].Click += new EventHandler(subitemHistoryToolStripMenuItem_Click);
                    this.historyToolStripMenuItem.DropDownItems.Add(itemArray[i]);
                }
            }
        }
        /// <summary>
        /// Opens a folder from the history after the same save prompt as the File menu; the menu is
        /// rebuilt to drop folders that have vanished.
        /// </summary>
        private void subitemHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (checkBoxNotifySave.Checked)
                if (notifySaveAnd("continue?") == DialogResult.No)
                {
                    return;
                }
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            rootFolder = tsmi.Text;
                labelRootFolder.Text = rootFolder;
                prepare();
                historyLoadAndSet();
        }

        /// <summary>
        /// Appends a folder to the history file unless an identical line is present; a new file
        /// starts empty, leaving a blank first line that historyLoadAndSet skips.
        /// </summary>
        private void historyAdd(string addPath)
        {
            string startUpPath = Application.StartupPath;
            string fullpath = startUpPath + Path.DirectorySeparatorChar + HistoryFileName;
            if (!File.Exists(fullpath))
            {
                using(StreamWriter sw = new StreamWriter(fullpath, false, USE_ENCODING))
                {
                    sw.Write(EmptyText);
                }
            }

            RichTextBox rtb = new RichTextBox();
            using (StreamReader sr = new StreamReader(fullpath, USE_ENCODING))
            {
                rtb.Text = sr.ReadToEnd();
            }

            String[] lines = rtb.Lines;

            string hasAdd = addPath;
            foreach(string s in lines)
            {
                // Exact, case-sensitive match, so the same folder spelled with different case is
                // added again.
                if(s == hasAdd) { hasAdd = EmptyText; break; }
            }
            if(hasAdd != EmptyText)
            {
                rtb.Text += Environment.NewLine;
                rtb.Text += hasAdd;
                using (StreamWriter sw = new StreamWriter(fullpath, false, USE_ENCODING))
                {
                    sw.Write(rtb.Text);
                }
            }

        }

        /// <summary>
        /// Copies only the picture file under a new name and lists it right after the current
        /// picture; cancel and errors are reported and nothing else changes.
        /// </summary>
        private void copyLayer1AfterSelectedItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!B_ACTIVE)
            {
                MessageBox.Show("not active", "error");
                return;
            }
            // Blocks the selection handler while the list is rebuilt and reselected.
            b_filecopying = true;
            try
            {
                string newFileName = getNewFileName("_copyL1");
                string oldFullpath = rootFolder + Path.DirectorySeparatorChar + listBox1.SelectedItem.ToString();
                string newFullpath = rootFolder + Path.DirectorySeparatorChar + newFileName;
                fileCopy(oldFullpath, newFullpath);
                orderfileAndListboxUpdate(newFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally { b_filecopying = false; }

        }

        /// <summary>
        /// Also copies the layer and memo files that exist on disk; unsaved changes of the current
        /// picture are not part of the copy.
        /// </summary>
        private void copyLayer123tAfterSelectedItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!B_ACTIVE)
            {
                MessageBox.Show("not active", "error");
                return;
            }
            b_filecopying = true;
            try
            {
                string newFileName = getNewFileName("_copyL123T");
                string oldFullpath = rootFolder + Path.DirectorySeparatorChar + listBox1.SelectedItem.ToString();
                string newFullpath = rootFolder + Path.DirectorySeparatorChar + newFileName;
                fileCopy(oldFullpath, newFullpath);
                string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
                string oldFname = listBox1.SelectedItem.ToString();
                string old2 = subFolder + Path.DirectorySeparatorChar + oldFname + Layer2Ex;
                string new2 = subFolder + Path.DirectorySeparatorChar + newFileName + Layer2Ex;
                if (File.Exists(old2)) { fileCopy(old2, new2); }
                string old3 = subFolder + Path.DirectorySeparatorChar + oldFname + Layer3Ex;
                string new3 = subFolder + Path.DirectorySeparatorChar + newFileName + Layer3Ex;
                if (File.Exists(old3)) { fileCopy(old3, new3); }
                string oldT = subFolder + Path.DirectorySeparatorChar+ oldFname + MemoTextEx;
                string newT = subFolder + Path.DirectorySeparatorChar + newFileName + MemoTextEx;
                if (File.Exists(oldT)) { fileCopy(oldT, newT); }
                orderfileAndListboxUpdate(newFileName);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally { b_filecopying = false; }
        }
        /// <summary>
        /// Proposes the name without extension plus the suffix, e.g. "photo.png" gives
        /// "photo_copyL1", and appends the original extension to the accepted name.
        /// </summary>
        private string getNewFileName(string addString)
        {
            string ret = EmptyText;

            string oldFilename = listBox1.SelectedItem.ToString();
            // Listed names always end in one of Extensions, so a dot is present.
            int lastptLocation = oldFilename.LastIndexOf('.');
            string newFname = oldFilename.Substring(0, lastptLocation) + addString;

            GetNewFileNameDialog dlg = new GetNewFileNameDialog(listBox1.Font, oldFilename, newFname);

            dlg.ShowDialog(this);
            if(dlg.DialogResult == DialogResult.OK)
            {
                ret = dlg.Text;
            } else { throw new Exception("Canceled by user"); }

            if (ret == EmptyText) {
                throw new Exception("file name empty");
            }

            ret += oldFilename.Substring(lastptLocation);

            return ret;
        }
        /// <summary>
        /// Refuses a missing source or an existing target, so nothing is overwritten; the copy then
        /// gets the current time as its last write time.
        /// </summary>
        private void fileCopy(string fromFullpath, string toFullpath)
        {
            if (!File.Exists(fromFullpath)) { throw new Exception(string.Format("file not exist : {0}",fromFullpath)); }
            if (File.Exists(toFullpath)) { throw new Exception(string.Format("file allready exist : {0}", toFullpath)); }
            File.Copy(fromFullpath, toFullpath, false);
            File.SetLastWriteTime(toFullpath, DateTime.Now);
        }

        /// <summary>
        /// Inserts the new name right after the selected name in the order file: order a, b, c with
        /// b selected becomes a, b, new, c.
        /// </summary>
        private void orderfileAndListboxUpdate(string newFileName)
        {
            string subFolder = rootFolder + Path.DirectorySeparatorChar + SubFolder;
            string orderfilePath = subFolder + Path.DirectorySeparatorChar + OrderTextFileName;
            int selectedIndex = listBox1.SelectedIndex;

            RichTextBox rtb = new RichTextBox();
            using (StreamReader sr = new StreamReader(orderfilePath, USE_ENCODING))
            {
                rtb.Text = sr.ReadToEnd();
            }

            string newContent = string.Join(Environment.NewLine, rtb.Lines.Select(line => line == listBox1.SelectedItem.ToString() ? line + Environment.NewLine + newFileName : line));
            using (StreamWriter sw = new StreamWriter(orderfilePath, false, USE_ENCODING))
            {
                sw.Write(newContent);
            }

            listboxRefresh();

            // listboxRefresh clears the selection; restoring the old index reselects the same
            // picture, since the new entry comes after it, and b_filecopying keeps it from
            // reloading.
            listBox1.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Opens a memo viewer with the current font and text and keeps it updated through
        /// TextboxTextChangedEvent until it closes.
        /// </summary>
        private void textboxTextObserverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormTextObserver fto = new FormTextObserver(textBox1.Font, textBox1.Text);
            this.TextboxTextChangedEvent += new TextboxTextChangedEventDelegate(fto.formPMS_TextboxTextChanged);
            // Removes a delegate with the same target and method, which delegate equality matches
            // to the one added.
            fto.FormClosed += (closedSender, closedArgs) => this.TextboxTextChangedEvent -= new TextboxTextChangedEventDelegate(fto.formPMS_TextboxTextChanged);
            fto.Show();
        }

        private void checkBoxListboxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            listBox1.Enabled = checkBoxListboxEnabled.Checked;
        }

        /// <summary>
        /// Returns OK without asking when nothing is unsaved; otherwise asks Yes or No with No as
        /// the default, and callers cancel only on No.
        /// </summary>
        private DialogResult notifySaveAnd(string str)
        {
            if (!B_L2C && !B_L3C && !B_TC) { return DialogResult.OK; }
            DialogResult res = MessageBox.Show
                ("something changed." + Environment.NewLine + str, "confirm"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            return res;
        }

        /// <summary>
        /// Cancels closing when unsaved changes exist, the notify box is checked, and the user
        /// answers No.
        /// </summary>
        private void FormPMS_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (checkBoxNotifySave.Checked)
                if (notifySaveAnd("close?") == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
        }

        /// <summary>
        /// Copies the screen pixels under pictureBox1 at its on-screen size, including anything
        /// covering it, to the clipboard.
        /// </summary>
        private void buttonPrintScreenPicturebox_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Width < 1 || pictureBox1.Height < 1) {
                MessageBox.Show("size error");
                return;
            }
            Bitmap img1 = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics g = Graphics.FromImage(img1);
            //当該ポイントのスクリーン座標を取得する
            Point p1 = pictureBox1.PointToScreen(new Point(0,0));
            // Graphicsのコピー元とコピー先を指定する
            g.CopyFromScreen(p1, new Point(0, 0), img1.Size);
            //クリップボードに画像をコピーする
            Clipboard.SetDataObject(img1);
            g.Dispose();
        }

        /// <summary>
        /// Dragging the trackbar clears all zoom radio buttons and sets the zoom directly: 137
        /// gives d_zoom 1.37.
        /// </summary>
        private void trackBarZoom_Scroll(object sender, EventArgs e)
        {
            // Unchecking raises each radio button's CheckedChanged, but their guards ignore
            // unchecked buttons.
            radioButtonZoom50.Checked = false;
            radioButtonZoom75.Checked = false;
            radioButtonZoom100.Checked = false;
            radioButtonZoom150.Checked = false;
            radioButtonZoom200.Checked = false;
            d_zoom = trackBarZoom.Value / 100.0;
            zoomApplyPictureboxSize();
        }

        /// <summary>
        /// Picks a cursor from the on-screen pen diameter, pensize x zoom: size 5 at zoom 2 gives
        /// 10, so n16Cursor; below 1 or above 32 gives the arrow.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            if (B_ACTIVE)
            {
                // Evaluated only on entering the picture box, so size or zoom changes while inside
                // apply from the next entry.
                double psize = pensize * d_zoom;
                if (1.0 <= psize && psize <= 8.0)
                {
                    pictureBox1.Cursor = n8Cursor;
                }
                else if (8.0 < psize && psize <= 16.0)
                {
                    pictureBox1.Cursor = n16Cursor;
                }
                else if (16.0 < psize && psize <= 32.0)
                {
                    pictureBox1.Cursor = n32Cursor;
                }
                else
                {
                    pictureBox1.Cursor = Cursors.Arrow;
                }
            }
            else
            {
                pictureBox1.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Opens the search window for the root folder; its results replace the list through
        /// fs_FormSearchFindEvent.
        /// </summary>
        private void buttonFindDaysAgo_Click(object sender, EventArgs e)
        {
            if (rootFolder == EmptyText)
            {
                MessageBox.Show("select folder before use this", "error");
                return;
            }
            FormSearch fs = new FormSearch(rootFolder, Extensions, this);
            fs.FormSearchFindEvent += new FormSearchFindEventDelegate(fs_FormSearchFindEvent);
            fs.Show();
        }

        /// <summary>
        /// Replaces the list with the found files' names and ends editing; the order file is not
        /// changed, and an empty result leaves the list empty.
        /// </summary>
        private void fs_FormSearchFindEvent(string[] fullPaths)
        {
            // Clears the change flags and stops drawing, since the loaded picture may not be in
            // the new list.
            B_ACTIVE = false;
            listBox1.Items.Clear();
            if (fullPaths.Length == 0) { return; }
            for (int i = 0; i < fullPaths.Length; i++)
            {
                listBox1.Items.Add(Path.GetFileName(fullPaths[i]));
            }
        }

        /// <summary>
        /// Returns the chosen root folder, EmptyText before one is chosen.
        /// </summary>
        public string getRootFolderPath() { return rootFolder; }
        }
}
