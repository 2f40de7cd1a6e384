// The lookup SQL of DefaultController.GetColumnData (alias appquery). Each
// query names its columns index and value; where the caller appends text, the query ends where
// the caller goes on. The lane config type lists answer "ID-ConfigType", ConfigType being the short
// name of the type's kind (type value MTTHTID/HTypeID), as the type detail form splits it.
namespace RalleLor.TMS.Web.Area.Admin.sql.area.master
{
    /// <summary>
    /// Each constant is SQL text, and a `const` value is compiled into every caller. Most queries
    /// filter on `Active = 1 AND IsApproved = 1`, but `getalluser_02`, `getallappverdtl_02`,
    /// `getappverdtl_02` and `gettollxpert_02` have no such filter or only part of it in the shown
    /// text.
    /// </summary>
    public static class AdminQuery
    {
        /// <summary>
        /// The text is the same as `getbrdusrplaza_02`, but each constant is separate, so editing
        /// one leaves the other unchanged.
        /// </summary>
        public const string getuboarddetl_02 = "SELECT UserInfoID AS `index`, UserID AS `value` FROM muserinfo WHERE Active = 1 AND IsApproved = 1 AND UserTypeID = 3 ORDER BY UserID";
        public const string getstaffdoctype_02 = "SELECT MTTTID AS `index`, Description AS `value` FROM mtollxperttabletype WHERE TypeID = 7 AND Active = 1 AND IsApproved = 1 ORDER BY Description";
        public const string getusrroll_02 = "SELECT UserRoleID AS `index`, RoleName AS `value` FROM muserrole WHERE Active = 1 AND IsApproved = 1 ORDER BY RoleName";
        public const string reasoncode_02 = "SELECT MTTTID AS `index`, Description AS `value` FROM mtollxperttabletype WHERE TypeID = 6 AND Active = 1 AND IsApproved = 1 ORDER BY Description";
        public const string getpaymeansdt_02 = "SELECT PaymentMeansID AS `index`, Description AS `value` FROM mpaymentmeans WHERE Active = 1 AND IsApproved = 1 ORDER BY PaymentMeansID";
        public const string getpaymethdt_02 = "SELECT ID AS `index`, WalletName AS `value` FROM mpaymentmethods WHERE Active = 1 AND IsApproved = 1 ORDER BY WalletName";
        /// <summary>
        /// `CAST(... AS CHAR)` returns `index` as text rather than a number. Only `Active` is
        /// checked, so users who are not yet approved are also listed.
        /// </summary>
        public const string getalluser_02 = "SELECT CAST(UserInfoID AS CHAR) AS `index`, UserID AS `value` FROM muserinfo WHERE Active = 1 ORDER BY UserID";
        /// <summary>
        /// The rows match `getuboarddetl_02`, but `index` is cast to text.
        /// </summary>
        public const string getaudbrduser_02 = "SELECT CAST(UserInfoID AS CHAR) AS `index`, UserID AS `value` FROM muserinfo WHERE Active = 1 AND IsApproved = 1 AND UserTypeID = 3 ORDER BY UserID";
        /// <summary>
        /// The text ends inside `IN (`, so the caller appends the ID list and the closing
        /// parenthesis. There is no `ORDER BY`, so the database decides the row order.
        /// </summary>
        public const string getincident_02 = "SELECT ID AS `index`, Description AS `value` FROM mlaneincidents WHERE Active = 1 AND IsApproved = 1 AND MIAFRTypedID IN (";
        /// <summary>
        /// The caller appends a single type ID after `= `. Without an `ORDER BY`, the rows come
        /// back in whatever order the database returns them.
        /// </summary>
        public const string getdefincident_02 = "SELECT ID AS `index`, Description AS `value` FROM mlaneincidents WHERE Active = 1 AND IsApproved = 1 AND MIAFRTypedID = ";
        public const string getstaticincident_02 = "SELECT ID AS `index`, Description AS `value` FROM mlaneincidents WHERE Active = 1 AND IsApproved = 1 AND IsScreenDisplay = 1 ORDER BY Description";
        /// <summary>
        /// Only subclasses whose `AuditSubClassID` equals their own `SubClassID` are kept, ordered
        /// by `SubClassOrder` rather than by name.
        /// </summary>
        public const string getauditsha = "SELECT SubClassID AS `index`, SubClassName AS `value` FROM msubclass WHERE Active = 1 AND IsApproved = 1 AND AuditSubClassID = SubClassID ORDER BY SubClassOrder";
        /// <summary>
        /// This query returns raw columns instead of an `index`/`value` pair, so callers read it by
        /// column name or position.
        /// </summary>
        public const string getsdetype_02 = "SELECT MTTTID, TypeID, Description, Value FROM mtollxperttabletype WHERE TypeID = 44 AND Active = 1 AND IsApproved = 1 ORDER BY MTTTID";
        public const string getplazaaccess_02 = "SELECT ID AS `index`, Description AS `value` FROM mplazaaccessories WHERE Active = 1 AND IsApproved = 1 ORDER BY Description";
        /// <summary>
        /// Rows are ordered by `MTTTID`, not by `Description` as in the other `TypeID` lookups.
        /// </summary>
        public const string getappltype_02 = "SELECT MTTTID AS `index`, Description AS `value` FROM mtollxperttabletype WHERE TypeID = 9 AND Active = 1 AND IsApproved = 1 ORDER BY MTTTID";
        /// <summary>
        /// `IFNULL` turns a missing type row into an empty string, so ID 12 with `ShortDesc` AB
        /// gives "12-AB", and ID 12 with no matching row gives "12-". The caller appends the
        /// `MTTHTID` value.
        /// </summary>
        public const string getlanehradwarefltr_02 = "SELECT CONCAT(ID, '-', IFNULL((SELECT t.ShortDesc FROM mtollxperttabletype t WHERE t.TypeID = mlaneconfigtype.MTTHTID AND t.MTTTID = mlaneconfigtype.HTypeID), '')) AS `index`, Description AS `value` FROM mlaneconfigtype WHERE Active = 1 AND IsApproved = 1 AND MTTHTID = ";
        /// <summary>
        /// The index is built the same way as in `getlanehradwarefltr_02`, but for all types and
        /// sorted by `Description`.
        /// </summary>
        public const string getlanehradware_02 = "SELECT CONCAT(ID, '-', IFNULL((SELECT t.ShortDesc FROM mtollxperttabletype t WHERE t.TypeID = mlaneconfigtype.MTTHTID AND t.MTTTID = mlaneconfigtype.HTypeID), '')) AS `index`, Description AS `value` FROM mlaneconfigtype WHERE Active = 1 AND IsApproved = 1 ORDER BY Description";
        public const string getlanecfgtype_02 = "SELECT CAST(ID AS CHAR) AS `index`, Description AS `value` FROM mlaneconfigtypedetail WHERE Active = 1 AND IsApproved = 1 ORDER BY Description";
        public const string getnormaluser_02 = "SELECT CAST(UserInfoID AS CHAR) AS `index`, UserID AS `value` FROM muserinfo WHERE Active = 1 AND IsApproved = 1 AND UserTypeID = 2 ORDER BY UserID";
        /// <summary>
        /// The index joins two keys, so `MTTTID` 4 with `TypeID` 9 gives "4-9". The caller appends
        /// the `TypeID` and any ordering.
        /// </summary>
        public const string gettollxpert_02 = "SELECT CONCAT(MTTTID, '-', TypeID) AS `index`, Description AS `value` FROM mtollxperttabletype WHERE TypeID = ";
        /// <summary>
        /// The caller appends the version IDs and the closing parenthesis.
        /// </summary>
        public const string getappverdtl_02 = "SELECT CAST(mvd.ID AS CHAR) AS `index`, mvd.NewVersion AS `value` FROM applicationversion mvd WHERE mvd.ID IN (";
        /// <summary>
        /// Every version row is listed, with no `Active` or approval filter.
        /// </summary>
        public const string getallappverdtl_02 = "SELECT CAST(mvd.ID AS CHAR) AS `index`, mvd.NewVersion AS `value` FROM applicationversion mvd ORDER BY mvd.NewVersion";
        public const string getbrdusrplaza_02 = "SELECT UserInfoID AS `index`, UserID AS `value` FROM muserinfo WHERE Active = 1 AND IsApproved = 1 AND UserTypeID = 3 ORDER BY UserID";
        /// <summary>
        /// `UserTypeID &lt;&gt; 1` keeps users of every type except 1, including types 2 and 3.
        /// </summary>
        public const string getbrduser_02 = "SELECT UserInfoID AS `index`, UserID AS `value` FROM muserinfo WHERE Active = 1 AND IsApproved = 1 AND UserTypeID <> 1 ORDER BY UserID";
    }
}
