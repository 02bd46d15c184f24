// Stand-in for the tax authority's SDK TaxCollectData.Library: the settings, invoice and answer
// types that alrato.Global.SdkNoCSR.cFunctions and fmeInformation use, with only the members they use.
using System.Collections.Generic;
using TaxCollectData.Library.Enums;

namespace TaxCollectData.Library.Enums
{
    /// <summary>
    /// Plain data types with no logic: the two settings classes are fixed when they are built,
    /// while the invoice, answer and look-up models are open property bags that TaxApis reads or
    /// fills, and PaymentDto and InvoiceExtension have no members at all.
    /// </summary>
    public enum ClientType { Header, SELF_TSP }
}

namespace TaxCollectData.Library.Dto.Config
{
    public class SignatoryConfig
    {
        public string PrivateKey { get; }
        public string Certificate { get; }

        public SignatoryConfig(string privateKey, string certificate = null)
        {
            PrivateKey = privateKey;
            Certificate = certificate;
        }
    }
}

namespace TaxCollectData.Library.Dto.Properties
{
    public class NormalProperties
    {
        public ClientType ClientType { get; }
        public string Tin { get; }

        public NormalProperties(ClientType clientType, string tin)
        {
            ClientType = clientType;
            Tin = tin;
        }
    }
}

namespace TaxCollectData.Library.Dto.Content
{
    public class TokenModel
    {
        public string Token { get; set; }
    }

    public class InvoiceDto
    {
        public InvoiceHeaderDto Header { get; set; }
        public List<InvoiceBodyDto> Body { get; set; }
        public List<PaymentDto> Payments { get; set; }
    }

    public class InvoiceHeaderDto
    {
        public string Taxid { get; set; }
        public long Indatim { get; set; }
        public long? Indati2m { get; set; }
        public int Inty { get; set; }
        public string Inno { get; set; }
        public string Irtaxid { get; set; }
        public int Inp { get; set; }
        public int Ins { get; set; }
        public string Tins { get; set; }
        public int Tob { get; set; }
        public string Bid { get; set; }
        public string Tinb { get; set; }
        public string Sbc { get; set; }
        public string Bpc { get; set; }
        public string Bbc { get; set; }
        public int? Ft { get; set; }
        public string Bpn { get; set; }
        public string Scln { get; set; }
        public string Scc { get; set; }
        public string Cdcn { get; set; }
        public int? Cdcd { get; set; }
        public string Crn { get; set; }
        public string Billid { get; set; }
        public decimal Tprdis { get; set; }
        public decimal Tdis { get; set; }
        public decimal Tadis { get; set; }
        public decimal? Tvam { get; set; }
        public decimal? Todam { get; set; }
        public decimal Tbill { get; set; }
        public decimal? Tonw { get; set; }
        public decimal? Torv { get; set; }
        public decimal? Tocv { get; set; }
        public int? Setm { get; set; }
        public decimal? Cap { get; set; }
        public decimal? Insp { get; set; }
        public decimal? Tvop { get; set; }
        public decimal? Tax17 { get; set; }
        public string Tinc { get; set; }
        public string Lno { get; set; }
        public string Lrno { get; set; }
        public string Ocu { get; set; }
        public string Oci { get; set; }
        public string Dco { get; set; }
        public string Dci { get; set; }
        public string Tid { get; set; }
        public string Rid { get; set; }
        public int? Lt { get; set; }
        public string Cno { get; set; }
        public string Did { get; set; }
        public List<ShippingGoodDto> Sg { get; set; }
        public string Asn { get; set; }
        public int? Asd { get; set; }
        public string In { get; set; }
        public string An { get; set; }
    }

    public class InvoiceBodyDto
    {
        public string Sstid { get; set; }
        public string Sstt { get; set; }
        public decimal? Am { get; set; }
        public string Mu { get; set; }
        public decimal? Nw { get; set; }
        public decimal? Fee { get; set; }
        public decimal? Cfee { get; set; }
        public string Cut { get; set; }
        public decimal? Exr { get; set; }
        public decimal? Ssrv { get; set; }
        public decimal? Sscv { get; set; }
        public string Odt { get; set; }
        public decimal? Odr { get; set; }
        public decimal? Odam { get; set; }
        public string Olt { get; set; }
        public decimal? Olr { get; set; }
        public decimal? Olam { get; set; }
        public decimal? Consfee { get; set; }
        public decimal? Spro { get; set; }
        public decimal? Bros { get; set; }
        public decimal? Tcpbs { get; set; }
        public decimal? Cop { get; set; }
        public decimal? Vop { get; set; }
        public string Bsrn { get; set; }
        public decimal Tsstam { get; set; }
        public decimal? Vra { get; set; }
        public decimal? Vam { get; set; }
        public decimal Prdis { get; set; }
        public decimal? Dis { get; set; }
        public decimal Adis { get; set; }
        public decimal? Cui { get; set; }
        public decimal? Cpr { get; set; }
        public long? Sovat { get; set; }
    }

    public class PaymentDto { }

    public class ShippingGoodDto
    {
        public string Sgid { get; set; }
        public string Sgt { get; set; }
    }

    public class InvoiceExtension { }

    public class InquiryResultModel
    {
        public string Status { get; set; }
        public object Data { get; set; }
    }

    public class FiscalInformationModel
    {
        public string NameTrade { get; set; }
        public string FiscalStatus { get; set; }
        public string EconomicCode { get; set; }
    }

    public class EconomicCodeModel
    {
        public string NameTrade { get; set; }
        public string TaxpayerStatus { get; set; }
        public string TaxpayerType { get; set; }
        public string PostalcodeTaxpayer { get; set; }
        public string AddressTaxpayer { get; set; }
    }
}

namespace TaxCollectData.Library.Dto.Transfer
{
    public class HttpResponse<T>
    {
        public int Status { get; set; }
        public T Body { get; set; }
    }

    public class AsyncResponseModel
    {
        public List<PacketResponse> Result { get; set; }
    }

    public class PacketResponse
    {
        public string Uid { get; set; }
        public string ReferenceNumber { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorDetail { get; set; }
    }
}
