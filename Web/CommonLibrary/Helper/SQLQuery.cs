namespace RalleLor.TMS.CommonLibrary.Helper
{
    /// <summary>
    /// SQL that the shared helpers format with string.Format.
    /// </summary>
    public static partial class SQLQuery
    {
        /// <summary>
        /// {0} user, {1} role, {2} page, {3} role right column, {4} user permission column. Row:
        /// role right, page, user permission right, user permission row (null when the user has
        /// no permission row of its own).
        /// </summary>
        public static readonly string GetUserPermission =
            "SELECT rd.{3}, rd.FormID, p.{4}, p.PermissionID FROM muserroledetail rd"
            + " LEFT JOIN mpermission p ON p.PageID = rd.FormID AND p.UserRoleID = rd.UserRoleID AND p.UserID = {0}"
            + " WHERE rd.UserRoleID = {1} AND rd.FormID = {2} AND rd.Active = 1 LIMIT 1";

        public static readonly string GetClass =
            "SELECT SubClassID AS ID, ClassID, SubClassName, ShortName, MaxWeight, NextOverloadClassID, AuditSubClassID"
            + " FROM msubclass WHERE Active = 1 ORDER BY SubClassID";

        public static readonly string GetPayment =
            "SELECT PaymentMeansID AS ID, Description, ShortName FROM mpaymentmeans WHERE Active = 1 ORDER BY PaymentMeansID";
    }
}
