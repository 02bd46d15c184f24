/*
 * Holds raw string fields plus computed views. JensNakh1 and JensNakh2 pick the R or Z material
 * pair according to Laye, and TarakomPood scales tp by 100. Size formats Arz by Tool when Size_id_
 * is "WW" and otherwise returns Nam.
 */
using System;

namespace PrintEtiket.Model.Soltavan
{
    public class InfoControl
    {
        public string TagheNo { get; set; }
        public string Laye { get; set; }
        public string TarakomGere { get; set; }
        public string Size_id_ { get; set; }
        public string Bcd { get; set; }
        public string Arz { get; set; }
        public string Tool { get; set; }
        public byte RowNumb { get; set; }
        public string tp { get; set; }
        public short Shp_N_R { get; set; }
        public string Jens_id_ { get; set; }
        public string shna { get; set; }
        public string rz_id_ { get; set; }
        public string rh_id_ { get; set; }
        public string rl_id_ { get; set; }
        public string Rishe_barcode_id_ { get; set; }
        public string rz { get; set; }
        public short ShMachin { get; set; }
        public short Shane { get; set; }
        public string Nam { get; set; }
        public string JensNakh1Z { get; set; }
        public string JensNakh2Z { get; set; }
        public string JensNakh1R { get; set; }
        public string JensNakh2R { get; set; }

        public string rz_name_en { get; set; }

        public string JensNakh1
        {
            get
            {
                // The comparison is ordinal and case-sensitive, so only exactly "R" selects the R
                // fields; "r", null or any other value falls through to the Z fields.
                if (Laye == "R")
                    return JensNakh1R;
                else
                    return JensNakh1Z;
            }
        }
        public string JensNakh2
        {
            get
            {
                if (Laye == "R")
                    return JensNakh2R;
                else
                    return JensNakh2Z;
            }
        }
        public string TarakomPood
        {
            get => (Convert.ToDouble(tp) * 100).ToString();
        }
        public string Size
        {
            get
            {
                // An Arz of "250" and a Tool of "300" give "2.5x3" under a culture that uses a
                // dot, because both values are parsed and printed with the current culture; any
                // other Size_id_ returns Nam unchanged.
                return Size_id_ == "WW" ? string.Format("{0}x{1}", Convert.ToDouble(Arz) / 100, Convert.ToDouble(Tool) / 100) : Nam;
            }
        }
    }
}
