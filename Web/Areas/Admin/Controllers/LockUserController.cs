/*
 * Admin endpoints that list users who are locked or marked logged in, clear those flags, check a
 * user id against a mobile number, and reset a password. Every POST action opens its own
 * NHibernate session, works inside try/catch/finally, closes the session in finally and returns a
 * JSON string. GetList returns a serialized array, while the other actions return a one-element
 * array holding status and Message. UserFRPWD makes its own mobile check, so it does not depend on
 * Verify having been called first.
 */
using System ;
using System.Linq ;
using RalleLor.TMS.CommonLibrary.Admin.Models ;
using RalleLor.TMS.Web.Controllers ;
using Microsoft.AspNetCore.Http ;
using Microsoft.AspNetCore.Mvc ;
using NHibernate.Linq ;
using Newtonsoft.Json ;
using RalleLor.TMS.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class LockUserController : Controller
    {
        /// <summary>
        /// Reads LoginInfo from session state and passes it, with the view and request path, to
        /// HelperController.OpenPage, which picks the result. The object is then written back to
        /// the session.
        /// </summary>
        public IActionResult Index()
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var hc = new HelperController();
            var result = hc.OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        [HttpPost]
        public String GetList()
        {
            // Stays empty when the query throws, so the client gets an empty body instead of a
            // JSON array.
            String data = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var users = session.Query<UserInfo>();
                    // The filter runs on the projected fields and keeps users with Locked = 1 or
                    // LoginStatus = 1, so a user with both at 0 is not listed.
                    var result = users.Select(x => new { x.ID, UserName = x.FirstName + ' ' + x.MiddleName + ' ' + x.LastName, x.UserID, x.EmployeeCode, x.Locked, x.LoginStatus }).Where(x => x.Locked == 1 || x.LoginStatus == 1);
                    var aaData = result.ToList();
                    data = JsonConvert.SerializeObject(aaData);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Lock/Unlock User", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return data;
        }

        [HttpPost]
        public String UpdateUnlockUser(String jsonData)
        {
            // The default success text; the success paths and the catch both overwrite it.
            var data = "[{\"status\": \"success\", \"Message\":\"User unlocked successfully.\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // A missing LoginInfo in the session throws here, and the catch then returns
                    // "Not unlocked."
                    var userID = Convert.ToInt32(loginInfo.UserID);
                    // Wrapped in single quotes because it is formatted straight into SQL text as a
                    // literal, with millisecond precision.
                    var date = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";

                    // Every double quote is removed before parsing, so the property names reach
                    // Json.NET unquoted.
                    var user = JsonConvert.DeserializeObject<UserInfo>(jsonData.Replace("\"", ""));
                    using (var tx = session.BeginTransaction())
                    {
                        var sql = SQL.MyString.UserFRPWDUpdate;
                        // Placeholders {0} to {4} in the template are filled in this order:
                        // Locked, LoginStatus, the acting user's id, the quoted timestamp, and the
                        // target user's ID.
                        var updateQuery = String.Format(sql, user.Locked, user.LoginStatus, userID, date, user.ID);

                        var updateResult = session.CreateSQLQuery(updateQuery).ExecuteUpdate();
                        tx.Commit();
                        // Runs only after the update has committed, and uses the same session.
                        HomeController.DTSLTablesList(25, session, 0, loginInfo.PlazaID);
                        // The reply depends on the requested LoginStatus. For example, Locked=0
                        // with LoginStatus=0 gives the login-status message, and LoginStatus=1
                        // gives the unlock message.
                        if (user.LoginStatus == 0)
                            data = "[{\"status\": \"success\", \"Message\":\"Login status has been updated successfully.\"}]";
                        else
                        {
                            data = "[{\"status\": \"success\", \"Message\":\"User unlocked successfully.\"}]";
                        }

                    }

                    // This update log is written only when no exception occurred.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Lock/Unlock User", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    data = "[{\"status\": \"alert\", \"Message\":\"Not unlocked.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Lock/Unlock User", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return data;
        }
        [HttpPost]
        public string UserFRPWD(string jsonData, string password)
        {
            string output = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    CommonLibrary.CommonLibrary _enc = new CommonLibrary.CommonLibrary();

                    using (var tx = session.BeginTransaction())
                    {
                        var user = JsonConvert.DeserializeObject<UserFRPWD>(jsonData.Replace("\"", ""));

                        // Only a request with ID 0 is processed. Any other ID skips the block,
                        // logs an update, and returns an empty string.
                        if (user.ID == 0)
                        {


                            // The user id is matched without regard to case. SingleOrDefault
                            // throws when more than one row matches, and the catch reports that as
                            // a processing error.
                            var UserInfos = session.Query<UserInfo>().Where(x => x.UserID.ToLower() == user.UserID.ToLower()).SingleOrDefault();
                            if (UserInfos == null)
                            {
                                // An early return still closes the session in finally. The
                                // transaction is disposed without a commit, and no update log is
                                // written.
                                return "[{\"status\": \"alert\", \"Message\":\"User id not exists.\"}]";
                            }
                            UserController uc = new UserController();
                            // The role's password policy is checked before the mobile number. Any
                            // answer other than "ok" goes back to the client exactly as returned.
                            string Result = uc.CheckRolePasswordPolicy(UserInfos.UserRoleID, password, session);
                            if (Result != "ok")
                            {
                                return Result;
                            }
                            if (UserInfos != null)
                            {
                                // A mismatch only sets output. The history check below still runs,
                                // and the non-empty output then blocks the save.
                                if (UserInfos.MobileNumber != user.MobileNo)
                                    output = "[{\"status\": \"alert\", \"Message\":\"Mobile number not matched.\"}]";
                            }
                            else
                                output = "[{\"status\": \"alert\", \"Message\":\"User id not exists.\"}]";

                            // Takes the three newest history entries for this user and plaza. Each
                            // one is decrypted with the user's current SecurityKey and compared
                            // with the new password, so reusing the second-newest password is
                            // rejected.
                            var unHashestPassowrd = session.Query<UserPasswordHistory>().Where(x => x.UserInfoID == UserInfos.ID && x.PlazaID == UserInfos.PlazaID).OrderByDescending(x => x.AddedDate).Take(3).ToList();

                            for (int i = 0; i < unHashestPassowrd.Count; i++)
                            {
                                var decHistPass = "";
                                decHistPass = _enc.Decrypt(unHashestPassowrd[i].Password, UserInfos.SecurityKey);
                                if (password == decHistPass)
                                    return output = "[{\"status\": \"alert\", \"Message\":\"Password can not be same from last 3 used passwords.\"}]";
                            }

                            var msg = output;
                            if (output.Equals(string.Empty))
                            {

                                // The next ID is the current maximum plus one. An empty table
                                // gives a null maximum and so ID 1, and a maximum of 41 gives 42.
                                var maxID = session.Query<UserFRPWD>().Max(x => (int?)x.ID);
                                UserFRPWD uFRPWD = new UserFRPWD();

                                // The new instance is replaced, so the deserialized request object
                                // itself receives the ID and the fixed plaza and project values
                                // and is the one merged.
                                uFRPWD = user;

                                uFRPWD.ID = (maxID ?? 0) + 1;
                                uFRPWD.PlazaID = 1;
                                uFRPWD.ProjectID = 1;
                                uFRPWD.CPlazaID = 0;

                                // The password is re-encrypted with the user's existing key. The
                                // user is recorded as the one making the change.
                                UserInfos.Password = _enc.Encrypt(password, UserInfos.SecurityKey);
                                UserInfos.SecurityKey = UserInfos.SecurityKey;
                                UserInfos.ModifyBy = UserInfos.ID;
                                UserInfos.ModifyDate = DateTime.Now;

                                var uController = new UserController();

                                // Receives the user entity and the plain password before the
                                // commit.
                                uController.PasswordHistory(UserInfos, password);


                                session.Merge(uFRPWD);
                                // The commit writes the merged request row. It also flushes the
                                // changes made to UserInfos, which this session loaded and so
                                // tracks.
                                tx.Commit();

                                output = "[{\"status\": \"success\", \"Message\":\"Password changed successfully.\"}]";
                            }
                        }
                    }

                    // Reached by every path that does not return early, including a mobile
                    // mismatch and a request with a nonzero ID.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "User FRPWD", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    output = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "User FRPWD", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return output;
        }

        [Route("Verify")]
        [HttpPost]
        public string Verify(string userId, string mobile)
        {
            string output = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Nothing is written here. The transaction is disposed without a commit.
                    using (var tx = session.BeginTransaction())
                    {

                        // The query requires both a case-insensitive user id match and an exact
                        // mobile match, so a non-null result has already passed both checks.
                        var user = session.Query<UserInfo>().Where(x => x.UserID.ToLower() == userId.ToLower() && x.MobileNumber == mobile).SingleOrDefault();

                        if (user != null)
                        {
                            // An id with exactly the same case succeeds at once. Otherwise the
                            // mobile comparison decides, and if neither holds, output stays empty.
                            if (user.UserID == userId)
                            {
                                output = "[{\"status\": \"success\", \"Message\":\"\"}]";
                            }
                            else if (user.MobileNumber == mobile)
                            {
                                output = "[{\"status\": \"success\", \"Message\":\"\"}]";
                            }
                        }
                        else
                        {
                            output = "[{\"status\": \"alert\", \"Message\":\"Mismatched UserId or mobile number.\"}]";
                        }
                    }
                }
                catch (Exception ex)
                {
                    output = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";

                    // Failures in this action are logged as a Bug entry.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Bug, "User FRPWD", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return output;
        }




    }
}
