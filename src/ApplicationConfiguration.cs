namespace MouseTrackerOverlay
{
    /// <summary>
    /// The part of the application configuration that .NET 6+ generates and net48 has.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
