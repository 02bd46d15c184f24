/*
 * Builds a typed DataSet with two tables, dt and dtDetail. The constructor creates each table and
 * adds it to Tables. The dt and dtDetail properties return those same instances. dt gets its name
 * in its own constructor and then calls InitClass. dtDetail adds all of its columns, with
 * defaults, in its constructor. dtRow gives typed read access to a header row's Sn.
 * dtRowChangeEvent carries a row and its DataRowAction to handlers of the dtRowChangeEventHandler
 * delegate.
 */
using System;
using System.Data;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// Invoices: dt holds the header list (FactorHeaderTbl, FactorArchiveTbl, FactorOpGroupingTbl),
    /// dtDetail the lines of one invoice (FactorGetData). The rest of dt is in dsFactor.Designer.cs.
    /// </summary>
    public partial class dsFactor : DataSet
    {
        public dsFactor()
        {
            DataSetName = "dsFactor";
            // The properties are get-only, so the constructor is the only place they can be
            // assigned. Assigning and adding in one expression makes each property the same object
            // as the table held in Tables.
            Tables.Add(dt = new dtDataTable());
            Tables.Add(dtDetail = new dtDetailDataTable());
        }

        public dtDataTable dt { get; }
        public dtDetailDataTable dtDetail { get; }

        public delegate void dtRowChangeEventHandler(object sender, dtRowChangeEvent e);

        public partial class dtDataTable
        {
            private DataColumn columnSn, columniDate, columniDateMain, columnSnCustomer, columnsName, columniTypeFactor, columniStatus,
                columnsType, columnReferenceNumber, columnsStatusInInquiry, columniDateLastInquiry, columnTotalPrice, columnFractPrice,
                columnTax, columnLegalInc, columnLegalDec, columnNetPrice, columnCashPayment, columnTaxID, columnSnUser, columniDateLastOp,
                columniDateInsert, columniDateSend, columnsStatus, columniBitTaxSystem, columnsNumber, columniNumber, columniRowNumber,
                columnNationalCode, columnPostalCode, columnsCodeCustomer, columnsCodeBranch, columnsNameinty, columninty, columniPattern,
                columnsNamePattern, columnscc, columncdcn, columncdcd, columnexr, columncut, columnsscv, columnodam, columnolam, columnnw,
                columnirtaxid, columnUniqeID, columneCode, columnIDCompany, columnsTypePay, columnOCity, columnDCity, columnNationlIDReceiver,
                columnNationlIDSender, columnNationlIDDriver, columntonw, columncno, columnSerial;

            public dtDataTable()
            {
                TableName = "dt";
                // The table name is set before InitClass runs.
                InitClass();
            }
        }

        public class dtRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are made by the table through a DataRowBuilder,
            /// for example by NewRow, not constructed by outside callers.
            /// </summary>
            internal dtRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The stored object is cast straight to int, so a DBNull or a value of another type
            /// throws InvalidCastException.
            /// </summary>
            public int Sn => (int)this["Sn"];
        }

        public class dtRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Row and Action have getters only, so handlers receive a fixed row and action.
            /// </summary>
            public dtRowChangeEvent(dtRow row, DataRowAction action)
            {
                Row = row;
                Action = action;
            }
            public dtRow Row { get; }
            public DataRowAction Action { get; }
        }

        /// <summary>
        /// Lines of one invoice; iStatus: 0 as read, 1 added, 2 changed, 3 deleted.
        /// </summary>
        public class dtDetailDataTable : TypedTableBase<DataRow>
        {
            /// <summary>
            /// Every column except iStatus defaults to zero or an empty string. A row made with
            /// NewRow and filled only in part therefore holds no DBNull. iStatus defaults to 1, so
            /// a new row counts as added.
            /// </summary>
            public dtDetailDataTable()
            {
                TableName = "dtDetail";
                Columns.Add("Sn", typeof(int)).DefaultValue = 0;
                Columns.Add("SnEntity", typeof(int)).DefaultValue = 0;
                foreach (string s in new[] { "sCode", "sName", "sNameUnit", "sCodeGlobal", "sNameGlobal" })
                    Columns.Add(s, typeof(string)).DefaultValue = string.Empty;
                // TaxPercent and the money columns are decimal, while Few, FewBase and UnitPrice
                // are double. In C#, arithmetic that mixes the two needs an explicit conversion.
                Columns.Add("TaxPercent", typeof(decimal)).DefaultValue = 0m;
                foreach (string s in new[] { "Few", "FewBase", "UnitPrice" })
                    Columns.Add(s, typeof(double)).DefaultValue = 0d;
                foreach (string s in new[] { "TotalPrice", "FractPrice", "Tax", "LegalInc", "LegalDec", "NetPrice" })
                    Columns.Add(s, typeof(decimal)).DefaultValue = 0m;
                Columns.Add("sscv", typeof(double)).DefaultValue = 0d;
                Columns.Add("nw", typeof(double)).DefaultValue = 0d;
                Columns.Add("odr", typeof(double)).DefaultValue = 0d;
                Columns.Add("odam", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("olr", typeof(double)).DefaultValue = 0d;
                Columns.Add("olam", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("AmountPaid", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("sDescription", typeof(string)).DefaultValue = string.Empty;
                // The literal 1 is cast so the default value is a byte, matching the column's
                // type.
                Columns.Add("iStatus", typeof(byte)).DefaultValue = (byte)1;
            }

            /// <summary>
            /// DataTable.Clone builds its copy through CreateInstance, so a clone of this table is
            /// a dtDetailDataTable, not a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() => new dtDetailDataTable();
        }
    }
}
