namespace alrato.DeskTop.Global
{
    public static class cVariable
    {
        /// <summary>
        /// Error codes of the tax system's inquiry that do not count as a refusal (app setting
        /// SpecificErrors, comma separated).
        /// </summary>
        public static string[] ListSpecificErrors = new string[0];
    }

    /// <summary>
    /// Kind of message cDevMessageBox shows: 0 the answer of a data call (by its ErrorNumber).
    /// </summary>
    public enum TypeMessage : byte
    {
        DataCall = 0,
        Error = 1,
        Information = 2,
        Question = 3,
        Warning = 4,
        Message = 5
    }
}
