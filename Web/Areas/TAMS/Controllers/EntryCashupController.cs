/*
 * Two plain property bags: one ties a project, plaza and denomination to a count and an amount,
 * and the other holds a user ID and password as strings.
 */
namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class ShowExistCashupDenomination
    {
        public int ProjectID { get; set; }
        public int PlazaID { get; set; }
        public string DenoShortDesc { get; set; }
        public int Count { get; set; }
        public decimal CDAmount { get; set; }
    }
    public class userdetails
    {
        public string userID { get; set; }
        public string userPass { get; set; }
    }
}
