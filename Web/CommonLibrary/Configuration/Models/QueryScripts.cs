namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>SQL of the lane manual receipt screen; the caller appends the last value.</summary>
    public static class QueryScripts
    {
        // Receipt books of a plaza with their class; the caller appends the plaza, then the project.
        public static readonly string ply = "SELECT lmr.ManualBookID AS ID, lmr.PlazaID, lmr.ManualBookNumber AS BookNumber, lmr.BookDescription AS Description,"
            + " lmr.ClassId, sc.SubClassName AS ClassName, lmr.ReceiptNoFrom AS ReceiptFrom, lmr.ReceiptNoTo AS ReceiptTo, lmr.LastReceiptNo, lmr.Active"
            + " FROM mlanemanualreceipt lmr LEFT JOIN msubclass sc ON sc.SubClassID = lmr.ClassId WHERE lmr.PlazaID=";

        // The plaza of a head-office user (column 0); the caller appends the user.
        public static readonly string pnb = "SELECT PlazaID, UserInfoID FROM muserinfo WHERE UserInfoID = ";
    }
}

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>The operationType values of the lane operation and lane penalty screens.</summary>
    public static class Enums
    {
        public enum OperationType
        {
            Create = 1,
            Edit = 2
        }
    }
}
