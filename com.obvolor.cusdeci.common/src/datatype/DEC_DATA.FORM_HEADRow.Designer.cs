namespace com.obvolor.cusdeci.common.datatype {
    public partial class DEC_DATA : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FORM_HEADRow : global::System.Data.DataRow {

            #region"强类型属性，转换异常处理,SETTER异常处理"

            public string DISTRICT_CODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.DISTRICT_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.DISTRICT_CODEColumn] = value;
                }
            }

            /// <summary>
            ///代理单位代码
            ///</summary>
            public string AGENT_CODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.AGENT_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.AGENT_CODEColumn] = value;
                }
            }

            /// <summary>
            ///代理单位名字
            ///</summary>
            public string AGENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.AGENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.AGENT_NAMEColumn] = value;
                }
            }

            /// <summary>
            ///合同协议号
            ///</summary>
            public string CONTR_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.CONTR_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.CONTR_NOColumn] = value;
                }
            }

            /// <summary>
            ///内销比例
            ///</summary>
            public string IN_RATIO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.IN_RATIOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.IN_RATIOColumn] = value;
                }
            }

            /// <summary>
            ///贸易国（地区）
            ///</summary>
            public string TRADE_COUNTRY {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRADE_COUNTRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRADE_COUNTRYColumn] = value;
                }
            }

            /// <summary>
            ///贸易方式代码
            ///</summary>
            public string TRADE_MODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRADE_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRADE_MODEColumn] = value;
                }
            }

            /// <summary>
            ///征免性质代码
            ///</summary>
            public string CUT_MODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.CUT_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.CUT_MODEColumn] = value;
                }
            }

            public string TRANS_MODE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TRANS_MODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TRANS_MODEColumn] = value;
                }
            }

            /// <summary>
            ///集装箱号
            ///</summary>
            public string CONTAINER_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.CONTAINER_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.CONTAINER_NOColumn] = value;
                }
            }

            /// <summary>
            ///征税方式
            ///</summary>
            public string PAY_WAY {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.PAY_WAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.PAY_WAYColumn] = value;
                }
            }

            /// <summary>
            ///运保费代码
            ///</summary>
            public string FEE_MARK {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.FEE_MARKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.FEE_MARKColumn] = value;
                }
            }

            /// <summary>
            ///运费币制
            ///</summary>
            public string FEE_CURR {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.FEE_CURRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.FEE_CURRColumn] = value;
                }
            }

            /// <summary>
            ///运保费/率
            ///</summary>
            public string FEE_RATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.FEE_RATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.FEE_RATEColumn] = value;
                }
            }

            /// <summary>
            ///保险费代码
            ///</summary>
            public string INSUR_MARK {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.INSUR_MARKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.INSUR_MARKColumn] = value;
                }
            }

            /// <summary>
            ///保费币制
            ///</summary>
            public string INSUR_CURR {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.INSUR_CURRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.INSUR_CURRColumn] = value;
                }
            }

            /// <summary>
            ///保险费/率
            ///</summary>
            public string INSUR_RATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.INSUR_RATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.INSUR_RATEColumn] = value;
                }
            }

            /// <summary>
            ///杂费代码
            ///</summary>
            public string OTHER_MARK {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.OTHER_MARKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.OTHER_MARKColumn] = value;
                }
            }

            /// <summary>
            ///杂费币制
            ///</summary>
            public string OTHER_CURR {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.OTHER_CURRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.OTHER_CURRColumn] = value;
                }
            }

            /// <summary>
            ///杂费/率
            ///</summary>
            public string OTHER_RATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.OTHER_RATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.OTHER_RATEColumn] = value;
                }
            }

            /// <summary>
            ///件数
            ///</summary>
            public string PACK_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.PACK_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.PACK_NOColumn] = value;
                }
            }

            /// <summary>
            ///毛重
            ///</summary>
            public string GROSS_WT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.GROSS_WTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.GROSS_WTColumn] = value;
                }
            }

            /// <summary>
            ///净重
            ///</summary>
            public string NET_WT {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.NET_WTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.NET_WTColumn] = value;
                }
            }

            /// <summary>
            ///包装种类代码
            ///</summary>
            public string WRAP_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.WRAP_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.WRAP_TYPEColumn] = value;
                }
            }

            /// <summary>
            ///许可证号
            ///</summary>
            public string LICENSE_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.LICENSE_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.LICENSE_NOColumn] = value;
                }
            }

            /// <summary>
            ///审批/备案号
            ///</summary>
            public string APPR_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.APPR_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.APPR_NOColumn] = value;
                }
            }

            /// <summary>
            ///备案号
            ///</summary>
            public string MANUAL_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.MANUAL_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.MANUAL_NOColumn] = value;
                }
            }

            /// <summary>
            ///关联业务编号
            ///</summary>
            public string RELATIVE_ID {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.RELATIVE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.RELATIVE_IDColumn] = value;
                }
            }

            /// <summary>
            ///关联备案号
            ///</summary>
            public string RELATIVE_MANUAL_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn] = value;
                }
            }

            /// <summary>
            ///保税/监管场地
            ///</summary>
            public string BONDED_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.BONDED_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.BONDED_NOColumn] = value;
                }
            }

            /// <summary>
            ///海关特殊监管区域代码
            ///</summary>
            public string CUSTOMS_FIELD {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.CUSTOMS_FIELDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.CUSTOMS_FIELDColumn] = value;
                }
            }

            /// <summary>
            ///EDI备案号
            ///</summary>
            public string EDI_ID {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.EDI_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.EDI_IDColumn] = value;
                }
            }

            /// <summary>
            ///报送EDI备注
            ///</summary>
            public string EDI_REMARK {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.EDI_REMARKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.EDI_REMARKColumn] = value;
                }
            }

            /// <summary>
            ///申报日期
            ///</summary>
            public string P_DATE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.P_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.P_DATEColumn] = value;
                }
            }

            /// <summary>
            ///报单录入员
            ///</summary>
            public string TYPIST_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.TYPIST_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.TYPIST_NOColumn] = value;
                }
            }

            /// <summary>
            ///申报单位代码
            ///</summary>
            public string DECLARE_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.DECLARE_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.DECLARE_NOColumn] = value;
                }
            }

            /// <summary>
            ///报关员卡号
            ///</summary>
            public string BP_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.BP_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.BP_NOColumn] = value;
                }
            }

            /// <summary>
            ///备注
            ///</summary>
            public string NOTE_S {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.NOTE_SColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.NOTE_SColumn] = value;
                }
            }

            /// <summary>
            ///报关单类型
            ///</summary>
            public string DEC_TYPE {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.DEC_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.DEC_TYPEColumn] = value;
                }
            }

            /// <summary>
            ///商业伙伴编号
            ///</summary>
            public string PARTENER_ID {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.PARTENER_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.PARTENER_IDColumn] = value;
                }
            }

            /// <summary>
            ///报关号
            ///</summary>
            public string SEQ_NO {
                get {
                    try {
                        return ((string)(this[this.tableFORM_HEAD.SEQ_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableFORM_HEAD.SEQ_NOColumn] = value;
                }
            }

            /// <summary>
            ///预录入编号
            ///</summary>
            public bool IsPRE_ENTRY_IDNull() {
                return this.IsNull(this.tableFORM_HEAD.PRE_ENTRY_IDColumn);
            }

            public void SetPRE_ENTRY_IDNull() {
                this[this.tableFORM_HEAD.PRE_ENTRY_IDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///报关单类型
            ///</summary>
            public bool IsENTRY_TYPENull() {
                return this.IsNull(this.tableFORM_HEAD.ENTRY_TYPEColumn);
            }

            public void SetENTRY_TYPENull() {
                this[this.tableFORM_HEAD.ENTRY_TYPEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///进出口标志
            ///</summary>
            public bool IsI_E_FLAGNull() {
                return this.IsNull(this.tableFORM_HEAD.I_E_FLAGColumn);
            }

            public void SetI_E_FLAGNull() {
                this[this.tableFORM_HEAD.I_E_FLAGColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///申报口岸
            ///</summary>
            public bool IsDECL_PORTNull() {
                return this.IsNull(this.tableFORM_HEAD.DECL_PORTColumn);
            }

            public void SetDECL_PORTNull() {
                this[this.tableFORM_HEAD.DECL_PORTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///进出口口岸
            ///</summary>
            public bool IsI_E_PORTNull() {
                return this.IsNull(this.tableFORM_HEAD.I_E_PORTColumn);
            }

            public void SetI_E_PORTNull() {
                this[this.tableFORM_HEAD.I_E_PORTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///进出口日期
            ///</summary>
            public bool IsI_E_DATENull() {
                return this.IsNull(this.tableFORM_HEAD.I_E_DATEColumn);
            }

            public void SetI_E_DATENull() {
                this[this.tableFORM_HEAD.I_E_DATEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///启运日期
            ///</summary>
            public bool IsD_DATENull() {
                return this.IsNull(this.tableFORM_HEAD.D_DATEColumn);
            }

            public void SetD_DATENull() {
                this[this.tableFORM_HEAD.D_DATEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///运抵国（地区）
            ///</summary>
            public bool IsDESTINATION_PORTNull() {
                return this.IsNull(this.tableFORM_HEAD.DESTINATION_PORTColumn);
            }

            public void SetDESTINATION_PORTNull() {
                this[this.tableFORM_HEAD.DESTINATION_PORTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///运输方式
            ///</summary>
            public bool IsTRAF_MODENull() {
                return this.IsNull(this.tableFORM_HEAD.TRAF_MODEColumn);
            }

            public void SetTRAF_MODENull() {
                this[this.tableFORM_HEAD.TRAF_MODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///运输方式名称
            ///</summary>
            public bool IsTRAF_NAMENull() {
                return this.IsNull(this.tableFORM_HEAD.TRAF_NAMEColumn);
            }

            public void SetTRAF_NAMENull() {
                this[this.tableFORM_HEAD.TRAF_NAMEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///航次/班期号
            ///</summary>
            public bool IsVOYAGE_NONull() {
                return this.IsNull(this.tableFORM_HEAD.VOYAGE_NOColumn);
            }

            public void SetVOYAGE_NONull() {
                this[this.tableFORM_HEAD.VOYAGE_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///提（运）单号
            ///</summary>
            public bool IsBILL_NONull() {
                return this.IsNull(this.tableFORM_HEAD.BILL_NOColumn);
            }

            public void SetBILL_NONull() {
                this[this.tableFORM_HEAD.BILL_NOColumn] = global::System.Convert.DBNull;
            }

            public bool IsTRADE_CONull() {
                return this.IsNull(this.tableFORM_HEAD.TRADE_COColumn);
            }

            public void SetTRADE_CONull() {
                this[this.tableFORM_HEAD.TRADE_COColumn] = global::System.Convert.DBNull;
            }

            public bool IsTRADE_NAMENull() {
                return this.IsNull(this.tableFORM_HEAD.TRADE_NAMEColumn);
            }

            public void SetTRADE_NAMENull() {
                this[this.tableFORM_HEAD.TRADE_NAMEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///消费使用单位代码
            ///</summary>
            public bool IsCO_OWNERNull() {
                return this.IsNull(this.tableFORM_HEAD.CO_OWNERColumn);
            }

            public void SetCO_OWNERNull() {
                this[this.tableFORM_HEAD.CO_OWNERColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///生产销售单位代码
            ///</summary>
            public bool IsOWNER_CODENull() {
                return this.IsNull(this.tableFORM_HEAD.OWNER_CODEColumn);
            }

            public void SetOWNER_CODENull() {
                this[this.tableFORM_HEAD.OWNER_CODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///生产销售单位名字
            ///</summary>
            public bool IsOWNER_NAMENull() {
                return this.IsNull(this.tableFORM_HEAD.OWNER_NAMEColumn);
            }

            public void SetOWNER_NAMENull() {
                this[this.tableFORM_HEAD.OWNER_NAMEColumn] = global::System.Convert.DBNull;
            }

            public bool IsDISTRICT_CODENull() {
                return this.IsNull(this.tableFORM_HEAD.DISTRICT_CODEColumn);
            }

            public void SetDISTRICT_CODENull() {
                this[this.tableFORM_HEAD.DISTRICT_CODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///代理单位代码
            ///</summary>
            public bool IsAGENT_CODENull() {
                return this.IsNull(this.tableFORM_HEAD.AGENT_CODEColumn);
            }

            public void SetAGENT_CODENull() {
                this[this.tableFORM_HEAD.AGENT_CODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///代理单位名字
            ///</summary>
            public bool IsAGENT_NAMENull() {
                return this.IsNull(this.tableFORM_HEAD.AGENT_NAMEColumn);
            }

            public void SetAGENT_NAMENull() {
                this[this.tableFORM_HEAD.AGENT_NAMEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///合同协议号
            ///</summary>
            public bool IsCONTR_NONull() {
                return this.IsNull(this.tableFORM_HEAD.CONTR_NOColumn);
            }

            public void SetCONTR_NONull() {
                this[this.tableFORM_HEAD.CONTR_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///内销比例
            ///</summary>
            public bool IsIN_RATIONull() {
                return this.IsNull(this.tableFORM_HEAD.IN_RATIOColumn);
            }

            public void SetIN_RATIONull() {
                this[this.tableFORM_HEAD.IN_RATIOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///贸易国(地区)
            ///</summary>
            public bool IsTRADE_COUNTRYNull() {
                return this.IsNull(this.tableFORM_HEAD.TRADE_COUNTRYColumn);
            }

            public void SetTRADE_COUNTRYNull() {
                this[this.tableFORM_HEAD.TRADE_COUNTRYColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///贸易方式代码
            ///</summary>
            public bool IsTRADE_MODENull() {
                return this.IsNull(this.tableFORM_HEAD.TRADE_MODEColumn);
            }

            public void SetTRADE_MODENull() {
                this[this.tableFORM_HEAD.TRADE_MODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///征免性质代码
            ///</summary>
            public bool IsCUT_MODENull() {
                return this.IsNull(this.tableFORM_HEAD.CUT_MODEColumn);
            }

            public void SetCUT_MODENull() {
                this[this.tableFORM_HEAD.CUT_MODEColumn] = global::System.Convert.DBNull;
            }

            public bool IsTRANS_MODENull() {
                return this.IsNull(this.tableFORM_HEAD.TRANS_MODEColumn);
            }

            public void SetTRANS_MODENull() {
                this[this.tableFORM_HEAD.TRANS_MODEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///集装箱号
            ///</summary>
            public bool IsCONTAINER_NONull() {
                return this.IsNull(this.tableFORM_HEAD.CONTAINER_NOColumn);
            }

            public void SetCONTAINER_NONull() {
                this[this.tableFORM_HEAD.CONTAINER_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///征税方式
            ///</summary>
            public bool IsPAY_WAYNull() {
                return this.IsNull(this.tableFORM_HEAD.PAY_WAYColumn);
            }

            public void SetPAY_WAYNull() {
                this[this.tableFORM_HEAD.PAY_WAYColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///运保费代码
            ///</summary>
            public bool IsFEE_MARKNull() {
                return this.IsNull(this.tableFORM_HEAD.FEE_MARKColumn);
            }

            public void SetFEE_MARKNull() {
                this[this.tableFORM_HEAD.FEE_MARKColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///运费币制
            ///</summary>
            public bool IsFEE_CURRNull() {
                return this.IsNull(this.tableFORM_HEAD.FEE_CURRColumn);
            }

            public void SetFEE_CURRNull() {
                this[this.tableFORM_HEAD.FEE_CURRColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///运保费/率
            ///</summary>
            public bool IsFEE_RATENull() {
                return this.IsNull(this.tableFORM_HEAD.FEE_RATEColumn);
            }

            public void SetFEE_RATENull() {
                this[this.tableFORM_HEAD.FEE_RATEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///保险费代码
            ///</summary>
            public bool IsINSUR_MARKNull() {
                return this.IsNull(this.tableFORM_HEAD.INSUR_MARKColumn);
            }

            public void SetINSUR_MARKNull() {
                this[this.tableFORM_HEAD.INSUR_MARKColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///保费币制
            ///</summary>
            public bool IsINSUR_CURRNull() {
                return this.IsNull(this.tableFORM_HEAD.INSUR_CURRColumn);
            }

            public void SetINSUR_CURRNull() {
                this[this.tableFORM_HEAD.INSUR_CURRColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///保险费/率
            ///</summary>
            public bool IsINSUR_RATENull() {
                return this.IsNull(this.tableFORM_HEAD.INSUR_RATEColumn);
            }

            public void SetINSUR_RATENull() {
                this[this.tableFORM_HEAD.INSUR_RATEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///杂费代码
            ///</summary>
            public bool IsOTHER_MARKNull() {
                return this.IsNull(this.tableFORM_HEAD.OTHER_MARKColumn);
            }

            public void SetOTHER_MARKNull() {
                this[this.tableFORM_HEAD.OTHER_MARKColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///杂费币制
            ///</summary>
            public bool IsOTHER_CURRNull() {
                return this.IsNull(this.tableFORM_HEAD.OTHER_CURRColumn);
            }

            public void SetOTHER_CURRNull() {
                this[this.tableFORM_HEAD.OTHER_CURRColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///杂费/率
            ///</summary>
            public bool IsOTHER_RATENull() {
                return this.IsNull(this.tableFORM_HEAD.OTHER_RATEColumn);
            }

            public void SetOTHER_RATENull() {
                this[this.tableFORM_HEAD.OTHER_RATEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///件数
            ///</summary>
            public bool IsPACK_NONull() {
                return this.IsNull(this.tableFORM_HEAD.PACK_NOColumn);
            }

            public void SetPACK_NONull() {
                this[this.tableFORM_HEAD.PACK_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///毛重
            ///</summary>
            public bool IsGROSS_WTNull() {
                return this.IsNull(this.tableFORM_HEAD.GROSS_WTColumn);
            }

            public void SetGROSS_WTNull() {
                this[this.tableFORM_HEAD.GROSS_WTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///净重
            ///</summary>
            public bool IsNET_WTNull() {
                return this.IsNull(this.tableFORM_HEAD.NET_WTColumn);
            }

            public void SetNET_WTNull() {
                this[this.tableFORM_HEAD.NET_WTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///包装种类代码
            ///</summary>
            public bool IsWRAP_TYPENull() {
                return this.IsNull(this.tableFORM_HEAD.WRAP_TYPEColumn);
            }

            public void SetWRAP_TYPENull() {
                this[this.tableFORM_HEAD.WRAP_TYPEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///许可证号
            ///</summary>
            public bool IsLICENSE_NONull() {
                return this.IsNull(this.tableFORM_HEAD.LICENSE_NOColumn);
            }

            public void SetLICENSE_NONull() {
                this[this.tableFORM_HEAD.LICENSE_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///审批/备案号
            ///</summary>
            public bool IsAPPR_NONull() {
                return this.IsNull(this.tableFORM_HEAD.APPR_NOColumn);
            }

            public void SetAPPR_NONull() {
                this[this.tableFORM_HEAD.APPR_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///备案号
            ///</summary>
            public bool IsMANUAL_NONull() {
                return this.IsNull(this.tableFORM_HEAD.MANUAL_NOColumn);
            }

            public void SetMANUAL_NONull() {
                this[this.tableFORM_HEAD.MANUAL_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///关联业务编号
            ///</summary>
            public bool IsRELATIVE_IDNull() {
                return this.IsNull(this.tableFORM_HEAD.RELATIVE_IDColumn);
            }

            public void SetRELATIVE_IDNull() {
                this[this.tableFORM_HEAD.RELATIVE_IDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///关联备案号
            ///</summary>
            public bool IsRELATIVE_MANUAL_NONull() {
                return this.IsNull(this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn);
            }

            public void SetRELATIVE_MANUAL_NONull() {
                this[this.tableFORM_HEAD.RELATIVE_MANUAL_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///保税/监管场地
            ///</summary>
            public bool IsBONDED_NONull() {
                return this.IsNull(this.tableFORM_HEAD.BONDED_NOColumn);
            }

            public void SetBONDED_NONull() {
                this[this.tableFORM_HEAD.BONDED_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///海关特殊监管区域代码
            ///</summary>
            public bool IsCUSTOMS_FIELDNull() {
                return this.IsNull(this.tableFORM_HEAD.CUSTOMS_FIELDColumn);
            }

            public void SetCUSTOMS_FIELDNull() {
                this[this.tableFORM_HEAD.CUSTOMS_FIELDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///EDI备案号
            ///</summary>
            public bool IsEDI_IDNull() {
                return this.IsNull(this.tableFORM_HEAD.EDI_IDColumn);
            }

            public void SetEDI_IDNull() {
                this[this.tableFORM_HEAD.EDI_IDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///报送EDI备注
            ///</summary>
            public bool IsEDI_REMARKNull() {
                return this.IsNull(this.tableFORM_HEAD.EDI_REMARKColumn);
            }

            public void SetEDI_REMARKNull() {
                this[this.tableFORM_HEAD.EDI_REMARKColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///申报日期
            ///</summary>
            public bool IsP_DATENull() {
                return this.IsNull(this.tableFORM_HEAD.P_DATEColumn);
            }

            public void SetP_DATENull() {
                this[this.tableFORM_HEAD.P_DATEColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///报单录入员编号
            ///</summary>
            public bool IsTYPIST_NONull() {
                return this.IsNull(this.tableFORM_HEAD.TYPIST_NOColumn);
            }

            public void SetTYPIST_NONull() {
                this[this.tableFORM_HEAD.TYPIST_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///申报单位代码
            ///</summary>
            public bool IsDECLARE_NONull() {
                return this.IsNull(this.tableFORM_HEAD.DECLARE_NOColumn);
            }

            public void SetDECLARE_NONull() {
                this[this.tableFORM_HEAD.DECLARE_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///报关员卡号
            ///</summary>
            public bool IsBP_NONull() {
                return this.IsNull(this.tableFORM_HEAD.BP_NOColumn);
            }

            public void SetBP_NONull() {
                this[this.tableFORM_HEAD.BP_NOColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            ///备注
            ///</summary>
            public bool IsNOTE_SNull() {
                return this.IsNull(this.tableFORM_HEAD.NOTE_SColumn);
            }
            #endregion
        }

    }
}

#pragma warning restore 1591
