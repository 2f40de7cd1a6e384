namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// SQL of the fare version report (FareVersionReportController.GetList).
    /// </summary>
    public static partial class ReportQueries
    {
        // Every active fare version: its project, plaza, who made and approved it and when it
        // became active (DOA).
        public static readonly string FareVersionResultQuery =
            "SELECT f.FareID, p.ProjectName AS Project, f.FareVersion AS FareVersionNumber,"
            + " IFNULL(ua.UserID, '') AS VersionGeneratedBy, IFNULL(ub.UserID, '') AS VersionApprovedBy,"
            + " IFNULL(f.UpdateDescription, '') AS UpdateDescription, pl.Description AS Plaza, f.DOA AS ActivationDateAndTime"
            + " FROM mplazafare f INNER JOIN mprojects p ON p.ProjectID = f.ProjectID INNER JOIN mplazas pl ON pl.PlazaID = f.PlazaID"
            + " LEFT JOIN muserinfo ua ON ua.UserInfoID = f.AddedBy LEFT JOIN muserinfo ub ON ub.UserInfoID = f.ApprovedBy"
            + " WHERE f.Active = 1 ORDER BY f.FareID";

        // The active vehicle sub-classes, one report row each per fare version.
        public static readonly string FareVersionVehicleNameQuery =
            "SELECT SubClassID, SubClassName AS VehicleName FROM msubclass WHERE Active = 1 ORDER BY SubClassID";

        // Fare amounts per fare, sub-class and payment means; the caller appends the project ID,
        // the plaza condition on mpfd and GroupByFareIDSubClassID.
        public static readonly string FareVersionPaymentMeans =
            "SELECT mpfd.FareID, mpfd.SubClassID, mpfd.PaymentMeansID AS PaymentMeans, MAX(mpfd.Amount) AS Amount,"
            + " MAX(mpfd.WimMOP) AS WimMOP, MAX(mpfd.WOVMValue) AS WOVMValue, CAST(0 AS DECIMAL(10,2)) AS PanOverload"
            + " FROM mplazafaredetail mpfd WHERE mpfd.ProjectID = ";

        public static readonly string GroupByFareIDSubClassID = " GROUP BY mpfd.FareID, mpfd.SubClassID, mpfd.PaymentMeansID";
    }
}
