/*
 * Handles sign-in and sign-out for the web application, along with the pages reached right after
 * sign-in: module lists, sidebar menus, license checks, version records and data-change history.
 * UserLogin checks an in-memory attempt counter, validates the user row and its status flags, and
 * records a LoginHistory row and LoginStatus. It then either writes a LoginInfo object into the
 * session at once or parks it in SessionData until Dashboard copies it in. Most other actions read
 * that session LoginInfo, change fields such as ModuleID, and write it back. Static fields carry
 * lockout counters, the OTP and login-request parameters and the thumb flag across all requests
 * and users.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.HelperController;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Controllers
{
    public partial class HomeController : Controller
    {

        internal static string reportPath;
        /// <summary>
        /// Supplies the current HttpContext so the license and history actions can read the
        /// caller's remote IP address from the connection.
        /// </summary>
        private readonly IHttpContextAccessor httpContextAccessor;
        /// <summary>
        /// Process-wide list of per-username attempt records, shared by every request and every
        /// user. UserLogin matches entries by exact, case-sensitive Username, raises
        /// NoOfLoginAttempt on each failed attempt and uses LoginTime with general parameter 63 to
        /// decide lockout. Logout resets and prunes entries.
        /// </summary>
        public static List<ActiveUsers> LogonUserList = new List<ActiveUsers>();
        /// <summary>
        /// Holds general parameter 90 as read by the latest UserLogin call. Because it is static,
        /// the value from the most recent login attempt by any user is the one Dashboard sees for
        /// every user. A value of 1 means the session is filled only in the deferred step.
        /// </summary>
        public static int otpdefaultvalue = 0;
        /// <summary>
        /// Holds general parameter 93 from the latest UserLogin call. Together with the OTP value,
        /// it decides whether a successful login writes the session at once or waits for Dashboard.
        /// </summary>
        public static int crimsrqstdefaultval = 0;
        /// <summary>
        /// Set true by a thumb login so the next Dashboard call ignores the login-request
        /// parameter; Dashboard clears it on every call.
        /// </summary>
        public static bool ISThumbStatuschk = false;
        /// <summary>
        /// Receives the accessor through dependency injection; nothing else is set up here, since
        /// the list and flags above are static.
        /// </summary>
        public HomeController(IHttpContextAccessor httpContextAccessor)
        {
            this.httpContextAccessor = httpContextAccessor;
        }

        /// <summary>
        /// Reports the session user's type as a one-element JSON array string: status true for
        /// UserTypeID 1, false for any other non-zero type, and no when the type is 0. Any
        /// exception is swallowed and the no answer is returned.
        /// </summary>
        [HttpPost]
        public String FindUserType(int id)
        {
            String userType = "[{\"status\": \"no\"}]";
            try
            {
                LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                if (loginInfo.UserTypeID != 0)
                {
                    if (loginInfo.UserTypeID == 1)
                    {
                        userType = "[{\"status\": \"true\"}]";
                    }
                    else
                    {
                        userType = "[{\"status\": \"false\"}]";
                    }
                }
            }
            catch (Exception exx)
            {

            }
            return userType;
        }

        /// <summary>
        /// Authenticates a user and returns a JSON array string whose status is either success or a
        /// message. The password argument is expected in encrypted form, ISThumbStatus true
        /// bypasses the password comparison, and plazaId is used only for close-toll projects.
        /// Messages may contain a {0} placeholder that the finally block fills with attempt-count
        /// text on failure; any placeholder left is removed before returning. Every path inside the
        /// try, early returns included, passes through that finally block, which updates
        /// LogonUserList and may lock the account.
        /// </summary>
        [Route("UserLogin")]
        [HttpPost]
        public String UserLogin(String userId, String password, Boolean ISThumbStatus, int plazaId = 0)
        {
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                // Looks up the in-memory attempt record left by earlier calls for this exact
                // username; it is null on the first attempt since startup or after Logout pruned
                // it.
                ActiveUsers logonUser = LogonUserList.Where(x => x.Username == userId).FirstOrDefault();
                List<MGeneralParameters> lockTimeParameters = new List<MGeneralParameters>();
                List<MGeneralParameters> maxloginattemptcount = new List<MGeneralParameters>();

                if (logonUser != null)
                {
                    // Parameter 63 is the lockout period in minutes. It is loaded only when a
                    // record exists, and the finally block relies on that when it builds the lock
                    // message.
                    lockTimeParameters = dbsession.Query<MGeneralParameters>().Where(x => x.ID == 63).ToList();
                    // More than 2 means the three permitted attempts are used up.
                    if (logonUser.NoOfLoginAttempt > 2) //3
                    {
                        // Compares the last attempt time with now plus the parameter minutes. With
                        // 30 minutes, a last attempt at 10:00 and a call at 10:05, the limit is
                        // 10:35. The second branch therefore runs, and the counter returns to 0
                        // before the credentials are checked.
                        if (logonUser.LoginTime > DateTime.Now.AddMinutes(Convert.ToInt32(((ShowMGeneralParameters)lockTimeParameters[0]).DefaultValue)))
                        {
                            // This return happens before the try block, so the finally block does
                            // not run and the attempt is not counted.
                            return "[{\"status\": \" You have made " + maxloginattemptcount.Count.ToString() + " unsuccessful attempt(s). A maximum of 3 login attempts are permitted \"}]";
                        }
                        else if (logonUser.LoginTime < DateTime.Now.AddMinutes(Convert.ToInt32(((ShowMGeneralParameters)lockTimeParameters[0]).DefaultValue)))
                        {
                            logonUser.NoOfLoginAttempt = 0;//0
                        }
                    }
                }
                // Parameters 90 and 93 are read on every attempt and copied into the static
                // fields, overwriting the values from any earlier login by any user. Both rows
                // must exist, or the index throws outside the try.
                List<MGeneralParameters> otpParameters = dbsession.Query<MGeneralParameters>().Where(x => x.ID == 90).ToList();
                List<MGeneralParameters> loginRequestParameters = dbsession.Query<MGeneralParameters>().Where(x => x.ID == 93).ToList();
                otpdefaultvalue = Convert.ToInt32(((ShowMGeneralParameters)otpParameters[0]).DefaultValue);
                crimsrqstdefaultval = Convert.ToInt32(((ShowMGeneralParameters)loginRequestParameters[0]).DefaultValue);

                StringBuilder stringBuilder = new StringBuilder();
                string result = string.Empty;
                // Refuses a second login from a browser session that already holds LoginInfo. Like
                // the lockout return, this happens before the try and leaves the attempt counter
                // alone.
                Boolean flag = FindAnotherUser();
                if (!flag)
                {
                    return result = "[{\"status\": \"Allow only single user at a time {0}\"}]";
                }
                CommonLibrary.CommonLibrary commonLibrary = new CommonLibrary.CommonLibrary();
                // The builder collects timestamped trace lines that are passed to WriteLog at each
                // outcome.
                stringBuilder.AppendLine().AppendFormat("{0} process : User login  ", DateTime.Now.ToString("HH:mm:ss.fff"));
                try
                {
                    // The overload used here returns 0 when the project query fails, which leads
                    // to the project-inactive message.
                    String projectType = FindCurrentProjectType(dbsession).Trim();
                    UserInfo userInfo = new UserInfo();
                    // Close-toll projects require an active user row for the requested plaza.
                    // SingleOrDefault throws if several rows match, and the catch turns that into
                    // the error message.
                    if (projectType == "2") //close toll
                    {
                        stringBuilder.AppendLine().AppendFormat("{0}  project running for close toll process", DateTime.Now.ToString("HH:mm:ss.fff"));
                        userInfo = dbsession.Query<UserInfo>().Where(x => x.UserID.ToLower() == userId.ToLower() && x.PlazaID.Equals(plazaId) && x.Active == 1).SingleOrDefault();
                        if (userInfo == null)
                        {
                            stringBuilder.AppendLine().AppendFormat("{0}  user : {1} is not authorise to login with this plaza : {2}", DateTime.Now.ToString("HH:mm:ss.fff"), userId, plazaId);
                            // Returning inside the try still runs the finally block, so this
                            // counts as a failed attempt.
                            return result = "[{\"status\": \"You are not authorise to login with this plaza {0}\"}]";
                        }
                    }
                    else if (projectType == "1")  //normal hybrid
                    {
                        // Hybrid projects ignore the caller's plazaId and take the ID of the first
                        // Plaza row. The lookup below therefore takes the first user row for that
                        // plaza whatever its Active value; inactive users are stopped by the
                        // status checks further down.
                        stringBuilder.AppendLine().AppendFormat("{0}  project running in normal hybrid toll process", DateTime.Now.ToString("HH:mm:ss.fff"));
                        Plaza organization = dbsession.Query<Plaza>().FirstOrDefault();
                        plazaId = organization.ID;
                        userInfo = dbsession.Query<UserInfo>().Where(x => x.UserID.ToLower() == userId.ToLower() && x.PlazaID == plazaId).FirstOrDefault();
                    }
                    else
                    {
                        // Any project type other than 1 or 2, including the 0 returned on failure,
                        // ends here and is counted as a failed attempt.
                        return result = "[{\"status\": \"Project is inactive. Please contact to application administrator.\"}]";
                    }
                    if (userInfo != null)
                    {
                        // With Config.IsLoginFlag set to 1, a LoginStatus above 0 blocks the
                        // login. A successful login sets LoginStatus to 1, and Logout sets it back
                        // to 0.
                        if (Config.IsLoginFlag == 1 && userInfo.LoginStatus > 0) //1 0
                        {
                            return result = "[{\"status\": \"You have already logon from other browser/device\"}]";
                        }

                        string decryptPassword = "";
                        // Passwords stored with a per-user SecurityKey are decrypted with that
                        // key; others use the library's default key.
                        if (userInfo.SecurityKey == null)
                        {
                            decryptPassword = commonLibrary.Decrypt(userInfo.Password);
                        }
                        else
                        {
                            decryptPassword = commonLibrary.Decrypt(userInfo.Password, userInfo.SecurityKey);
                        }


                        // The submitted password is decrypted for comparison and then re-encrypted
                        // with the default key; LoginInfo.Password receives that re-encrypted
                        // form.
                        string plainText = commonLibrary.Decrypt(password);
                        password = commonLibrary.Encrypt(plainText);

                        // A thumb login passes this test regardless of the password value.
                        if ((decryptPassword == plainText) || (ISThumbStatus.Equals(true)))
                        {
                            if (userInfo != null)
                            {

                                #region Validate user properties when password is valid and not thumb login

                                // The status checks form one else-if chain, so only the first
                                // matching condition sets result. A non-empty result stops the
                                // login at the success check below.
                                if (userInfo.Active == 0) //0
                                {
                                    result = "[{\"status\": \"User is inactive. Please contact to application administrator {0}\"}]";
                                    stringBuilder.AppendLine().AppendFormat("{0} user: {1} is inactive", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                }
                                else if (((BaseClass)userInfo).IsApproved == 0) //0
                                {
                                    result = "[{\"status\": \"Your user account is pending for the approval\"}]";
                                    stringBuilder.AppendLine().AppendFormat("{0} user: {1} is pending the approval", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                }
                                else if (userInfo.Locked == 1) //1
                                {
                                    result = "[{\"status\": \"User is locked. Please contact to application administrator\"}]";
                                    stringBuilder.AppendLine().AppendFormat("{0}  user: {1} is locked", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                }
                                else if (userInfo.IsST != null && userInfo.IsST.ToUpper() == "S")
                                {
                                    // A suspension is in force while SuspendTillDate is today or
                                    // later. Once it has passed, the row is marked E and result
                                    // stays empty, so the login goes on. Because of the chain, the
                                    // validity and password-date checks are not evaluated on that
                                    // attempt.
                                    if ((userInfo.SuspendTillDate != null && userInfo.SuspendTillDate >= DateTime.Now.Date))
                                    {
                                        result = "[{\"status\": \"User is suspended. Please contract to application administrator {0}\"}]";
                                        stringBuilder.AppendLine().AppendFormat("{0}  user: {1} is suspended", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                    }
                                    else
                                    {
                                        string sql = string.Empty;
                                        // Only numeric IDs from the loaded row are concatenated;
                                        // the three conditions limit the update to this user's
                                        // row.
                                        sql = "UPDATE muserinfo mu SET mu.IsST = 'E' WHERE (mu.ProjectID = " + userInfo.ProjectID.ToString() + ")"
                                                + " AND (`PlazaID` = " + userInfo.PlazaID.ToString() + ")"
                                                + " AND (`UserInfoID` = " + userInfo.ID.ToString() + ")";
                                        IQuery updateQuery = dbsession.CreateSQLQuery(sql);
                                        int rowsUpdated = updateQuery.ExecuteUpdate();
                                    }
                                }
                                else if (userInfo.IsST != null && userInfo.IsST.ToUpper() == "T")
                                {
                                    result = "[{\"status\": \"User is terminated. Please contract to application administrator {0}\"}]";
                                    stringBuilder.AppendLine().AppendFormat("{0}  user: {1} is terminated", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                }
                                else if (userInfo.UserValidityDate < DateTime.Now)
                                {
                                    result = "[{\"status\": \"User validity date is expired. Please contract to application administrator {0}\"}]";
                                    stringBuilder.AppendLine().AppendFormat("{0}  User validity date is expired for user: {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                }
                                else if (userInfo.PasswordValidityDate < DateTime.Now)
                                {
                                    result = "[{\"status\": \"Your password is expired. Please contract to application administrator  {0}\"}]";
                                    stringBuilder.AppendLine().AppendFormat("{0}  User password is expired for user: {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                }
                                else
                                {
                                    // When no status condition applies, the count query from
                                    // HelperController runs with the user's ID and reads the
                                    // second column of its first row; result stays empty.
                                    IList countList = dbsession.CreateSQLQuery(string.Format(HelperController.getcount, userInfo.ID)).List();
                                    if (countList.Count > 0)
                                    {
                                        var count_of_user_double = ((object[])countList[0])[1];
                                    }

                                }
                                #endregion

                                #region Validate multiple login from user

                                // GetLoginStatus returns the lane number where the user is already
                                // logged in, or 0. This runs after the status chain and overwrites
                                // any message it set, so a user with a valid password who is
                                // logged in on a lane always gets the lane message.
                                int userLoginStatus = HelperController.GetLoginStatus(userId);
                                if (userLoginStatus > 0)
                                {
                                    result = "[{\"status\": \"This user is already login in lane " + userLoginStatus.ToString() + " {0}\"}]";
                                }
                                #endregion

                                // Logs the collected trace whether or not a check failed; the
                                // session UserInfo value here is whatever this browser session
                                // held before the login.
                                WriteLog(LogType.Authentication, "Login ", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());

                                // An empty result means every check passed and the session can be
                                // set up.
                                if (result.Equals(string.Empty))
                                {
                                    Boolean isHO = false;
                                    Boolean isProject = false;

                                    // For hybrid projects plazaId now holds the first plaza's ID;
                                    // for close-toll projects it holds the requested one. The
                                    // plaza must also belong to the user's project, or plaza is
                                    // null.
                                    Plaza plaza = dbsession.Query<Plaza>().Where(x => x.ID.Equals(plazaId) && x.ProjectID.Equals(userInfo.ProjectID)).FirstOrDefault();
                                    Project projectInfo = dbsession.Query<Project>().Where(x => x.ID.Equals(userInfo.ProjectID)).FirstOrDefault();
                                    // The designation query text is completed with the user's
                                    // project, plaza and user IDs; the first column of its first
                                    // row becomes DesignationName.
                                    IList designationName = dbsession.CreateSQLQuery(HelperController.designation + userInfo.ProjectID.ToString() + " AND mui.PlazaID = " + userInfo.PlazaID.ToString() + " AND mui.UserInfoID = " + userInfo.ID.ToString()).List();
                                    IList currencyName = dbsession.CreateSQLQuery(HelperController.currencyname).List();
                                    // Parameter 61 is stored as IsNH_2_Configuration. Dashboard
                                    // considers the FasTag redirect only when this value is 1.
                                    MGeneralParameters generalParam = dbsession.Query<MGeneralParameters>().Where(x => x.ID.Equals(61)).FirstOrDefault();

                                    if (projectInfo != null)
                                    {
                                        // isHO and isProject always receive the same value, so
                                        // LoginInfo.IsHO is 1 exactly when the project's
                                        // ProjectTypeID is 2.
                                        isProject = projectInfo.ProjectTypeID.Equals(2) ? true : false;
                                        isHO = isProject;
                                        HttpContext.Session.SetString("ProjectName", projectInfo.ShortName);
                                    }
                                    if (plaza != null)
                                    {
                                        HttpContext.Session.SetString("PlazaName", plaza.Description);
                                    }
                                    if (projectInfo != null)
                                    {
                                        HttpContext.Session.SetInt32("ProjectTypeID", projectInfo.ProjectTypeID);
                                    }
                                    if (projectInfo != null)
                                    {
                                        HttpContext.Session.SetInt32("IsOSRequired", projectInfo.IsOSRequired);
                                    }
                                    if (projectInfo != null)
                                    {
                                        HttpContext.Session.SetString("QRole", projectInfo.QRole.ToString());
                                        HttpContext.Session.SetString("PRole", projectInfo.PRole.ToString());
                                    }
                                    if (plaza != null)
                                    {
                                        HttpContext.Session.SetString("PlazaType", plaza.PlazaType.ToString());
                                    }

                                    if (generalParam != null)
                                    {
                                        
                                            HttpContext.Session.SetString("IsNH_2_Configuration", ((ShowMGeneralParameters)generalParam).DefaultValue.ToString());

                                    }

                                    // The currency result is indexed without a count check, so an
                                    // empty result throws and the catch returns the error message.
                                    if (currencyName != null)
                                    {
                                        
                                            HttpContext.Session.SetString("CurrencyName", currencyName[0].ToString());

                                    }
                                    string browserfinger = HttpContext.Session.Id;
                                    // The fingerprint is stored in the session and in
                                    // LoginInfo.CurrentBrowser. Dashboard recomputes it on later
                                    // requests and shows the login view when it differs.
                                    string cs = GenerateSessionFingerprint(HttpContext);
                                    HttpContext.Session.SetString("SessionFingerprint", cs);
                                    // Password holds the re-encrypted value and IsBrowserChanged
                                    // starts false. ProjectTypeID comes from the project-type
                                    // query, not from the plaza or user row.
                                    LoginInfo newLoginInfo = new LoginInfo
                                    {
                                        ProjectID = userInfo.ProjectID,
                                        PlazaID = userInfo.PlazaID,
                                        UserID = userInfo.ID,
                                        Username = userId,
                                        Password = password,
                                        FullName = (userInfo.FirstName + " " + userInfo.MiddleName + " " + userInfo.LastName),
                                        Designation = userInfo.DesignationID.ToString(),
                                        Photograph = userInfo.PhotographPath,
                                        RoleID = userInfo.UserRoleID,
                                        UserTypeID = userInfo.UserTypeID,
                                        LoginID = userInfo.UserID,
                                        IsHO = (isHO && isProject) ? 1 : 0,
                                        DesignationName = (designationName.Count > 0 ? ((object[])((List<object>)designationName)[0])[0].ToString() : ""),
                                        ProjectTypeID = Convert.ToInt32(projectType),
                                        PlazaName = (plaza == null) ? "" : plaza.Description,
                                        IsLoginWithThumb = ISThumbStatus,
                                        CurrentBrowser = cs,
                                        IsBrowserChanged = false
                                    };
                                    // The time text uses a sortable format because it is embedded
                                    // in the history SQL.
                                    string loginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                    // The next login token is MAX(HistoryId) plus 1, with 0 used
                                    // when the table is empty; for a maximum of 41 the token is
                                    // 42. Logout later updates the LoginHistory row whose
                                    // HistoryId equals this token.
                                    IList lastID_history = dbsession.CreateSQLQuery("SELECT MAX(HistoryId) FROM LoginHistory").List();
                                    if (lastID_history.Count > 0)
                                    {
                                        newLoginInfo.LoginTokenNumber = Convert.ToInt32(lastID_history[0] == null ? 0 : lastID_history[0]) + 1;
                                        // The HelperController fragment is completed with the
                                        // project and plaza IDs and closed with {3}. Format then
                                        // fills {0} to {3} with the user ID, login time,
                                        // upper-cased user name and token.
                                        string login_hist_sql = string.Format(HelperController.login_hist + userInfo.ProjectID.ToString() + ", " + userInfo.PlazaID.ToString() + ",{3});", userInfo.ID, loginTime, userId.ToUpper(), newLoginInfo.LoginTokenNumber);
                                        int iresult = dbsession.CreateSQLQuery(login_hist_sql).ExecuteUpdate();
                                    }
                                    // Marks the user as logged in; the IsLoginFlag check above
                                    // reads this on the next attempt.
                                    string sqlUpdate = string.Format("UPDATE Muserinfo SET LoginStatus = '{0}' WHERE UserInfoID = {1} ", 1, userInfo.ID);
                                    int updateresult = dbsession.CreateSQLQuery(sqlUpdate).ExecuteUpdate();

                                    WriteLog(LogType.Authentication, "LoginStatus column successfully update table muserinfo", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());

                                    // When parameters 90 and 93 are both 0, or the login is by
                                    // thumb, the session is filled now. Otherwise the same values
                                    // go into SessionData, and PendingLogin records the user name.
                                    // Dashboard copies them into the session only when
                                    // PendingLogin matches SessionData.Username.
                                    if ((otpdefaultvalue == 0 && crimsrqstdefaultval == 0) || ISThumbStatus)
                                    {
                                        SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", newLoginInfo);
                                        HttpContext.Session.SetString("Username", userId);
                                        HttpContext.Session.SetInt32("ProjectID", userInfo.ProjectID);
                                        // The IsHO session integer is written as 0 here,
                                        // independent of the IsHO value in LoginInfo.
                                        HttpContext.Session.SetInt32("IsHO", 0);
                                        HttpContext.Session.SetString("FullName", (userInfo.FirstName + " " + userInfo.LastName));
                                        HttpContext.Session.SetString("UserInfo", userId.ToUpper() + ": " + userInfo.FirstName + " " + userInfo.LastName);
                                        HttpContext.Session.SetInt32("userroleid", userInfo.UserRoleID);
                                    }
                                    else
                                    {
                                        SessionData.LoginInfo = newLoginInfo;
                                        SessionData.Username = userId;
                                        SessionData.ProjectID = userInfo.ProjectID;
                                        SessionData.IsHO = 0;
                                        SessionData.FullName = (userInfo.FirstName + " " + userInfo.LastName);
                                        SessionData.UserInfo = userId.ToUpper() + ": " + userInfo.FirstName;
                                        SessionData.UserRoleID = userInfo.UserRoleID;
                                        // On the deferred path, PendingLogin is the only value
                                        // written to this browser's session; BackToLoginOtp clears
                                        // it along with the rest of the session.
                                        HttpContext.Session.SetString("PendingLogin", userId);
                                    }
                                    if (ISThumbStatus)
                                    {
                                        // The static flag lets the next Dashboard call skip the
                                        // login-request condition; Dashboard resets it.
                                        ISThumbStatuschk = true;
                                    }
                                    // The role's IsDashboard value decides the isdashboard field
                                    // of the success reply. The role row must exist, since the
                                    // first element is read without a count check.
                                    IList result_to_check_isdashboard = dbsession.CreateSQLQuery("select IsDashboard from muserrole where UserRoleID=" + newLoginInfo.RoleID.ToString()).List();
                                    int value_of_isdashboard = Convert.ToInt32(result_to_check_isdashboard[0]);
                                    if (value_of_isdashboard == 1)
                                    {
                                        result = "[{\"status\": \"success\", \"isdashboard\": \"1\"}]";
                                    }
                                    else
                                    {
                                        result = "[{\"status\": \"success\", \"isdashboard\": \"0\"}]";
                                    }



                                    // UpdateVersion opens its own NHibernate session and records a
                                    // newer assembly version for this project and plaza when
                                    // needed.
                                    UpdateVersion(newLoginInfo);

                                    WriteLog(LogType.Authentication, "Login successfully", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                                    UserInfoID = newLoginInfo.UserID;
                                }
                                else
                                {
                                    // On a failed check, only the message is logged, under the
                                    // upper-cased user name.
                                    WriteLog(LogType.Authentication, result, userId.ToUpper());
                                }
                            }
                            else
                            {
                                result = "[{\"status\": \"Incorrect username or password {0}\"}]";
                                stringBuilder.AppendLine().AppendFormat("{0}  Invalid username or password for [user: {1}] ", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                                WriteLog(LogType.Authentication, "Login", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                            }
                        }
                        else
                        {
                            result = "[{\"status\": \"Incorrect username or password {0}\"}]";
                            stringBuilder.AppendLine().AppendFormat("{0}  Invalid password for user: {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                            WriteLog(LogType.Authentication, "Login ", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());

                        }
                    }
                    else
                    {
                        result = "[{\"status\": \"Incorrect username or password {0}\"}]";
                        stringBuilder.AppendLine().AppendFormat("{0}  Invalid userid. user: {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), userId);
                        WriteLog(LogType.Authentication, "Login ", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());

                    }
                }
                catch (Exception log)
                {
                    // Any exception becomes a generic error message that still passes through the
                    // finally block and counts as a failed attempt.
                    result = "[{\"status\": \"Error occured while processing {0}\"}]";
                    stringBuilder.AppendLine().AppendFormat("{0}  {1}  Error : {2} for user : {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), (log.Message + log.StackTrace), userId);
                    WriteLog(LogType.Authentication, "Failed to login", userId.ToUpper(), stringBuilder.ToString());
                }
                finally
                {
                    // Success is detected by the substring success, which only the two success
                    // replies contain.
                    Boolean isSuccessfullLogin = result.Contains("success") ? true : false;
                    ActiveUsers currUser = LogonUserList.Where(x => x.Username == userId).FirstOrDefault();
                    string addCount = "";
                    if (currUser != null)
                    {
                        // LoginTime is refreshed on every attempt, successful or not, so the
                        // lockout period counts from the most recent attempt.
                        currUser.LoginTime = DateTime.Now;
                        // A success resets the counter and a failure adds 1. From 2 failures, one
                        // more failure gives 3, which triggers the lock below.
                        currUser.NoOfLoginAttempt = isSuccessfullLogin ? 0 : currUser.NoOfLoginAttempt + 1;
                        addCount = "<br />You have made " + currUser.NoOfLoginAttempt.ToString() + " unsuccessful attempt(s). A maximum of 3 login attempts are permitted";
                        if (currUser.NoOfLoginAttempt > 2) //3
                        {
                            // The lock message uses parameter 63, which was loaded at the top of
                            // the method because this same record already existed then. The
                            // database row is also set locked, and the status chain reports that
                            // on later attempts.
                            addCount = "<br />Account have been locked due to 3 unsuccessful attempts.<br />It will be unlocked after " + ((ShowMGeneralParameters)lockTimeParameters[0]).DefaultValue + " minutes.";
                            // The lock statement binds the user name as a named parameter and
                            // matches rows by the UserID column.
                            string lockuser_sql = "UPDATE Muserinfo SET locked = 1 WHERE UserID = :userId ";
                            int lockuser = dbsession.CreateSQLQuery(lockuser_sql).SetParameter<string>("userId", userId).ExecuteUpdate();
                            WriteLog(LogType.Authentication, "User (" + userId + ") has locked due to maximum unsuccessful login attempt(s)", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                        }
                    }
                    else
                    {
                        // A first attempt always gets the one-attempt text, but it reaches the
                        // reply only if the login failed. The new record starts at 0 or 1
                        // according to the outcome.
                        addCount = "<br />You have made 1 unsuccessful attempt(s). A maximum of 3 login attempts are permitted";
                        LogonUserList.Add(new ActiveUsers { Username = userId, IsLogon = isSuccessfullLogin, LoginTime = DateTime.Now, NoOfLoginAttempt = isSuccessfullLogin ? 0 : 1 });
                    }
                    if (!isSuccessfullLogin)
                    {
                        // Success replies carry no placeholder, so the attempt text is added only
                        // to failures; the final Replace removes any placeholder still left.
                        result = result.Replace("{0}", addCount);
                    }
                    // Closing here and disposing at the end of the using block both run; the code
                    // after the finally block only reads the session.
                    dbsession.Close();
                }
                LoginInfo aa = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

                return result.Replace("{0}", "");
            }
        }

        /// <summary>
        /// Returns the request's User-Agent header as UTF-8 bytes in Base64, so the same browser
        /// string always gives the same value. A header of abc gives YWJj, and a missing header
        /// gives an empty string.
        /// </summary>
        private string GenerateSessionFingerprint(HttpContext httpContext)
        {
            var userAgent = httpContext.Request.Headers["User-Agent"].ToString(); // Get User-Agent from request

            var rawFingerprint = userAgent ?? "";
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(rawFingerprint));
        }

        //Login
        public IActionResult Login()
        {
            // Shows the login page only to browsers without LoginInfo in the session, after
            // checking the license for the caller's IP address; an inactive license redirects to
            // the Key action. A browser that already has LoginInfo goes to Dashboard unless its
            // LoginInfo is flagged as browser-changed, in which case the login view is shown
            // again. Exceptions are rethrown unchanged.
            try
            {
                LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                string hostname = System.Environment.MachineName;
                ViewBag.MachineName = hostname;

                if (loginInfo == null)
                {
                    using (ISession dbsession = NHibernateHelper.OpenSession())
                    {

                        // Parameter 93 is handed to the view as LoginRequest; the first row must
                        // exist.
                        IList list = dbsession.CreateSQLQuery(string.Format("select DefaultValue from mgeneralparameters where GeneralParameterID=93;")).List();
                        ViewBag.LoginRequest = list[0];


                    }
                    using (ISession session = NHibernateHelper.OpenSession())
                    {
                        Boolean istestmode = true;
                        if (istestmode)
                        {
                            bool lic;
                            int result;
                            // ValidateLicense returns a value through its out argument, and that
                            // value is kept in the session as ReachLicLimit whether the license is
                            // valid or not.
                            lic = License.ValidateLicense(session, httpContextAccessor.HttpContext.Connection.RemoteIpAddress.ToString(), out result);
                            HttpContext.Session.SetInt32("ReachLicLimit", result);
                            if (lic.Equals(true)) // License ACTIVE
                            {
                                return View();
                            }
                            else //License INACTIVE
                            {
                                return RedirectToAction("Key", "Home");
                            }
                        }
                        else
                        {
                            return View();
                        }

                    }
                }

                // IsBrowserChanged is read from the stored session copy of LoginInfo.
                if (loginInfo.IsBrowserChanged)
                {
                    return View();
                }
                else
                {
                    return RedirectToAction("Dashboard");
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // External source
        [Route("Logout")]
        public String Logout(int logoutType, String log)
        {
            // Ends the session's login. It closes the LoginHistory row, clears LoginStatus, resets
            // the in-memory attempt record and clears the session. A logoutType of -1, or a
            // session without LoginInfo, changes nothing. Because the result is assigned after the
            // using block, the method returns success in every case, even when the catch has set
            // Failed.
            string result = string.Empty;
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (loginInfo != null)
                    {
                        if (logoutType != -1)
                        {
                            string logoutRemarks = string.Empty;
                            // Each listed LogoutType gets a remark text with the upper-cased user
                            // name; any other value leaves the remark empty, but the updates still
                            // run.
                            switch (logoutType)
                            {
                                case (int)LogoutType.Logout:
                                    logoutRemarks = loginInfo.Username.ToUpper() + " logout sucessfully";
                                    break;
                                case (int)LogoutType.Expired:
                                    logoutRemarks = loginInfo.Username.ToUpper() + " logout by session expired";
                                    break;
                                case (int)LogoutType.ChangePassword:
                                    logoutRemarks = loginInfo.Username.ToUpper() + " logout by tab/browser closed";
                                    break;
                                case (int)LogoutType.TabBrowerClosed:
                                    logoutRemarks = loginInfo.Username.ToUpper() + " logout by password changed";
                                    break;
                            }

                            // LoginTokenNumber from UserLogin identifies the history row;
                            // logoutType is stored as a number beside the time and remark.
                            string updateString = string.Format("UPDATE LoginHistory SET LogoutTime = '{0}',LogoutType = {1},Remarks = '{2}' WHERE HistoryId = {3} ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), logoutType, logoutRemarks, loginInfo.LoginTokenNumber);
                            int updateresult = dbsession.CreateSQLQuery(updateString).ExecuteUpdate();

                            // Setting LoginStatus back to 0 lets the user log in again where
                            // Config.IsLoginFlag is 1.
                            string sqlUpdate = string.Format("UPDATE Muserinfo SET LoginStatus = '{0}' WHERE UserInfoID = {1} ", 0, loginInfo.UserID);
                            int updatesqlresult = dbsession.CreateSQLQuery(sqlUpdate).ExecuteUpdate();

                            ActiveUsers currUser = LogonUserList.Where(x => x.Username == loginInfo.Username).FirstOrDefault();
                            if (currUser != null)
                            {
                                currUser.LogoutTime = DateTime.Now;
                                currUser.NoOfLoginAttempt = 0;
                                currUser.IsLogon = false;
                            }
                            // Prunes records that are not logged on and whose last attempt was
                            // within the past hour. A record with IsLogon false and a last attempt
                            // 20 minutes ago is removed, as is the one just reset when its login
                            // was within the hour. A record from two hours ago stays.
                            List<ActiveUsers> logonUserRemove = LogonUserList.Where(x => x.IsLogon == false && x.LoginTime > DateTime.Now.AddHours(-1)).ToList();
                            // Iterates over a separate list, so removing from LogonUserList does
                            // not disturb the loop.
                            foreach (var item in logonUserRemove.ToList())
                            {
                                LogonUserList.Remove(item);
                            }


                            WriteLog(LogType.Authentication, "Logout successfully", HttpContext.Session.GetString("UserInfo"));
                            // Clearing the session after the log call keeps UserInfo available for
                            // the log entry.
                            HttpContext.Session.Clear();
                        }
                    }
                }
                catch (Exception ex)
                {
                    result = "Failed";
                    WriteLog(LogType.Authentication, "Failed to logout", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    dbsession.Close();
                }
            }
            result = "success";
            return result;
        }

        /// <summary>
        /// Abandons a login by clearing the whole browser session, PendingLogin included, so
        /// Dashboard no longer completes a deferred login for this browser. Like Logout, it returns
        /// success after the using block regardless of the catch.
        /// </summary>
        [Route("BackToLoginOtp")]
        public String BackToLoginOtp()
        {
            string result = string.Empty;
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    HttpContext.Session.Clear();

                }
                catch (Exception ex)
                {
                    result = "Failed";
                    WriteLog(LogType.Authentication, "Failed to Redirect", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    dbsession.Close();
                }
            }
            result = "success";
            return result;
        }

        /// <summary>
        /// Entry page after login. It first completes a deferred login, then checks the browser
        /// fingerprint. For hybrid projects with IsNH_2_Configuration set to 1, it redirects to the
        /// FasTag dashboard when the role and user permissions for form 356 allow it; every other
        /// case renders the default view.
        /// </summary>
        [Route("Modules")]
        public IActionResult Dashboard(int moduleId, String description)
        {
            bool isRefreshWithLogin = false;
            // A deferred login completes when parameter 90 is 1, or parameter 93 is 1 and the last
            // login was not by thumb, and SessionData belongs to the user recorded as PendingLogin
            // in this browser's session. Both parameters come from the static fields set by the
            // latest UserLogin call.
            if ((otpdefaultvalue == 1 || (crimsrqstdefaultval == 1 && !ISThumbStatuschk)) && SessionData.Username != null && SessionData.Username == HttpContext.Session.GetString("PendingLogin"))
            {
                SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", SessionData.LoginInfo);
                HttpContext.Session.SetString("Username", SessionData.Username);
                HttpContext.Session.SetInt32("ProjectID", SessionData.ProjectID);
                HttpContext.Session.SetInt32("IsHO", SessionData.IsHO);
                HttpContext.Session.SetString("FullName", SessionData.FullName);
                HttpContext.Session.SetString("UserInfo", SessionData.UserInfo);
                HttpContext.Session.SetInt32("userroleid", SessionData.UserRoleID);
                // The fingerprint check is skipped on the request that completes the deferred
                // login.
                isRefreshWithLogin = true;
            }
            // The thumb flag only affects the first Dashboard call after a thumb login.
            ISThumbStatuschk = false;
            HttpContext.Session.SetString("ModuleName", "");

            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            if (!isRefreshWithLogin)
            {
                string browserfinger = GenerateSessionFingerprint(HttpContext);
                // A missing LoginInfo never matches, because the fingerprint is never null, so it
                // also leads to the login view.
                if (browserfinger == (loginInfo?.CurrentBrowser))
                {
                    loginInfo.IsBrowserChanged = false;
                }
                else
                {
                    // The flag is set on the local object only; the session copy is not rewritten
                    // here.
                    loginInfo?.IsBrowserChanged = true;                    
                    return View("Login");
                }
            }

            string sql = string.Empty;
            string roleSql = string.Empty;
            string condition = string.Empty;
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Every statement inside this block is a read.
                    using (ITransaction transaction = dbsession.BeginTransaction())
                    {
                        if (loginInfo.ProjectTypeID == 1)
                        {
                            string getval = HttpContext.Session.GetString("IsNH_2_Configuration");
                            if (getval == "1")
                            {
                                IList<GetRightForDashBoard> getallright = new List<GetRightForDashBoard>();
                                IList<getUserRole> userRoles = new List<getUserRole>();
                                IList<GetPermissionForDashBoard> getpermissionfordashboard = new List<GetPermissionForDashBoard>();
                                // The role must be active. The first row is indexed without a
                                // count check, so a missing role ends in the catch and the default
                                // view.
                                roleSql = "Select active from muserrole where UserRoleID=" + loginInfo.RoleID.ToString() + ";";
                                IQuery roleQuery = dbsession.CreateSQLQuery(roleSql).SetResultTransformer(Transformers.AliasToBean<getUserRole>());
                                userRoles = roleQuery.List<getUserRole>();
                                if (userRoles[0].Active == 1)
                                {
                                    // Role rights for form 356 are read; with no row, the user
                                    // stays on the default view.
                                    sql = "Select PageRead, Active, UserRoleID, FormID,UserRoleID from muserroledetail where UserRoleID =" + loginInfo.RoleID.ToString() + " and FormID = 356";
                                    IQuery rightQuery = dbsession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<GetRightForDashBoard>());
                                    getallright = rightQuery.List<GetRightForDashBoard>();
                                    if (getallright.Count == 0)
                                    {
                                        return View();
                                    }
                                    else
                                    {

                                        // A user-level permission row for page 356, when present,
                                        // decides alone, and both PermisionRemove and PRead must
                                        // be 1. Without such a row, the role's PageRead and Active
                                        // flags decide.
                                        condition = "select PermisionRemove, PRead from mpermission where UserRoleID=" + loginInfo.RoleID.ToString() + " and UserID= " + loginInfo.UserID.ToString() + " and PageID=356;";
                                        IQuery permissionQuery = dbsession.CreateSQLQuery(condition).SetResultTransformer(Transformers.AliasToBean<GetPermissionForDashBoard>());
                                        getpermissionfordashboard = permissionQuery.List<GetPermissionForDashBoard>();
                                        if (getpermissionfordashboard.Count != 0)
                                        {
                                            if (getpermissionfordashboard[0].PermisionRemove == 1 && getpermissionfordashboard[0].PRead == 1)
                                            {
                                                // GetSidebarMenuList reads LoginInfo and its
                                                // ModuleID from the session, not from this object or
                                                // its argument, and saves its own copy. The save
                                                // that follows replaces that copy with this object
                                                // carrying ModuleID 8.
                                                loginInfo.ModuleID = 8;
                                                GetSidebarMenuList(8);
                                                SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginInfo);
                                                return Redirect("/FasTag/FastagDashboard");

                                            }
                                            else
                                            {
                                                return View();
                                            }
                                        }
                                        else if (getallright[0].PageRead == 1 && getallright[0].Active == 1)
                                        {
                                            // Here GetSidebarMenuList runs before ModuleID is set,
                                            // again working from the session copy; the next save
                                            // writes ModuleID 8.
                                            GetSidebarMenuList(8);
                                            loginInfo.ModuleID = 8;
                                            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginInfo);
                                            return Redirect("/FasTag/FastagDashboard");
                                        }
                                        else
                                        {
                                            return View();
                                        }
                                    }
                                }
                                else
                                {
                                    return View();
                                }
                            }
                            else
                            {
                                return View();
                            }
                        }
                        else
                        {
                            return View();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the block renders the default view.
                    return View();
                }
                finally
                {
                    dbsession.Close();
                }
            }
        }

        /// <summary>
        /// Returns the modules the session user may open as a JSON array of raw query rows, then
        /// stores the project's short name in the session LoginInfo. The query comes from
        /// HelperController and depends on project type, user type and the IsNH general parameter.
        /// Project types other than 1 and 2 leave the result empty. Errors are logged, and whatever
        /// result had been built is returned.
        /// </summary>
        [Route("ModuleList")]
        [HttpPost]
        public String GetModuleList()
        {
            string result = "";
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    MGeneralParameters isNHParameter = dbsession.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.IsNH)).FirstOrDefault();
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    // A missing IsNH row is replaced by a fresh parameter object so the checks
                    // below still have an object to read.
                    if (isNHParameter == null)
                    {
                        isNHParameter = new MGeneralParameters();
                    }
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        // User type 1 gets the full page list for the plaza, with the IsNH value
                        // choosing between two query variants.
                        if (loginInfo.UserTypeID == 1)
                        {
                            if (Convert.ToInt16(((ShowMGeneralParameters)isNHParameter).DefaultValue) == 0)
                            {
                                IList li = dbsession.CreateSQLQuery(string.Format(HelperController.login_all_page_detail_without_per, loginInfo.PlazaID)).List();
                                result = JsonConvert.SerializeObject(li);
                            }
                            else
                            {
                                IList li = dbsession.CreateSQLQuery(string.Format(HelperController.login_all_page_detail_with_per, loginInfo.PlazaID)).List();
                                result = JsonConvert.SerializeObject(li);
                            }
                        }
                        else if (Convert.ToInt16(((ShowMGeneralParameters)isNHParameter).DefaultValue) == 0)
                        {
                            // Other user types embed the user ID between two query fragments and
                            // pass the role and plaza IDs to Format; the IsNH value picks the
                            // closing fragment.
                            IList li = dbsession.CreateSQLQuery(string.Format(HelperController.mynameisyogesh + loginInfo.UserID.ToString() + HelperController.nhotp, loginInfo.RoleID, loginInfo.PlazaID)).List();
                            result = JsonConvert.SerializeObject(li);
                        }
                        else
                        {
                            IList li = dbsession.CreateSQLQuery(string.Format(HelperController.mynameisyogesh + loginInfo.UserID.ToString() + HelperController.nhotp2, loginInfo.RoleID, loginInfo.PlazaID, loginInfo.RoleID)).List();
                            result = JsonConvert.SerializeObject(li);
                        }
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // Close-toll projects choose between two module queries by the IsNH value,
                        // with the role and plaza IDs as arguments.
                        if (Convert.ToInt16(((ShowMGeneralParameters)isNHParameter).DefaultValue) == 0)
                        {
                            IList li = dbsession.CreateSQLQuery(string.Format(HelperController.getmoduleforhostotp, loginInfo.RoleID, loginInfo.PlazaID)).List();
                            result = JsonConvert.SerializeObject(li);
                        }
                        else
                        {
                            IList li = dbsession.CreateSQLQuery(string.Format(HelperController.getmoduleforhostnotp, loginInfo.RoleID, loginInfo.PlazaID)).List();
                            result = JsonConvert.SerializeObject(li);
                        }

                    }

                    // The project lookup runs after result is set, so if it fails the module list
                    // is still returned but ProjectName is not saved.
                    var project = (from ss in dbsession.Query<Project>()
                                where ss.ID.Equals(loginInfo.ProjectID)
                                select new
                                {
                                    ProjectName = ss.ProjectName,
                                    ShortName = ss.ShortName,
                                    ID = ss.ID
                                }).FirstOrDefault();
                    loginInfo.ProjectName = project.ShortName;
                    SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginInfo);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Authentication, "Failed to get module list", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    dbsession.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the pages of the session's current module as a JSON array of raw rows, and
        /// refreshes the module's general parameters and approval setting in the session LoginInfo.
        /// The module comes from LoginInfo.ModuleID in the session. A missing LoginInfo or a
        /// ModuleID of 0 or less returns an empty string without touching the database.
        /// </summary>
        [Route("SidebarMenuList")]
        [HttpPost]
        public String GetSidebarMenuList(int moduleId)
        {
            string result = "";
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            if (loginInfo != null)
            {
                if (loginInfo.ModuleID > 0)
                {
                    using (ISession dbsession = NHibernateHelper.OpenSession())
                    {
                        try
                        {
                            int plazaId = loginInfo.PlazaID;
                            int roleId = loginInfo.RoleID;
                            string sql = string.Empty;
                            MGeneralParameters isNHParameter = dbsession.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.IsNH)).FirstOrDefault();
                            if (isNHParameter == null)
                            {
                                isNHParameter = new MGeneralParameters();
                            }

                            // The query text is chosen by project type and user type; for project
                            // types other than 1 and 2 it stays empty.
                            if (loginInfo.ProjectTypeID == 1)
                            {
                                if (loginInfo.UserTypeID == 1)
                                {
                                    sql = HelperController.getmodulepageoftab;
                                }
                                else if (Convert.ToInt16(((ShowMGeneralParameters)isNHParameter).DefaultValue) == 0)
                                {
                                    sql =  HelperController.getmodulepageas + loginInfo.UserID.ToString() + HelperController.hio;
                                }
                                else
                                {
                                    sql =  HelperController.getmodulepageas + loginInfo.UserID.ToString() + HelperController.hiy;
                                }
                            }
                            else if (loginInfo.ProjectTypeID == 2)
                            {
                                sql =  HelperController.getmodulepageashost + loginInfo.UserID.ToString() + HelperController.host;
                            }
                            // Every variant takes {0} as the module ID, {1} as the role ID and {2}
                            // as the plaza ID.
                            sql = string.Format(sql, loginInfo.ModuleID, roleId, plazaId);

                            IList li = dbsession.CreateSQLQuery(sql).List();
                            // Each row is an object array of at least 19 columns. When column 18
                            // is not null, columns 12 to 17 are copied over columns 11 and 3 to 7:
                            // column 11 receives 12, column 3 receives 13, and so on up to column
                            // 7 receiving 17.
                            foreach (var item in li)
                            {
                                if (((object[])item)[18] != null)
                                {
                                    ((object[])item)[11] = ((object[])item)[12];
                                    ((object[])item)[3] = ((object[])item)[13];
                                    ((object[])item)[4] = ((object[])item)[14];
                                    ((object[])item)[5] = ((object[])item)[15];
                                    ((object[])item)[6] = ((object[])item)[16];
                                    ((object[])item)[7] = ((object[])item)[17];
                                }
                            }
                            result = JsonConvert.SerializeObject(li);

                            int moduleIDValue = 0;
                            // The Master and Plaza modules share the Plaza module's general
                            // parameters.
                            if (loginInfo.ModuleID == (int)ModuleType.Master || loginInfo.ModuleID == (int)ModuleType.Plaza)
                            {
                                moduleIDValue = (int)ModuleType.Plaza;
                            }
                            else
                            {
                                moduleIDValue = loginInfo.ModuleID;
                            }

                            IQuery query = dbsession.CreateSQLQuery(string.Format(HelperController.sql, moduleIDValue))
                            .SetResultTransformer(Transformers.AliasToBean<GeneralParam>());

                            IList<GeneralParam> generalParams = query.List<GeneralParam>();
                            loginInfo.GeneralParamList = generalParams;
                            // With no parameters, IsApprovalRequired keeps its previous value.
                            // Otherwise ConfigDefaultState 1 sets it to 0, and any other value or
                            // a missing entry sets it to 1.
                            if (generalParams.Count > 0)
                            {
                                GeneralParam defaultApprovalState = generalParams.Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                                if (defaultApprovalState != null)
                                {
                                    loginInfo.IsApprovalRequired = (defaultApprovalState.DefaultValue == "1" ? 0 : 1);
                                }
                                else
                                {
                                    loginInfo.IsApprovalRequired = 1;
                                }
                            }

                            //Assign login session after like Index page
                            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginInfo);
                        }
                        catch (Exception ex)
                        {
                            WriteLog(LogType.Authentication, "Failed to get sidebar page details", HttpContext.Session.GetString("UserInfo"), ex.Message);
                        }
                        finally
                        {
                            dbsession.Close();
                        }
                    }
                }
            }
            return result;
        }

        [Route("UpdateModule")]
        [HttpPost]
        public String UpdateModuleId(int moduleId, string moduleName)
        {
            // Records the selected module in the session LoginInfo and ModuleName, and in the
            // static CommonLibrary.ModuleID shared by all requests. ModuleName and the static
            // value are written only after the LoginInfo assignment succeeds. Any exception is
            // logged and returns failed.
            string result = "success";
            try
            {
                LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                loginInfo.ModuleID = moduleId;
                HttpContext.Session.SetString("ModuleName", moduleName);
                SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginInfo);
                CommonLibrary.CommonLibrary.ModuleID = moduleId;
            }
            catch (Exception ex)
            {
                result = "failed";
                WriteLog(LogType.Authentication, "Failed to get UpdateModuleId", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Renders the main screen view; no session check is made here.
        /// </summary>
        [Route("Main")]
        public IActionResult Mainscreen()
        {
            return View();
        }

        /// <summary>
        /// Renders the error page with the current activity ID, or with the request trace
        /// identifier when there is no activity; the response is marked not to be cached.
        /// </summary>
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error()
        {
            return View(new RalleLor.TMS.Web.Models.ErrorViewModel { RequestId = System.Diagnostics.Activity.Current?.Id ?? HttpContext.TraceIdentifier });
        }

        /// <summary>
        /// Renders its view with no model and no checks.
        /// </summary>
        [Route("UnderContruction")]
        public IActionResult UnderContruction()
        {
            return View();
        }

        /// <summary>
        /// Renders the access-denied view; no model is passed.
        /// </summary>
        [Route("AccessDenied")]
        public IActionResult AccessDenied()
        {

            return View();
        }

        /// <summary>
        /// Renders the system-mode view without a model.
        /// </summary>
        [Route("SystemMode")]
        public IActionResult SystemMode()
        {
            return View();
        }

        /// <summary>
        /// Returns the session LoginInfo serialized as JSON; errors give an empty string.
        /// </summary>
        [HttpPost]
        public String GetProjectDetail()
        {
            string result = string.Empty;
            try
            {
                LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                result = JsonConvert.SerializeObject(loginInfo);
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// Builds report header data for the session's plaza and project as JSON, with PrintedBy
        /// set to the user's full name or an empty string. The header query must return a row,
        /// since the first element is written and logged without a count check. Failures are logged
        /// and return an empty string.
        /// </summary>
        [HttpPost]
        public String GetPlazaDetailForExcel()
        {
            string result = string.Empty;
            string sql = string.Empty;

            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    sql = HelperController.Reportheader + loginInfo.PlazaID.ToString() + " AND MPRO.ProjectID = " + loginInfo.ProjectID.ToString();
                    IQuery query = dbsession.CreateSQLQuery(sql)
                                               .SetResultTransformer(Transformers.AliasToBean<GetPlazaDetailForReport>());

                    IList<GetPlazaDetailForReport> list = query.List<GetPlazaDetailForReport>();

                    if (loginInfo != null)
                    {
                        list[0].PrintedBy = (loginInfo.FullName != null ? loginInfo.FullName : "");
                    }

                    result = JsonConvert.SerializeObject(list);

                    WriteLog(LogType.Report, "Get header report detail", HttpContext.Session.GetString("UserInfo"), ("Company name : " + list[0].PlazaName + " and Plaza name : " + list[0].PlazaAddress));

                }
                catch (Exception ex)
                {
                    WriteLog(LogType.ApplicationError, "Get header report detail", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    dbsession.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Sets TFDStatus in DTSLTablesList and CTTFDStatus in DTSLTablesList_CT to 1 for the given
        /// table value. The plaza used for filtering comes from the session LoginInfo for project
        /// type 1 and from the plazaID argument otherwise. Statements run only when the plazaID
        /// argument is above 0, so callers must then pass an open session. Errors are logged, not
        /// thrown.
        /// </summary>
        public static void DTSLTablesList(int tableValue, ISession dbsession = null, int laneID = 0, int plazaID = 0, LoginInfo loginInfo = null)
        {
            try
            {
                string updateSql = string.Empty;
                string couponTableUpdateSql = string.Empty;
                int plazaid = 0;
                if (loginInfo != null)
                {
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        plazaid = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        plazaid = plazaID;
                    }
                }
                else
                {
                    plazaid = plazaID;
                }
                // Lane 0 targets every lane above 0. This statement filters by the plazaID
                // argument, while the coupon statement uses the resolved plaza; for project type 1
                // the two can differ.
                if (laneID == 0)
                {
                    updateSql = string.Format("UPDATE DTSLTablesList SET TFDStatus = 1 WHERE TableValue = {0} AND LaneNo > 0 AND PlazaID = {1}", tableValue, plazaID);
                    couponTableUpdateSql = string.Format("UPDATE DTSLTablesList_CT SET CTTFDStatus = 1 WHERE LaneTableValue = {0} and PlazaID = {1} ", tableValue, plazaid);
                }
                else if (laneID > 0)
                {
                    // A positive lane targets that lane only, and both statements use the resolved
                    // plaza. A negative laneID leaves both statements empty.
                    updateSql = string.Format("UPDATE DTSLTablesList SET TFDStatus = 1 WHERE TableValue = {0} AND LaneNo = {1} AND PlazaID = {2}", tableValue, laneID, plazaid);
                    couponTableUpdateSql = string.Format("UPDATE DTSLTablesList_CT SET CTTFDStatus = 1 WHERE LaneTableValue = {0} AND PlazaID = {1} ", tableValue, plazaid);
                }
                // The guard tests the argument, not the resolved plaza, so a type 1 session with
                // plazaID 0 writes nothing.
                if (plazaID > 0)
                {
                    int result = dbsession.CreateSQLQuery(updateSql).ExecuteUpdate();
                    int couponResult = dbsession.CreateSQLQuery(couponTableUpdateSql).ExecuteUpdate();
                }
            }
            catch (Exception ex)
            {
                WriteLog(LogType.ApplicationError, "DTSL table", "dtsl", ex.Message);
            }
        }

        /// <summary>
        /// Returns the ProjectTypeID of the first active, approved project as text, using its own
        /// database session. When the query fails or returns no rows, the exception is swallowed
        /// and an empty string is returned, while the overload below returns 0.
        /// </summary>
        [HttpPost]
        public String FindCurrentProjectType()
        {
            string projectType = string.Empty;
            string sql = string.Empty;
            
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    sql = "SELECT mps.ProjectTypeID FROM mprojects mps WHERE mps.Active = 1 AND mps.isApproved = 1";
                    IList li = dbsession.CreateSQLQuery(sql).List();
                    projectType = li[0].ToString();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    dbsession.Close();
                }
            }
            return projectType;
        }

        /// <summary>
        /// Runs the same query on the caller's session and returns 0 on any failure. UserLogin
        /// treats 1 as hybrid, 2 as close toll and anything else as inactive. With several active
        /// approved projects, the first row returned wins.
        /// </summary>
        public String FindCurrentProjectType(ISession session)
        {
            string projectType = string.Empty;
            string sql = string.Empty;

            try
            {
                LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                sql = "SELECT mps.ProjectTypeID FROM mprojects mps WHERE mps.Active = 1 AND mps.isApproved = 1";
                IList li = session.CreateSQLQuery(sql).List();
                projectType = li[0].ToString();
            }
            catch (Exception ex)
            {
                projectType = "0";
            }

            return projectType;

        }

        /// <summary>
        /// Returns dropdown items as JSON. A columnName of 1 lists source plazas mapped to index
        /// and value, and 0 uses the HelperController close-toll query. Any other value leaves the
        /// SQL text empty; errors are swallowed and yield an empty string.
        /// </summary>
        [HttpPost]
        public String GetCloseTollPlazaList(String columnName)
        {
            string result = string.Empty;
            string sql = string.Empty;
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (columnName == "1") { sql = "SELECT mps.PlazaID AS 'index', mps.Description AS 'value' FROM mplazas mps WHERE mps.IsSource = 1"; }
                    else if (columnName == "0") { sql = HelperController.closetoll; }

                    IQuery query = dbsession.CreateSQLQuery(sql)
                                               .SetResultTransformer(Transformers.AliasToBean<GetDropdownValue>());
                    IList<GetDropdownValue> list = query.List<GetDropdownValue>();

                    result = JsonConvert.SerializeObject(list);

                }
                catch (Exception ex)
                {
                }
                finally
                {
                    dbsession.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Compares the latest stored build for the user's project and plaza with
        /// AssemblyInfo.Version. When the assembly value is higher, it runs the two
        /// HelperController statements in one call to record it. Versions are compared as numbers
        /// formed by removing the dots: a stored 1.2.3 becomes 123 and an assembly 1.2.4 becomes
        /// 124, so a record is written. With no stored row the number stays 0, so any non-zero
        /// assembly version is recorded. Errors are swallowed.
        /// </summary>
        public void UpdateVersion(LoginInfo loginInfo)
        {
            int vrsno = 0;
            int versionid = 0;
            string collectver = "";
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {

                try
                {

                    string version_sql = string.Format("select build, versionId from modulesversion where ProjectID = " + loginInfo.ProjectID.ToString() + " and PlazaID = " + loginInfo.PlazaID.ToString() + " and applicationType = 1 order by versionId desc limit 1");
                    IList listofdata = dbsession.CreateSQLQuery(version_sql).List();
                    // Only one row is requested, so the loop reads at most the newest build text,
                    // its dotless number and its version ID.
                    foreach (var item in listofdata)
                    {
                        loginInfo.AppVersion = ((object[])item)[0].ToString();
                        vrsno = Convert.ToInt32(((object[])item)[0].ToString().Replace(".", ""));
                        collectver = ((object[])item)[0].ToString();
                        versionid = Convert.ToInt32(((object[])item)[1]);
                    }
                    double assver = Convert.ToDouble(AssemblyInfo.Version.ToString().Replace(".", ""));
                    if ((assver > vrsno))
                    {
                        loginInfo.AppVersion = AssemblyInfo.Version.ToString();
                        // The first statement takes the project, plaza, application type 1 and
                        // assembly details. The second takes the previous version ID, the product,
                        // the previous build text, the new version and two timestamps.
                        string sql = String.Format(HelperController.upper_sql, loginInfo.ProjectID, loginInfo.PlazaID, 1, AssemblyInfo.Product, AssemblyInfo.Description, AssemblyInfo.VersionMajor, AssemblyInfo.VersionMinor, "null", AssemblyInfo.ReleaseNote, AssemblyInfo.Version, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string sqlcall = string.Format(HelperController.sqlcall, versionid, AssemblyInfo.Product, collectver, AssemblyInfo.Version, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        int result = dbsession.CreateSQLQuery(sql + sqlcall).ExecuteUpdate();

                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    dbsession.Close();
                }
            }
        }

        /// <summary>
        /// Renders the license key page that Login redirects to when the license is inactive.
        /// </summary>
        [Route("License")]
        public IActionResult Key()
        {
            return View();
        }

        /// <summary>
        /// Passes the submitted key and the caller's IP address to License.UpdateLicense and
        /// returns its text reply.
        /// </summary>
        [Route("UpdateLicense")]
        [HttpPost]
        public String UpdateLicense(String key)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                return License.UpdateLicense(session, key, httpContextAccessor.HttpContext.Connection.RemoteIpAddress.ToString());
            }
        }

        /// <summary>
        /// Rechecks the license for the caller's IP and stores the limit value in ReachLicLimit.
        /// The reply runs opposite to validity: Failed while the license is still valid, success
        /// once it is not, and Failed on any error.
        /// </summary>
        [Route("LicLogout")]
        public String LogoutLicense()
        {
            int result;
            string finalResult = string.Empty;
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    Boolean istestmode = true;
                    if (istestmode)
                    {
                        Boolean lic = License.ValidateLicense(dbsession, httpContextAccessor.HttpContext.Connection.RemoteIpAddress.ToString(), out result);
                        HttpContext.Session.SetInt32("ReachLicLimit", result);
                        if (lic.Equals(true))
                        {

                            finalResult = "Failed";
                        }
                        else
                        {

                            finalResult = "success";
                        }
                    }

                }
                catch (Exception ex)
                {

                    finalResult = "Failed";
                    WriteLog(LogType.Authentication, "Failed to logout from License Inactive LogoutLicense()", HttpContext.Session.GetString("UserInfo"), ex.Message.ToString() + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    dbsession.Close();
                }
            }
            return finalResult;

        }

        /// <summary>
        /// Renders the CSV view; a failure while creating the result becomes a 400 reply carrying
        /// the message.
        /// </summary>
        [Route("CSV")]
        public IActionResult CSV()
        {

            try
            {

                return View();
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Renders the reporting dashboard view by explicit path, with the same 400 handling.
        /// </summary>
        public IActionResult PUI_DashBoard()
        {

            try
            {

                return View("/Reporting/DashBoard/DashBoard");
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when this browser session holds no LoginInfo, so UserLogin may continue. An
        /// existing LoginInfo or an error gives false, and both cases are logged.
        /// </summary>
        public Boolean FindAnotherUser()
        {
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            Boolean result = true;
            try
            {

                if (loginInfo != null)
                {
                    result = false;
                    WriteLog(LogType.Authentication, "Check another login user", HttpContext.Session.GetString("UserInfo"), "Already login another user in this browser.");
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                WriteLog(LogType.Authentication, "Check another login user", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Renders the 404 view for the matching route.
        /// </summary>
        [Route("error/404")]
        public IActionResult Error404()
        {
            return View();
        }

        /// <summary>
        /// Handles other integer status-code routes with the shared error view; the code does not
        /// change which view is chosen.
        /// </summary>
        [Route("error/{code:int}")]
        public IActionResult Error(int code)
        {
            return View();
        }

        /// <summary>
        /// Logs in from query-string values. U is the encrypted user name and is decrypted here. P
        /// is passed on still encrypted, because UserLogin decrypts the password itself. Pid is the
        /// plaza for close-toll projects. Missing U or P gives a 400 reply. The redirect to the
        /// Modules route happens whatever the login outcome, and Dashboard then works from the
        /// session UserLogin left.
        /// </summary>
        [Route("AutoLogin")]
        [HttpGet]
        public IActionResult AutoLogin(string U, string P, int Pid)
        {
           
            if (string.IsNullOrEmpty(U) || string.IsNullOrEmpty(P))
            {
                return BadRequest("Missing credentials");
            }
            CommonLibrary.CommonLibrary commonLibrary = new CommonLibrary.CommonLibrary();
            string decryptedUserName = commonLibrary.Decrypt(U);

            string result = UserLogin(decryptedUserName, P, false, Pid);
            result.Contains("success");
            return Redirect("Modules");
        }
        /// <summary>
        /// Decrypts Base64 input whose first block-size bytes are the IV and the rest the
        /// ciphertext. The UTF-8 bytes of key are the AES key, so the key string must encode to 16,
        /// 24 or 32 bytes. The Aes defaults apply: CBC mode with PKCS7 padding. For 48 decoded
        /// bytes, the first 16 become the IV and the remaining 32 are decrypted; input shorter than
        /// 16 bytes makes the cipher array size negative and throws.
        /// </summary>
        public static string DecryptStringAES(string encryptedText, string key)
        {
            byte[] fullCipher = Convert.FromBase64String(encryptedText);

            using (Aes aes = Aes.Create())
            {
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                byte[] iv = new byte[aes.BlockSize / 8];
                byte[] cipher = new byte[fullCipher.Length - iv.Length];

                Array.Copy(fullCipher, iv, iv.Length);
                Array.Copy(fullCipher, iv.Length, cipher, 0, cipher.Length);

                aes.Key = keyBytes;
                aes.IV = iv;

                var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (var ms = new MemoryStream(cipher))
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs))
                {
                    return reader.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Stores a change-history row for the current page. The row holds the posted JSON object
        /// minus audit and ID fields, plus the project, plaza and module, the page details, the
        /// changed record's ID, the time, the user's login ID and the caller's IP. Returns success
        /// when the statement affects exactly one row, failed on a database error, and an empty
        /// string otherwise.
        /// </summary>
        [Route("Createdatahistory")]
        [HttpPost]
        public String Createdatahistory(String Descriptiondata, int ChangeDataIdold)
        {
            var ipAddress = httpContextAccessor.HttpContext.Connection.RemoteIpAddress;

            // Check if dual-stack and convert IPv6-mapped IPv4 to IPv4
            if (ipAddress.IsIPv4MappedToIPv6)
            {
                ipAddress = ipAddress.MapToIPv4();
            }

            // Parse requires a JSON object, and invalid text throws here, outside the try. Only
            // top-level properties are matched: {"ID":5,"name":"A","addedBy":"x"} becomes
            // {"name":"A"}, while nested objects keep such keys.
            JObject jsonObj = JObject.Parse(Descriptiondata);

            // Remove by proper key names
            var keysToRemove = new List<string>
            {
                "AddedBy",
                "AddedDate",
                "IsApproved",
                "ApprovedDate",
                "ApprovedBy",
                "ModifyBy",
                "ModifyDate",
                "$$hashKey",
                "ID",
            };

            // Get key names to remove (case-insensitive match)
            var matchingKeys = jsonObj.Properties()
                .Where(p => keysToRemove.Contains(p.Name, StringComparer.OrdinalIgnoreCase))
                .Select(p => p.Name)
                .ToList();

            // Remove properties from jsonObj
            foreach (var key in matchingKeys)
            {
                jsonObj.Remove(key);
            }

            // Convert back to string
            Descriptiondata = jsonObj.ToString(Newtonsoft.Json.Formatting.None);


            string result = string.Empty;
            // Reading LoginID for the log call happens outside the try, so a failure here
            // propagates to the caller.
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            string systemIp = ipAddress.ToString();
            WriteLog(LogType.Authentication, "system ip= " + systemIp, loginInfo.LoginID);
            // Page and group IDs come from the pageDetails JSON held in HelperController, not from
            // the request.
            ModulesPage pageDetail = JsonConvert.DeserializeObject<ModulesPage>(HelperController.pageDetails);
            string desc = Descriptiondata.Trim('{', '}');
            // The change time is text with five fractional-second digits, bound as a parameter
            // like the other values.
            string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fffff");
            using (ISession dbsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    string Createdatahistory = HelperController.Createdatahistory;
                    ISQLQuery createdatahistory = dbsession.CreateSQLQuery(Createdatahistory);
                    createdatahistory.SetParameter("ProjectID", loginInfo.ProjectID);
                    createdatahistory.SetParameter("PlazaID", loginInfo.PlazaID);
                    createdatahistory.SetParameter("ModuleID", loginInfo.ModuleID);
                    createdatahistory.SetParameter("GroupID", pageDetail.GroupID);
                    createdatahistory.SetParameter("PageID", pageDetail.PageID);
                    createdatahistory.SetParameter("ChangeDataId", ChangeDataIdold);
                    createdatahistory.SetParameter("ChangeDescription", Descriptiondata);
                    createdatahistory.SetParameter("ChangeDate", date);
                    createdatahistory.SetParameter("ChangeBy", loginInfo.LoginID);
                    createdatahistory.SetParameter("SystemIp", systemIp);
                    int status = createdatahistory.ExecuteUpdate();
                    // A count other than 1 leaves result empty.
                    if (status == 1)
                    {
                        WriteLog(LogType.Log, "Data Save successfully in mdatachangehistory " + DateTime.Now.ToString(), loginInfo.LoginID);
                        result = "success";
                    }
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Failed to save mdatachangehistory" + DateTime.Now.ToString(), loginInfo.LoginID, ex.Message);
                    result = "failed";
                }
            }
            return result;
        }
    }
}
