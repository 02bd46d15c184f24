// Stand-in for the tax authority's SDK TaxCollectData.Library: the service and its calls, worked
// locally with no network call. Sent invoices are checked for their required fields and kept as
// JSON files beside the assembly, so an inquiry answers from them; the look-ups answer from
// taxpayers.json beside it. The base URL is kept as given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TaxCollectData.Library.Dto.Config;
using TaxCollectData.Library.Dto.Content;
using TaxCollectData.Library.Dto.Properties;
using TaxCollectData.Library.Dto.Transfer;

namespace TaxCollectData.Library.Business
{
    public class TaxApiService
    {
        public static TaxApiService Instance { get; } = new TaxApiService();

        public TaxApis TaxApis { get; private set; }

        /// <summary>
        /// fmeInformation passes two more arguments, both null; they are taken and not used.
        /// </summary>
        public void Init(string clientId, SignatoryConfig signatoryConfig, NormalProperties normalProperties, string baseUrl, object option1 = null, object option2 = null)
        {
            if (string.IsNullOrWhiteSpace(clientId))
                throw new ArgumentException("The client id (tax memory id) is empty.", nameof(clientId));
            if (string.IsNullOrWhiteSpace(signatoryConfig?.PrivateKey))
                throw new ArgumentException("The private key is empty.", nameof(signatoryConfig));
            TaxApis = new TaxApis(clientId.Trim(), normalProperties, baseUrl);
        }
    }

    public class TaxApis
    {
        private readonly string clientId;
        private readonly NormalProperties properties;
        private readonly string baseUrl;
        private bool serverInformation;
        private TokenModel token;

        internal TaxApis(string clientId, NormalProperties properties, string baseUrl)
        {
            this.clientId = clientId;
            this.properties = properties;
            this.baseUrl = baseUrl;
        }

        /// <summary>
        /// This only raises the flag that RequestToken checks. The SDK's call asks the tax server
        /// for its information, but nothing is fetched here.
        /// </summary>
        public void GetServerInformation() => serverInformation = true;

        public Task GetServerInformationAsync() { GetServerInformation(); return Task.CompletedTask; }

        public TokenModel RequestToken()
        {
            if (!serverInformation)
                throw new InvalidOperationException("GetServerInformation must run before RequestToken.");
            // The token is a random GUID made here, with no expiry, not one issued by the tax
            // server. Each call replaces the token that SendInvoices and InquiryByReferenceId
            // check.
            token = new TokenModel { Token = Guid.NewGuid().ToString("N") };
            return token;
        }

        public Task<TokenModel> RequestTokenAsync() => Task.FromResult(RequestToken());

        /// <summary>
        /// Answers 401 without a token. Otherwise one packet per invoice: a uid and, when every
        /// required field is there, a reference number (the invoice is kept); else the error code
        /// and the missing fields.
        /// </summary>
        public HttpResponse<AsyncResponseModel> SendInvoices(List<InvoiceDto> invoices)
        {
            if (token == null)
                return new HttpResponse<AsyncResponseModel> { Status = 401 };
            var result = new List<PacketResponse>();
            foreach (var invoice in invoices ?? new List<InvoiceDto>())
            {
                var packet = new PacketResponse { Uid = Guid.NewGuid().ToString() };
                var missing = MissingFields(invoice);
                if (missing.Count > 0)
                {
                    packet.ErrorCode = "MISSING_FIELD";
                    packet.ErrorDetail = "Required field(s) missing: " + string.Join(", ", missing);
                }
                else
                {
                    // The reference number is a GUID made here rather than one given by the tax
                    // server. Only invoices that pass MissingFields are written to disk, so only
                    // their numbers can later be found by InquiryByReferenceId.
                    packet.ReferenceNumber = Guid.NewGuid().ToString();
                    LocalFiles.Save(packet, clientId, properties, invoice);
                }
                result.Add(packet);
            }
            return new HttpResponse<AsyncResponseModel> { Status = 200, Body = new AsyncResponseModel { Result = result } };
        }

        public Task<HttpResponse<AsyncResponseModel>> SendInvoicesAsync(List<InvoiceDto> invoices) => Task.FromResult(SendInvoices(invoices));

        public List<InquiryResultModel> InquiryByReferenceId(List<string> referenceIds)
        {
            if (token == null)
                throw new InvalidOperationException("RequestToken must run before an inquiry.");
            return referenceIds.Select(LocalFiles.Read).ToList();
        }

        public FiscalInformationModel GetFiscalInformation(string memoryId)
        {
            var taxpayer = LocalFiles.Taxpayers().FirstOrDefault(t => (string)t["FiscalId"] == memoryId?.Trim());
            return taxpayer == null ? null : new FiscalInformationModel
            {
                NameTrade = (string)taxpayer["NameTrade"],
                FiscalStatus = (string)taxpayer["TaxpayerStatus"],
                EconomicCode = (string)taxpayer["Code"],
            };
        }

        public EconomicCodeModel GetEconomicCodeInformation(string code)
        {
            return LocalFiles.Taxpayers().FirstOrDefault(t => (string)t["Code"] == code?.Trim())?.ToObject<EconomicCodeModel>();
        }

        private static List<string> MissingFields(InvoiceDto invoice)
        {
            var missing = new List<string>();
            var h = invoice?.Header;
            if (h == null)
                return new List<string> { "header" };
            if (string.IsNullOrWhiteSpace(h.Taxid)) missing.Add("taxid");
            if (h.Indatim <= 0) missing.Add("indatim");
            if (h.Inty <= 0) missing.Add("inty");
            if (h.Inp <= 0) missing.Add("inp");
            if (h.Ins <= 0) missing.Add("ins");
            if (h.Tob <= 0) missing.Add("tob");
            // A cancellation (ins 3) goes out with no lines; any other invoice needs at least one.
            if (h.Ins != 3 && (invoice.Body == null || invoice.Body.Count == 0)) missing.Add("body");
            for (int i = 0; i < (invoice.Body?.Count ?? 0); i++)
            {
                var b = invoice.Body[i];
                if (string.IsNullOrWhiteSpace(b.Sstid)) missing.Add($"body[{i}].sstid");
                if (b.Am == null) missing.Add($"body[{i}].am");
                if (b.Fee == null) missing.Add($"body[{i}].fee");
            }
            return missing;
        }
    }
}

namespace TaxCollectData.Library
{
    /// <summary>
    /// The files beside the assembly: taxpayers.json, and one JSON file per accepted invoice in
    /// the folder TaxCollectData\sent, named by its reference number.
    /// </summary>
    internal static class LocalFiles
    {
        private static string Folder => Path.GetDirectoryName(typeof(LocalFiles).Assembly.Location);
        private static string SentFolder => Path.Combine(Folder, "TaxCollectData", "sent");

        internal static void Save(PacketResponse packet, string clientId, NormalProperties properties, InvoiceDto invoice)
        {
            Directory.CreateDirectory(SentFolder);
            var record = new JObject
            {
                ["referenceNumber"] = packet.ReferenceNumber,
                ["uid"] = packet.Uid,
                ["clientId"] = clientId,
                ["clientType"] = properties?.ClientType.ToString(),
                ["taxid"] = invoice.Header.Taxid,
                ["status"] = "SUCCESS",
                ["received"] = DateTime.Now,
                ["invoice"] = JObject.FromObject(invoice),
            };
            File.WriteAllText(Path.Combine(SentFolder, packet.ReferenceNumber + ".json"), record.ToString());
        }

        internal static InquiryResultModel Read(string referenceNumber)
        {
            string file = Guid.TryParse(referenceNumber, out Guid g) ? Path.Combine(SentFolder, g + ".json") : null;
            if (file == null || !File.Exists(file))
                return new InquiryResultModel { Status = "NOT_FOUND" };
            var record = JObject.Parse(File.ReadAllText(file));
            return new InquiryResultModel { Status = (string)record["status"], Data = record };
        }

        internal static List<JObject> Taxpayers()
        {
            return JsonConvert.DeserializeObject<List<JObject>>(File.ReadAllText(Path.Combine(Folder, "taxpayers.json")));
        }
    }
}
