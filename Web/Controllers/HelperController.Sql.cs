namespace RalleLor.TMS.Web.Controllers
{
    /// <summary>
    /// SQL that HomeController reads from HelperController, in the form each caller formats or
    /// appends it.
    /// </summary>
    public partial class HelperController
    {
        // Sign-in count of a user: {0} user.
        public static string getcount = "SELECT UserInfoID, COUNT(*) FROM LoginHistory WHERE UserInfoID = {0} GROUP BY UserInfoID";

        // Designation of a user; the caller appends the project, plaza and user conditions.
        public static string designation = "SELECT md.Description, md.DesignationID FROM muserinfo mui"
            + " INNER JOIN mdesignation md ON md.DesignationID = mui.DesignationID WHERE mui.ProjectID = ";

        // Currency name (general parameter 94).
        public static string currencyname = "SELECT DefaultValue FROM mgeneralparameters WHERE GeneralParameterID = 94";

        // Sign-in history row: {0} user, {1} time, {2} login name; the caller appends project,
        // plaza and {3} the history ID.
        public static string login_hist = "INSERT INTO LoginHistory (UserInfoID, LoginTime, UserID, ProjectID, PlazaID, HistoryId) VALUES ({0}, '{1}', '{2}', ";

        // Modules of the administrator: {0} plaza.
        public static string login_all_page_detail_without_per = "SELECT m.ModuleID, m.ModuleName, m.Description, m.ImagesName, m.IsEnable FROM mmodules m"
            + " WHERE m.Active = 1 ORDER BY m.ModuleOrder, m.ModuleID";

        public static string login_all_page_detail_with_per = "SELECT m.ModuleID, m.ModuleName, m.Description, m.ImagesName, m.IsEnable FROM mmodules m"
            + " WHERE m.Active = 1 AND EXISTS (SELECT 1 FROM mmodulespage mp WHERE mp.ModuleID = m.ModuleID AND mp.Active = 1"
            + " AND (mp.PlazaID = 0 OR mp.PlazaID = {0})) ORDER BY m.ModuleOrder, m.ModuleID";

        // Modules of a user through its role; the caller appends the user, then nhotp ({0} role,
        // {1} plaza) or nhotp2, which also honours the user's own permissions ({2} role).
        public static string mynameisyogesh = "SELECT DISTINCT m.ModuleID, m.ModuleName, m.Description, m.ImagesName, m.IsEnable, m.ModuleOrder FROM mmodules m"
            + " INNER JOIN mmodulespage mp ON mp.ModuleID = m.ModuleID INNER JOIN muserroledetail rd ON rd.FormID = mp.PageID"
            + " LEFT JOIN mpermission p ON p.PageID = mp.PageID AND p.UserID = ";

        public static string nhotp = " WHERE rd.UserRoleID = {0} AND rd.Active = 1 AND rd.PageRead = 1 AND m.Active = 1 AND mp.Active = 1"
            + " AND (mp.PlazaID = 0 OR mp.PlazaID = {1}) ORDER BY m.ModuleOrder, m.ModuleID";

        public static string nhotp2 = " WHERE rd.UserRoleID = {0} AND rd.Active = 1 AND rd.PageRead = 1 AND m.Active = 1 AND mp.Active = 1"
            + " AND (mp.PlazaID = 0 OR mp.PlazaID = {1}) AND (p.PermissionID IS NULL OR (p.UserRoleID = {2} AND p.PermisionRemove = 1 AND p.PRead = 1))"
            + " ORDER BY m.ModuleOrder, m.ModuleID";

        // Modules of a closed-toll user: {0} role, {1} plaza.
        public static string getmoduleforhostotp = "SELECT DISTINCT m.ModuleID, m.ModuleName, m.Description, m.ImagesName, m.IsEnable, m.ModuleOrder FROM mmodules m"
            + " INNER JOIN mmodulespage mp ON mp.ModuleID = m.ModuleID INNER JOIN muserroledetail rd ON rd.FormID = mp.PageID"
            + " WHERE rd.UserRoleID = {0} AND rd.Active = 1 AND rd.PageRead = 1 AND m.Active = 1 AND mp.Active = 1"
            + " AND (mp.PlazaID = 0 OR mp.PlazaID = {1}) ORDER BY m.ModuleOrder, m.ModuleID";

        public static string getmoduleforhostnotp = "SELECT DISTINCT m.ModuleID, m.ModuleName, m.Description, m.ImagesName, m.IsEnable, m.ModuleOrder FROM mmodules m"
            + " INNER JOIN mmodulespage mp ON mp.ModuleID = m.ModuleID INNER JOIN muserroledetail rd ON rd.FormID = mp.PageID"
            + " WHERE rd.UserRoleID = {0} AND rd.Active = 1 AND rd.PageRead = 1 AND m.Active = 1 AND mp.Active = 1"
            + " AND mp.PlazaID = {1} ORDER BY m.ModuleOrder, m.ModuleID";

        // Side menu rows: 0 page, 1 module, 2 group, 3 page name, 4 URL, 5 page order, 6 group
        // name, 7 group order, 8 group icon, 9 read, 10 write, 11 parent order; 12 to 17 replace
        // 11 and 3 to 7 when 18 (the user's own permission row) is set. {0} module, {1} role,
        // {2} plaza.
        public static string getmodulepageoftab = "SELECT mp.PageID, mp.ModuleID, mp.GroupID, mp.PageName, mp.PageURL, mp.PageOrder, g.GroupName, g.GroupOrder, g.ImagesName,"
            + " 1, 1, mp.PageOrder, NULL, NULL, NULL, NULL, NULL, NULL, NULL"
            + " FROM mmodulespage mp LEFT JOIN mmodulesgroups g ON g.GroupID = mp.GroupID"
            + " WHERE mp.ModuleID = {0} AND mp.Active = 1 AND (mp.PlazaID = 0 OR mp.PlazaID = {2}) ORDER BY g.GroupOrder, mp.PageOrder";

        // The caller appends the user, then hio (role rights only) or hiy (also the user's own
        // permissions).
        public static string getmodulepageas = "SELECT mp.PageID, mp.ModuleID, mp.GroupID, mp.PageName, mp.PageURL, mp.PageOrder, g.GroupName, g.GroupOrder, g.ImagesName,"
            + " rd.PageRead, rd.PageWrite, mp.PageOrder, mp.PageOrder, mp.PageName, mp.PageURL, mp.PageOrder, g.GroupName, g.GroupOrder, p.PermissionID"
            + " FROM mmodulespage mp INNER JOIN muserroledetail rd ON rd.FormID = mp.PageID LEFT JOIN mmodulesgroups g ON g.GroupID = mp.GroupID"
            + " LEFT JOIN mpermission p ON p.PageID = mp.PageID AND p.UserRoleID = rd.UserRoleID AND p.UserID = ";

        public static string hio = " WHERE mp.ModuleID = {0} AND rd.UserRoleID = {1} AND mp.Active = 1 AND rd.Active = 1 AND rd.PageRead = 1"
            + " AND (mp.PlazaID = 0 OR mp.PlazaID = {2}) ORDER BY g.GroupOrder, mp.PageOrder";

        public static string hiy = " WHERE mp.ModuleID = {0} AND rd.UserRoleID = {1} AND mp.Active = 1 AND rd.Active = 1 AND rd.PageRead = 1"
            + " AND (mp.PlazaID = 0 OR mp.PlazaID = {2}) AND (p.PermissionID IS NULL OR (p.PermisionRemove = 1 AND p.PRead = 1))"
            + " ORDER BY g.GroupOrder, mp.PageOrder";

        public static string getmodulepageashost = getmodulepageas;

        public static string host = " WHERE mp.ModuleID = {0} AND rd.UserRoleID = {1} AND mp.Active = 1 AND rd.Active = 1 AND rd.PageRead = 1"
            + " ORDER BY g.GroupOrder, mp.PageOrder";

        // General parameters of a module: {0} module. The pages read them by position, in ID order,
        // with their Active and Visible.
        public static string sql = "SELECT GeneralParameterID AS ID, DefaultValue, Active, Visible FROM mgeneralparameters WHERE ModuleID = {0} AND Active = 1 ORDER BY GeneralParameterID";

        // Report header; the caller appends the plaza and project.
        public static string Reportheader = "SELECT MPRO.ProjectName AS ProjectName, MPL.Description AS PlazaName, MPL.Address AS PlazaAddress"
            + " FROM mplazas MPL INNER JOIN mprojects MPRO ON MPRO.ProjectID = MPL.ProjectID WHERE MPL.PlazaID = ";

        // Plazas of a closed toll that are not entry sources.
        public static string closetoll = "SELECT mps.PlazaID AS 'index', mps.Description AS 'value' FROM mplazas mps WHERE mps.IsSource = 0";

        // New application version: {0} project, {1} plaza, {2} application type, {3} product,
        // {4} description, {5} major, {6} minor, {7} patch, {8} release note, {9} build, {10} time.
        public static string upper_sql = "INSERT INTO modulesversion (ProjectID, PlazaID, ApplicationType, Product, Description, Major, Minor, Patch, ReleaseNote, Build, AddedDate)"
            + " VALUES ({0}, {1}, {2}, '{3}', '{4}', {5}, {6}, {7}, '{8}', '{9}', '{10}');";

        // Its history row: {0} previous version ID, {1} product, {2} old build, {3} new build,
        // {4} update time, {5} added time.
        public static string sqlcall = "INSERT INTO modulesversionhistory (VersionId, Product, OldBuild, NewBuild, UpdateDate, AddedDate)"
            + " VALUES ({0}, '{1}', '{2}', '{3}', '{4}', '{5}');";

        public static string Createdatahistory = "INSERT INTO mdatachangehistory (ProjectID, PlazaID, ModuleID, GroupID, PageID, ChangeDataId, ChangeDescription, ChangeDate, ChangeBy, SystemIp)"
            + " VALUES (:ProjectID, :PlazaID, :ModuleID, :GroupID, :PageID, :ChangeDataId, :ChangeDescription, :ChangeDate, :ChangeBy, :SystemIp)";

        public partial class AssemblyInfo
        {
            public static string ReleaseNote
            {
                get
                {
                    return Description;
                }
            }
        }
    }
}
