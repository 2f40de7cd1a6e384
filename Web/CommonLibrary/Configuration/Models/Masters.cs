/*
 * Declares the entities of several configuration master tables, each with the FluentNHibernate
 * ClassMap that ties it to its table, plus a few plain shapes for table and role lists. Most
 * entities derive from BaseClass and end their mapping with MapBase, so columns they inherit are
 * mapped there rather than listed here. LaneLogin is keyed by two columns instead of one.
 * TruncateTable and TableMappingSave stand alone and map their own audit columns. Properties are
 * virtual, which NHibernate needs to build lazy-loading proxies.
 */
using System;
using FluentNHibernate.Mapping;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>Record state written by the Modules screen.</summary>
    public enum RecState
    {
        /// <summary>
        /// The numeric values are what gets stored, so renumbering these members would change the
        /// meaning of rows already written.
        /// </summary>
        Deleted = 0,
        Active = 1
    }

    /// <summary>A lane incident / FASTag rejection type (table mlaneincidentandfastagrejtype).</summary>
    public class IncidentAndFastagType : BaseClass
    {
        /// <summary>
        /// ID and Active only forward to the BaseClass members.
        /// </summary>
        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual int IsFastagRevenue { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
    }

    /// <summary>
    /// Public ClassMap types are picked up by FluentNHibernate when it scans the assembly, so each
    /// entity needs its mapping here to be persisted.
    /// </summary>
    public class IncidentAndFastagTypeMapping : ClassMap<IncidentAndFastagType>
    {
        public IncidentAndFastagTypeMapping()
        {
            Table("mlaneincidentandfastagrejtype");
            // Assigned means NHibernate generates no key, so the caller must set ID before saving;
            // a repeated ID collides with the existing row.
            Id(x => x.ID).Column("MIAFRTypedID").GeneratedBy.Assigned();
            // ProjectID and PlazaID are not declared on this class, so they resolve to inherited
            // members; they are mapped by name to columns of the same name.
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            Map(x => x.IsFastagRevenue);
            // Called last, after this entity's own columns, to map the inherited columns.
            this.MapBase();
        }
    }

    /// <summary>A lane operation (table mlaneoperation).</summary>
    public class LaneOperation : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual string Description { get; set; }
        public virtual string ShortDesc { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
    }

    public class LaneOperationMapping : ClassMap<LaneOperation>
    {
        public LaneOperationMapping()
        {
            Table("mlaneoperation");
            Id(x => x.ID).Column("LaneOperationID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ShortDesc);
            this.MapBase();
        }
    }

    /// <summary>A penalty band of a lane (table mlanepenaltyconfig).</summary>
    public class LanePenaltyConfig : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual string Description { get; set; }
        public virtual int PenaltyType { get; set; }
        /// <summary>
        /// FromRange and ToRange are decimal here, whereas the weigh-in-motion band below uses
        /// double for its bounds.
        /// </summary>
        public virtual decimal FromRange { get; set; }
        public virtual decimal ToRange { get; set; }
        public virtual decimal PenaltyPercentage { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
    }

    public class LanePenaltyConfigMapping : ClassMap<LanePenaltyConfig>
    {
        public LanePenaltyConfigMapping()
        {
            Table("mlanepenaltyconfig");
            Id(x => x.ID).Column("PenaltyConfigID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.PenaltyType);
            Map(x => x.FromRange);
            Map(x => x.ToRange);
            Map(x => x.PenaltyPercentage);
            this.MapBase();
        }
    }

    /// <summary>
    /// A weigh-in-motion overload band and its multiplier (table mwimpenalityconfig). The list
    /// page hides ID and project and shows the rest, so the row sends no approval or audit columns.
    /// </summary>
    public class LaneWimPenlty : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        public virtual string WimDescription { get; set; }
        public virtual double MinPerValue { get; set; }
        public virtual double MaxPerValue { get; set; }
        public virtual int MultiplyValue { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
        /// <summary>
        /// Newtonsoft.Json skips these members both when writing and when reading JSON, so a posted
        /// body cannot set IsApproved or AddedBy.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public override int IsApproved { get => base.IsApproved; set => base.IsApproved = value; }
        [Newtonsoft.Json.JsonIgnore]
        public override int AddedBy { get => base.AddedBy; set => base.AddedBy = value; }
        public override bool SendsAuditColumns => false;
    }

    public class LaneWimPenltyMapping : ClassMap<LaneWimPenlty>
    {
        public LaneWimPenltyMapping()
        {
            // The table name is used as written, so it must match the database exactly.
            Table("mwimpenalityconfig");
            Id(x => x.ID).Column("WIMPenaltyID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.WimDescription);
            Map(x => x.MinPerValue);
            Map(x => x.MaxPerValue);
            Map(x => x.MultiplyValue);
            this.MapBase();
        }
    }

    /// <summary>An operation type of a plaza (table mplazaoperationtype).</summary>
    public class PlazaOperationType : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
    }

    public class PlazaOperationTypeMapping : ClassMap<PlazaOperationType>
    {
        public PlazaOperationTypeMapping()
        {
            Table("mplazaoperationtype");
            Id(x => x.ID).Column("OperationTypeID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            this.MapBase();
        }
    }

    /// <summary>A source of plaza data (table mplazasource; the view calls its ID the SourceID).</summary>
    public class PlazaSource : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
    }

    public class PlazaSourceMapping : ClassMap<PlazaSource>
    {
        public PlazaSourceMapping()
        {
            Table("mplazasource");
            Id(x => x.ID).Column("SourceID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            this.MapBase();
        }
    }

    /// <summary>
    /// A lane sign-in mode of one lane operation type (table LaneLogins); the ID counts within
    /// its LaneOptTypeID.
    /// </summary>
    public class LaneLogin : BaseClass
    {
        /// <summary>
        /// Ignored in JSON so clients see ID and LaneOptTypeID as flat fields instead of a nested
        /// key.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual PlazaRowKey Key
        {
            // Builds a fresh key on each read, putting LaneOptTypeID into the key's PlazaID slot;
            // for example, ID 2 with LaneOptTypeID 5 yields a key {ID 2, PlazaID 5}.
            get { return new PlazaRowKey { ID = ID, PlazaID = LaneOptTypeID }; }
            // NHibernate writes loaded key values back through this setter, which spreads them
            // onto the two plain properties.
            set { ID = value.ID; LaneOptTypeID = value.PlazaID; }
        }

        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual int LaneOptTypeID { get; set; }
        public virtual string LaneOperationType { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }

        /// <summary>
        /// NHibernate compares composite-keyed entities by value, so two instances are equal when
        /// both key parts match; ID 2 under LaneOptTypeID 1 and ID 2 under LaneOptTypeID 3 are
        /// different rows.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is LaneLogin other && other.ID == ID && other.LaneOptTypeID == LaneOptTypeID;
        }

        /// <summary>
        /// Hashes the same two fields that Equals compares, so equal instances land in the same
        /// hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ID, LaneOptTypeID);
        }
    }

    public class LaneLoginMapping : ClassMap<LaneLogin>
    {
        public LaneLoginMapping()
        {
            Table("LaneLogins");
            // The composite key maps the ID and LaneOptTypeID columns; the second key part is the
            // PlazaID member of PlazaRowKey.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "ID").KeyProperty(k => k.PlazaID, "LaneOptTypeID");
            // The same two columns are also mapped as ordinary properties for reading only;
            // marking them not insertable and not updatable stops NHibernate from writing a column
            // twice.
            Map(x => x.ID).Not.Insert().Not.Update();
            Map(x => x.LaneOptTypeID).Not.Insert().Not.Update();
            Map(x => x.LaneOperationType);
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            this.MapBase();
        }
    }

    /// <summary>A table that the Truncate table screen may empty (table truncatetabledata).</summary>
    public class TruncateTable
    {
        /// <summary>
        /// Lacks BaseClass, so it declares its own ID and audit fields and its mapping lists them
        /// directly without MapBase.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string TableName { get; set; }
        public virtual string TableType { get; set; }
        public virtual int TruncateStatus { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        /// <summary>
        /// Nullable so a row can carry no modify date, while AddedDate always holds a value.
        /// </summary>
        public virtual DateTime? ModifyDate { get; set; }
    }

    public class TruncateTableMapping : ClassMap<TruncateTable>
    {
        public TruncateTableMapping()
        {
            Table("truncatetabledata");
            Id(x => x.ID).Column("TableID").GeneratedBy.Assigned();
            Map(x => x.TableName);
            Map(x => x.TableType);
            Map(x => x.TruncateStatus);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    /// <summary>A role's right to truncate a table (table tabledataaccess).</summary>
    public class TableMappingSave
    {
        /// <summary>
        /// Each row links one TableID to one UserRoleID; the mapping sets no uniqueness on that
        /// pair.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int TableID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    public class TableMappingSaveMapping : ClassMap<TableMappingSave>
    {
        public TableMappingSaveMapping()
        {
            Table("tabledataaccess");
            Id(x => x.ID).Column("AccessID").GeneratedBy.Assigned();
            Map(x => x.TableID);
            Map(x => x.UserRoleID);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>
    /// Has no ClassMap, so NHibernate does not persist it; it only carries table fields.
    /// </summary>
    public class TableList
    {
        public virtual int TableID { get; set; }
        public virtual string TableName { get; set; }
        public virtual int TruncateStatus { get; set; }
    }

    public class RoleList
    {
        public virtual int UserRoleID { get; set; }
        public virtual string Description { get; set; }
    }

    /// <summary>
    /// Groups a list of tables and a list of roles into one object.
    /// </summary>
    public class GetTableList
    {
        public virtual System.Collections.Generic.List<TableList> Table { get; set; }
        public virtual System.Collections.Generic.List<RoleList> Role { get; set; }
    }

    /// <summary>
    /// Pairs a role with a table ID and the table's name, one entry for each pairing.
    /// </summary>
    public class TruncateTableList
    {
        public virtual int UserRoleID { get; set; }
        public virtual int TableID { get; set; }
        public virtual string TableName { get; set; }
    }

    /// <summary>
    /// Wraps the TruncateTableList entries in one object; the list property is null until it is
    /// assigned.
    /// </summary>
    public class GetTblList
    {
        public virtual System.Collections.Generic.List<TruncateTableList> TruncateTable { get; set; }
    }
}
