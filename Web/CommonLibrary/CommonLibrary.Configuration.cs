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

        /// <summary>
        /// The project the program runs: the one sign-in keeps in SessionData when it is set there
        /// (the OTP sign-in), otherwise the database's active project.
        /// </summary>
        public static int ProjectID
        {
            get
            {
                if (SessionData.ProjectID != 0)
                {
                    return SessionData.ProjectID;
                }
                using (var session = NHibernateHelper.OpenSession())
                {
                    object project = session.CreateSQLQuery("SELECT ProjectID FROM mprojects WHERE Active = 1 ORDER BY ProjectID LIMIT 1").UniqueResult();
                    return project == null ? 0 : System.Convert.ToInt32(project);
                }
            }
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
