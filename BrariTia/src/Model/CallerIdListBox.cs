/*
 * Pairs a list-box caption and a mobile number with a call status, and derives the row colour from
 * that status.
 */
using System.Drawing;

namespace BrariTia.Model
{
    public class CallerIdListBox
    {
        public CallerIdListBox(string text, string mobile, CallerIdStatusListBox status)
        {
            this.text = text;
            this.mobile = mobile;
            this.status = status;

        }

        public string text { get; set; }
        public string mobile { get; set; }
        public CallerIdStatusListBox status { get; set; }

        /// <summary>
        /// Read only from status: MissCall gives red, callConnect green, CallDisconnect yellow, and
        /// any other value white. The setter discards what is assigned, so the colour cannot be
        /// overridden.
        /// </summary>
        public Color color
        {
            get {
                 if (status is CallerIdStatusListBox.MissCall)
                {
                    return Color.Red;
                }else if(status is CallerIdStatusListBox.callConnect)
                {
                    return Color.Green;
                }else if (status is CallerIdStatusListBox.CallDisconnect)
                {
                    return Color.Yellow;
                }
                else
                {
                    return Color.White;
                }
            }
            set { }
        }
    }

}
