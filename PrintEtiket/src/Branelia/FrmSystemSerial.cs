using System.Windows.Forms;

namespace PrintEtiket.Branelia
{
    /// <summary>
    /// Serial labels that go on from the last serial printed, kept in Setting.ini
    /// ([Params] LastSerial).
    /// </summary>
    public class FrmSystemSerial : FrmSerial
    {
        private readonly IniFile _ini = new IniFile(Application.StartupPath + "\\Setting.ini");

        public FrmSystemSerial()
        {
            long.TryParse(_ini.IniReadValue("Params", "LastSerial"), out var last);
            txtFrom.Text = (last + 1).ToString();
            txtFrom.ReadOnly = true;
            Text = "چاپ سریال تولید سیستمی";
        }

        protected override void Printed(long lastSerial)
        {
            _ini.IniWriteValue("Params", "LastSerial", lastSerial.ToString());
            txtFrom.Text = (lastSerial + 1).ToString();
        }
    }
}
