/*
 * Declares an empty model class in the Configuration area's models namespace.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace RalleLor.TMS.Web.Areas.Configuration.Models
{
    public class LaneModels
    {
    }
}
