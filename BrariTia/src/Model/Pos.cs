/*
 * Defines card-terminal records and the request and reply shapes of a payment. PosTerminal
 * describes a configured terminal and fetches its driver lazily from Program.localServer by
 * psp_name, keeping it per instance. SendInfoToPos carries a payment request, and Pos holds a
 * terminal's result. RestoGetInfoToPos builds a reply from a request plus either a status or a
 * Pos, renaming the tracking and reference fields on the way. PosTerminalTransaction and
 * PosTransactionRecord hold transaction details with shop, branch and terminal ids.
 */
using System;

namespace BrariTia.Model
{
    public class PosTerminal
    {
        public int id { get; set; }
        public string color { get; set; }
        public string model_name { get; set; }
        public string psp_name { get; set; }
        public int is_default { get; set; }
        public string ip_address { get; set; }
        public int port { get; set; }
        public string merchant_code { get; set; }
        public string terminal_number { get; set; }
        public string serial_number { get; set; }
        public string responsible_names { get; set; }
        
        /// <summary>
        /// JsonIgnore keeps this flag out of Newtonsoft.Json reading and writing, so it is runtime
        /// state only and is false on every new instance.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool is_initialized { get; set; }

        /// <summary>
        /// Set on the first GetPspDriver call and reused afterwards. As a private field it is not
        /// serialized by default.
        /// </summary>
        private myClass.POS.AllPosInterFace driver;

        /// <summary>
        /// The card-reader driver of this terminal's psp (null when there is none): one per terminal,
        /// kept with is_initialized, so every sale after the first finds it set up.
        /// </summary>
        public myClass.POS.AllPosInterFace GetPspDriver() => driver ??= Program.localServer.GetPosDriverByPspName(psp_name);
    }

    public class PosTerminalTransaction
    {
        public int shop_id { get; set; }
        public int branch_id { get; set; }
        public int pos_terminal_id { get; set; }
        public int order_id { get; set; }
        public int amount { get; set; }
        public string status { get; set; }
        public string device_message { get; set; }
        public string reference_number { get; set; }
        public string trace_number { get; set; }
        public string terminal_number { get; set; }
        public string transaction_serial { get; set; }
        public string card_number { get; set; }
    }

    public class PosTransactionRecord
    {
        public int orderCode { get; set; }
        public bool status { get; set; }
        public string trackingID { get; set; }
        public string reference { get; set; }
        public string amount { get; set; }
        public string terminalID { get; set; }
        public string serialNo { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public string cardNumber { get; set; }
        public string message { get; set; }
        public bool sentToServer { get; set; }
        public DateTime createdAt { get; set; }
        public int shopId { get; set; }
        public int branchId { get; set; }
        public int posTerminalId { get; set; }
        /// <summary>
        /// An int amount kept beside the string amount, so both forms can be held together.
        /// </summary>
        public int amountInRial { get; set; }
    }

    public class SendInfoToPos
    {
        public SendInfoToPos() { }
        /// <summary>
        /// Copies all six properties. They are ints and strings, so the copy shares nothing mutable
        /// with the source.
        /// </summary>
        public SendInfoToPos(SendInfoToPos svtp)
        {
            shopId = svtp.shopId;
            orderCode = svtp.orderCode;
            offlineOrderCode = svtp.offlineOrderCode;
            amount = svtp.amount;
            pos = svtp.pos;
            pos_terminal_id = svtp.pos_terminal_id;
        }

        public int shopId { get; set; }
        public int orderCode { get; set; }
        public int offlineOrderCode { get; set; }
        public int amount { get; set; }
        public string pos { get; set; }
        public int pos_terminal_id { get; set; }
    }

    public class RestoGetInfoToPos
    {
        /// <summary>
        /// Parameter order puts offlineOrderCode before orderCode, unlike the property order, so
        /// positional callers must follow it.
        /// </summary>
        public RestoGetInfoToPos(int shopId, int offlineOrderCode, int orderCode, int amount, bool status, string pos)
        {
            this.shopId = shopId;
            this.orderCode = orderCode;
            this.offlineOrderCode = offlineOrderCode;
            this.amount = amount;
            this.status = status;
            this.pos = pos;
        }

        /// <summary>
        /// Copies the request fields except pos_terminal_id and sets status. message and the
        /// reference fields stay null.
        /// </summary>
        public RestoGetInfoToPos(SendInfoToPos svtp, bool status)
        {

            shopId = svtp.shopId;
            orderCode = svtp.orderCode;
            offlineOrderCode = svtp.offlineOrderCode;
            amount = svtp.amount;
            pos = svtp.pos;
            this.status = status;
        }
        /// <summary>
        /// Maps a Pos into the reply: trackingID becomes reference_number, and reference becomes
        /// trace_number. The amount comes from the request, while the Pos amount, date, time and
        /// serialNo are not carried. A null posResult throws NullReferenceException.
        /// </summary>
        public RestoGetInfoToPos(SendInfoToPos svtp, Pos posResult)
        {

            shopId = svtp.shopId;
            orderCode = svtp.orderCode;
            offlineOrderCode = svtp.offlineOrderCode;
            amount = svtp.amount;
            pos = svtp.pos;
            this.status = posResult.status;
            this.message = posResult.message;
            reference_number = posResult.trackingID;
            trace_number = posResult.reference;
            terminal_number = posResult.terminalID;
            card_number = posResult.cardNumber;
        }

        public int shopId { get; set; }
        public int orderCode { get; set; }
        public int offlineOrderCode { get; set; }
        public int amount { get; set; }
        public bool status { get; set; }
        public string pos { get; set; }
        public string message { get; set; }

        public string reference_number { get; set; }
        public string trace_number { get; set; }
        public string terminal_number { get; set; }
        public string card_number { get; set; }

    }



    /// <summary>
    /// Same shape as GetPosParsian and shares its _Result type.
    /// </summary>
    public class GetPosIranKish
    {
        public string ActionResult { get; set; }
        public string Description { get; set; }
        public _Result Result { get; set; }
    }

    public class Pos
    {

        /// <summary>
        /// Takes eleven values in parameter order. The parameterless constructor below leaves every
        /// property at its default.
        /// </summary>
        public Pos(int orderCode, bool status, string trackingID, string reference, string amount, string terminalID, string serialNo, string date, string time, string cardNumber, string message)
        {
            this.orderCode = orderCode;
            this.status = status;
            this.trackingID = trackingID;
            this.reference = reference;
            this.amount = amount;
            this.terminalID = terminalID;
            this.serialNo = serialNo;
            this.date = date;
            this.time = time;
            this.cardNumber = cardNumber;
            this.message = message;
        }
        public Pos()
        {

        }
        public int orderCode { get; set; }
        public bool status { get; set; }
        public string trackingID { get; set; }
        public string message { get; set; }
        public string reference { get; set; }
        /// <summary>
        /// Kept as a string here, while the request and reply types use an int amount.
        /// </summary>
        public string amount { get; set; }
        public string terminalID { get; set; }
        public string serialNo { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public string cardNumber { get; set; }
    }


}
