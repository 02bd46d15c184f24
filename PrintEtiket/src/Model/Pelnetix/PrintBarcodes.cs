/*
 * Defines a flat, settable record that carries every value one printed label may need: document
 * and date fields, item texts and codes, units, warehouse, per-row and per-person texts,
 * print-format settings, eleven fixed property blocks and eleven floating property blocks. Nearly
 * all members are plain auto-properties with no validation, so whatever code fills an instance
 * decides what each one holds. The only computed members are KGFArray and KGF1 to KGF10, which
 * split KalaGroupFloat on commas and parse single elements as long on every read. Those derived
 * values follow KalaGroupFloat at once, so it must be set before any of them is read.
 */
using System;
using System.ComponentModel;

namespace PrintEtiket.Model.Pelnetix
{
    /// <summary>
    /// Instances hold no state beyond their properties: reference members start as null and numeric
    /// members as 0 until assigned. Nothing here checks or links one member to another, so keeping
    /// related members consistent is left to the caller.
    /// </summary>
    public class PrintBarcodes
    {
        /// <summary>
        /// DisplayName sets the caption that System.ComponentModel property descriptors report,
        /// which data-bound grids and property views use as column or row headers. Members without
        /// the attribute report their own property name instead, so changing an attribute changes
        /// visible headers but not the data.
        /// </summary>
        [DisplayName(@"شماره رسید")]
        public long SanadCode { get; set; }

        [DisplayName(@"تاریخ")]
        public string Tarikh { get; set; }

        /// <summary>
        /// Barcode and UserBarcode are independent strings; nothing in this class chooses between
        /// them or derives one from the other, so the consumer decides which is printed.
        /// </summary>
        [DisplayName(@"بارکد")]
        public string Barcode { get; set; }

        [DisplayName(@"بارکد دستی")]
        public string UserBarcode { get; set; }

        [DisplayName(@"شرح کالـا")]
        public string KalaSharh1 { get; set; }

        [DisplayName(@"شرح شناور")]
        public string KalaGroupFloatSharh { get; set; }

        [DisplayName(@"انبار")]
        public string AnbarSharh { get; set; }

        [DisplayName(@"شرح کالا2")]
        public string KalaSharh2 { get; set; }

        [DisplayName(@"شرح کالا لاتین")]
        public string KalaSharhLatin { get; set; }

        [DisplayName(@"کد کالا")]
        public string KalaCode { get; set; }

        [DisplayName(@"واحد")]
        public string Vahed1Sharh { get; set; }

        [DisplayName(@"واحد 2")]
        public string Vahed2Sharh { get; set; }

        /// <summary>
        /// Numeric group code, matching KalaImagePelnetix.CodeKolId when looking up a stored image.
        /// </summary>
        [DisplayName(@"کد گروه اصلی")]
        public long Kol { get; set; }

        [DisplayName(@"گروه اصلی")]
        public string SharhKol { get; set; }

        [DisplayName(@"سال مالی")]
        public long SalMali { get; set; }

        [DisplayName(@"نوع سند")]
        public long SanadNoe { get; set; }

        [DisplayName(@"مقدار نوع سند")]
        public long SanadNoeValue { get; set; }

        /// <summary>
        /// The date is held twice, as the Tarikh string and as these three numeric parts. Setting
        /// one does not update the others, so callers must fill both forms if both are read.
        /// </summary>
        [DisplayName(@"سال")]
        public long TarikhSal { get; set; }

        [DisplayName(@"ماه")]
        public long TarikhMah { get; set; }

        [DisplayName(@"روز")]
        public long TarikhRooz { get; set; }

        /// <summary>
        /// RoozTarikh and RoozTime are plain strings with no link in this class to Tarikh or to the
        /// numeric date parts.
        /// </summary>
        [DisplayName(@"تاریخ چاپ")]
        public string RoozTarikh { get; set; }

        [DisplayName(@"زمان چاپ")]
        public string RoozTime { get; set; }

        [DisplayName(@"کد انبار")]
        public long Anbar { get; set; }

        /// <summary>
        /// KalaGroupFloat is the only input to KGFArray and KGF1 to KGF10, read as comma-separated
        /// text. If it is null, reading any of those members throws NullReferenceException from
        /// Split. An empty string yields a one-element array, so every KGFn then returns 0.
        /// </summary>
        [DisplayName(@"کد گروه شناور")]
        public string KalaGroupFloat { get; set; }

        /// <summary>
        /// From here down to PrintFormatPrinterName the properties carry no DisplayName, so bound
        /// views show their raw property names as captions.
        /// </summary>
        public string PersonalBarCode { get; set; }

        public string EsalatCode { get; set; }

        public string Vahed1 { get; set; }

        public string Vahed2 { get; set; }

        public string Vahed3 { get; set; }



        public string Kalite { get; set; }

        public long PartNu { get; set; }

        public string ShomareFanni { get; set; }

        public string EsteghrarMahalSharh { get; set; }

        /// <summary>
        /// Fee and Mablagh are long, so they hold whole numbers only.
        /// </summary>
        public long Fee { get; set; }

        public long Mablagh { get; set; }

        public long Radif { get; set; }

        public long RadifCount { get; set; }

        public string IranCode { get; set; }

        public string Vahed3Sharh { get; set; }

        public string Countor { get; set; }


        /// <summary>
        /// RowSharh and RowSharh1 to RowSharh4 are five separate free-text slots with no shared
        /// logic; each stays null until assigned.
        /// </summary>
        public string RowSharh { get; set; }


        public string RowSharh1 { get; set; }

        public string RowSharh2 { get; set; }


        public string RowSharh3 { get; set; }


        public string RowSharh4 { get; set; }


        /// <summary>
        /// The Personal and SefareshPersonal groups have the same shape, a barcode plus three texts
        /// each, and are filled independently of each other.
        /// </summary>
        public string PersonalSharh1 { get; set; }

        public string PersonalSharh2 { get; set; }

        public string PersonalSharh3 { get; set; }

        public string SefareshPersonalBarCode { get; set; }

        public string SefareshPersonalSharh1 { get; set; }

        public string SefareshPersonalSharh2 { get; set; }

        public string SefareshPersonalSharh3 { get; set; }


        /// <summary>
        /// The PrintFormat members are carried on every record as plain values.
        /// PrintFormatPrinterName is a string, so a null or empty value reaches whatever code
        /// selects the printer unchanged.
        /// </summary>
        public long PrintFormatReportGroup { get; set; }

        public long PrintFormatCode { get; set; }
        public string PrintFormatPrinterName { get; set; }


        /// <summary>
        /// Each numbered block of six members describes one fixed property: type code, property
        /// code, both titles, Latin text and a second description. Index n here pairs with
        /// Prop{n}Id in KalaImagePelnetix.
        /// </summary>
        [DisplayName(@"کد نوع ویژگی 1")]
        public long Moin1 { get; set; }

        [DisplayName(@"کد ویژگی 1")]
        public long Taf1 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 1")]
        public string SharhMoin1 { get; set; }

        [DisplayName(@"عنوان ویژگی 1")]
        public string SharhTaf1 { get; set; }

        [DisplayName(@"لاتین ویژگی 1")]
        public string LatinSharh1 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 1")]
        public string Sharh2_1 { get; set; }



        /// <summary>
        /// Blocks 2 to 11 repeat block 1 exactly, changing only the numeric suffix. The sixth
        /// member is spelled Sharh2_n with an underscore, unlike the others, so any lookup that
        /// builds member names, such as reflection on "Sharh2_" + n, must keep that spelling.
        /// </summary>
        [DisplayName(@"کد نوع ویژگی 2")]
        public long Moin2 { get; set; }

        [DisplayName(@"کد ویژگی 2")]
        public long Taf2 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 2")]
        public string SharhMoin2 { get; set; }

        [DisplayName(@"عنوان ویژگی 2")]
        public string SharhTaf2 { get; set; }

        [DisplayName(@"لاتین ویژگی 2")]
        public string LatinSharh2 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 2")]
        public string Sharh2_2 { get; set; }


        [DisplayName(@"کد نوع ویژگی 3")]
        public long Moin3 { get; set; }

        [DisplayName(@"کد ویژگی 3")]
        public long Taf3 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 3")]
        public string SharhMoin3 { get; set; }

        [DisplayName(@"عنوان ویژگی 3")]
        public string SharhTaf3 { get; set; }

        [DisplayName(@"لاتین ویژگی 3")]
        public string LatinSharh3 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 3")]
        public string Sharh2_3 { get; set; }



        [DisplayName(@"کد نوع ویژگی 4")]
        public long Moin4 { get; set; }

        [DisplayName(@"کد ویژگی 4")]
        public long Taf4 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 4")]
        public string SharhMoin4 { get; set; }

        [DisplayName(@"عنوان ویژگی 4")]
        public string SharhTaf4 { get; set; }

        [DisplayName(@"لاتین ویژگی 4")]
        public string LatinSharh4 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 4")]
        public string Sharh2_4 { get; set; }



        [DisplayName(@"کد نوع ویژگی 5")]
        public long Moin5 { get; set; }

        [DisplayName(@"کد ویژگی 5")]
        public long Taf5 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 5")]
        public string SharhMoin5 { get; set; }

        [DisplayName(@"عنوان ویژگی 5")]
        public string SharhTaf5 { get; set; }

        [DisplayName(@"لاتین ویژگی 5")]
        public string LatinSharh5 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 5")]
        public string Sharh2_5 { get; set; }



        [DisplayName(@"کد نوع ویژگی 6")]
        public long Moin6 { get; set; }

        [DisplayName(@"کد ویژگی 6")]
        public long Taf6 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 6")]
        public string SharhMoin6 { get; set; }

        [DisplayName(@"عنوان ویژگی 6")]
        public string SharhTaf6 { get; set; }

        [DisplayName(@"لاتین ویژگی 6")]
        public string LatinSharh6 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 6")]
        public string Sharh2_6 { get; set; }



        [DisplayName(@"کد نوع ویژگی 7")]
        public long Moin7 { get; set; }

        [DisplayName(@"کد ویژگی 7")]
        public long Taf7 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 7")]
        public string SharhMoin7 { get; set; }

        [DisplayName(@"عنوان ویژگی 7")]
        public string SharhTaf7 { get; set; }

        [DisplayName(@"لاتین ویژگی 7")]
        public string LatinSharh7 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 7")]
        public string Sharh2_7 { get; set; }


        [DisplayName(@"کد نوع ویژگی 8")]
        public long Moin8 { get; set; }

        [DisplayName(@"کد ویژگی 8")]
        public long Taf8 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 8")]
        public string SharhMoin8 { get; set; }

        [DisplayName(@"عنوان ویژگی 8")]
        public string SharhTaf8 { get; set; }

        [DisplayName(@"لاتین ویژگی 8")]
        public string LatinSharh8 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 8")]
        public string Sharh2_8 { get; set; }



        [DisplayName(@"کد نوع ویژگی 9")]
        public long Moin9 { get; set; }

        [DisplayName(@"کد ویژگی 9")]
        public long Taf9 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 9")]
        public string SharhMoin9 { get; set; }

        [DisplayName(@"عنوان ویژگی 9")]
        public string SharhTaf9 { get; set; }

        [DisplayName(@"لاتین ویژگی 9")]
        public string LatinSharh9 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 9")]
        public string Sharh2_9 { get; set; }



        [DisplayName(@"کد نوع ویژگی 10")]
        public long Moin10 { get; set; }

        [DisplayName(@"کد ویژگی 10")]
        public long Taf10 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 10")]
        public string SharhMoin10 { get; set; }

        [DisplayName(@"عنوان ویژگی 10")]
        public string SharhTaf10 { get; set; }

        [DisplayName(@"لاتین ویژگی 10")]
        public string LatinSharh10 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 10")]
        public string Sharh2_10 { get; set; }



        [DisplayName(@"کد نوع ویژگی 11")]
        public long Moin11 { get; set; }

        [DisplayName(@"کد ویژگی 11")]
        public long Taf11 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی 11")]
        public string SharhMoin11 { get; set; }

        [DisplayName(@"عنوان ویژگی 11")]
        public string SharhTaf11 { get; set; }

        [DisplayName(@"لاتین ویژگی 11")]
        public string LatinSharh11 { get; set; }

        [DisplayName(@"شرح 2 ویژگی 11")]
        public string Sharh2_11 { get; set; }




        /// <summary>
        /// Floating property blocks follow the same six-member layout. Index n pairs with
        /// PropF{n}Id in KalaImagePelnetix.
        /// </summary>
        [DisplayName(@"کد نوع ویژگی شناور 1")]
        public long MoinF1 { get; set; }

        [DisplayName(@"کد ویژگی شناور 1")]
        public long TafF1 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 1")]
        public string SharhMoinF1 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 1")]
        public string SharhTafF1 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 1")]
        public string LatinSharhF1 { get; set; }

        /// <summary>
        /// Floating description names put F before the underscore, as in Sharh2F_1, whereas the
        /// other floating members end in Fn, as in LatinSharhF1. Code that builds member names from
        /// an index needs both patterns.
        /// </summary>
        [DisplayName(@"شرح 2 ویژگی شناور 1")]
        public string Sharh2F_1 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 2")]
        public long MoinF2 { get; set; }

        [DisplayName(@"کد ویژگی شناور 2")]
        public long TafF2 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 2")]
        public string SharhMoinF2 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 2")]
        public string SharhTafF2 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 2")]
        public string LatinSharhF2 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 2")]
        public string Sharh2F_2 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 3")]
        public long MoinF3 { get; set; }

        [DisplayName(@"کد ویژگی شناور 3")]
        public long TafF3 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 3")]
        public string SharhMoinF3 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 3")]
        public string SharhTafF3 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 3")]
        public string LatinSharhF3 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 3")]
        public string Sharh2F_3 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 4")]
        public long MoinF4 { get; set; }

        [DisplayName(@"کد ویژگی شناور 4")]
        public long TafF4 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 4")]
        public string SharhMoinF4 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 4")]
        public string SharhTafF4 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 4")]
        public string LatinSharhF4 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 4")]
        public string Sharh2F_4 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 5")]
        public long MoinF5 { get; set; }

        [DisplayName(@"کد ویژگی شناور 5")]
        public long TafF5 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 5")]
        public string SharhMoinF5 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 5")]
        public string SharhTafF5 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 5")]
        public string LatinSharhF5 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 5")]
        public string Sharh2F_5 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 6")]
        public long MoinF6 { get; set; }

        [DisplayName(@"کد ویژگی شناور 6")]
        public long TafF6 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 6")]
        public string SharhMoinF6 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 6")]
        public string SharhTafF6 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 6")]
        public string LatinSharhF6 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 6")]
        public string Sharh2F_6 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 7")]
        public long MoinF7 { get; set; }

        [DisplayName(@"کد ویژگی شناور 7")]
        public long TafF7 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 7")]
        public string SharhMoinF7 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 7")]
        public string SharhTafF7 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 7")]
        public string LatinSharhF7 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 7")]
        public string Sharh2F_7 { get; set; }


        [DisplayName(@"کد نوع ویژگی شناور 8")]
        public long MoinF8 { get; set; }

        [DisplayName(@"کد ویژگی شناور 8")]
        public long TafF8 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 8")]
        public string SharhMoinF8 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 8")]
        public string SharhTafF8 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 8")]
        public string LatinSharhF8 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 8")]
        public string Sharh2F_8 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 9")]
        public long MoinF9 { get; set; }

        [DisplayName(@"کد ویژگی شناور 9")]
        public long TafF9 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 9")]
        public string SharhMoinF9 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 9")]
        public string SharhTafF9 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 9")]
        public string LatinSharhF9 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 9")]
        public string Sharh2F_9 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 10")]
        public long MoinF10 { get; set; }

        [DisplayName(@"کد ویژگی شناور 10")]
        public long TafF10 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 10")]
        public string SharhMoinF10 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 10")]
        public string SharhTafF10 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 10")]
        public string LatinSharhF10 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 10")]
        public string Sharh2F_10 { get; set; }



        [DisplayName(@"کد نوع ویژگی شناور 11")]
        public long MoinF11 { get; set; }

        [DisplayName(@"کد ویژگی شناور 11")]
        public long TafF11 { get; set; }

        [DisplayName(@"عنوان نوع ویژگی شناور 11")]
        public string SharhMoinF11 { get; set; }

        [DisplayName(@"عنوان ویژگی شناور 11")]
        public string SharhTafF11 { get; set; }

        [DisplayName(@"لاتین ویژگی شناور 11")]
        public string LatinSharhF11 { get; set; }

        [DisplayName(@"شرح 2 ویژگی شناور 11")]
        public string Sharh2F_11 { get; set; }


        /// <summary>
        /// Splits KalaGroupFloat on commas each time it is read and returns a new array; nothing is
        /// cached, so each KGFn getter splits the string twice, once for the Length check and once
        /// for the index. Empty elements are kept, so "1,,3" gives three elements with an empty
        /// middle one, and positions stay aligned with the commas.
        /// </summary>
        public string[] KGFArray
        {
            get
            {
                return KalaGroupFloat.Split(',');
            }
        }

        /// <summary>
        /// KGF1 to KGF10 read only even positions: KGFn takes element 2n, so KGF1 reads index 2 and
        /// KGF10 reads index 20, and no getter here parses elements 0, 1 or any odd index. Example:
        /// "5,1,12,2,34" splits into five elements. KGF1 sees Length 5 &gt; 2 and parses "12" to
        /// 12. KGF2 sees 5 &gt; 4 and parses "34" to 34. KGF3 fails 5 &gt; 6 and returns 0. A
        /// missing position therefore reads as 0, the same as a stored "0".
        /// </summary>
        public long KGF1
        {
            get
            {
                // The (object)0 cast gives both branches of the conditional the type object, since
                // string and int have no common type. Convert.ToInt64(object) then turns the boxed
                // int into 0L or parses the string with the current culture. An element that is
                // present but empty or not an integer, such as "" or "ab", throws FormatException,
                // and one outside the long range throws OverflowException. Leading or trailing
                // spaces and a sign are accepted.
                return Convert.ToInt64(KGFArray.Length > 2 ? KGFArray[2] : (object)0);
            }
        }

        /// <summary>
        /// Same pattern as KGF1, one pair further along: the check Length &gt; 4 guarantees that
        /// index 4 exists, so in each getter the threshold must equal the index it reads.
        /// </summary>
        public long KGF2
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 4 ? KGFArray[4] : (object)0);
            }
        }

        public long KGF3
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 6 ? KGFArray[6] : (object)0);
            }
        }

        public long KGF4
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 8 ? KGFArray[8] : (object)0);
            }
        }

        public long KGF5
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 10 ? KGFArray[10] : (object)0);
            }
        }

        public long KGF6
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 12 ? KGFArray[12] : (object)0);
            }
        }

        public long KGF7
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 14 ? KGFArray[14] : (object)0);
            }
        }

        public long KGF8
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 16 ? KGFArray[16] : (object)0);
            }
        }

        public long KGF9
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 18 ? KGFArray[18] : (object)0);
            }
        }

        /// <summary>
        /// KGF10 is the last derived value and reads index 20. A KalaGroupFloat with more than 21
        /// elements is accepted, but its later elements are reachable only through KGFArray.
        /// </summary>
        public long KGF10
        {
            get
            {
                return Convert.ToInt64(KGFArray.Length > 20 ? KGFArray[20] : (object)0);
            }
        }
    }
}
