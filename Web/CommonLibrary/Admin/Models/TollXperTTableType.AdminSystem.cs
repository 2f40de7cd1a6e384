using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// Part AdminSystem: a table-type row (a value of a type master, table mtollxperttabletype,
    /// key MTTTID) and its map.
    /// </summary>
    public partial class TollXperTTableType
    {
        public virtual int TypeID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortDesc { get; set; }
        public virtual string ImagePath { get; set; }
        public virtual int IsEditable { get; set; }
        public virtual int IsView { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
    }

    public class TollXperTTableTypeMapping : ClassMap<TollXperTTableType>
    {
        public TollXperTTableTypeMapping()
        {
            Table("mtollxperttabletype");
            Id(x => x.ID).Column("MTTTID").GeneratedBy.Assigned();
            Map(x => x.TypeID);
            Map(x => x.Description);
            Map(x => x.ShortDesc);
            Map(x => x.ImagePath);
            Map(x => x.IsEditable);
            Map(x => x.IsView);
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

    public class ShowTollXperTTableType
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual int TypeID { get; set; }
        public virtual string ShortDesc { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsEditable { get; set; }
        public virtual int IsView { get; set; }
        public virtual string ImagePath { get; set; }
        public virtual string TypeName { get; set; }
    }
}
