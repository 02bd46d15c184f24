namespace alrato.DeskTop.eFactor {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsFactor : System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtDataTable : System.Data.TypedTableBase<dtRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn eCodeColumn {
                get {
                    return this.columneCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn IDCompanyColumn {
                get {
                    return this.columnIDCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn sTypePayColumn {
                get {
                    return this.columnsTypePay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn OCityColumn {
                get {
                    return this.columnOCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn DCityColumn {
                get {
                    return this.columnDCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn NationlIDReceiverColumn {
                get {
                    return this.columnNationlIDReceiver;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn NationlIDSenderColumn {
                get {
                    return this.columnNationlIDSender;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn NationlIDDriverColumn {
                get {
                    return this.columnNationlIDDriver;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn tonwColumn {
                get {
                    return this.columntonw;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn cnoColumn {
                get {
                    return this.columncno;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Data.DataColumn SerialColumn {
                get {
                    return this.columnSerial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public dtRow this[int index] {
                get {
                    return ((dtRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtRowChangeEventHandler dtRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtRowChangeEventHandler dtRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtRowChangeEventHandler dtRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event dtRowChangeEventHandler dtRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AdddtRow(dtRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public dtRow AdddtRow(int Sn, int iDate, int iDateMain, int SnCustomer, string sName, byte iTypeFactor, byte iStatus, string sType, string ReferenceNumber, string sStatusInInquiry, long iDateLastInquiry, decimal TotalPrice, decimal FractPrice, decimal Tax, decimal LegalInc, decimal LegalDec, decimal NetPrice, decimal CashPayment, string TaxID, short SnUser, long iDateLastOp, long iDateInsert, long iDateSend, string sStatus, byte iBitTaxSystem, string sNumber, int iNumber, int iRowNumber, string NationalCode, string PostalCode, string sCodeCustomer, string sCodeBranch, string sNameinty, byte inty, byte iPattern, string sNamePattern, string scc, string cdcn, int cdcd, decimal exr, string cut, double sscv, decimal odam, decimal olam, double nw, string irtaxid, string UniqeID, string eCode, short IDCompany, string sTypePay, string OCity, string DCity, string NationlIDReceiver, string NationlIDSender, string NationlIDDriver, int tonw, string cno, string Serial) {
                dtRow rowdtRow = ((dtRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Sn,
                        iDate,
                        iDateMain,
                        SnCustomer,
                        sName,
                        iTypeFactor,
                        iStatus,
                        sType,
                        ReferenceNumber,
                        sStatusInInquiry,
                        iDateLastInquiry,
                        TotalPrice,
                        FractPrice,
                        Tax,
                        LegalInc,
                        LegalDec,
                        NetPrice,
                        CashPayment,
                        TaxID,
                        SnUser,
                        iDateLastOp,
                        iDateInsert,
                        iDateSend,
                        sStatus,
                        iBitTaxSystem,
                        sNumber,
                        iNumber,
                        iRowNumber,
                        NationalCode,
                        PostalCode,
                        sCodeCustomer,
                        sCodeBranch,
                        sNameinty,
                        inty,
                        iPattern,
                        sNamePattern,
                        scc,
                        cdcn,
                        cdcd,
                        exr,
                        cut,
                        sscv,
                        odam,
                        olam,
                        nw,
                        irtaxid,
                        UniqeID,
                        eCode,
                        IDCompany,
                        sTypePay,
                        OCity,
                        DCity,
                        NationlIDReceiver,
                        NationlIDSender,
                        NationlIDDriver,
                        tonw,
                        cno,
                        Serial};
                rowdtRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowdtRow);
                return rowdtRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override System.Data.DataTable Clone() {
                dtDataTable cln = ((dtDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Data.DataTable CreateInstance() {
                return new dtDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnSn = base.Columns["Sn"];
                this.columniDate = base.Columns["iDate"];
                this.columniDateMain = base.Columns["iDateMain"];
                this.columnSnCustomer = base.Columns["SnCustomer"];
                this.columnsName = base.Columns["sName"];
                this.columniTypeFactor = base.Columns["iTypeFactor"];
                this.columniStatus = base.Columns["iStatus"];
                this.columnsType = base.Columns["sType"];
                this.columnReferenceNumber = base.Columns["ReferenceNumber"];
                this.columnsStatusInInquiry = base.Columns["sStatusInInquiry"];
                this.columniDateLastInquiry = base.Columns["iDateLastInquiry"];
                this.columnTotalPrice = base.Columns["TotalPrice"];
                this.columnFractPrice = base.Columns["FractPrice"];
                this.columnTax = base.Columns["Tax"];
                this.columnLegalInc = base.Columns["LegalInc"];
                this.columnLegalDec = base.Columns["LegalDec"];
                this.columnNetPrice = base.Columns["NetPrice"];
                this.columnCashPayment = base.Columns["CashPayment"];
                this.columnTaxID = base.Columns["TaxID"];
                this.columnSnUser = base.Columns["SnUser"];
                this.columniDateLastOp = base.Columns["iDateLastOp"];
                this.columniDateInsert = base.Columns["iDateInsert"];
                this.columniDateSend = base.Columns["iDateSend"];
                this.columnsStatus = base.Columns["sStatus"];
                this.columniBitTaxSystem = base.Columns["iBitTaxSystem"];
                this.columnsNumber = base.Columns["sNumber"];
                this.columniNumber = base.Columns["iNumber"];
                this.columniRowNumber = base.Columns["iRowNumber"];
                this.columnNationalCode = base.Columns["NationalCode"];
                this.columnPostalCode = base.Columns["PostalCode"];
                this.columnsCodeCustomer = base.Columns["sCodeCustomer"];
                this.columnsCodeBranch = base.Columns["sCodeBranch"];
                this.columnsNameinty = base.Columns["sNameinty"];
                this.columninty = base.Columns["inty"];
                this.columniPattern = base.Columns["iPattern"];
                this.columnsNamePattern = base.Columns["sNamePattern"];
                this.columnscc = base.Columns["scc"];
                this.columncdcn = base.Columns["cdcn"];
                this.columncdcd = base.Columns["cdcd"];
                this.columnexr = base.Columns["exr"];
                this.columncut = base.Columns["cut"];
                this.columnsscv = base.Columns["sscv"];
                this.columnodam = base.Columns["odam"];
                this.columnolam = base.Columns["olam"];
                this.columnnw = base.Columns["nw"];
                this.columnirtaxid = base.Columns["irtaxid"];
                this.columnUniqeID = base.Columns["UniqeID"];
                this.columneCode = base.Columns["eCode"];
                this.columnIDCompany = base.Columns["IDCompany"];
                this.columnsTypePay = base.Columns["sTypePay"];
                this.columnOCity = base.Columns["OCity"];
                this.columnDCity = base.Columns["DCity"];
                this.columnNationlIDReceiver = base.Columns["NationlIDReceiver"];
                this.columnNationlIDSender = base.Columns["NationlIDSender"];
                this.columnNationlIDDriver = base.Columns["NationlIDDriver"];
                this.columntonw = base.Columns["tonw"];
                this.columncno = base.Columns["cno"];
                this.columnSerial = base.Columns["Serial"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnSn = new global::System.Data.DataColumn("Sn", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSn);
                this.columniDate = new global::System.Data.DataColumn("iDate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDate);
                this.columniDateMain = new global::System.Data.DataColumn("iDateMain", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDateMain);
                this.columnSnCustomer = new global::System.Data.DataColumn("SnCustomer", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSnCustomer);
                this.columnsName = new global::System.Data.DataColumn("sName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsName);
                this.columniTypeFactor = new global::System.Data.DataColumn("iTypeFactor", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniTypeFactor);
                this.columniStatus = new global::System.Data.DataColumn("iStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniStatus);
                this.columnsType = new global::System.Data.DataColumn("sType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsType);
                this.columnReferenceNumber = new global::System.Data.DataColumn("ReferenceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceNumber);
                this.columnsStatusInInquiry = new global::System.Data.DataColumn("sStatusInInquiry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsStatusInInquiry);
                this.columniDateLastInquiry = new global::System.Data.DataColumn("iDateLastInquiry", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDateLastInquiry);
                this.columnTotalPrice = new global::System.Data.DataColumn("TotalPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalPrice);
                this.columnFractPrice = new global::System.Data.DataColumn("FractPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFractPrice);
                this.columnTax = new global::System.Data.DataColumn("Tax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax);
                this.columnLegalInc = new global::System.Data.DataColumn("LegalInc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLegalInc);
                this.columnLegalDec = new global::System.Data.DataColumn("LegalDec", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLegalDec);
                this.columnNetPrice = new global::System.Data.DataColumn("NetPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetPrice);
                this.columnCashPayment = new global::System.Data.DataColumn("CashPayment", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCashPayment);
                this.columnTaxID = new global::System.Data.DataColumn("TaxID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxID);
                this.columnSnUser = new global::System.Data.DataColumn("SnUser", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSnUser);
                this.columniDateLastOp = new global::System.Data.DataColumn("iDateLastOp", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDateLastOp);
                this.columniDateInsert = new global::System.Data.DataColumn("iDateInsert", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDateInsert);
                this.columniDateSend = new global::System.Data.DataColumn("iDateSend", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniDateSend);
                this.columnsStatus = new global::System.Data.DataColumn("sStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsStatus);
                this.columniBitTaxSystem = new global::System.Data.DataColumn("iBitTaxSystem", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniBitTaxSystem);
                this.columnsNumber = new global::System.Data.DataColumn("sNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsNumber);
                this.columniNumber = new global::System.Data.DataColumn("iNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNumber);
                this.columniRowNumber = new global::System.Data.DataColumn("iRowNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniRowNumber);
                this.columnNationalCode = new global::System.Data.DataColumn("NationalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNationalCode);
                this.columnPostalCode = new global::System.Data.DataColumn("PostalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostalCode);
                this.columnsCodeCustomer = new global::System.Data.DataColumn("sCodeCustomer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCodeCustomer);
                this.columnsCodeBranch = new global::System.Data.DataColumn("sCodeBranch", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCodeBranch);
                this.columnsNameinty = new global::System.Data.DataColumn("sNameinty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsNameinty);
                this.columninty = new global::System.Data.DataColumn("inty", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninty);
                this.columniPattern = new global::System.Data.DataColumn("iPattern", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniPattern);
                this.columnsNamePattern = new global::System.Data.DataColumn("sNamePattern", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsNamePattern);
                this.columnscc = new global::System.Data.DataColumn("scc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnscc);
                this.columncdcn = new global::System.Data.DataColumn("cdcn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdcn);
                this.columncdcd = new global::System.Data.DataColumn("cdcd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdcd);
                this.columnexr = new global::System.Data.DataColumn("exr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnexr);
                this.columncut = new global::System.Data.DataColumn("cut", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncut);
                this.columnsscv = new global::System.Data.DataColumn("sscv", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsscv);
                this.columnodam = new global::System.Data.DataColumn("odam", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnodam);
                this.columnolam = new global::System.Data.DataColumn("olam", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnolam);
                this.columnnw = new global::System.Data.DataColumn("nw", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnw);
                this.columnirtaxid = new global::System.Data.DataColumn("irtaxid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnirtaxid);
                this.columnUniqeID = new global::System.Data.DataColumn("UniqeID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUniqeID);
                this.columneCode = new global::System.Data.DataColumn("eCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columneCode);
                this.columnIDCompany = new global::System.Data.DataColumn("IDCompany", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDCompany);
                this.columnsTypePay = new global::System.Data.DataColumn("sTypePay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsTypePay);
                this.columnOCity = new global::System.Data.DataColumn("OCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOCity);
                this.columnDCity = new global::System.Data.DataColumn("DCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDCity);
                this.columnNationlIDReceiver = new global::System.Data.DataColumn("NationlIDReceiver", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNationlIDReceiver);
                this.columnNationlIDSender = new global::System.Data.DataColumn("NationlIDSender", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNationlIDSender);
                this.columnNationlIDDriver = new global::System.Data.DataColumn("NationlIDDriver", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNationlIDDriver);
                this.columntonw = new global::System.Data.DataColumn("tonw", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntonw);
                this.columncno = new global::System.Data.DataColumn("cno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncno);
                this.columnSerial = new global::System.Data.DataColumn("Serial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerial);
                this.columnSn.DefaultValue = ((object)(0));
                this.columniDate.DefaultValue = ((object)(0));
                this.columniDateMain.DefaultValue = ((object)(0));
                this.columnSnCustomer.DefaultValue = ((object)(0));
                this.columnsName.DefaultValue = ((object)(" "));
                this.columniTypeFactor.DefaultValue = ((byte)(0));
                this.columniStatus.DefaultValue = ((byte)(0));
                this.columnsType.DefaultValue = ((object)(" "));
                this.columnReferenceNumber.DefaultValue = ((object)(" "));
                this.columnsStatusInInquiry.DefaultValue = ((object)(" "));
                this.columniDateLastInquiry.DefaultValue = ((long)(0));
                this.columnTotalPrice.DefaultValue = ((decimal)(0));
                this.columnFractPrice.DefaultValue = ((decimal)(0));
                this.columnTax.DefaultValue = ((decimal)(0));
                this.columnLegalInc.DefaultValue = ((decimal)(0));
                this.columnLegalDec.DefaultValue = ((decimal)(0));
                this.columnNetPrice.DefaultValue = ((decimal)(0));
                this.columnCashPayment.DefaultValue = ((decimal)(0));
                this.columnTaxID.DefaultValue = ((object)(" "));
                this.columnSnUser.DefaultValue = ((short)(0));
                this.columniDateLastOp.DefaultValue = ((long)(0));
                this.columniDateInsert.DefaultValue = ((long)(0));
                this.columniDateSend.DefaultValue = ((long)(0));
                this.columnsStatus.DefaultValue = ((object)(" "));
                this.columniBitTaxSystem.DefaultValue = ((byte)(0));
                this.columnsNumber.DefaultValue = ((object)(" "));
                this.columniNumber.DefaultValue = ((int)(0));
                this.columniRowNumber.DefaultValue = ((int)(0));
                this.columnNationalCode.DefaultValue = ((object)(" "));
                this.columnsCodeCustomer.DefaultValue = ((object)(" "));
                this.columnsCodeBranch.DefaultValue = ((object)(""));
                this.columnsNameinty.DefaultValue = ((object)(" "));
                this.columninty.DefaultValue = ((byte)(0));
                this.columniPattern.DefaultValue = ((byte)(0));
                this.columnsNamePattern.DefaultValue = ((object)(""));
                this.columnscc.DefaultValue = ((object)(""));
                this.columncdcn.DefaultValue = ((object)(""));
                this.columncdcd.DefaultValue = ((int)(0));
                this.columnexr.DefaultValue = ((decimal)(0));
                this.columncut.DefaultValue = ((object)(" "));
                this.columnsscv.DefaultValue = ((double)(0));
                this.columnodam.DefaultValue = ((decimal)(0));
                this.columnolam.DefaultValue = ((decimal)(0));
                this.columnnw.DefaultValue = ((double)(0));
                this.columnirtaxid.DefaultValue = ((object)(""));
                this.columnUniqeID.DefaultValue = ((object)(""));
                this.columneCode.DefaultValue = ((object)(""));
                this.columnIDCompany.DefaultValue = ((short)(0));
                this.columnsTypePay.DefaultValue = ((object)(""));
                this.columnOCity.DefaultValue = ((object)(""));
                this.columnDCity.DefaultValue = ((object)(""));
                this.columnNationlIDReceiver.DefaultValue = ((object)(""));
                this.columnNationlIDSender.DefaultValue = ((object)(""));
                this.columnNationlIDDriver.DefaultValue = ((object)(""));
                this.columntonw.DefaultValue = ((int)(0));
                this.columncno.DefaultValue = ((object)(""));
                this.columnSerial.DefaultValue = ((object)(""));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public dtRow NewdtRow() {
                return ((dtRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(dtRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dtRowChanged != null)) {
                    this.dtRowChanged(this, new dtRowChangeEvent(((dtRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dtRowChanging != null)) {
                    this.dtRowChanging(this, new dtRowChangeEvent(((dtRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dtRowDeleted != null)) {
                    this.dtRowDeleted(this, new dtRowChangeEvent(((dtRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dtRowDeleting != null)) {
                    this.dtRowDeleting(this, new dtRowChangeEvent(((dtRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovedtRow(dtRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsFactor ds = new dsFactor();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "dtDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}

#pragma warning restore 1591
