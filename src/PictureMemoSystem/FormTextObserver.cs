/*
 * Shows the incoming text in a separate window and keeps its caret in step. The handler matches
 * the delegate's signature, so each text change can be pushed to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictureMemoSystem001
{
    public delegate void TextboxTextChangedEventDelegate(string text, int selectionStart);

    ///<summary>
    ///FormPMSのtextBox1の内容を別ウィンドウに表示し、入力に追従する
    ///</summary>
    public partial class FormTextObserver : Form
    {
        public FormTextObserver(Font font, string text)
        {
            InitializeComponent();
            textBox1.Font = font;
            textBox1.Text = text;
        }

        public void formPMS_TextboxTextChanged(string text, int selectionStart)
        {
            textBox1.Text = text;
            textBox1.SelectionStart = selectionStart;
            // Scrolls so the caret position just set stays in view as input continues.
            textBox1.ScrollToCaret();
        }
    }
}
