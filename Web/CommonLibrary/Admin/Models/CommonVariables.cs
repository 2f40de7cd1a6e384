namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// Session keys by name: CommonVariables.Admin.LoginInfo.ToString() is "LoginInfo".
    /// </summary>
    public class CommonVariables
    {
        public enum Admin
        {
            LoginInfo,
            UserInfo
        }
    }
}
