using System;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The role screens post and read a page right as Read and Write; they are
    /// the PageRead and PageWrite columns.
    /// </summary>
    public partial class RoleDetail
    {
        public virtual int Read { get { return PageRead; } set { PageRead = value; } }
        public virtual int Write { get { return PageWrite; } set { PageWrite = value; } }
        public virtual DateTime AddedDate { get; set; }
    }
}
