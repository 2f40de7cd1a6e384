using System;
using Newtonsoft.Json;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>
    /// Part AdminSystem: the state and audit members the lane receipt message screen writes, and
    /// the row's ID as the list's delete sends it (the message number; written last, after the
    /// columns the list hides by position).
    /// </summary>
    public partial class LaneReceiptMessage
    {
        public virtual int CPlazaID { get; set; }
        public virtual int Active { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        [JsonProperty(Order = 1)]
        public virtual int ID { get { return MessageID; } }
    }
}
