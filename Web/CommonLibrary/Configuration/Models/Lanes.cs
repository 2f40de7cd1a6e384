/*
 * Holds the NHibernate models and maps of lane setup: lanes, their FASTag switches, receipt
 * messages and receipt body lines, per-lane settings, manual receipt books, the lane and
 * closed-toll data-transfer lists, and the QR layouts of other system integrators. Rows numbered
 * within a plaza use composite keys. The writable ones expose the key as a Key property that
 * builds a fresh key object from the entity's own members on each read, and copies a set key back
 * into them. They also map those key columns a second time as plain properties, with insert and
 * update turned off. Each composite-keyed class compares and hashes by exactly its key columns,
 * which NHibernate needs to match rows in a session.
 */
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>
    /// The key of a row numbered within its plaza. The rows that carry it hand NHibernate a new
    /// key object on every read, so that an entity whose number the caller changes between two
    /// saves is saved as a new row.
    /// </summary>
    [Serializable]
    public class PlazaRowKey
    {
        /// <summary>
        /// The row's number within its plaza. With PlazaID it forms the whole key, so number 3 in
        /// plaza 1 and number 3 in plaza 2 are different rows.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }

        /// <summary>
        /// Two keys are equal when both number and plaza match. For example (3, 12) equals any
        /// other (3, 12) instance, which matters because every read of Key builds a new object.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is PlazaRowKey other && other.ID == ID && other.PlazaID == PlazaID;
        }

        /// <summary>
        /// Hashes the same two fields that Equals compares, so equal keys always give equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ID, PlazaID);
        }
    }

    /// <summary>
    /// A lane of a plaza (table mlaneconfiguration). Lanes are numbered within their plaza, so
    /// the key is the lane number (TollLaneID) with the plaza.
    /// </summary>
    public class LaneConfig : BaseClass
    {
        /// <summary>
        /// Kept out of JSON because it only repeats ID and PlazaID, which are serialized on their
        /// own.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual PlazaRowKey Key
        {
            // Built anew from the current ID and PlazaID on each read. Changing either member
            // after a load therefore changes the key NHibernate sees on the next save.
            get { return new PlazaRowKey { ID = ID, PlazaID = PlazaID }; }
            // NHibernate sets the key through this on load, which fills ID from column TollLaneID
            // and PlazaID from column PlazaID.
            set { ID = value.ID; PlazaID = value.PlazaID; }
        }

        public virtual string LaneName { get; set; }
        public virtual string AliasName { get; set; }
        public virtual string LaneIP { get; set; }
        public virtual string LaneDatabaseName { get; set; }
        public virtual int LaneDirectionID { get; set; }
        public virtual int LaneTypeID { get; set; }
        public virtual int MTTIDLT { get; set; }
        public virtual int LanePosition { get; set; }
        public virtual int PlazaDirection { get; set; }
        public virtual double LaneWidth { get; set; }
        public virtual string MacAddress { get; set; }
        public virtual string ComputerName { get; set; }
        public virtual int TLCPort { get; set; }
        public virtual string CRIMSIP { get; set; }
        public virtual int CCHLaneID { get; set; }
        public virtual int IsCashLane { get; set; }
        public virtual int IsCenteral { get; set; }
        public virtual int IsCrims { get; set; }
        public virtual int IsReversible { get; set; }
        public virtual int ReversibleLaneID { get; set; }
        public virtual int IsVirtual { get; set; }
        public virtual int IsLaneDisaster { get; set; }
        /// <summary>
        /// The receipt, transaction and offline float counters are long, so they can pass the
        /// 2,147,483,647 limit of int.
        /// </summary>
        public virtual long ReceiptNumber { get; set; }
        public virtual long TransactionNumber { get; set; }
        public virtual long OfflineFloatNumber { get; set; }
        public virtual int ShiftCreationNo { get; set; }
        public virtual int IsDataMove { get; set; }
        public virtual int IsBlackListReq { get; set; }

        /// <summary>
        /// Compares by the same two members as the key. Lane 2 of plaza 5 equals another lane 2 of
        /// plaza 5, whatever its other members hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is LaneConfig other && other.ID == ID && other.PlazaID == PlazaID;
        }

        /// <summary>
        /// Must hash the same members Equals compares, or sets and dictionaries of lanes lose track
        /// of equal rows.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ID, PlazaID);
        }
    }

    public class LaneConfigMapping : ClassMap<LaneConfig>
    {
        public LaneConfigMapping()
        {
            Table("mlaneconfiguration");
            // The composite key is TollLaneID with PlazaID, read and written through the Key
            // property.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "TollLaneID").KeyProperty(k => k.PlazaID, "PlazaID");
            // ID and PlazaID are mapped again so queries and the JSON answer see them as plain
            // members. Not.Insert and Not.Update stop each key column from being listed twice in
            // INSERT and UPDATE; the written values come from Key.
            Map(x => x.ID).Column("TollLaneID").Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.LaneName);
            Map(x => x.AliasName);
            Map(x => x.LaneIP);
            Map(x => x.LaneDatabaseName);
            Map(x => x.LaneDirectionID);
            Map(x => x.LaneTypeID);
            Map(x => x.MTTIDLT);
            Map(x => x.LanePosition);
            Map(x => x.PlazaDirection);
            Map(x => x.LaneWidth);
            Map(x => x.MacAddress);
            Map(x => x.ComputerName);
            Map(x => x.TLCPort);
            Map(x => x.CRIMSIP);
            Map(x => x.CCHLaneID);
            Map(x => x.IsCashLane);
            Map(x => x.IsCenteral);
            Map(x => x.IsCrims);
            Map(x => x.IsReversible);
            Map(x => x.ReversibleLaneID);
            Map(x => x.IsVirtual);
            Map(x => x.IsLaneDisaster);
            Map(x => x.ReceiptNumber);
            Map(x => x.TransactionNumber);
            Map(x => x.OfflineFloatNumber);
            Map(x => x.ShiftCreationNo);
            Map(x => x.IsDataMove);
            Map(x => x.IsBlackListReq);
            // Called after the lane's own columns are mapped.
            this.MapBase();
        }
    }

    /// <summary>A lane as the lane list shows it.</summary>
    public class ShowLaneConfig
    {
        /// <summary>
        /// Here the lane type and direction are text (LaneType, LaneDirection), while LaneConfig
        /// stores them as the numbers LaneTypeID and LaneDirectionID.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string LaneName { get; set; }
        public virtual string AliasName { get; set; }
        public virtual string LaneIP { get; set; }
        public virtual string LaneDatabaseName { get; set; }
        public virtual string LaneType { get; set; }
        public virtual string LaneDirection { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>The FASTag processing switches of a lane (table mlanefastagprocess).</summary>
    public class LaneFastagProcess
    {
        /// <summary>
        /// The key's ID slot is filled from LaneID, because this class has no ID member of its own.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual PlazaRowKey Key
        {
            // A new key on each read, so changing LaneID or PlazaID after a load changes the key
            // NHibernate saves under.
            get { return new PlazaRowKey { ID = LaneID, PlazaID = PlazaID }; }
            set { LaneID = value.ID; PlazaID = value.PlazaID; }
        }

        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int MTTIDLT { get; set; }
        public virtual int LaneTypeID { get; set; }
        public virtual int IsUpdate { get; set; }
        public virtual int IsDataMove { get; set; }
        public virtual int IsBlackListReq { get; set; }
        /// <summary>
        /// Named IsActive here, where most other rows in this file use Active.
        /// </summary>
        public virtual int IsActive { get; set; }
        public virtual DateTime AddedDate { get; set; }

        /// <summary>
        /// Compares by LaneID and PlazaID, the two values that Key carries.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is LaneFastagProcess other && other.LaneID == LaneID && other.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(LaneID, PlazaID);
        }
    }

    public class LaneFastagProcessMapping : ClassMap<LaneFastagProcess>
    {
        public LaneFastagProcessMapping()
        {
            Table("mlanefastagprocess");
            // The key columns are LaneID and PlazaID. The key member ID holds the value of column
            // LaneID, unlike the lane table, where that column is TollLaneID.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "LaneID").KeyProperty(k => k.PlazaID, "PlazaID");
            // Read-only copies of the key columns; the values written come from Key, so each
            // column appears once in each statement.
            Map(x => x.LaneID).Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.MTTIDLT);
            Map(x => x.LaneTypeID);
            Map(x => x.IsUpdate);
            Map(x => x.IsDataMove);
            Map(x => x.IsBlackListReq);
            Map(x => x.IsActive);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>
    /// A receipt message line of a lane (table mlanereceiptmessage); the rows of lane 0 are the
    /// defaults that a new lane copies for its direction.
    /// </summary>
    public partial class LaneReceiptMessage
    {
        /// <summary>
        /// MessageID, LaneID and PlazaID together form the key, held directly on the entity.
        /// </summary>
        public virtual int MessageID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int Direction { get; set; }
        public virtual int MTTTID { get; set; }
        public virtual int IsApproved { get; set; }
        /// <summary>
        /// Nullable, so a row that has not been approved can store no approval date.
        /// </summary>
        public virtual DateTime? ApprovedDate { get; set; }
        public virtual int MessageTypeID { get; set; }
        public virtual string LaneMessage { get; set; }
        public virtual int ApprovedBy { get; set; }

        /// <summary>
        /// The entity serves as its own key, so it must compare by all three key members. Message 1
        /// of lane 0 and message 1 of lane 2, both in plaza 4, are different rows.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is LaneReceiptMessage other && other.MessageID == MessageID && other.LaneID == LaneID && other.PlazaID == PlazaID;
        }

        /// <summary>
        /// Hashes the same three members that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(MessageID, LaneID, PlazaID);
        }
    }

    public class LaneReceiptMessageMapping : ClassMap<LaneReceiptMessage>
    {
        public LaneReceiptMessageMapping()
        {
            Table("mlanereceiptmessage");
            // This CompositeId has no key property, so NHibernate keys the row by these three
            // columns on the entity itself. Loading by key takes an instance with all three filled
            // in.
            CompositeId().KeyProperty(x => x.MessageID, "MessageID").KeyProperty(x => x.LaneID, "LaneID").KeyProperty(x => x.PlazaID, "PlazaID");
            Map(x => x.Direction);
            Map(x => x.MTTTID);
            Map(x => x.MessageTypeID);
            Map(x => x.LaneMessage);
            Map(x => x.IsApproved);
            Map(x => x.ApprovedDate);
            Map(x => x.ApprovedBy);
            // CPlazaID, Active and the audit members are declared in the other part of this
            // partial class.
            Map(x => x.CPlazaID);
            Map(x => x.Active);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    /// <summary>
    /// A table that is sent from the server to one lane (table dtsltableslist); the rows of lane
    /// 0 are the list that a new lane copies. TFDStatus 1 marks data waiting to be sent.
    /// </summary>
    public class DTSLTableAllRecords
    {
        /// <summary>
        /// Stored in column ID. The map assigns no value, so the caller sets the number before
        /// saving.
        /// </summary>
        public virtual int DTSLID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneNo { get; set; }
        /// <summary>
        /// The table's number in the transfer list. DTSLTableNames.PaymentMethods, for example, is
        /// 11 and CommonTableSeq.laneWimPenlty is 37.
        /// </summary>
        public virtual int TableValue { get; set; }
        public virtual string TablesName { get; set; }
        public virtual string Description { get; set; }
        public virtual string TableType { get; set; }
        public virtual string LaneTableQuery { get; set; }
        public virtual string TableFieldsList { get; set; }
        /// <summary>
        /// DataSynchOnLane's IsSend counts a lane's rows with status 1 to decide whether anything
        /// waits.
        /// </summary>
        public virtual int TFDStatus { get; set; }
    }

    public class DTSLTableAllRecordsMapping : ClassMap<DTSLTableAllRecords>
    {
        public DTSLTableAllRecordsMapping()
        {
            Table("dtsltableslist");
            // The property is DTSLID but the column is ID. With Assigned, the number is always the
            // caller's.
            Id(x => x.DTSLID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneNo);
            Map(x => x.TableValue);
            Map(x => x.TablesName);
            Map(x => x.Description);
            Map(x => x.TableType);
            Map(x => x.LaneTableQuery);
            Map(x => x.TableFieldsList);
            Map(x => x.TFDStatus);
        }
    }

    /// <summary>A row of the DTSL table list of a lane, as the data synch screen shows it.</summary>
    public class DtslTableList
    {
        /// <summary>
        /// Carries no ClassMap of its own; it is the reduced shape of a dtsltableslist row for the
        /// synch screen.
        /// </summary>
        public virtual int TableValue { get; set; }
        public virtual string TablesName { get; set; }
        public virtual int LaneNo { get; set; }
        public virtual int TFDStatus { get; set; }
    }

    /// <summary>A table that is sent to the closed-toll server (table dtsltableslist_ct).</summary>
    public class Dtsl_CT
    {
        /// <summary>
        /// Stored in column ID and read back through the ID getter below, which the map does not
        /// include.
        /// </summary>
        public virtual int CTDTSLID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int TableValue { get; set; }
        public virtual string TablesName { get; set; }
        public virtual string Description { get; set; }
        public virtual string TableType { get; set; }
        public virtual int LaneTableValue { get; set; }
        public virtual int DefaultTFDStatus { get; set; }
        public virtual int PlazaTFDStatus { get; set; }
        public virtual int CTTFDStatus { get; set; }
        public virtual string TableFieldsList { get; set; }
        public virtual string TablePrimaryKey { get; set; }
        /// <summary>
        /// The only nullable date of the row, so a table can be stored with no synch time.
        /// </summary>
        public virtual DateTime? LastSynchDateTime { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsPlazaID { get; set; }

        /// <summary>The row's number as the list grid sends it to Delete (row.ID).</summary>
        public virtual int ID { get { return CTDTSLID; } }
    }

    public class Dtsl_CTMapping : ClassMap<Dtsl_CT>
    {
        public Dtsl_CTMapping()
        {
            Table("dtsltableslist_ct");
            // Assigned, like the lane transfer list, so the caller supplies the number.
            Id(x => x.CTDTSLID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.TableValue);
            // The property is TablesName but the column is TableName, unlike dtsltableslist, which
            // needs no rename.
            Map(x => x.TablesName).Column("TableName");
            Map(x => x.Description);
            Map(x => x.TableType);
            Map(x => x.LaneTableValue);
            Map(x => x.DefaultTFDStatus);
            Map(x => x.PlazaTFDStatus);
            Map(x => x.CTTFDStatus);
            Map(x => x.TableFieldsList);
            Map(x => x.TablePrimaryKey);
            Map(x => x.LastSynchDateTime);
            Map(x => x.Active);
            Map(x => x.IsPlazaID);
        }
    }

    /// <summary>
    /// A lane as the data synch screen lists it: the lane's address and database, and IsSend 1
    /// when no table of the lane waits to be sent (TFDStatus 1 in dtsltableslist); 8 keys, as the
    /// page counts before its Transfer Status and Synch buttons (it hides 1-3, 5 and 8).
    /// </summary>
    public class DataSynchOnLane
    {
        /// <summary>
        /// Holds column TollLaneID; with PlazaID it forms the key.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string LaneDatabaseName { get; set; }
        public virtual string LaneName { get; set; }
        /// <summary>
        /// Computed by the formula in the map, never stored.
        /// </summary>
        public virtual int IsSend { get; set; }
        public virtual string LaneIP { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }

        /// <summary>
        /// The class is its own composite key, so it compares by TollLaneID and PlazaID only.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is DataSynchOnLane other && other.ID == ID && other.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ID, PlazaID);
        }
    }

    public class DataSynchOnLaneMapping : ClassMap<DataSynchOnLane>
    {
        public DataSynchOnLaneMapping()
        {
            Table("mlaneconfiguration");
            // NHibernate only reads lanes in this shape and never writes them back to
            // mlaneconfiguration.
            ReadOnly();
            // Keyed on the entity itself, with no key class, like LaneReceiptMessage.
            CompositeId().KeyProperty(x => x.ID, "TollLaneID").KeyProperty(x => x.PlazaID, "PlazaID");
            Map(x => x.LaneName);
            Map(x => x.LaneIP);
            Map(x => x.LaneDatabaseName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            // Counts this lane's waiting tables and turns the count into a flag. Two rows with
            // TFDStatus 1 give IsSend 0; none give 1. The bare TollLaneID and PlazaID are the lane
            // row's columns, which NHibernate qualifies with its alias, so the count is per lane
            // and plaza.
            Map(x => x.IsSend).Formula("(SELECT CASE WHEN COUNT(*) = 0 THEN 1 ELSE 0 END FROM dtsltableslist d WHERE d.LaneNo = TollLaneID AND d.PlazaID = PlazaID AND d.TFDStatus = 1)");
        }
    }

    /// <summary>
    /// A hardware or parameter setting of one lane (table mlaneconfigurationdtl): LaneConfigID is
    /// the setting's type, ID (LaneConfigDtlID) the detail within it. ControlName and
    /// IsDataUpdate come from the screen only.
    /// </summary>
    [Serializable]
    public class ConfigDetailKey
    {
        /// <summary>
        /// The four members together name one setting row: the detail, its setting type, the lane
        /// and the plaza.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual int TollLaneID { get; set; }
        public virtual int PlazaID { get; set; }

        /// <summary>
        /// Equal only when all four members match. Setting 7 of type 2 on lane 1 in plaza 3 differs
        /// from the same setting on lane 2.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ConfigDetailKey other && other.ID == ID && other.LaneConfigID == LaneConfigID
                && other.TollLaneID == TollLaneID && other.PlazaID == PlazaID;
        }

        /// <summary>
        /// Hashes the same four members that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ID, LaneConfigID, TollLaneID, PlazaID);
        }
    }

    public class SaveConfigDetails
    {
        [Newtonsoft.Json.JsonIgnore]
        public virtual ConfigDetailKey Key
        {
            // Built anew from the four members on each read, so changing any of them before a save
            // changes which row NHibernate writes.
            get { return new ConfigDetailKey { ID = ID, LaneConfigID = LaneConfigID, TollLaneID = TollLaneID, PlazaID = PlazaID }; }
            // NHibernate fills the four members through this on load, taking ID from column
            // LaneConfigDtlID.
            set { ID = value.ID; LaneConfigID = value.LaneConfigID; TollLaneID = value.TollLaneID; PlazaID = value.PlazaID; }
        }

        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int TollLaneID { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual string ConfigType { get; set; }
        public virtual string Description { get; set; }
        public virtual string DefaultValue1 { get; set; }
        public virtual string DefaultValue2 { get; set; }
        public virtual string UserID { get; set; }
        public virtual string Password { get; set; }
        public virtual int IsDefault { get; set; }
        public virtual int Active { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        /// <summary>
        /// Not mapped, so these two members are never read from or written to the table.
        /// </summary>
        public virtual string ControlName { get; set; }
        public virtual int IsDataUpdate { get; set; }

        public override bool Equals(object obj)
        {
            return obj is SaveConfigDetails other && other.ID == ID && other.LaneConfigID == LaneConfigID
                && other.TollLaneID == TollLaneID && other.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ID, LaneConfigID, TollLaneID, PlazaID);
        }
    }

    public class SaveConfigDetailsMapping : ClassMap<SaveConfigDetails>
    {
        public SaveConfigDetailsMapping()
        {
            Table("mlaneconfigurationdtl");
            // A four-column key: LaneConfigDtlID, LaneConfigID, TollLaneID and PlazaID.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "LaneConfigDtlID").KeyProperty(k => k.LaneConfigID, "LaneConfigID")
                .KeyProperty(k => k.TollLaneID, "TollLaneID").KeyProperty(k => k.PlazaID, "PlazaID");
            // Read-only copies of the key columns, so each appears once in INSERT and UPDATE; the
            // written values come from Key.
            Map(x => x.ID).Column("LaneConfigDtlID").Not.Insert().Not.Update();
            Map(x => x.LaneConfigID).Not.Insert().Not.Update();
            Map(x => x.TollLaneID).Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.ConfigType);
            Map(x => x.Description);
            Map(x => x.DefaultValue1);
            Map(x => x.DefaultValue2);
            Map(x => x.UserID);
            Map(x => x.Password);
            Map(x => x.IsDefault);
            Map(x => x.Active);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            // ModifyDate is nullable here, while AddedDate always has a value.
            Map(x => x.ModifyDate);
        }
    }

    /// <summary>
    /// Plain shapes with no map, filled as the lists of ShowLaneConfigDetail.
    /// </summary>
    public class ConfigTypes
    {
        public virtual int ConfigID { get; set; }
        public virtual string ConfigDescription { get; set; }
    }

    public class ConfigTypeDetails
    {
        public virtual int ConfigID { get; set; }
        public virtual int ParentID { get; set; }
        public virtual string ConfigDescription { get; set; }
    }

    public class LaneConfigDetails
    {
        public virtual int ID { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual int TollLaneID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string DefaultValue1 { get; set; }
        public virtual string DefaultValue2 { get; set; }
        public virtual int IsDefault { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>The setting types, their details and a lane's current settings.</summary>
    public class ShowLaneConfigDetail
    {
        /// <summary>
        /// None of the three lists has an initializer, so each is null until it is set.
        /// </summary>
        public virtual List<ConfigTypes> ConfigType { get; set; }
        public virtual List<ConfigTypeDetails> ConfigTypeDetail { get; set; }
        public virtual List<LaneConfigDetails> LaneConfigDetail { get; set; }
    }

    /// <summary>A line of the lane receipt body (table mlanereceiptbody), numbered within its plaza.</summary>
    public class LaneReceiptBody : BaseClass
    {
        /// <summary>
        /// The key is built from the BaseClass ID and PlazaID, which are read through the overrides
        /// below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual PlazaRowKey Key
        {
            // A new key on each read, so changing ID or PlazaID after a load changes the key on
            // the next save.
            get { return new PlazaRowKey { ID = ID, PlazaID = PlazaID }; }
            set { ID = value.ID; PlazaID = value.PlazaID; }
        }

        /// <summary>
        /// These overrides only forward to BaseClass, so reading or setting them is the same as
        /// using the base members.
        /// </summary>
        public override int ID { get => base.ID; set => base.ID = value; }
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        public override int CPlazaID { get => base.CPlazaID; set => base.CPlazaID = value; }
        public virtual string ReceiptBodyType { get; set; }
        public virtual string ReceiptBodyTypeDesc { get; set; }
        public virtual string ReceiptBodyLabel { get; set; }
        public virtual int SequenceNo { get; set; }
        public virtual string ReceiptUOM { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }

        public override bool Equals(object obj)
        {
            // Compares by ID and PlazaID, the members the key is built from.
            return obj is LaneReceiptBody other && other.ID == ID && other.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ID, PlazaID);
        }
    }

    public class LaneReceiptBodyMapping : ClassMap<LaneReceiptBody>
    {
        public LaneReceiptBodyMapping()
        {
            Table("mlanereceiptbody");
            // Keyed by ReceiptBodyID with PlazaID; ID and PlazaID are mapped again below with
            // insert and update turned off.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "ReceiptBodyID").KeyProperty(k => k.PlazaID, "PlazaID");
            Map(x => x.ID).Column("ReceiptBodyID").Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.ReceiptBodyType);
            Map(x => x.ReceiptBodyTypeDesc);
            Map(x => x.ReceiptBodyLabel);
            Map(x => x.ReceiptUOM);
            Map(x => x.SequenceNo);
            // Called after the receipt body's own columns are mapped.
            this.MapBase();
        }
    }

    /// <summary>A receipt body line as the list shows it (the page counts 12 columns: no audit columns after IsApproved and AddedBy).</summary>
    public class ShowReceiptBody : LaneReceiptBody
    {
        /// <summary>
        /// Overrides the BaseClass flag with false for this shape only; LaneReceiptBody keeps the
        /// base value.
        /// </summary>
        public override bool SendsAuditColumns => false;
    }

    public class ShowReceiptBodyMapping : ClassMap<ShowReceiptBody>
    {
        public ShowReceiptBodyMapping()
        {
            Table("mlanereceiptbody");
            // Rows in this shape are never written back to mlanereceiptbody.
            ReadOnly();
            // ShowReceiptBody derives from LaneReceiptBody and maps the same table. With explicit
            // polymorphism, a query for LaneReceiptBody does not also return ShowReceiptBody
            // instances of the same rows; they come back only when queried by this class.
            Polymorphism.Explicit();
            // Same key as LaneReceiptBodyMapping, so both shapes of one row share a key value.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "ReceiptBodyID").KeyProperty(k => k.PlazaID, "PlazaID");
            Map(x => x.ID).Column("ReceiptBodyID").Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.ReceiptBodyType);
            Map(x => x.ReceiptBodyTypeDesc);
            Map(x => x.ReceiptBodyLabel);
            Map(x => x.ReceiptUOM);
            Map(x => x.SequenceNo);
            this.MapBase();
        }
    }

    /// <summary>A book of manual receipts for a vehicle class (table mlanemanualreceipt).</summary>
    public class ManualReceiptforLane
    {
        /// <summary>
        /// Stored in column ManualBookID. Assigned, so the caller supplies the book number before
        /// saving.
        /// </summary>
        public virtual int ManualBookID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual string ManualBookNumber { get; set; }
        public virtual string BookDescription { get; set; }
        public virtual int ClassId { get; set; }
        /// <summary>
        /// The receipt numbers are long, so they can pass the int range.
        /// </summary>
        public virtual long ReceiptNoFrom { get; set; }
        public virtual long ReceiptNoTo { get; set; }
        public virtual long LastReceiptNo { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        /// <summary>
        /// ModifyDate and the approval fields are nullable, so a new book can be stored without
        /// them.
        /// </summary>
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    public class ManualReceiptforLaneMapping : ClassMap<ManualReceiptforLane>
    {
        public ManualReceiptforLaneMapping()
        {
            Table("mlanemanualreceipt");
            // No column is named, so the column takes the property's name, ManualBookID.
            Id(x => x.ManualBookID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.ManualBookNumber);
            Map(x => x.BookDescription);
            Map(x => x.ClassId);
            Map(x => x.ReceiptNoFrom);
            Map(x => x.ReceiptNoTo);
            Map(x => x.LastReceiptNo);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    /// <summary>A manual receipt book as the list shows it.</summary>
    public class ShowManualReceiptforLane
    {
        /// <summary>
        /// Its member names differ from the book's columns (BookNumber, Description, ReceiptFrom,
        /// ReceiptTo), and it has no map of its own.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ClassId { get; set; }
        public virtual long LastReceiptNo { get; set; }
        public virtual string BookNumber { get; set; }
        public virtual string Description { get; set; }
        public virtual string ClassName { get; set; }
        public virtual long ReceiptFrom { get; set; }
        public virtual long ReceiptTo { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>
    /// How the QR code of another system integrator is laid out (table mosintegconfig): each
    /// field holds the position of a value in the QR string.
    /// </summary>
    public class OSIntegConfig : BaseClass
    {
        /// <summary>
        /// Forward to BaseClass like those of LaneReceiptBody, so the map and the JSON answer use
        /// the base values.
        /// </summary>
        public override int ID { get => base.ID; set => base.ID = value; }
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        public override int CPlazaID { get => base.CPlazaID; set => base.CPlazaID = value; }
        public virtual string SICode { get; set; }
        /// <summary>
        /// The length of the whole QR string.
        /// </summary>
        public virtual int StringTotalLength { get; set; }
        public virtual string QRCodeString { get; set; }
        public virtual int OSystemIntID { get; set; }
        public virtual string SourcePLaza { get; set; }
        public virtual string DestinationPlaza { get; set; }
        /// <summary>
        /// Each of these text fields holds where its value sits in the QR string, so all are
        /// strings even when the value is a number.
        /// </summary>
        public virtual string Fare { get; set; }
        public virtual string Direction { get; set; }
        public virtual string Lane { get; set; }
        public virtual string Class { get; set; }
        public virtual string Jtype { get; set; }
        public virtual string RJIN { get; set; }
        public virtual string VehicleNo { get; set; }
        public virtual string TOJ { get; set; }
        public virtual string YY { get; set; }
        public virtual string MMM { get; set; }
        public virtual string DD { get; set; }
        public virtual string HH { get; set; }
        public virtual string MM { get; set; }
        public virtual string SS { get; set; }
        public virtual string MS { get; set; }
        /// <summary>
        /// A second set of date and time parts, YY1 to MS1, each with its own position, separate
        /// from YY to MS.
        /// </summary>
        public virtual string YY1 { get; set; }
        public virtual string MMM1 { get; set; }
        public virtual string DD1 { get; set; }
        public virtual string HH1 { get; set; }
        public virtual string MM1 { get; set; }
        public virtual string SS1 { get; set; }
        public virtual string MS1 { get; set; }
        public virtual string DefaultValue { get; set; }
        public virtual string CheckSum { get; set; }
    }

    public class OSIntegConfigMapping : ClassMap<OSIntegConfig>
    {
        public OSIntegConfigMapping()
        {
            Table("mosintegconfig");
            // The ID from BaseClass is stored in column OSIConfigID, with an assigned generator,
            // so the caller supplies it.
            Id(x => x.ID).Column("OSIConfigID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.SICode);
            Map(x => x.StringTotalLength);
            Map(x => x.QRCodeString);
            Map(x => x.OSystemIntID);
            Map(x => x.SourcePLaza);
            Map(x => x.DestinationPlaza);
            Map(x => x.Fare);
            Map(x => x.Direction);
            Map(x => x.Lane);
            // The backticks make NHibernate quote the column name in the SQL it generates for the
            // dialect.
            Map(x => x.Class).Column("`Class`");
            Map(x => x.Jtype);
            Map(x => x.RJIN);
            Map(x => x.VehicleNo);
            Map(x => x.TOJ);
            Map(x => x.YY);
            Map(x => x.MMM);
            Map(x => x.DD);
            Map(x => x.HH);
            Map(x => x.MM);
            Map(x => x.SS);
            Map(x => x.MS);
            Map(x => x.YY1);
            Map(x => x.MMM1);
            Map(x => x.DD1);
            Map(x => x.HH1);
            Map(x => x.MM1);
            Map(x => x.SS1);
            Map(x => x.MS1);
            Map(x => x.DefaultValue);
            Map(x => x.CheckSum);
            // Called after the integrator's own columns are mapped.
            this.MapBase();
        }
    }

    /// <summary>One means of payment of another system integrator, as the MOP screen saves it.</summary>
    public class OSIntegMopConfig
    {
        /// <summary>
        /// Has no ClassMap; QISMOPID is a number, while OSIMOPID is kept as text.
        /// </summary>
        public virtual int OSIID { get; set; }
        public virtual int QISMOPID { get; set; }
        public virtual string OSIMOPID { get; set; }
    }

    public class OtherDtl
    {
        public virtual int OSIID { get; set; }
        public virtual string Description { get; set; }
    }

    public class MopList
    {
        public virtual int OSIID { get; set; }
        public virtual int QISMOPID { get; set; }
        public virtual string Description { get; set; }
        public virtual string OSIMOPID { get; set; }
    }

    /// <summary>The integrators and their means-of-payment rows.</summary>
    public class GetAllList
    {
        /// <summary>
        /// Neither list is initialized, so both are null until set.
        /// </summary>
        public virtual List<OtherDtl> OSD { get; set; }
        public virtual List<MopList> MopList { get; set; }
    }

    /// <summary>A lane as the OS integration lane list shows it.</summary>
    public class ShowOSIntegLaneConfig
    {
        /// <summary>
        /// A list shape with no map; here the plaza and the direction are text.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string PlazaName { get; set; }
        public virtual string LaneName { get; set; }
        public virtual string LaneIP { get; set; }
        public virtual string Direction { get; set; }
        public virtual int Active { get; set; }
    }
}
