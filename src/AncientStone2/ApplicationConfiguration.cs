namespace AncientStone2;

/// <summary>
/// On .NET 6+ a source generator writes this class; on net48 nothing does.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
