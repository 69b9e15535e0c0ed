/*
 * Runs the authorization business objects in the order they depend on each other. A company is
 * found or created, Seed builds its rows, and then UserInfoBFO, SysRoleRightBFO, MenuBFO and
 * FunctionBFO read those rows back for the logged-in user. The company's LoginCode ties them
 * together: it is the CompanyID of every seeded row that has one, and it is the code passed to
 * Login. Link rows take IDs as strings while rights take them as ints, so each int returned by an
 * Insert is converted where needed.
 */
using System;
using System.Data;
using System.Linq;
using DotNet.Framework.Common;
using NORVATIA.VELRIZA.Authorization;
using NORVATIA.VELRIZA.Common;

namespace Examples
{
    /// <summary>
    /// Seeds (once) a company "DEMO" with the user "demo", a role and two menus under one parent, logs that user in
    /// (a wrong password first), and lists the menus of the user's role with the page buttons and module rights.
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            CompanyBFO companies = new CompanyBFO();
            // FirstOrDefault gives null when no company has code "DEMO", and that is the only case
            // that creates and seeds it; later runs reuse the existing rows.
            sys_company company = companies.GetAll().FirstOrDefault(c => c.CompanyCode == "DEMO");
            if (company == null)
            {
                company = new sys_company { CompanyCode = "DEMO", CompanyName = "示例仓储有限公司", Status = "1", Flag = "A",
                    ValidateDate = DateTime.Now.AddYears(10), CreateDate = DateTime.Now, CreatePerson = "example" };
                companies.Insert(company);
                Seed(company.LoginCode);
            }
            Console.WriteLine("company " + company.CompanyName + ", login code " + company.LoginCode);

            UserInfoBFO users = new UserInfoBFO();
            // The wrong password goes first so both Login outcomes print; only the second Result
            // is used further on.
            ReturnValue<string> login = users.Login("demo", "wrong", company.LoginCode);
            Console.WriteLine("login demo/wrong: " + login.Code + " " + login.Result);
            login = users.Login("demo", "demo123", company.LoginCode);
            Console.WriteLine("login demo/demo123: " + login.Code + ", user ID " + login.Result);

            // Rows[0] throws when the query returns no row.
            DataRow info = users.SelectUserLoginInfo(login.Result).Rows[0];
            Console.WriteLine("signed in: " + info["RealName"] + " of " + info["CompanyName"]);
            // login.Result doubles as the user ID: it is passed as a string to SelectUserLoginInfo
            // and FunctionBFO, and parsed to int for rights and menus; int.Parse throws if it is
            // not numeric.
            int userId = int.Parse(login.Result);
            var rights = new SysRoleRightBFO().GetRoleRightByUser(userId);
            foreach (sys_menu menu in new MenuBFO().SelectByUser(userId))
            {
                Sys_Role_Right right = rights.FirstOrDefault(r => r.ModuleId == menu.ID);
                string buttons = string.Join(", ", new FunctionBFO().SelectByUser(login.Result, menu.PagePath).Select(f => f.Name));
                // Top-level menus (ParentID "0") print flush left and the others under "  |-- ".
                // The right part drops out when no right row matches the menu, and the buttons
                // part drops out when the page has none, since Join over nothing gives "".
                Console.WriteLine((menu.ParentID == "0" ? "" : "  |-- ") + menu.MenuName + " " + menu.PagePath
                    + (right == null ? "" : "  right " + right.RightId) + (buttons == "" ? "" : "  buttons: " + buttons));
            }
        }

        /// <summary>The user, a role holding the two pages (their parent menu is linked by RoleToMenuBFO), rights and a button.</summary>
        private static void Seed(string loginCode)
        {
            int role = new RoleBFO().Insert(new sys_role { RoleName = "仓管员", CompanyID = loginCode, CreateDate = DateTime.Now });
            int user = new UserInfoBFO().Insert(new sys_user_info { LoginID = "demo", Password = Encryptor.EncryptString("demo123"),
                RealName = "示例用户", CompanyID = loginCode, Flag = "A", CreateDate = DateTime.Now, CreatePerson = "example" });
            new UserToRoleBFO().Insert(new sys_user_to_role { UserID = user.ToString(), RoleID = role.ToString() });
            MenuBFO menus = new MenuBFO();
            int root = menus.Insert(new sys_menu { MenuName = "仓储管理", ParentID = "0", SystemFlag = "DEMO", OrderNo = 1 });
            int regIn = menus.Insert(new sys_menu { MenuName = "入库登记", PagePath = "/demo/RegIn.aspx", ParentID = root.ToString(), SystemFlag = "DEMO", OrderNo = 2 });
            int regOut = menus.Insert(new sys_menu { MenuName = "出库登记", PagePath = "/demo/RegOut.aspx", ParentID = root.ToString(), SystemFlag = "DEMO", OrderNo = 3 });
            RoleToMenuBFO roleMenus = new RoleToMenuBFO();
            roleMenus.Insert(new sys_role_to_menu { RoleID = role.ToString(), MenuID = regIn.ToString() });
            roleMenus.Insert(new sys_role_to_menu { RoleID = role.ToString(), MenuID = regOut.ToString() });
            // 1 | 2 | 4 stores 7 for the entry page, while the exit page gets 1 alone.
            new SysRoleRightBFO().Insert(new Sys_Role_Right { RoleId = role, ModuleId = regIn, RightId = 1 | 2 | 4 });
            new SysRoleRightBFO().Insert(new Sys_Role_Right { RoleId = role, ModuleId = regOut, RightId = 1 });
            int save = new FunctionBFO().Insert(new sys_functions { Name = "保存", ControlID = "btnSave", MenuID = regIn.ToString(), PagePath = "/demo/RegIn.aspx" });
            new RoleFunctionBFO().Insert(new sys_role_to_functions { RoleID = role.ToString(), FunctionID = save.ToString(), CompanyID = loginCode });
        }
    }
}
