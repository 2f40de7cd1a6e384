/*
 * Holds the row shapes that inventory lists and forms are filled with, and the SQL text that
 * produces several of them. The queries in Selectquery and RawQueries alias each column to a
 * property name of GetIssueQuantity, GetCurrentBalance, HardwareDetail, AccessTypes or
 * AccessoriesDtl, so an alias and its property have to be renamed together. Several strings end in
 * "= " and are completed by the caller with a lane, hardware item or GRN value, so they do not run
 * on their own. For the Opening quantity form, ShowDetail pairs a hardware list with an accessory
 * list, and each list comes either from openingqty for one lane or from the laneconfigaccess
 * master with NULL in every entered column.
 */
using System;
using System.Collections.Generic;

namespace RalleLor.TMS.CommonLibrary.Inventry.Models
{
    /// <summary>
    /// A row of the Faulty received list (FaultyReceivedQueries.GridList: every column of
    /// plazafaultyrecieved and the names joined to it).
    /// </summary>
    public class ShowFaultyReceived
    {
        /// <summary>
        /// ID, GrnNo and SeqNo are long while the other ids are int, so code that copies a value
        /// between them must not narrow it.
        /// </summary>
        public virtual long ID { get; set; }
        public virtual string TblId { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneConfigAccessID { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual int SubEquipID { get; set; }
        public virtual int MTID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int ReceivedQTY { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string ItemSource { get; set; }
        public virtual int IsRepaired { get; set; }
        public virtual string FaultNumber { get; set; }
        public virtual int MaterialType { get; set; }
        public virtual long GrnNo { get; set; }
        public virtual long SeqNo { get; set; }
        public virtual int isApproved { get; set; }
        public virtual int ApprovedBy { get; set; }
        /// <summary>
        /// The nullable dates can hold a NULL column value as null; AddedDate and LastUpdate are
        /// plain DateTime and cannot hold null.
        /// </summary>
        public virtual DateTime? ApprovedDate { get; set; }
        public virtual int NotificationBy { get; set; }
        public virtual DateTime? NotificationDate { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual string Type { get; set; }
        public virtual string item_name { get; set; }
        public virtual string HardwareType { get; set; }
        public virtual string FaultyNumber { get; set; }
        public virtual string PlazaCostCenter { get; set; }
        public virtual string Lanename { get; set; }
        public virtual string equipment { get; set; }
        public virtual DateTime LastUpdate { get; set; }
        public virtual string location { get; set; }
        public virtual string Project { get; set; }
        public virtual string AddedByName { get; set; }
        public virtual string ModifiedByName { get; set; }
        public virtual string SubEquipmentItem { get; set; }
    }

    /// <summary>
    /// A row of the Issue quantity list (Selectquery.SelectIssueQuantity).
    /// </summary>
    public class GetIssueQuantity
    {
        /// <summary>
        /// SelectIssueQuantity reads these three names through LEFT JOINs wrapped in IFNULL(...,
        /// ''), so they are empty text rather than null when the issue row has no matching
        /// equipment type, lane-config entry or lane.
        /// </summary>
        public virtual string EquipmentType { get; set; }
        public virtual string HardwareAccessories { get; set; }
        public virtual string LaneName { get; set; }
        public virtual int ID { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual int IssueQTY { get; set; }
        public virtual string IssueType { get; set; }
        public virtual string FaultNumber { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string Remarks { get; set; }
        /// <summary>
        /// The list comes back newest first, because the query orders by this column descending.
        /// </summary>
        public virtual DateTime AddedDate { get; set; }
        /// <summary>
        /// The raw ids come back alongside the joined names; LaneConfigAccessID is the value
        /// SelectCurrentBalance filters plazaitemscurrentstock on.
        /// </summary>
        public virtual int LaneConfigAccessID { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual int SubEquipID { get; set; }
    }

    /// <summary>
    /// Holds the single CurrentBalance column that SelectCurrentBalance selects.
    /// </summary>
    public class GetCurrentBalance
    {
        public virtual int CurrentBalance { get; set; }
    }

    /// <summary>
    /// The hardware and accessories of a lane with their opening quantities, for the Opening
    /// quantity form.
    /// </summary>
    public class ShowDetail
    {
        /// <summary>
        /// Takes the rows of GetHardwareDetail or GetHardwareMasterDetail, whose column aliases
        /// match the property names of HardwareDetail.
        /// </summary>
        public virtual List<HardwareDetail> HardwareType { get; set; }
        /// <summary>
        /// Takes the rows of GetAccessTypes or GetAccessDetailMaster, whose column aliases match
        /// the property names of AccessTypes.
        /// </summary>
        public virtual List<AccessTypes> AccessType { get; set; }
    }

    public class HardwareDetail
    {
        /// <summary>
        /// The queries fill this from LCA.ID, the laneconfigaccess key, under the alias
        /// LaneConfigID.
        /// </summary>
        public virtual int LaneConfigID { get; set; }
        public virtual int HTypeID { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual string Description { get; set; }
        public virtual int OPQTY { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual string Make { get; set; }
        public virtual string Model { get; set; }
        /// <summary>
        /// Nullable, so the NULL that the master queries return for an item with nothing entered
        /// stays null instead of becoming a default date.
        /// </summary>
        public virtual DateTime? PurchaseDate { get; set; }
        public virtual DateTime? InstallationDate { get; set; }
        public virtual decimal? MRP { get; set; }
        public virtual string Remarks { get; set; }
    }

    /// <summary>
    /// Same opening columns as HardwareDetail, but keyed by ACCESSID (LCA.ID) and without HTypeID
    /// or MTTHID, since the accessory queries select neither.
    /// </summary>
    public class AccessTypes
    {
        public virtual int ACCESSID { get; set; }
        public virtual string Description { get; set; }
        public virtual int OPQTY { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual string Make { get; set; }
        public virtual string Model { get; set; }
        public virtual DateTime? PurchaseDate { get; set; }
        public virtual DateTime? InstallationDate { get; set; }
        public virtual decimal? MRP { get; set; }
        public virtual string Remarks { get; set; }
    }

    /// <summary>
    /// An accessory that goes with a hardware item.
    /// </summary>
    public class AccessoriesDtl
    {
        /// <summary>
        /// Matches the two columns GetAccessDetail selects: LCA.ID AS ACCESSID and LCA.Name AS
        /// Description.
        /// </summary>
        public virtual int ACCESSID { get; set; }
        public virtual string Description { get; set; }
    }

    /// <summary>
    /// A row of the Receiving quantity list.
    /// </summary>
    public class ReceivedMaterialDeatail
    {
        public virtual long ID { get; set; }
        public virtual long GrnNo { get; set; }
        public virtual string EquipmentType { get; set; }
        public virtual string HardwareAccessories { get; set; }
        public virtual int ReceivedQTY { get; set; }
        public virtual string ReceivedType { get; set; }
        public virtual string VendorName { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    /// <summary>
    /// SQL of the Issue quantity screen.
    /// </summary>
    public static class Selectquery
    {
        /// <summary>
        /// Returns the whole issue list with no filter or paging; the LEFT JOINs keep every
        /// plazastockissueqty row even when its equipment type, lane-config entry or lane is
        /// missing.
        /// </summary>
        public static string SelectIssueQuantity()
        {
            // laneconfigaccess is matched on both ID and HTypeID, so an issue row whose HTYPEID
            // differs from the entry's HTypeID gets an empty HardwareAccessories; the CAST(... AS
            // CHAR) makes each joined name come back as text.
            return "SELECT PSI.ID AS ID, CAST(IFNULL(PET.EquipmentType, '') AS CHAR) AS EquipmentType, CAST(IFNULL(LCA.Name, '') AS CHAR) AS HardwareAccessories,"
                + " CAST(IFNULL(ML.LaneName, '') AS CHAR) AS LaneName, PSI.SerialNo AS SerialNo, PSI.IssueQTY AS IssueQTY, PSI.IssueType AS IssueType,"
                + " PSI.FaultNumber AS FaultNumber, PSI.AssetNo AS AssetNo, PSI.Remarks AS Remarks, PSI.AddedDate AS AddedDate,"
                + " PSI.LaneConfigAccessID AS LaneConfigAccessID, PSI.MTTHID AS MTTHID, PSI.HTYPEID AS HTYPEID, PSI.SubEquipID AS SubEquipID"
                + " FROM plazastockissueqty PSI LEFT JOIN plazaequipmenttype PET ON PET.ID = PSI.MTTHID"
                + " LEFT JOIN laneconfigaccess LCA ON LCA.ID = PSI.LaneConfigAccessID AND LCA.HTypeID = PSI.HTYPEID LEFT JOIN mlane ML ON ML.ID = PSI.LaneID"
                + " ORDER BY PSI.AddedDate DESC";
        }

        // The caller appends the equipment, hardware type and sub-equipment conditions.
        public static string SelectCurrentBalance(int id)
        {
            // The int can only add digits and a minus sign to the text; for id 12 it ends in
            // "LaneConfigAccessID = 12", so any appended condition must begin with a space and
            // AND.
            return "SELECT CurrentBalance FROM plazaitemscurrentstock WHERE LaneConfigAccessID = " + id.ToString();
        }

        // The caller appends the GRN parameter.
        public static string GetSelectRecieveStock()
        {
            // The text stops at "TranNo = ", so it is incomplete SQL until the caller supplies the
            // value.
            return "SELECT LaneConfigAccessID, MTTHID, HTYPEID, MRP, VendorName, VendorCode, AssetNo, Make, Model, Scope, Remarks"
                + " FROM plazamaterialrecievedhdr WHERE TranNo = ";
        }
    }

    /// <summary>
    /// SQL of the Opening quantity screen; the callers append the lane or hardware item.
    /// </summary>
    public static class RawQueries
    {
        /// <summary>
        /// GetHardwareDetail and GetAccessTypes splice this in after a comma and before " FROM",
        /// which is why it starts with a space and has no trailing comma; the two master queries
        /// spell out the same aliases as NULL, so a column added here must be added there too.
        /// </summary>
        private const string OpeningColumns = " OQ.OPQTY AS OPQTY, OQ.AssetNo AS AssetNo, OQ.SerialNo AS SerialNo, OQ.Make AS Make, OQ.Model AS Model,"
            + " OQ.PurchaseDate AS PurchaseDate, OQ.InstallationDate AS InstallationDate, OQ.MRP AS MRP, OQ.Remarks AS Remarks";

        // Hardware of a lane that already has an opening quantity.
        public static readonly string GetHardwareDetail =
            "SELECT LCA.ID AS LaneConfigID, LCA.HTypeID AS HTypeID, LCA.MTTHID AS MTTHID, LCA.Name AS Description," + OpeningColumns
            + " FROM openingqty OQ INNER JOIN laneconfigaccess LCA ON LCA.ID = OQ.ID AND LCA.HTypeID = OQ.HTypeID WHERE OQ.HTypeID <> 4 AND OQ.LaneID = ";

        // Every hardware item, with nothing entered yet.
        public static readonly string GetHardwareMasterDetail =
            "SELECT LCA.ID AS LaneConfigID, LCA.HTypeID AS HTypeID, LCA.MTTHID AS MTTHID, LCA.Name AS Description, NULL AS OPQTY, NULL AS AssetNo, NULL AS SerialNo,"
            + " NULL AS Make, NULL AS Model, NULL AS PurchaseDate, NULL AS InstallationDate, NULL AS MRP, NULL AS Remarks"
            + " FROM laneconfigaccess LCA WHERE LCA.Active = 1 AND LCA.HTypeID <> 4 ORDER BY LCA.ID";

        // Accessories of a lane that already have an opening quantity.
        public static readonly string GetAccessTypes =
            "SELECT LCA.ID AS ACCESSID, LCA.Name AS Description," + OpeningColumns
            + " FROM openingqty OQ INNER JOIN laneconfigaccess LCA ON LCA.ID = OQ.ID AND LCA.HTypeID = OQ.HTypeID WHERE OQ.HTypeID = 4 AND OQ.LaneID = ";

        // Every accessory, with nothing entered yet.
        public static readonly string GetAccessDetailMaster =
            "SELECT LCA.ID AS ACCESSID, LCA.Name AS Description, NULL AS OPQTY, NULL AS AssetNo, NULL AS SerialNo, NULL AS Make, NULL AS Model,"
            + " NULL AS PurchaseDate, NULL AS InstallationDate, NULL AS MRP, NULL AS Remarks"
            + " FROM laneconfigaccess LCA WHERE LCA.Active = 1 AND LCA.HTypeID = 4 ORDER BY LCA.ID";

        // Accessories that go with a hardware item.
        public static readonly string GetAccessDetail =
            "SELECT LCA.ID AS ACCESSID, LCA.Name AS Description FROM laneconfigaccess LCA WHERE LCA.Active = 1 AND LCA.HTypeID = 4 AND LCA.ParentID = ";
    }
}
