/*
 * Declares the COM-facing contract for a payment terminal link. IsendInfo configures either a
 * serial port or a LAN endpoint, then DoPayment returns a PaymentResult describing the outcome.
 * Both interfaces are dual, so COM clients can bind early through the vtable or late through
 * IDispatch using the fixed DispId numbers. PaymentResult is a plain settable holder whose
 * ToString gives a readable dump.
 */
using System;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Net.Sockets;

namespace PosInterface
{
    /// <summary>
    /// Late-bound callers look members up by these DispId numbers, so renumbering one breaks
    /// clients that stored the old number.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual),
     GuidAttribute("2925A44F-5EA7-46AC-9EFE-07F8463C0D8E")]
    public interface IpaymentResult
    {
        [DispId(2)]
        Enums.TransactionType TranType { get; set; }
        [DispId(3)]
        int ErrorCode { get; set; }
        [DispId(4)]
        string ErrorMsg { get; set; }
        [DispId(5)]
        long PaymentAmount { get; set; }
        [DispId(6)]
        long RRN { get; set; }
        [DispId(7)]
        long Stan { get; set; }
        [DispId(8)]
        string DateTime { get; set; }
        [DispId(9)]
        long MerchantId { get; set; }
        [DispId(10)]
        long TerminalId { get; set; }
       /// <summary>
       /// Gives ToString its own DispId so script clients can fetch the text dump.
       /// </summary>
       [DispId(12)]
        string ToString();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual),
     GuidAttribute("37DB8CFE-C76F-496A-A4A3-3B56AAF12026")]
    public interface IsendInfo
    {
        [DispId(1)]
        PaymentResult DoPayment(long PaymentAmount, string BillNumber, System.DateTime Date);
        [DispId(2)]
        string SerialPortName { get; set; }
        [DispId(3)]
        Int32 BaudRate { get; set; }
        [DispId(4)]
        string IpAdressStr { get; set; }
        [DispId(5)]
        Int32 PortNumber { get; set; }
        /// <summary>
        /// The two setup calls pair with the SerialPortName/BaudRate and IpAdressStr/PortNumber
        /// properties.
        /// </summary>
        [DispId(6)]
        void InitializeSerialSend(string SerialPortName, int BaudRate);
        [DispId(7)]
        void InitializeLANSend(string IpAddressStr, int PortNumber);
    }

    #region Payment Result
    /// <summary>
    /// With ClassInterfaceType.None, COM gets no generated class interface, so clients reach
    /// members only through IpaymentResult; the ProgId lets clients create the class by name.
    /// </summary>
    [GuidAttribute("0F92528F-4348-42E3-8ABC-560A319C9DFA"),
     ClassInterface(ClassInterfaceType.None),
     ProgIdAttribute("PosInterface.PaymentResult")]
    public class PaymentResult :IpaymentResult
    {
        private Enums.TransactionType _TranType;
        private int _ErrorCode;
        private string _ErrorMsg;
        private Int64 _PaymentAmount;
        private Int64 _RRN;
        private Int64 _Stan;
        private string _dateTime;
        private Int64 _MerchantId;
        private Int64 _TerminalId;

        #region Getter & Setter
        public Enums.TransactionType TranType
        {
            set { _TranType = value; }
            get { return _TranType; }
        }

        public int ErrorCode
        {
            set { _ErrorCode = value; }
            get { return _ErrorCode; }
        }

        public string ErrorMsg
        {
            set { _ErrorMsg = value; }
            get { return _ErrorMsg; }
        }

        public Int64 PaymentAmount
        {
            set { _PaymentAmount = value; }
            get { return _PaymentAmount; }
        }

        public Int64 RRN
        {
            set{_RRN = value;}
            get { return _RRN; }
        }

        public Int64 Stan
        {
            set { _Stan = value; }
            get { return _Stan; }
        }

        /// <summary>
        /// Held as text rather than System.DateTime, so it crosses COM as a string in whatever form
        /// the setter supplies.
        /// </summary>
        public string DateTime
        {
            set { _dateTime = value; }
            get { return _dateTime; }
        }
    
        public Int64 MerchantId
        {
            set { _MerchantId = value; }
            get { return _MerchantId; }
        }

        public Int64 TerminalId
        {
            set { _TerminalId = value; }
            get { return _TerminalId; }
        }
        #endregion
    
        /// <summary>
        /// Writes one "Name = value" line per field, each ending in \n, and leaves TranType out. A
        /// null ErrorMsg concatenates as empty text. For example, ErrorCode 0 yields a first line
        /// "ErrorCode = 0".
        /// </summary>
        public override string ToString()
        {
            string result;
            result = "ErrorCode = " + ErrorCode +   
                    "\nErrorMsg = " + ErrorMsg +
                    "\nPaymentAmount = " + PaymentAmount +
                    "\nRRN = " + RRN +
                    "\nStan = " + Stan +
                    "\nDateTime = " + DateTime +
                    "\nMerchantId = " + MerchantId +
                    "\nTerminalId = " + TerminalId + "\n";
            return result;
        }
    }
#endregion
}
