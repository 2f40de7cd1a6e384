namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>The lane counts of a plaza that lane configuration creates lanes from.</summary>
    public partial class Plaza
    {
        public virtual int TotalLanes { get; set; }
        public virtual int TotalUPLanes { get; set; }
        public virtual int TotalDownLanes { get; set; }
        public virtual int SWBUP { get; set; }
        public virtual int SWBDown { get; set; }
    }
}
