using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary
{
    public partial class CommonLibrary
    {
        /// <summary>The operationType values of the Modules screen.</summary>
        public enum OType
        {
            OpAdd = 1,
            OpModify = 2
        }

        /// <summary>The project of the signed-in user, as sign-in keeps it in SessionData.</summary>
        public static int ProjectID
        {
            get { return SessionData.ProjectID; }
        }

        /// <summary>History row of a truncated table: {0} role, {1} table, {2} user, {3} quoted time.</summary>
        public static readonly string InsertTableTruncateHistory =
            "INSERT INTO tabletruncate_history (UserRoleID, TableID, TruncateBy, TruncateDate) VALUES ({0}, {1}, {2}, {3})";
    }
}

namespace RalleLor.TMS.CommonLibrary
{
    public partial class CommonLibrary
    {
        /// <summary>TableValue of the DTSL table list rows of the lane WIM penalty table.</summary>
        public enum CommonTableSeq
        {
            laneWimPenlty = 37
        }

        /// <summary>The level argument of WriteLog: where the entry comes from.</summary>
        public enum LoginTokenType
        {
            Web = 1
        }
    }
}
