using WinFormsApp1.Controls;

namespace AncientStone2;

/// <summary>
/// Main window: the writing panel under a menu that opens the dictionary.
/// </summary>
public class MainForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem dictionaryToolStripMenuItem;
    private CustomRichTextBoxPanel customRichTextBoxPanel1;

    public MainForm() => InitializeComponent();

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.dictionaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.customRichTextBoxPanel1 = new WinFormsApp1.Controls.CustomRichTextBoxPanel();
        //
        // menuStrip1
        //
        this.menuStrip1.Items.Add(this.dictionaryToolStripMenuItem);
        this.menuStrip1.Name = "menuStrip1";
        //
        // dictionaryToolStripMenuItem
        //
        this.dictionaryToolStripMenuItem.Name = "dictionaryToolStripMenuItem";
        this.dictionaryToolStripMenuItem.Text = "Dictionary";
        this.dictionaryToolStripMenuItem.Click += new System.EventHandler(this.dictionaryToolStripMenuItem_Click);
        //
        // MainForm
        //
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1174, 710);
        this.Controls.Add(this.customRichTextBoxPanel1);
        this.Controls.Add(this.menuStrip1);
        this.MainMenuStrip = this.menuStrip1;
        this.Text = "AncientStone";
    }
    #endregion

    private void dictionaryToolStripMenuItem_Click(object sender, EventArgs e) => new DicoForm().Show();
}
