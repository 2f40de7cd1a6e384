using System;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The user members the user, lock and event viewer screens read.
    /// </summary>
    public partial class UserInfo
    {
        public virtual string EmployeeCode { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string Email { get; set; }
        public virtual int RequestPasswordChange { get; set; }
        public virtual int STBy { get; set; }
        public virtual int CityID { get; set; }
        public virtual int PCityID { get; set; }
    }
}
