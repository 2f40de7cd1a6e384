/*
 * Each entity holds one row in virtual auto-properties, which NHibernate needs for its proxies.
 * The ClassMap beside it names the table, the key column and the other columns, and a Map without
 * Column takes the property name as the column name. Most entities derive from BaseClass: their
 * maps list their own columns plus ProjectID, PlazaID and CPlazaID, then call this.MapBase(). The
 * stand-alone classes list whatever audit columns they carry themselves. The Show classes map onto
 * the same tables as their entities; some add joined names that a list query supplies, and some
 * fix the property order a list page counts.
 */
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;

// The entities and views of the users, licences, system settings, classes,
// fares, vehicles and lanes screens, with their maps onto the tables of db/admin_system.sql.
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class ApplicationVersion
    {
        public virtual int ID { get; set; }
        public virtual string NewVersion { get; set; }
        public virtual DateTime? NewVersionDate { get; set; }
        public virtual string ReasonOfChange { get; set; }
        public virtual string DeployedBy { get; set; }
        public virtual string VerifiedBy { get; set; }
        public virtual string Remarks { get; set; }
        /// <summary>
        /// AddedBy and AddedDate are plain value types, so on a new object they read 0 and
        /// DateTime.MinValue until set. NewVersionDate, ModifyBy and ModifyDate are nullable and
        /// can stay empty.
        /// </summary>
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int? ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    public class ApplicationVersionMapping : ClassMap<ApplicationVersion>
    {
        public ApplicationVersionMapping()
        {
            Table("applicationversion");
            // Assigned means NHibernate fetches no key on save and writes the ID exactly as set,
            // so a new row needs its ID chosen before Save is called. Every other map here uses
            // Assigned as well, except UserRightsDetailMapping.
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.NewVersion);
            Map(x => x.NewVersionDate);
            Map(x => x.ReasonOfChange);
            Map(x => x.DeployedBy);
            Map(x => x.VerifiedBy);
            Map(x => x.Remarks);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    /// <summary>
    /// A version row in the order the list page counts it (it hides 1, 2, 8 and 10).
    /// </summary>
    public partial class ShowApplicationVersion
    {
        /// <summary>
        /// Properties are declared in a different order from ApplicationVersion. Counting from 1 in
        /// this order, positions 1, 2, 8 and 10 fall on ID, AddedBy, ModifyBy and ModifyDate.
        /// Moving a property shifts which column the list page hides.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual string NewVersion { get; set; }
        public virtual DateTime? NewVersionDate { get; set; }
        public virtual string ReasonOfChange { get; set; }
        public virtual string DeployedBy { get; set; }
        public virtual string VerifiedBy { get; set; }
        public virtual int? ModifyBy { get; set; }
        public virtual string Remarks { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    public class ShowApplicationVersionMapping : ClassMap<ShowApplicationVersion>
    {
        public ShowApplicationVersionMapping()
        {
            // Maps the same applicationversion table and columns as ApplicationVersionMapping, so
            // both classes read and write the same rows. The order of Map calls here does not
            // follow the class's declared order.
            Table("applicationversion");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.NewVersion);
            Map(x => x.NewVersionDate);
            Map(x => x.ReasonOfChange);
            Map(x => x.DeployedBy);
            Map(x => x.VerifiedBy);
            Map(x => x.Remarks);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    public partial class BlacklistedVehicleList : ShowBlacklistedVehicleList
    {
        public virtual int ClassID { get; set; }
        public virtual int BlacKlistId { get; set; }
        public virtual string VehicleDescription { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual string TagID { get; set; }
    }

    public class BlacklistedVehicleListMapping : ClassMap<BlacklistedVehicleList>
    {
        public BlacklistedVehicleListMapping()
        {
            Table("blackedlistedvehicle");
            // The key is the inherited ID in the ID column. The Show map below points at the same
            // blackedlistedvehicle table with the identical column list.
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.BlacKlistId);
            Map(x => x.VehicleDescription);
            Map(x => x.VehicleNumber);
            Map(x => x.TagID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            // MapBase comes last, after the table's own columns and the three project and plaza
            // columns; every BaseClass map in this file except UFDMessageMapping ends the same
            // way.
            this.MapBase();
        }
    }

    public partial class ShowBlacklistedVehicleList : BaseClass
    {
        /// <summary>
        /// Carries the same five fields as BlacklistedVehicleList, and both maps read the same
        /// table, so a row loads the same way through either class.
        /// </summary>
        public virtual int ClassID { get; set; }
        public virtual int BlacKlistId { get; set; }
        public virtual string VehicleDescription { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual string TagID { get; set; }
    }

    public class ShowBlacklistedVehicleListMapping : ClassMap<ShowBlacklistedVehicleList>
    {
        public ShowBlacklistedVehicleListMapping()
        {
            Table("blackedlistedvehicle");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.BlacKlistId);
            Map(x => x.VehicleDescription);
            Map(x => x.VehicleNumber);
            Map(x => x.TagID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class Classes : BaseClass
    {
        public virtual string ClassName { get; set; }
        public virtual string ShortName { get; set; }
        /// <summary>
        /// MaxWeight and PCUFactor are double, the only floating-point fields among these entities;
        /// the other numeric flags and counts are int.
        /// </summary>
        public virtual double MaxWeight { get; set; }
        public virtual int POSActive { get; set; }
        public virtual int ClassOrder { get; set; }
        public virtual double PCUFactor { get; set; }
    }

    public class ClassesMapping : ClassMap<Classes>
    {
        public ClassesMapping()
        {
            Table("mclasses");
            // The inherited ID is stored in the ClassID column. ExemptedVehicleList.ClassID and
            // the c.ClassID join of SqlQueries.GetList refer to this value.
            Id(x => x.ID).Column("ClassID").GeneratedBy.Assigned();
            Map(x => x.ClassName);
            Map(x => x.ShortName);
            Map(x => x.MaxWeight);
            Map(x => x.POSActive);
            Map(x => x.ClassOrder);
            Map(x => x.PCUFactor);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class ExemptedVehicleList : BaseClass
    {
        public virtual int ClassID { get; set; }
        public virtual int ExemptionID { get; set; }
        public virtual string VehicleDescription { get; set; }
        public virtual string VehicleNumber { get; set; }
        /// <summary>
        /// IsAlways is an int flag kept beside the nullable FromDate and ToDate, so a row can be
        /// stored with no date range at all.
        /// </summary>
        public virtual int IsAlways { get; set; }
        public virtual DateTime? FromDate { get; set; }
        public virtual DateTime? ToDate { get; set; }
    }

    public class ExemptedVehicleListMapping : ClassMap<ExemptedVehicleList>
    {
        public ExemptedVehicleListMapping()
        {
            Table("mexemptedvehiclelist");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.ExemptionID);
            Map(x => x.VehicleDescription);
            Map(x => x.VehicleNumber);
            Map(x => x.IsAlways);
            Map(x => x.FromDate);
            Map(x => x.ToDate);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    /// <summary>
    /// An exempted vehicle as the list page counts it (it hides 1-6, 13, 15 and 16): project and
    /// plaza keys, IDs, the class and exemption names, the vehicle, Status, and no audit columns after AddedBy.
    /// </summary>
    public partial class ShowExemptedVehicleList : BaseClass
    {
        public virtual int ClassID { get; set; }
        public virtual int ExemptionID { get; set; }
        /// <summary>
        /// SqlQueries.GetList supplies these two names from its left joins on mclasses and
        /// mexemptions. Where a row's ClassID or ExemptionID matches no row there, the name comes
        /// back null.
        /// </summary>
        public virtual string ClassName { get; set; }
        public virtual string ExemptionName { get; set; }
        public virtual string VehicleDescription { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual DateTime? FromDate { get; set; }
        public virtual DateTime? ToDate { get; set; }
        public virtual int IsAlways { get; set; }
        /// <summary>
        /// Newtonsoft gives members without an Order the value -1. Order -2 therefore puts
        /// ProjectID, PlazaID and CPlazaID ahead of every other property in the JSON. Each override
        /// only forwards to the base property so it can carry the attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(Order = -2)]
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        [Newtonsoft.Json.JsonProperty(Order = -2)]
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        [Newtonsoft.Json.JsonProperty(Order = -2)]
        public override int CPlazaID { get => base.CPlazaID; set => base.CPlazaID = value; }
        /// <summary>
        /// Returns a constant false for every instance. ShowLaneDirection overrides it the same
        /// way; the other classes here leave the base member as it is.
        /// </summary>
        public override bool SendsAuditColumns => false;
    }

    public class ShowExemptedVehicleListMapping : ClassMap<ShowExemptedVehicleList>
    {
        public ShowExemptedVehicleListMapping()
        {
            Table("mexemptedvehiclelist");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.ExemptionID);
            Map(x => x.ClassName);
            Map(x => x.ExemptionName);
            Map(x => x.VehicleDescription);
            Map(x => x.VehicleNumber);
            Map(x => x.IsAlways);
            Map(x => x.FromDate);
            Map(x => x.ToDate);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class Exemptions : BaseClass
    {
        public virtual string ExemptionName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual int AllowedMultiple { get; set; }
        public virtual int ExemptionOrder { get; set; }
        public virtual int IsCRIMSRequest { get; set; }
        public virtual int ISDCCaptured { get; set; }
    }

    public class ExemptionsMapping : ClassMap<Exemptions>
    {
        public ExemptionsMapping()
        {
            Table("mexemptions");
            // The inherited ID is stored in the ExemptionID column, which the e.ExemptionID join
            // of SqlQueries.GetList matches.
            Id(x => x.ID).Column("ExemptionID").GeneratedBy.Assigned();
            Map(x => x.ExemptionName);
            Map(x => x.ShortName);
            Map(x => x.AllowedMultiple);
            Map(x => x.ExemptionOrder);
            Map(x => x.IsCRIMSRequest);
            Map(x => x.ISDCCaptured);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class Fastag : BaseClass
    {
        public virtual string TagStartDigit { get; set; }
        public virtual int TagVerifiedLength { get; set; }
        public virtual string FormulaApplied { get; set; }
        public virtual string ICDTagValue { get; set; }
        public virtual int TagLength { get; set; }
    }

    public class FastagMapping : ClassMap<Fastag>
    {
        public FastagMapping()
        {
            Table("mfastag");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.TagStartDigit);
            Map(x => x.TagVerifiedLength);
            Map(x => x.FormulaApplied);
            Map(x => x.ICDTagValue);
            Map(x => x.TagLength);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class HardwareDownTime
    {
        /// <summary>
        /// HardwareDownTime does not derive from BaseClass. It has a long key and its own project,
        /// plaza and audit fields, has no CPlazaID, and its map names every column with no MapBase
        /// call.
        /// </summary>
        public virtual long ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int MTTFID { get; set; }
        public virtual int TypeID { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual int LaneConfigDtlID { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// Only DownTime and UpTime are nullable, so either can be stored empty. The audit and
        /// approval dates are plain DateTime and read DateTime.MinValue on a new object until
        /// assigned.
        /// </summary>
        public virtual DateTime? DownTime { get; set; }
        public virtual DateTime? UpTime { get; set; }
        public virtual string DownReason { get; set; }
        public virtual string UpReason { get; set; }
        public virtual int Status { get; set; }
        public virtual string SpareConsumption { get; set; }
        public virtual string FaultNumber { get; set; }
        public virtual int LIncidentID { get; set; }
        public virtual int EntryProcessStatus { get; set; }
        public virtual string CashLessType { get; set; }
        public virtual int LaneTypeID { get; set; }
    }

    public class HardwareDownTimeMapping : ClassMap<HardwareDownTime>
    {
        public HardwareDownTimeMapping()
        {
            Table("plazahardwaredowntime");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
            Map(x => x.LaneID);
            Map(x => x.MTTFID);
            Map(x => x.TypeID);
            Map(x => x.LaneConfigID);
            Map(x => x.LaneConfigDtlID);
            Map(x => x.Description);
            Map(x => x.DownTime);
            Map(x => x.UpTime);
            Map(x => x.DownReason);
            Map(x => x.UpReason);
            Map(x => x.Status);
            Map(x => x.SpareConsumption);
            Map(x => x.FaultNumber);
            Map(x => x.LIncidentID);
            Map(x => x.EntryProcessStatus);
            Map(x => x.CashLessType);
            Map(x => x.LaneTypeID);
        }
    }

    public partial class LaneConfigType : BaseClass
    {
        /// <summary>
        /// Queries.Configuration_Callout_PageLoad selects exactly these eleven fields, plus ID and
        /// Active, from mlaneconfigtype and orders them by ID.
        /// </summary>
        public virtual int HTypeID { get; set; }
        public virtual string Description { get; set; }
        public virtual int IsUPReq { get; set; }
        public virtual string HType { get; set; }
        public virtual int IsCritical { get; set; }
        public virtual int IsPenalty { get; set; }
        public virtual int PermissibleDownTime { get; set; }
        public virtual int DefaultStatus { get; set; }
        public virtual int MTTHTID { get; set; }
        public virtual int IsMSelection { get; set; }
        public virtual int IsSLA { get; set; }
    }

    public class LaneConfigTypeMapping : ClassMap<LaneConfigType>
    {
        public LaneConfigTypeMapping()
        {
            Table("mlaneconfigtype");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.HTypeID);
            Map(x => x.Description);
            Map(x => x.IsUPReq);
            Map(x => x.HType);
            Map(x => x.IsCritical);
            Map(x => x.IsPenalty);
            Map(x => x.PermissibleDownTime);
            Map(x => x.DefaultStatus);
            Map(x => x.MTTHTID);
            Map(x => x.IsMSelection);
            Map(x => x.IsSLA);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class LaneConfigTypem : BaseClass
    {
        /// <summary>
        /// Holds the first eight fields of LaneConfigType, without MTTHTID, IsMSelection and IsSLA,
        /// and maps them to the separate mlaneconfigtypem table.
        /// </summary>
        public virtual int HTypeID { get; set; }
        public virtual string Description { get; set; }
        public virtual int IsUPReq { get; set; }
        public virtual string HType { get; set; }
        public virtual int IsCritical { get; set; }
        public virtual int IsPenalty { get; set; }
        public virtual int PermissibleDownTime { get; set; }
        public virtual int DefaultStatus { get; set; }
    }

    public class LaneConfigTypemMapping : ClassMap<LaneConfigTypem>
    {
        public LaneConfigTypemMapping()
        {
            Table("mlaneconfigtypem");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.HTypeID);
            Map(x => x.Description);
            Map(x => x.IsUPReq);
            Map(x => x.HType);
            Map(x => x.IsCritical);
            Map(x => x.IsPenalty);
            Map(x => x.PermissibleDownTime);
            Map(x => x.DefaultStatus);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            // IsROL is the one column this map adds beyond the fields LaneConfigTypeMapping shares
            // with it.
            Map(x => x.IsROL);
            this.MapBase();
        }
    }

    public partial class LaneConfigTypeDetail : BaseClass
    {
        /// <summary>
        /// LaneConfigID holds the ID of an mlaneconfigtype row.
        /// Configuration_Callout_TypeDetail_PageLoad left-joins on it to show LaneConfigName, which
        /// is null when no type row matches.
        /// </summary>
        public virtual int LaneConfigID { get; set; }
        public virtual string ConfigType { get; set; }
        public virtual string Description { get; set; }
        public virtual string DefaultValue { get; set; }
        public virtual string DefaultValue1 { get; set; }
        public virtual string Default1PlaceHolder { get; set; }
        public virtual string Default2PlaceHolder { get; set; }
        public virtual int IsDefault1Enable { get; set; }
        public virtual int IsDefault2Enable { get; set; }
    }

    public class LaneConfigTypeDetailMapping : ClassMap<LaneConfigTypeDetail>
    {
        public LaneConfigTypeDetailMapping()
        {
            Table("mlaneconfigtypedetail");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.LaneConfigID);
            Map(x => x.ConfigType);
            Map(x => x.Description);
            Map(x => x.DefaultValue);
            Map(x => x.DefaultValue1);
            Map(x => x.Default1PlaceHolder);
            Map(x => x.Default2PlaceHolder);
            Map(x => x.IsDefault1Enable);
            Map(x => x.IsDefault2Enable);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class LaneDirection : BaseClass
    {
        public virtual string Description { get; set; }
        /// <summary>
        /// These columns store single letters. LaneDirectionByPlaza's CASE passes any value other
        /// than I, O, N or S through unchanged, so a stored 'X' lists as 'X'.
        /// </summary>
        public virtual string DirectionType { get; set; }
        public virtual string LDirection { get; set; }
    }

    public class LaneDirectionMapping : ClassMap<LaneDirection>
    {
        public LaneDirectionMapping()
        {
            Table("mlanedirection");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.DirectionType);
            Map(x => x.LDirection);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    /// <summary>
    /// A lane direction as the list page counts it (it hides 1-4, 9 and 10): no audit columns after AddedBy.
    /// </summary>
    public partial class ShowLaneDirection : BaseClass
    {
        /// <summary>
        /// The fields are plain strings, so when the list query fills them they hold the
        /// spelled-out In/Out and North/South, not the stored letters.
        /// </summary>
        public virtual string Description { get; set; }
        public virtual string DirectionType { get; set; }
        public virtual string LDirection { get; set; }
        /// <summary>
        /// Order -2 puts the three project and plaza keys first in the JSON, ahead of the members
        /// left at the default -1, as in ShowExemptedVehicleList.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(Order = -2)]
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        [Newtonsoft.Json.JsonProperty(Order = -2)]
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        [Newtonsoft.Json.JsonProperty(Order = -2)]
        public override int CPlazaID { get => base.CPlazaID; set => base.CPlazaID = value; }
        public override bool SendsAuditColumns => false;
    }

    public class ShowLaneDirectionMapping : ClassMap<ShowLaneDirection>
    {
        public ShowLaneDirectionMapping()
        {
            Table("mlanedirection");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.DirectionType);
            Map(x => x.LDirection);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class LaneIncidents : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual int IsScreenDisplay { get; set; }
        public virtual int MIAFRTypedID { get; set; }
        public virtual int IsFastagRevenue { get; set; }
        public virtual string ReconReasonCode { get; set; }
        public virtual int MTTTID { get; set; }
        /// <summary>
        /// The Admin.LaneIncident query joins this value to mtollxperttabletype.MTTTID with TypeID
        /// 40 to show IncidentType. IncidentType is null when no such row exists.
        /// </summary>
        public virtual int IncidnetTypeID { get; set; }
        public virtual string IncidentColour { get; set; }
    }

    public class LaneIncidentsMapping : ClassMap<LaneIncidents>
    {
        public LaneIncidentsMapping()
        {
            Table("mlaneincidents");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            Map(x => x.IsScreenDisplay);
            Map(x => x.MIAFRTypedID);
            Map(x => x.IsFastagRevenue);
            Map(x => x.ReconReasonCode);
            Map(x => x.MTTTID);
            Map(x => x.IncidnetTypeID);
            Map(x => x.IncidentColour);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class LaneMaintenance
    {
        /// <summary>
        /// LaneMaintenance has a long LMID key and sits outside BaseClass. Unlike HardwareDownTime,
        /// its AddedDate, ModifyDate and ApprovedDate are nullable, while ModifyBy stays a plain
        /// int.
        /// </summary>
        public virtual long LMID { get; set; }
        public virtual long LLID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int DivisionAreaId { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime? DownTime { get; set; }
        public virtual DateTime? UpTime { get; set; }
        public virtual string DownReason { get; set; }
        public virtual string UpReason { get; set; }
        public virtual DateTime? FromDateTime { get; set; }
        public virtual DateTime? ToDateTime { get; set; }
        public virtual int Status { get; set; }
        public virtual int IsApprover { get; set; }
        public virtual string ApproverRemark { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    public class LaneMaintenanceMapping : ClassMap<LaneMaintenance>
    {
        public LaneMaintenanceMapping()
        {
            Table("lanemaintenance");
            Id(x => x.LMID).Column("LMID").GeneratedBy.Assigned();
            Map(x => x.LLID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneID);
            Map(x => x.DivisionAreaId);
            Map(x => x.Description);
            Map(x => x.DownTime);
            Map(x => x.UpTime);
            Map(x => x.DownReason);
            Map(x => x.UpReason);
            Map(x => x.FromDateTime);
            Map(x => x.ToDateTime);
            Map(x => x.Status);
            Map(x => x.IsApprover);
            Map(x => x.ApproverRemark);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedDate);
        }
    }

    public partial class NewLaneReceiptMessage : BaseClass
    {
        /// <summary>
        /// The key is MessageID, not ID as in the other BaseClass maps. sql.GetLaneReceiptMessage
        /// reads these rows with the plaza number appended to its WHERE.
        /// </summary>
        public virtual int MessageID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual string LaneMessage { get; set; }
        public virtual int MTTTID { get; set; }
        public virtual int MessageTypeID { get; set; }
        public virtual int Direction { get; set; }
    }

    public class NewLaneReceiptMessageMapping : ClassMap<NewLaneReceiptMessage>
    {
        public NewLaneReceiptMessageMapping()
        {
            Table("mlanereceiptmessage");
            Id(x => x.MessageID).Column("MessageID").GeneratedBy.Assigned();
            Map(x => x.LaneID);
            Map(x => x.LaneMessage);
            Map(x => x.MTTTID);
            Map(x => x.MessageTypeID);
            Map(x => x.Direction);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class OSIntegrator : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual string SICode { get; set; }
        public virtual string Address { get; set; }
        /// <summary>
        /// Only ProjectID is moved ahead with Order -2 here; PlazaID and CPlazaID keep the default
        /// order.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(Order = -2)]
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
    }

    public class OSIntegratorMapping : ClassMap<OSIntegrator>
    {
        public OSIntegratorMapping()
        {
            Table("mosintegrator");
            // The inherited ID is stored in the OSIID column.
            Id(x => x.ID).Column("OSIID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.SICode);
            Map(x => x.Address);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class OperationShift : BaseClass
    {
        public virtual string ShiftType { get; set; }
        public virtual string ShiftDescription { get; set; }
        /// <summary>
        /// These map to TimeSpan, a time of day with no date part. Nothing in the class ties
        /// ShiftEndTime to ShiftStartTime.
        /// </summary>
        public virtual TimeSpan ShiftStartTime { get; set; }
        public virtual TimeSpan ShiftEndTime { get; set; }
        /// <summary>
        /// JsonIgnore keeps StartTimeValue out of both serialized and posted JSON, while the map
        /// still reads and writes it as a column. It stays TimeSpan.Zero unless server code assigns
        /// it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual TimeSpan StartTimeValue { get; set; }
    }

    public class OperationShiftMapping : ClassMap<OperationShift>
    {
        public OperationShiftMapping()
        {
            Table("moperationshift");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ShiftType);
            Map(x => x.ShiftDescription);
            Map(x => x.ShiftStartTime);
            Map(x => x.ShiftEndTime);
            Map(x => x.StartTimeValue);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class tagdigit
    {
        /// <summary>
        /// tagdigit stands alone from BaseClass and carries both Active and a lowercase isApproved.
        /// Each is mapped to a column of exactly that name.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int Active { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
        /// <summary>
        /// Only Date is nullable here; the audit and approval dates read DateTime.MinValue until
        /// set.
        /// </summary>
        public virtual DateTime? Date { get; set; }
        public virtual string VehicleNo { get; set; }
        public virtual int IncorrectClassID { get; set; }
        public virtual int CorrectClassID { get; set; }
        public virtual string IncorrectTagId { get; set; }
        public virtual string CorrectTagId { get; set; }
        public virtual int isApproved { get; set; }
    }

    public class tagdigitMapping : ClassMap<tagdigit>
    {
        public tagdigitMapping()
        {
            Table("tagdigit");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.Active);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
            Map(x => x.Date);
            Map(x => x.VehicleNo);
            Map(x => x.IncorrectClassID);
            Map(x => x.CorrectClassID);
            Map(x => x.IncorrectTagId);
            Map(x => x.CorrectTagId);
            Map(x => x.isApproved);
        }
    }

    public partial class TollXperTType : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual int ModuleID { get; set; }
        public virtual string ImagePath { get; set; }
        public virtual int IsEditable { get; set; }
    }

    public class TollXperTTypeMapping : ClassMap<TollXperTType>
    {
        public TollXperTTypeMapping()
        {
            Table("mtollxperttype");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ModuleID);
            Map(x => x.ImagePath);
            Map(x => x.IsEditable);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class Trip : BaseClass
    {
        public virtual int TotalTrips { get; set; }
    }

    public class TripMapping : ClassMap<Trip>
    {
        public TripMapping()
        {
            Table("mtrips");
            // The inherited ID is stored in the TripsID column.
            Id(x => x.ID).Column("TripsID").GeneratedBy.Assigned();
            Map(x => x.TotalTrips);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class UFDMessage : BaseClass
    {
        public virtual int TollLaneID { get; set; }
        public virtual string Messages { get; set; }
        public virtual DateTime? FromDateTime { get; set; }
        public virtual DateTime? ToDateTime { get; set; }
    }

    public class UFDMessageMapping : ClassMap<UFDMessage>
    {
        public UFDMessageMapping()
        {
            // Each property, including the inherited audit ones, is given a named column, because
            // the utmmessage columns differ from the property names. MapBase is not called here.
            Table("utmmessage");
            Id(x => x.ID).Column("VMessage_ID").GeneratedBy.Assigned();
            Map(x => x.PlazaID).Column("PlazaId");
            Map(x => x.ProjectID).Column("VProject_Id");
            Map(x => x.CPlazaID).Column("CPlazaId");
            Map(x => x.TollLaneID).Column("VTollLane_ID");
            Map(x => x.Messages).Column("VMessage");
            Map(x => x.FromDateTime).Column("VFromDate");
            Map(x => x.ToDateTime).Column("VToDate");
            // Active and IsApproved are stored in nActive and nApprove, and the audit fields in
            // the c and d prefixed columns below.
            Map(x => x.Active).Column("nActive");
            Map(x => x.IsApproved).Column("nApprove");
            Map(x => x.AddedBy).Column("cInsertBy");
            Map(x => x.AddedDate).Column("dInsert");
            Map(x => x.ModifyBy).Column("cModifyBy");
            Map(x => x.ModifyDate).Column("dModify");
            Map(x => x.ApprovedBy).Column("cApprovedBy");
            Map(x => x.ApprovedDate).Column("dApproved");
        }
    }

    public partial class UserDesignation : BaseClass
    {
        public virtual string DesignationName { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class UserDesignationMapping : ClassMap<UserDesignation>
    {
        public UserDesignationMapping()
        {
            Table("mdesignation");
            Id(x => x.ID).Column("DesignationID").GeneratedBy.Assigned();
            // DesignationName is stored in the Description column, and the key is the
            // DesignationID column.
            Map(x => x.DesignationName).Column("Description");
            Map(x => x.ShortName);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class UserSms : BaseClass
    {
        public virtual int UserInfoID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int MTTTypeId { get; set; }
        public virtual int MTTTID { get; set; }
        public virtual int IsShiftWise { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual DateTime? FromDateTime { get; set; }
        public virtual DateTime? ToDateTime { get; set; }
        public virtual int IsAlways { get; set; }
        /// <summary>
        /// SMSSendTime is a plain DateTime, unlike the nullable FromDateTime and ToDateTime, so it
        /// reads DateTime.MinValue until set.
        /// </summary>
        public virtual DateTime SMSSendTime { get; set; }
    }

    public class UserSmsMapping : ClassMap<UserSms>
    {
        public UserSmsMapping()
        {
            Table("musersms");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.UserInfoID);
            Map(x => x.UserRoleID);
            Map(x => x.MTTTypeId);
            Map(x => x.MTTTID);
            Map(x => x.IsShiftWise);
            Map(x => x.ShiftID);
            Map(x => x.FromDateTime);
            Map(x => x.ToDateTime);
            Map(x => x.IsAlways);
            Map(x => x.SMSSendTime);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class VehicleColors : BaseClass
    {
        public virtual string VehicleColorName { get; set; }
    }

    public class VehicleColorsMapping : ClassMap<VehicleColors>
    {
        public VehicleColorsMapping()
        {
            Table("mvehiclecolors");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.VehicleColorName);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class VehicleMakes : BaseClass
    {
        public virtual string VehicleMakesName { get; set; }
    }

    public class VehicleMakesMapping : ClassMap<VehicleMakes>
    {
        public VehicleMakesMapping()
        {
            Table("mvehiclemakes");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.VehicleMakesName);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class VehicleModels : BaseClass
    {
        /// <summary>
        /// MakeID holds the ID of an mvehiclemakes row, as the join in cShowVehicleModels shows.
        /// </summary>
        public virtual int MakeID { get; set; }
        public virtual string VehicleModelsName { get; set; }
    }

    public class VehicleModelsMapping : ClassMap<VehicleModels>
    {
        public VehicleModelsMapping()
        {
            Table("mvehiclemodels");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.MakeID);
            Map(x => x.VehicleModelsName);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class ShowVehicleModels : BaseClass
    {
        public virtual int MakeID { get; set; }
        public virtual string VehicleModelsName { get; set; }
        /// <summary>
        /// MakeName comes from cShowVehicleModels, which left-joins mvehiclemakes on MakeID and
        /// renames VehicleMakesName. It is null for a model whose MakeID matches no make.
        /// </summary>
        public virtual string MakeName { get; set; }
    }

    public class ShowVehicleModelsMapping : ClassMap<ShowVehicleModels>
    {
        public ShowVehicleModelsMapping()
        {
            Table("mvehiclemodels");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.MakeID);
            Map(x => x.VehicleModelsName);
            Map(x => x.MakeName);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class SaveUserRole : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual int IsApprover { get; set; }
        public virtual int IsDashboard { get; set; }
        public virtual int IsDeployment { get; set; }
        public virtual int IsFloatRequired { get; set; }
        public virtual int IsRequiredRoster { get; set; }
        public virtual int IsVault { get; set; }
        public virtual int UserModuleID { get; set; }
    }

    public class SaveUserRoleMapping : ClassMap<SaveUserRole>
    {
        public SaveUserRoleMapping()
        {
            Table("muserrole");
            Id(x => x.ID).Column("UserRoleID").GeneratedBy.Assigned();
            // Description is stored in the RoleName column and the key in UserRoleID. Users
            // declares the same nine fields but reads a view instead.
            Map(x => x.Description).Column("RoleName");
            Map(x => x.ShortDescription);
            Map(x => x.IsApprover);
            Map(x => x.IsDashboard);
            Map(x => x.IsDeployment);
            Map(x => x.IsFloatRequired);
            Map(x => x.IsRequiredRoster);
            Map(x => x.IsVault);
            Map(x => x.UserModuleID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class Users : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual int IsApprover { get; set; }
        public virtual int IsDashboard { get; set; }
        public virtual int IsDeployment { get; set; }
        public virtual int IsFloatRequired { get; set; }
        public virtual int IsRequiredRoster { get; set; }
        public virtual int IsVault { get; set; }
        public virtual int UserModuleID { get; set; }
    }

    public class UsersMapping : ClassMap<Users>
    {
        public UsersMapping()
        {
            // The rights grid of the role screen lists one entry per module (heading Description,
            // pages of UserModuleID): a view over mmodules.
            Table("vusermodules");
            // ReadOnly marks the class immutable to NHibernate, so changes made to loaded Users
            // objects are never flushed back as updates.
            ReadOnly();
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            Map(x => x.IsApprover);
            Map(x => x.IsDashboard);
            Map(x => x.IsDeployment);
            Map(x => x.IsFloatRequired);
            Map(x => x.IsRequiredRoster);
            Map(x => x.IsVault);
            Map(x => x.UserModuleID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class UserQualification : BaseClass
    {
        /// <summary>
        /// UserInfoID carries the same user row number that MyString.UserFRPWDUpdate matches in
        /// muserinfo.
        /// </summary>
        public virtual int UserInfoID { get; set; }
        public virtual string QualificationDesc { get; set; }
        public virtual string SubjectName { get; set; }
    }

    public class UserQualificationMapping : ClassMap<UserQualification>
    {
        public UserQualificationMapping()
        {
            Table("muserqualification");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.UserInfoID);
            Map(x => x.QualificationDesc);
            Map(x => x.SubjectName);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class UserDocument : BaseClass
    {
        public virtual int UserInfoID { get; set; }
        public virtual int DocumentTypeID { get; set; }
        public virtual string DocumentNumber { get; set; }
        public virtual string FilePath { get; set; }
    }

    public class UserDocumentMapping : ClassMap<UserDocument>
    {
        public UserDocumentMapping()
        {
            Table("muserdocuments");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.UserInfoID);
            Map(x => x.DocumentTypeID);
            Map(x => x.DocumentNumber);
            Map(x => x.FilePath);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    public partial class UserPasswordHistory
    {
        /// <summary>
        /// Keyed by UserPWHID. The user appears twice, as the int UserInfoID and the string UserID.
        /// The class has no CPlazaID and no audit field besides AddedDate.
        /// </summary>
        public virtual int UserPWHID { get; set; }
        public virtual int UserInfoID { get; set; }
        public virtual string UserID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string Password { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    public class UserPasswordHistoryMapping : ClassMap<UserPasswordHistory>
    {
        public UserPasswordHistoryMapping()
        {
            Table("muserpasswordhistory");
            Id(x => x.UserPWHID).Column("UserPWHID").GeneratedBy.Assigned();
            Map(x => x.UserInfoID);
            Map(x => x.UserID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.Password);
            Map(x => x.AddedDate);
        }
    }

    public partial class UserFRPWD
    {
        /// <summary>
        /// UserFRPWD carries no audit or approval fields, and its map lists only these eight
        /// columns.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual string UserID { get; set; }
        public virtual string MobileNo { get; set; }
        /// <summary>
        /// MyString.UserFRPWDUpdate writes columns with these same names to muserinfo through {0}
        /// and {1}. That is a different table from the muserfrpwd this class maps.
        /// </summary>
        public virtual int Locked { get; set; }
        public virtual int LoginStatus { get; set; }
    }

    public class UserFRPWDMapping : ClassMap<UserFRPWD>
    {
        public UserFRPWDMapping()
        {
            Table("muserfrpwd");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.UserID);
            Map(x => x.MobileNo);
            Map(x => x.Locked);
            Map(x => x.LoginStatus);
        }
    }

    public partial class UserRightsDetail
    {
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int UserID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int ModuleID { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int PageID { get; set; }
        public virtual int PRead { get; set; }
        public virtual int PWrite { get; set; }
        public virtual int ExportExcel { get; set; }
        public virtual int ExportPDF { get; set; }
        /// <summary>
        /// ExportHTML is a string, while the other read, write and export flags beside it are ints.
        /// </summary>
        public virtual string ExportHTML { get; set; }
        public virtual int PermisionRemove { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    public class UserRightsDetailMapping : ClassMap<UserRightsDetail>
    {
        public UserRightsDetailMapping()
        {
            Table("mpermission");
            // Identity is the only database-generated key in this file. ID stays 0 on a new
            // object, and NHibernate fills it from the inserted row when Save runs the INSERT.
            Id(x => x.ID).Column("PermissionID").GeneratedBy.Identity();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.UserID);
            Map(x => x.UserRoleID);
            Map(x => x.ModuleID);
            Map(x => x.GroupID);
            Map(x => x.PageID);
            Map(x => x.PRead);
            Map(x => x.PWrite);
            Map(x => x.ExportExcel);
            Map(x => x.ExportPDF);
            Map(x => x.ExportHTML);
            Map(x => x.PermisionRemove);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
        }
    }

    public partial class MPageControls
    {
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ModuleID { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int PageID { get; set; }
        public virtual int TabNumber { get; set; }
        public virtual string InnerHTML { get; set; }
        public virtual int Order { get; set; }
        public virtual int Active { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    public class MPageControlsMapping : ClassMap<MPageControls>
    {
        public MPageControlsMapping()
        {
            Table("mpagecontrols");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.PlazaID);
            Map(x => x.ModuleID);
            Map(x => x.GroupID);
            Map(x => x.PageID);
            Map(x => x.TabNumber);
            Map(x => x.InnerHTML);
            // The backticks make NHibernate quote the name with the dialect's quote characters,
            // because ORDER is an SQL keyword. Unquoted, the generated SQL would not parse.
            Map(x => x.Order).Column("`Order`");
            Map(x => x.Active);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

}
