using System.Drawing;
using System.Windows.Forms;

namespace BrariTia.myClass
{
    /// <summary>
    /// Base of the program's windows: font, colours and the program icon shared by the login
    /// and main forms.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            Font = new Font("Tahoma", 9F);
            BackColor = Color.White;
            StartPosition = FormStartPosition.CenterScreen;
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
