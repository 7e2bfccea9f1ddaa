/*
 * A RichTextBox preset with a fixed name, a Segoe UI Historic font and a context menu built around
 * this box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinFormsApp1.Controls
{
    public class CustomRichTextBox : RichTextBox
    {
        private const string NAME = "CustomRichTextBox";

        public CustomRichTextBox()
        {
            Name = NAME;
            // The Tab key types a tab into the text instead of moving focus.
            AcceptsTab = true;
            Font = new Font("Segoe UI Historic", 12, FontStyle.Regular);
            ContextMenuStrip = new RichTextBoxContextMenuStrip(this);
        }
    }
}
