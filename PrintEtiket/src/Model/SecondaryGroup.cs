/*
 * A plain secondary-group row: PRGCode and SGCode, a byte length, an order value and four boolean
 * flags, with no logic.
 */
namespace PrintEtiket.Model;

public class SecondaryGroup
{
    public short PRGCode { get; set; }
    public short SGCode { get; set; }
    public string SGDesc { get; set; }
    public byte SGLenght { get; set; }
    public short SGOrder { get; set; }
    public bool IsPrice { get; set; }
    public bool IsComputedUnit { get; set; }
    public bool RelationWithCostCenter { get; set; }
    public bool RelationWithPerson { get; set; }
}
