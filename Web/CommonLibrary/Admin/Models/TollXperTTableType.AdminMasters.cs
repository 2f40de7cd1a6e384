namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// Members of the shared type list (mtollxperttabletype) that the State screen's drop-downs read.
    /// </summary>
    public partial class TollXperTTableType
    {
        public virtual int TypeID { get; set; }
        public virtual string Description { get; set; }
    }
}
