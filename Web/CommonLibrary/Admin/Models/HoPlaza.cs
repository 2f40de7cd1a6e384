namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A plaza chosen on a head-office (closed toll) screen: its ID, its type text
    /// ("&lt;id&gt;_&lt;name&gt;_&lt;kind&gt;", kind h for the head office itself) and the Active
    /// state to give the rows made for it.
    /// </summary>
    public partial class HoPlaza
    {
        public virtual int DPlazaID { get; set; }
        public virtual string PlazaType { get; set; }
        public virtual int Status { get; set; }
    }
}
