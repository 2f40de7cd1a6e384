
/*
 * Session state holder carrying the current paging page identifier.
 */
namespace RalleLor.TMS.Web.Models
{
    public class UserSession
    {
        //paging
        public int SessionPageId { get; set; }


        public UserSession()
        {

        }
    }

   
}
