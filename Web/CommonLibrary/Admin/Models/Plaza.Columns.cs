/*
 * Adds the descriptive, location and integration columns of a plaza to the Plaza entity.
 * PlazaMapping in Plaza.cs stores each one in mplazas under the property's own name.
 */
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The Plaza screen's columns of mplazas.
    /// </summary>
    public partial class Plaza
    {
        public virtual string PlazaName { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual string PlazaCode { get; set; }
        public virtual string Address { get; set; }
        public virtual string PlazaAddress { get; set; }
        public virtual string Phone { get; set; }
        public virtual string PlazaLoc { get; set; }
        public virtual string PlazaDirection { get; set; }
        public virtual string PlazaChaniesNo { get; set; }
        public virtual string PlazaOwner { get; set; }
        public virtual string PlazaUnder { get; set; }
        public virtual int PlazaOrder { get; set; }
        /// <summary>
        /// Distances are decimal, so fractional values load exactly rather than as binary floating
        /// point.
        /// </summary>
        public virtual decimal Distance { get; set; }
        public virtual decimal FromDist { get; set; }
        public virtual decimal ToDist { get; set; }
        public virtual string GeoCode { get; set; }
        public virtual string Latitude { get; set; }
        public virtual string Longitude { get; set; }
        /// <summary>
        /// IsVartual is an int flag column, read and written as a number, not a bool.
        /// </summary>
        public virtual int IsVartual { get; set; }
        public virtual int OSIID { get; set; }
        public virtual string OSIPlazaID { get; set; }
        public virtual string AcquirerId { get; set; }
        public virtual string AgencyCode { get; set; }
        public virtual string PlazaAPIPath { get; set; }
        public virtual string ServerIpAddress { get; set; }
        public virtual int SIPCBPosition { get; set; }
        /// <summary>
        /// ReceiptLogo carries the logo's raw bytes, which PlazaMapping stores as binary data in
        /// the ReceiptLogo column.
        /// </summary>
        public virtual byte[] ReceiptLogo { get; set; }
    }
}
