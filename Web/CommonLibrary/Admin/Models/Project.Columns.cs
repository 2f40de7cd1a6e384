/*
 * Adds the Project screen's descriptive columns to the Project entity. ProjectMapping stores each
 * in mprojects under its own name.
 */
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The Project screen's columns of mprojects.
    /// </summary>
    public partial class Project
    {
        public virtual string ProjectCode { get; set; }
        public virtual int CompanyID { get; set; }
        public virtual int ClientID { get; set; }
        public virtual string Address { get; set; }
        public virtual string FromLocation { get; set; }
        public virtual string ToLocation { get; set; }
        /// <summary>
        /// FromKm and ToKm are decimal, so fractional kilometres load exactly.
        /// </summary>
        public virtual decimal FromKm { get; set; }
        public virtual decimal ToKm { get; set; }
        public virtual int NoofPlazas { get; set; }
        public virtual string CloseTollType { get; set; }
        public virtual string PaymentCollection { get; set; }
        public virtual int MTTTID { get; set; }
        public virtual string Remarks { get; set; }
    }
}
