namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class HoPlaza
    {
        /// <summary>The plaza that created the row, kept when the row is updated.</summary>
        public virtual int CPlazaID { get; set; }
    }

    public partial class LoginInfo
    {
        /// <summary>1 when the fare page is opened to make a new version of a fare.</summary>
        public int ShowFareVersion { get; set; }
    }
}
