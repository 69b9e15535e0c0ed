#pragma warning disable 1591

namespace com.obvolor.cusdeci.common.datatype {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DEC_DATA : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FORM_HEADDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            internal global::System.Data.DataColumn DEC_TYPEColumn {
                get {
                    return this.columnDEC_TYPE;
                }
            }
            
            internal global::System.Data.DataColumn PARTENER_IDColumn {
                get {
                    return this.columnPARTENER_ID;
                }
            }
            
            internal global::System.Data.DataColumn SEQ_NOColumn {
                get {
                    return this.columnSEQ_NO;
                }
            }
            
            public FORM_HEADRow this[int index] {
                get {
                    return ((FORM_HEADRow)(this.Rows[index]));
                }
            }
            
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowChanged;
            
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowChanging;
            
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowDeleted;
            
            public event FORM_HEADRowChangeEventHandler FORM_HEADRowDeleting;
            
            public void AddFORM_HEADRow(FORM_HEADRow row) {
                this.Rows.Add(row);
            }
            
            public FORM_HEADRow AddFORM_HEADRow(string PRE_ENTRY_ID, string ENTRY_TYPE, string I_E_FLAG, string DECL_PORT, string I_E_PORT, string I_E_DATE, string D_DATE, string DESTINATION_PORT, string TRAF_MODE, string TRAF_NAME, string VOYAGE_NO, string BILL_NO, string TRADE_CO, string TRADE_NAME, string CO_OWNER, string OWNER_CODE, string OWNER_NAME, string DISTRICT_CODE, string AGENT_CODE, string AGENT_NAME, string CONTR_NO, string IN_RATIO, string TRADE_COUNTRY, string TRADE_MODE, string CUT_MODE, string TRANS_MODE, string CONTAINER_NO, string PAY_WAY, string FEE_MARK, string FEE_CURR, string FEE_RATE, string INSUR_MARK, string INSUR_CURR, string INSUR_RATE, string OTHER_MARK, string OTHER_CURR, string OTHER_RATE, string PACK_NO, string GROSS_WT, string NET_WT, string WRAP_TYPE, string LICENSE_NO, string APPR_NO, string MANUAL_NO, string RELATIVE_ID, string RELATIVE_MANUAL_NO, string BONDED_NO, string CUSTOMS_FIELD, string EDI_ID, string EDI_REMARK, string P_DATE, string TYPIST_NO, string DECLARE_NO, string BP_NO, string NOTE_S, string DEC_TYPE, string PARTENER_ID, string SEQ_NO) {
                FORM_HEADRow rowFORM_HEADRow = ((FORM_HEADRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PRE_ENTRY_ID,
                        ENTRY_TYPE,
                        I_E_FLAG,
                        DECL_PORT,
                        I_E_PORT,
                        I_E_DATE,
                        D_DATE,
                        DESTINATION_PORT,
                        TRAF_MODE,
                        TRAF_NAME,
                        VOYAGE_NO,
                        BILL_NO,
                        TRADE_CO,
                        TRADE_NAME,
                        CO_OWNER,
                        OWNER_CODE,
                        OWNER_NAME,
                        DISTRICT_CODE,
                        AGENT_CODE,
                        AGENT_NAME,
                        CONTR_NO,
                        IN_RATIO,
                        TRADE_COUNTRY,
                        TRADE_MODE,
                        CUT_MODE,
                        TRANS_MODE,
                        CONTAINER_NO,
                        PAY_WAY,
                        FEE_MARK,
                        FEE_CURR,
                        FEE_RATE,
                        INSUR_MARK,
                        INSUR_CURR,
                        INSUR_RATE,
                        OTHER_MARK,
                        OTHER_CURR,
                        OTHER_RATE,
                        PACK_NO,
                        GROSS_WT,
                        NET_WT,
                        WRAP_TYPE,
                        LICENSE_NO,
                        APPR_NO,
                        MANUAL_NO,
                        RELATIVE_ID,
                        RELATIVE_MANUAL_NO,
                        BONDED_NO,
                        CUSTOMS_FIELD,
                        EDI_ID,
                        EDI_REMARK,
                        P_DATE,
                        TYPIST_NO,
                        DECLARE_NO,
                        BP_NO,
                        NOTE_S,
                        DEC_TYPE,
                        PARTENER_ID,
                        SEQ_NO};
                rowFORM_HEADRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFORM_HEADRow);
                return rowFORM_HEADRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                FORM_HEADDataTable cln = ((FORM_HEADDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new FORM_HEADDataTable();
            }
            
            internal void InitVars() {
                this.columnPRE_ENTRY_ID = base.Columns["PRE_ENTRY_ID"];
                this.columnENTRY_TYPE = base.Columns["ENTRY_TYPE"];
                this.columnI_E_FLAG = base.Columns["I_E_FLAG"];
                this.columnDECL_PORT = base.Columns["DECL_PORT"];
                this.columnI_E_PORT = base.Columns["I_E_PORT"];
                this.columnI_E_DATE = base.Columns["I_E_DATE"];
                this.columnD_DATE = base.Columns["D_DATE"];
                this.columnDESTINATION_PORT = base.Columns["DESTINATION_PORT"];
                this.columnTRAF_MODE = base.Columns["TRAF_MODE"];
                this.columnTRAF_NAME = base.Columns["TRAF_NAME"];
                this.columnVOYAGE_NO = base.Columns["VOYAGE_NO"];
                this.columnBILL_NO = base.Columns["BILL_NO"];
                this.columnTRADE_CO = base.Columns["TRADE_CO"];
                this.columnTRADE_NAME = base.Columns["TRADE_NAME"];
                this.columnCO_OWNER = base.Columns["CO_OWNER"];
                this.columnOWNER_CODE = base.Columns["OWNER_CODE"];
                this.columnOWNER_NAME = base.Columns["OWNER_NAME"];
                this.columnDISTRICT_CODE = base.Columns["DISTRICT_CODE"];
                this.columnAGENT_CODE = base.Columns["AGENT_CODE"];
                this.columnAGENT_NAME = base.Columns["AGENT_NAME"];
                this.columnCONTR_NO = base.Columns["CONTR_NO"];
                this.columnIN_RATIO = base.Columns["IN_RATIO"];
                this.columnTRADE_COUNTRY = base.Columns["TRADE_COUNTRY"];
                this.columnTRADE_MODE = base.Columns["TRADE_MODE"];
                this.columnCUT_MODE = base.Columns["CUT_MODE"];
                this.columnTRANS_MODE = base.Columns["TRANS_MODE"];
                this.columnCONTAINER_NO = base.Columns["CONTAINER_NO"];
                this.columnPAY_WAY = base.Columns["PAY_WAY"];
                this.columnFEE_MARK = base.Columns["FEE_MARK"];
                this.columnFEE_CURR = base.Columns["FEE_CURR"];
                this.columnFEE_RATE = base.Columns["FEE_RATE"];
                this.columnINSUR_MARK = base.Columns["INSUR_MARK"];
                this.columnINSUR_CURR = base.Columns["INSUR_CURR"];
                this.columnINSUR_RATE = base.Columns["INSUR_RATE"];
                this.columnOTHER_MARK = base.Columns["OTHER_MARK"];
                this.columnOTHER_CURR = base.Columns["OTHER_CURR"];
                this.columnOTHER_RATE = base.Columns["OTHER_RATE"];
                this.columnPACK_NO = base.Columns["PACK_NO"];
                this.columnGROSS_WT = base.Columns["GROSS_WT"];
                this.columnNET_WT = base.Columns["NET_WT"];
                this.columnWRAP_TYPE = base.Columns["WRAP_TYPE"];
                this.columnLICENSE_NO = base.Columns["LICENSE_NO"];
                this.columnAPPR_NO = base.Columns["APPR_NO"];
                this.columnMANUAL_NO = base.Columns["MANUAL_NO"];
                this.columnRELATIVE_ID = base.Columns["RELATIVE_ID"];
                this.columnRELATIVE_MANUAL_NO = base.Columns["RELATIVE_MANUAL_NO"];
                this.columnBONDED_NO = base.Columns["BONDED_NO"];
                this.columnCUSTOMS_FIELD = base.Columns["CUSTOMS_FIELD"];
                this.columnEDI_ID = base.Columns["EDI_ID"];
                this.columnEDI_REMARK = base.Columns["EDI_REMARK"];
                this.columnP_DATE = base.Columns["P_DATE"];
                this.columnTYPIST_NO = base.Columns["TYPIST_NO"];
                this.columnDECLARE_NO = base.Columns["DECLARE_NO"];
                this.columnBP_NO = base.Columns["BP_NO"];
                this.columnNOTE_S = base.Columns["NOTE_S"];
                this.columnDEC_TYPE = base.Columns["DEC_TYPE"];
                this.columnPARTENER_ID = base.Columns["PARTENER_ID"];
                this.columnSEQ_NO = base.Columns["SEQ_NO"];
            }
            
            private void InitClass() {
                this.columnPRE_ENTRY_ID = new global::System.Data.DataColumn("PRE_ENTRY_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRE_ENTRY_ID);
                this.columnENTRY_TYPE = new global::System.Data.DataColumn("ENTRY_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENTRY_TYPE);
                this.columnI_E_FLAG = new global::System.Data.DataColumn("I_E_FLAG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_FLAG);
                this.columnDECL_PORT = new global::System.Data.DataColumn("DECL_PORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECL_PORT);
                this.columnI_E_PORT = new global::System.Data.DataColumn("I_E_PORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_PORT);
                this.columnI_E_DATE = new global::System.Data.DataColumn("I_E_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnI_E_DATE);
                this.columnD_DATE = new global::System.Data.DataColumn("D_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD_DATE);
                this.columnDESTINATION_PORT = new global::System.Data.DataColumn("DESTINATION_PORT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESTINATION_PORT);
                this.columnTRAF_MODE = new global::System.Data.DataColumn("TRAF_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRAF_MODE);
                this.columnTRAF_NAME = new global::System.Data.DataColumn("TRAF_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRAF_NAME);
                this.columnVOYAGE_NO = new global::System.Data.DataColumn("VOYAGE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVOYAGE_NO);
                this.columnBILL_NO = new global::System.Data.DataColumn("BILL_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBILL_NO);
                this.columnTRADE_CO = new global::System.Data.DataColumn("TRADE_CO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_CO);
                this.columnTRADE_NAME = new global::System.Data.DataColumn("TRADE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_NAME);
                this.columnCO_OWNER = new global::System.Data.DataColumn("CO_OWNER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCO_OWNER);
                this.columnOWNER_CODE = new global::System.Data.DataColumn("OWNER_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNER_CODE);
                this.columnOWNER_NAME = new global::System.Data.DataColumn("OWNER_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNER_NAME);
                this.columnDISTRICT_CODE = new global::System.Data.DataColumn("DISTRICT_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISTRICT_CODE);
                this.columnAGENT_CODE = new global::System.Data.DataColumn("AGENT_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGENT_CODE);
                this.columnAGENT_NAME = new global::System.Data.DataColumn("AGENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGENT_NAME);
                this.columnCONTR_NO = new global::System.Data.DataColumn("CONTR_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTR_NO);
                this.columnIN_RATIO = new global::System.Data.DataColumn("IN_RATIO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIN_RATIO);
                this.columnTRADE_COUNTRY = new global::System.Data.DataColumn("TRADE_COUNTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_COUNTRY);
                this.columnTRADE_MODE = new global::System.Data.DataColumn("TRADE_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRADE_MODE);
                this.columnCUT_MODE = new global::System.Data.DataColumn("CUT_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUT_MODE);
                this.columnTRANS_MODE = new global::System.Data.DataColumn("TRANS_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRANS_MODE);
                this.columnCONTAINER_NO = new global::System.Data.DataColumn("CONTAINER_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTAINER_NO);
                this.columnPAY_WAY = new global::System.Data.DataColumn("PAY_WAY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAY_WAY);
                this.columnFEE_MARK = new global::System.Data.DataColumn("FEE_MARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFEE_MARK);
                this.columnFEE_CURR = new global::System.Data.DataColumn("FEE_CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFEE_CURR);
                this.columnFEE_RATE = new global::System.Data.DataColumn("FEE_RATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFEE_RATE);
                this.columnINSUR_MARK = new global::System.Data.DataColumn("INSUR_MARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUR_MARK);
                this.columnINSUR_CURR = new global::System.Data.DataColumn("INSUR_CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUR_CURR);
                this.columnINSUR_RATE = new global::System.Data.DataColumn("INSUR_RATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINSUR_RATE);
                this.columnOTHER_MARK = new global::System.Data.DataColumn("OTHER_MARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOTHER_MARK);
                this.columnOTHER_CURR = new global::System.Data.DataColumn("OTHER_CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOTHER_CURR);
                this.columnOTHER_RATE = new global::System.Data.DataColumn("OTHER_RATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOTHER_RATE);
                this.columnPACK_NO = new global::System.Data.DataColumn("PACK_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPACK_NO);
                this.columnGROSS_WT = new global::System.Data.DataColumn("GROSS_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROSS_WT);
                this.columnNET_WT = new global::System.Data.DataColumn("NET_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNET_WT);
                this.columnWRAP_TYPE = new global::System.Data.DataColumn("WRAP_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRAP_TYPE);
                this.columnLICENSE_NO = new global::System.Data.DataColumn("LICENSE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLICENSE_NO);
                this.columnAPPR_NO = new global::System.Data.DataColumn("APPR_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPR_NO);
                this.columnMANUAL_NO = new global::System.Data.DataColumn("MANUAL_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMANUAL_NO);
                this.columnRELATIVE_ID = new global::System.Data.DataColumn("RELATIVE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELATIVE_ID);
                this.columnRELATIVE_MANUAL_NO = new global::System.Data.DataColumn("RELATIVE_MANUAL_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELATIVE_MANUAL_NO);
                this.columnBONDED_NO = new global::System.Data.DataColumn("BONDED_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBONDED_NO);
                this.columnCUSTOMS_FIELD = new global::System.Data.DataColumn("CUSTOMS_FIELD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOMS_FIELD);
                this.columnEDI_ID = new global::System.Data.DataColumn("EDI_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDI_ID);
                this.columnEDI_REMARK = new global::System.Data.DataColumn("EDI_REMARK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDI_REMARK);
                this.columnP_DATE = new global::System.Data.DataColumn("P_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnP_DATE);
                this.columnTYPIST_NO = new global::System.Data.DataColumn("TYPIST_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPIST_NO);
                this.columnDECLARE_NO = new global::System.Data.DataColumn("DECLARE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECLARE_NO);
                this.columnBP_NO = new global::System.Data.DataColumn("BP_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBP_NO);
                this.columnNOTE_S = new global::System.Data.DataColumn("NOTE_S", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTE_S);
                this.columnDEC_TYPE = new global::System.Data.DataColumn("DEC_TYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEC_TYPE);
                this.columnPARTENER_ID = new global::System.Data.DataColumn("PARTENER_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTENER_ID);
                this.columnSEQ_NO = new global::System.Data.DataColumn("SEQ_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEQ_NO);
            }
            
            public FORM_HEADRow NewFORM_HEADRow() {
                return ((FORM_HEADRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FORM_HEADRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(FORM_HEADRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FORM_HEADRowChanged != null)) {
                    this.FORM_HEADRowChanged(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FORM_HEADRowChanging != null)) {
                    this.FORM_HEADRowChanging(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FORM_HEADRowDeleted != null)) {
                    this.FORM_HEADRowDeleted(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FORM_HEADRowDeleting != null)) {
                    this.FORM_HEADRowDeleting(this, new FORM_HEADRowChangeEvent(((FORM_HEADRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveFORM_HEADRow(FORM_HEADRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class FORM_HEADRow : global::System.Data.DataRow {
            
            private FORM_HEADDataTable tableFORM_HEAD;
            
            internal FORM_HEADRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFORM_HEAD = ((FORM_HEADDataTable)(this.Table));
            }
            
            public string PRE_ENTRY_ID {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.PRE_ENTRY_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.PRE_ENTRY_IDColumn] = value;
                }
            }
            
            public string ENTRY_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.ENTRY_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.ENTRY_TYPEColumn] = value;
                }
            }
            
            public string I_E_FLAG {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.I_E_FLAGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.I_E_FLAGColumn] = value;
                }
            }
            
            public string DECL_PORT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.DECL_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.DECL_PORTColumn] = value;
                }
            }
            
            public string I_E_PORT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.I_E_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.I_E_PORTColumn] = value;
                }
            }
            
            public string I_E_DATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.I_E_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.I_E_DATEColumn] = value;
                }
            }
            
            public string D_DATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.D_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.D_DATEColumn] = value;
                }
            }
            
            public string DESTINATION_PORT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.DESTINATION_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.DESTINATION_PORTColumn] = value;
                }
            }
            
            public string TRAF_MODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRAF_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRAF_MODEColumn] = value;
                }
            }
            
            public string TRAF_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRAF_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRAF_NAMEColumn] = value;
                }
            }
            
            public string VOYAGE_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.VOYAGE_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.VOYAGE_NOColumn] = value;
                }
            }
            
            public string BILL_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.BILL_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.BILL_NOColumn] = value;
                }
            }
            
            public string TRADE_CO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRADE_COColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRADE_COColumn] = value;
                }
            }
            
            public string TRADE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRADE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRADE_NAMEColumn] = value;
                }
            }
            
            public string CO_OWNER {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.CO_OWNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.CO_OWNERColumn] = value;
                }
            }
            
            public string OWNER_CODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.OWNER_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.OWNER_CODEColumn] = value;
                }
            }
            
            public string OWNER_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.OWNER_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.OWNER_NAMEColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
