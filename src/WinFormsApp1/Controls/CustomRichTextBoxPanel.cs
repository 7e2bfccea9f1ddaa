/*
 * Hosts a language picker, a version label and a rich text box, and rewrites what is typed into
 * the selected script. comboBox1 sets translitLang and swaps the autocomplete list, and each
 * TextChanged then acts on translitLang. For greek and latin extended, the last one to three
 * characters before the caret are looked up through testCharNbr and transformInGreekOrLatinText.
 * For cuneiform, ugaritic and old persian, text changes only after autocompleteMenu1_Selecting has
 * stored a pick in selectingIndex and selectingVisible. The next TextChanged then replaces that
 * name with its sign and clears the pick.
 */
using AncientStone;
using AncientStone2.Unicode;
using AutocompleteMenuNS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WinFormsApp1.Controls
{
    public class CustomRichTextBoxPanel : Panel
    {
        private const string NAME = "CustomRichTextBoxPanel";

        public CustomRichTextBox textBox1 { get; set; }

        private Label label1 = new Label();
        private Label label2 = new Label();
        private ComboBox comboBox1 = new ComboBox();
        private AutocompleteMenu autocompleteMenu1 = new AutocompleteMenu();

        /// <summary>
        /// Set by autocompleteMenu1_Selecting and cleared by transformInCuneiformText. While it is
        /// null, TextChanged leaves cuneiform, ugaritic and old persian text as typed.
        /// </summary>
        private int? selectingIndex { get; set; } = null;
        /// <summary>
        /// Menu items that were visible at the moment of the pick, indexed by selectingIndex.
        /// </summary>
        private List<AutocompleteItem> selectingVisible = new List<AutocompleteItem>();

        /// <summary>
        /// Compared verbatim with the entries of selectLangItems. It starts at "latin" to match
        /// comboBox1's initial SelectedIndex of 0.
        /// </summary>
        private string translitLang = "latin";

        public static string versionNumber = "1.1.5";

        private UnicodeGreek greekUnicodeObj = new UnicodeGreek();
        private UnicodeLatin latinUnicodeObj = new UnicodeLatin();
        private UnicodeCuneiform cuneiformUnicodeObj = new UnicodeCuneiform();
        private UnicodeCuneiformAutocomplete cuneiformAutocompleteObj = new UnicodeCuneiformAutocomplete();
        private UnicodeUgaritic ugariticUnicodeObj = new UnicodeUgaritic();
        private UnicodeUgariticAutocomplete ugariticAutocompleteObj = new UnicodeUgariticAutocomplete();
        private UnicodeOldPersian oldPersianUnicodeObj = new UnicodeOldPersian();
        private UnicodeOldPersianAutocomplete oldPersianAutocompleteObj = new UnicodeOldPersianAutocomplete();

        /// <summary>
        /// The handlers compare against these exact strings, so renaming an entry here drops its
        /// conversion.
        /// </summary>
        string[] selectLangItems = new string[] {"latin", "latin extended", "cuneiform", "greek", "old persian", "ugaritic"};

        public CustomRichTextBoxPanel()
        {
            Name = NAME;
            Dock = DockStyle.Fill;
            
            BorderStyle = BorderStyle.None;
            BackColor = Color.FromArgb(32, 32, 32);

            textBox1 = new CustomRichTextBox();
            autocompleteMenu1 = new AutocompleteMenu();
            comboBox1 = new ComboBox();
            //
            // label1
            //
            label1.Font = new Font("Segoe UI Historic", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label1.Location = new Point(16, 24);
            label1.Text = "Writing in : ";
            label1.ForeColor = Color.White;
            label1.Name = "label1";
            label1.Size = new Size(204, 42);
            //
            // label2
            //
            label2.Text = versionNumber;
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Historic", 9F, FontStyle.Regular, GraphicsUnit.Point);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(550, 650);
            label2.Name = "label2";
            label2.Size = new Size(0, 15);
            // 
            // richTextBox1
            //
            textBox1.Location = new Point(16, 83);
            textBox1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point);
            textBox1.Text = "";
            textBox1.Size = new Size(1142, 516);
            textBox1.TextChanged += new EventHandler(richTextBox1_TextChanged);
            // 
            // autocompleteMenu1
            //
            autocompleteMenu1.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            autocompleteMenu1.MinFragmentLength = 1;
            // Attaches the menu to textBox1. Its item list is set only in
            // comboBox1_SelectedIndexChanged.
            autocompleteMenu1.SetAutocompleteMenu(textBox1, autocompleteMenu1);
            autocompleteMenu1.Selecting += new EventHandler<SelectingEventArgs>(autocompleteMenu1_Selecting);
            //
            // comboBox1
            //
            comboBox1.Location = new Point(216, 24);
            comboBox1.Width = 250;
            comboBox1.Margin = new Padding(7, 3, 3, 3);
            comboBox1.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            comboBox1.Items.AddRange(selectLangItems);
            // Set before the handler is attached, so the handler does not run during construction;
            // translitLang's initializer already matches this entry.
            comboBox1.SelectedIndex = 0;
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            //
            // CustomRichTextBoxPanel
            //
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(textBox1);
            Controls.Add(comboBox1);
        }

        private void autocompleteMenu1_Selecting(object sender, SelectingEventArgs e)
        {
            // Stores the pick for the next TextChanged, which reads the chosen item's text from
            // this list.
            selectingIndex = autocompleteMenu1.SelectedItemIndex;
            selectingVisible = (List<AutocompleteItem>)autocompleteMenu1.VisibleItems;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            translitLang = comboBox1.SelectedItem.ToString();
            switch (comboBox1.SelectedItem.ToString())
            {
                case "cuneiform":
                    autocompleteMenu1.Items = cuneiformAutocompleteObj.AutocompleteItems;
                    break;
                case "ugaritic":
                    autocompleteMenu1.Items = ugariticAutocompleteObj.AutocompleteItems;
                    break;
                case "old persian":
                    autocompleteMenu1.Items = oldPersianAutocompleteObj.AutocompleteItems;
                    break;
                // latin, latin extended and greek get no suggestions. The latter two convert
                // keystrokes directly instead.
                default:
                    autocompleteMenu1.Items = null;
                    break;
            }
        }

        /// <summary>
        /// Rewrites the text before the caret for the active language, then restores the caret.
        /// Example: length 7 with the caret at 5 gives caretFromEnd 2. If two characters before the
        /// caret become one, the new length is 6 and the caret goes to 4, still just before the
        /// same two trailing characters.
        /// </summary>
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Conversions only change the text before the caret, so its distance from the end holds.
            int caretFromEnd = textBox1.Text.Length - textBox1.SelectionStart;

            if (translitLang.Equals("greek") || translitLang.Equals("latin extended"))
            {
                // Converts the keys just typed, before the caret. Assigning Text raises TextChanged
                // again; the recursion stops once the transliteration returns the same string.
                textBox1.Text = transformInGreekOrLatinText(textBox1.Text.Substring(0, textBox1.SelectionStart), translitLang) + textBox1.Text.Substring(textBox1.SelectionStart);
            }
            else if(!translitLang.Equals("latin"))
            {
                // Plain typing in these scripts is left alone; only a pending autocomplete pick
                // triggers a replacement.
                if (selectingIndex != null)
                {
                    // Unlike the greek branch, this passes the whole text, because the callee
                    // bounds its search for the picked name by the caret.
                    textBox1.Text = transformInCuneiformText(textBox1.Text, translitLang, selectingIndex, selectingVisible);
                }
            }

            // Each reassignment of Text resets the caret, so it is put back where it was.
            textBox1.Select(textBox1.Text.Length - caretFromEnd, 0);
        }

        /// <summary>
        /// Looks up the trimmed text of the picked item in the script's table. The result replaces
        /// the last copy of the untrimmed name that ends at or before the caret. Example: with text
        /// "ab an", the caret at 5 and the pick "an", LastIndexOf starts at index 4 and finds 3;
        /// two characters are removed there and the sign is inserted.
        /// </summary>
        private string transformInCuneiformText(string inputStr, string translitLang, int? selectedIndex, List<AutocompleteItem> selectedVisible)
        {
            string before = selectedVisible[selectedIndex.Value].Text;
            // Cleared before the caller assigns Text, so later edits convert only after a new pick.
            selectingIndex = null;
            string after = "";

            if (translitLang.Equals("cuneiform"))
            {
                after = cuneiformUnicodeObj.cuneiformDicoTab(before.Trim());
            }
            else if (translitLang.Equals("ugaritic"))
            {
                after = ugariticUnicodeObj.ugaritDicoTab(before.Trim());
            }
            else if (translitLang.Equals("old persian"))
            {
                after = oldPersianUnicodeObj.oldPersianDicoTab(before.Trim());
            }

            // The name just picked is the last occurrence that ends at the caret.
            int last = inputStr.LastIndexOf(before, textBox1.SelectionStart - 1, StringComparison.Ordinal);
            // If the name isn't found, the text comes back unchanged; the pick is already cleared,
            // so it is not retried.
            return last < 0 ? inputStr : inputStr.Remove(last, before.Length).Insert(last, after);
        }

        /// <summary>
        /// Replaces the trailing key chosen by testCharNbr with its table result. Example: "ab="
        /// gives charNbr 2 and key "b=", and the method returns "a" followed by the lookup of "b=".
        /// </summary>
        private string transformInGreekOrLatinText(string inputStr, string translitLang)
        {
            int charNbr = testCharNbr(inputStr);

            string outputStr = "";

            try
            {
                string before = inputStr.Substring(inputStr.Length - charNbr, charNbr);
                string after = string.Empty;

                if (translitLang.Equals("latin extended"))
                {
                    after = latinUnicodeObj.latinDicoTab(before);
                }
                else
                {
                    after = greekUnicodeObj.greekDicoTab(before);
                }

                outputStr = inputStr.Substring(0, inputStr.Length - charNbr) + after;
            }
            catch (System.Exception)
            {
                // Reached when the caret is at the start: an empty prefix still gets charNbr 1, so
                // Substring throws and the prefix is returned as is.
                outputStr = inputStr;
            }

            return outputStr;
        }

        /// <summary>
        /// Returns how many trailing characters form the key to convert. It gives 2 after =, &amp;
        /// or ', after h with a character before it, after σ followed by a space, and for πs or Πs.
        /// It gives 3 when the two characters before the last are hh, 2 when only the one before
        /// the last is h, and 1 otherwise. The checks run in order, so "ahh" gives 2 by the
        /// trailing-h rule, while "ahhe" reaches the hh rule and gives 3 ("hhe").
        /// </summary>
        private int testCharNbr(string str)
        {
            int charNbr = 1;

            try
            {
                // An empty string makes Substring throw, and the empty catch keeps the default of
                // 1.
                string lastChar = str.Substring(str.Length - 1, 1);
                if (lastChar.Equals("=")) charNbr = 2;
                else if (lastChar.Equals("&")) charNbr = 2;
                else if (lastChar.Equals("'")) charNbr = 2;
                else if (str.Length > 1 && lastChar.Equals("h")) charNbr = 2;
                else if (str.Length > 1 && lastChar.Equals(" ") && str.Substring(str.Length - 2, 1).Equals("σ")) charNbr = 2;
                else if (str.Length > 1 && lastChar.Equals("s") && str.Substring(str.Length - 2, 1).Equals("π")) charNbr = 2;
                else if (str.Length > 1 && lastChar.Equals("s") && str.Substring(str.Length - 2, 1).Equals("Π")) charNbr = 2;
                else if (str.Length > 2 && str.Substring(str.Length - 3, 2).Equals("hh")) charNbr = 3;
                else if (str.Length > 1 && str.Substring(str.Length - 2, 1).Equals("h")) charNbr = 2;
            }
            catch (System.Exception)
            {
            }

            return charNbr;
        }
    }
}
