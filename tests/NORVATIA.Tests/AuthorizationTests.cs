using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DotNet.Framework.Common;
using NORVATIA.VELRIZA.Authorization;
using Xunit;
using static NORVATIA.Tests.TestDb;

namespace NORVATIA.Tests
{
    /// <summary>
    /// 006's jobs through its BFOs against the authorization map and db/authorization.sql (SQL Server stand-in).
    /// Each test marks the rows it makes with its own tag (company CreatePerson, role CompanyID, menu SystemFlag...)
    /// and Dispose deletes them.
    /// </summary>
    public class AuthorizationTests : IDisposable
    {
        /// <summary>
        /// Eight characters: "a" plus the first seven hex digits of a new Guid, e.g. "a3f9c21b".
        /// The leading letter keeps it a valid prefix for names and login ids. Its shortness lets
        /// suffixes like tag + n or tag + "x" stay distinct and still fit.
        /// </summary>
        private readonly string tag = "a" + Guid.NewGuid().ToString("N").Substring(0, 7);
        /// <summary>
        /// Per-test counter that NewCompany bumps, so the first company is named tag + "公司1" with
        /// code tag + "1", the second tag + "公司2", and so on.
        /// </summary>
        private int n;

        /// <summary>
        /// Link-table deletes come first because they find their rows through a subquery on the
        /// tagged parent (role, menu, user, group). Deleting the parents first would leave those
        /// links unreachable. Links store ids as strings, hence the CAST. Sys_Role_Right has an
        /// integer RoleId and needs none.
        /// </summary>
        private static readonly string[] Cleanup =
        {
            "DELETE FROM T_LOG_SQL WHERE OperationUser IN (SELECT CAST(ID AS CHAR) FROM sys_user_info WHERE CreatePerson = @p0)",
            "DELETE FROM sys_user_to_role WHERE RoleID IN (SELECT CAST(ID AS CHAR) FROM sys_role WHERE CompanyID = @p0)",
            "DELETE FROM sys_role_to_menu WHERE MenuID IN (SELECT CAST(ID AS CHAR) FROM sys_menu WHERE SystemFlag = @p0)",
            "DELETE FROM sys_role_to_dept WHERE RoleID IN (SELECT CAST(ID AS CHAR) FROM sys_role WHERE CompanyID = @p0)",
            "DELETE FROM Sys_Role_Right WHERE RoleId IN (SELECT ID FROM sys_role WHERE CompanyID = @p0)",
            "DELETE FROM SysCustGroupCust WHERE CustGroupid IN (SELECT CAST(Id AS CHAR) FROM SysCustGroup WHERE CreateBy = @p0)",
            "DELETE FROM sys_role_to_functions WHERE CompanyID = @p0", "DELETE FROM sys_role WHERE CompanyID = @p0",
            "DELETE FROM sys_user_info WHERE CreatePerson = @p0", "DELETE FROM sys_company WHERE CreatePerson = @p0",
            "DELETE FROM sys_menu WHERE SystemFlag = @p0", "DELETE FROM sys_system_info WHERE SystemFlag = @p0",
            "DELETE FROM sys_functions WHERE PageName = @p0", "DELETE FROM sys_dept WHERE CompanyID = @p0",
            "DELETE FROM Sys_Dept_Ware WHERE WareName = @p0", "DELETE FROM T_DEPOT_INFO WHERE DepotName = @p0",
            "DELETE FROM SysCustGroup WHERE CreateBy = @p0", "DELETE FROM Sys_Right WHERE NameC = @p0",
            "DELETE FROM sys_owned_brokers WHERE CopType = @p0", "DELETE FROM sys_log_info WHERE create_person = @p0",
            "DELETE FROM sys_default_value WHERE CompanyID = @p0", "DELETE FROM sys_switch_config WHERE switch_name = @p0",
            "DELETE FROM sys_flow_name WHERE company_id = @p0", "DELETE FROM sys_fee_name WHERE company_id = @p0"
        };

        /// <summary>
        /// xUnit calls this after every test, whether it passed or failed, so rows left by a failed
        /// assertion are still removed.
        /// </summary>
        public void Dispose()
        {
            // Each statement runs on its own, in array order, with the tag bound to @p0.
            foreach (string sql in Cleanup) Sql(sql, tag);
        }

        /// <summary>
        /// status "0" gives a company whose registration is not approved. Negative days gives one
        /// already past its ValidateDate. type is stored as CompanyType, e.g. "|A|B|". The returned
        /// object is read for LoginCode, which Insert fills in, since it is not set here.
        /// </summary>
        private sys_company NewCompany(string status = "1", int days = 30, string type = null)
        {
            n++;
            // CreatePerson = tag is the column Cleanup uses to remove the company.
            sys_company c = new sys_company { CompanyName = tag + "公司" + n, CompanyCode = tag + n, CompanyType = type, Status = status,
                Flag = "A", ValidateDate = DateTime.Now.AddDays(days), CreateDate = DateTime.Now, CreatePerson = tag };
            // Insert returns a positive value on success; asserting here stops a test at setup
            // instead of failing later with a confusing lookup.
            Assert.True(new CompanyBFO().Insert(c) > 0);
            return c;
        }

        /// <summary>
        /// company is the company's LoginCode, the same value the login calls take. The password is
        /// stored encrypted with Encryptor.EncryptString, while the logins below are given the
        /// plain text.
        /// </summary>
        private sys_user_info NewUser(string company, string login, string pw = "pw", string dept = null, string group = null)
        {
            sys_user_info u = new sys_user_info { LoginID = login, Password = Encryptor.EncryptString(pw), CompanyID = company, DeptID = dept,
                CustGroupID = group, RealName = "张三", Flag = "A", CreateDate = DateTime.Now, CreatePerson = tag };
            // Callers read u.ID afterwards, so they rely on Insert setting the new id on the
            // entity.
            Assert.True(new UserInfoBFO().Insert(u) > 0);
            return u;
        }

        /// <summary>
        /// CompanyID = tag is what Cleanup and the role-link deletes key on. The name is tag + name
        /// so two roles in one test (names "1" and "2") do not collide for CheckName. The return
        /// value is the new role id.
        /// </summary>
        private int NewRole(string name = "r")
        {
            return new RoleBFO().Insert(new sys_role { RoleName = tag + name, CompanyID = tag, CreateDate = DateTime.Now });
        }

        /// <summary>
        /// parent 0 makes a top-level menu. SystemFlag = tag ties the menu to Cleanup and to the
        /// tagged sys_system_info row. The PagePath is built from tag and name so each menu gets
        /// its own page.
        /// </summary>
        private int NewMenu(string name, int parent = 0, int order = 0)
        {
            return new MenuBFO().Insert(new sys_menu { MenuName = name, ParentID = parent.ToString(), OrderNo = order, SystemFlag = tag,
                PagePath = "/" + tag + "/" + name + ".aspx" });
        }

        private void Grant(int userId, int roleId)
        {
            Assert.True(new UserToRoleBFO().Insert(new sys_user_to_role { UserID = userId.ToString(), RoleID = roleId.ToString() }) > 0);
        }

        /// <summary>
        /// Returns the new Sys_Role_Right id. right is combined with other roles' rights per
        /// module, and delFlag 1 keeps a row out of that combination (see the test that expects 7).
        /// </summary>
        private int RoleRight(int roleId, int moduleId, int right, int delFlag = 0)
        {
            return new SysRoleRightBFO().Insert(new Sys_Role_Right { RoleId = roleId, ModuleId = moduleId, RightId = right, DelFlag = delFlag });
        }

        /// <summary>
        /// Every column is a string column. Each row array is added as the values of one row, in
        /// column order, so a row must not have more entries than there are columns.
        /// </summary>
        private static DataTable Table(string[] columns, params string[][] rows)
        {
            DataTable dt = new DataTable();
            foreach (string c in columns) dt.Columns.Add(c);
            foreach (string[] r in rows) dt.Rows.Add(r);
            return dt;
        }

        /// <summary>
        /// Login(login, password, companyLoginCode) reports through Code and Result. Code "0" with
        /// the user id in Result means success. The cases below check the company first, then the
        /// user within that company.
        /// </summary>
        [Fact]
        public void WebLoginChecksCompanyThenUserOfThatCompany()
        {
            string a = NewCompany().LoginCode, b = NewCompany().LoginCode;
            // Both companies get a user with the same LoginID but different passwords, so a
            // correct answer proves the lookup is scoped to the company given.
            int ua = NewUser(a, tag, "pa").ID, ub = NewUser(b, tag, "pb").ID;
            UserInfoBFO bfo = new UserInfoBFO();
            Assert.Equal(new[] { "0", ua.ToString() }, new[] { bfo.Login(tag, "pa", a).Code, bfo.Login(tag, "pa", a).Result });
            Assert.Equal(ub.ToString(), bfo.Login(tag, "pb", b).Result);
            // b's password against company a finds a's user and fails on the password, giving the
            // password message rather than the unknown-user one.
            Assert.Equal("密码输入错误", bfo.Login(tag, "pb", a).Result);
            // An empty password gives Code "999".
            Assert.Equal("999", bfo.Login(tag, "", a).Code);
            Assert.Equal("企业编码错误", bfo.Login(tag, "pa", "x" + tag).Result);
            // These two companies have no user named tag at all. The status and expiry messages
            // therefore come from company checks that run before any user lookup.
            Assert.Equal("注册未通过审核", bfo.Login(tag, "pa", NewCompany("0").LoginCode).Result);
            Assert.Equal("已超过有效期限", bfo.Login(tag, "pa", NewCompany("1", -1).LoginCode).Result);
            Assert.Equal("用户名或密码错误", bfo.Login(tag + "x", "pa", a).Result);
            // Delete is a soft delete (Flag "D", see UserMaintenance). A deleted user's login then
            // yields Code "-1".
            Assert.True(bfo.Delete(ua));
            Assert.Equal("-1", bfo.Login(tag, "pa", a).Code);
        }

        /// <summary>
        /// Covers the other login overloads. These take the company LoginCode first and report
        /// through an out message, which holds the user id on success.
        /// </summary>
        [Fact]
        public void CodeWeChatAndPdaLogins()
        {
            sys_company c = NewCompany();
            int id = NewUser(c.LoginCode, tag, "pw").ID;
            // A second company has a user with the same login id and password "other". Using
            // "other" against c must still fail, which shows these overloads scope by company too.
            NewUser(NewCompany().LoginCode, tag, "other");
            UserInfoBFO bfo = new UserInfoBFO();
            string msg, name;
            Assert.True(bfo.Login(c.LoginCode, tag, "pw", out msg));
            Assert.Equal(id.ToString(), msg);
            // With the trailing true, the password is passed already encrypted and is accepted as
            // such.
            Assert.True(bfo.Login(c.LoginCode, tag, Encryptor.EncryptString("pw"), out msg, true));
            Assert.False(bfo.Login(c.LoginCode, tag, "other", out msg));
            Assert.Equal("密码输入错误", msg);
            Assert.True(bfo.LoginWeChat(c.LoginCode, tag, "pw", out msg));
            Assert.False(bfo.LoginWeChat("x" + tag, tag, "pw", out msg));
            Assert.Equal("企业编码不存在", msg);

            // PDALogin returns the user entity, with its ID, for both a good and a bad password.
            // msg and name carry the outcome and the company name.
            Assert.Equal(id, bfo.PDALogin(c.LoginCode, tag, "pw", out msg, out name).ID);
            Assert.Equal(new[] { "error", c.CompanyName }, new[] { msg, name });
            Assert.Equal(id, bfo.PDALogin(c.LoginCode, tag, "bad", out msg, out name).ID);
            Assert.Equal("密码输入错误", msg);
        }

        /// <summary>
        /// One user holds two roles. r1 reaches the page menu, r2 owns one of the page's two
        /// buttons, and both roles hold module rights. Each read below must merge what the two
        /// roles give.
        /// </summary>
        [Fact]
        public void SignedInUserGetsLoginInfoMenusSystemsButtonsAndCombinedRights()
        {
            sys_company c = NewCompany();
            int dept = new DeptBFO().Insert(new sys_dept { DeptName = "仓储部", CompanyID = tag, ParentID = "0" });
            sys_user_info u = NewUser(c.LoginCode, tag, dept: dept.ToString());
            int r1 = NewRole("1"), r2 = NewRole("2");
            Grant(u.ID, r1);
            Grant(u.ID, r2);
            int root = NewMenu("root"), page = NewMenu("page", root);
            // Only the page is linked. RoleToMenuBFO.Insert also links its ancestors (see
            // RoleMenusAddAndPruneParentLinks), which is why root appears in SelectByUser.
            new RoleToMenuBFO().Insert(new sys_role_to_menu { RoleID = r1.ToString(), MenuID = page.ToString() });
            // Gives the menus' SystemFlag a system row, so SelectSystemInfoBy can return it for
            // this user.
            Sql("INSERT INTO sys_system_info (SystemFlag, SystemName, OrderNo) VALUES (@p0, @p0, 1)", tag);
            int button = new FunctionBFO().Insert(new sys_functions { Name = "保存", ControlID = "btnSave", MenuID = page.ToString(), PageName = tag, PagePath = "/p.aspx" });
            new FunctionBFO().Insert(new sys_functions { Name = "删除", ControlID = "btnDel", MenuID = page.ToString(), PageName = tag, PagePath = "/p.aspx" });
            new RoleFunctionBFO().Insert(new sys_role_to_functions { RoleID = r2.ToString(), FunctionID = button.ToString(), CompanyID = tag });
            // For page: r1 gives 3 and r2 gives 4, combining to 7. r2's 8 has DelFlag 1 and is
            // left out. root only gets 1 from r2.
            RoleRight(r1, page, 3);
            RoleRight(r2, page, 4);
            RoleRight(r2, page, 8, 1);
            RoleRight(r2, root, 1);

            // Reading the login info also writes a '系统登录' row to T_LOG_SQL for this user, counted
            // below. That is why Cleanup starts with T_LOG_SQL.
            DataRow info = new UserInfoBFO().SelectUserLoginInfo(u.ID.ToString()).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { u.ID.ToString(), c.CompanyName, "仓储部" }, new[] { info["UserID"], info["CompanyName"], info["DeptName"] });
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM T_LOG_SQL WHERE OperationUser = @p0 AND MenuName = '系统登录'", u.ID.ToString())));
            // Menus come back parent first: root, then page.
            Assert.Equal(new[] { root, page }, new MenuBFO().SelectByUser(u.ID).Select(m => m.ID));
            Assert.Equal(tag, new SystemInfoBFO().SelectSystemInfoBy(u.ID.ToString()).Single().SystemFlag);
            // Both buttons sit on /p.aspx, but only btnSave is linked to one of the user's roles.
            Assert.Equal("btnSave", new FunctionBFO().SelectByUser(u.ID.ToString(), "/p.aspx").Single().ControlID);
            IList<Sys_Role_Right> rights = new SysRoleRightBFO().GetRoleRightByUser(u.ID);
            // One merged right per module: root 1, page 3 combined with 4 = 7.
            Assert.Equal(new int?[] { 1, 7 }, new[] { root, page }.Select(m => rights.Single(r => r.ModuleId == m).RightId));
        }

        /// <summary>
        /// CheckUserRightEdit(userId, right, ownerId, depotCode). With the user as owner, "6"
        /// passes and "3" fails. With another owner, "4" passes only when the depot belongs to the
        /// user's department; "0" fails.
        /// </summary>
        [Fact]
        public void EditRightIsExactlyOneAndDepotListFollowsTheAddRight()
        {
            // DeptID = tag, so the two depots saved below under department tag become this user's
            // depots.
            sys_user_info u = NewUser(NewCompany().LoginCode, tag, dept: tag);
            SysDeptWareBFO wares = new SysDeptWareBFO();
            // Value is the depot code. Text is the tag, so the saved department-depot rows carry
            // it.
            wares.SaveDeptWare(Table(new[] { "Value", "Text" }, new[] { tag + "1", tag }, new[] { tag + "2", tag }), tag);
            SysRightBFO rights = new SysRightBFO();
            string id = u.ID.ToString();
            Assert.True(rights.CheckUserRightEdit(id, "6", u.ID, null));
            Assert.True(rights.CheckUserRightEdit(id, "4", u.ID + 1, tag + "1"));
            Assert.False(rights.CheckUserRightEdit(id, "4", u.ID + 1, tag + "3"));
            Assert.False(rights.CheckUserRightEdit(id, "3", u.ID, tag + "1"));
            Assert.False(rights.CheckUserRightEdit(id, "0", null, null));

            // The second argument picks the right being asked about. "2" lists the department's
            // depots in code order, while "5" lists none.
            DataTable depots = wares.SelectSysDeptWareByUserId(id, "2");
            Assert.Equal(new[] { tag + "1", tag + "2" }, depots.Rows.Cast<DataRow>().Select(r => (string)r["DepotCode"]));
            Assert.Equal(tag, depots.Rows[0]["DepotName"]);
            Assert.Empty(wares.SelectSysDeptWareByUserId(id, "5").Rows);

            // A random id far above small values, so it does not clash with rights already in the
            // table. NameC = tag lets Cleanup remove it.
            int rightId = new Random().Next(1000000, int.MaxValue);
            Sql("INSERT INTO Sys_Right (RightId, NameC, DelFlag) VALUES (@p1, @p0, 0)", tag, rightId);
            Assert.Single(rights.SelectSysRightList(), r => r.RightId == rightId && r.NameC == tag);
        }

        /// <summary>
        /// Two users in one company, covering name checks, updates, lookups, paging and soft
        /// delete.
        /// </summary>
        [Fact]
        public void UserMaintenance()
        {
            string code = NewCompany().LoginCode;
            UserInfoBFO bfo = new UserInfoBFO();
            sys_user_info u = NewUser(code, tag + "1");
            NewUser(code, tag + "2");
            // CheckName returns true when another user in the same company already has that
            // LoginID. It returns false for the user itself, so its own row is not counted as a
            // clash.
            Assert.True(bfo.CheckName(new sys_user_info { LoginID = tag + "1", CompanyID = code }));
            Assert.False(bfo.CheckName(u));
            u.RealName = "李四";
            Assert.Equal(u.ID, bfo.Update(u));
            u.Password = Encryptor.EncryptString("new");
            // UpdatePass stores whatever Password holds, so it is encrypted first. The plain "new"
            // then logs in.
            Assert.Equal(u.ID, bfo.UpdatePass(u));
            Assert.Equal("0", bfo.Login(tag + "1", "new", code).Code);
            Assert.Equal("李四", bfo.GetEntity(u.ID.ToString()).RealName);
            Assert.Equal(u.ID, new UserInfoDAO().GetEntity(new Hashtable { { "ID", u.ID } }).ID);
            Assert.Equal(u.ID, bfo.GetEntity(code, tag + "1").ID);

            int total;
            // The arguments after the filter are page size 1 and page index 1. The LoginID filter
            // tag matches both tag+"1" and tag+"2", giving total 2, and index 1 (counted from 0)
            // holds the second, tag+"2".
            DataTable page = bfo.SelectUserBy(new sys_user_info { CompanyID = code, LoginID = tag }, 1, 1, out total);
            Assert.Equal(2, total);
            Assert.Equal(tag + "2", page.Rows.Cast<DataRow>().Single()["LoginID"]);
            Assert.Equal(2, bfo.GetUserInfo(code).Count);
            Assert.True(bfo.Delete(u.ID));
            // The row survives with Flag "D", while GetUserInfo leaves it out.
            Assert.Equal("D", bfo.GetEntity(u.ID.ToString()).Flag);
            Assert.DoesNotContain(bfo.GetUserInfo(), x => x.ID == u.ID);
            // Update on an id that matches no row returns 0.
            Assert.Equal(0, bfo.Update(new sys_user_info { ID = -1 }));
        }

        [Fact]
        public void CompanyRegistrationAndMaintenance()
        {
            CompanyBFO bfo = new CompanyBFO();
            sys_company a = NewCompany(type: "|A|B|"), b = NewCompany(type: "|C|");
            // Insert assigns LoginCode as four digits. The next company inserted right after gets
            // the next number.
            Assert.Matches("^[0-9]{4}$", a.LoginCode);
            Assert.Equal(int.Parse(a.LoginCode) + 1, int.Parse(b.LoginCode));
            // A null company is refused with 0.
            Assert.Equal(0, bfo.Insert(null));
            Assert.Equal(a.CompanyName, bfo.GetCompany(a.LoginCode).CompanyName);
            // Same name under a different LoginCode counts as taken. The company's own row does
            // not.
            Assert.True(bfo.CheckName(new sys_company { CompanyName = a.CompanyName, LoginCode = b.LoginCode }));
            Assert.False(bfo.CheckName(a));
            a.Tel = "123";
            // UpdateEX and Update each return 1 here. UpdateEX is used for Tel and Update for
            // CompanyType, and both changes read back.
            Assert.Equal(1, bfo.UpdateEX(a));
            a.CompanyType = "|B|";
            Assert.Equal(1, bfo.Update(a));
            Assert.Equal(new[] { "123", "|B|" }, new[] { bfo.GetCompany(a.LoginCode).Tel, bfo.GetCompany(a.LoginCode).CompanyType });

            // CompanyType "B" matches the stored "|B|".
            sys_company filter = new sys_company { CompanyCode = a.CompanyCode, CompanyType = "B" };
            int total;
            // Run twice, and afterwards the filter still holds "B". SelectCompanyBy must not leave
            // the caller's filter changed, or the second call would match differently.
            for (int i = 0; i < 2; i++)
                Assert.Equal(a.LoginCode, bfo.SelectCompanyBy(filter, 10, 0, out total).Rows.Cast<DataRow>().Single()["LoginCode"]);
            Assert.Equal("B", filter.CompanyType);

            // The one-argument Delete hides the company from GetAll. Only after Delete with "U"
            // does GetCompany return null.
            Assert.True(bfo.Delete(a.LoginCode));
            Assert.DoesNotContain(bfo.GetAll(), c => c.LoginCode == a.LoginCode);
            Assert.Contains(bfo.GetAll(), c => c.LoginCode == b.LoginCode);
            Assert.True(bfo.Delete(a.LoginCode, "U"));
            Assert.Null(bfo.GetCompany(a.LoginCode));
        }

        [Fact]
        public void CompanyBrokerLinks()
        {
            sys_company line = NewCompany(), broker = NewCompany();
            OwnedBrokersBFO bfo = new OwnedBrokersBFO();
            // CopType = tag is the Cleanup key and the filter that LoadOwnedBrokders applies.
            sys_owned_brokers link = new sys_owned_brokers { CompanyCode = line.CompanyCode, BrokerCode = broker.CompanyCode, CopType = tag };
            Assert.True(bfo.InsertOwnedBroker(link) > 0);
            // LoadOwnedBrokders matches on the company code given (the broker's here) and the
            // CopType. Another CopType finds nothing.
            Assert.Equal(link.ID, bfo.LoadOwnedBrokders(broker.CompanyCode, tag).Single().ID);
            Assert.Empty(bfo.LoadOwnedBrokders(broker.CompanyCode, tag + "x"));
            // GetOwnedCompany works from either side: the line's code yields the broker, and the
            // broker's code yields the line.
            Assert.Equal(broker.CompanyName, new CompanyBFO().GetOwnedCompany(line.CompanyCode, tag).Rows[0]["CompanyName"]);
            Assert.Equal(line.LoginCode, new CompanyBFO().GetOwnedCompany(broker.CompanyCode, tag).Rows[0]["LoginCode"]);
            // Deleting needs only the ID, and returns the number of rows removed.
            Assert.Equal(1, bfo.DeleteOwnedBroker(new sys_owned_brokers { ID = link.ID }));
            Assert.Empty(bfo.LoadOwnedBrokders(line.CompanyCode, tag));
        }

        /// <summary>
        /// r1 is reachable through a menu of system tag and r2 through a user, so each query below
        /// can pick out exactly one of them.
        /// </summary>
        [Fact]
        public void RoleMaintenance()
        {
            RoleBFO bfo = new RoleBFO();
            int r1 = NewRole("1"), r2 = NewRole("2");
            sys_user_info u = NewUser(NewCompany().LoginCode, tag);
            Grant(u.ID, r2);
            new RoleToMenuBFO().Insert(new sys_role_to_menu { RoleID = r1.ToString(), MenuID = NewMenu("m").ToString() });
            Assert.Equal(2, bfo.SelectAllRole().Count(r => r.CompanyID == tag));
            // Only r1 has a menu whose SystemFlag is tag, so only it comes back.
            Assert.Equal(r1, bfo.SelectAllRole_new(new Hashtable { { "CompanyID", tag }, { "SystemFlag", tag } }).Single().ID);
            Assert.Equal(r2, bfo.SelectByUser(u.ID).Single().ID);
            int total;
            // Page size 1, index 1: one row on the page, with total 2.
            Assert.Single(bfo.SelectRoleBy(new Hashtable { { "CompanyID", tag } }, 1, 1, out total).Rows);
            Assert.Equal(2, total);
            sys_role role = bfo.SelectByID(r1);
            Assert.True(bfo.CheckName(new sys_role { RoleName = role.RoleName, CompanyID = tag }));
            Assert.False(bfo.CheckName(role));
            role.Description = "管理员";
            Assert.Equal(r1, bfo.Update(role));
            Assert.Equal("管理员", bfo.SelectByID(r1).Description);
            // A second Delete of the same role returns false, and the role can no longer be read.
            Assert.True(bfo.Delete(r1));
            Assert.False(bfo.Delete(r1));
            Assert.Null(bfo.SelectByID(r1));
        }

        [Fact]
        public void UserRoleLinksRejectDuplicates()
        {
            UserToRoleBFO bfo = new UserToRoleBFO();
            sys_user_to_role link = new sys_user_to_role { UserID = NewUser(NewCompany().LoginCode, tag).ID.ToString(), RoleID = NewRole().ToString() };
            Assert.True(bfo.Insert(link) > 0);
            // Inserting the same user-role pair again returns 0 instead of adding a second row.
            Assert.Equal(0, bfo.Insert(link));
            Assert.Equal(link.RoleID, bfo.SelectBy(new sys_user_to_role { UserID = link.UserID }).Rows.Cast<DataRow>().Single()["RoleID"]);
            // A second DeleteBy of the same link returns false.
            Assert.True(bfo.DeleteBy(link));
            Assert.False(bfo.DeleteBy(link));
        }

        /// <summary>
        /// Tree: root → mid → leaf, root → side, plus an unrelated top-level free. Granting a leaf
        /// pulls in its ancestors, and removing one prunes ancestors left without a granted child.
        /// </summary>
        [Fact]
        public void RoleMenusAddAndPruneParentLinks()
        {
            RoleToMenuBFO bfo = new RoleToMenuBFO();
            string role = NewRole().ToString();
            int root = NewMenu("root"), mid = NewMenu("mid", root), leaf = NewMenu("leaf", mid), side = NewMenu("side", root), free = NewMenu("free");
            // Reads the role's menu ids, sorted ascending so they compare by value.
            Func<IEnumerable<int>> held = () => bfo.SelectBy(new sys_role_to_menu { RoleID = role }).Select(l => int.Parse(l.MenuID)).OrderBy(i => i);
            // Linking leaf alone also links mid and root.
            Assert.True(bfo.Insert(new sys_role_to_menu { RoleID = role, MenuID = leaf.ToString() }) > 0);
            Assert.Equal(new[] { root, mid, leaf }, held());
            Assert.Equal(0, bfo.Insert(new sys_role_to_menu { RoleID = role, MenuID = leaf.ToString() }));
            bfo.Insert(new sys_role_to_menu { RoleID = role, MenuID = side.ToString() });
            // With root, mid, leaf and side held, free is the only menu of system tag the role
            // lacks.
            Assert.Equal(new[] { free }, new MenuBFO().SelectRoleUnuseModule(new Hashtable { { "RoleID", role }, { "SystemFlag", tag } }).Select(m => m.ID));

            // Removing leaf drops mid, which has nothing left below it. root stays because side is
            // still held under it.
            Assert.True(bfo.DeleteBy(new sys_role_to_menu { RoleID = role, MenuID = leaf.ToString() }));
            Assert.Equal(new[] { root, side }, held());
            // With only MenuID set, the side link is deleted, and root goes with it since nothing
            // under it is held any more.
            Assert.True(bfo.DeleteBy(new sys_role_to_menu { MenuID = side.ToString() }));
            Assert.Empty(held());
            // An empty condition deletes nothing and returns false.
            Assert.False(bfo.DeleteBy(new sys_role_to_menu()));

            // Re-adding leaf brings back three links (root, mid, leaf). DeleteByFlag removes the
            // role's links only for menus of the given SystemFlag, so tag + "x" leaves all three.
            bfo.Insert(new sys_role_to_menu { RoleID = role, MenuID = leaf.ToString() });
            bfo.DeleteByFlag(tag + "x", int.Parse(role));
            Assert.Equal(3, held().Count());
            bfo.DeleteByFlag(tag, int.Parse(role));
            Assert.Empty(held());
        }

        /// <summary>
        /// Insert, Update and SelectBy all hand back the link id. The same link is re-inserted
        /// before each bulk delete variant.
        /// </summary>
        [Fact]
        public void RoleButtons()
        {
            RoleFunctionBFO bfo = new RoleFunctionBFO();
            int role = NewRole(), menu = NewMenu("m");
            int fn = new FunctionBFO().Insert(new sys_functions { Name = "新增", ControlID = "btnAdd", MenuID = menu.ToString(), PageName = tag });
            sys_role_to_functions link = new sys_role_to_functions { RoleID = role.ToString(), FunctionID = fn.ToString(), CompanyID = tag };
            int id = bfo.Insert(link);
            Assert.Equal(fn.ToString(), bfo.SelectByID(id).FunctionID);
            Assert.Equal(id, bfo.SelectBy(new sys_role_to_functions { RoleID = role.ToString() }).Single().ID);
            Assert.Equal(id, bfo.Update(link));
            Assert.True(bfo.Delete(id));
            bfo.Insert(link);
            Assert.True(bfo.DeleteBy(new sys_role_to_functions { RoleID = role.ToString(), CompanyID = tag }));
            bfo.Insert(link);
            // DeleteByFlag takes the company/tag and the role id, and leaves no link of that
            // company.
            bfo.DeleteByFlag(tag, role);
            Assert.Empty(bfo.SelectBy(new sys_role_to_functions { CompanyID = tag }));
        }

        [Fact]
        public void RoleDepartmentsRejectDuplicates()
        {
            RoleToDeptBFO bfo = new RoleToDeptBFO();
            sys_role_to_dept link = new sys_role_to_dept { RoleID = NewRole().ToString(), DeptID = "7" };
            Assert.True(bfo.Insert(link) > 0);
            // A duplicate role-department pair returns 0. A second delete returns false.
            Assert.Equal(0, bfo.Insert(link));
            Assert.Equal("7", bfo.SelectBy(new sys_role_to_dept { RoleID = link.RoleID }).Single().DeptID);
            Assert.True(bfo.DeleteBy(link));
            Assert.False(bfo.DeleteBy(link));
        }

        [Fact]
        public void ModuleRightsPerRole()
        {
            SysRoleRightBFO bfo = new SysRoleRightBFO();
            // Module 5 gets an active right 1. Module 6 gets a right with DelFlag 1, which the
            // active query leaves out.
            int role = NewRole(), id = RoleRight(role, 5, 1);
            RoleRight(role, 6, 2, 1);
            Sys_Role_Right right = bfo.GetBaseRoleRight(id);
            Assert.Equal(new int?[] { 5, 1 }, new int?[] { right.ModuleId, right.RightId });
            right.RightId = 15;
            Assert.True(bfo.Update(right));
            // Only the module 5 row is active, so exactly one row comes back, with the updated 15.
            Assert.Equal("15", bfo.GetActiveBaseRoleRight(new Hashtable { { "RoleId", role } }).Rows.Cast<DataRow>().Single()["RightId"].ToString());
            Assert.True(bfo.Delete(id));
            // Once deleted, both a second Delete and an Update of that row return false.
            Assert.False(bfo.Delete(id));
            Assert.False(bfo.Update(right));
            // Deleting by role returns 1 for the remaining module 6 row, so this count does not
            // skip DelFlag 1 rows.
            Assert.Equal(1, bfo.DeleteBaseRoleRightByRoleId(role));
        }

        [Fact]
        public void MenuMaintenance()
        {
            MenuBFO bfo = new MenuBFO();
            // Top-level OrderNo 2 and 1, and a child of root.
            int root = NewMenu("系统", 0, 2), other = NewMenu("其他", 0, 1), child = NewMenu("入库", root);
            // By system flag, only top-level menus come back, ordered by OrderNo: other (1) before
            // root (2).
            Assert.Equal(new[] { other, root }, bfo.SelectByCondition(tag).Select(m => m.ID));
            Assert.Equal(child, bfo.SelectByCondition(new sys_menu { ParentID = root.ToString() }).Single().ID);
            Assert.Equal(3, bfo.SelectAllMenu().Count(m => m.SystemFlag == tag));
            int total;
            // "入" matches 入库 by part of its name. Arguments are page size 10 and index 0, and
            // total 1.
            Assert.Equal(child.ToString(), bfo.SelectMenuBy("入", tag, 10, 0, out total).Rows[0]["ID"].ToString());
            Assert.Equal(1, total);
            sys_menu menu = bfo.SelectByID(child);
            // The same name under the same parent counts as taken. The menu itself does not.
            Assert.True(bfo.CheckName(new sys_menu { MenuName = "入库", ParentID = root.ToString() }));
            Assert.False(bfo.CheckName(menu));
            menu.Note = "改";
            Assert.Equal(child, bfo.Update(menu));
            Assert.Equal("改", bfo.SelectByID(child).Note);
            Assert.True(bfo.Delete(child));
            Assert.Null(bfo.SelectByID(child));
        }

        [Fact]
        public void PageButtonMaintenance()
        {
            FunctionBFO bfo = new FunctionBFO();
            sys_functions fn = new sys_functions { Name = "导出", ControlID = "btnExport", MenuID = "1", PageName = tag, PagePath = "/" + tag };
            int id = bfo.Insert(fn);
            // Check is true when another button already has this ControlID on the same PagePath,
            // and false for the button itself.
            Assert.True(bfo.Check(new sys_functions { ControlID = "btnExport", PagePath = "/" + tag }));
            Assert.False(bfo.Check(fn));
            fn.Name = "导出Excel";
            Assert.Equal(id, bfo.Update(fn));
            Assert.Equal("导出Excel", bfo.SelectByID(id).Name);
            Assert.Equal(id, bfo.SelectBy(new sys_functions { PageName = tag }).Single().ID);
            Assert.True(bfo.Delete(id));
            Assert.Null(bfo.SelectByID(id));
        }

        [Fact]
        public void SystemList()
        {
            // OrderNo -1 lets the lookup below pick this row out of any others.
            Sql("INSERT INTO sys_system_info (SystemFlag, SystemName, OrderNo) VALUES (@p0, '仓储', -1)", tag);
            Assert.Equal(tag, new SystemInfoBFO().SelectAllSystemInfo().First(s => s.OrderNo == -1 && s.SystemFlag == tag).SystemFlag);
            // A user id with no roles gets no systems.
            Assert.Empty(new SystemInfoBFO().SelectSystemInfoBy("-1"));
        }

        [Fact]
        public void DepartmentsAndTheirTree()
        {
            DeptBFO bfo = new DeptBFO();
            // Flag "A" on each department. The return value is the new id.
            Func<string, string, int> add = (name, parent) => bfo.Insert(new sys_dept { DeptName = name, CompanyID = tag, ParentID = parent, Flag = "A" });
            int top = add("总部", "0"), a = add("甲", top.ToString()), a1 = add("甲一", a.ToString()), b = add("乙", top.ToString());
            List<sys_dept> tree = DeptBFO.GetTree(bfo.GetEntityBy(new sys_dept { CompanyID = tag }));
            Assert.Equal(new[] { "总部", "　|-- 甲", "　　|-- 甲一", "　|-- 乙" }, tree.Select(d => d.DeptName));
            // Passing a's id drops a and everything under it, leaving top and b.
            Assert.Equal(new[] { top, b }, DeptBFO.GetTree(bfo.GetEntityBy(new sys_dept { CompanyID = tag }), a).Select(d => d.ID));
            Assert.Empty(DeptBFO.GetTree(null));

            // A top-level department for a company that already has one updates that row: the same
            // id comes back, now named 新总部 with Flag "U".
            Assert.Equal(top, bfo.InsertFromCompany(new sys_dept { DeptName = "新总部", CompanyID = tag, ParentID = "0" }));
            Assert.Equal(new[] { "新总部", "U" }, new[] { bfo.GetEntity(top).DeptName, bfo.GetEntity(top).Flag });
            int role = NewRole();
            new RoleToDeptBFO().Insert(new sys_role_to_dept { RoleID = role.ToString(), DeptID = b.ToString() });
            sys_user_info u = NewUser(NewCompany().LoginCode, tag);
            Grant(u.ID, role);
            // A user reaches departments through roles: u → role → b.
            Assert.Equal(b, bfo.GetDeptByUser(u.ID).Single().ID);
            Assert.True(bfo.Delete(a1));
            // After deleting a1, three of the four tagged departments remain in GetAll.
            Assert.Equal(3, bfo.GetAll().Count(d => d.CompanyID == tag));
            Assert.Equal(a, bfo.GetParentByCondition(new sys_dept { CompanyID = tag, ParentID = top.ToString() }).First().ID);
        }

        [Fact]
        public void DepartmentDepotsAreSavedAsOneUnit()
        {
            // Two depots named tag. Only codes starting with tag are compared below, so other rows
            // in the table do not matter.
            Sql("INSERT INTO T_DEPOT_INFO (DepotCode, DepotName) VALUES (@p1, @p0), (@p2, @p0)", tag, tag + "1", tag + "2");
            SysDeptWareBFO bfo = new SysDeptWareBFO();
            string dept = tag.Substring(0, 6);
            // SelectWareDS returns a DataSet with a "Left" table of depots not assigned to the
            // department and a "Selected" table of assigned ones, both with a Value column.
            Func<string, IEnumerable<object>> codes = t => bfo.SelectWareDS(dept).Tables[t].Rows.Cast<DataRow>().Select(r => r["Value"]).Where(v => v.ToString().StartsWith(tag));
            Assert.Equal(new[] { tag + "1", tag + "2" }, codes("Left"));
            // Saving replaces the department's set: tag+"1" moves to Selected and tag+"2" stays
            // Left.
            bfo.SaveDeptWare(Table(new[] { "Value", "Text" }, new[] { tag + "1", tag }), dept);
            Assert.Equal(new[] { tag + "1" }, codes("Selected"));
            Assert.Equal(new[] { tag + "2" }, codes("Left"));
            Assert.Equal(tag, bfo.SelectSysDeptWareList(dept).Rows[0]["Text"]);
            // A table without a Text column makes the save throw. Selected still shows only
            // tag+"1" afterwards, so the failed save changed nothing.
            Assert.ThrowsAny<Exception>(() => bfo.SaveDeptWare(Table(new[] { "Value" }, new[] { tag + "2" }), dept));
            Assert.Equal(new[] { tag + "1" }, codes("Selected"));
            // Saving null clears the department's depots.
            bfo.SaveDeptWare(null, dept);
            Assert.Empty(codes("Selected"));
        }

        [Fact]
        public void CustomerGroupsAndTheirTree()
        {
            SysCustGroupBFO bfo = new SysCustGroupBFO();
            Func<string, string, int> add = (name, parent) => bfo.Insert(new SysCustGroup { CustGroup = name, Parentid = parent, Flag = "A", CreateBy = tag });
            int top = add(tag, "0"), a = add("甲", top.ToString()), a1 = add("甲一", a.ToString());
            // A 48-character name at depth 3. In the tree its label is the 7-character prefix plus
            // 43 of those characters, 50 in all.
            add(new string('长', 48), a1.ToString());
            IList<SysCustGroup> mine = bfo.GetEntityBy(new SysCustGroup { CreateBy = tag });
            Assert.Equal(new[] { tag, "　|-- 甲", "　　|-- 甲一", "　　　|-- " + new string('长', 43) }, SysCustGroupBFO.GetTree(mine).Select(g => g.CustGroup));
            // Excluding a drops a, a1 and the long group beneath them, leaving only top.
            Assert.Equal(new[] { top }, SysCustGroupBFO.GetTree(bfo.GetEntityBy(new SysCustGroup { CreateBy = tag }), a).Select(g => g.Id));

            // A top-level group with an existing name returns that group's id and sets Flag "U". A
            // new name makes a new group with a higher id.
            Assert.Equal(top, bfo.InsertFromCompany(new SysCustGroup { CustGroup = tag, Parentid = "0", LastUpdateBy = tag }));
            Assert.Equal("U", bfo.GetEntity(top).Flag);
            Assert.True(bfo.InsertFromCompany(new SysCustGroup { CustGroup = tag + "b", Parentid = "0", CreateBy = tag }) > top);
            sys_user_info u = NewUser(NewCompany().LoginCode, tag, group: a.ToString());
            // The user's CustGroupID links them straight to group a.
            Assert.Equal(a, bfo.GetCustGroupByUser(u.ID).Single().Id);
            Assert.Equal(a, bfo.GetParentByCondition(new SysCustGroup { CustGroup = "甲", Parentid = top.ToString() }).Single().Id);
            Assert.True(bfo.Delete(a1));
            // After deleting a1: top, a, the long group and tag+"b" remain, since the flagged top
            // keeps its CreateBy.
            Assert.Equal(4, bfo.GetAllCustGroup().Count(g => g.CreateBy == tag));
        }

        [Fact]
        public void CustomerGroupMembersAreSavedAsOneUnit()
        {
            int group = new SysCustGroupBFO().Insert(new SysCustGroup { CustGroup = tag, Parentid = "0", CreateBy = tag });
            SysCustGroupCustBFO bfo = new SysCustGroupCustBFO();
            string id = group.ToString();
            Func<IEnumerable<object>> members = () => bfo.SelectCustGroupCust(id).Rows.Cast<DataRow>().Select(r => r["CustId"]);
            // Two members, 11 and 12, replace whatever the group held.
            bfo.SaveCustGroupCust(Table(new[] { "CustId" }, new[] { "11" }, new[] { "12" }), id);
            Assert.Equal(new[] { "11", "12" }, members());
            Assert.Equal(tag, bfo.SelectCustGroupByGroupID(id).Rows[0]["CustGroup"]);
            // The second row makes the save throw. Members are still 11 and 12 afterwards, so 13
            // was not kept either.
            Assert.ThrowsAny<Exception>(() => bfo.SaveCustGroupCust(Table(new[] { "CustId" }, new[] { "13" }, new[] { "12345678901" }), id));
            Assert.Equal(new[] { "11", "12" }, members());
            sys_user_info u = NewUser(NewCompany().LoginCode, tag, group: id);
            // A user in the group sees its members through the user id.
            Assert.Equal(new[] { "11", "12" }, new UserInfoBFO().SelectCustGroupByUserId(u.ID.ToString()).Rows.Cast<DataRow>().Select(r => r["CustId"]));
        }

        [Fact]
        public void OperationLog()
        {
            LogInfoBFO bfo = new LogInfoBFO();
            // Three log rows with ascending ids.
            int[] ids = Enumerable.Range(1, 3).Select(i => bfo.Insert(new sys_log_info { log_title = "标题" + i, log_type = 1, create_person = tag, create_date = DateTime.Now })).ToArray();
            Hashtable mine = new Hashtable { { "create_person", tag } };
            int total;
            // Page size 2, index 0 holds the two newest ids out of the three, with total 3.
            Assert.Equal(new[] { ids[2], ids[1] }, bfo.SelectBy(mine, 2, 0, out total).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])).OrderByDescending(i => i));
            Assert.Equal(3, total);
            Assert.Equal(3, bfo.SelectLog(mine).Rows.Count);
            Assert.Equal("标题2", bfo.SelectLog_entity(new Hashtable { { "id", ids[1] } }).log_title);
            // No match gives null rather than an empty entity.
            Assert.Null(bfo.SelectLog_entity(new Hashtable { { "create_person", tag + "x" } }));
        }

        [Fact]
        public void PageDefaults()
        {
            DefaultValueBFO bfo = new DefaultValueBFO();
            // Two defaults for the same page and control.
            foreach (string v in new[] { "1", "2" })
                Assert.True(bfo.Insert(new sys_default_value { PageName = "p", ControlID = "ddlType", DefaultValue = v, CompanyID = tag, CreateDate = DateTime.Now }) > 0);
            sys_default_value cond = new sys_default_value { PageName = "p", CompanyID = tag };
            Assert.Equal(2, bfo.SelectBy(cond).Count);
            // Asked in upper case, the lookup finds ddlType and returns "2", the later value. An
            // unknown control gives "".
            Assert.Equal("2", bfo.GetDefaultValueByPage(cond, "DDLTYPE"));
            Assert.Equal("", bfo.GetDefaultValueByPage(cond, "other"));
            Assert.True(bfo.DeleteBy(cond));
            // DeleteBy returns true even when nothing is left to delete.
            Assert.True(bfo.DeleteBy(cond));
            Assert.Empty(bfo.SelectBy(cond));
        }

        [Fact]
        public void Switches()
        {
            // The switch starts at '0'. It is then changed by name and by id, and each change
            // reads back through the other lookup.
            Sql("INSERT INTO sys_switch_config (switch_name, switch_value) VALUES (@p0, '0')", tag);
            SwitchConfigBFO bfo = new SwitchConfigBFO();
            sys_switch_config sw = bfo.GetEntityByName(tag);
            Assert.Equal(1, bfo.UpdateByName(new sys_switch_config { switch_name = tag, switch_value = "1" }));
            Assert.Equal("1", bfo.GetEntity(sw.id).switch_value);
            sw.switch_value = "2";
            Assert.Equal(1, bfo.Update(sw));
            Assert.Equal("2", bfo.GetEntityByName(tag).switch_value);
            Assert.Null(bfo.GetEntityByName(tag + "x"));
        }

        [Fact]
        public void FlowNamesLoadInBulkAndReorder()
        {
            FlowBFO bfo = new FlowBFO();
            Func<string, int, sys_flow_name> flow = (name, order) => new sys_flow_name { flow_name = name, flow_order = order, is_show = "1", company_id = tag, create_date = DateTime.Now };
            // Inserted out of order; GetBy lists them by flow_order.
            Assert.True(bfo.BatchInsert(new List<sys_flow_name> { flow("出库", 2), flow("入库", 1) }));
            int id = bfo.Insert(flow("移库", 3));
            sys_flow_name cond = new sys_flow_name { company_id = tag };
            Assert.Equal(new[] { "入库", "出库", "移库" }, bfo.GetBy(cond).Select(f => f.flow_name));
            sys_flow_name moved = bfo.GetEntity(id);
            moved.flow_order = 0;
            // Setting flow_order to 0 and calling Order2Data returns 1 and moves 移库 to the front.
            Assert.Equal(1, bfo.Order2Data(moved));
            Assert.Equal("移库", bfo.GetBy(cond).First().flow_name);
            // Same name in the same company counts as taken. The row itself does not.
            Assert.True(bfo.CheckName(flow("入库", 0)));
            Assert.False(bfo.CheckName(moved));
            moved.flow_name = "调拨";
            Assert.Equal(1, bfo.Update(moved));
            // A null flow is refused with 0.
            Assert.Equal(0, bfo.Insert(null));

            int fee = new FreeBFO().Insert(new sys_fee_name { fee_name = "仓储费", company_id = tag, create_date = DateTime.Now });
            // Removing a company's flows leaves its fee names alone.
            Assert.True(bfo.DeleteByCompany(tag));
            Assert.Empty(bfo.GetBy(cond));
            Assert.NotNull(new FreeBFO().GetEntity(fee));
        }

        [Fact]
        public void FeeNamesDeleteByAnIdList()
        {
            FreeBFO bfo = new FreeBFO();
            int[] ids = new[] { "仓储费", "装卸费", "运费" }.Select(f => bfo.Insert(new sys_fee_name { fee_name = f, company_id = tag, create_date = DateTime.Now })).ToArray();
            sys_fee_name fee = bfo.GetEntity(ids[0]);
            Assert.True(bfo.CheckName(new sys_fee_name { fee_name = "运费", company_id = tag }));
            Assert.False(bfo.CheckName(fee));
            fee.fee_note = "按天";
            Assert.Equal(1, bfo.Update(fee));
            Assert.Equal("按天", bfo.GetEntity(ids[0]).fee_note);
            Assert.False(bfo.Delete("0) OR (1=1"));
            // Example: ids 41, 42, 43 give "41, 43", deleting two and leaving 装卸费.
            Assert.True(bfo.Delete(ids[0] + ", " + ids[2]));
            Assert.Equal(new[] { "装卸费" }, bfo.GetBy(new sys_fee_name { company_id = tag }).Select(f => f.fee_name));
            // A single id deletes once, and the second call returns false.
            Assert.True(bfo.Delete(ids[1]));
            Assert.False(bfo.Delete(ids[1]));
        }
    }
}
