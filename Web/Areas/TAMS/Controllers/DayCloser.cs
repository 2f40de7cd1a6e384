/*
 * Plain property holders that NHibernate's AliasToBean transformer fills from raw SQL rows in the
 * day-close controller, so each property name must match a column alias returned by the query.
 */
using System;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers {
    /// <summary>
    /// One row per shift header: TCUPHID feeds the closing update, and MTAMSCPID feeds the status
    /// checks.
    /// </summary>
    public class ShowOperationShift {
        public int ProjectID { get; set; }
        public int PlazaID { get; set; }
        public long TCUPHID { get; set; }
        public int MTAMSCPID { get; set; }
        public long OperationShift { get; set; }
        public string UserID { get; set; }
        public int ShiftID { get; set; }
    }

    public class ShowDayCloserUsers {
        public virtual int ProjectID { get; set; }

        public virtual int PlazaID { get; set; }

        public virtual int MTAMSCPID { get; set; }

        public virtual string User { get; set; }

        public virtual DateTime? Date { get; set; }

        public virtual string Shift { get; set; }
        
        public virtual int ShiftID { get; set; }

    }
}
