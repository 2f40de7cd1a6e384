// SQL of the type master screens (TollXperTTypeController) and of the
// transaction synch screen (TransactionSynchController), in namespace App_Code as they name it.
namespace App_Code
{
    /// <summary>
    /// Every type row, as the type master list shows it.
    /// </summary>
    public sealed class Get_All_Query
    {
        public static readonly string s = "SELECT * FROM mtollxperttype ORDER BY ID";
    }

    /// <summary>
    /// The active types per module for the type detail tree: TypeID, Description, ModuleID,
    /// GroupID, IsEditable.
    /// </summary>
    public sealed class Get_TollType_Description
    {
        public static readonly string s = "SELECT t.ID AS TypeID, t.Description, t.ModuleID, IFNULL(g.GroupID, 0) AS GroupID, t.IsEditable"
            + " FROM mtollxperttype t LEFT JOIN (SELECT ModuleID, MIN(GroupID) AS GroupID FROM mmodulesgroups GROUP BY ModuleID) g ON g.ModuleID = t.ModuleID"
            + " WHERE t.Active = 1 ORDER BY t.ModuleID, t.ID";
    }

    /// <summary>
    /// The active table-type rows under each type: MTTTID, TypeID, SubTypeName, IsEditable.
    /// </summary>
    public sealed class Get_TypeDetails
    {
        public static readonly string s = "SELECT MTTTID, TypeID, Description AS SubTypeName, IsEditable FROM mtollxperttabletype WHERE Active = 1 ORDER BY TypeID, MTTTID";
    }

    /// <summary>
    /// Lane transactions of a date range for TransactionSynchController. The code holds no text
    /// for it, so it stays unset (the screen answers "fail").
    /// </summary>
    public sealed class Get_Tran_Query
    {
        public static readonly string s;
    }

    public sealed class Data_Trans
    {
        public static readonly string s;
    }
}
