namespace com.obvolor.cusdeci.common.datatype {
    using System;
    
    
    public partial class DEC_DATA : global::System.Data.DataSet {
        
        /// <summary>
        ///表示来自类型化 DataSet DEC_DATA 的强类型表行。
        ///</summary>
        public partial class DEC_RESULTRow : global::System.Data.DataRow {

            /// <summary>
            ///将属性 TRAF_MODE 的值设置为 null。
            ///</summary>
            public void SetTRAF_MODENull() {
                this[this.tableDEC_RESULT.TRAF_MODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///获取一个值，该值指示属性 VOYAGE_NO 是否为 null。
            ///</summary>
            public bool IsVOYAGE_NONull() {
                return this.IsNull(this.tableDEC_RESULT.VOYAGE_NOColumn);
            }
            
            /// <summary>
            ///将属性 VOYAGE_NO 的值设置为 null。
            ///</summary>
            public void SetVOYAGE_NONull() {
                this[this.tableDEC_RESULT.VOYAGE_NOColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示属性 NET_WT 是否为 null。
            ///</summary>
            public bool IsNET_WTNull() {
                return this.IsNull(this.tableDEC_RESULT.NET_WTColumn);
            }
            
            /// <summary>
            ///将属性 NET_WT 的值设置为 null。
            ///</summary>
            public void SetNET_WTNull() {
                this[this.tableDEC_RESULT.NET_WTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示属性 GROSS_WT 是否为 null。
            ///</summary>
            public bool IsGROSS_WTNull() {
                return this.IsNull(this.tableDEC_RESULT.GROSS_WTColumn);
            }
            
            /// <summary>
            ///将属性 GROSS_WT 的值设置为 null。
            ///</summary>
            public void SetGROSS_WTNull() {
                this[this.tableDEC_RESULT.GROSS_WTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示属性 D_DATE 是否为 null。
            ///</summary>
            public bool IsD_DATENull() {
                return this.IsNull(this.tableDEC_RESULT.D_DATEColumn);
            }
            
            /// <summary>
            ///将属性 D_DATE 的值设置为 null。
            ///</summary>
            public void SetD_DATENull() {
                this[this.tableDEC_RESULT.D_DATEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示 DEC_RESULTRow 的行更改事件。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class DEC_RESULTRowChangeEvent : global::System.EventArgs {
            
            private DEC_RESULTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            ///初始化 DEC_RESULTRowChangeEvent 类的新实例。
            ///</summary>
            public DEC_RESULTRowChangeEvent(DEC_RESULTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///获取事件影响的行。
            ///</summary>
            public DEC_RESULTRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///获取发生在行上的操作。
            ///</summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void DEC_RESULTRowChangeEventHandler(object sender, DEC_RESULTRowChangeEvent e);
        
        public delegate void FORM_CERTIFICATERowChangeEventHandler(object sender, FORM_CERTIFICATERowChangeEvent e);
        
        public delegate void FORM_CONTAINERRowChangeEventHandler(object sender, FORM_CONTAINERRowChangeEvent e);
        
        public delegate void FORM_FREETXTRowChangeEventHandler(object sender, FORM_FREETXTRowChangeEvent e);
        
        public delegate void FORM_HEADRowChangeEventHandler(object sender, FORM_HEADRowChangeEvent e);
        
        public delegate void FORM_LISTRowChangeEventHandler(object sender, FORM_LISTRowChangeEvent e);
        
        public delegate void FORM_RISKRowChangeEventHandler(object sender, FORM_RISKRowChangeEvent e);
        
        public delegate void FORM_SIGNRowChangeEventHandler(object sender, FORM_SIGNRowChangeEvent e);
        
        public delegate void INTERFACE_VERSIONRowChangeEventHandler(object sender, INTERFACE_VERSIONRowChangeEvent e);
    }
}
