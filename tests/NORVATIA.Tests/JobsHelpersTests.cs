/*
 * Unit checks on three job helpers: StringHelper's split and tail functions, the print service's
 * text log, and AccessFacrory's database openers. Each assertion pins down one rule of a helper,
 * such as when a string is left whole or which log fields are dropped when empty.
 */
using System;
using System.IO;
using DotNet.Framework.Common;
using NORVATIA.Jobs.Print.LORLENEX;
using StringHelper = NORVATIA.Jobs.Print.LORLENEX.StringHelper;
using NORVATIA.Jobs.Services.Dataaccess;
using Xunit;

namespace NORVATIA.Tests
{
    public class JobsHelpersTests
    {
        [Fact]
        public void StringTruncatSplitsByItsLengthAndEndMark()
        {
            // A string longer than the second argument is cut into pieces of the third argument's
            // length joined by the end mark (4 gives ABCD, EFGH, IJ; 3 gives ABC, DEF, GHI, J). A
            // string no longer than the second argument is returned as is, and a second argument
            // of 0 raises a plain Exception.
            Assert.Equal("ABCD\r\nEFGH\r\nIJ", StringHelper.StringTruncat("ABCDEFGHIJ", 5, 4, "\r\n"));
            Assert.Equal("ABC|DEF|GHI|J", StringHelper.StringTruncat("ABCDEFGHIJ", 5, 3, "|"));
            Assert.Equal("ABCDEFGHIJ", StringHelper.StringTruncat("ABCDEFGHIJ", 5, 5, ""));
            Assert.Equal("ABC", StringHelper.StringTruncat("ABC", 5, 2, "|"));
            Assert.Throws<Exception>(() => StringHelper.StringTruncat("ABC", 0, 2, "|"));
            // GetLastStr returns the last n characters, or the whole string when it is shorter
            // than n.
            Assert.Equal("EF", new StringHelper().GetLastStr("ABCDEF", 2));
            Assert.Equal("AB", new StringHelper().GetLastStr("AB", 5));
        }

        [Fact]
        public void WriteTextLogUnderStartupPathAppendsNonEmptyFields()
        {
            string startup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Startup");
            // The expected path uses backslashes under the startup folder and is named by the day
            // of the time argument plus the job name.
            string file = startup + @"\Log\RunLog\" + "2024-03-05.Print.txt";
            File.Delete(file);
            DateTime time = new DateTime(2024, 3, 5, 8, 0, 0);
            PrintServiceLORLENEX.WriteTextLog("打印", "", time, "SUUC", "Print", startup);
            // Empty fields are left out: the first call writes Action and Result lines, the second
            // only a Message line, and each entry ends with a --- line.
            PrintServiceLORLENEX.WriteTextLog("", "no row", time, "", "Print", startup);
            string log = File.ReadAllText(file);
            Assert.Contains("Action:  打印\r\nResult:  SUUC\r\n---", log);
            Assert.Contains("\r\nMessage: no row\r\n---", log);
            Assert.DoesNotContain("Action:  \r\n", log);
        }

        [Fact]
        public void AccessFacroryOpensConfiguredDatabasesOnly()
        {
            Assert.IsType<AccessHelper>(AccessFacrory.CreateCompanyDB());
            Assert.IsType<AccessHelper>(AccessFacrory.CreateParameterDB());
            // An unconfigured database fails with a plain Exception whose message names it.
            Exception e = Assert.Throws<Exception>(() => AccessFacrory.CreateCustoms2004());
            Assert.Equal("CustomData2004数据库不存在", e.Message);
        }
    }
}
