/*
 * Maps a role's rights on one page in muserroledetail, keyed by UserRoleID and FormID together.
 * The Key property builds a RoleDetailKey from those two fields and writes them back when set.
 * RoleDetailKey compares by both values, so NHibernate matches rows on the pair.
 */
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The rights of a role on one page (table muserroledetail).
    /// </summary>
    public partial class RoleDetail
    {
        public virtual int ID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int ModuleID { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int FormID { get; set; }
        public virtual int PageRead { get; set; }
        public virtual int PageWrite { get; set; }
        public virtual int ExportExcel { get; set; }
        public virtual int ExportPDF { get; set; }
        public virtual int ExportHTML { get; set; }
        public virtual int Active { get; set; }
        public virtual int ResetControl { get; set; }

        /// <summary>
        /// Hidden from Json.NET so the key is not serialised beside UserRoleID and FormID, which
        /// already hold it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual RoleDetailKey Key
        {
            // Each read builds a new key object, so changing the returned key leaves the row
            // unchanged; assign a whole key instead. Setting null throws NullReferenceException.
            get { return new RoleDetailKey { UserRoleID = UserRoleID, FormID = FormID }; }
            set { UserRoleID = value.UserRoleID; FormID = value.FormID; }
        }
    }

    /// <summary>A role has one row a page: the key of muserroledetail.</summary>
    public class RoleDetailKey
    {
        public virtual int UserRoleID { get; set; }
        public virtual int FormID { get; set; }

        public override bool Equals(object obj)
        {
            // Equal only when both fields match. Null or another type fails the pattern test and
            // gives false.
            return obj is RoleDetailKey other && other.UserRoleID == UserRoleID && other.FormID == FormID;
        }

        public override int GetHashCode()
        {
            // HashCode.Combine of the same two fields gives equal keys equal hashes, which Equals
            // requires.
            return System.HashCode.Combine(UserRoleID, FormID);
        }
    }

    public class RoleDetailMapping : ClassMap<RoleDetail>
    {
        public RoleDetailMapping()
        {
            Table("muserroledetail");
            // A role has one row a page; UserRoleDetailID is numbered within the role (SaveUserRole).
            CompositeId(x => x.Key).KeyProperty(k => k.UserRoleID, "UserRoleID").KeyProperty(k => k.FormID, "FormID");
            // Both columns are already written through the composite key, so they are mapped
            // read-only here. Writing them a second time would repeat the column in inserts and
            // updates.
            Map(x => x.UserRoleID).Not.Insert().Not.Update();
            Map(x => x.FormID).Not.Insert().Not.Update();
            Map(x => x.ID).Column("UserRoleDetailID");
            Map(x => x.ModuleID);
            Map(x => x.GroupID);
            Map(x => x.PageRead);
            Map(x => x.PageWrite);
            Map(x => x.ExportExcel);
            Map(x => x.ExportPDF);
            Map(x => x.ExportHTML);
            Map(x => x.Active);
        }
    }
}
