namespace PrintEtiket.Model.KarbordComputer
{
    /// <summary>
    /// Entry or exit type; InOut is 1 for entry and -1 for exit, so it can act as a quantity sign.
    /// </summary>
    public class Mod
    {
        /// <summary>
        /// ورود/خروج (کد)
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// ورود/خروج (نام)
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// ورود(1)/خروج(-1)
        /// </summary>
        public int InOut { get; set; }
    }
}
