/*
 * Plain holder pairing a text label with two flags, IsConnected and IsISP, and a RoundedButton;
 * the constructor sets all four, and all stay writable afterwards.
 */
using BrariTia.myClass;

namespace BrariTia.Model
{
    class CheckUrlNet
    {
        
        public CheckUrlNet(string label,bool isConnected,bool isISP,RoundedButton btn)
        {
            Label = label;
            IsConnected = isConnected;
            IsISP = isISP;
            Btn = btn;
        }

        public string Label { get; set; }
        public bool IsConnected { get; set; }
        public bool IsISP { get; set; }
        public RoundedButton Btn { get; set; }
    }
}
