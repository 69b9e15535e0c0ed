/*
 * Defines a strongly typed DataSet with two tables, FORM_HEAD and DEC_RESULT, created and added to
 * the set in a fixed order. DEC_DATA's constructor runs InitClass between BeginInit and EndInit;
 * InitClass creates both tables and registers them in Tables, and the read-only properties return
 * those same instances. DEC_RESULTDataTable overrides the row factory so that its rows are
 * DEC_RESULTRow objects, which its integer indexer relies on when it casts.
 * FORM_HEADRowChangeEvent pairs a row with the DataRowAction applied to it, while the remaining
 * event classes carry no data.
 */
#pragma warning disable 1591

namespace com.obvolor.cusdeci.common.datatype {
    
    /// <summary>
    ///DEC_DATA 的其余成员：DataSet 构造函数与表属性，FORM_HEAD 的列，DEC_RESULT 表，行更改事件类。
    ///</summary>
    public partial class DEC_DATA : global::System.Data.DataSet {
        
        /// <summary>
        /// Set by InitClass and returned by the FORM_HEAD property.
        /// </summary>
        private FORM_HEADDataTable tableFORM_HEAD;
        
        /// <summary>
        /// Set by InitClass and returned by the DEC_RESULT property.
        /// </summary>
        private DEC_RESULTDataTable tableDEC_RESULT;
        
        /// <summary>
        /// Building the tables inside BeginInit/EndInit marks the set as initializing while tables
        /// are added; EndInit must follow InitClass for the set to leave that state.
        /// </summary>
        public DEC_DATA() {
            this.BeginInit();
            // Creates both tables, so FORM_HEAD and DEC_RESULT are non-null once the constructor
            // returns.
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// No setter: callers get the table InitClass created, and replacing it would leave Tables
        /// holding the old one.
        /// </summary>
        public FORM_HEADDataTable FORM_HEAD {
            get {
                return this.tableFORM_HEAD;
            }
        }
        
        /// <summary>
        /// Same pattern as FORM_HEAD: it returns the instance already registered in Tables.
        /// </summary>
        public DEC_RESULTDataTable DEC_RESULT {
            get {
                return this.tableDEC_RESULT;
            }
        }
        
        /// <summary>
        /// Runs on an empty Tables collection, so FORM_HEAD lands at index 0 and DEC_RESULT at
        /// index 1.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written as XML.
            this.DataSetName = "DEC_DATA";
            this.tableFORM_HEAD = new FORM_HEADDataTable();
            // Adding the table sets its DataSet to this set; the two table names differ, so the
            // second Add does not collide.
            base.Tables.Add(this.tableFORM_HEAD);
            this.tableDEC_RESULT = new DEC_RESULTDataTable();
            base.Tables.Add(this.tableDEC_RESULT);
        }
        
        public partial class FORM_HEADDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each field is one FORM_HEAD column, returned as it stands by the matching internal
            /// ...Column property below. Columns in the FEE_, INSUR_ and OTHER_ groups follow a
            /// parallel MARK, CURR, RATE layout.
            /// </summary>
            private global::System.Data.DataColumn columnPRE_ENTRY_ID;
            private global::System.Data.DataColumn columnENTRY_TYPE;
            private global::System.Data.DataColumn columnI_E_FLAG;
            private global::System.Data.DataColumn columnDECL_PORT;
            private global::System.Data.DataColumn columnI_E_PORT;
            private global::System.Data.DataColumn columnI_E_DATE;
            private global::System.Data.DataColumn columnD_DATE;
            private global::System.Data.DataColumn columnDESTINATION_PORT;
            private global::System.Data.DataColumn columnTRAF_MODE;
            private global::System.Data.DataColumn columnTRAF_NAME;
            private global::System.Data.DataColumn columnVOYAGE_NO;
            private global::System.Data.DataColumn columnBILL_NO;
            private global::System.Data.DataColumn columnTRADE_CO;
            private global::System.Data.DataColumn columnTRADE_NAME;
            private global::System.Data.DataColumn columnCO_OWNER;
            private global::System.Data.DataColumn columnOWNER_CODE;
            private global::System.Data.DataColumn columnOWNER_NAME;
            private global::System.Data.DataColumn columnDISTRICT_CODE;
            private global::System.Data.DataColumn columnAGENT_CODE;
            private global::System.Data.DataColumn columnAGENT_NAME;
            private global::System.Data.DataColumn columnCONTR_NO;
            private global::System.Data.DataColumn columnIN_RATIO;
            private global::System.Data.DataColumn columnTRADE_COUNTRY;
            private global::System.Data.DataColumn columnTRADE_MODE;
            private global::System.Data.DataColumn columnCUT_MODE;
            private global::System.Data.DataColumn columnTRANS_MODE;
            private global::System.Data.DataColumn columnCONTAINER_NO;
            private global::System.Data.DataColumn columnPAY_WAY;
            private global::System.Data.DataColumn columnFEE_MARK;
            private global::System.Data.DataColumn columnFEE_CURR;
            private global::System.Data.DataColumn columnFEE_RATE;
            private global::System.Data.DataColumn columnINSUR_MARK;
            private global::System.Data.DataColumn columnINSUR_CURR;
            private global::System.Data.DataColumn columnINSUR_RATE;
            private global::System.Data.DataColumn columnOTHER_MARK;
            private global::System.Data.DataColumn columnOTHER_CURR;
            private global::System.Data.DataColumn columnOTHER_RATE;
            private global::System.Data.DataColumn columnPACK_NO;
            private global::System.Data.DataColumn columnGROSS_WT;
            private global::System.Data.DataColumn columnNET_WT;
            private global::System.Data.DataColumn columnWRAP_TYPE;
            private global::System.Data.DataColumn columnLICENSE_NO;
            private global::System.Data.DataColumn columnAPPR_NO;
            private global::System.Data.DataColumn columnMANUAL_NO;
            private global::System.Data.DataColumn columnRELATIVE_ID;
            private global::System.Data.DataColumn columnRELATIVE_MANUAL_NO;
            private global::System.Data.DataColumn columnBONDED_NO;
            private global::System.Data.DataColumn columnCUSTOMS_FIELD;
            private global::System.Data.DataColumn columnEDI_ID;
            private global::System.Data.DataColumn columnEDI_REMARK;
            private global::System.Data.DataColumn columnP_DATE;
            private global::System.Data.DataColumn columnTYPIST_NO;
            private global::System.Data.DataColumn columnDECLARE_NO;
            private global::System.Data.DataColumn columnBP_NO;
            private global::System.Data.DataColumn columnNOTE_S;
            /// <summary>
            /// DEC_TYPE, PARTENER_ID and SEQ_NO have fields here but no ...Column property in this
            /// class.
            /// </summary>
            private global::System.Data.DataColumn columnDEC_TYPE;
            private global::System.Data.DataColumn columnPARTENER_ID;
            private global::System.Data.DataColumn columnSEQ_NO;
            
            /// <summary>
            /// Setting TableName before InitClass gives the table its name before DEC_DATA adds it
            /// to Tables, where names must be unique.
            /// </summary>
            public FORM_HEADDataTable() {
                this.TableName = "FORM_HEAD";
                // Same BeginInit/InitClass/EndInit bracket as the DataSet, here around the table's
                // own setup.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// These properties are internal, so typed access to a column object by field is
            /// limited to this assembly; other code looks columns up by name, e.g.
            /// Columns["PRE_ENTRY_ID"].
            /// </summary>
            internal global::System.Data.DataColumn PRE_ENTRY_IDColumn { get { return this.columnPRE_ENTRY_ID; } }
            internal global::System.Data.DataColumn ENTRY_TYPEColumn { get { return this.columnENTRY_TYPE; } }
            internal global::System.Data.DataColumn I_E_FLAGColumn { get { return this.columnI_E_FLAG; } }
            internal global::System.Data.DataColumn DECL_PORTColumn { get { return this.columnDECL_PORT; } }
            internal global::System.Data.DataColumn I_E_PORTColumn { get { return this.columnI_E_PORT; } }
            internal global::System.Data.DataColumn I_E_DATEColumn { get { return this.columnI_E_DATE; } }
            internal global::System.Data.DataColumn D_DATEColumn { get { return this.columnD_DATE; } }
            internal global::System.Data.DataColumn DESTINATION_PORTColumn { get { return this.columnDESTINATION_PORT; } }
            internal global::System.Data.DataColumn TRAF_MODEColumn { get { return this.columnTRAF_MODE; } }
            internal global::System.Data.DataColumn TRAF_NAMEColumn { get { return this.columnTRAF_NAME; } }
            internal global::System.Data.DataColumn VOYAGE_NOColumn { get { return this.columnVOYAGE_NO; } }
            internal global::System.Data.DataColumn BILL_NOColumn { get { return this.columnBILL_NO; } }
            internal global::System.Data.DataColumn TRADE_COColumn { get { return this.columnTRADE_CO; } }
            internal global::System.Data.DataColumn TRADE_NAMEColumn { get { return this.columnTRADE_NAME; } }
            internal global::System.Data.DataColumn CO_OWNERColumn { get { return this.columnCO_OWNER; } }
            internal global::System.Data.DataColumn OWNER_CODEColumn { get { return this.columnOWNER_CODE; } }
            internal global::System.Data.DataColumn OWNER_NAMEColumn { get { return this.columnOWNER_NAME; } }
            internal global::System.Data.DataColumn DISTRICT_CODEColumn { get { return this.columnDISTRICT_CODE; } }
            internal global::System.Data.DataColumn AGENT_CODEColumn { get { return this.columnAGENT_CODE; } }
            internal global::System.Data.DataColumn AGENT_NAMEColumn { get { return this.columnAGENT_NAME; } }
            internal global::System.Data.DataColumn CONTR_NOColumn { get { return this.columnCONTR_NO; } }
            internal global::System.Data.DataColumn IN_RATIOColumn { get { return this.columnIN_RATIO; } }
            internal global::System.Data.DataColumn TRADE_COUNTRYColumn { get { return this.columnTRADE_COUNTRY; } }
            internal global::System.Data.DataColumn TRADE_MODEColumn { get { return this.columnTRADE_MODE; } }
            internal global::System.Data.DataColumn CUT_MODEColumn { get { return this.columnCUT_MODE; } }
            internal global::System.Data.DataColumn TRANS_MODEColumn { get { return this.columnTRANS_MODE; } }
            internal global::System.Data.DataColumn CONTAINER_NOColumn { get { return this.columnCONTAINER_NO; } }
            internal global::System.Data.DataColumn PAY_WAYColumn { get { return this.columnPAY_WAY; } }
            internal global::System.Data.DataColumn FEE_MARKColumn { get { return this.columnFEE_MARK; } }
            internal global::System.Data.DataColumn FEE_CURRColumn { get { return this.columnFEE_CURR; } }
            internal global::System.Data.DataColumn FEE_RATEColumn { get { return this.columnFEE_RATE; } }
            internal global::System.Data.DataColumn INSUR_MARKColumn { get { return this.columnINSUR_MARK; } }
            internal global::System.Data.DataColumn INSUR_CURRColumn { get { return this.columnINSUR_CURR; } }
            internal global::System.Data.DataColumn INSUR_RATEColumn { get { return this.columnINSUR_RATE; } }
            internal global::System.Data.DataColumn OTHER_MARKColumn { get { return this.columnOTHER_MARK; } }
            internal global::System.Data.DataColumn OTHER_CURRColumn { get { return this.columnOTHER_CURR; } }
            internal global::System.Data.DataColumn OTHER_RATEColumn { get { return this.columnOTHER_RATE; } }
            internal global::System.Data.DataColumn PACK_NOColumn { get { return this.columnPACK_NO; } }
            internal global::System.Data.DataColumn GROSS_WTColumn { get { return this.columnGROSS_WT; } }
            internal global::System.Data.DataColumn NET_WTColumn { get { return this.columnNET_WT; } }
            internal global::System.Data.DataColumn WRAP_TYPEColumn { get { return this.columnWRAP_TYPE; } }
            internal global::System.Data.DataColumn LICENSE_NOColumn { get { return this.columnLICENSE_NO; } }
            internal global::System.Data.DataColumn APPR_NOColumn { get { return this.columnAPPR_NO; } }
            internal global::System.Data.DataColumn MANUAL_NOColumn { get { return this.columnMANUAL_NO; } }
            internal global::System.Data.DataColumn RELATIVE_IDColumn { get { return this.columnRELATIVE_ID; } }
            internal global::System.Data.DataColumn RELATIVE_MANUAL_NOColumn { get { return this.columnRELATIVE_MANUAL_NO; } }
            internal global::System.Data.DataColumn BONDED_NOColumn { get { return this.columnBONDED_NO; } }
            internal global::System.Data.DataColumn CUSTOMS_FIELDColumn { get { return this.columnCUSTOMS_FIELD; } }
            internal global::System.Data.DataColumn EDI_IDColumn { get { return this.columnEDI_ID; } }
            internal global::System.Data.DataColumn EDI_REMARKColumn { get { return this.columnEDI_REMARK; } }
            internal global::System.Data.DataColumn P_DATEColumn { get { return this.columnP_DATE; } }
            internal global::System.Data.DataColumn TYPIST_NOColumn { get { return this.columnTYPIST_NO; } }
            internal global::System.Data.DataColumn DECLARE_NOColumn { get { return this.columnDECLARE_NO; } }
            internal global::System.Data.DataColumn BP_NOColumn { get { return this.columnBP_NO; } }
            internal global::System.Data.DataColumn NOTE_SColumn { get { return this.columnNOTE_S; } }
        }
        
        /// <summary>
        ///表示强类型的 DEC_RESULT 表。
        ///</summary>
        public partial class DEC_RESULTDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Five columns whose names match FORM_HEAD columns, but each is a separate DataColumn
            /// object, since a column belongs to one table only.
            /// </summary>
            private global::System.Data.DataColumn columnTRAF_MODE;
            private global::System.Data.DataColumn columnVOYAGE_NO;
            private global::System.Data.DataColumn columnNET_WT;
            private global::System.Data.DataColumn columnGROSS_WT;
            private global::System.Data.DataColumn columnD_DATE;
            
            /// <summary>
            /// Same naming and init order as FORM_HEADDataTable; the table is named "DEC_RESULT"
            /// before DEC_DATA registers it.
            /// </summary>
            public DEC_RESULTDataTable() {
                this.TableName = "DEC_RESULT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Each property returns the column created in InitClass below, so it is non-null after
            /// construction.
            /// </summary>
            internal global::System.Data.DataColumn TRAF_MODEColumn { get { return this.columnTRAF_MODE; } }
            internal global::System.Data.DataColumn VOYAGE_NOColumn { get { return this.columnVOYAGE_NO; } }
            internal global::System.Data.DataColumn NET_WTColumn { get { return this.columnNET_WT; } }
            internal global::System.Data.DataColumn GROSS_WTColumn { get { return this.columnGROSS_WT; } }
            internal global::System.Data.DataColumn D_DATEColumn { get { return this.columnD_DATE; } }
            
            /// <summary>
            /// Typed row access by position: index 0 is the first row in Rows, and an index outside
            /// 0..Count-1 makes Rows throw.
            /// </summary>
            public DEC_RESULTRow this[int index] {
                get {
                    // The cast holds for rows made by this table's factory, because
                    // NewRowFromBuilder returns DEC_RESULTRow.
                    return ((DEC_RESULTRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Columns are added in this order, so their ordinals are TRAF_MODE 0, VOYAGE_NO 1,
            /// NET_WT 2, GROSS_WT 3 and D_DATE 4.
            /// </summary>
            private void InitClass() {
                // The arguments are name, data type string, a null expression (a stored value, not
                // computed), and MappingType.Element (written as a child element, not an
                // attribute, in XML).
                this.columnTRAF_MODE = new global::System.Data.DataColumn("TRAF_MODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRAF_MODE);
                this.columnVOYAGE_NO = new global::System.Data.DataColumn("VOYAGE_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVOYAGE_NO);
                // NET_WT is typed string, so "12.5" is kept as text and sorting is textual: "9"
                // sorts after "10".
                this.columnNET_WT = new global::System.Data.DataColumn("NET_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNET_WT);
                // GROSS_WT is also text, with the same textual ordering as NET_WT.
                this.columnGROSS_WT = new global::System.Data.DataColumn("GROSS_WT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGROSS_WT);
                // D_DATE is typed string, so dates keep whatever text format they were stored in
                // and are not parsed by the table.
                this.columnD_DATE = new global::System.Data.DataColumn("D_DATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnD_DATE);
            }
            
            /// <summary>
            /// DataTable calls this when it creates a row, e.g. from NewRow, so rows of this table
            /// come out as DEC_RESULTRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DEC_RESULTRow(builder);
            }
            
            /// <summary>
            /// Reports the row class to DataTable for its row-type needs; it must agree with
            /// NewRowFromBuilder.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(DEC_RESULTRow);
            }
        }
        
        public partial class DEC_RESULTRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed back-reference to the owning table, cached once per row.
            /// </summary>
            private DEC_RESULTDataTable tableDEC_RESULT;
            
            /// <summary>
            /// Internal constructor: outside this assembly, rows are made through the table rather
            /// than directly.
            /// </summary>
            internal DEC_RESULTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // base(rb) has already attached the row to its table, so Table is set here and the
                // cast to DEC_RESULTDataTable holds for rows built by that table's factory.
                this.tableDEC_RESULT = ((DEC_RESULTDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///表示 FORM_HEADRow 的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class FORM_HEADRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Both fields are set only in the constructor, so an event instance is fixed once
            /// raised.
            /// </summary>
            private FORM_HEADRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Takes the changed row and what was done to it, e.g. DataRowAction.Add for a newly
            /// added row.
            /// </summary>
            public FORM_HEADRowChangeEvent(FORM_HEADRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row the change applies to, as passed to the constructor.
            /// </summary>
            public FORM_HEADRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The kind of change, such as Add, Change or Delete, as passed to the constructor.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        // 以下各表在 DEC_DATA 中只有行更改委托，没有表和行类。
        public class FORM_CERTIFICATERowChangeEvent : global::System.EventArgs { }
        /// <summary>
        /// These classes add no members to EventArgs, so an instance carries nothing about the
        /// changed row.
        /// </summary>
        public class FORM_CONTAINERRowChangeEvent : global::System.EventArgs { }
        public class FORM_FREETXTRowChangeEvent : global::System.EventArgs { }
        public class FORM_LISTRowChangeEvent : global::System.EventArgs { }
        public class FORM_RISKRowChangeEvent : global::System.EventArgs { }
        public class FORM_SIGNRowChangeEvent : global::System.EventArgs { }
        public class INTERFACE_VERSIONRowChangeEvent : global::System.EventArgs { }
    }
}

#pragma warning restore 1591
