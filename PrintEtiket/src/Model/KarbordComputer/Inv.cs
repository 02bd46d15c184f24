namespace PrintEtiket.Model.KarbordComputer
{
    /// <summary>
    /// Warehouse code and name, both as strings.
    /// </summary>
    public class Inv
    {
        /// <summary>
        /// انبار (کد)
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// انبار (نام)
        /// </summary>
        public string Name { get; set; }
    }
}
