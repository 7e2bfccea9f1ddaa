// Replacement for the AutocompleteMenu package, which no registry here serves: the members that
// AncientStone calls, written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
    /// <summary>
    /// Lists under the caret of a text box the Items that begin with the letters and digits just
    /// typed, and puts the picked one in their place.
    /// </summary>
    public class AutocompleteMenu : Component
    {
        private const int MAX_ROWS = 10;

        private ListBox listBox = new ListBox { TabStop = false, Visible = false, Width = 320 };
        private List<AutocompleteItem> visibleItems = new List<AutocompleteItem>();
        private TextBoxBase target;
        private bool inserting;

        public Font Font { get => listBox.Font; set => listBox.Font = value; }

        public int MinFragmentLength { get; set; } = 2;

        /// <summary>
        /// Null means no suggestions.
        /// </summary>
        public string[] Items { get; set; }

        public int SelectedItemIndex { get => listBox.SelectedIndex; set => listBox.SelectedIndex = value; }

        /// <summary>
        /// The items now shown; a new list each time, so a kept one stays as it was.
        /// </summary>
        public IList<AutocompleteItem> VisibleItems => visibleItems;

        public event EventHandler<SelectingEventArgs> Selecting;

        public AutocompleteMenu()
        {
            listBox.Click += (sender, e) => pick();
        }

        public void SetAutocompleteMenu(Control target, AutocompleteMenu menu)
        {
            menu.target = (TextBoxBase)target;
            target.TextChanged += menu.target_TextChanged;
            target.KeyDown += menu.target_KeyDown;
        }

        private int fragmentStart()
        {
            int start = target.SelectionStart;
            // The fragment here is letters and digits only, whereas the library's default search
            // pattern also takes underscore and dot.
            while (start > 0 && char.IsLetterOrDigit(target.Text[start - 1]))
                start--;
            return start;
        }

        /// <summary>
        /// The list is shown at once on every text change, where the library waits its
        /// AppearInterval before opening.
        /// </summary>
        private void target_TextChanged(object sender, EventArgs e)
        {
            if (inserting)
                return;
            int start = fragmentStart();
            string fragment = target.Text.Substring(start, target.SelectionStart - start);
            var items = new List<AutocompleteItem>();
            if (Items != null && fragment.Length >= MinFragmentLength)
                items.AddRange(Items.Where(item => item.StartsWith(fragment, StringComparison.OrdinalIgnoreCase))
                                    .Select(item => new AutocompleteItem(item)));
            show(items, start);
        }

        private void show(List<AutocompleteItem> items, int fragmentStart)
        {
            visibleItems = items;
            listBox.Visible = items.Count > 0;
            if (items.Count == 0)
                return;

            listBox.BeginUpdate();
            listBox.Items.Clear();
            listBox.Items.AddRange(items.Select(item => item.Text).ToArray());
            listBox.EndUpdate();
            listBox.SelectedIndex = 0;
            listBox.Height = listBox.ItemHeight * Math.Min(items.Count, MAX_ROWS) + 4;

            Control host = target.TopLevelControl ?? target.Parent;
            if (listBox.Parent != host)
                host.Controls.Add(listBox);
            Point caret = target.GetPositionFromCharIndex(fragmentStart);
            listBox.Location = host.PointToClient(target.PointToScreen(new Point(caret.X, caret.Y + target.Font.Height)));
            listBox.BringToFront();
        }

        private void target_KeyDown(object sender, KeyEventArgs e)
        {
            if (visibleItems.Count == 0)
                return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    SelectedItemIndex = Math.Max(SelectedItemIndex - 1, 0);
                    break;
                case Keys.Down:
                    SelectedItemIndex = Math.Min(SelectedItemIndex + 1, visibleItems.Count - 1);
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    pick();
                    break;
                case Keys.Escape:
                    show(new List<AutocompleteItem>(), 0);
                    break;
                default:
                    return;
            }
            e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Raises Selecting, then types the picked item over the fragment through the box's
        /// selection, so the box raises TextChanged once.
        /// </summary>
        private void pick()
        {
            Selecting?.Invoke(this, new SelectingEventArgs());
            int caret = target.SelectionStart;
            int start = fragmentStart();
            inserting = true;
            target.SelectionStart = start;
            target.SelectionLength = caret - start;
            target.SelectedText = visibleItems[SelectedItemIndex].Text;
            inserting = false;
            show(new List<AutocompleteItem>(), 0);
            target.Focus();
        }
    }

    public class AutocompleteItem
    {
        public AutocompleteItem(string text) => Text = text;

        public string Text { get; set; }
    }

    /// <summary>
    /// Unlike the library's, these arguments carry no Item and no Cancel flag, so a handler can
    /// neither read nor veto the pick.
    /// </summary>
    public class SelectingEventArgs : EventArgs
    {
    }
}
