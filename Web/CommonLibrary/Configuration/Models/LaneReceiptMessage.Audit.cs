using System;
using Newtonsoft.Json;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>
    /// The state and audit members the lane receipt message screen writes, and
    /// the row's ID as the list's delete sends it (the message number). The list answer sends them
    /// after the message's own columns, the status last, as the list counts its columns.
    /// </summary>
    public partial class LaneReceiptMessage
    {
        [JsonProperty(Order = 1)]
        public virtual int CPlazaID { get; set; }
        [JsonProperty(Order = 2)]
        public virtual int Active { get; set; }
        [JsonProperty(Order = 1)]
        public virtual int AddedBy { get; set; }
        [JsonProperty(Order = 1)]
        public virtual DateTime AddedDate { get; set; }
        [JsonProperty(Order = 1)]
        public virtual int ModifyBy { get; set; }
        [JsonProperty(Order = 1)]
        public virtual DateTime ModifyDate { get; set; }
        [JsonProperty(Order = 1)]
        public virtual int ID { get { return MessageID; } }
    }
}
