/*
 * Wide record holding identifiers, captioned Persian and Latin titles for display, the raw id
 * strings beside them, then many uncaptioned numeric, flag and text fields. Most ids are strings.
 * ColorIntId and MapIntId parse ColorID and MapID into ints, so they can be compared with integer
 * keys such as KalaImageRalleZo's DesignId and ColorId, and they fall back to 0 when parsing
 * fails. Only properties carrying a DisplayName get a Persian caption; the others expose just
 * their property names wherever captions are read through the component model.
 */
using System.ComponentModel;

namespace PrintEtiket.Model.RalleZo
{
    public class Cardtagheh
    {
        /// <summary>
        /// id and CardNo have no caption, unlike the title fields that follow.
        /// </summary>
        public int id { get; set; }
        public string CardNo { get; set; }

        [DisplayName("کد فرش")]
        public string CodeFarsh { get; set; }

        [DisplayName("سریال فرش")]
        public string serialfarsh { get; set; }

        [DisplayName("نوع")]
        public string NoeTitle { get; set; }

        [DisplayName("نوع جنس")]
        public string NoeJensTitle { get; set; }

        [DisplayName("نوع جنس لاتین")]
        public string NoeJensEnTitle { get; set; }

        [DisplayName("تعداد شانه")]
        public string TedadShanehTitle { get; set; }

        [DisplayName("تراکم")]
        public string TarakomTitle { get; set; }

        [DisplayName("درجه")]
        public string DegreeTitle { get; set; }

        [DisplayName("درجه لاتین")]
        public string DegreeEnTitle { get; set; }

        [DisplayName("وضعیت")]
        public string CarpetStateTitle { get; set; }

        [DisplayName("سایز")]
        public string CarpetSizeTitle { get; set; }

        [DisplayName("رنگ")]
        public string CarpetColorTitle { get; set; }

        [DisplayName("نقشه")]
        public string CarpetDesignTitle { get; set; }

        [DisplayName("تراکم گره")]
        public string TarakomGerehTitle { get; set; }

        [DisplayName("تعداد رنگ")]
        public string TedadColorTitle { get; set; }

        /// <summary>
        /// These raw id fields are uncaptioned strings; only ColorID and MapID get int views below,
        /// and callers must parse any of the others themselves.
        /// </summary>
        public string NoeId { get; set; }
        public string NoeJensId { get; set; }
        public string TedadShanehId { get; set; }
        public string TedadColorID { get; set; }
        public string TarakomId { get; set; }
        public string DegreeId { get; set; }
        public string StateId { get; set; }

        public string SizeId { get; set; }
        public string ColorID { get; set; }
        public string MapID { get; set; }

        /// <summary>
        /// The dates here are strings, so their format depends on the source and they sort as text.
        /// </summary>
        public string DateBaft { get; set; }
        public string DateControl { get; set; }
        /// <summary>
        /// Byte fields such as MAchinNo accept only values from 0 to 255.
        /// </summary>
        public byte MAchinNo { get; set; }
        public int ControlerId { get; set; }
        public int ControlerHelpID { get; set; }
        public int controlerKham { get; set; }
        public int controlerTarash { get; set; }
        public int TarashKham { get; set; }
        public int zigzag { get; set; }
        public int TarashMiani { get; set; }
        public int TarashNahaei { get; set; }
        public int Rishe { get; set; }
        public int sarchasb { get; set; }
        public int risheVaZig { get; set; }
        public int BafandehID { get; set; }
        public int BafandehHelpID { get; set; }

        /// <summary>
        /// Metraj and metraj2 are doubles, so fractional values are kept with binary floating-point
        /// rounding.
        /// </summary>
        public double Metraj { get; set; }
        public double metraj2 { get; set; }

        public int DegreeBafandeh { get; set; }
        public int DegreeTakmil { get; set; }
        /// <summary>
        /// Error1 to Error7 each sit beside a bool from Emd1 to Emd7, forming seven numbered int
        /// and bool pairs.
        /// </summary>
        public int Error1 { get; set; }
        public bool Emd1 { get; set; }
        public int Error2 { get; set; }
        public bool Emd2 { get; set; }
        public int Error3 { get; set; }
        public bool Emd3 { get; set; }
        public int Error4 { get; set; }
        public bool Emd4 { get; set; }
        public int Error5 { get; set; }
        public bool Emd5 { get; set; }
        public int Error6 { get; set; }
        public bool Emd6 { get; set; }
        public int Error7 { get; set; }
        public bool Emd7 { get; set; }
        public string Shift { get; set; }
        public string RofoPlace { get; set; }
        public byte Hrkh { get; set; }
        public byte hmkh { get; set; }
        public byte hlkh { get; set; }
        public string DegreeKhamBaf { get; set; }
        public byte ErrorCodeBaf { get; set; }
        public string DegreeBadRofo { get; set; }
        public double ToolKhamAhar { get; set; }
        public double ToolBadazAhar { get; set; }

        public int ErrorTakmil { get; set; }

        public double Wheight { get; set; }
        public int Hrcn { get; set; }
        public int Hmcn { get; set; }
        public int Hlcn { get; set; }
        public double WidthCn { get; set; }
        public double EditDegreeCn { get; set; }
        public int LastDegreeCn { get; set; }
        public int AmelDegreeCn { get; set; }
        public int ErrrExtraCn { get; set; }
        public int BargashtCn { get; set; }
        public int ErsalBeRofo { get; set; }
        public string DateAnjamPPk { get; set; }
        public byte ParegiPPk { get; set; }
        public byte SeftShodanNakhPPk { get; set; }
        public byte SarKajiPPK { get; set; }
        public int SarTaghehDooziPPk { get; set; }
        public string nazariehKeyfi { get; set; }
        public int SPPPk { get; set; }
        public byte ParegiCheleKK { get; set; }
        public byte SeftDShodanNakhKK { get; set; }
        public byte NNdrastaKK { get; set; }
        public byte NiazBerofoKK { get; set; }
        public byte NavasanKhabKK { get; set; }
        public byte AbadIradKK { get; set; }
        public byte AbadRofoKK { get; set; }
        public string NazariehKTKPR { get; set; }
        public string NazariehKeyfiPosht { get; set; }
        public string DateZb { get; set; }
        public string TarahinchZb { get; set; }
        public string badKar { get; set; }
        public string DateTm { get; set; }
        public string NavasanNakhTm { get; set; }
        public int PersonTm { get; set; }
        public int PersonAhar { get; set; }
        public byte SarKajiAh { get; set; }
        public byte SozaniAh { get; set; }
        public byte BarfakiAh { get; set; }
        public byte niazTarashTm { get; set; }
        public int PersonTn { get; set; }
        public byte ghesmat { get; set; }
        /// <summary>
        /// printed is a byte rather than a bool, so it can hold any value from 0 to 255, not only 0
        /// and 1.
        /// </summary>
        public byte printed { get; set; }
        /// <summary>
        /// costv is the only decimal here, so it keeps base-10 amounts exactly where the double
        /// fields would round.
        /// </summary>
        public decimal costv { get; set; }
        public int codeEtiket { get; set; }
        /// <summary>
        /// tarakomgerehid is a separate string from TarakomGerehTitle, following the same pattern
        /// of an id beside a title as the fields above.
        /// </summary>
        public string tarakomgerehid { get; set; }
        public int s { get; set; }
        public byte amani { get; set; }
        /// <summary>
        /// Timenow uses the fully qualified System.DateTime because the file imports only
        /// System.ComponentModel.
        /// </summary>
        public System.DateTime Timenow { get; set; }
        public string rang { get; set; }
        public string comment { get; set; }

        /// <summary>
        /// Read-only integer view of ColorID for matching against integer colour ids such as
        /// KalaImageRalleZo.ColorId.
        /// </summary>
        [DisplayName("کد رنگ")]
        public int ColorIntId
        {
            get
            {
                // int.TryParse fails on null, empty, non-numeric or out-of-range text, and the
                // early return then gives 0. "17" yields 17, while "7a" or "99999999999" yields 0,
                // so a failed parse reads the same as a stored "0".
                if (!int.TryParse(ColorID, out int val)) return 0;
                return val;
            }
        }

        /// <summary>
        /// Applies the same rule as ColorIntId to MapID; it has only a getter, so nothing can be
        /// written back through it.
        /// </summary>
        [DisplayName("کد طرح")]
        public int MapIntId
        {
            get
            {
                // For a MapID of "204" this yields 204, and for null or "x1" it yields 0.
                if (!int.TryParse(MapID, out int val)) return 0;
                return val;
            }
        }
    }
}
