using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PictureMemoSystem001;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PictureMemoSystem.Tests
{
    /// <summary>
    /// The main window over a folder of pictures that the test makes, used through its own
    /// controls; the modal windows it opens are answered by the test.
    /// </summary>
    internal sealed class Pms : IDisposable
    {
        /// <summary>
        /// Private and public instance members, because the tests read the form's designer fields
        /// and call its protected handlers.
        /// </summary>
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// One history file beside the test binary, shared by every test. It is deleted at both
        /// ends so that one test's history never reaches the next.
        /// </summary>
        public static readonly string HistoryPath = Path.Combine(Application.StartupPath, "history.utf8.txt");
        /// <summary>
        /// Built with FromArgb because Color.Equals also compares names, so the named
        /// Color.Transparent would not equal a pixel read back with GetPixel.
        /// </summary>
        public static readonly Color Transparent = Color.FromArgb(0, 0, 0, 0);
        /// <summary>
        /// Picture i gets colour i, so a Pms takes at most three pictures; a fourth would index
        /// past the end.
        /// </summary>
        public static readonly Color[] PictureColors = { Color.FromArgb(255, 255, 255), Color.FromArgb(0, 128, 255), Color.FromArgb(255, 200, 0) };
        public const int W = 40, H = 30;

        public readonly string Folder;
        public FormPMS Form;

        /// <summary>Pictures of W x H, each of one colour of PictureColors, the first written last.</summary>
        public Pms(params string[] pictures)
        {
            // A fresh folder per test, so files left by a failed run cannot change the list or the
            // order.
            Folder = Path.Combine(Path.GetTempPath(), "pms" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            for (int i = 0; i < pictures.Length; i++)
            {
                using (Bitmap bmp = Filled(W, H, PictureColors[i]))
                {
                    bmp.Save(Path.Combine(Folder, pictures[i]));
                }
                // Picture i is stamped i hours back, e.g. the third 2 hours back, so write-time
                // order is the order given here.
                File.SetLastWriteTime(Path.Combine(Folder, pictures[i]), DateTime.Now.AddHours(-i));
            }
            // Deleted before the form is built, so it starts with no history.
            File.Delete(HistoryPath);
            Start();
        }

        public void Start()
        {
            Form = new FormPMS();
            Form.Show();
            // Lets Load and the first layout run before a test reads any control.
            Application.DoEvents();
        }

        public static Bitmap Filled(int w, int h, Color c)
        {
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(c); }
            return bmp;
        }

        public string Sub(string name) { return Path.Combine(Folder, "usedbypms", name); }

        /// <summary>
        /// A wrong name makes GetField return null, so this throws NullReferenceException rather
        /// than returning default.
        /// </summary>
        public T Get<T>(string name) { return (T)typeof(FormPMS).GetField(name, Any).GetValue(Form); }

        public object Call(string method, params object[] args) { return typeof(FormPMS).GetMethod(method, Any).Invoke(Form, args); }

        public void Click(string name)
        {
            object o = typeof(FormPMS).GetField(name, Any).GetValue(Form);
            // ToolStripItem and Button share no type with PerformClick, hence the two casts.
            if (o is ToolStripItem) { ((ToolStripItem)o).PerformClick(); } else { ((Button)o).PerformClick(); }
        }

        public Bitmap Laster { get { return Get<Bitmap>("laster"); } }

        public LayerC Layer(int n) { return Get<LayerC>("layer" + n); }

        public List<string> ListItems { get { return Get<ListBox>("listBox1").Items.Cast<object>().Select(o => o.ToString()).ToList(); } }

        /// <summary>File > Open Folder ... on this folder, as on its first opening: two notes, then order by name (No) or last write time (Yes).</summary>
        public List<string> OpenFolder(string order)
        {
            // The answers must match the windows in count and order; a folder that asks fewer
            // questions fails Answer's assertion.
            return Dialogs.Answer(() => Click("openFolderToolStripMenuItem"),
                Dialogs.Choose<FolderBrowserDialog>(d => d.SelectedPath = Folder), Dialogs.Press("OK"), Dialogs.Press("OK"), Dialogs.Press(order));
        }

        public void Select(string picture, params Action<Form>[] answers)
        {
            // Setting SelectedItem raises the selection change at once, so any save prompt it
            // opens is answered here.
            Dialogs.Answer(() => Get<ListBox>("listBox1").SelectedItem = picture, answers);
        }

        public void Mouse(Control c, string on, int x, int y)
        {
            // The On... methods are protected on Control; calling them runs the form's handlers
            // without moving the real pointer.
            typeof(Control).GetMethod(on, Any).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>A drag over the picture box, in its own coordinates.</summary>
        public void Stroke(params Point[] points)
        {
            PictureBox pictureBox1 = Get<PictureBox>("pictureBox1");
            // Down at the first point, a move to each later one including the last, then up at the
            // last; a single point gives down and up in one place.
            Mouse(pictureBox1, "OnMouseDown", points[0].X, points[0].Y);
            foreach (Point p in points.Skip(1)) { Mouse(pictureBox1, "OnMouseMove", p.X, p.Y); }
            Mouse(pictureBox1, "OnMouseUp", points.Last().X, points.Last().Y);
        }

        /// <summary>A click on the palette: 0 red, 1 yellow, ... 8 black.</summary>
        public void PickColor(int index)
        {
            // x = index * 10 + 5 is the middle of a 10-pixel cell, e.g. 8 gives 85.
            Mouse(Get<PictureBox>("pictureBox2"), "OnMouseUp", index * 10 + 5, 5);
        }

        /// <summary>
        /// OpenForms keeps opening order, so Last is the newest window of that type; this throws if
        /// there is none.
        /// </summary>
        public static T Opened<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }

        public static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }

        public void Dispose()
        {
            // Turned off first so that closing the form opens no save prompt, since nothing would
            // answer it here.
            Get<CheckBox>("checkBoxNotifySave").Checked = false;
            // Copied with ToList because closing a form removes it from OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Close(); f.Dispose(); }
            Directory.Delete(Folder, true);
            File.Delete(HistoryPath);
        }
    }

    /// <summary>Answers the modal windows that an action opens, one answer each, in order.</summary>
    internal static class Dialogs
    {
        /// <summary>Runs act; returns the titles of the modal windows it opened. A window with no answer left is cancelled, and the test fails.</summary>
        public static List<string> Answer(Action act, params Action<Form>[] answers)
        {
            List<string> titles = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside the message
            // loop of a modal window that act opens.
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Modeless windows are left alone; seen stops a window that stays open across
                    // ticks from being answered twice.
                    if (!f.Modal || !f.Visible || !seen.Add(f)) { continue; }
                    titles.Add(f.Text);
                    // The answer is queued with BeginInvoke, so it runs on the dialog's message
                    // loop after this tick returns. Extra windows are still counted in titles, so
                    // the assertion below lists them.
                    if (titles.Count <= answers.Length) { f.BeginInvoke(answers[titles.Count - 1], f); } else { f.DialogResult = DialogResult.Cancel; }
                }
            };
            timer.Start();
            // Runs anything still queued before the timer stops.
            try { act(); Application.DoEvents(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Fewer windows than answers fail too.
            Assert.True(titles.Count == answers.Length, "modal windows: " + string.Join(" | ", titles));
            return titles;
        }

        /// <summary>
        /// Depth first, parent before children; the dialog buttons are matched by Text, since
        /// Controls.Find needs names.
        /// </summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) { yield return d; }
            }
        }

        public static Action<Form> Press(string button)
        {
            // First throws when no button has exactly this text.
            return f => All(f).OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>Types text into the window's text box, then presses OK.</summary>
        public static Action<Form> Type(string text)
        {
            return f => { All(f).OfType<TextBox>().First().Text = text; Press("OK")(f); };
        }

        /// <summary>Types the path as the file name of a save dialog, then presses Save once the dialog
        /// has made the thumbnails of the folder it shows (Save while it makes them can hang it).</summary>
        public static Action<Form> SaveAs(string path)
        {
            return f =>
            {
                // 25 waits of 20 ms, about half a second of pumping.
                for (int i = 0; i < 25; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                // The dialog window keeps its FileDialog in a private field named owner; the
                // file-name box is a private field of FileDialog.
                object dialog = f.GetType().GetField("owner", Pms.Any).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Pms.Any).GetValue(dialog)).Text = path;
                Press("Save")(f);
            };
        }

        /// <summary>Sets what a common dialog (folder, font) returns, then closes it with OK.</summary>
        public static Action<Form> Choose<T>(Action<T> set) where T : CommonDialog
        {
            return f =>
            {
                set((T)f.GetType().GetField("owner", Pms.Any).GetValue(f));
                // Setting DialogResult closes the modal window with OK, so the dialog returns what
                // set put in it.
                f.DialogResult = DialogResult.OK;
            };
        }
    }
}
