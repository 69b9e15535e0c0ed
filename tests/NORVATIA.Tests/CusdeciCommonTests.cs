/*
 * Tests a configuration store, Base64 and UTC tick helpers, field-validation regexes, a typed
 * DataSet, a pipe-separated record type, a plug-in registry, check-time defaults and exception
 * logging. Most tests run entirely in memory. The config tests each write a uniquely named
 * temporary file and delete it afterwards. The logging test runs its log calls in a separate
 * AppDomain whose base directory ends in a separator. It then reads the error log file that those
 * calls wrote.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;
using Obvolor.CUSDECI.Common.Config;
using Xunit;

namespace NORVATIA.Tests
{
    public class CusdeciCommonTests
    {
        /// <summary>
        /// Each call gives a new unique name, so tests never share a store. The file on disk is
        /// this name plus ".CUSDECI", as the deletes below show.
        /// </summary>
        private static string NewConfigName()
        {
            return Path.Combine(Path.GetTempPath(), "cusdeci" + Guid.NewGuid().ToString("N")) + "\\client";
        }

        [Fact]
        public void ConfigKeepsStringsAndBytesAcrossCloseAndReopen()
        {
            string name = NewConfigName();
            CConfig config = new CConfig(name);
            // Open must come before any SetProperty; ConfigRefusesSetsItCannotStore shows that
            // setting on an unopened config throws.
            config.Open();
            config.SetProperty("User", "张三");
            config.SetProperty("Key", new byte[] { 1, 20, 255 });
            config.SetProperty("Empty", "");
            config.Close();

            // A fresh instance on the same name reads back only what the first Close wrote to
            // disk.
            config = new CConfig(name);
            config.Open();
            byte[] bytes;
            config.GetProperty("Key", out bytes);
            Assert.Equal(new byte[] { 1, 20, 255 }, bytes);
            // Read as a string, bytes come back as decimal values, each followed by an apostrophe:
            // bytes 1, 20 and 255 give "1'20'255'".
            Assert.Equal("1'20'255'", config.GetProperty("Key"));
            Assert.Equal("张三", config.GetProperty("User"));
            // a key saved with an empty value is set again, not dropped
            config.SetProperty("Empty", "x");
            Assert.Equal("x", config.GetProperty("Empty"));
            // 256 does not fit in a byte, so reading this value as bytes throws a plain Exception
            // whose message is "Error".
            config.SetProperty("Bad", "1'256'");
            Assert.Equal("Error", Assert.Throws<Exception>(() => config.GetProperty("Bad", out bytes)).Message);
            config.Close();
            File.Delete(name + ".CUSDECI");
            // Closing again after the file was deleted must not write it back.
            config.Close();
            Assert.False(File.Exists(name + ".CUSDECI"));

            // a name without a folder is kept in the current directory
            string plain = "cusdeci" + Guid.NewGuid().ToString("N");
            // Open alone creates the file, even with no property set.
            new CConfig(plain).Open();
            Assert.True(File.Exists(plain + ".CUSDECI"));
            File.Delete(plain + ".CUSDECI");
        }

        [Fact]
        public void ConfigRefusesSetsItCannotStore()
        {
            CConfig config = new CConfig(NewConfigName());
            // Before Open, a read gives an empty string, while a set or a remove throws.
            Assert.Equal("", config.GetProperty("User"));
            Assert.Throws<Exception>(() => config.SetProperty("User", "x"));
            Assert.Throws<Exception>(() => config.RemoveProperty("User"));

            config.Open();
            Assert.False(config.HaveProPerty("User"));
            // A key containing an apostrophe makes set and remove throw an XPath error. A read
            // with the same key gives an empty string instead of throwing.
            Assert.ThrowsAny<System.Xml.XPath.XPathException>(() => config.SetProperty("O'Brien", "x"));
            Assert.Equal("", config.GetProperty("O'Brien"));
            Assert.ThrowsAny<System.Xml.XPath.XPathException>(() => config.RemoveProperty("O'Brien"));
        }

        [Fact]
        public void Base64AndUtcTicksRoundTrip()
        {
            Assert.Equal("报关单 abc", CBase64.BaseDecode(CBase64.BaseEncode("报关单 abc")));
            // Non-Base64 input raises FormatException from decoding rather than giving back text.
            Assert.Throws<FormatException>(() => CBase64.BaseDecode("不是base64"));

            foreach (DateTime local in new[] { new DateTime(2021, 3, 28, 1, 30, 0, DateTimeKind.Local), new DateTime(2021, 10, 31, 3, 30, 0, DateTimeKind.Local) })
            {
                // The value must survive local to UTC ticks and back unchanged, and it must come
                // back with Local kind, not Utc or Unspecified.
                DateTime back = DateTimeConvert.ConvertToLocalTime(DateTimeConvert.ConvertToUTCTicks(local));
                Assert.Equal(local, back);
                Assert.Equal(DateTimeKind.Local, back.Kind);
            }
        }

        [Fact]
        public void FieldRegexesAcceptAndReject()
        {
            // digitregex takes only ASCII digits; full-width digits pass numregex but fail
            // digitregex.
            Assert.True(Constants.digitregex.IsMatch("0123") && !Constants.digitregex.IsMatch("１２") && Constants.numregex.IsMatch("１２"));
            Assert.True(Constants.realregex.IsMatch("1234.465") && Constants.realregex.IsMatch("12,5") && Constants.realregex.IsMatch("7"));
            // A letter inside the number, or a point with no digits after it, is rejected.
            Assert.False(Constants.realregex.IsMatch("1x5") || Constants.realregex.IsMatch("1."));
            Assert.True(Constants.real14_5regex.IsMatch("12345678901234.12345") && Constants.real14_5regex.IsMatch(".5"));
            // Five decimals are allowed but six are not. A bare zero or a leading zero fails this
            // pattern, while the Z variant below accepts "0.0".
            Assert.False(Constants.real14_5regex.IsMatch("0") || Constants.real14_5regex.IsMatch("01") || Constants.real14_5regex.IsMatch("1.123456"));
            Assert.True(Constants.real14_5Zregex.IsMatch("0.0") && !Constants.real14_5Zregex.IsMatch("123456789012345"));
            Assert.True(Constants.coderegex.IsMatch("A1b2") && !Constants.coderegex.IsMatch("A-1"));
            Assert.True(Constants.charactersregex.IsMatch("报关") && !Constants.charactersregex.IsMatch("报关1"));
            // Day 31 in February passes, so the pattern checks only the month and day ranges, not
            // the calendar.
            Assert.True(Constants.dateregex.IsMatch("2020-02-31") && !Constants.dateregex.IsMatch("2020-13-01"));
            Assert.True(Constants.preentryidregex.IsMatch("123456789") && !Constants.preentryidregex.IsMatch("12345678"));
            Assert.True(Constants.ieportregex.IsMatch("0101") && Constants.ieportregex.IsMatch("2912") && Constants.ieportregex.IsMatch("6834"));
            // These four-character strings with a pipe in them are rejected, and so is 0301.
            Assert.False(Constants.ieportregex.IsMatch("0|12") || Constants.ieportregex.IsMatch("2|12") || Constants.ieportregex.IsMatch("6|34") || Constants.ieportregex.IsMatch("0301"));
        }

        [Fact]
        public void DecDataHoldsFormHeadAndDecResultRows()
        {
            DEC_DATA data = new DEC_DATA();
            // The 58-parameter overload is found by reflection so that it can be called without
            // writing every argument. Each parameter gets its own name as its value, so every
            // column should end up holding the name of its parameter.
            MethodInfo add = typeof(DEC_DATA.FORM_HEADDataTable).GetMethods().Single(m => m.Name == "AddFORM_HEADRow" && m.GetParameters().Length == 58);
            string[] names = add.GetParameters().Select(p => p.Name).ToArray();
            int changed = 0;
            // Counts only Add actions, so the single insert must raise exactly one such event.
            data.FORM_HEAD.FORM_HEADRowChanged += (s, e) => { if (e.Action == DataRowAction.Add) changed++; };
            DEC_DATA.FORM_HEADRow row = (DEC_DATA.FORM_HEADRow)add.Invoke(data.FORM_HEAD, names);
            Assert.Equal(1, changed);
            Assert.Same(row, data.FORM_HEAD[0]);
            foreach (string name in names)
            {
                Assert.Equal(name, typeof(DEC_DATA.FORM_HEADRow).GetProperty(name).GetValue(row));
            }
            row.SetAGENT_CODENull();
            Assert.True(row.IsAGENT_CODENull());
            // Reading a typed column that is null throws StrongTypingException; callers must check
            // IsAGENT_CODENull first.
            Assert.Throws<StrongTypingException>(() => row.AGENT_CODE);

            DEC_DATA.FORM_HEADRow deleted = null;
            data.FORM_HEAD.FORM_HEADRowDeleted += (s, e) => deleted = e.Row;
            row.Delete();
            Assert.Same(row, deleted);

            // The row is built untyped, and D_DATE is never set, so it stays null.
            DataRow result = data.DEC_RESULT.NewRow();
            result["VOYAGE_NO"] = "V01";
            data.DEC_RESULT.Rows.Add(result);
            Assert.False(data.DEC_RESULT[0].IsVOYAGE_NONull());
            data.DEC_RESULT[0].SetVOYAGE_NONull();
            Assert.True(data.DEC_RESULT[0].IsVOYAGE_NONull() && data.DEC_RESULT[0].IsD_DATENull());
        }

        [Fact]
        public void HandbookRecordFormatsAndParses()
        {
            Mnl_Hd_Rec rec = new Mnl_Hd_Rec();
            foreach (PropertyInfo p in typeof(Mnl_Hd_Rec).GetProperties())
            {
                // Each property holds its own name, which makes any field swapped during
                // formatting or parsing show up in the comparison.
                p.SetValue(rec, p.Name);
            }
            string text = rec.ToString();
            // 27 separators in the text.
            Assert.Equal(27, text.Count(c => c == '|'));
            Assert.Equal(text, new Mnl_Hd_Rec(text).ToString());
            // Text appended after the formatted record does not change ManualFile.
            Assert.Equal("ManualFile", new Mnl_Hd_Rec(text + "extra|more").ManualFile);

            // A null source gives all-empty fields; the output still has every separator.
            Assert.Equal(new string('|', 27), new Mnl_Hd_Rec(null).ToString());
            Mnl_Hd_Rec shortRec = new Mnl_Hd_Rec("A|B");
            // Fields are positional: Wmanual_No is the second field, so "A|B" puts B there, and
            // fields past the input are empty.
            Assert.Equal("B", shortRec.Wmanual_No);
            Assert.Equal("", shortRec.Wtrade_Co);

            // Values are written without escaping, so a pipe inside Wmanual_No splits it on
            // reparse. A lands in Wmanual_No and B moves into Wtrade_Co, the field after it.
            rec.Wmanual_No = "A|B";
            Mnl_Hd_Rec shifted = new Mnl_Hd_Rec(rec.ToString());
            Assert.Equal("A", shifted.Wmanual_No);
            Assert.Equal("B", shifted.Wtrade_Co);
        }

        /// <summary>
        /// Minimal unit used only to fill the registry by ID.
        /// </summary>
        private class Unit : ICUSDECIUnit
        {
            public string ID { get; set; }
        }

        [Fact]
        public void PlugInRegistryFindsUnitsAndNames()
        {
            CUSDECICollection units = new CUSDECICollection();
            Unit first = new Unit { ID = "EMS" };
            units.AddICUSDECIUnit(first);
            // A second unit with the same ID is accepted, but lookup returns the first one added.
            units.AddICUSDECIUnit(new Unit { ID = "EMS" });
            Assert.Same(first, units.GetICUSDECIUnitByID("EMS"));
            // ID lookup is case-sensitive.
            Assert.Null(units.GetICUSDECIUnitByID("ems"));
            units.Insert(0, "not a unit");
            // With an item that is not a unit placed first, the lookup gives null even though a
            // matching unit follows it.
            Assert.Null(units.GetICUSDECIUnitByID("EMS"));

            new UnitList();
            new UnitList();
            // Building UnitList twice still leaves 18 names, so the shared Name table does not
            // grow with each instance.
            Assert.Equal(18, UnitList.Name.Count);
            Assert.Equal("SendRsv\\com.obvolor.cusdeci.logical.ems.dll", UnitList.Name["EMS"]);

            ConfigCollection items = new ConfigCollection();
            foreach (string v in new[] { "a", "b", "a" })
            {
                items.Add(new ConfigItem { ConfigValue = v });
            }
            // Removal matches by ConfigValue on a new instance and takes out only the first "a",
            // leaving "b" then "a".
            items.RemoveItem(new ConfigItem { ConfigValue = "a" });
            Assert.Equal(new[] { "b", "a" }, items.Cast<ConfigItem>().Select(i => i.ConfigValue));
        }

        [Fact]
        public void CheckTimeIniRestoresDefaults()
        {
            CheckTime time = new CheckTime { Check = "true", CachTime = "5", OutTime = "1", Logtime = "1", IcCheckTime = "1", DeclNo = "1" };
            // ini resets Check to "false" and CachTime to "2", and clears the other four fields.
            time.ini();
            Assert.Equal("false|2||||", string.Join("|", time.Check, time.CachTime, time.OutTime, time.Logtime, time.IcCheckTime, time.DeclNo));
        }

        [Fact]
        public void ExceptionLogsThroughLogFactoryToErrorFile()
        {
            // LogFactory appends its paths to BaseDirectory, which ends with a separator in a program's own
            // domain but not in the one xunit runs in here: log from a domain set up like the program's.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            // The new domain runs the logging code with a base directory that ends in a separator.
            AppDomain domain = AppDomain.CreateDomain("cusdeci", null, new AppDomainSetup { ApplicationBase = baseDir });
            string id = Guid.NewGuid().ToString("N");
            // DoCallBack takes a static delegate with no arguments, so the id crosses into the
            // domain as domain data.
            domain.SetData("id", id);
            domain.DoCallBack(LogTwoErrors);
            AppDomain.Unload(domain);

            // The error log lives under the base directory at PlugIn/CUSDECI/log/error/log.
            string log = File.ReadAllText(Path.Combine(baseDir, "PlugIn", "CUSDECI", "log", "error", "log"));
            // Each entry is "(CUSDECI Error-" plus the error code, then ")", the message, and an
            // InnerException part. Without an inner exception that part is "[InnerException:
            // null]". With one, it holds the inner exception's type name and quoted message, such
            // as IOException("disk").
            Assert.Contains("(CUSDECI Error-ConfigError)" + id + "[InnerException: null]", log);
            Assert.Contains("(CUSDECI Error-DataError)" + id + "[InnerException:System.IO.IOException(\"disk\")]", log);
        }

        private static void LogTwoErrors()
        {
            // Runs inside the new domain and reads the id stored there by the caller.
            string id = (string)AppDomain.CurrentDomain.GetData("id");
            new CusdeciException(ErrorCode.ConfigError, id, LogFactory.logMain).Log();
            new CusdeciException(ErrorCode.DataError, id, LogFactory.logMain, new IOException("disk")).Log();
        }
    }
}
