/*
 * Maps the vehicle sub-class master onto table msubclass twice. SubClassMapping writes the full
 * SubClass entity, whose members are split between this partial class and the shared-list part.
 * ShowSubClassMapping reads the same rows into the flat ShowSubClass for the list screen. Both
 * maps key the row by column SubClassID with an assigned generator, so NHibernate never asks the
 * database for a number and the caller must set ID before saving. Every other property maps to the
 * column of its own name.
 */
using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The sub-class master's other members and the map onto msubclass.
    /// </summary>
    public partial class SubClass
    {
        /// <summary>
        /// Members the shared lists leave out. SubClassMapping maps them together with ID, ClassID,
        /// SubClassName, ShortName, MaxWeight, NextOverloadClassID and AuditSubClassID from the
        /// other part.
        /// </summary>
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int SubClassOrder { get; set; }
        public virtual int IsReducedLeviableAmount { get; set; }
        public virtual int IsExempted { get; set; }
        public virtual int IsOverloaded { get; set; }
        public virtual string ShortcutKey { get; set; }
        /// <summary>
        /// Raw bytes, so the column is read and written as binary data rather than text.
        /// </summary>
        public virtual byte[] ImageName { get; set; }
        public virtual double VehicleAxle { get; set; }
        public virtual double VehicleHeight { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
    }

    /// <summary>
    /// The writable map of the master row; the list screen reads through ShowSubClassMapping
    /// instead.
    /// </summary>
    public class SubClassMapping : ClassMap<SubClass>
    {
        public SubClassMapping()
        {
            Table("msubclass");
            // The property is ID but the column is SubClassID. Assigned means the caller's value
            // is inserted as it is, so two saves with the same ID hit the same key.
            Id(x => x.ID).Column("SubClassID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.SubClassName);
            Map(x => x.ShortName);
            // MaxWeight is a float on SubClass but a double on ShowSubClass, so the same column is
            // read at two precisions.
            Map(x => x.MaxWeight);
            Map(x => x.NextOverloadClassID);
            Map(x => x.AuditSubClassID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.SubClassOrder);
            Map(x => x.IsReducedLeviableAmount);
            Map(x => x.IsExempted);
            Map(x => x.IsOverloaded);
            Map(x => x.ShortcutKey);
            Map(x => x.ImageName);
            Map(x => x.VehicleAxle);
            Map(x => x.VehicleHeight);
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

    /// <summary>
    /// A sub-class row as the sub-class list reads it (native SQL over msubclass).
    /// </summary>
    public class ShowSubClass
    {
        public virtual int ID { get; set; }
        public virtual string SubClassName { get; set; }
        public virtual int ClassID { get; set; }
        public virtual string ShortName { get; set; }
        /// <summary>
        /// A double here, while SubClass declares MaxWeight as float.
        /// </summary>
        public virtual double MaxWeight { get; set; }
        public virtual int SubClassOrder { get; set; }
        public virtual int NextOverloadClassID { get; set; }
        public virtual int AuditSubClassID { get; set; }
        public virtual int IsReducedLeviableAmount { get; set; }
        public virtual int IsExempted { get; set; }
        public virtual int IsOverloaded { get; set; }
        public virtual string ShortcutKey { get; set; }
        public virtual byte[] ImageName { get; set; }
        public virtual double VehicleAxle { get; set; }
        public virtual double VehicleHeight { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>
    /// A second map of msubclass for the list shape; it has no audit or approval columns.
    /// </summary>
    public class ShowSubClassMapping : ClassMap<ShowSubClass>
    {
        public ShowSubClassMapping()
        {
            Table("msubclass");
            // ReadOnly makes NHibernate treat ShowSubClass as immutable, so changes to a loaded
            // instance are never flushed back to msubclass.
            ReadOnly();
            // Same key column and generator as SubClassMapping, so a ShowSubClass and a SubClass
            // read from one row carry the same ID.
            Id(x => x.ID).Column("SubClassID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.SubClassName);
            Map(x => x.ShortName);
            Map(x => x.MaxWeight);
            Map(x => x.NextOverloadClassID);
            Map(x => x.AuditSubClassID);
            Map(x => x.SubClassOrder);
            Map(x => x.IsReducedLeviableAmount);
            Map(x => x.IsExempted);
            Map(x => x.IsOverloaded);
            Map(x => x.ShortcutKey);
            Map(x => x.ImageName);
            Map(x => x.VehicleAxle);
            Map(x => x.VehicleHeight);
            Map(x => x.Active);
        }
    }
}
