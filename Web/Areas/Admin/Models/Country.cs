/*
 * Plain data holder for a country record with names, description and an on/off status flag.
 */
namespace RalleLor.TMS.Web.Areas.Admin.Models
{
    public class Country
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
    }
}
