namespace AncientStone2;

static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // To customize application configuration such as set high DPI settings or default font,
        // see https://aka.ms/applicationconfiguration.
        ApplicationConfiguration.Initialize();
        // Blocks until MainForm closes, which ends the application.
        Application.Run(new MainForm());
    }
}
