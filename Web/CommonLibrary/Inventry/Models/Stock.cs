/*
 * Declares six inventory entities (the plaza stock balance, lane opening quantities, goods
 * receipts with their serial lines, issues to lanes and faulty returns) and a FluentNHibernate
 * ClassMap for each that binds it to one table. Every property is virtual, as NHibernate needs to
 * build proxies. Except for the two keys given an explicit Column, each mapped column takes its
 * property's name, so renaming a property changes the column NHibernate reads and writes. The
 * shared ProjectID, PlazaID, LaneConfigAccessID, MTTHID and HTYPEID fields are what tie a row in
 * one table to the matching rows in the others.
 */
using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Inventry.Models
{
    /// <summary>
    /// The running stock of one item (hardware or accessory LaneConfigAccessID of equipment type
    /// MTTHID and hardware type HTYPEID) at a plaza (table plazaitemscurrentstock).
    /// </summary>
    public class ItemCurrentStock
    {
        /// <summary>
        /// Nullable, but its key uses the Assigned generator, so the caller must set it before
        /// saving; the database never supplies it.
        /// </summary>
        public virtual int? ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneConfigAccessID { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual int SubEquipID { get; set; }
        /// <summary>
        /// Opening quantity of the item at the plaza, kept apart from the received, issued and
        /// transferred counts that follow.
        /// </summary>
        public virtual int OPQTY { get; set; }
        public virtual int ReceivedQTY { get; set; }
        public virtual int IssueQTY { get; set; }
        public virtual int StockTransferQTY { get; set; }
        public virtual int StockReceivedQTY { get; set; }
        /// <summary>
        /// A plain stored value: nothing in this class derives it from the quantity fields above,
        /// so code that changes those counts has to write this one as well.
        /// </summary>
        public virtual int CurrentBalance { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    /// <summary>
    /// Maps ItemCurrentStock onto plazaitemscurrentstock; every Map call without a Column uses the
    /// property name as the column name.
    /// </summary>
    public class ItemCurrentStockMapping : ClassMap<ItemCurrentStock>
    {
        public ItemCurrentStockMapping()
        {
            Table("plazaitemscurrentstock");
            // The property is named ID but the column is CurrentStockID; Assigned means NHibernate
            // inserts whatever value ID holds.
            Id(x => x.ID).Column("CurrentStockID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneConfigAccessID);
            Map(x => x.MTTHID);
            Map(x => x.HTYPEID);
            Map(x => x.SubEquipID);
            Map(x => x.OPQTY);
            Map(x => x.ReceivedQTY);
            Map(x => x.IssueQTY);
            Map(x => x.StockTransferQTY);
            Map(x => x.StockReceivedQTY);
            Map(x => x.CurrentBalance);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>
    /// The opening quantity of an item on a lane (table openingqty); ID is the item
    /// (laneconfigaccess), HTypeID its kind. The row key is OpeningQtyID, since the same item
    /// stands on several lanes.
    /// </summary>
    public class OpeningQty
    {
        public virtual int OpeningQtyID { get; set; }
        /// <summary>
        /// Despite its name this is an ordinary mapped column, not the row key; OpeningQtyID is the
        /// key, so several rows may share one ID.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int HTypeID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int MTTTIDHT { get; set; }
        public virtual int AccessID { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual int OPQTY { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual string Make { get; set; }
        public virtual string Model { get; set; }
        public virtual string Remarks { get; set; }
        /// <summary>
        /// Purchase and installation dates are nullable, so a row can exist before either is known.
        /// </summary>
        public virtual DateTime? PurchaseDate { get; set; }
        public virtual DateTime? InstallationDate { get; set; }
        public virtual decimal MRP { get; set; }
        /// <summary>
        /// Typed long, the same type as MaterialReceived.ID.
        /// </summary>
        public virtual long GrnNo { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        /// <summary>
        /// ModifyBy is a plain int, which reads as 0 until set, while ModifyDate stays null on a
        /// row that was never modified.
        /// </summary>
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>
    /// Maps OpeningQty onto openingqty, with OpeningQtyID as the only key.
    /// </summary>
    public class OpeningQtyMapping : ClassMap<OpeningQty>
    {
        public OpeningQtyMapping()
        {
            Table("openingqty");
            // Identity lets the database generate the key on insert, and NHibernate fills
            // OpeningQtyID after the save; because no Column is given, the column is named
            // OpeningQtyID.
            Id(x => x.OpeningQtyID).GeneratedBy.Identity();
            Map(x => x.ID);
            Map(x => x.LaneID);
            Map(x => x.HTypeID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.MTTTIDHT);
            Map(x => x.AccessID);
            Map(x => x.LaneConfigID);
            Map(x => x.OPQTY);
            Map(x => x.AssetNo);
            Map(x => x.SerialNo);
            Map(x => x.Make);
            Map(x => x.Model);
            Map(x => x.Remarks);
            Map(x => x.PurchaseDate);
            Map(x => x.InstallationDate);
            Map(x => x.MRP);
            Map(x => x.GrnNo);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    /// <summary>
    /// A goods receipt (GRN) of an item (table plazamaterialrecievedhdr, keyed by its TranNo).
    /// </summary>
    public class MaterialReceived
    {
        /// <summary>
        /// The receipt number; mapped to the TranNo column and Assigned, so the caller must choose
        /// a value that is not already in use before saving.
        /// </summary>
        public virtual long ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneConfigAccessID { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual int SubEquipID { get; set; }
        public virtual DateTime? PurchaseDate { get; set; }
        /// <summary>
        /// Cost and MRP are nullable here, unlike OpeningQty.MRP, so a receipt may be stored
        /// without prices.
        /// </summary>
        public virtual decimal? PurchaseCost { get; set; }
        public virtual decimal? MRP { get; set; }
        public virtual int ReceivedQTY { get; set; }
        public virtual string ReceivedType { get; set; }
        public virtual string PONo { get; set; }
        public virtual string VendorName { get; set; }
        public virtual string VendorCode { get; set; }
        public virtual string Make { get; set; }
        public virtual string Model { get; set; }
        public virtual string Scope { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string BoxNo { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual string Remarks { get; set; }
        public virtual string ItemSource { get; set; }
        /// <summary>
        /// An int flag paired with FinalCloseDate, which stays null until the receipt is closed.
        /// </summary>
        public virtual int IsFinalClose { get; set; }
        public virtual DateTime? FinalCloseDate { get; set; }
        /// <summary>
        /// The lowercase name is also the column name, since the mapping gives no Column.
        /// </summary>
        public virtual int isApproved { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>
    /// Maps MaterialReceived onto plazamaterialrecievedhdr; the table name is spelled as the
    /// database has it.
    /// </summary>
    public class MaterialReceivedMapping : ClassMap<MaterialReceived>
    {
        public MaterialReceivedMapping()
        {
            Table("plazamaterialrecievedhdr");
            // Column TranNo, Assigned: no value comes from the database on insert.
            Id(x => x.ID).Column("TranNo").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneConfigAccessID);
            Map(x => x.MTTHID);
            Map(x => x.HTYPEID);
            Map(x => x.SubEquipID);
            Map(x => x.PurchaseDate);
            Map(x => x.PurchaseCost);
            Map(x => x.MRP);
            Map(x => x.ReceivedQTY);
            Map(x => x.ReceivedType);
            Map(x => x.PONo);
            Map(x => x.VendorName);
            Map(x => x.VendorCode);
            Map(x => x.Make);
            Map(x => x.Model);
            Map(x => x.Scope);
            Map(x => x.AssetNo);
            Map(x => x.BoxNo);
            Map(x => x.SerialNo);
            Map(x => x.Remarks);
            Map(x => x.ItemSource);
            Map(x => x.IsFinalClose);
            Map(x => x.FinalCloseDate);
            Map(x => x.isApproved);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    /// <summary>
    /// One serial number received under a GRN (table plazamaterialrecieveddtl); IsIssue 1 once
    /// it is issued.
    /// </summary>
    public class MaterialReceivedDtl
    {
        /// <summary>
        /// Nullable key with the Assigned generator and no Column, so the column is ID and the
        /// caller sets it.
        /// </summary>
        public virtual int? ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneConfigAccessID { get; set; }
        /// <summary>
        /// The receipt this serial number belongs to, stored as int while MaterialReceived.ID is a
        /// long.
        /// </summary>
        public virtual int GrnNo { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual int IsIssue { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    public class MaterialReceivedDtlMapping : ClassMap<MaterialReceivedDtl>
    {
        public MaterialReceivedDtlMapping()
        {
            // Maps MaterialReceivedDtl onto plazamaterialrecieveddtl, one row per serial number.
            Table("plazamaterialrecieveddtl");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneConfigAccessID);
            Map(x => x.GrnNo);
            Map(x => x.MTTHID);
            Map(x => x.HTYPEID);
            Map(x => x.SerialNo);
            Map(x => x.IsIssue);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>
    /// An item issued to a lane, against a fault or as a replacement (table plazastockissueqty).
    /// </summary>
    public class IssueQuantity
    {
        /// <summary>
        /// A non-nullable Assigned key: if it is never set, 0 is what gets inserted.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneConfigAccessID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual int SubEquipID { get; set; }
        /// <summary>
        /// MRP is nullable on an issue, so the price may be left empty.
        /// </summary>
        public virtual decimal? MRP { get; set; }
        public virtual int IssueQTY { get; set; }
        public virtual string IssueType { get; set; }
        public virtual string VendorName { get; set; }
        public virtual string VendorCode { get; set; }
        public virtual string Make { get; set; }
        public virtual string Model { get; set; }
        public virtual string Scope { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string Remarks { get; set; }
        /// <summary>
        /// FaultNumber is free text linking the issue to a fault; no constraint on it is mapped
        /// here.
        /// </summary>
        public virtual string FaultNumber { get; set; }
        public virtual int MaterialType { get; set; }
        /// <summary>
        /// Mapped under the lowercase column isApproved; ApprovedDate stays null until approval.
        /// </summary>
        public virtual int isApproved { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>
    /// Maps IssueQuantity onto plazastockissueqty, with the key column ID.
    /// </summary>
    public class IssueQuantityMapping : ClassMap<IssueQuantity>
    {
        public IssueQuantityMapping()
        {
            Table("plazastockissueqty");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneConfigAccessID);
            Map(x => x.LaneID);
            Map(x => x.MTTHID);
            Map(x => x.HTYPEID);
            Map(x => x.SubEquipID);
            Map(x => x.MRP);
            Map(x => x.IssueQTY);
            Map(x => x.IssueType);
            Map(x => x.VendorName);
            Map(x => x.VendorCode);
            Map(x => x.Make);
            Map(x => x.Model);
            Map(x => x.Scope);
            Map(x => x.SerialNo);
            Map(x => x.AssetNo);
            Map(x => x.Remarks);
            Map(x => x.FaultNumber);
            Map(x => x.MaterialType);
            Map(x => x.isApproved);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    /// <summary>
    /// A faulty item taken back from a lane (table plazafaultyrecieved); IsRepaired 1 once it
    /// comes back repaired.
    /// </summary>
    public class FaultyReceived
    {
        /// <summary>
        /// Long key with the Assigned generator, so the caller picks the value, as it does for
        /// MaterialReceived.ID.
        /// </summary>
        public virtual long ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneConfigAccessID { get; set; }
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual int SubEquipID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int ReceivedQTY { get; set; }
        public virtual string SerialNo { get; set; }
        public virtual string AssetNo { get; set; }
        public virtual string ItemSource { get; set; }
        /// <summary>
        /// An int flag set to 1 once the faulty item comes back repaired.
        /// </summary>
        public virtual int IsRepaired { get; set; }
        public virtual string FaultNumber { get; set; }
        public virtual int MaterialType { get; set; }
        public virtual int isApproved { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
        /// <summary>
        /// NotificationBy and NotificationDate are a separate pair from ApprovedBy and
        /// ApprovedDate, and the date stays null until set.
        /// </summary>
        public virtual int NotificationBy { get; set; }
        public virtual DateTime? NotificationDate { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>
    /// Maps FaultyReceived onto plazafaultyrecieved, with the key column ID.
    /// </summary>
    public class FaultyReceivedMapping : ClassMap<FaultyReceived>
    {
        public FaultyReceivedMapping()
        {
            Table("plazafaultyrecieved");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneConfigAccessID);
            Map(x => x.MTTHID);
            Map(x => x.HTYPEID);
            Map(x => x.SubEquipID);
            Map(x => x.LaneID);
            Map(x => x.ReceivedQTY);
            Map(x => x.SerialNo);
            Map(x => x.AssetNo);
            Map(x => x.ItemSource);
            Map(x => x.IsRepaired);
            Map(x => x.FaultNumber);
            Map(x => x.MaterialType);
            // The column is spelled isApproved, matching the property, as in the receipt and issue
            // mappings.
            Map(x => x.isApproved);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
            Map(x => x.NotificationBy);
            Map(x => x.NotificationDate);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }
}
