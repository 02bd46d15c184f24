using System;
using System.Data;

namespace alrato.DeskTop.eFactor
{
    /// <summary>
    /// The program's shared base data (cVariable.dsBaseData), filled at start by the obCmn loaders.
    /// Tables the code reads through typed rows, or before they are loaded, declare their columns;
    /// the rest take theirs from the procedure that fills them.
    /// </summary>
    public class dsBase : DataSet
    {
        public dsBase()
        {
            DataSetName = "dsBase";
            Tables.AddRange(new DataTable[] {
                dtCompany = new dtCompanyDataTable(), dtCustomer = new dtCustomerDataTable(), dtPatterns = new dtPatternsDataTable("dtPatterns"),
                dtPatternsCompany = new dtPatternsDataTable("dtPatternsCompany"), dtEntityUnits = new dtEntityUnitsDataTable(),
                dtCustomerType = new dtCustomerTypeDataTable(), dtTitleValues = new dtTitleValuesDataTable(), dtTypeFactor = new dtTypeFactorDataTable(),
                dtiBitTaxSystemDescription = new dtiBitTaxSystemDescriptionDataTable(), dtTranslator = new dtTranslatorDataTable(),
                dtSettingsMain = new dtSettingsDataTable("dtSettingsMain"), dtSettingsApp = new dtSettingsDataTable("dtSettingsApp"),
                dtHyperlinkLabel = new dtTable("dtHyperlinkLabel", "Sn", typeof(short), "iPlace", typeof(byte), "sCaption", typeof(string), "sAddress", typeof(string)),
                dtUserFinancial = new dtTable("dtUserFinancial", "Sn", typeof(short), "sName", typeof(string), "RefUser", typeof(short)),
                dtCitysTbl = new dtTable("dtCitysTbl"), dtEntitys = new dtTable("dtEntitys"), dtSalesContract = new dtTable("dtSalesContract"),
                dtGood = new dtTable("dtGood", "Sn", typeof(int), "sName", typeof(string), "sCodeGlobal", typeof(string), "sNameGlobal", typeof(string)), dtCurrency = new dtTable("dtCurrency", "Sn", typeof(short), "sName", typeof(string), "LatinAbbreviation", typeof(string)), dtUsers = new dtTable("dtUsers"), dtProvince = new dtTable("dtProvince"),
                dtImportExcelColumnsMap = new dtTable("dtImportExcelColumnsMap"), dtImportDataColumns = new dtTable("dtImportDataColumns"),
                dtImportData = new dtTable("dtImportData"), dtAccessLevel = new dtTable("dtAccessLevel") });
        }

        public dtCompanyDataTable dtCompany { get; }
        public dtCustomerDataTable dtCustomer { get; }
        public dtPatternsDataTable dtPatterns { get; }
        public dtPatternsDataTable dtPatternsCompany { get; }
        public dtEntityUnitsDataTable dtEntityUnits { get; }
        public dtCustomerTypeDataTable dtCustomerType { get; }
        public dtTitleValuesDataTable dtTitleValues { get; }
        public dtTypeFactorDataTable dtTypeFactor { get; }
        public dtiBitTaxSystemDescriptionDataTable dtiBitTaxSystemDescription { get; }
        public dtTranslatorDataTable dtTranslator { get; }
        public dtSettingsDataTable dtSettingsMain { get; }
        public dtSettingsDataTable dtSettingsApp { get; }
        public dtTable dtHyperlinkLabel { get; }
        public dtTable dtUserFinancial { get; }
        public dtTable dtCitysTbl { get; }
        public dtTable dtEntitys { get; }
        public dtTable dtSalesContract { get; }
        public dtTable dtGood { get; }
        public dtTable dtCurrency { get; }
        public dtTable dtUsers { get; }
        public dtTable dtProvince { get; }
        public dtTable dtImportExcelColumnsMap { get; }
        public dtTable dtImportDataColumns { get; }
        public dtTable dtImportData { get; }
        public dtTable dtAccessLevel { get; }

        /// <summary>
        /// A table of plain rows with the given (name, type) column pairs.
        /// </summary>
        public class dtTable : TypedTableBase<DataRow>
        {
            public dtTable() { }
            public dtTable(string sName, params object[] columns)
            {
                TableName = sName;
                for (int i = 0; i + 1 < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            protected override DataTable CreateInstance() => new dtTable();
        }

        public class dtCompanyDataTable : TypedTableBase<dtCompanyRow>
        {
            public dtCompanyDataTable() { TableName = "dtCompany"; Columns.Add("Sn", typeof(short)); Columns.Add("sName", typeof(string)); }
            protected override Type GetRowType() => typeof(dtCompanyRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtCompanyRow(rb);
            protected override DataTable CreateInstance() => new dtCompanyDataTable();
        }
        public class dtCompanyRow : DataRow
        {
            internal dtCompanyRow(DataRowBuilder rb) : base(rb) { }
            public short Sn => (short)this["Sn"];
            public string sName => this["sName"].ToString();
        }

        public class dtCustomerDataTable : TypedTableBase<dtCustomerRow>
        {
            public dtCustomerDataTable()
            {
                TableName = "dtCustomer";
                Columns.Add("Sn", typeof(int));
                Columns.Add("SnRefType", typeof(byte));
                foreach (string s in new[] { "sCode", "sName", "sFamily", "NationalCode", "EconomicCode", "Tel", "Mobile" })
                    Columns.Add(s, typeof(string));
                Columns.Add("SnCity", typeof(int));
                foreach (string s in new[] { "sAddress", "PostalCode", "sCodeBranch" })
                    Columns.Add(s, typeof(string));
                Columns.Add("iBitSetting", typeof(byte));
                Columns.Add("sType", typeof(string));
                Columns.Add("sNameCompelete", typeof(string));
            }
            protected override Type GetRowType() => typeof(dtCustomerRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtCustomerRow(rb);
            protected override DataTable CreateInstance() => new dtCustomerDataTable();
        }
        public class dtCustomerRow : DataRow
        {
            internal dtCustomerRow(DataRowBuilder rb) : base(rb) { }
            public int Sn => (int)this["Sn"];
            public string sCode => this["sCode"].ToString();
            public string sName => this["sName"].ToString();
            public string sFamily => this["sFamily"].ToString();
            public string NationalCode => this["NationalCode"].ToString();
            public string EconomicCode => this["EconomicCode"].ToString();
            public string PostalCode => this["PostalCode"].ToString();
            public string sCodeBranch => this["sCodeBranch"].ToString();
        }

        public class dtPatternsDataTable : TypedTableBase<dtPatternsRow>
        {
            public dtPatternsDataTable() { }
            public dtPatternsDataTable(string sName)
            {
                TableName = sName;
                Columns.Add("Sn", typeof(byte));
                Columns.Add("sName", typeof(string));
                Columns.Add("inty", typeof(byte));
                Columns.Add("iPattern", typeof(byte));
            }
            protected override Type GetRowType() => typeof(dtPatternsRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtPatternsRow(rb);
            protected override DataTable CreateInstance() => new dtPatternsDataTable();
        }
        public class dtPatternsRow : DataRow
        {
            internal dtPatternsRow(DataRowBuilder rb) : base(rb) { }
            public byte Sn => (byte)this["Sn"];
            public string sName => this["sName"].ToString();
        }

        public class dtEntityUnitsDataTable : TypedTableBase<dtEntityUnitsRow>
        {
            public dtEntityUnitsDataTable()
            {
                TableName = "dtEntityUnits";
                Columns.Add("Sn", typeof(short));
                Columns.Add("iCode", typeof(int));
                Columns.Add("sName", typeof(string));
                Columns.Add("isDefault", typeof(byte));
            }
            protected override Type GetRowType() => typeof(dtEntityUnitsRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtEntityUnitsRow(rb);
            protected override DataTable CreateInstance() => new dtEntityUnitsDataTable();
        }
        public class dtEntityUnitsRow : DataRow
        {
            internal dtEntityUnitsRow(DataRowBuilder rb) : base(rb) { }
            public short Sn => (short)this["Sn"];
            public string sName => this["sName"].ToString();
        }

        public class dtCustomerTypeDataTable : TypedTableBase<dtCustomerTypeRow>
        {
            public dtCustomerTypeDataTable() { TableName = "dtCustomerType"; Columns.Add("Sn", typeof(byte)); Columns.Add("sName", typeof(string)); }
            protected override Type GetRowType() => typeof(dtCustomerTypeRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtCustomerTypeRow(rb);
            protected override DataTable CreateInstance() => new dtCustomerTypeDataTable();
        }
        public class dtCustomerTypeRow : DataRow
        {
            internal dtCustomerTypeRow(DataRowBuilder rb) : base(rb) { }
            public byte Sn => (byte)this["Sn"];
            public string sName => this["sName"].ToString();
        }

        public class dtTitleValuesDataTable : TypedTableBase<dtTitleValuesRow>
        {
            public dtTitleValuesDataTable()
            {
                TableName = "dtTitleValues";
                Columns.Add("iType", typeof(short));
                Columns.Add("iValue", typeof(short));
                Columns.Add("sTitle", typeof(string));
            }
            protected override Type GetRowType() => typeof(dtTitleValuesRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtTitleValuesRow(rb);
            protected override DataTable CreateInstance() => new dtTitleValuesDataTable();
        }
        public class dtTitleValuesRow : DataRow
        {
            internal dtTitleValuesRow(DataRowBuilder rb) : base(rb) { }
            public short iType => (short)this["iType"];
            public short iValue => (short)this["iValue"];
            public string sTitle => this["sTitle"].ToString();
        }

        public class dtTypeFactorDataTable : TypedTableBase<dtTypeFactorRow>
        {
            public dtTypeFactorDataTable() { TableName = "dtTypeFactor"; Columns.Add("iValue", typeof(byte)); Columns.Add("sName", typeof(string)); }
            protected override Type GetRowType() => typeof(dtTypeFactorRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtTypeFactorRow(rb);
            protected override DataTable CreateInstance() => new dtTypeFactorDataTable();
        }
        public class dtTypeFactorRow : DataRow
        {
            internal dtTypeFactorRow(DataRowBuilder rb) : base(rb) { }
            public byte iValue => (byte)this["iValue"];
            public string sName => this["sName"].ToString();
        }

        public class dtiBitTaxSystemDescriptionDataTable : TypedTableBase<dtiBitTaxSystemDescriptionRow>
        {
            public dtiBitTaxSystemDescriptionDataTable() { TableName = "dtiBitTaxSystemDescription"; Columns.Add("iValue", typeof(byte)); Columns.Add("sValue", typeof(string)); }
            protected override Type GetRowType() => typeof(dtiBitTaxSystemDescriptionRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtiBitTaxSystemDescriptionRow(rb);
            protected override DataTable CreateInstance() => new dtiBitTaxSystemDescriptionDataTable();
        }
        public class dtiBitTaxSystemDescriptionRow : DataRow
        {
            internal dtiBitTaxSystemDescriptionRow(DataRowBuilder rb) : base(rb) { }
            public byte iValue => (byte)this["iValue"];
            public string sValue => this["sValue"].ToString();
        }

        public class dtTranslatorDataTable : TypedTableBase<dtTranslatorRow>
        {
            public dtTranslatorDataTable()
            {
                TableName = "dtTranslator";
                Columns.Add("iPlace", typeof(byte));
                Columns.Add("sPhrase", typeof(string));
                Columns.Add("Meaning", typeof(string));
            }
            protected override Type GetRowType() => typeof(dtTranslatorRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder rb) => new dtTranslatorRow(rb);
            protected override DataTable CreateInstance() => new dtTranslatorDataTable();
        }
        public class dtTranslatorRow : DataRow
        {
            internal dtTranslatorRow(DataRowBuilder rb) : base(rb) { }
            public byte iPlace => (byte)this["iPlace"];
            public string sPhrase => this["sPhrase"].ToString();
            public string Meaning => this["Meaning"].ToString();
        }

        public class dtSettingsDataTable : TypedTableBase<DataRow>
        {
            public dtSettingsDataTable() { }
            public dtSettingsDataTable(string sName)
            {
                TableName = sName;
                // Keyed by name: a company's settings loaded again (FmMain.LoadDataCompany) replace the rows.
                PrimaryKey = new[] { Columns.Add("sName", typeof(string)) };
                Columns["sName"].DefaultValue = string.Empty;
                Columns.Add("Type_Boolean", typeof(byte)).DefaultValue = (byte)0;
                Columns.Add("Type_Int", typeof(int)).DefaultValue = 0;
                Columns.Add("Type_Decimal", typeof(decimal)).DefaultValue = 0m;
                Columns.Add("Type_String", typeof(string)).DefaultValue = string.Empty;
            }
            protected override DataTable CreateInstance() => new dtSettingsDataTable();
        }
    }
}
