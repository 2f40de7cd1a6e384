using System;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A user's cash-up of a shift as the shift and day consolidate screens list it; the query
    /// columns fill the members of their names.
    /// </summary>
    public class ShowShiftConsolidateUsers
    {
        public virtual string CashupDate { get; set; }
        public virtual string ShowUserID { get; set; }
        public virtual string TCUserName { get; set; }
        public virtual string CashierID { get; set; }
        public virtual string ShiftName { get; set; }
        public virtual string Status { get; set; }
        public virtual string STCUPHID { get; set; }
        public virtual long TCUPHID { get; set; }
        public virtual DateTime? SDate { get; set; }
    }
}
