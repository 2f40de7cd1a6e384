using System;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>
    /// Part AdminSystem: the state and audit members the lane receipt message screen writes.
    /// </summary>
    public partial class LaneReceiptMessage
    {
        public virtual int CPlazaID { get; set; }
        public virtual int Active { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
    }
}
