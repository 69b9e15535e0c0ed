/*
 * Covers helpers from NORVATIA.VELRIZA.Common that need no database: code/name lookups in
 * ParamConstValue, the department-filter SQL from DataCtrlHelper, and XML round-tripping of
 * ReturnValue. It also covers SMS_Helper's sending and text logging, which write files under the
 * test output folder or a fresh temporary folder.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Ez.Logs;
using NORVATIA.VELRIZA.Common;
using Xunit;

namespace NORVATIA.Tests
{
    public class VelrizaCommonTests
    {
        [Fact]
        public void EveryCodeTableLooksUpBothWays()
        {
            // For each ParamType member, reflection reads the static field named NORVATIA_ plus
            // the member name, e.g. NORVATIA_CURR. Every code/name pair in each table must map
            // both ways.
            foreach (ParamType type in Enum.GetValues(typeof(ParamType)))
            {
                ParamObj[] table = (ParamObj[])typeof(ParamConstValue).GetField("NORVATIA_" + type).GetValue(null);
                foreach (ParamObj obj in table)
                {
                    Assert.Equal(obj.name, ParamConstValue.GetNameByCode(type, obj.code));
                    Assert.Equal(obj.code, ParamConstValue.GetCodeByName(type, obj.name));
                }
            }
            Assert.Equal("港币", ParamConstValue.GetNameByCode(ParamType.CURR, "110"));
            Assert.Equal("每单位运费", ParamConstValue.GetNameByCode(ParamType.FEEMARK, "2"));
            Assert.Equal("2", ParamConstValue.GetCodeByName(ParamType.INSURMARK, "每单位保险费"));
            Assert.Equal("2", ParamConstValue.GetCodeByName(ParamType.OTHERMARK, "每单位杂费"));
            // Misses give an empty string rather than null or an exception. This holds for a code
            // absent from that table, a blank code, an undefined enum value (99) and a name not in
            // the table.
            Assert.Equal("", ParamConstValue.GetNameByCode(ParamType.TRADEMODE, "110"));
            Assert.Equal("", ParamConstValue.GetNameByCode(ParamType.CURR, " "));
            Assert.Equal("", ParamConstValue.GetNameByCode((ParamType)99, "110"));
            Assert.Equal("", ParamConstValue.GetCodeByName(ParamType.LCTYPE, "电汇"));
        }

        [Fact]
        public void SelectDoCtrlQuotesTheUserAndPrefixesTheColumn()
        {
            // The user id is quoted with its single quote doubled, and the alias plus '.' prefixes
            // DeptID. Without an alias the column stands bare, and a blank user yields no
            // condition at all.
            Assert.Equal("t.DeptID in (select distinct deptid from sys_role_to_dept where roleid in "
                + "(select roleid from sys_user_to_role where userid='o''neil'))", DataCtrlHelper.SelectDoCtrl("o'neil", "t"));
            Assert.StartsWith("DeptID in (", DataCtrlHelper.SelectDoCtrl("u1"));
            Assert.Equal("", DataCtrlHelper.SelectDoCtrl(" ", "t"));
        }

        [Fact]
        public void ReturnValueSerializesAsItsEnvelope()
        {
            // Serializes with XmlSerializer and reads the text back. The root name starts with
            // ReturnValue, and Code and Result survive the round trip.
            XmlSerializer serializer = new XmlSerializer(typeof(ReturnValue<string>));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, new ReturnValue<string>("1", "登录成功"));
            Assert.Contains("<ReturnValue", xml.ToString());
            ReturnValue<string> back = (ReturnValue<string>)serializer.Deserialize(new StringReader(xml.ToString()));
            Assert.Equal("1", back.Code);
            Assert.Equal("登录成功", back.Result);
        }

        [Fact]
        public void SmsGoesToTheOutboxWhenNumberAndValuesFit()
        {
            SMS.Template template = new SMS.Template("T01", "验证码{0}，{1}分钟内有效");
            SMS_Helper helper = SMS_Helper.GetInstance();
            // Validation problems come back as message strings. An empty number is reported first;
            // a value count differing from the template's two placeholders is reported next.
            Assert.Equal("手机号码为空!", helper.SMS("", new[] { "1234", "5" }, template));
            Assert.Equal("参数长度与模版不一致", helper.SMS("13800000000", new[] { "1234" }, template));

            // On success the answer is "OK:" plus an id. The message is written to
            // SmsOutbox/<id>.txt under the base directory, with the recipient line and ending with
            // the filled-in template.
            string answer = helper.SMS("13800000000", new[] { "1234", "5" }, template);
            Assert.StartsWith("OK:", answer);
            string sent = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsOutbox", answer.Substring(3) + ".txt"));
            Assert.Contains("To: 13800000000", sent);
            Assert.EndsWith("验证码1234，5分钟内有效", sent);
        }

        [Fact]
        public void WriteTextLogAppendsEntriesToTheDayFile()
        {
            // A fresh temp folder with a trailing separator, because the log file name is appended
            // directly to it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            SMS_Helper.GetInstance().WriteTextLog("Out", "first", "m1", new[] { "Mobile" }, new[] { "13800000000" }, path);
            SMS_Helper.GetInstance().WriteTextLog("Out", "second", "m2", new string[0], new string[0], path);
            // Both calls land in one file named Log_ plus the kind plus today's date as yyyyMMdd.
            string log = File.ReadAllText(path + "Log_Out" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            Assert.Contains("Text:first\r\n", log);
            Assert.Contains("Mobile:13800000000\r\n", log);
            // Entries are CRLF-separated key:value lines. The second entry has no extra fields, so
            // Text is followed directly by Date.
            Assert.Contains("Text:second\r\nDate:", log);
            // Removes the temporary folder and the log inside it.
            Directory.Delete(path, true);
        }
    }
}
