using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using Sdk = alrato.Global.SdkNoCSR.cFunctions;

namespace Enterprise.Tests.TaxSdk
{
    public class SdkNoCSRTests
    {
        // The steps of eFactor's StartUpSend: Init, GetServerInformation, GetToken.
        private static void StartUp()
        {
            alrato.Global.cVariable.IDTax = "A11111";
            alrato.Global.cVariable.PrivateKey = "-----BEGIN PRIVATE KEY-----test-----END PRIVATE KEY-----";
            Assert.Equal(0, Sdk.Init().error);
            Assert.Equal(0, Sdk.GetServerInformation().error);
            Assert.Equal(0, Sdk.GetToken().error);
        }

        // One row: typed columns from the name/value pairs, the named columns empty.
        private static DataTable OneRow(string emptyColumns, params object[] pairs)
        {
            var dt = new DataTable();
            var values = new List<object>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                dt.Columns.Add((string)pairs[i], pairs[i + 1].GetType());
                values.Add(pairs[i + 1]);
            }
            foreach (string c in emptyColumns.Split(' '))
            {
                dt.Columns.Add(c);
                values.Add(DBNull.Value);
            }
            dt.Rows.Add(values.ToArray());
            return dt;
        }

        private static DataTable Master() => OneRow(
            "Indati2m inno irtaxid tins bid tinb sbc bpc bbc ft bpn scln scc cdcn cdcd crn billid tvam todam tonw torv tocv setm cap insp tvop tax17 tinc lno lrno ocu oci dco dci tid rid lt cno did asn asd Insr An",
            "HexDay", "0a1b2", "HexsNumber", "000000000a", "StringForCharControl", "10110001012345", "Indatim", 1700000000000L,
            "inty", 1, "inp", 1, "ins", 1, "tob", 1, "tprdis", 1000m, "tdis", 0m, "tadis", 1000m, "tbill", 1090m);

        private static DataTable Detail() => OneRow(
            "sstt mu nw cfee cut exr ssrv sscv odt odr odam Olt olr olam Consfee Spro bros tcpbs cop vop bsrn vra vam dis cui cpr sovat",
            "sstid", "2330001234567", "Am", "2", "fee", "500", "tsstam", 1090m, "prdis", "1000", "adis", "1000");

        [Fact]
        public void SentInvoiceGetsReferenceNumberAndInquiryAnswersItsStatus()
        {
            StartUp();
            var sent = Sdk.Send(Master(), Detail(), null);
            Assert.Equal(0, sent.error);
            Assert.StartsWith("A111110a1b2000000000a", sent.desc);
            Assert.Null(sent.responsePacket.ErrorCode);
            Assert.True(Guid.TryParse(sent.responsePacket.ReferenceNumber, out _));

            var inquiry = Sdk.InquiryByReferenceId(true, false, sent.responsePacket.ReferenceNumber);
            Assert.Equal((0, "SUCCESS", ""), (inquiry.error, inquiry.desc, inquiry.additionalDesc));
            Assert.Contains(sent.desc, Sdk.InquiryByReferenceId(false, false, sent.responsePacket.ReferenceNumber).additionalDesc);
        }

        [Fact]
        public void InvoiceMissingARequiredFieldComesBackWithItsError()
        {
            StartUp();
            var detail = Detail();
            detail.Rows[0]["fee"] = DBNull.Value;
            var sent = Sdk.Send(Master(), detail, null);
            Assert.Equal(0, sent.error);
            Assert.Null(sent.responsePacket.ReferenceNumber);
            Assert.Equal("MISSING_FIELD", sent.responsePacket.ErrorCode);
            Assert.Contains("body[0].fee", sent.responsePacket.ErrorDetail);
        }
    }
}
