using System;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A value of a type master as the table type screen and the shared lookups
    /// read it (its key, type, state, image); TollXperTTableType inherits these members.
    /// </summary>
    public partial class ShowTollXperTTableType
    {
        public virtual int ID { get; set; }
        public virtual int TypeID { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsEditable { get; set; }
        public virtual int IsView { get; set; }
        public virtual string ImagePath { get; set; }
        public virtual string TypeName { get; set; }
    }

    /// <summary>
    /// The approval and audit members of a table type value.
    /// </summary>
    public partial class TollXperTTableType
    {
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
    }
}
