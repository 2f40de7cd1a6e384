namespace RalleLor.TMS.CommonLibrary
{
    public static partial class StoreProcedure { public static readonly string AddPPPlazaLedger = ""; public static readonly string AddLocalPlazaLedgerUser = ""; }
    public static partial class SqlQuery { public static readonly string AccountGroupById = ""; public static readonly string PlazaNameById = ""; }
    public static partial class SqlQueries
    {
        public static class DepotListByPlaza { public static readonly string Text = ""; }
        public static class DefaultPlazaByUser { public static readonly string Text = ""; }
    }
    public static partial class Script { public static readonly string districtRegisteredListOfPlaza = ""; public static readonly string getPlazaListOfUser = ""; }
    public static partial class vcats { public static class Core { public static readonly string cs = ""; } }
    public static partial class sqlQuery { public static readonly string userFormLocationPlaza = ""; }
    public static partial class CommonQuery { public static readonly string r_statelist = ""; }
    public static partial class Db { public static string SaveUpdate(string a, string b, string c, string d) { return ""; } }
}
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public static partial class Common { public static class Season { public static readonly string District = ""; } }
}
namespace RalleLor.TMS.CommonLibrary.Admin.Reports
{
    public static partial class SQLQueries { public static readonly string Admin_ProjectController_Edit_Query1 = ""; public static readonly string Admin_ProjectController_Edit_Query2 = ""; }
}
namespace RalleLor.TMS.Web.Areas.Admin.Reports
{
    public static partial class SelectQueries { public static readonly string GetTaxDetails = ""; }
}
