/*
 * Maps the application user onto table muserinfo. UserInfo is split between this partial class,
 * which holds the sign-in, role, lock and validity members, and a second part with the contact
 * members; UserInfoMapping maps both parts along with ProjectID and PlazaID from BaseClass. The
 * row key is column UserInfoID, held in the inherited ID, and MapBase is called last to finish the
 * map.
 */
using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A user of the application (table muserinfo).
    /// </summary>
    public partial class UserInfo : BaseClass
    {
        public virtual string UserID { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string MiddleName { get; set; }
        public virtual string LastName { get; set; }
        public virtual string Password { get; set; }
        public virtual string SecurityKey { get; set; }
        public virtual int DesignationID { get; set; }
        public virtual string PhotographPath { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int UserTypeID { get; set; }
        public virtual int Locked { get; set; }
        public virtual int LoginStatus { get; set; }
        /// <summary>
        /// A new instance starts with "N", so a user inserted without setting IsST stores "N"
        /// rather than null.
        /// </summary>
        public virtual string IsST { get; set; } = "N";
        /// <summary>
        /// The only nullable date of the user; the two validity dates below are plain DateTime and
        /// always carry a value.
        /// </summary>
        public virtual DateTime? SuspendTillDate { get; set; }
        public virtual DateTime UserValidityDate { get; set; }
        public virtual DateTime PasswordValidityDate { get; set; }
    }

    public class UserInfoMapping : ClassMap<UserInfo>
    {
        public UserInfoMapping()
        {
            Table("muserinfo");
            // The inherited ID is stored in column UserInfoID; no generator is named here.
            Id(x => x.ID).Column("UserInfoID");
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.UserID);
            Map(x => x.FirstName);
            Map(x => x.MiddleName);
            Map(x => x.LastName);
            Map(x => x.Password);
            Map(x => x.SecurityKey);
            Map(x => x.DesignationID);
            Map(x => x.PhotographPath);
            Map(x => x.UserRoleID);
            Map(x => x.UserTypeID);
            Map(x => x.Locked);
            Map(x => x.LoginStatus);
            Map(x => x.IsST);
            Map(x => x.SuspendTillDate);
            Map(x => x.UserValidityDate);
            Map(x => x.PasswordValidityDate);
            // These members come from the other part of the partial class and are mapped here with
            // the rest.
            Map(x => x.EmployeeCode);
            Map(x => x.MobileNumber);
            Map(x => x.Email);
            Map(x => x.RequestPasswordChange);
            Map(x => x.STBy);
            Map(x => x.CityID);
            Map(x => x.PCityID);
            // Called after every column of the user is mapped.
            this.MapBase();
        }
    }
}
