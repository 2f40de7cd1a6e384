namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// Part AdminSystem: a plaza that exists only in the fare tables (no lanes of its own).
    /// </summary>
    public partial class Plaza
    {
        public virtual int IsVartual { get; set; }
    }
}
