/*
 * Maps three admin tables to NHibernate entities through Fluent NHibernate class maps.
 * ShowTollXperTType maps to mtollxperttype and ShowUserSms to musersms, and both can be saved.
 * ShowUFDMessage maps to utmmessage as an immutable class. Each map also maps ProjectID, PlazaID
 * and CPlazaID, which are not declared in these class bodies. The first two maps finish with
 * MapBase, while the third names every shared column itself. All properties are virtual so
 * NHibernate can build proxies for lazy loading.
 */
using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class ShowTollXperTType : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual int ModuleID { get; set; }
        public virtual string ImagePath { get; set; }
        public virtual int IsEditable { get; set; }
    }

    public class ShowTollXperTTypeMapping : ClassMap<ShowTollXperTType>
    {
        public ShowTollXperTTypeMapping()
        {
            Table("mtollxperttype");
            // GeneratedBy.Assigned means NHibernate never creates the key, so a caller saving a
            // new row must set ID first.
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ModuleID);
            Map(x => x.ImagePath);
            Map(x => x.IsEditable);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            // MapBase runs after the explicit Map calls. The UFD map below does not call it and
            // lists Active, IsApproved and the added, modified and approved columns by hand.
            this.MapBase();
        }
    }

    public partial class ShowUserSms : BaseClass
    {
        public virtual int UserInfoID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int MTTTypeId { get; set; }
        public virtual int MTTTID { get; set; }
        /// <summary>
        /// IsShiftWise and IsAlways are int columns, not bool, so they hold whatever integer a
        /// caller writes. Nothing here limits them to 0 or 1.
        /// </summary>
        public virtual int IsShiftWise { get; set; }
        public virtual int ShiftID { get; set; }
        /// <summary>
        /// The window bounds are nullable and can hold NULL. SMSSendTime is a plain DateTime, so an
        /// unset value is DateTime.MinValue, never null.
        /// </summary>
        public virtual DateTime? FromDateTime { get; set; }
        public virtual DateTime? ToDateTime { get; set; }
        public virtual int IsAlways { get; set; }
        public virtual DateTime SMSSendTime { get; set; }
    }

    public class ShowUserSmsMapping : ClassMap<ShowUserSms>
    {
        public ShowUserSmsMapping()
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

    public partial class ShowUFDMessage : BaseClass
    {
        public virtual int TollLaneID { get; set; }
        public virtual string Messages { get; set; }
        public virtual DateTime? FromDateTime { get; set; }
        public virtual DateTime? ToDateTime { get; set; }
        public virtual int CProjectID { get; set; }
    }

    public class ShowUFDMessageMapping : ClassMap<ShowUFDMessage>
    {
        public ShowUFDMessageMapping()
        {
            Table("utmmessage");
            // ReadOnly makes the class immutable to NHibernate, so changes made to a loaded
            // ShowUFDMessage are not written back as updates.
            ReadOnly();
            // Read only by the UFD list's SQL, which names the utmmessage columns by these aliases.
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            // The PlazaId and CPlazaId columns differ in case from their properties. The explicit
            // Column names keep the mapping tied to those spellings.
            Map(x => x.PlazaID).Column("PlazaId");
            Map(x => x.CProjectID).Column("CProjectID");
            Map(x => x.ProjectID).Column("ProjectID");
            Map(x => x.CPlazaID).Column("CPlazaId");
            Map(x => x.TollLaneID).Column("TollLaneID");
            Map(x => x.Messages).Column("Messages");
            Map(x => x.FromDateTime).Column("FromDateTime");
            Map(x => x.ToDateTime).Column("ToDateTime");
            Map(x => x.Active).Column("Active");
            Map(x => x.IsApproved).Column("IsApproved");
            Map(x => x.AddedBy).Column("AddedBy");
            Map(x => x.AddedDate).Column("AddedDate");
            Map(x => x.ModifyBy).Column("ModifyBy");
            Map(x => x.ModifyDate).Column("ModifyDate");
            Map(x => x.ApprovedBy).Column("ApprovedBy");
            Map(x => x.ApprovedDate).Column("ApprovedDate");
        }
    }

}
