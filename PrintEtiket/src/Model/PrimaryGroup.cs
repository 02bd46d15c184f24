/*
 * A plain main-group row: a short code, a description and order text.
 */
namespace PrintEtiket.Model;

public class PrimaryGroup
{
    public short PRGCode { get; set; }
    public string PRGDesc { get; set; }
    public string PRGSecondaryGroupOrder { get; set; }
}
