namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// Session keys of the signed-in user.
    /// </summary>
    public static class Globals
    {
        public const string login = "LoginInfo";
        public const string UserInfo = "UserInfo";
    }

    /// <summary>
    /// Session keys of the signed-in user.
    /// </summary>
    public static class SessionKeyContainer
    {
        public const string LoginInfo = "LoginInfo";
        public const string UserInfo = "UserInfo";
    }
}
