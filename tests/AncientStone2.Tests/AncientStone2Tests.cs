/*
 * Each test shows the real main window, picks a language in the panel's combo box and puts
 * characters into the box one at a time, then compares the box text with what that language should
 * produce. Window holds this setup, and every test disposes its own instance. Key presses reach
 * the box's KeyDown handlers through reflection, without a keyboard. Tests run one at a time, as
 * the assembly attribute above requires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AncientStone2.Utils;
using WinFormsApp1.Controls;
using Xunit;

// One X display and one WinForms driver for the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AncientStone2.Tests
{
    /// <summary>
    /// The main window as the program starts it, typed into as a user does.
    /// </summary>
    public sealed class Window : IDisposable
    {
        public MainForm Form { get; } = new MainForm();
        /// <summary>
        /// Single throws unless the form holds exactly one panel, so a second panel or a missing
        /// one fails every test here.
        /// </summary>
        public CustomRichTextBoxPanel Panel => Form.Controls.OfType<CustomRichTextBoxPanel>().Single();
        public CustomRichTextBox Box => Panel.textBox1;
        public ComboBox Languages => Panel.Controls.OfType<ComboBox>().Single();

        public Window(string language)
        {
            Form.Show();
            Languages.SelectedItem = language;
        }

        public string Type(string keys)
        {
            // Setting SelectedText inserts at the caret and raises TextChanged once per character,
            // as typing does; setting Text would replace the whole box in one change.
            foreach (char key in keys)
                Box.SelectedText = key.ToString();
            return Box.Text;
        }

        /// <summary>
        /// OnKeyDown is protected on Control, so reflection is needed to raise KeyDown; no KeyPress
        /// follows, so Enter or Escape inserts no character of its own.
        /// </summary>
        public void Press(Keys key) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Box, new object[] { new KeyEventArgs(key) });

        public void Dispose() => Form.Dispose();
    }

    public class AncientStone2Tests
    {
        [Fact]
        public void MainFormShowsThePanelAndOpensTheDictionary()
        {
            using var window = new Window("latin");
            Assert.True(window.Panel.ClientRectangle.Contains(window.Box.Bounds));
            Assert.Equal(new[] { "latin", "latin extended", "cuneiform", "greek", "old persian", "ugaritic" },
                         window.Languages.Items.Cast<string>());

            // PerformClick runs the menu's Click handler, which shows a new DicoForm;
            // Application.OpenForms finds it, and closing it keeps it from staying open into later
            // tests.
            window.Form.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Dictionary").PerformClick();
            var dictionary = Application.OpenForms.OfType<DicoForm>().Single();
            dictionary.Close();
        }

        /// <summary>
        /// Each key converts as it lands: in latin extended "s&amp;" gives š and "h=" gives ḫ,
        /// while in latin "s&amp;" stays as typed.
        /// </summary>
        [Theory]
        [InlineData("latin", "s&", "s&")]
        [InlineData("latin extended", "s&h=x&", "šḫx&")]
        [InlineData("greek", "a'hhaPss ", "άἀΨς ")]
        public void TypedKeysConvertInTheChosenLanguage(string language, string keys, string expected)
        {
            using var window = new Window(language);
            Assert.Equal(expected, window.Type(keys));
        }

        [Theory]
        [InlineData("latin", "ac", "bb", "abbc")]
        [InlineData("latin extended", "ac", "s&", "ašc")]
        [InlineData("greek", "ag", "bb", "αββγ")]
        public void KeysTypedInTheMiddleConvertThereAndTheCaretStays(string language, string keys, string inserted, string expected)
        {
            using var window = new Window(language);
            window.Type(keys);
            // The caret goes between the two typed characters, so "bb" must land there and the
            // caret must move past each converted character: "ac" with "bb" gives "abbc".
            window.Box.SelectionStart = 1;
            Assert.Equal(expected, window.Type(inserted));
        }

        [Theory]
        [InlineData("cuneiform", "an", "\U0001202D")]
        [InlineData("old persian", "ka", "\U000103A3")]
        [InlineData("ugaritic", "alp", "\U00010380")]
        public void PickedSignNameBecomesTheSign(string language, string keys, string sign)
        {
            using var window = new Window(language);
            window.Type(keys);
            window.Press(Keys.Enter);
            Assert.Equal(sign, window.Box.Text);
        }

        [Fact]
        public void BackInLatinANameStaysAsTyped()
        {
            using var window = new Window("cuneiform");
            window.Languages.SelectedItem = "latin";
            window.Type("AN");
            window.Press(Keys.Enter);
            Assert.Equal("AN", window.Box.Text);
        }

        [Fact]
        public void APickConvertsOnlyTheNameJustPicked()
        {
            using var window = new Window("cuneiform");
            window.Type("A");
            // Escape closes the list, so this first "A" stays plain text and only the second one
            // is picked.
            window.Press(Keys.Escape);
            window.Type(" A");
            window.Press(Keys.Enter);
            Assert.Equal("A \U00012000", window.Box.Text);

            Assert.Equal("A \U00012000 AN", window.Type(" AN"));
            window.Press(Keys.Enter);
            Assert.Equal("A \U00012000 \U0001202D", window.Box.Text);

            // With the caret at 0, typing "A" gives "AA 𒀀 𒀭"; the pick replaces only the fragment
            // before the caret, from 0 to 1, giving "𒀀A 𒀀 𒀭", and the space typed after the sign
            // yields the expected text.
            window.Box.SelectionStart = 0;
            window.Type("A");
            window.Press(Keys.Enter);
            Assert.Equal("\U00012000 A \U00012000 \U0001202D", window.Type(" "));
        }

        [Fact]
        public void ContextMenuCutsCopiesAndPastesTheBoxText()
        {
            using var window = new Window("latin");
            var menu = window.Box.ContextMenuStrip;
            void click(string text) => menu.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
            // The sign lies past U+FFFF and is held as a surrogate pair; two pastes after Cut must
            // give two whole copies.
            window.Box.Text = "a\U0001202D";

            click("Select All");
            click("Copy");
            Assert.Equal("a\U0001202D", window.Box.Text);
            click("Cut");
            Assert.Equal("", window.Box.Text);
            click("Paste");
            click("Paste");
            Assert.Equal("a\U0001202Da\U0001202D", window.Box.Text);
        }

        [Fact]
        public void ReplaceItemReplacesTheFirstEqualItemOnly()
        {
            var list = new List<string> { "a", "b", "a" };
            list.ReplaceItem("a", "c");
            Assert.Equal(new[] { "c", "b", "a" }, list);
            // With no equal item in the list, ReplaceItem throws instead of leaving the list
            // unchanged.
            Assert.Throws<ArgumentOutOfRangeException>(() => list.ReplaceItem("x", "y"));
        }
    }
}
