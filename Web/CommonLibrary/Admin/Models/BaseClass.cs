using System;
using FluentNHibernate.Mapping;
using Newtonsoft.Json;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// Columns that every master row carries: its key, owner project and plaza, state, approval
    /// and who added, changed and approved it. A list answer sends the key first, then the row's
    /// own columns, then these in the order below, as the list pages count their columns.
    /// </summary>
    public class BaseClass
    {
        [JsonProperty(Order = -2)]
        public virtual int ID { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }

        /// <summary>False for a list whose page counts no audit columns after AddedBy: the five after it are not sent.</summary>
        [JsonIgnore]
        public virtual bool SendsAuditColumns => true;
        public virtual bool ShouldSerializeAddedDate() => SendsAuditColumns;
        public virtual bool ShouldSerializeModifyBy() => SendsAuditColumns;
        public virtual bool ShouldSerializeModifyDate() => SendsAuditColumns;
        public virtual bool ShouldSerializeApprovedBy() => SendsAuditColumns;
        public virtual bool ShouldSerializeApprovedDate() => SendsAuditColumns;
    }

    public static class BaseClassMapping
    {
        /// <summary>
        /// Maps the state, approval and audit columns of BaseClass under their own names.
        /// </summary>
        public static void MapBase<T>(this ClassMap<T> map) where T : BaseClass
        {
            map.Map(x => x.Active);
            map.Map(x => x.IsApproved);
            map.Map(x => x.AddedBy);
            map.Map(x => x.AddedDate);
            map.Map(x => x.ModifyBy);
            map.Map(x => x.ModifyDate);
            map.Map(x => x.ApprovedBy);
            map.Map(x => x.ApprovedDate);
        }
    }
}
