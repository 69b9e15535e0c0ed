/*
 * Drives the example site's pages through an in-process host. Each test seeds users, and sometimes
 * depots and role rights, with plain SQL under a department code unique to that test instance. It
 * signs in through Login.aspx to get a session cookie, then requests Default.aspx with that cookie
 * and checks the status, the redirect target and the rendered HTML. Get wraps the host's Process
 * call and picks out the Location header and the name=value part of Set-Cookie; SignIn builds on
 * Get and on the shared Sql helper. Dispose deletes every row keyed by the department after each
 * test, and the host is created once and shared by all tests of the class.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Examples;
using Xunit;
using static NORVATIA.Tests.TestDb;

namespace NORVATIA.Tests
{
    /// <summary>
    /// 008 BasePage through the example site's pages (examples/SiteCommon), each request served by Mono's ASP.NET in
    /// the site's own application domain. Users, their department's depots and their role rights on the bill page's
    /// module (101) are rows of this test's own department, deleted afterwards.
    /// </summary>
    public class SiteCommonTests : IDisposable
    {
        /// <summary>
        /// Lazy, so the host is built on first use and then reused by every test of the class. The
        /// path climbs four directories from the test binaries' folder to the example site's build
        /// output.
        /// </summary>
        private static readonly Lazy<SiteHost> Host = new Lazy<SiteHost>(() =>
            SiteHost.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/SiteCommon/bin/Debug")));
        /// <summary>
        /// 'S' plus the first seven hex digits of a new GUID, e.g. S3f9a1c2, eight characters in
        /// all. xUnit builds a new instance per test, so each test gets its own department, and
        /// Dispose deletes by it.
        /// </summary>
        private readonly string dept = "S" + Guid.NewGuid().ToString("N").Substring(0, 7);

        /// <summary>
        /// What one request returned: the status code, the Location header, the cookie pair from
        /// Set-Cookie and the body as UTF-8 text. For sign-ins it also holds the new user's id.
        /// </summary>
        private class Reply
        {
            public int Status;
            public string Location, Cookie, Body, User;
        }

        private static Reply Get(string pathAndQuery, string cookie = null)
        {
            Reply reply = new Reply();
            string[][] headers;
            byte[] body = Host.Value.Process("GET", "127.0.0.1", pathAndQuery, cookie == null ? new string[0][] : new[] { new[] { "Cookie", cookie } },
                null, out reply.Status, out headers);
            reply.Location = Array.Find(headers, h => h[0] == "Location")?[1];
            reply.Cookie = Array.Find(headers, h => h[0] == "Set-Cookie")?[1].Split(';')[0];
            reply.Body = Encoding.UTF8.GetString(body);
            return reply;
        }

        /// <summary>Signs in a new user of this department with the given right on module 101 (none when null).</summary>
        private Reply SignIn(string depot, int? right, string backurl = "")
        {
            // Inserts the user and reads its identity back with SELECT @@IDENTITY. A null depot
            // reaches the database as DBNull through the Sql helper.
            int id = Convert.ToInt32(Sql("INSERT INTO sys_user_info (DeptID, DepotCode) VALUES (@p0, @p1); SELECT @@IDENTITY", dept, depot));
            // The role id is the negated user id, e.g. user 512 gets role -512, so every user has
            // a private role. Dispose finds these rights by the same negation, and the right is
            // granted on module 101 only.
            if (right != null)
                Sql("INSERT INTO sys_user_to_role (UserID, RoleID) VALUES (@p0, @p1); INSERT INTO Sys_Role_Right (RoleId, ModuleId, RightId) VALUES (@p1, 101, @p2)", id, -id, right);
            // Login.aspx signs in the user whose id is in the query string. backurl is appended as
            // given, so callers pass it already URL-encoded. A 302 is required, and its cookie is
            // what later requests present.
            Reply reply = Get("/Login.aspx?user=" + id + "&backurl=" + backurl);
            Assert.Equal(302, reply.Status);
            reply.User = id.ToString();
            return reply;
        }

        private void AddDepots()
        {
            Sql("INSERT INTO Sys_Dept_Ware (Deptid, WareCode, WareName) VALUES (@p0, @p1, '一号库'), (@p0, @p2, '二号库')", dept, dept + "W1", dept + "W2");
        }

        public void Dispose()
        {
            // Rights and role links are found through the department's user rows, so they must be
            // deleted while those users still exist; users go after them, and depots last.
            Sql("DELETE FROM Sys_Role_Right WHERE RoleId IN (SELECT -ID FROM sys_user_info WHERE DeptID = @p0); " +
                "DELETE FROM sys_user_to_role WHERE UserID IN (SELECT ID FROM sys_user_info WHERE DeptID = @p0); " +
                "DELETE FROM sys_user_info WHERE DeptID = @p0; DELETE FROM Sys_Dept_Ware WHERE Deptid = @p0", dept);
        }

        [Fact]
        public void WithoutAUserThePageSendsTheBrowserToSignInWithTheWholeAddressAndAUserGetsThePage()
        {
            // Without a cookie the page answers with a script rather than a redirect status. Its
            // backurl holds the whole requested address, host included, encoded with lowercase
            // escapes.
            Reply reply = Get("/Default.aspx?a=1&b=2");
            Assert.Equal("<script>alert('你还未登录或者登录超时，请重新登录');window.top.location.href='Login.aspx?backurl=http%3a%2f%2f127.0.0.1%2fDefault.aspx%3fa%3d1%26b%3d2';</script>", reply.Body);

            // The still-encoded backurl is lifted out of the script and handed back to Login,
            // which must redirect to the decoded original address.
            Reply signIn = SignIn(null, 1, Regex.Match(reply.Body, "backurl=([^']*)").Groups[1].Value);
            Assert.Equal("http://127.0.0.1/Default.aspx?a=1&b=2", signIn.Location);
            reply = Get("/Default.aspx?a=1&b=2", signIn.Cookie);
            Assert.Equal(200, reply.Status);
            // Right 1 is granted, and the label shows that right number with its text.
            Assert.Contains("<span id=\"lblRight\">1 只读</span>", reply.Body);
        }

        [Fact]
        public void TheConfiguredScriptsAndThenTheInlineOneOpenTheHead()
        {
            // The configured site.js comes first, then the inline script, and both come before the
            // page's own meta and title, at the very start of head.
            Assert.Contains("<head><script src=\"site.js\" type=\"text/javascript\"></script><script language='javascript'>var CUSTOMS_LEFT_2 = '22';</script><meta charset=\"utf-8\"/><title>",
                Get("/Login.aspx").Body);
        }

        [Fact]
        public void AnUnhandledErrorLeavesOnlyTheErrorTableWithTheInnermostMessageEncoded()
        {
            // fail=a%26b makes the page throw with the message a&b. The body must begin with the
            // error layout, show the message HTML-encoded as a&amp;b, and keep none of the page's
            // normal labels.
            string body = Get("/Default.aspx?fail=a%26b", SignIn(null, 1).Cookie).Body;
            Assert.StartsWith("<br><br><br><br><br><br><div align='center'>", body);
            Assert.Contains("<font size='2'><b>a&amp;b</b></font>", body);
            Assert.DoesNotContain("保存失败", body);
            Assert.DoesNotContain("入库单号", body);
        }

        [Fact]
        public void TheBillFillsItsControlsAndClearEmptiesTextBoxesAndLists()
        {
            AddDepots();
            // Right 7 with depot W2: the form is filled, and W2 is preselected among the
            // department's two depots.
            Reply signIn = SignIn(dept + "W2", 7);
            string body = Get("/Default.aspx", signIn.Cookie).Body;
            Assert.Contains("<input type=\"text\" value=\"RI0001\" name=\"bill_RegInNo\"", body);
            Assert.Contains("<input type=\"text\" value=\"示例\" name=\"bill_Remark1\"", body);
            Assert.Contains("<option selected=\"selected\" value=\"" + dept + "W2\">二号库</option>", body);
            Assert.Contains("<span id=\"bill_CreateBy\">" + signIn.User + "</span>", body);

            // clear=1 renders the text boxes with no value attribute and resets the depot list to
            // its blank-valued first entry. The CreateBy label still shows the user.
            body = Get("/Default.aspx?clear=1", signIn.Cookie).Body;
            Assert.Contains("<input type=\"text\" name=\"bill_RegInNo\"", body);
            Assert.Contains("<input type=\"text\" name=\"bill_Remark1\"", body);
            Assert.Contains("<option selected=\"selected\" value=\"\">--请选择--</option>", body);
            Assert.Contains("<span id=\"bill_CreateBy\">" + signIn.User + "</span>", body);
        }

        [Fact]
        public void TheModuleRightDecidesAccessEditingAndTheDepotList()
        {
            AddDepots();
            // Right 3: the page shows, save is disabled, and the department's depots are listed.
            string body = Get("/Default.aspx", SignIn(null, 3).Cookie).Body;
            Assert.Contains("<span id=\"lblRight\">3 只读</span>", body);
            Assert.Contains("<input type=\"submit\" name=\"btnSave\" value=\"保存\" disabled=\"disabled\" id=\"btnSave\"", body);
            Assert.Contains("<option value=\"" + dept + "W1\">一号库</option>", body);

            // Right 4: save is enabled, and the department's depots are absent from the list.
            body = Get("/Default.aspx", SignIn(null, 4).Cookie).Body;
            Assert.Contains("<span id=\"lblRight\">4 可编辑</span>", body);
            Assert.Contains("<input type=\"submit\" name=\"btnSave\" value=\"保存\" id=\"btnSave\" />", body);
            Assert.DoesNotContain(dept + "W1", body);
            Assert.Contains("<span id=\"lblRight\">8 只读</span>", Get("/Default.aspx", SignIn(null, 8).Cookie).Body);

            // A user with no right on module 101 gets a 302 to the error page carrying the message
            // in its query. The comparison ignores case because escapes may come back lowercase,
            // as in the backurl of the first test.
            Reply reply = Get("/Default.aspx", SignIn(null, null).Cookie);
            Assert.Equal(302, reply.Status);
            Assert.Equal("/errorPage.aspx?msg=" + Uri.EscapeDataString("对不起，您所属角色无权限"), reply.Location, ignoreCase: true);
            // Following that Location without any cookie shows the message on the error page
            // itself.
            Assert.Contains("对不起，您所属角色无权限", Get(reply.Location).Body);
        }
    }
}
