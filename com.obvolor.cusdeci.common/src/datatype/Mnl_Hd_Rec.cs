/*
 * Holds one header record of 27 string fields, each starting as "". The string constructor splits
 * a '|'-separated line into the fields in order, and ToString joins them back in the same order
 * with a '|' after each. A record therefore survives a trip through text as long as no field
 * contains '|'. The properties only read and write the fields.
 */
namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    /// 该类用于提取手账册的统计和核查情况 
    /// 200905 
    /// </summary>
    public class Mnl_Hd_Rec
    {
        /// <summary>
        /// Field order matches the split indexes: whead_Mark is 0, wmanual_No is 1, and so on up to
        /// manualFile at 26.
        /// </summary>
        private string whead_Mark = "";//数据种类标记

        public string Whead_Mark
        {
            get { return whead_Mark; }
            set { whead_Mark = value; }
        }
        private string wmanual_No = "";//手册编号

        public string Wmanual_No
        {
            get { return wmanual_No; }
            set { wmanual_No = value; }
        }
        private string wtrade_Co = "";//进出口企业代码

        public string Wtrade_Co
        {
            get { return wtrade_Co; }
            set { wtrade_Co = value; }
        }
        private string wTrade_Name = "";//进出口企业名称

        public string WTrade_Name
        {
            get { return wTrade_Name; }
            set { wTrade_Name = value; }
        }
        private string wowner_Code = "";//货主代码

        public string Wowner_Code
        {
            get { return wowner_Code; }
            set { wowner_Code = value; }
        }
        private string wowner_Name = "";//货主名称

        public string Wowner_Name
        {
            get { return wowner_Name; }
            set { wowner_Name = value; }
        }
        private string wtrade_Mode = "";//贸易方式

        public string Wtrade_Mode
        {
            get { return wtrade_Mode; }
            set { wtrade_Mode = value; }
        }
        private string wcut_Mode = "";//征减免税方式

        public string Wcut_Mode
        {
            get { return wcut_Mode; }
            set { wcut_Mode = value; }
        }
        private string wagree_No = "";//合同协议号

        public string Wagree_No
        {
            get { return wagree_No; }
            set { wagree_No = value; }
        }
        private string wlicense_No = "";// 批准证件编号

        public string Wlicense_No
        {
            get { return wlicense_No; }
            set { wlicense_No = value; }
        }
        private string wappr_No = "";//审批备案号

        public string Wappr_No
        {
            get { return wappr_No; }
            set { wappr_No = value; }
        }
        private string wcontr_In = "";//进境关别

        public string Wcontr_In
        {
            get { return wcontr_In; }
            set { wcontr_In = value; }
        }
        private string wcontr_Out = "";//出境关别

        public string Wcontr_Out
        {
            get { return wcontr_Out; }
            set { wcontr_Out = value; }
        }
        private string wtrans_Mode = "";// 成交方式

        public string Wtrans_Mode
        {
            get { return wtrans_Mode; }
            set { wtrans_Mode = value; }
        }
        private string win_Curr = "";// 进口成交币种

        public string Win_Curr
        {
            get { return win_Curr; }
            set { win_Curr = value; }
        }
        private string wex_Curr = "";//出口成交币种

        public string Wex_Curr
        {
            get { return wex_Curr; }
            set { wex_Curr = value; }
        }
        private string wexe_Mark = "";//备案料件出口总价币制

        public string Wexe_Mark
        {
            get { return wexe_Mark; }
            set { wexe_Mark = value; }
        }
        private string win_Pnt = "";//进口备案总价

        public string Win_Pnt
        {
            get { return win_Pnt; }
            set { win_Pnt = value; }
        }
        private string wex_Pnt = "";// 出口备案总价

        public string Wex_Pnt
        {
            get { return wex_Pnt; }
            set { wex_Pnt = value; }
        }
        private string wtr_Pnt = "";//进口实放总价

        public string Wtr_Pnt
        {
            get { return wtr_Pnt; }
            set { wtr_Pnt = value; }
        }
        private string wde_Pnt = "";//出口实放总价

        public string Wde_Pnt
        {
            get { return wde_Pnt; }
            set { wde_Pnt = value; }
        }
        private string wi_Date = "";//进口日期

        public string Wi_Date
        {
            get { return wi_Date; }
            set { wi_Date = value; }
        }
        private string we_Date = "";//首次出口日期

        public string We_Date
        {
            get { return we_Date; }
            set { we_Date = value; }
        }
        private string wlimit_Date = "";//有效期

        public string Wlimit_Date
        {
            get { return wlimit_Date; }
            set { wlimit_Date = value; }
        }
        private string wclear_Date = "";//最迟报核日期

        public string Wclear_Date
        {
            get { return wclear_Date; }
            set { wclear_Date = value; }
        }
        private string wclose_Date = "";//账册封闭日期

        public string Wclose_Date
        {
            get { return wclose_Date; }
            set { wclose_Date = value; }
        }
        /// <summary>
        /// Last field, at index 26 of the split line.
        /// </summary>
        private string manualFile = "";//报文 

        public string ManualFile
        {
            get { return manualFile; }
            set { manualFile = value; }
        }

        /// <summary>
        /// Leaves every field as "".
        /// </summary>
        public Mnl_Hd_Rec()
        {
        }

        // 分割 电子化手账册文件，赋值
        public Mnl_Hd_Rec(string strMnlHdRec)
        {
            // If the line has fewer than 27 parts, the first missing index throws
            // IndexOutOfRangeException, and the empty catch keeps the fields assigned so far and
            // leaves the rest "". Example: "A|B|C" sets only whead_Mark, wmanual_No and wtrade_Co.
            // A null line throws NullReferenceException, which is also caught, so all fields stay
            // "".
            try
            {
                // Empty parts are kept, so "||x" puts "" in the first two fields and "x" in the
                // third. Parts after index 26 are ignored.
                string[] sArray = strMnlHdRec.Split('|');
                whead_Mark = sArray[0];
                wmanual_No = sArray[1];
                wtrade_Co = sArray[2];
                wTrade_Name = sArray[3];
                wowner_Code = sArray[4];
                wowner_Name = sArray[5];
                wtrade_Mode = sArray[6];
                wcut_Mode = sArray[7];
                wagree_No = sArray[8];
                wlicense_No = sArray[9];
                wappr_No = sArray[10];
                wcontr_In = sArray[11];
                wcontr_Out = sArray[12];
                wtrans_Mode = sArray[13];
                win_Curr = sArray[14];
                wex_Curr = sArray[15];
                wexe_Mark = sArray[16];
                win_Pnt = sArray[17];
                wex_Pnt = sArray[18];
                wtr_Pnt = sArray[19];
                wde_Pnt = sArray[20];
                wi_Date = sArray[21];
                we_Date = sArray[22];
                wlimit_Date = sArray[23];
                wclear_Date = sArray[24];
                wclose_Date = sArray[25];
                manualFile = sArray[26];
            }
            catch
            {
            }
        }

        // 将 手账册的|内容|拼成字符串
        public override string ToString()
        {
            // The '|' after the last field means that splitting this output gives 28 parts, the
            // last one empty, which the parsing constructor ignores. A field that contains '|'
            // shifts every later field when the text is parsed again.
            return whead_Mark + "|" + wmanual_No + "|" + wtrade_Co + "|" + wTrade_Name + "|" + wowner_Code + "|" + wowner_Name + "|" + wtrade_Mode + "|" + wcut_Mode + "|" +
            wagree_No + "|" + wlicense_No + "|" + wappr_No + "|" + wcontr_In + "|" + wcontr_Out + "|" + wtrans_Mode + "|" + win_Curr + "|" + wex_Curr + "|" + wexe_Mark + "|"
            + win_Pnt + "|" + wex_Pnt + "|" + wtr_Pnt + "|" + wde_Pnt + "|" + wi_Date + "|" + we_Date + "|" + wlimit_Date + "|" + wclear_Date + "|" + wclose_Date + "|" + manualFile + "|"; ;
        }
    }
}
