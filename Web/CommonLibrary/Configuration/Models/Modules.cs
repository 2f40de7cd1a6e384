/*
 * Maps the application's menu tables (modules, their menu groups and their pages) and the module
 * licence ranges to NHibernate entities through Fluent NHibernate class maps. Each writable entity
 * has its own map over a table, and the application assigns its keys. Each Show class extends one
 * of these entities with display columns and gets a separate read-only map over a view or table
 * that supplies those columns. Those read-only maps use explicit polymorphism, so a query for a
 * base entity does not also return rows of its Show subclass. Licence ranges are keyed by the pair
 * of licence ID and plaza ID rather than by one column.
 */
using System;
using FluentNHibernate.Mapping;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>A module of the application (table mmodules).</summary>
    public class TMSModules
    {
        /// <summary>
        /// Every property is virtual so NHibernate can build proxies that override it; a
        /// non-virtual public member on a mapped class makes NHibernate reject the mapping when it
        /// builds proxies.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string ModuleName { get; set; }
        public virtual string Description { get; set; }
        public virtual int ModuleType { get; set; }
        public virtual string Version { get; set; }
        public virtual string ImagesName { get; set; }
        public virtual int ModuleOrder { get; set; }
        public virtual string VersionUpdateRemark { get; set; }
        /// <summary>
        /// VersionUpdateDate and Updated are nullable, so NULL columns load as null. AddedDate,
        /// ModifyDate and ApprovedDate are plain DateTime in the class.
        /// </summary>
        public virtual DateTime? VersionUpdateDate { get; set; }
        public virtual DateTime? Updated { get; set; }
        public virtual int MTTMID { get; set; }
        public virtual int ProjectId { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
    }

    public class TMSModulesMapping : ClassMap<TMSModules>
    {
        public TMSModulesMapping()
        {
            // Any Map below without Column(...) uses the property's own name as the column name.
            Table("mmodules");
            // The key column is ModuleID, not ID. Assigned means NHibernate generates no value, so
            // the caller must set ID before saving. Saving a second module with an ID already in
            // use clashes on the key.
            Id(x => x.ID).Column("ModuleID").GeneratedBy.Assigned();
            Map(x => x.ModuleName);
            Map(x => x.Description);
            Map(x => x.ModuleType);
            Map(x => x.Version);
            Map(x => x.ImagesName);
            Map(x => x.ModuleOrder);
            Map(x => x.VersionUpdateRemark);
            Map(x => x.VersionUpdateDate);
            Map(x => x.Updated);
            Map(x => x.MTTMID);
            // ProjectId differs from its column ProjectID in spelling, which is why this one needs
            // Column.
            Map(x => x.ProjectId).Column("ProjectID");
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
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

    /// <summary>A module as the Modules list shows it.</summary>
    public class ShowTMSModules : TMSModules
    {
        /// <summary>
        /// TMSModulesMapping maps neither of these two properties, so loading through it leaves
        /// UpdatedDate and ModuleTypeName null until other code fills them.
        /// </summary>
        public virtual string UpdatedDate { get; set; }
        public virtual string ModuleTypeName { get; set; }
    }

    /// <summary>A menu group of a module (table mmodulesgroups).</summary>
    public class TMSModulesGroups : BaseClass
    {
        /// <summary>
        /// The owning module is held as a plain integer column, not a mapped reference, so loading
        /// a group never loads its module.
        /// </summary>
        public virtual int ModuleID { get; set; }
        public virtual string GroupName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual int GroupOrder { get; set; }
        public virtual string GroupImage { get; set; }
    }

    public class TMSModulesGroupsMapping : ClassMap<TMSModulesGroups>
    {
        public TMSModulesGroupsMapping()
        {
            Table("mmodulesgroups");
            // The key column is GroupID. As with modules, the caller assigns it before saving.
            Id(x => x.ID).Column("GroupID").GeneratedBy.Assigned();
            Map(x => x.ModuleID);
            Map(x => x.GroupName);
            Map(x => x.ShortName);
            Map(x => x.GroupOrder);
            // GroupImage is read from and written to the column ImagesName, the same column name
            // TMSModules uses for its image.
            Map(x => x.GroupImage).Column("ImagesName");
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    /// <summary>A group as the groups list shows it (view tmsmodulesgroups, with its module's name).</summary>
    public class ShowTMSModulesGroups : TMSModulesGroups
    {
        /// <summary>
        /// These overrides only forward to the base property, so reads and writes behave exactly as
        /// in TMSModulesGroups.
        /// </summary>
        public override int ID { get => base.ID; set => base.ID = value; }
        /// <summary>
        /// ModuleName is the one column this map reads that the table map does not.
        /// </summary>
        public virtual string ModuleName { get; set; }
        public override string GroupName { get => base.GroupName; set => base.GroupName = value; }
        public override string ShortName { get => base.ShortName; set => base.ShortName = value; }
        public override int Active { get => base.Active; set => base.Active = value; }
    }

    public class ShowTMSModulesGroupsMapping : ClassMap<ShowTMSModulesGroups>
    {
        public ShowTMSModulesGroupsMapping()
        {
            Table("tmsmodulesgroups");
            // ReadOnly makes NHibernate treat loaded rows as immutable, so changes made to a
            // ShowTMSModulesGroups are not flushed back.
            ReadOnly();
            // ShowTMSModulesGroups derives from TMSModulesGroups. With implicit polymorphism, a
            // query for TMSModulesGroups would also run this map and return each group a second
            // time from the view. Explicit limits this map to queries that name
            // ShowTMSModulesGroups itself.
            Polymorphism.Explicit();
            // There is no generator here because the rows are only read.
            Id(x => x.ID).Column("GroupID");
            Map(x => x.ModuleID);
            Map(x => x.ModuleName);
            Map(x => x.GroupName);
            Map(x => x.ShortName);
            Map(x => x.GroupOrder);
            Map(x => x.GroupImage).Column("ImagesName");
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    /// <summary>A screen of a module (table mmodulespage).</summary>
    public class TMSModulesPage : BaseClass
    {
        /// <summary>
        /// The page points to its module and to its group through two separate integer columns.
        /// Nothing in the mapping ties GroupID to a group of that ModuleID.
        /// </summary>
        public virtual int ModuleID { get; set; }
        public virtual int GroupID { get; set; }
        public virtual string PageName { get; set; }
        public virtual string PageUrl { get; set; }
        public virtual int PageOrder { get; set; }
    }

    public class TMSModulesPageMapping : ClassMap<TMSModulesPage>
    {
        public TMSModulesPageMapping()
        {
            Table("mmodulespage");
            // The key column is PageID and is assigned by the caller, as for modules and groups.
            Id(x => x.ID).Column("PageID").GeneratedBy.Assigned();
            Map(x => x.ModuleID);
            Map(x => x.GroupID);
            Map(x => x.PageName);
            Map(x => x.PageUrl).Column("PageURL");
            Map(x => x.PageOrder);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            this.MapBase();
        }
    }

    /// <summary>A screen as the pages list shows it, with its module, group and cash-up settings.</summary>
    public class ShowTMSModulesPage : TMSModulesPage
    {
        public virtual string ModuleName { get; set; }
        public virtual string GroupName { get; set; }
        /// <summary>
        /// These settings are nullable ints, so a row with NULL in them still loads, with null
        /// values.
        /// </summary>
        public virtual int? PageNoLimit { get; set; }
        public virtual string ParentMenu { get; set; }
        public virtual int? ParentMenuOrder { get; set; }
        public virtual int? DataRecordLimit { get; set; }
        public virtual int? ProcessPageOver { get; set; }
        public virtual int? ProcessPages { get; set; }
        public virtual int? ProcessRecords { get; set; }
        public virtual string CashScreenTypeDesc { get; set; }
        public virtual int? CashScreenType { get; set; }
    }

    public class ShowTMSModulesPageMapping : ClassMap<ShowTMSModulesPage>
    {
        public ShowTMSModulesPageMapping()
        {
            // This map reads mmodulespages with the key column ID. The writable map uses
            // mmodulespage with the key column PageID. PageUrl here maps to a column of its own
            // name.
            Table("mmodulespages");
            ReadOnly();
            Polymorphism.Explicit();
            Id(x => x.ID).Column("ID");
            Map(x => x.ModuleID);
            Map(x => x.GroupID);
            Map(x => x.PageName);
            Map(x => x.PageUrl);
            Map(x => x.PageOrder);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.ModuleName);
            Map(x => x.GroupName);
            Map(x => x.PageNoLimit);
            Map(x => x.ParentMenu);
            Map(x => x.ParentMenuOrder);
            Map(x => x.DataRecordLimit);
            Map(x => x.ProcessPageOver);
            Map(x => x.ProcessPages);
            Map(x => x.ProcessRecords);
            Map(x => x.CashScreenTypeDesc);
            Map(x => x.CashScreenType);
            this.MapBase();
        }
    }

    /// <summary>A range of module licence numbers issued to a plaza (table mmodulelicense).</summary>
    public class ModuleLiscense : BaseClass
    {
        /// <summary>
        /// JsonIgnore keeps Key out of Newtonsoft output, so ID and PlazaID are serialized once, as
        /// their own properties.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual PlazaRowKey Key
        {
            // The getter builds a new PlazaRowKey from the current ID and PlazaID on every read.
            // The setter copies both values back. The key and the two properties therefore never
            // disagree.
            get { return new PlazaRowKey { ID = ID, PlazaID = PlazaID }; }
            set { ID = value.ID; PlazaID = value.PlazaID; }
        }

        public virtual string FromLicenseNo { get; set; }
        public virtual string ToLicenseNo { get; set; }
        public virtual int TotalLicense { get; set; }

        /// <summary>
        /// Equality is by the key pair only. Two instances with ID 5 and PlazaID 2 are equal even
        /// if their licence numbers differ. Because the test is "is ModuleLiscense", a
        /// ShowModuleLiscense with the same pair also counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ModuleLiscense other && other.ID == ID && other.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            // The hash uses the same two values as Equals, so equal instances always hash alike,
            // which sets and the NHibernate session rely on.
            return HashCode.Combine(ID, PlazaID);
        }
    }

    public class ModuleLiscenseMapping : ClassMap<ModuleLiscense>
    {
        public ModuleLiscenseMapping()
        {
            Table("mmodulelicense");
            // The identity is the pair of columns LicenseID and PlazaID, read and written through
            // the Key property.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "LicenseID").KeyProperty(k => k.PlazaID, "PlazaID");
            // ID and PlazaID are also mapped as plain properties over the same columns. Not.Insert
            // and Not.Update stop NHibernate from writing those columns twice; only the composite
            // key writes them.
            Map(x => x.ID).Column("LicenseID").Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.FromLicenseNo);
            Map(x => x.ToLicenseNo);
            Map(x => x.TotalLicense);
            this.MapBase();
        }
    }

    /// <summary>A licence range as the list shows it, with the plaza's name.</summary>
    public class ShowModuleLiscense : ModuleLiscense
    {
        /// <summary>
        /// These overrides only forward to the base property and change no behaviour.
        /// </summary>
        public override int ID { get => base.ID; set => base.ID = value; }
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        public virtual string PlazaName { get; set; }
        public override string FromLicenseNo { get => base.FromLicenseNo; set => base.FromLicenseNo = value; }
        public override string ToLicenseNo { get => base.ToLicenseNo; set => base.ToLicenseNo = value; }
    }

    public class ShowModuleLiscenseMapping : ClassMap<ShowModuleLiscense>
    {
        public ShowModuleLiscenseMapping()
        {
            Table("mmodulelicense");
            ReadOnly();
            Polymorphism.Explicit();
            // This map uses the same key pair and the same column rules as ModuleLiscenseMapping,
            // but the map is read-only and explicit, so ModuleLiscense queries do not return these
            // rows.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "LicenseID").KeyProperty(k => k.PlazaID, "PlazaID");
            Map(x => x.ID).Column("LicenseID").Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.FromLicenseNo);
            Map(x => x.ToLicenseNo);
            Map(x => x.TotalLicense);
            Map(x => x.PlazaName);
            this.MapBase();
        }
    }
}
