using System;
using FluentNHibernate.Mapping;

// Answers, constants, lookup rows and SQL that the Admin controllers name. CommonMessage,
// Constants, HoPlaza, CommonDropdown and CommonCustomDropdown are also named by other areas'
// controllers.
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A dropdown row read by native SQL whose columns are named index and value.
    /// </summary>
    public partial class CommonDropdown
    {
        public virtual int index { get; set; }
        public virtual string value { get; set; }
    }

    public class CommonDropdownMapping : ClassMap<CommonDropdown>
    {
        public CommonDropdownMapping()
        {
            Table("commondropdown");
            ReadOnly();
            Id(x => x.index).Column("index").GeneratedBy.Assigned();
            Map(x => x.value).Column("value");
        }
    }

    /// <summary>
    /// A dropdown row whose index is text (for example "ID-TypeID").
    /// </summary>
    public partial class CommonCustomDropdown
    {
        public virtual string index { get; set; }
        public virtual string value { get; set; }
    }

    public class CommonCustomDropdownMapping : ClassMap<CommonCustomDropdown>
    {
        public CommonCustomDropdownMapping()
        {
            Table("commoncustomdropdown");
            ReadOnly();
            Id(x => x.index).Column("index").GeneratedBy.Assigned();
            Map(x => x.value).Column("value");
        }
    }

    /// <summary>
    /// Lane direction SQL; the caller appends the plaza or the user.
    /// </summary>
    public static partial class QueryText
    {
        public static class LaneDirectionByPlaza
        {
            // The page sends I/O and N/S and its edit compares the list's In/Out and North/South.
            public const string Value = "SELECT ID, Description, CASE DirectionType WHEN 'I' THEN 'In' WHEN 'O' THEN 'Out' ELSE DirectionType END AS DirectionType, "
                + "CASE LDirection WHEN 'N' THEN 'North' WHEN 'S' THEN 'South' ELSE LDirection END AS LDirection, ProjectID, PlazaID, CPlazaID, Active, IsApproved, "
                + "AddedBy, AddedDate, ModifyBy, ModifyDate, ApprovedBy, ApprovedDate FROM mlanedirection WHERE PlazaID = ";
        }

        public static class FirstPlazaOfUser
        {
            public const string Value = "SELECT PlazaID, UserID FROM userrightsplaza WHERE Status = 1 AND UserID = ";
        }
    }

    public static partial class Enumerations
    {
        public enum OperationType
        {
            Save = 1,
            Update = 2
        }
    }

    public static partial class CommonString
    {
        public enum Action
        {
            Create = 1,
            Update = 2
        }

        public enum ActiveStatus
        {
            Inactive = 0,
            Active = 1
        }
    }

    /// <summary>
    /// Lane receipt message SQL; the caller appends the plaza or the user.
    /// </summary>
    public static partial class sql
    {
        public const string GetLaneReceiptMessage = "SELECT * FROM mlanereceiptmessage WHERE PlazaID = ";
        public const string GetDefaultPlaza = "SELECT PlazaID, UserID FROM userrightsplaza WHERE Status = 1 AND UserID = ";
        public const string GetMessageList = "SELECT Description, MTTTID FROM mtollxperttabletype WHERE TypeID = 11 AND Active = 1 ORDER BY MTTTID";
    }

    public static partial class CommonConstants
    {
        public const string cShowVehicleModels = "SELECT vm.*, mk.VehicleMakesName AS MakeName FROM mvehiclemodels vm"
            + " LEFT JOIN mvehiclemakes mk ON mk.ID = vm.MakeID ORDER BY vm.ID";
    }

    public static partial class Models_Adm
    {
        public static class SubClassMaster
        {
            public const string GetAllSubClass = "SELECT * FROM msubclass ORDER BY SubClassOrder, SubClassID";
        }
    }

    public static partial class QueryHelper
    {
        /// <summary>
        /// The weightage matrix rows; filter is appended as a further condition when given.
        /// </summary>
        public static string Appkey(string filter)
        {
            return "SELECT EntryPlazaID, ExistPlazaID, Weightage FROM weightagematrix"
                + (string.IsNullOrEmpty(filter) ? "" : " WHERE " + filter) + " ORDER BY EntryPlazaID, ExistPlazaID";
        }
    }

    /// <summary>
    /// Hardware type SQL of the lane config type screens.
    /// </summary>
    public static partial class Queries
    {
        public const string Configuration_Callout_PageLoad = "SELECT ID, HTypeID, Description, IsUPReq, HType, IsCritical, IsPenalty, PermissibleDownTime,"
            + " DefaultStatus, MTTHTID, IsMSelection, IsSLA, Active FROM mlaneconfigtype ORDER BY ID";

        public const string Configuration_Callout_TypeDetail_PageLoad = "SELECT d.ID, d.LaneConfigID, t.Description AS LaneConfigName, d.ConfigType, d.Description,"
            + " d.DefaultValue, d.DefaultValue1, d.Default1PlaceHolder, d.Default2PlaceHolder, d.IsDefault1Enable, d.IsDefault2Enable, d.Active"
            + " FROM mlaneconfigtypedetail d LEFT JOIN mlaneconfigtype t ON t.ID = d.LaneConfigID ORDER BY d.ID";
    }
}

namespace RalleLor.TMS.CommonLibrary
{
    public static partial class Constants
    {
        public const string USER_INFO = "UserInfo";
        public const string MODULE_USER_DESIGNATION = "User Designation";
    }

    /// <summary>
    /// SQL of the exempted vehicle list (with its class and exemption names); the caller appends the plaza or the user.
    /// </summary>
    public static partial class SqlQueries
    {
        public const string GetList = "SELECT st.*, c.ClassName, e.ExemptionName FROM mexemptedvehiclelist st LEFT JOIN mclasses c ON c.ClassID = st.ClassID"
            + " LEFT JOIN mexemptions e ON e.ExemptionID = st.ExemptionID WHERE st.PlazaID = ";
        public const string GetUserPlaza = "SELECT PlazaID, UserID FROM userrightsplaza WHERE Status = 1 AND UserID = ";

        public static class DTSLUpdate
        {
            public const int ExemptedVehicleListModify = 20;
        }

        public static class PageName
        {
            public const string ExemptedVehicleList = "Exempted Vehicle List";
        }

        public enum ApplicationType
        {
            TOLL = 1,
            HOConsole = 2
        }
    }

    public partial class CommonLibrary
    {
        public enum OperationType
        {
            Create = 1,
            Save = 1,
            Update = 2,
            Edit = 2
        }

        public enum OpType
        {
            Add = 1,
            Edit = 2
        }

        public enum Operation
        {
            Create = 1,
            ADD = 1,
            Update = 2,
            UPDATE = 2
        }
    }
}

namespace RalleLor.TMS.Web.SQL
{
    public static partial class MyString
    {
        // {0} locked, {1} login status, {2} changed by, {3} quoted time, {4} user row.
        public const string UserFRPWDUpdate = "UPDATE muserinfo SET Locked = {0}, LoginStatus = {1}, ModifyBy = {2}, ModifyDate = {3} WHERE UserInfoID = {4}";
    }
}

namespace RalleLor.TMS.Web.Areas.Admin.SP
{
    public static partial class Admin
    {
        public static string LaneIncident()
        {
            return "SELECT li.ID, li.Description, li.ShortDescription, li.IsScreenDisplay, li.MIAFRTypedID, li.IsFastagRevenue, li.ReconReasonCode,"
                + " li.MTTTID, li.IncidnetTypeID, li.IncidentColour, t.Description AS IncidentType, IFNULL(li.FIncidentID, 0) AS FIncidentID, li.Active FROM mlaneincidents li"
                + " LEFT JOIN mtollxperttabletype t ON t.MTTTID = li.IncidnetTypeID AND t.TypeID = 40 ORDER BY li.ID";
        }
    }
}
