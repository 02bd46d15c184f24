/*
 * A plain subgroup row holding SGCode, its own long SBGCode and two descriptions.
 */
namespace PrintEtiket.Model;

public class SubGroup
{
    public short SGCode { get; set; }
    public long SBGCode { get; set; }
    public string SBGDesc { get; set; }
    public string SBGEngDesc { get; set; }
}
