using System;

namespace RalleLor.TMS.CommonLibrary.TAMS.ViewModel
{
    /// <summary>A user's shift whose transactions are being reverted; cash-up waits for it.</summary>
    public class RevertAllData
    {
        public virtual string TCuserID { get; set; }
        public virtual int ShiftId { get; set; }
        public virtual DateTime TDateTime { get; set; }
    }
}
