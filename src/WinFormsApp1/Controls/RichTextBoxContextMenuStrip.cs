using System.Windows.Forms;

namespace WinFormsApp1.Controls
{
    /// <summary>
    /// Cut, Copy, Paste and Select All, each acting on the box the menu is built for.
    /// </summary>
    public class RichTextBoxContextMenuStrip : ContextMenuStrip
    {
        private const string NAME = "RichTextBoxContextMenuStrip";

        public RichTextBoxContextMenuStrip(RichTextBox richTextBox)
        {
            Name = NAME;
            Items.Add("Cut", null, (sender, e) => richTextBox.Cut());
            Items.Add("Copy", null, (sender, e) => richTextBox.Copy());
            // Pasted as plain text: Mono's RTF paste garbles characters past U+FFFF, such as cuneiform.
            Items.Add("Paste", null, (sender, e) => richTextBox.Paste(DataFormats.GetFormat(DataFormats.UnicodeText)));
            Items.Add("Select All", null, (sender, e) => richTextBox.SelectAll());
        }
    }
}
