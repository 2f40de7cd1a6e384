/*
 * Keeps one LoginInfo in a static field for the whole process.
 */
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class Login
    {
        /// <summary>
        /// Null until assigned; every thread reads and writes this one value.
        /// </summary>
        public static LoginInfo Info;
    }
}
