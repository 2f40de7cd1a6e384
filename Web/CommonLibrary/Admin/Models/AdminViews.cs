/*
 * Declares plain data classes for the Admin area. Most are flat rows whose public settable
 * properties match the column aliases of native queries or the fields a page posts. The rest are
 * containers that bundle lists or nested objects for one page. A single column cannot fill a list,
 * so those members are assigned one by one in code. No class here has behaviour or validation, and
 * int flags such as Active or IsEditable hold whatever integer the source supplies.
 */
using System;
using System.Collections.Generic;

// Rows that native SQL of the Admin screens fills by column alias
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
        /// <summary>
        /// FromDate and ToDate are non-nullable, so a Log filled from a row without them keeps
        /// DateTime.MinValue. Datediff defaults to 0.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int Datediff { get; set; }
    }

    /// <summary>
    /// Nothing here checks that StartDate is not later than EndDate.
    /// </summary>
    public class TransactionSynch
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// The lane is carried only as the number LaneNo, with no link to a lane object. TableValue and
    /// TFDStatus are ints, and TablesName is a string.
    /// </summary>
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

    public class GetDtslTableList
    {
        /// <summary>
        /// List properties start as null until a caller assigns them. Code that reads Lane or
        /// TableList before assignment gets null, not an empty list.
        /// </summary>
        public List<LaneList> Lane { get; set; }
        public List<RalleLor.TMS.CommonLibrary.Configuration.Models.DtslTableList> TableList { get; set; }
    }

    public class Weightages
    {
        public int EntryPlazaID { get; set; }
        public int ExistPlazaID { get; set; }
        /// <summary>
        /// Weightage is a double, so a value such as 0.1 is not stored exactly and equality tests
        /// on it can fail.
        /// </summary>
        public double Weightage { get; set; }
    }
}

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public class ModuleList
    {
        public int ModuleID { get; set; }
        public string ModuleName { get; set; }
    }

    public class ConfigType
    {
        public int TypeID { get; set; }
        public string Description { get; set; }
        public int ModuleID { get; set; }
        /// <summary>
        /// GroupID is the only nullable int in this class, so a row without a group arrives as null
        /// rather than 0.
        /// </summary>
        public int? GroupID { get; set; }
        public int IsEditable { get; set; }
    }

    public class ConfigTypeDetail
    {
        public int MTTTID { get; set; }
        public int TypeID { get; set; }
        public string SubTypeName { get; set; }
        public int IsEditable { get; set; }
    }

    /// <summary>
    /// Holds three separate lists that this class does not link. ConfigType.ModuleID and
    /// ConfigTypeDetail.TypeID are plain numbers, so whoever reads the lists pairs the rows.
    /// </summary>
    public class ShowTypeDetail
    {
        public List<ModuleList> Module { get; set; }
        public List<ConfigType> ConfigType { get; set; }
        public List<ConfigTypeDetail> ConfigTypeDetail { get; set; }
    }

    public class ShowTagDigitFlip
    {
        public int ID { get; set; }
        public DateTime? Date { get; set; }
        public string VehicleNo { get; set; }
        /// <summary>
        /// Each class appears twice, as an id and as a name, for example CorrectClassID beside
        /// CorrectClass. These are separate values and nothing here keeps them consistent.
        /// </summary>
        public int IncorrectClassID { get; set; }
        public int CorrectClassID { get; set; }
        public string IncorrectTagId { get; set; }
        public string CorrectTagId { get; set; }
        public string IncorrectClass { get; set; }
        public string CorrectClass { get; set; }
        public int Active { get; set; }
    }

    public class ShowLaneIncidents
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public string ShortDescription { get; set; }
        public int IsScreenDisplay { get; set; }
        public int MIAFRTypedID { get; set; }
        public int IsFastagRevenue { get; set; }
        public string ReconReasonCode { get; set; }
        public int MTTTID { get; set; }
        /// <summary>
        /// Alias matching is by property name, so a query filling this field must use the spelling
        /// IncidnetTypeID exactly as written.
        /// </summary>
        public int IncidnetTypeID { get; set; }
        public string IncidentColour { get; set; }
        public string IncidentType { get; set; }
        public int FIncidentID { get; set; }
        public int Active { get; set; }
    }

    public class ShowLaneMaintenance
    {
        /// <summary>
        /// LMID and LLID are long, unlike the int IDs elsewhere, so the values assigned to them
        /// must be 64-bit.
        /// </summary>
        public long LMID { get; set; }
        public long LLID { get; set; }
        public string DivisionName { get; set; }
        public string AreaName { get; set; }
        public string Plazaname { get; set; }
        public string Projectname { get; set; }
        public string LaneName { get; set; }
        public DateTime? FromDateTime { get; set; }
        public string Description { get; set; }
        public DateTime? ToDateTime { get; set; }
        public int Status { get; set; }
        public string ApproverRemark { get; set; }
    }

    public class ShowLaneConfigTypeList
    {
        public int ID { get; set; }
        public int HTypeID { get; set; }
        public int IsUPReq { get; set; }
        public string Description { get; set; }
        public string HType { get; set; }
        /// <summary>
        /// Each int flag here, such as IsCritical, IsPenalty, IsSLA and IsMSelection, has a string
        /// counterpart (Critical, Penalty, Sla, Selection). Both are filled separately and neither
        /// is derived from the other.
        /// </summary>
        public int IsCritical { get; set; }
        public int IsPenalty { get; set; }
        public int PermissibleDownTime { get; set; }
        public int DefaultStatus { get; set; }
        public int MTTHTID { get; set; }
        public int IsMSelection { get; set; }
        public int IsSLA { get; set; }
        public int Active { get; set; }
        public string Password { get; set; }
        public string Selection { get; set; }
        public string Sla { get; set; }
        public string Critical { get; set; }
        public string Penalty { get; set; }
    }

    public class ShowLaneConfigTypeDetailList
    {
        public int ID { get; set; }
        public int LaneConfigID { get; set; }
        public string LaneConfigName { get; set; }
        public string ConfigType { get; set; }
        public string Description { get; set; }
        public int Active { get; set; }
        public string DefaultValue { get; set; }
        public string DefaultValue1 { get; set; }
        public string Default { get; set; }
        public string Default1 { get; set; }
        public string Default1PlaceHolder { get; set; }
        public string Default2PlaceHolder { get; set; }
        public int IsDefault1Enable { get; set; }
        public int IsDefault2Enable { get; set; }
    }

    public class ShowHardwareDownTime
    {
        public long ID { get; set; }
        public string TblId { get; set; }
        public int UPTimeParameter { get; set; }
        public string LaneName { get; set; }
        public string FaultNumber { get; set; }
        public string TypeName { get; set; }
        public string MTTFName { get; set; }
        /// <summary>
        /// Status, TypeName, MTTFName and CashLessTypeName are text beside their numeric ids
        /// StatusId, TypeID, MTTFID and CashLessType. DownTime and UpTime are nullable, so a row
        /// may lack either time.
        /// </summary>
        public string Status { get; set; }
        public string CashLessTypeName { get; set; }
        public int CashLessType { get; set; }
        public DateTime? DownTime { get; set; }
        public DateTime? UpTime { get; set; }
        public string DownReason { get; set; }
        public string UpReason { get; set; }
        public int LaneID { get; set; }
        public int TypeID { get; set; }
        public int MTTFID { get; set; }
        public string Description { get; set; }
        public int StatusId { get; set; }
        public int PlazaID { get; set; }
        public int ProjectID { get; set; }
    }

    public class ShowSaveUserRole
    {
        public int ID { get; set; }
        public string RoleName { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// The role options are strings, while Active is an int, so each reaches the page in the
        /// form the query returns it.
        /// </summary>
        public string RosterRequired { get; set; }
        public string FloatRequired { get; set; }
        public int Active { get; set; }
        public string VaultRequired { get; set; }
        public string Approver { get; set; }
        public string Deployment { get; set; }
        public string Dashboard { get; set; }
    }

    public class ShowUserInfoListUI
    {
        public int ID { get; set; }
        public string UserID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Name { get; set; }
    }

    public class ShowAutoComplete
    {
        public int ID { get; set; }
        public string ZIPCode { get; set; }
        public string Description { get; set; }
        public string DistName { get; set; }
        public string StateName { get; set; }
        public string CountryName { get; set; }
    }

    public class ShowUserRightsDetail
    {
        public int ID { get; set; }
        public int FormID { get; set; }
        public int Read { get; set; }
        public int Write { get; set; }
        public int ExportExcel { get; set; }
        public int ExportPDF { get; set; }
        public int ExportHTML { get; set; }
        public int Active { get; set; }
        public DateTime? AddedDate { get; set; }
        /// <summary>
        /// Each right appears twice, once plain and once with a P prefix. Together with
        /// PPermisionRemove these are independent ints, and no field here is computed from another.
        /// </summary>
        public int PRead { get; set; }
        public int PWrite { get; set; }
        public int PExportExcel { get; set; }
        public int PExportPDF { get; set; }
        public int PExportHTML { get; set; }
        public int PPermisionRemove { get; set; }
    }

    public class EditUserInfo
    {
        /// <summary>
        /// Gathers one user's record, documents, qualifications and two city lookups for the edit
        /// page. The lists and objects stay null until assigned.
        /// </summary>
        public UserInfo UserInfoDetail { get; set; }
        public List<UserDocument> DocumentDetail { get; set; }
        public List<UserQualification> QualificationDetail { get; set; }
        public ShowCity City1Detail { get; set; }
        public ShowCity City2Detail { get; set; }
        public int UserFloatvalue { get; set; }
    }

    public class UserRoles
    {
        /// <summary>
        /// These two property names are lowercase, unlike the rest of this namespace, and any
        /// binder or code that fills them must use these exact names.
        /// </summary>
        public Users user { get; set; }
        public List<RalleLor.TMS.CommonLibrary.Configuration.Models.TMSModulesPage> page { get; set; }
    }
}
