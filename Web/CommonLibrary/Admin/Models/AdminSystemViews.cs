using System;
using System.Collections.Generic;

// Part AdminSystem: rows that native SQL of the Admin screens fills by column alias
// (AliasToBean), and the values their pages post.
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A row of table log, and the event viewer's search (module, date range, days between).
    /// </summary>
    public class Log
    {
        public int LogID { get; set; }
        public int ModuleID { get; set; }
        public int PageID { get; set; }
        public string Description { get; set; }
        public string ClientID { get; set; }
        public string UserInfo { get; set; }
        public DateTime AddedDate { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int Datediff { get; set; }
    }

    public class TransactionSynch
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class DtslSave
    {
        public int TableValue { get; set; }
        public string TablesName { get; set; }
        public int LaneNo { get; set; }
        public int TFDStatus { get; set; }
    }

    public class LaneList
    {
        public int LaneNo { get; set; }
    }

    public class DtslTableList
    {
        public int TableValue { get; set; }
        public string TablesName { get; set; }
        public int LaneNo { get; set; }
    }

    public class GetDtslTableList
    {
        public List<LaneList> Lane { get; set; }
        public List<DtslTableList> TableList { get; set; }
    }

    public class Weightages
    {
        public int EntryPlazaID { get; set; }
        public int ExistPlazaID { get; set; }
        public double Weightage { get; set; }
    }
}
