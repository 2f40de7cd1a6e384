/*
 * Stores objects in the ASP.NET Core session as Newtonsoft JSON strings and reads them back; a
 * LoginInfo value also writes its page, module and user IDs as separate integer entries.
 */
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace RalleLor.TMS.Web.Controllers
{
    public static class SessionExtensions
    {
        public static void SetObjectAsJson(this ISession session, string key, object value)
        {
            session.SetString(key, JsonConvert.SerializeObject(value));
            if (value is RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo info)
            {
                session.SetInt32("PageId", info.PageId);
                session.SetInt32("ModuleId", info.ModuleID);
                session.SetInt32("UserID", info.UserID);
            }
        }

        public static T GetObjectFromJson<T>(this ISession session, string key)
        {
            string value = session.GetString(key);

            // A missing key yields default(T), such as null for LoginInfo.
            return value == null ? default(T) :
                JsonConvert.DeserializeObject<T>(value);
        }
    }
}
