-- 示例数据（已有则不再添加）：部门 SITEDEMO 的用户 sitedemo（默认仓库 SITEDEMO1），其角色对入库单模块 101 有查看、新增、编辑权限，部门有两个仓库；最后返回该用户ID
INSERT INTO sys_role (RoleName) SELECT 'sitedemo' FROM (SELECT 1 AS x) t WHERE NOT EXISTS (SELECT 1 FROM sys_role WHERE RoleName = 'sitedemo');
INSERT INTO sys_user_info (LoginID, RealName, DeptID, DepotCode) SELECT 'sitedemo', '示例用户', 'SITEDEMO', 'SITEDEMO1' FROM (SELECT 1 AS x) t
  WHERE NOT EXISTS (SELECT 1 FROM sys_user_info WHERE LoginID = 'sitedemo');
INSERT INTO sys_user_to_role (UserID, RoleID) SELECT u.ID, r.ID FROM sys_user_info u, sys_role r
  WHERE u.LoginID = 'sitedemo' AND r.RoleName = 'sitedemo' AND NOT EXISTS (SELECT 1 FROM sys_user_to_role WHERE UserID = u.ID);
INSERT INTO Sys_Role_Right (RoleId, ModuleId, RightId) SELECT r.ID, 101, 7 FROM sys_role r
  WHERE r.RoleName = 'sitedemo' AND NOT EXISTS (SELECT 1 FROM Sys_Role_Right WHERE RoleId = r.ID);
INSERT INTO Sys_Dept_Ware (Deptid, WareCode, WareName) SELECT 'SITEDEMO', c.WareCode, c.WareName
  FROM (SELECT 'SITEDEMO1' AS WareCode, '一号库' AS WareName UNION ALL SELECT 'SITEDEMO2', '二号库') c
  WHERE NOT EXISTS (SELECT 1 FROM Sys_Dept_Ware WHERE Deptid = 'SITEDEMO');
SELECT ID FROM sys_user_info WHERE LoginID = 'sitedemo';
