using System;

namespace RalleLor.TMS.CommonLibrary.TAMS.Models
{
    /// <summary>
    /// A lane or POS operation shift (table laneoperationshift) as queries return it; the POS
    /// screens read the offline token and the end time.
    /// </summary>
    public partial class ShowLaneOperationShift
    {
        public virtual long OfflineShiftTokenNo { get; set; }
        public virtual DateTime? ShiftEndDateTime { get; set; }
    }
}
