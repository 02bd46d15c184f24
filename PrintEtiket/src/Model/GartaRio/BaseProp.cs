namespace PrintEtiket.Model.GartaRio
{
    /// <summary>
    /// Shared title and text code for color and map lookups.
    /// </summary>
    public class BaseProp
    {
        public string Title { get; set; }
        public string charCode { get; set; }
    }
}
