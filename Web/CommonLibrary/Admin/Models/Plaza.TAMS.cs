namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class Plaza
    {
        public virtual int TotalLanes { get; set; }
    }
}
