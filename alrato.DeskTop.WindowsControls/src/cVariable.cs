namespace alrato.DeskTop.WindowsControls
{
    /// <summary>
    /// Shared state of the windows controls: the lookup settings the program loads at start-up
    /// (LookUpSettingTbl, LookUpSettingColumnsTbl) and the program's grid font.
    /// </summary>
    public static class cVariable
    {
        public static dsBase dsBases = new dsBase();

        /// <summary>
        /// The grid font set for the program in alrato.Global; an empty name when none is set.
        /// </summary>
        public struct AppFont
        {
            public static string GridName => alrato.Global.cVariable.AppFont.GridName ?? string.Empty;
            public static float GridSize => alrato.Global.cVariable.AppFont.GridSize;
        }
    }
}
