using System;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// One row of the user log report (LogReportController.GetList): the rows of the user log
    /// query (alias ulog), its module name and date; Date is the dd/MM/yyyy text of SDate.
    /// </summary>
    public class ShowLogReportStatus
    {
        public virtual string Module { get; set; }
        public virtual DateTime SDate { get; set; }
        public virtual string Date { get; set; }
    }
}
