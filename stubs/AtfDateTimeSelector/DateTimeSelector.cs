// Stand-in for the Atf.UI DateTimeSelector control (a Persian date box): a masked box whose Text
// is the date as yyyy/MM/dd, empty slots left blank.
using System.Windows.Forms;

namespace Atf.UI
{
    public class DateTimeSelector : MaskedTextBox
    {
        public DateTimeSelector()
        {
            Mask = "0000/00/00";
            PromptChar = ' ';
        }
    }
}
