using Microsoft.AspNetCore.Http;

namespace RalleLor.TMS.Web.Controllers
{
    /// <summary>
    /// The session JSON helpers of SessionExtensions in plain static form, for callers that
    /// import them with using static and call them with the session as first argument.
    /// </summary>
    public static class SessionJson
    {
        public static void SetObjectAsJson(ISession session, string key, object value)
        {
            session.SetObjectAsJson(key, value);
        }

        public static T GetObjectFromJson<T>(ISession session, string key)
        {
            return session.GetObjectFromJson<T>(key);
        }
    }
}
