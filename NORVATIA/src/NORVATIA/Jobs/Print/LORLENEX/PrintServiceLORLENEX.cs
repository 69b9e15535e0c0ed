/*
 * Runs a print job that reads pending rows from the BarCode table through LORLENEX_DB, prints each
 * as a Zebra label and marks the row done. ExcuteJobCommand picks a layout for each row from 区分编码.
 * It builds a QR image with QRHelper and saves it as a PNG, then turns the PNG into a ZPL graphic
 * download with ZebraHelperNew and adds text graphics from Printer.TextToHex. It sends the result
 * to the printer named by NName through RawPrinterHelper. UpdateDelegate sets 备注1 to 'Y' only
 * after every copy of a row was sent; rows left at 'N' are read again on the next run. Each
 * outcome goes to a daily log through WriteTextLog.
 */
using System;
using System.Text;
using NORVATIA.Jobs.Services.Common;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using NORVATIA.Jobs.Services.Dataaccess;
using NORVATIA.Framework.DataAccess;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using Printers.Zebra;

using System.Transactions;

namespace NORVATIA.Jobs.Print.LORLENEX
{
    public class PrintServiceLORLENEX : ServiceJobProvider
    {
        #region

        /// <summary>
        /// 读取要打印的数据
        /// </summary>
        /// <param name="Code"></param>
        /// <param name="Com"></param>
        /// <returns></returns>
        public DataTable GetTable(string Code, string Com, string OperatorState)
        {
            // Rows must match both 参数代码 and 公司编码 and still have 备注1 = 'N', meaning UpdateDelegate
            // has not yet marked them printed; the values are bound as ANSI string parameters
            // rather than spliced into the SQL text.
            string sqlStr = @"SELECT * FROM dbo.BarCode
                             WHERE 参数代码=@Code AND 公司编码=@Com 
                                                   AND 备注1 ='N' ";
            DbCommand cmd = LORLENEX_DB.GetSqlStringCommand(sqlStr);
            LORLENEX_DB.AddInParameter(cmd, "Code", DbType.AnsiString, Code);
            LORLENEX_DB.AddInParameter(cmd, "Com", DbType.AnsiString, Com);

            // The single SELECT fills the first table of the returned DataSet, which is what comes
            // back.
            return LORLENEX_DB.ExecuteDataSet(cmd).Tables[0];
        }
        /// <summary>
        /// 读取要打印的数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetTable(string com)
        {

            // Selects every pending row (备注1 = 'N') whose 打印数量 is above zero, with no filter on
            // company or code; the count condition keeps ExcuteJobCommand from meeting rows whose
            // copy loop would not run.
            string sqlStr = @"SELECT * FROM dbo.BarCode WHERE 备注1 ='N' AND 打印数量 > 0";
            DbCommand cmd = LORLENEX_DB.GetSqlStringCommand(sqlStr);
            return LORLENEX_DB.ExecuteDataSet(cmd).Tables[0];
        }


        /// <summary>
        /// Marks every row with this 参数代码 and 公司编码 as printed and stamps Modify_DT with local time;
        /// several rows can change at once, and no count or result is reported back.
        /// </summary>
        public void UpdateDelegate(string code, string com)
        {
            string sqlStr = @"UPDATE dbo.BarCode SET 备注1='Y',Modify_DT=@Modify_DT WHERE 参数代码=@code AND 公司编码=@com";
            DbCommand cmd = LORLENEX_DB.GetSqlStringCommand(sqlStr);
            LORLENEX_DB.AddInParameter(cmd, "code", DbType.AnsiString, code);
            LORLENEX_DB.AddInParameter(cmd, "com", DbType.AnsiString, com);
            LORLENEX_DB.AddInParameter(cmd, "Modify_DT", DbType.DateTime, DateTime.Now);
            LORLENEX_DB.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Marks only the row whose 序号 equals id and stamps Modify_DT with local time; returns true
        /// when at least one row changed.
        /// </summary>
        public bool UpdateDelegate(int id)
        {
            bool result = false;
            string sqlStr = @"UPDATE dbo.BarCode SET 备注1='Y',Modify_DT=@Modify_DT WHERE 序号=@id";
            DbCommand cmd = LORLENEX_DB.GetSqlStringCommand(sqlStr);
            LORLENEX_DB.AddInParameter(cmd, "Modify_DT", DbType.DateTime, DateTime.Now);
            LORLENEX_DB.AddInParameter(cmd, "id", DbType.AnsiString, id);
            // Complete is called only when the update touched a row; leaving the scope without
            // Complete rolls back anything run inside it, so false means nothing was kept.
            using (TransactionScope ts = new TransactionScope())
            {
                result = LORLENEX_DB.ExecuteNonQuery(cmd) > 0;
                if (result)
                {
                    ts.Complete();
                }
            }
            return result;
        }

        #endregion

        #region 打印机

        //打印机代码
        private string NName = NORVATIA.Jobs.Services.Dataaccess.DatabaseKey.Printer;

        /// <summary>
        /// Processes the rows from GetTable in order. The three 区分编码 tests are separate ifs, so a
        /// row matching none of 库位, 单号 or 备件号 prints nothing and keeps 备注1 = 'N'. An exception in
        /// any step leaves the method: rows after it wait for the next run, while rows already
        /// marked stay 'Y'.
        /// </summary>
        public override void ExcuteJobCommand()
        {
            //读取打印库
            DataTable dt = GetTable("");
            //二维码设置
            QRHelper qr = new QRHelper();
            // Working folder for the QR PNG files; every copy writes a new file here, which
            // ZebraHelperNew.Convert then reads back by path.
            string FilePath = @"C:\QRImage";

            // One converter serves all rows; ZebraHelperNew keeps no fields, so nothing carries
            // over between calls.
            ZebraHelperNew zepb = new ZebraHelperNew();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // 库位 rows: the QR payload gets the prefix S-, and the caption 库位: plus 参数代码 is
                    // stored under the graphic id ABC.
                    if (dt.Rows[i]["区分编码"].ToString().Equals("库位"))
                    {
                        // res holds only when every copy was sent, so a row with a failed copy
                        // stays pending.
                        bool res = false;
                        // 打印数量 is read and converted on every pass; with a count of 3 the body
                        // runs for j = 0, 1 and 2, and each pass builds, saves and sends a
                        // complete label of its own.
                        for (int j = 0; j < Convert.ToUInt32(dt.Rows[i]["打印数量"]); j++)
                        {

                            // Byte mode, level H, version 8, scale 4, UTF-8, then stretched to
                            // 300×300 pixels; with 参数代码 A01 the code reads S-A01.
                            Image img = qr.CreateCode_("S-" + dt.Rows[i]["参数代码"].ToString(), "BYTE", "H", 8, 4, Encoding.UTF8, 300, 300);
                            if (!Directory.Exists(FilePath))
                            {
                                Directory.CreateDirectory(FilePath);
                            }
                            // Minutes, seconds and four fraction digits of the current time; the
                            // same string without .png becomes the graphic name in the ZPL.
                            string filestr = System.DateTime.Now.ToString("mmssffff");


                            Bitmap tmpImg = new Bitmap(img);
                            string receiveID_Filename = filestr;
                            filestr += ".png";
                            String path = FilePath + "\\" + filestr;  //二维码的本地绝对路径
                            // Saved to disk first because ZebraHelperNew.Convert takes a file
                            // path, not an Image.
                            img.Save(path, ImageFormat.Png);  //保存到本地路径中
                            tmpImg.Dispose();
                            // From here on only the PNG file on disk is used.
                            img.Dispose();


                            string QRCaption = string.Empty;
                            // Returns ^XA, a ~DG download of the 300-pixel-wide image at 38 bytes
                            // per row, then ^LH20,20 with the graphic placed at ^FO20,100; no ^XZ
                            // is added, so the label stays open for the fields below.
                            QRCaption = zepb.Convert(path, receiveID_Filename, 20, 100);
                            Printers.Zebra.Printer printer = new Printers.Zebra.Printer();
                            // Renders the caption as graphic data under the id ABC; the ^XGABC in
                            // the format below recalls it, so both names must match.
                            var FreeString = printer.TextToHex("库位:" + dt.Rows[i]["参数代码"].ToString(), "ABC", 20);

                            // Order matters: QR download and placement, then the caption's graphic
                            // data, then ^FT320,170 recalls ABC at three times magnification, and
                            // ^XZ closes the label opened inside QRCaption.
                            string str = string.Format(
@"{0}{1}^FT320,170^XG{2},3,3^FS^XZ", QRCaption, FreeString, "ABC");

                            // SendStringToPrinter is called before the && test, so every copy is
                            // attempted even after an earlier one failed.
                            res = RawPrinterHelper.SendStringToPrinter(NName, str) && (j == 0 || res);
                        }
                        //打印成功后更新企业条码打印状态
                        if (res)
                        {
                            // Marks by 序号, so only this row changes even when other rows share its
                            // code and company.
                            UpdateDelegate(Convert.ToInt32(dt.Rows[i]["序号"]));
                            // The log entry gets the send outcome (True) as its message and
                            // 打印机SUUC as its result.
                            WriteTextLog("调用打印机", res.ToString(), DateTime.Now, "打印机SUUC");
                        }
                        else
                        {
                            WriteTextLog("调用打印机", res.ToString(), DateTime.Now, "打印机ERROR");
                        }
                    }
                    // 单号 rows follow the same flow as 库位, with the prefix B- in the QR payload and
                    // the graphic id NO for the caption.
                    if (dt.Rows[i]["区分编码"].ToString().Equals("单号"))
                    {
                        bool res = false;
                        for (int j = 0; j < Convert.ToUInt32(dt.Rows[i]["打印数量"]); j++)
                        {

                            Image img = qr.CreateCode_("B-" + dt.Rows[i]["参数代码"].ToString(), "BYTE", "H", 8, 4, Encoding.UTF8, 300, 300);
                            if (!Directory.Exists(FilePath))
                            {
                                //如果不存在文件夹，则新建一个
                                Directory.CreateDirectory(FilePath);
                            }
                            string filestr = System.DateTime.Now.ToString("mmssffff");


                            Bitmap tmpImg = new Bitmap(img);
                            string receiveID_Filename = filestr;
                            filestr += ".png";
                            String path = FilePath + "\\" + filestr;  //二维码的本地绝对路径
                            img.Save(path, ImageFormat.Png);  //保存到本地路径中
                            tmpImg.Dispose();
                            img.Dispose();


                            string QRCaption = string.Empty;
                            QRCaption = zepb.Convert(path, receiveID_Filename, 20, 100);
                            Printers.Zebra.Printer printer = new Printers.Zebra.Printer();
                            // Caption joins 参数名称 and 参数代码 with a colon, so the values X and D100
                            // give X:D100.
                            var FreeString = printer.TextToHex(dt.Rows[i]["参数名称"].ToString() + ":" + dt.Rows[i]["参数代码"].ToString(), "NO", 20);

                            string str = string.Format(
@"{0}{1}^FT320,170^XG{2},3,3^FS^XZ", QRCaption, FreeString, "NO");

                            // As above, every copy is sent, and res stays true only if each send
                            // succeeded.
                            res = RawPrinterHelper.SendStringToPrinter(NName, str) && (j == 0 || res);
                        }
                        //打印成功后更新企业条码打印状态
                        if (res)
                        {
                            UpdateDelegate(Convert.ToInt32(dt.Rows[i]["序号"]));
                            WriteTextLog("调用打印机", res.ToString(), DateTime.Now, "打印机SUUC");
                        }
                        else
                        {
                            WriteTextLog("调用打印机", res.ToString(), DateTime.Now, "打印机ERROR");
                        }

                    }
                    // 备件号 rows take the QR payload from the 备件号 column rather than 参数代码, and the
                    // label carries five text graphics built from 备件号, 参数名称, 备注3, 项号 and 备注2.
                    if (dt.Rows[i]["区分编码"].ToString().Equals("备件号"))
                    {
                        bool res = false;

                        for (int j = 0; j < Convert.ToUInt32(dt.Rows[i]["打印数量"]); j++)
                        {

                            // Prefix M- with the whole 备件号 value, commas included.
                            Image img = qr.CreateCode_("M-" + dt.Rows[i]["备件号"].ToString(), "BYTE", "H", 8, 4, Encoding.UTF8, 300, 300);
                            if (!Directory.Exists(FilePath))
                            {
                                Directory.CreateDirectory(FilePath);
                            }
                            string filestr = System.DateTime.Now.ToString("mmssffff");

                            Bitmap tmpImg = new Bitmap(img);
                            string receiveID_Filename = filestr;
                            filestr += ".png";
                            String path = FilePath + "\\" + filestr;  //二维码的本地绝对路径
                            img.Save(path, ImageFormat.Png);  //保存到本地路径中
                            tmpImg.Dispose();
                            img.Dispose();


                            string QRCaption = string.Empty;
                            QRCaption = zepb.Convert(path, receiveID_Filename, 20, 100);

                            Printers.Zebra.Printer printer = new Printers.Zebra.Printer();

                            // Only the text before the first comma of 备件号 is printed here, while
                            // the QR above keeps the whole value: 备件号 A1,B2 gives the QR M-A1,B2
                            // and the text 物料号: followed by \r\n and A1.
                            var ModelFreeString = printer.TextToHex("物料号:\r\n" + dt.Rows[i]["备件号"].ToString().Split(',')[0], "Model", 20);     //备件号
                            var NameFreeString = printer.TextToHex("品名:\r\n" + dt.Rows[i]["参数名称"].ToString(), "Name", 20);           //品名
                            var SNFreeString = printer.TextToHex("SN:\r\n" + dt.Rows[i]["备注3"].ToString(), "SN", 20);         // SN
                            var ItemNoFreeString = printer.TextToHex("项号:" + dt.Rows[i]["项号"].ToString(), "GNo", 20);
                            var NumFreeString = printer.TextToHex("数量:" + dt.Rows[i]["备注2"].ToString(), "Num", 20);
                            // Each text graphic's data comes before the ^FT that recalls it: GNo
                            // at 360,170, Num at 360,250, SN at 360,400, Name at 20,500 and Model
                            // at 20,580; the ids passed to TextToHex must equal these names.
                            string str = string.Format(@"{0}
                            {1}
                            ^FT360,170^XG{2},3,3^FS
                            {3}
                            ^FT360,250^XG{4},3,3^FS
                            {5}
                            ^FT360,400^XG{6},3,3^FS
                            {7}
                            ^FT20,500^XG{8},3,3^FS
                            {9}
                            ^FT20,580^XG{10},3,3^FS
                            ^XZ", QRCaption, ItemNoFreeString, "GNo", NumFreeString, "Num", SNFreeString, "SN", NameFreeString, "Name", ModelFreeString, "Model");

                            res = RawPrinterHelper.SendStringToPrinter(NName, str) && (j == 0 || res);
                        }
                        //打印成功后更新企业条码打印状态
                        if (res)
                        {
                            // Same rule as the other branches: 备注1 becomes 'Y' only when every
                            // copy of this row was sent.
                            UpdateDelegate(Convert.ToInt32(dt.Rows[i]["序号"]));
                            WriteTextLog("调用打印机", res.ToString(), DateTime.Now, "打印机SUUC");
                        }
                        else
                        {
                            WriteTextLog("调用打印机", res.ToString(), DateTime.Now, "打印机ERROR");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one entry to Log\RunLog\ under the process working directory, in a file named
        /// from the date as yyyy-MM-dd plus .RunLog.txt, so each day starts a new file; the four
        /// fields are written in a fixed order whether or not they are empty.
        /// </summary>
        public static void WriteTextLog(string action, string strMessage, DateTime time, string Result)
        {
            string filePath = @"Log\RunLog\";

            if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);//创建目录

            string fileName = filePath + time.ToString("yyyy-MM-dd") + ".RunLog.txt";
            System.Text.StringBuilder str = new System.Text.StringBuilder();

            str.Append("Time:    " + time.ToString() + "\r\n");
            str.Append("Action:  " + action + "\r\n");
            str.Append("Result:  " + Result + "\r\n");
            str.Append("Message: " + strMessage + "\r\n");
            str.Append("-----------------------------------------------------------\r\n\r\n");
            StreamWriter sw;
            // CreateText starts a new day's file and AppendText extends an existing one; the
            // writer is closed right after the single write, so each call opens and releases the
            // file.
            if (!File.Exists(fileName))
            {
                sw = File.CreateText(fileName);
            }
            else
            {
                sw = File.AppendText(fileName);
            }
            // WriteLine adds one more line break after the block's own closing blank line.
            sw.WriteLine(str.ToString());
            sw.Close();
        }

        /// <summary>
        /// Same entry layout, but the folder is StartupPath\Log\RunLog\ when StartupPath is given,
        /// and the file is the date, a dot, FileName and .txt; an empty action, Result or
        /// strMessage drops its line.
        /// </summary>
        public static void WriteTextLog(string action, string strMessage, DateTime time, string Result, string FileName, string StartupPath)
        {
            string filePath = string.IsNullOrEmpty(StartupPath) ? @"Log\RunLog\" : StartupPath + @"\Log\RunLog\";

            if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);//创建目录

            string fileName = filePath + time.ToString("yyyy-MM-dd") + "." + FileName + ".txt";

            System.Text.StringBuilder str = new System.Text.StringBuilder();

            // A DateTime always formats to a non-empty string, so the Time line is always written.
            if (!string.IsNullOrEmpty(time.ToString()))
            {
                str.Append("Time:    " + time.ToString() + "\r\n");
            }
            if (!string.IsNullOrEmpty(action))
            {
                str.Append("Action:  " + action + "\r\n");
            }
            if (!string.IsNullOrEmpty(Result))
            {
                str.Append("Result:  " + Result + "\r\n");
            }
            if (!string.IsNullOrEmpty(strMessage))
            {
                str.Append("Message: " + strMessage + "\r\n");
            }

            str.Append("-----------------------------------------------------------\r\n\r\n");
            StreamWriter sw;

            if (!File.Exists(fileName))
            {
                sw = File.CreateText(fileName);
            }
            else
            {
                sw = File.AppendText(fileName);
            }
            sw.WriteLine(str.ToString());
            sw.Close();
        }

        #endregion

        #region

        //数据库操作
        protected Database LORLENEX_DB = DatabaseFactory.CreateInstance(DatabaseKey.LORLENEX_DB);

        #endregion
    }
}
