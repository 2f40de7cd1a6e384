/*
 * Holds the signed-in user and the shapes that the sign-in and dashboard code passes around.
 * LoginInfo is partial, and its other parts add LaneID, TamsShiftTokenNo and ShowFareVersion. It
 * carries the user's general parameters as GeneralParam rows, which are partial too, with Active
 * added elsewhere. ActiveUsers counts attempts per user name, SessionData holds values between the
 * two sign-in steps, and the enums name access results, logout reasons, parameter IDs and module
 * kinds. The remaining classes are plain property bags with no behaviour of their own.
 */
using System;
using System.Collections.Generic;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The signed-in user, kept in the session as JSON under "LoginInfo".
    /// </summary>
    public partial class LoginInfo
    {
        public int ProjectID { get; set; }
        public int PlazaID { get; set; }
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FullName { get; set; }
        public string Designation { get; set; }
        public string DesignationName { get; set; }
        public string Photograph { get; set; }
        public int RoleID { get; set; }
        public int UserTypeID { get; set; }
        public string LoginID { get; set; }
        /// <summary>
        /// IsHO is an int flag rather than a bool, like most flags in these models;
        /// IsLoginWithThumb and IsBrowserChanged are the bool exceptions.
        /// </summary>
        public int IsHO { get; set; }
        public int ProjectTypeID { get; set; }
        public string ProjectName { get; set; }
        public string PlazaName { get; set; }
        public bool IsLoginWithThumb { get; set; }
        public string CurrentBrowser { get; set; }
        public bool IsBrowserChanged { get; set; }
        public int LoginTokenNumber { get; set; }
        public int ModuleID { get; set; }
        public int PageId { get; set; }
        public string AppVersion { get; set; }
        /// <summary>
        /// Each GeneralParam pairs an ID with DefaultValue and Visible, plus the Active declared in
        /// its other part.
        /// </summary>
        public IList<GeneralParam> GeneralParamList { get; set; }
        public int IsApprovalRequired { get; set; }
    }

    /// <summary>
    /// Sign-in attempts per user name, kept in memory for the lock-out rule.
    /// </summary>
    public class ActiveUsers
    {
        public string Username { get; set; }
        public bool IsLogon { get; set; }
        public DateTime LoginTime { get; set; }
        public DateTime LogoutTime { get; set; }
        /// <summary>
        /// Counted per Username; LoginTime and LogoutTime are not nullable, so an unset time reads
        /// as DateTime.MinValue.
        /// </summary>
        public int NoOfLoginAttempt { get; set; }
    }

    /// <summary>
    /// Holds the signed-in user between the password step and the OTP step.
    /// </summary>
    public static class SessionData
    {
        public static LoginInfo LoginInfo { get; set; }
        public static string Username { get; set; }
        public static int ProjectID { get; set; }
        public static int IsHO { get; set; }
        public static string FullName { get; set; }
        public static string UserInfo { get; set; }
        public static int UserRoleID { get; set; }
    }

    public enum AccessRight
    {
        Granted,
        Denied,
        Expired
    }

    public enum LogoutType
    {
        /// <summary>
        /// Numbered from 1, so the value 0 is not a named logout type.
        /// </summary>
        Logout = 1,
        Expired = 2,
        ChangePassword = 3,
        TabBrowerClosed = 4
    }

    /// <summary>
    /// General parameter IDs that the code reads by name.
    /// </summary>
    public enum GeneralParameters
    {
        ConfigDefaultState = 1,
        IsNH = 7
    }

    public enum ModuleType
    {
        /// <summary>
        /// Numbered from 1, like LogoutType.
        /// </summary>
        Master = 1,
        Plaza = 2
    }

    public partial class GeneralParam
    {
        public virtual int ID { get; set; }
        public virtual string DefaultValue { get; set; }
        public virtual int Visible { get; set; }
    }

    public class GetRightForDashBoard
    {
        public virtual int PageRead { get; set; }
        public virtual int Active { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int FormID { get; set; }
    }

    public class getUserRole
    {
        public virtual int Active { get; set; }
    }

    public class GetPermissionForDashBoard
    {
        public virtual int PermisionRemove { get; set; }
        public virtual int PRead { get; set; }
    }

    public class GetDropdownValue
    {
        /// <summary>
        /// An index and value pair for dropdowns; infoVal has the same shape.
        /// </summary>
        public virtual int index { get; set; }
        public virtual string value { get; set; }
    }

    public class GetPlazaDetailForReport
    {
        public virtual string ProjectName { get; set; }
        public virtual string PlazaName { get; set; }
        public virtual string PlazaAddress { get; set; }
        public virtual string PrintedBy { get; set; }
    }
}
