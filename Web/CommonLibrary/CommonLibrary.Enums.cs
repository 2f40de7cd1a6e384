namespace RalleLor.TMS.CommonLibrary
{
    public partial class CommonLibrary
    {
        /// <summary>
        /// The operation a save call asks for; the pages send 1 for a new row and 2 for an edit.
        /// </summary>
        public enum openerationTypes
        {
            Add = 1,
            Edit = 2
        }

        /// <summary>
        /// Outcome of an action, written as the level of its log line.
        /// </summary>
        public enum ActionStatus
        {
            Failed = 0,
            Successfull = 1
        }
    }

    /// <summary>
    /// The operation a save call asks for, under the name District uses (1 new, 2 edit).
    /// </summary>
    public static partial class CommonMessage
    {
        public enum operationType
        {
            Create = 1,
            Edit = 2
        }
    }

    /// <summary>
    /// Keys of the values kept in the session.
    /// </summary>
    public static partial class SessionName
    {
        public const string LoginInfo = "LoginInfo";
        public const string UserInfo = "UserInfo";
    }

    /// <summary>
    /// The operation a save call asks for, under the names the controllers use (1 new, 2 edit).
    /// </summary>
    public enum ActionType
    {
        NEW = 1,
        EDIT = 2
    }

    public enum OperationTypeEmun
    {
        Insert = 1,
        Update = 2
    }

    public enum DataBaseOperation
    {
        Insert = 1,
        Update = 2
    }

    /// <summary>
    /// Table numbers of the lane data-transfer list (dtsltableslist.TableValue).
    /// </summary>
    public enum DTSLTableNames
    {
        PaymentMethods = 11
    }

    public enum DTSLTablesList
    {
        DistrictRegistered = 14
    }
}

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>
    /// The operation the District registration save call asks for (1 new, 2 edit).
    /// </summary>
    public enum Operation
    {
        Save = 1,
        Edit = 2
    }
}
