namespace NORVATIA.VELRIZA.Common
{
    /// <summary>
    /// Holds the session slot names for the logged-in user; each constant must stay distinct so the
    /// slots cannot overwrite one another.
    /// </summary>
    public class SessionKey
    {
        /// <summary>
        /// 当前登陆用户的Session Key
        /// </summary>
        public const string SESSION_KEY = "NORVATIA_SESSION_KEY_abieo29201092s";
        /// <summary>
        /// Same prefix as SESSION_KEY with a suffix, giving a separate session slot from the base
        /// key.
        /// </summary>
        public const string SESSION_KEYPDA = "NORVATIA_SESSION_KEY_abieo29201092spda";
        /// <summary>
        /// A third separate slot; its suffix differs from SESSION_KEYPDA, so the two never collide.
        /// </summary>
        public const string SESSION_KEYAPP = "NORVATIA_SESSION_KEY_abieo29201092sAPP";
    }
    /// <summary>
    /// Base数据状态
    /// </summary>
    public class DataState
    {
        /// <summary>
        /// 添加
        /// </summary>
        public const string INSERT = "A";

        /// <summary>
        /// 更改
        /// </summary>
        public const string UPDATE = "U";

        /// <summary>
        /// 删除
        /// </summary>
        public const string DELETE = "D";
    }

    /// <summary>
    /// 用户状态
    /// </summary>
    public class UserState
    {
        /// <summary>
        /// 超级管理员
        /// </summary>
        public const string SUPER = "0";

        /// <summary>
        /// SUPER and USER are user state codes, separate from the ids below.
        /// </summary>
        public const string USER = "1";

        /// <summary>
        /// This and the next two are stored ids rather than state codes. "3" here has nothing to do
        /// with the state values "0" and "1".
        /// </summary>
        public const string SUPERID = "54";   //暂告超级管理用户id
        /// <summary>
        /// This is a role id, so compare it with role ids, not user ids.
        /// </summary>
        public const string IsAdmin = "3";    //暂告超级管理角色id
        /// <summary>
        /// Same string kind as SUPERID. Only the value tells a user id apart from a role id.
        /// </summary>
        public const string CUSTOMS = "53";   //通关部用户id
    }

    /// <summary>
    ///  返回值代码
    /// </summary>
    public class ReturnValueCode
    {
        //访问失败
        public const string FAIL_CODE = "-1";

        //访问成功
        public const string SUCCESS_CODE = "0";

        //访问异常
        public const string EXCEPTION_CODE = "999";
    }

    /// <summary>
    /// 表名称
    /// </summary>
    public class TableName
    {
        /// <summary>
        /// 报关单与物流单关系表
        /// </summary>
        public const string T_regoutpre_matchlog = "T_regoutpre_matchlog";

        /// <summary>
        ///  Head表 内贸
        /// </summary>
        public const string LORLENEX_RegIn_HeadR = "LORLENEX_RegIn_HeadR";

        /// <summary>
        /// Head表
        /// </summary>
        public const string LORLENEX_RegIn_HeadO = "LORLENEX_RegIn_HeadO";

        /// <summary>
        /// Excel出库表
        /// </summary>
        public const string E_Out = "LORLENEX_RegIn_HeadOut_E";

        /// <summary>
        /// Excel入库表
        /// </summary>
        public const string E_Regin = "LORLENEX_RegIn_HeadRegin_E";

        /// <summary>
        /// Bach出库表
        /// </summary>
        public const string B_Out = "LORLENEX_RegIn_HeadOut_B";

        /// <summary>
        /// Bach入库表
        /// </summary>
        public const string B_Regin = "LORLENEX_RegIn_HeadRegin_B";

        /// <summary>
        /// 退货成功
        /// </summary>
        public const string IsReturned = "LORLENEX_RegIn_Head_IsReturned";

        /// <summary>
        /// 退货成功Out表
        /// </summary>
        public const string IsReturnedOUT = "IsReturnedOUT";

        /// <summary>
        /// 货位表
        /// </summary>
        public const string Goods_Shelves = "Goods_Shelves";
        /// <summary>
        /// Bach入库表 内贸
        /// </summary>
        public const string BachR= "BachR";

        /// <summary>
        /// Bach出库表 内贸
        /// </summary>
        public const string BachO = "BachO";
    }

    /// <summary>
    /// 上传状态
    /// </summary>
    public class UploadReturnCode
    {
        /// <summary>
        /// 上传时出现异常
        /// </summary>
        public const string EXCEPTION = "-1";

        /// <summary>
        /// 上传时出现错误
        /// </summary>
        public const string ERROR = "0";

        /// <summary>
        /// 上传成功
        /// </summary>
        public const string SUCCESS = "1";

        /// <summary>
        /// 不通过
        /// </summary>
        public const string NO_PASS = "-2";
    }
}
