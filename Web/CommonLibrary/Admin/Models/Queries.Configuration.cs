namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>SQL of the Configuration screens; the caller appends the last value.</summary>
    public static partial class Queries
    {
        // Module licence ranges of a plaza, with the plaza's name; the caller appends the plaza.
        public static readonly string getUploadedPlaza = "SELECT st.*, p.Description AS PlazaName FROM mmodulelicense st"
            + " INNER JOIN mplazas p ON p.PlazaID = st.PlazaID WHERE st.PlazaID = ";

        // The plaza of a head-office user (column 0); the caller appends the user.
        public static readonly string getHOPlazas = "SELECT PlazaID, UserInfoID FROM muserinfo WHERE UserInfoID = ";

        public static readonly string UserDefaultPlaza = getHOPlazas;

        // Lanes of a plaza with their direction; the caller appends the plaza.
        public static readonly string ExitPlazaOSLaneConfig = "SELECT lc.TollLaneID AS ID, lc.PlazaID, p.Description AS PlazaName, lc.LaneName, lc.LaneIP,"
            + " CASE lc.LaneDirectionID WHEN 1 THEN 'Up' ELSE 'Down' END AS Direction, lc.Active"
            + " FROM mlaneconfiguration lc INNER JOIN mplazas p ON p.PlazaID = lc.PlazaID WHERE lc.PlazaID = ";

        public static readonly string EntryPlazaOSLaneConfig = ExitPlazaOSLaneConfig;

        // Means of payment of every other system integrator and the code it uses for each.
        public static readonly string MopModes = "SELECT m.OSIID, m.QISMOPID, pm.Description, m.OSIMOPID FROM mosintegmopconfig m"
            + " INNER JOIN mpaymentmeans pm ON pm.PaymentMeansID = m.QISMOPID WHERE m.OSIID != 1 ORDER BY m.OSIID, m.QISMOPID";

        // {0} the integrator's code, {1} user, {2} quoted time, {3} integrator, {4} our means of payment.
        public static readonly string UpdateOSIntegMop = "UPDATE mosintegmopconfig SET OSIMOPID = '{0}', ModifyBy = {1}, ModifyDate = {2}"
            + " WHERE OSIID = {3} AND QISMOPID = {4}";
    }
}
