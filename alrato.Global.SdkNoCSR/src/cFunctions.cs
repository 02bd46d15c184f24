/*
 * Builds one tax invoice from three DataTables and submits it through the shared
 * TaxApiService.Instance, reporting each stage as a (code, message, detail) tuple where code 0
 * means success. The synchronous path needs Init to configure the singleton first, using the
 * static cVariable ID, key and base URL. GetServerInformation and GetToken then probe the server,
 * and Send builds and posts the invoice. SendAsync runs that whole chain itself with
 * caller-supplied credentials. Both send paths share eFatcorGenerate, which maps the master row,
 * the detail rows and the goods rows into the library's invoice DTOs.
 */
using System.Data;
using TaxCollectData.Library.Business;
using TaxCollectData.Library.Dto.Config;
using TaxCollectData.Library.Dto.Content;
using TaxCollectData.Library.Dto.Properties;
using TaxCollectData.Library.Enums;
using static alrato.Global.cFunctions;

namespace alrato.Global.SdkNoCSR
{
    /// <summary>
    /// Every public method returns a tuple whose first item is a stage-specific error code. The
    /// second item is a user-facing message and the third is usually the caught exception's
    /// message, so callers should branch on the code, not on the text.
    /// </summary>
    public static class cFunctions
    {
        /// <summary>
        /// Configures the shared service singleton from cVariable.IDTax, cVariable.PrivateKey and
        /// cVariable.BaseUrl. Any exception becomes code 10, with the exception text in
        /// additionalDesc. The other synchronous methods reach TaxApiService.Instance.TaxApis, so
        /// this must run before them.
        /// </summary>
        static public (byte error, string desc, string additionalDesc) Init()
        {
            try
            {
                TaxApiService.Instance.Init(cVariable.IDTax, new SignatoryConfig(cVariable.PrivateKey), new NormalProperties(ClientType.Header, string.Empty), cVariable.BaseUrl);
            }
            catch (Exception ex)
            {
                return (10, "خطا در راه اندازی سرویس . شناسه منحصر به فرد مالیاتی و محتوی کلید خصوصی را بررسی نمایید.", ex.Message);
            }
            return (0, string.Empty, string.Empty);
        }

        /// <summary>
        /// The server response is discarded. Only whether the call throws matters: a throw gives
        /// code 20, and a normal return gives 0.
        /// </summary>
        static public (byte error, string desc, string additionalDesc) GetServerInformation()
        {
            try
            {
                TaxApiService.Instance.TaxApis.GetServerInformation();
            }
            catch (Exception ex)
            {
                return (20, "خطا در برقراری ارتباط با سرور سازمان مودیان مالیاتی.", ex.Message);
            }
            return (0, string.Empty, string.Empty);
        }

        /// <summary>
        /// Requests a token and checks only that one came back. The token is not kept in this
        /// class. A thrown exception gives 30, and a null token gives 31.
        /// </summary>
        static public (byte error, string desc, string additionalDesc) GetToken()
        {
            TokenModel? token;
            try
            {
                token = TaxApiService.Instance.TaxApis.RequestToken();
            }
            catch (Exception ex)
            {
                return (30, "خطا در برقراری ارتباط با سرور سازمان مودیان مالیاتی.", ex.Message);
            }
            if (token == null)
            {
                return (31, "خطا در دریافت توکن.", string.Empty);
            }
            return (0, string.Empty, string.Empty);
        }

        /// <summary>
        /// Reads only the first row of dtMaster. The steps before the first try are unguarded, so
        /// an empty dtMaster or a missing HexDay, HexsNumber or StringForCharControl column throws
        /// to the caller instead of returning 40.
        /// </summary>
        static public (byte error, string desc, string additionalDesc, List<InvoiceDto> Invoices) eFatcorGenerate(string _IDTax, DataTable dtMaster, DataTable dtDetail, DataTable dtGood)
        {
            //header
            string _taxid = _IDTax;
            // The taxid is plain string concatenation of four parts. Example: an ID of "X", HexDay
            // "D", HexsNumber "N" and a CheckSum result of 7 give "XDN7".
            string _indatim = dtMaster.Rows[0]["HexDay"].ToString();
            string _inno = dtMaster.Rows[0]["HexsNumber"].ToString();
            int _sum = CheckSum(dtMaster.Rows[0]["StringForCharControl"].ToString());
            string taxid = _taxid + _indatim + _inno + _sum;

            // With a null dtGood this stays an empty list, so Sg is never null. Each goods row
            // needs an sCodeGlobal column, while a DBNull Sgt becomes null.
            List<ShippingGoodDto> _ShippingGoodDto = new List<ShippingGoodDto>();
            if (dtGood != null)
            {
                foreach (DataRow row in dtGood.Rows)
                {
                    _ShippingGoodDto.Add(new ShippingGoodDto
                    {
                        Sgid = row["sCodeGlobal"].ToString(),
                        Sgt = ValueIsNull(row["Sgt"]) ? null : row["Sgt"].ToString(),
                    });
                }
            }

            // Declared outside the try so it is still in scope when the bodies and the final
            // InvoiceDto are built.
            InvoiceHeaderDto _InvoiceHeader;
            try
            {
                // Columns read with a direct cast, such as (long) Indatim, (int) inty/inp/ins/tob
                // and (decimal) tprdis/tdis/tadis/tbill, must hold exactly that CLR type and not
                // be DBNull. For example, an int stored in Indatim throws InvalidCastException and
                // returns code 40. Optional columns are checked with ValueIsNull first and become
                // null. Columns passed through Convert or Cutfloating are read via their string
                // form instead. The In property is read from the column named Insr.
                _InvoiceHeader = new InvoiceHeaderDto
                {
                    Taxid = taxid,
                    Indatim = (long)dtMaster.Rows[0]["Indatim"],
                    Indati2m = ValueIsNull(dtMaster.Rows[0]["Indati2m"]) ? null : Convert.ToInt64(dtMaster.Rows[0]["Indati2m"].ToString().Trim()),
                    Inty = (int)dtMaster.Rows[0]["inty"],
                    Inno = ValueIsNull(dtMaster.Rows[0]["inno"]) ? null : dtMaster.Rows[0]["inno"].ToString().Trim(),
                    Irtaxid = ValueIsNull(dtMaster.Rows[0]["irtaxid"]) ? null : dtMaster.Rows[0]["irtaxid"].ToString().Trim(),
                    Inp = (int)dtMaster.Rows[0]["inp"],
                    Ins = (int)dtMaster.Rows[0]["ins"],
                    Tins = ValueIsNull(dtMaster.Rows[0]["tins"]) ? null : dtMaster.Rows[0]["tins"].ToString().Trim(),
                    Tob = (int)dtMaster.Rows[0]["tob"],
                    Bid = ValueIsNull(dtMaster.Rows[0]["bid"]) ? null : dtMaster.Rows[0]["bid"].ToString().Trim(),
                    Tinb = ValueIsNull(dtMaster.Rows[0]["tinb"]) ? null : dtMaster.Rows[0]["tinb"].ToString().Trim(),
                    Sbc = ValueIsNull(dtMaster.Rows[0]["sbc"]) ? null : dtMaster.Rows[0]["sbc"].ToString().Trim(),
                    Bpc = ValueIsNull(dtMaster.Rows[0]["bpc"]) ? null : dtMaster.Rows[0]["bpc"].ToString().Trim(),
                    Bbc = ValueIsNull(dtMaster.Rows[0]["bbc"]) ? null : dtMaster.Rows[0]["bbc"].ToString().Trim(),
                    Ft = ValueIsNull(dtMaster.Rows[0]["ft"]) ? null : Convert.ToInt32(dtMaster.Rows[0]["ft"].ToString()),
                    Bpn = ValueIsNull(dtMaster.Rows[0]["bpn"]) ? null : dtMaster.Rows[0]["bpn"].ToString().Trim(),
                    Scln = ValueIsNull(dtMaster.Rows[0]["scln"]) ? null : dtMaster.Rows[0]["scln"].ToString().Trim(),
                    Scc = ValueIsNull(dtMaster.Rows[0]["scc"]) ? null : dtMaster.Rows[0]["scc"].ToString().Trim(),
                    Cdcn = ValueIsNull(dtMaster.Rows[0]["cdcn"]) ? null : dtMaster.Rows[0]["cdcn"].ToString().Trim(),
                    Cdcd = ValueIsNull(dtMaster.Rows[0]["cdcd"]) ? null : (int)dtMaster.Rows[0]["cdcd"],
                    Crn = ValueIsNull(dtMaster.Rows[0]["crn"]) ? null : dtMaster.Rows[0]["crn"].ToString().Trim(),
                    Billid = ValueIsNull(dtMaster.Rows[0]["billid"]) ? null : dtMaster.Rows[0]["billid"].ToString().Trim(),
                    Tprdis = (decimal)dtMaster.Rows[0]["tprdis"],
                    Tdis = (decimal)dtMaster.Rows[0]["tdis"],
                    Tadis = (decimal)dtMaster.Rows[0]["tadis"],
                    Tvam = ValueIsNull(dtMaster.Rows[0]["tvam"]) ? null : Cutfloating(dtMaster.Rows[0]["tvam"].ToString()),
                    Todam = ValueIsNull(dtMaster.Rows[0]["todam"]) ? null : Cutfloating(dtMaster.Rows[0]["todam"].ToString()),
                    Tbill = (decimal)dtMaster.Rows[0]["tbill"],
                    Tonw = ValueIsNull(dtMaster.Rows[0]["tonw"]) ? null : Cutfloating(dtMaster.Rows[0]["tonw"].ToString()),
                    Torv = ValueIsNull(dtMaster.Rows[0]["torv"]) ? null : Cutfloating(dtMaster.Rows[0]["torv"].ToString()),
                    Tocv = ValueIsNull(dtMaster.Rows[0]["tocv"]) ? null : Cutfloating(dtMaster.Rows[0]["tocv"].ToString()),
                    Setm = ValueIsNull(dtMaster.Rows[0]["setm"]) ? null : (int)dtMaster.Rows[0]["setm"],
                    Cap = ValueIsNull(dtMaster.Rows[0]["cap"]) ? null : Cutfloating(dtMaster.Rows[0]["cap"].ToString()),
                    Insp = ValueIsNull(dtMaster.Rows[0]["insp"]) ? null : Cutfloating(dtMaster.Rows[0]["insp"].ToString()),
                    Tvop = ValueIsNull(dtMaster.Rows[0]["tvop"]) ? null : Cutfloating(dtMaster.Rows[0]["tvop"].ToString()),
                    Tax17 = ValueIsNull(dtMaster.Rows[0]["tax17"]) ? null : Cutfloating(dtMaster.Rows[0]["tax17"].ToString()),
                    Tinc = ValueIsNull(dtMaster.Rows[0]["tinc"]) ? null : dtMaster.Rows[0]["tinc"].ToString().Trim(),
                    Lno = ValueIsNull(dtMaster.Rows[0]["lno"]) ? null : dtMaster.Rows[0]["lno"].ToString().Trim(),
                    Lrno = ValueIsNull(dtMaster.Rows[0]["lrno"]) ? null : dtMaster.Rows[0]["lrno"].ToString().Trim(),
                    Ocu = ValueIsNull(dtMaster.Rows[0]["ocu"]) ? null : dtMaster.Rows[0]["ocu"].ToString().Trim(),
                    Oci = ValueIsNull(dtMaster.Rows[0]["oci"]) ? null : dtMaster.Rows[0]["oci"].ToString().Trim(),
                    Dco = ValueIsNull(dtMaster.Rows[0]["dco"]) ? null : dtMaster.Rows[0]["dco"].ToString().Trim(),
                    Dci = ValueIsNull(dtMaster.Rows[0]["dci"]) ? null : dtMaster.Rows[0]["dci"].ToString().Trim(),
                    Tid = ValueIsNull(dtMaster.Rows[0]["tid"]) ? null : dtMaster.Rows[0]["tid"].ToString().Trim(),
                    Rid = ValueIsNull(dtMaster.Rows[0]["rid"]) ? null : dtMaster.Rows[0]["rid"].ToString().Trim(),
                    Lt = ValueIsNull(dtMaster.Rows[0]["lt"]) ? null : Convert.ToByte(dtMaster.Rows[0]["lt"].ToString()),
                    Cno = ValueIsNull(dtMaster.Rows[0]["cno"]) ? null : dtMaster.Rows[0]["cno"].ToString().Trim(),
                    Did = ValueIsNull(dtMaster.Rows[0]["did"]) ? null : dtMaster.Rows[0]["did"].ToString().Trim(),

                    Sg = _ShippingGoodDto,
                    Asn = ValueIsNull(dtMaster.Rows[0]["asn"]) ? null : dtMaster.Rows[0]["asn"].ToString().Trim(),
                    Asd = ValueIsNull(dtMaster.Rows[0]["asd"]) ? null : Convert.ToInt32(dtMaster.Rows[0]["asd"].ToString()),
                    In = ValueIsNull(dtMaster.Rows[0]["Insr"]) ? null : dtMaster.Rows[0]["Insr"].ToString().Trim(),
                    An = ValueIsNull(dtMaster.Rows[0]["An"]) ? null : dtMaster.Rows[0]["An"].ToString().Trim(),

                };
            }
            catch (Exception ex)
            {
                // Any failure while mapping the header, including a missing column, yields code 40
                // with no invoice list.
                return (40, "خطا در اطلاعات اصلی فاکتور.", ex.Message, null);
            }

            //Bodyitems
            if ((int)dtMaster.Rows[0]["ins"] == 3)
            {
                // Cancel Invoice
                dtDetail.Clear();
            }

            // When the master ins value is 3, the lines just above clear the caller's dtDetail in
            // place, so its rows are lost to the caller and this list stays empty. That ins check
            // sits outside any try, so a non-int ins throws to the caller.
            List<InvoiceBodyDto> _InvoiceBodies = new List<InvoiceBodyDto>();
            try
            {
                // Sstid is always read; a DBNull there turns into an empty string, not null.
                // Tsstam needs an exact decimal value. Prdis and Adis go through Convert.ToDecimal
                // on the string form, so a DBNull in those columns fails parsing. Any such failure
                // in any row abandons the whole invoice with code 41.
                foreach (DataRow row in dtDetail.Rows)
                {
                    _InvoiceBodies.Add(new InvoiceBodyDto
                    {
                        Sstid = row["sstid"].ToString().Trim(),
                        Sstt = ValueIsNull(row["sstt"]) ? null : row["sstt"].ToString(),
                        Am = ValueIsNull(row["Am"]) ? null : Cutfloating(row["Am"].ToString()),
                        Mu = ValueIsNull(row["mu"]) ? null : row["mu"].ToString(),
                        Nw = ValueIsNull(row["nw"]) ? null : Cutfloating(row["nw"].ToString()),
                        Fee = ValueIsNull(row["fee"]) ? null : Cutfloating(row["fee"].ToString()),
                        Cfee = ValueIsNull(row["cfee"]) ? null : Convert.ToDecimal(row["cfee"].ToString()),
                        Cut = ValueIsNull(row["cut"]) ? null : row["cut"].ToString(),
                        Exr = ValueIsNull(row["exr"]) ? null : Cutfloating(row["exr"].ToString()),
                        Ssrv = ValueIsNull(row["ssrv"]) ? null : Cutfloating(row["ssrv"].ToString()),
                        Sscv = ValueIsNull(row["sscv"]) ? null : Cutfloating(row["sscv"].ToString()),
                        Odt = ValueIsNull(row["odt"]) ? null : row["odt"].ToString(),
                        Odr = ValueIsNull(row["odr"]) ? null : Cutfloating(row["odr"].ToString()),
                        Odam = ValueIsNull(row["odam"]) ? null : Cutfloating(row["odam"].ToString()),
                        Olt = ValueIsNull(row["Olt"]) ? null : row["Olt"].ToString(),
                        Olr = ValueIsNull(row["olr"]) ? null : Cutfloating(row["olr"].ToString()),
                        Olam = ValueIsNull(row["olam"]) ? null : Cutfloating(row["olam"].ToString()),
                        Consfee = ValueIsNull(row["Consfee"]) ? null : Cutfloating(row["Consfee"].ToString()),
                        Spro = ValueIsNull(row["Spro"]) ? null : Cutfloating(row["Spro"].ToString()),
                        Bros = ValueIsNull(row["bros"]) ? null : Cutfloating(row["bros"].ToString()),
                        Tcpbs = ValueIsNull(row["tcpbs"]) ? null : Cutfloating(row["tcpbs"].ToString()),
                        Cop = ValueIsNull(row["cop"]) ? null : Cutfloating(row["cop"].ToString()),
                        Vop = ValueIsNull(row["vop"]) ? null : Cutfloating(row["vop"].ToString()),
                        Bsrn = ValueIsNull(row["bsrn"]) ? null : row["bsrn"].ToString(),
                        Tsstam = (decimal)row["tsstam"],
                        Vra = ValueIsNull(row["vra"]) ? null : Cutfloating(row["vra"].ToString()),
                        Vam = ValueIsNull(row["vam"]) ? null : Cutfloating(row["vam"].ToString()),
                        Prdis = Convert.ToDecimal(row["prdis"].ToString()),
                        Dis = ValueIsNull(row["dis"]) ? null : Cutfloating(row["dis"].ToString()),
                        Adis = Convert.ToDecimal(row["adis"].ToString()),
                        Cui = ValueIsNull(row["cui"]) ? null : Cutfloating(row["cui"].ToString()),
                        Cpr = ValueIsNull(row["cpr"]) ? null : Cutfloating(row["cpr"].ToString()),
                        Sovat = ValueIsNull(row["sovat"]) ? null : Convert.ToInt64(row["sovat"].ToString()),
                    });

                }
            }
            catch (Exception ex)
            {
                // Code 41 reports the detail-row failure; rows mapped before the failing one are
                // discarded.
                return (41, "خطا در اطلاعات ریز فاکتور.", ex.Message, null);
            }

            InvoiceExtension _InvoiceExtension = new InvoiceExtension();
            // Always returns a one-element list on success, with no payments. Callers index
            // Invoices[0] to recover the generated taxid.
            return (0, string.Empty, string.Empty, new List<InvoiceDto>() { new InvoiceDto
            {
                Header=_InvoiceHeader,
                Body= _InvoiceBodies,
                Payments=new List<PaymentDto>()
            } });
        }

        /// <summary>
        /// Uses cVariable.IDTax and relies on Init, and normally GetToken, having already run.
        /// Generation errors 40/41 pass through unchanged. A send exception gives 50 and a non-200
        /// status gives 51, with the status number as desc. On success, desc carries the generated
        /// taxid, and the packet is the first entry of the response result; an empty result makes
        /// First throw to the caller.
        /// </summary>
        static public (byte error, string desc, string additionalDesc, PacketResponse? responsePacket) Send(DataTable dtMaster, DataTable dtDetail, DataTable dtGoods)
        {
            var resultEF = eFatcorGenerate(cVariable.IDTax, dtMaster, dtDetail, dtGoods);
            if (resultEF.error != 0)
            {
                return (resultEF.error, resultEF.desc, resultEF.additionalDesc, null);
            }

            // Declared before the try so the status check after it can use the value assigned
            // inside.
            HttpResponse<AsyncResponseModel> response;
            try
            {
                response = TaxApiService.Instance.TaxApis.SendInvoices(resultEF.Invoices);
            }
            catch (Exception ex)
            {
                return (50, "خطا در ارسال فاکتور به سامانه.", ex.Message, null);
            }

            if (response.Status != 200)
            {
                return (51, response.Status.ToString().Trim(), string.Empty, null);
            }

            return (0, resultEF.Invoices[0].Header.Taxid, string.Empty, response.Body.Result.First());
        }

        /// <summary>
        /// Runs the full chain asynchronously with the passed ID and key, while the base URL still
        /// comes from cVariable. It reconfigures the shared TaxApiService.Instance, which the later
        /// steps in this method then use. Codes 50 and 51 mean something different here than in
        /// Send: 50 is an Init failure and 51 a server-information failure.
        /// </summary>
        static public async Task<(byte error, string desc, string additionalDesc, PacketResponse? responsePacket)> SendAsync(string _IDTax, string _PrivateKey, DataTable dtMaster, DataTable dtDetail, DataTable dtGoods)
        {
            try
            {
                TaxApiService.Instance.Init(_IDTax, new SignatoryConfig(_PrivateKey), new NormalProperties(ClientType.Header, string.Empty), cVariable.BaseUrl);
            }
            catch (Exception ex)
            {
                return (50, "خطا در راه اندازی سرویس . شناسه منحصر به فرد مالیاتی و محتوی کلید خصوصی را بررسی نمایید.", ex.Message, null);
            }

            try
            {
                // The result is discarded; this await only checks reachability before a token is
                // requested.
                await TaxApiService.Instance.TaxApis.GetServerInformationAsync();
            }
            catch (Exception ex)
            {
                return (51, "خطا در برقراری ارتباط با سرور سازمان مودیان مالیاتی.", ex.Message, null);
            }

            // Declared outside the try so the null check below can read it.
            TokenModel? token;
            try
            {
                // An exception here gives code 52, while a null result is handled separately as
                // 53.
                token = await TaxApiService.Instance.TaxApis.RequestTokenAsync();
            }
            catch (Exception ex)
            {
                return (52, "خطا در برقراری ارتباط با سرور سازمان مودیان مالیاتی.", ex.Message, null);
            }
            if (token == null)
            {
                return (53, "خطا در دریافت توکن.", string.Empty, null);
            }

            // Passes the same _IDTax used for Init, so the taxid prefix matches the configured
            // identity. Errors 40/41 are returned as is.
            var resulte = eFatcorGenerate(_IDTax, dtMaster, dtDetail, dtGoods);
            if (resulte.error != 0)
            {
                return (resulte.error, resulte.desc, resulte.additionalDesc, null);
            }

            HttpResponse<AsyncResponseModel> response;
            try
            {
                // A send exception gives 55; a non-200 status below gives 56, with the status
                // number as desc.
                response = await TaxApiService.Instance.TaxApis.SendInvoicesAsync(resulte.Invoices);
            }
            catch (Exception ex)
            {
                return (55, "خطا در ارسال فاکتور به سامانه.", ex.Message, null);
            }

            if (response.Status != 200)
            {
                return (56, response.Status.ToString().Trim(), string.Empty, null);
            }

            // Success mirrors Send: desc holds the taxid, and the first packet of the result is
            // returned; an empty result makes First throw.
            return (0, resulte.Invoices[0].Header.Taxid, string.Empty, response.Body.Result.First());

        }

        /// <summary>
        /// Queries a single reference number. Only the InquiryByReferenceId call is guarded:
        /// failure gives code 60 with the exception text in desc rather than additionalDesc. On
        /// success, desc is the first result's Status. additionalDesc is empty when bLoop is true;
        /// otherwise it is that result's Data as text, which may be null. An empty result list
        /// throws from First to the caller.
        /// </summary>
        static public (byte error, string desc, string additionalDesc) InquiryByReferenceId(bool bLoop, bool bSave, string sReferenceNumber)
        {
            List<InquiryResultModel> response;
            try
            {
                // Check by Normal MOde
                response = TaxApiService.Instance.TaxApis.InquiryByReferenceId(new List<string> { sReferenceNumber });
            }
            catch (Exception ex)
            {
                return (60, ex.Message, string.Empty);
            }

            return (0, response.First().Status.ToString(), bLoop == true ? string.Empty : response.First().Data?.ToString());

        }

        /// <summary>
        /// Uses cVariable.IDTax and the service configured by an earlier Init. There is no try, so
        /// exceptions reach the caller, and a null model is passed back unchanged.
        /// </summary>
        static public FiscalInformationModel? GetFiscalInformation()
        {
            FiscalInformationModel? fiscalInformation = TaxApiService.Instance.TaxApis.GetFiscalInformation(cVariable.IDTax);
            return fiscalInformation;
        }

    }
}
