/*
 * Carries an index and a name, both fixed once initialized.
 */
namespace alrato.Global
{
    public class appSkin
    {
        public byte iIndex { get; init; }
        public string sName { get; init; }
    }
}
