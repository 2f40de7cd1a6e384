/*
 * Serves the admin pages and the AJAX endpoints used to manage users, user roles, role rights,
 * per-user rights and passwords, with NHibernate for data access. Most actions open their own
 * NHibernate session and read the signed-in LoginInfo, which is kept as JSON in the HTTP session.
 * Most write actions check HelperController.HasRight with PageWrite before touching data. Uploads
 * land in wwwroot/Temp first: Uploader records the image name in the session key imageUrl, and
 * SaveUserInfo later moves that image and any document files into wwwroot/UserImage or
 * wwwroot/UserDocument, then empties Temp once its save reaches the final step. Passwords are
 * stored encrypted with a per-user key created when the user is created. CheckRolePasswordPolicy
 * gates user creation, user edit, password change and password reset, and results go back mostly
 * as JSON text built inline or taken from CommonMessage.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Net.Http.Headers;
using ISession = NHibernate.ISession;
using NHibernate;
using NHibernate.Transform;
using System.Linq.Expressions;
using System.Text;
using Microsoft.Extensions.Configuration;
using RalleLor.TMS.CommonLibrary;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Rights are checked inside individual actions with HelperController.HasRight and the
    /// LoginInfo from the HTTP session, not by attributes on the class, so every new action has to
    /// repeat that check itself.
    /// </summary>
    public class UserController : Controller
    {
        private IHostingEnvironment hostingEnvironment;
        public void UploaderController( IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Loads the LoginInfo that sign-in stored in the HTTP session, lets
        /// HelperController.OpenPage decide what to render for the UserRole view at the current
        /// request path, then writes the same object back so any change OpenPage made to it is kept
        /// in the session.
        /// </summary>
        public IActionResult Index(int p)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult action = new HelperController().OpenPage(View("UserRole"), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return action;
        }

        /// <summary>
        /// Renders the ShowUsers page and passes the signed-in role's IsFloatRequired flag to it as
        /// ViewBag.IsFloat.
        /// </summary>
        public IActionResult Create()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult action;
            // The if governs only the using block that follows: with no LoginInfo the role lookup
            // is skipped, but OpenPage is still called below and receives the null value.
            if (loginInfo != null)
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // The raw SQL returns a single column, and roleDetail[0] is the first row's value;
                // a role id with no row in muserrole leaves the list empty and makes this index
                // throw.
                var roleDetail = (session.CreateSQLQuery("select IsFloatRequired from muserrole where UserRoleID=" + loginInfo.RoleID.ToString()) as IQuery).List();
                int userfloat = Convert.ToInt32(roleDetail[0]);
                // The ShowUsers view gets this flag under the name IsFloat, while Reset and Change
                // store the same flag as IsFloatRequired, so each view must read the name its
                // action sets.
                ViewBag.IsFloat = userfloat;
            }
            action = new HelperController().OpenPage(View("ShowUsers"), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return action;
        }

        /// <summary>
        /// Same flow as Create, but for the ResetPassword view and with the flag stored as
        /// ViewBag.IsFloatRequired.
        /// </summary>
        public IActionResult Reset()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult action;
            if (loginInfo != null)
            using (ISession session = NHibernateHelper.OpenSession())
            {
                var roleDetail = (session.CreateSQLQuery("select IsFloatRequired from muserrole where UserRoleID=" + loginInfo.RoleID.ToString()) as IQuery).List();
                int userfloat = Convert.ToInt32(roleDetail[0]);
                ViewBag.IsFloatRequired = userfloat;
            }
            action = new HelperController().OpenPage(View("ResetPassword"), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return action;
        }

        /// <summary>
        /// Renders ChangePassword directly instead of going through OpenPage, after loading the
        /// role's IsFloatRequired flag into ViewBag.IsFloatRequired.
        /// </summary>
        public ActionResult Change(int p)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // The role id comes straight from the LoginInfo read above; this action reads it
                // without a null test, so a request with no LoginInfo in the session fails at this
                // line.
                var roleDetail = (session.CreateSQLQuery("select IsFloatRequired from muserrole where UserRoleID=" + loginInfo.RoleID.ToString()) as IQuery).List();
                int userfloat = Convert.ToInt32(roleDetail[0]);
                ViewBag.IsFloatRequired = userfloat;
            }
            // A zero p leaves any PageId already in the session untouched; any other value
            // replaces it.
            if (p != 0)
            {
                HttpContext.Session.SetInt32("PageId", p);
            }
            return View("ChangePassword");
        }

        /// <summary>
        /// Stores a nonzero page id in the session first, then hands the RemoveRights view to
        /// OpenPage and writes LoginInfo back, so the new PageId is already in place when OpenPage
        /// runs.
        /// </summary>
        public IActionResult Remove(int p)
        {
            if (p != 0)
            {
                HttpContext.Session.SetInt32("PageId", p);
            }
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult action = new HelperController().OpenPage(View("RemoveRights"), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return action;
        }

        /// <summary>
        /// Returns every role row as a JSON array for the roles grid, turning each numeric flag
        /// into "No" when it is 0 and "Yes" for any other value; Active is passed through as
        /// stored. On failure the error is logged and an empty string is returned instead of JSON.
        /// </summary>
        [HttpPost]
        public string GetRoles()
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string json = string.Empty;
                int insertID = 0;
                try
                {
                    // There is no filter, so inactive roles are included as well and are told
                    // apart only by the Active value copied below.
                    var list = session.Query<SaveUserRole>().ToList();
                    var showList = new List<ShowSaveUserRole>();
                    foreach (var m in list)
                    {
                        // Example: a role stored with IsVault 1, IsApprover 0 and IsDashboard 2
                        // appears with VaultRequired "Yes", Approver "No" and Dashboard "Yes".
                        showList.Add(new ShowSaveUserRole
                        {
                            ID = m.ID,
                            RoleName = m.Description,
                            ShortName = m.ShortDescription,
                            RosterRequired = m.IsRequiredRoster == 0 ? "No" : "Yes",
                            FloatRequired = m.IsFloatRequired == 0 ? "No" : "Yes",
                            Active = m.Active,
                            VaultRequired= m.IsVault == 0 ? "No" : "Yes",
                            Approver = m.IsApprover == 0 ? "No" : "Yes",
                            Deployment = m.IsDeployment == 0 ? "No" : "Yes",
                            Dashboard = m.IsDashboard == 0 ? "No" : "Yes"
                        });
                    }
                    json = JsonConvert.SerializeObject(showList);
                    // Each successful call logs the number of role rows read, under the signed-in
                    // user's UserInfo text from the session.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "User roll", HttpContext.Session.GetString("UserInfo"), "Roll total = " + list.Count.ToString());
                }
                catch (Exception ee)
                {
                    session.Transaction.Rollback();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "User roll", HttpContext.Session.GetString("UserInfo"), ee.ToString());
                }
                finally
                {
                    session.Close();
                }
                return json;
            }
        }
        /// <summary>
        /// Builds, for every user row, the list of pages in that user's module that may be granted,
        /// and returns the user–pages pairs as JSON. Two switches shape the page filter: _IsHide
        /// comes from general parameter 71 read from the database, and _IsRemove from parameter 61
        /// in the LoginInfo's parameter list. ProjectTypeID 1 and 2 exclude different fixed page
        /// ids; any other project type leaves json empty. Errors are logged and the json built so
        /// far is returned.
        /// </summary>
        [HttpPost]
        public string UserRole()
        {
            string json= string.Empty;
            // Both switches start false and are set once, before the user loop, so every user in
            // one call is filtered the same way.
            bool _IsHide = false;
            bool _IsRemove = false;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Only the text "1" turns the switch on; a missing row or any other value
                    // leaves _IsHide false.
                    MGeneralParameters mGeneralParameters = session.Query<MGeneralParameters>().Where(x => x.ID.Equals(71)).FirstOrDefault();
                    // The cast to ShowMGeneralParameters is what exposes DefaultValue; if the
                    // loaded object is not of that type the cast throws and the catch block
                    // returns the empty json.
                    if (mGeneralParameters != null && ((ShowMGeneralParameters)mGeneralParameters).DefaultValue == "1")
                    {
                        _IsHide = true;
                    }
                    // Project types 1 and 2 share the same four-way logic, but type 1 also
                    // requires IsApproved == 1 on each page and excludes a different set of page
                    // ids.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        List<UserRoles> UserRolelist = new List<UserRoles>();
                        // Parameter 61 is taken from LoginInfo's GeneralParamList, which travels
                        // with the HTTP session, rather than queried like parameter 71 above.
                        GeneralParam isNH2Parameter = loginInfo.GeneralParamList.Where(x => x.ID == 61).FirstOrDefault();
                        if (isNH2Parameter != null && isNH2Parameter.DefaultValue == "1")
                        {
                            _IsRemove = true;
                        }
                        // Distinct is part of the user query itself, and each resulting user then
                        // gets a separate page query inside the loop, so the number of round trips
                        // grows with the number of users.
                        var list = session.Query<Users>().Distinct().ToList();
                        var modlist = session.Query<Modules>().ToList();
                        foreach (var m in list)
                        {
                            int moduleId = m.UserModuleID;
                            // The two switches pick one of four filters. _IsHide on keeps pages of
                            // module 13, while off adds ModuleID != 13; _IsRemove on keeps page
                            // 36, while off adds ID != 36. Example: _IsHide false and _IsRemove
                            // true drops module 13 but keeps page 36. Pages 99, 328, 329, 336 and
                            // 211 are excluded in all four cases, and results are ordered by
                            // PageName.
                            if (_IsHide)
                            {
                                if (_IsRemove)
                                {
                                    List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.Active == 1 && x.IsApproved == 1 && x.ID != 99 && x.ID != 328 && x.ID != 329 && x.ID != 336 && x.ID != 211).OrderBy(x => x.PageName).ToList();
                                    UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                                }
                                else
                                {
                                    List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.Active == 1 && x.IsApproved == 1 && x.ID != 99 && x.ID != 328 && x.ID != 329 && x.ID != 336 && x.ID != 211 && x.ID != 36).OrderBy(x => x.PageName).ToList();
                                    UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                                }
                            }
                            else
                              if (_IsRemove)
                            {
                                List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.ModuleID != 13 && x.Active == 1 && x.IsApproved == 1 && x.ID != 99 && x.ID != 328 && x.ID != 329 && x.ID != 336 && x.ID != 211).OrderBy(x => x.PageName).ToList();
                                UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                            }
                            else
                            {
                                List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.ModuleID != 13 && x.Active == 1 && x.IsApproved == 1 && x.ID != 99 && x.ID != 328 && x.ID != 329 && x.ID != 336 && x.ID != 211 && x.ID != 36).OrderBy(x => x.PageName).ToList();
                                UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                            }
                            // Clearing after each user evicts the pages just loaded, so the
                            // session does not keep tracking them while the next users are
                            // processed; the lists already added to UserRolelist remain usable as
                            // plain objects.
                            session.Clear();
                            // The JSON is rebuilt from the whole list after every user, so the
                            // final pass holds all users; with no user rows the loop never runs
                            // and json stays empty.
                            json = JsonConvert.SerializeObject(UserRolelist);

                        }
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // Same four-way choice as project type 1, but the pages excluded in every
                        // case are 94, 95 and 97, and pages are not filtered on IsApproved.
                        List<UserRoles> UserRolelist = new List<UserRoles>();
                        GeneralParam isNH2Parameter = loginInfo.GeneralParamList.Where(x => x.ID == 61).FirstOrDefault();
                        if (isNH2Parameter != null && isNH2Parameter.DefaultValue == "1")
                        {
                            _IsRemove = true;
                        }
                        var list = session.Query<Users>().Distinct().ToList <Users>();
                        var modlist = session.Query<Modules>().ToList<Modules>();
                        foreach (var m in list)
                        {
                            int moduleId = m.UserModuleID;
                            if (_IsHide)
                            {
                                if (_IsRemove)
                                {
                                    List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.Active == 1 && x.ID != 94 && x.ID != 95 && x.ID != 97).OrderBy(x => x.PageName).ToList();
                                    UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                                }
                                else
                                {
                                    List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.Active == 1 && x.ID != 94 && x.ID != 95 && x.ID != 97 && x.ID != 36).OrderBy(x => x.PageName).ToList();
                                    UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                                }
                            }
                            else
                              if (_IsRemove)
                            {
                                List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.ModuleID != 13 && x.Active == 1 && x.ID != 94 && x.ID != 95 && x.ID != 97).OrderBy(x => x.PageName).ToList();
                                UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                            }
                            else
                            {
                                List<CommonLibrary.Configuration.Models.TMSModulesPage> tmsModules = session.Query<CommonLibrary.Configuration.Models.TMSModulesPage>().Where(x => x.ModuleID == moduleId && x.ModuleID != 13 && x.Active == 1 && x.ID != 94 && x.ID != 95 && x.ID != 97 && x.ID != 36).OrderBy(x => x.PageName).ToList();
                                UserRolelist.Add(new UserRoles() { user = m, page = tmsModules });
                            }
                            session.Clear();
                            json = JsonConvert.SerializeObject(UserRolelist);

                        }
                    }
                    // Reached for every project type, including those that produced no json, so an
                    // empty string can be returned after an Information log entry.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "User roll detail", HttpContext.Session.GetString("UserInfo"), "");
                    return json;
                }
                catch (Exception exx)
                {
                    // Whatever json existed when the exception occurred is returned: the list up
                    // to the last finished user, or an empty string if the failure came before the
                    // first one.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "User roll detail", HttpContext.Session.GetString("UserInfo"), exx.ToString());
                    return json;
                }
                finally
                {
                    session.Close();
                }
            }
        }
        /// <summary>
        /// Creates or updates one user together with that user's qualification and document rows
        /// inside a single transaction, and returns a message string, either JSON alert text or a
        /// CommonMessage value. An ID of zero or less in generalInfoJson means create, any other ID
        /// means edit, and LoginInfo.IsHO == 1 switches both to a multi-plaza form that repeats the
        /// save for each plaza in jsonDataPlaza. TransactionStatus moves from 1 (user saved) to 2
        /// (qualifications replaced) to 3 (documents replaced), and only at 3 does the method empty
        /// wwwroot/Temp and commit. Early returns for duplicates or a failed password policy leave
        /// the transaction uncommitted.
        /// </summary>
        [HttpPost]
        public string SaveUserInfo(string generalInfoJson, string qualificationJson, string documentInfoJson, bool checkDupli, string userImage, string jsonDataPlaza)
        {
            #region Var Declaration
            LoginInfo loginInfo;
            string Message = string.Empty;
            int userInfoID = 0;
            int TransactionStatus = 0;
            CommonLibrary.CommonLibrary _CommonLibrary = new CommonLibrary.CommonLibrary();
            string pass = string.Empty;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            #endregion Var Declaration

            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Read inside the try, so an exception while reading or using the
                        // LoginInfo lands in the catch block, which rolls back and returns
                        // CommonMessage.Failed.
                        loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            // Every double-quote character is removed from the posted text before
                            // it is parsed, and the plaza, qualification and document JSON below
                            // are stripped the same way, so the client's encoding has to parse
                            // without them.
                            UserInfo newUserInfo = JsonConvert.DeserializeObject<UserInfo>(generalInfoJson.Replace("\"", ""));
                            // PlazaID and ProjectID come from the signed-in user rather than the
                            // posted data; the non-HO edit branch later uses this PlazaID to find
                            // the stored row.
                            newUserInfo.PlazaID = loginInfo.PlazaID;
                            newUserInfo.ProjectID = loginInfo.ProjectID;
                            // The plain password is kept here because newUserInfo.Password is
                            // overwritten with ciphertext during saving, and the HO edit loop must
                            // encrypt the plain value again for each plaza's key.
                            pass = newUserInfo.Password;
                            if (newUserInfo.ID <= 0)//////new user
                            {

                                // Checked before any database change; a result other than "ok" is
                                // already a JSON alert and goes back to the client unchanged.
                                string chkpass = CheckRolePasswordPolicy(newUserInfo.UserRoleID, newUserInfo.Password, session);
                                if (chkpass != "ok")
                                {
                                    return chkpass;
                                }

                                // A fresh GUID string becomes both the user's SecurityKey and the
                                // key used to encrypt the password; the edit branches reuse the
                                // stored key instead of creating a new one.
                                Guid guid = Guid.NewGuid();//// Create key for Password
                                string id = guid.ToString();
                                string encryptedpassword = _CommonLibrary.Encrypt(newUserInfo.Password, id);
                                // An HO login creates the user on every qualifying plaza in
                                // jsonDataPlaza under one shared UserInfoID; other logins create a
                                // single row at the signed-in plaza.
                                if (loginInfo.IsHO == 1)
                                {
                                    // stringBuilder collects timestamped step lines; in this
                                    // create branch it reaches the log only when a duplicate
                                    // UserID is found.
                                    stringBuilder.AppendLine().AppendFormat("{0} process : user create in close toll process", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    List<HoPlaza> HoPlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                                    // Starts one second in the past because the loop adds a second
                                    // before each use, so the first plaza row is stamped with the
                                    // current time and each further plaza one second later.
                                    var curentDateTime = DateTime.Now.AddSeconds(-1);
                                    string strEmpCode = string.Empty;
                                    // An empty employee code skips the check; a non-empty one must
                                    // be unique across the whole project, while the mobile and
                                    // email checks below look only at the signed-in plaza.
                                    if (newUserInfo.EmployeeCode != "")
                                    {
                                        var chkEmpCode = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.EmployeeCode == newUserInfo.EmployeeCode).Select(x => x.EmployeeCode).ToList();
                                        if (chkEmpCode.Count > 0)
                                        {
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create New User", HttpContext.Session.GetString("UserInfo"), "Employee code already exist. employee code : " + newUserInfo.EmployeeCode);
                                            return "[{\"status\": \"alert\", \"Message\":\"Employee code already exist. \"}]";
                                        }
                                    }
                                    // UserID must be unique within the project; a match logs the
                                    // step text and returns an alert naming the UserID before
                                    // anything is written.
                                    var chkUserId = session.Query<UserInfo>().Where(x => x.UserID == newUserInfo.UserID && x.ProjectID.Equals(loginInfo.ProjectID)).Select(x => x.UserID).ToList();
                                    if (chkUserId.Count > 0)
                                    {
                                        stringBuilder.AppendLine().AppendFormat("{0} user id: {1} is already exist", DateTime.Now.ToString("HH:mm:ss.fff"), newUserInfo.UserID);
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create New User", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                                        return "[{\"status\": \"alert\", \"Message\":\"user id: " + newUserInfo.UserID + " already exist. \"}]";
                                    }
                                    if (newUserInfo.MobileNumber != "")
                                    {
                                        // SingleOrDefault throws if two or more rows already share
                                        // this number, which ends in the catch block with a Failed
                                        // message instead of the alert below.
                                        var mobileUser = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.MobileNumber == newUserInfo.MobileNumber).Select(x => x.UserID).SingleOrDefault();
                                        if (mobileUser != null)
                                        {
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create New User", HttpContext.Session.GetString("UserInfo"), "Mobile number already exist. mobile no : " + newUserInfo.MobileNumber);
                                            return "[{\"status\": \"alert\", \"Message\":\"Mobile number already exist. \"}]";
                                        }
                                    }
                                    if (newUserInfo.Email != "")
                                    {
                                        // Same rule as for mobile numbers: an empty email skips
                                        // the check, and more than one existing match throws into
                                        // the catch block.
                                        var emailUser = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.Email == newUserInfo.Email).Select(x => x.UserID).SingleOrDefault();
                                        if (emailUser != null)
                                        {
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create New User", HttpContext.Session.GetString("UserInfo"), "Email ID already exist. email id : " + newUserInfo.Email);
                                            return "[{\"status\": \"alert\", \"Message\":\"Email ID already exist. \"}]";
                                        }
                                    }
                                    // The next UserInfoID is one more than the project's highest
                                    // ID. Max over int? yields null when there are no rows, and
                                    // Convert.ToInt32(null) is 0, so both an empty table and a
                                    // highest ID of 0 give 1, while a highest ID of 41 gives 42.
                                    var ids = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                    userInfoID = (ids == 0) ? 1 : Convert.ToInt32(ids) + 1;

                                    // Every qualifying plaza reuses the same newUserInfo object
                                    // with its PlazaID, Active and AddedDate changed, and Merge
                                    // copies that state onto a persistent row for each plaza.
                                    foreach (HoPlaza item in HoPlazaList)
                                    {
                                        if (chkUserId.Count == 0)
                                        {
                                            curentDateTime = curentDateTime.AddSeconds(1);
                                            // && binds tighter than ||, so a plaza qualifies when
                                            // the type code is "H" and Status is 1, or when the
                                            // code is "T" whatever its status. The code is the
                                            // third underscore-separated part of PlazaType, and a
                                            // value with fewer than three parts makes the index
                                            // throw.
                                            if (item.PlazaType.Split("_")[2].ToString() == "H" && item.Status == 1 || item.PlazaType.Split("_")[2].ToString() == "T")
                                            {
                                                // The shared UserInfoID is written on each plaza's
                                                // row, so the same user carries one ID at every
                                                // plaza.
                                                newUserInfo.ID = userInfoID;
                                                newUserInfo.AddedBy = loginInfo.UserID;
                                                newUserInfo.AddedDate = curentDateTime;
                                                newUserInfo.IsApproved = loginInfo.IsApprovalRequired;
                                                newUserInfo.PlazaID = item.DPlazaID;
                                                newUserInfo.CPlazaID = loginInfo.PlazaID;
                                                // The same ciphertext and key from before the loop
                                                // are stored at every plaza, so all plaza rows carry
                                                // identical Password and SecurityKey values.
                                                newUserInfo.Password = encryptedpassword;
                                                newUserInfo.SecurityKey = id;
                                                newUserInfo.ProjectID = loginInfo.ProjectID;
                                                // Active follows the plaza entry's Status, so a "T"
                                                // plaza whose Status is 0 gets an inactive row.
                                                newUserInfo.Active = item.Status;
                                                // imageUrl holds the temp file name that
                                                // GetPathAndFilename stored during Uploader; it is
                                                // emptied after the first plaza moves the file, so
                                                // later plazas get their path from strEmpCode when
                                                // it is reassigned further down.
                                                string rName = HttpContext.Session.GetString("imageUrl");
                                                if (rName == null || rName == "")
                                                {
                                                    newUserInfo.PhotographPath = "";
                                                }
                                                else if (rName != "")
                                                {
                                                    string type = "UserImage";
                                                    // When the folder helper returns false, the image
                                                    // stays in Temp and PhotographPath ends up with
                                                    // strEmpCode's current value, which is empty on the
                                                    // first plaza.
                                                    if (HelperController.CreateUserDefineFolder(type))
                                                    {
                                                        string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + rName;
                                                        string destinationPath = Environment.CurrentDirectory + "/wwwroot/UserImage/" + newUserInfo.UserID + "_" + rName;
                                                        // The file is moved only when the temp file exists
                                                        // and nothing already has the target name; either
                                                        // way the stored path is set to the target name.
                                                        if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                                        {
                                                            System.IO.File.Move(sourcePath, destinationPath);
                                                        }
                                                        newUserInfo.PhotographPath = "/UserImage/" + newUserInfo.UserID + "_" + rName;
                                                        HttpContext.Session.SetString("imageUrl", "");
                                                        strEmpCode = "/UserImage/" + newUserInfo.UserID + "_" + rName;
                                                    }
                                                }
                                                // When the signed-in user's IsApprovalRequired is 1,
                                                // the row is stored as approved by that user at
                                                // once; otherwise ApprovedBy and ApprovedDate keep
                                                // whatever the posted data held.
                                                if (loginInfo.IsApprovalRequired == 1)
                                                {
                                                    newUserInfo.ApprovedBy = loginInfo.UserID;
                                                    newUserInfo.ApprovedDate = DateTime.Now;
                                                }
                                                stringBuilder.AppendLine().AppendFormat("{0} user id: {1} , designation: {2} , plaza id: {3} created successfully .", DateTime.Now.ToString("HH:mm:ss.fff"), newUserInfo.UserID, newUserInfo.UserRoleID, newUserInfo.DesignationID, item.DPlazaID);
                                                newUserInfo.Locked = 0;
                                                // This overrides the empty PhotographPath set for
                                                // plazas after the first, so every plaza row points
                                                // at the one moved image.
                                                newUserInfo.PhotographPath = strEmpCode;
                                                // Merge returns the persistent copy and leaves
                                                // newUserInfo itself detached, which lets the next
                                                // iteration change the same object and merge it
                                                // again for another plaza.
                                                session.Merge(newUserInfo);
                                                Message = CommonMessage.SaveMessage;
                                                TransactionStatus = 1;

                                                if (TransactionStatus == 1)
                                                {
                                                    // Existing qualification rows for this user and
                                                    // plaza are removed first, so the posted list
                                                    // replaces them completely; ExecuteUpdate runs the
                                                    // delete at once, before the inserts that follow.
                                                    session.CreateSQLQuery("DELETE FROM  MUserQualification WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + item.DPlazaID + " AND   UserInfoID = " + userInfoID).ExecuteUpdate();
                                                    List<UserQualification> userQualification = JsonConvert.DeserializeObject<List<UserQualification>>(qualificationJson.Replace("\"", ""));
                                                    foreach (UserQualification userQualification1 in userQualification)
                                                    {
                                                        // Qualification IDs are numbered per project and
                                                        // plaza, not per user. The highest existing ID is
                                                        // queried again for each item, and null or 0 starts
                                                        // at 1, so with a current maximum of 9 the next row
                                                        // gets 10.
                                                        var Ids = session.Query<UserQualification>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == item.DPlazaID).Max(x => (int?)x.ID);
                                                        Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                                        userQualification1.ID = (int)Ids;
                                                        userQualification1.UserInfoID = userInfoID;
                                                        userQualification1.PlazaID = item.DPlazaID;
                                                        userQualification1.ProjectID = loginInfo.ProjectID;
                                                        userQualification1.CPlazaID = loginInfo.PlazaID;
                                                        userQualification1.AddedBy = loginInfo.UserID;
                                                        userQualification1.AddedDate = DateTime.Now;
                                                        userQualification1.Active = 1;
                                                        UserQualification doc1 = session.Merge(userQualification1);
                                                        stringBuilder.AppendLine().AppendFormat("{0} user id: {1} , qualification name: {2} , from subject: {3} saved successfully .", DateTime.Now.ToString("HH:mm:ss.fff"), newUserInfo.UserID, userQualification1.QualificationDesc, userQualification1.SubjectName);
                                                    }
                                                    TransactionStatus = 2;
                                                }
                                                if (TransactionStatus == 2)
                                                {
                                                    // Documents are replaced the same way as
                                                    // qualifications, but their IDs are numbered per
                                                    // user within the plaza, and because this user's
                                                    // document rows were just deleted the first document
                                                    // gets ID 1.
                                                    session.CreateSQLQuery("DELETE FROM  MUserDocuments   WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + item.DPlazaID + " AND UserInfoID = " + userInfoID).ExecuteUpdate();
                                                    List<UserDocument> UserDocument = JsonConvert.DeserializeObject<List<UserDocument>>(documentInfoJson.Replace("\"", ""));
                                                    foreach (UserDocument userDocument in UserDocument)
                                                    {
                                                        var Ids = session.Query<UserDocument>().Where(x => x.UserInfoID == userInfoID && x.PlazaID.Equals(item.DPlazaID) && x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                                        Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                                        userDocument.ID = (int)Ids;
                                                        userDocument.UserInfoID = userInfoID;
                                                        userDocument.PlazaID = item.DPlazaID;
                                                        userDocument.CPlazaID = loginInfo.PlazaID;
                                                        userDocument.AddedDate = DateTime.Now;
                                                        userDocument.AddedBy = loginInfo.UserID;
                                                        userDocument.ProjectID = loginInfo.ProjectID;
                                                        userDocument.Active = 1;
                                                        // Only the last path segment counts, split on either
                                                        // kind of slash, and from it only the text after its
                                                        // last underscore. Example: UserID "u101" and
                                                        // FilePath "up/7_scan.pdf" give
                                                        // "/UserDocument/u101_scan.pdf", moved from
                                                        // Temp/scan.pdf; a name such as "id_card.pdf"
                                                        // shrinks to "card.pdf".
                                                        string[] doc = userDocument.FilePath.Split('\\', '/');
                                                        if (doc.Last() != "")
                                                        {
                                                            userDocument.FilePath = "/UserDocument/" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                            string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + doc.Last().Split("_").Last();
                                                            string destinationPath = Environment.CurrentDirectory + "/wwwroot/UserDocument/" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                            if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                                            {
                                                                System.IO.File.Move(sourcePath, destinationPath);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A path that ends in a slash has an empty last
                                                            // segment, so the stored FilePath becomes empty and
                                                            // no file is moved.
                                                            userDocument.FilePath = doc.Last();
                                                        }
                                                        session.Merge(userDocument);
                                                        stringBuilder.AppendLine().AppendFormat("{0} user id: {1} , document name: {2} , document no: {3} saved successfully .", DateTime.Now.ToString("HH:mm:ss.fff"), newUserInfo.UserID, userDocument.DocumentTypeID, userDocument.DocumentNumber);
                                                    }
                                                    // Moves the status from 2 to 3, the value tested
                                                    // after the plaza loop; each processed plaza ends at
                                                    // 3 again. If no plaza qualifies, the status stays
                                                    // 0, nothing is committed, and Message is returned
                                                    // empty.
                                                    TransactionStatus++;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Message = CommonMessage.DuplicateMessage;
                                        }
                                    }
                                }
                                else
                                {
                                    // Single-plaza creation: the duplicate checks and the ID
                                    // numbering are all scoped to the signed-in project and plaza.
                                    var curentDateTime = DateTime.Now.AddSeconds(-1);
                                    var existingUserIds = session.Query<UserInfo>().Where(x => x.UserID == newUserInfo.UserID && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Select(x => x.UserID).ToList();
                                    // A UserID already used at this plaza skips the whole save and
                                    // sets DuplicateMessage; the status stays 0, so nothing is
                                    // committed.
                                    if (existingUserIds.Count == 0)
                                    {
                                        if (newUserInfo.EmployeeCode != "")
                                        {
                                            // FirstOrDefault accepts several existing matches
                                            // here, unlike the SingleOrDefault used for mobile and
                                            // email, which throws on more than one.
                                            var employeeCodeUser = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.EmployeeCode == newUserInfo.EmployeeCode).Select(x => x.EmployeeCode).FirstOrDefault();
                                            if (employeeCodeUser != null)
                                            {
                                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create New User", HttpContext.Session.GetString("UserInfo"), "Employee code already exist. " + newUserInfo.EmployeeCode);
                                                return "[{\"status\": \"alert\", \"Message\":\"Employee code already exist. \"}]";
                                            }
                                        }
                                        if (newUserInfo.MobileNumber != "")
                                        {
                                            var mobileUser = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.MobileNumber == newUserInfo.MobileNumber).Select(x => x.UserID).SingleOrDefault();
                                            if (mobileUser != null)
                                            {
                                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create New User", HttpContext.Session.GetString("UserInfo"), "Mobile number already exist. " + newUserInfo.MobileNumber);
                                                return "[{\"status\": \"alert\", \"Message\":\"Mobile number already exist. \"}]";
                                            }
                                        }
                                        if (newUserInfo.Email != "")
                                        {
                                            var emailUser = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.Email == newUserInfo.Email).Select(x => x.UserID).SingleOrDefault();
                                            if (emailUser != null)
                                            {
                                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create New User", HttpContext.Session.GetString("UserInfo"), "Email ID already exist. " + newUserInfo.Email);
                                                return "[{\"status\": \"alert\", \"Message\":\"Email ID already exist. \"}]";
                                            }
                                        }
                                        // UserInfoID numbering is per project and plaza in this
                                        // branch, while the HO branch numbers per project only.
                                        var ids = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Max(x => (int?)x.ID);
                                        userInfoID = (ids == 0) ? 1 : Convert.ToInt32(ids) + 1;
                                        newUserInfo.ID = userInfoID;
                                        newUserInfo.AddedBy = loginInfo.UserID;
                                        newUserInfo.AddedDate = DateTime.Now;
                                        newUserInfo.IsApproved = loginInfo.IsApprovalRequired;
                                        newUserInfo.PlazaID = loginInfo.PlazaID;
                                        newUserInfo.CPlazaID = loginInfo.PlazaID;
                                        // Password and key are the ciphertext and GUID prepared
                                        // before the HO/non-HO split.
                                        newUserInfo.Password = encryptedpassword;
                                        newUserInfo.SecurityKey = id;
                                        newUserInfo.ProjectID = loginInfo.ProjectID;
                                        // Same image move as in the HO branch, but with no folder
                                        // helper call first.
                                        string rName = HttpContext.Session.GetString("imageUrl");
                                        if (rName == null || rName == "")
                                        {
                                            newUserInfo.PhotographPath = "";
                                        }
                                        else if (rName != "")
                                        {
                                            string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + rName;
                                            string destinationPath = Environment.CurrentDirectory + "/wwwroot/UserImage/" + newUserInfo.UserID + "_" + rName;
                                            if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                            {
                                                System.IO.File.Move(sourcePath, destinationPath);
                                            }
                                            newUserInfo.PhotographPath = "/UserImage/" + newUserInfo.UserID + "_" + rName;
                                            HttpContext.Session.SetString("imageUrl", "");
                                        }
                                        if (loginInfo.IsApprovalRequired == 1)
                                        {
                                            newUserInfo.ApprovedBy = loginInfo.UserID;
                                            newUserInfo.ApprovedDate = DateTime.Now;
                                        }
                                        // New users start unlocked in both create branches.
                                        newUserInfo.Locked = 0;
                                        session.Merge(newUserInfo);
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Create New User", HttpContext.Session.GetString("UserInfo"), "User created " + newUserInfo.UserID);
                                        // HomeController.DTSLTablesList is called with 25 here,
                                        // again after each qualification and document row, and
                                        // once more before the commit.
                                        TMS.Web.Controllers.HomeController.DTSLTablesList(25, session, 0, loginInfo.PlazaID, null);
                                        Message = CommonMessage.SaveMessage;
                                        TransactionStatus = 1;
                                        if (TransactionStatus == 1)
                                        {
                                            // Qualifications are replaced for the signed-in plaza,
                                            // numbered per project and plaza in the same way as in
                                            // the HO branch.
                                            session.CreateSQLQuery("DELETE FROM  MUserQualification WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + loginInfo.PlazaID + " AND   UserInfoID = " + userInfoID).ExecuteUpdate();
                                            List<UserQualification> userQualification = JsonConvert.DeserializeObject<List<UserQualification>>(qualificationJson.Replace("\"", ""));
                                            foreach (UserQualification userQualification1 in userQualification)
                                            {
                                                var Ids = session.Query<UserQualification>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                                Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                                userQualification1.ID = (int)Ids;
                                                userQualification1.UserInfoID = userInfoID;
                                                userQualification1.PlazaID = loginInfo.PlazaID;
                                                userQualification1.ProjectID = loginInfo.ProjectID;
                                                userQualification1.CPlazaID = loginInfo.PlazaID;
                                                userQualification1.AddedBy = loginInfo.UserID;
                                                userQualification1.AddedDate = DateTime.Now;
                                                userQualification1.Active = 1;
                                                UserQualification doc1 = session.Merge(userQualification1);
                                                TMS.Web.Controllers.HomeController.DTSLTablesList(25, session, 0, loginInfo.PlazaID, null);
                                            }
                                            TransactionStatus = 2;
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "User Qualification", HttpContext.Session.GetString("UserInfo"), "User qualification inserted of " + newUserInfo.UserID);
                                        }
                                        if (TransactionStatus == 2)
                                        {
                                            // Document rows of this user at the signed-in plaza
                                            // are deleted first, so document IDs restart at 1 for
                                            // the posted list.
                                            session.CreateSQLQuery("DELETE FROM  MUserDocuments   WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + loginInfo.PlazaID + " AND UserInfoID = " + userInfoID).ExecuteUpdate();
                                            List<UserDocument> UserDocument = JsonConvert.DeserializeObject<List<UserDocument>>(documentInfoJson.Replace("\"", ""));
                                            foreach (UserDocument userDocument in UserDocument)
                                            {
                                                var Ids = session.Query<UserDocument>().Where(x => x.UserInfoID == userInfoID && x.PlazaID.Equals(loginInfo.PlazaID) && x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                                Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                                userDocument.ID = (int)Ids;
                                                userDocument.UserInfoID = userInfoID;
                                                userDocument.PlazaID = loginInfo.PlazaID;
                                                userDocument.CPlazaID = loginInfo.PlazaID;
                                                userDocument.AddedDate = DateTime.Now;
                                                userDocument.AddedBy = loginInfo.UserID;
                                                userDocument.ProjectID = loginInfo.ProjectID;
                                                userDocument.Active = 1;
                                                string[] doc = userDocument.FilePath.Split('\\', '/');
                                                if (doc.Last() != "")
                                                {
                                                    userDocument.FilePath = "/UserDocument/" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                    // In this branch the source and destination paths
                                                    // are built with backslash separators; the name is
                                                    // derived the same way as in the HO branch, from the
                                                    // text after the last underscore.
                                                    string sourcePath = Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + doc.Last().Split("_").Last();
                                                    string destinationPath = Environment.CurrentDirectory + "\\wwwroot\\UserDocument\\" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                    if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                                    {
                                                        System.IO.File.Move(sourcePath, destinationPath);
                                                    }
                                                }
                                                else
                                                {
                                                    userDocument.FilePath = doc.Last();
                                                }
                                                session.Merge(userDocument);
                                                TMS.Web.Controllers.HomeController.DTSLTablesList(25, session, 0, loginInfo.PlazaID, null);
                                            }
                                            TransactionStatus++;
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "User Qualification", HttpContext.Session.GetString("UserInfo"), "User document inserted of " + newUserInfo.UserID);
                                        }
                                    }
                                    else
                                    {
                                        Message = CommonMessage.DuplicateMessage;
                                    }
                                }
                                // Reached only when the documents step ran. Every file in
                                // wwwroot/Temp is deleted, not only this user's, and then the
                                // transaction commits; a missing Temp folder makes GetFiles throw,
                                // which rolls the save back.
                                if (TransactionStatus == 3)
                                {
                                    string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                                    string[] files = System.IO.Directory.GetFiles(path);
                                    foreach (string file in files)
                                    {
                                        System.IO.File.Delete(file);
                                    }
                                    // In create, DTSLTablesList runs before the commit, so its
                                    // work is part of the same transaction.
                                    TMS.Web.Controllers.HomeController.DTSLTablesList(25, session, 0, loginInfo.PlazaID, null);
                                    transaction.Commit();
                                    Message = CommonMessage.SaveMessage;
                                    TransactionStatus = 10;
                                }
                            }
                            else// User edit
                            {
                                // Edit also checks the posted password against the role policy, so
                                // every edit must send a password that passes it, even when the
                                // password is unchanged.
                                string chkpass1 = CheckRolePasswordPolicy(newUserInfo.UserRoleID, newUserInfo.Password, session);
                                if (chkpass1 != "ok")
                                {
                                    return chkpass1;
                                }
                                // HO edit updates the row with this ID and UserID at each plaza
                                // listed in jsonDataPlaza that already has one; plazas without
                                // such a row are passed over.
                                if (loginInfo.IsHO == 1)
                                {
                                    stringBuilder.AppendLine().AppendFormat("{0} process : edit user in closetoll process", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    List<HoPlaza> HoPlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                                    var curentDateTime = DateTime.Now.AddSeconds(-1);
                                    string strEmpCode = string.Empty;
                                    bool checkUser = false;
                                    // With checkDupli set, a row already present at the signed-in
                                    // plaza with the same ID and UserID sets checkUser, and the
                                    // whole plaza loop is skipped; the status then stays 0,
                                    // nothing is committed, and Message is returned empty.
                                    if (checkDupli)
                                    {
                                        var _UserInfo = session.Query<UserInfo>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ID == newUserInfo.ID && x.ProjectID.Equals(loginInfo.ProjectID) && x.UserID == newUserInfo.UserID).ToList();
                                        checkUser = (_UserInfo.Count == 0) ? false : true;
                                    }
                                    if (checkUser == false)
                                    {
                                        foreach (HoPlaza item in HoPlazaList)
                                        {
                                            UserInfo _UserInfo = session.Query<UserInfo>().Where(x => x.PlazaID == item.DPlazaID && x.ID == newUserInfo.ID && x.ProjectID.Equals(loginInfo.ProjectID) && x.UserID == newUserInfo.UserID).FirstOrDefault();
                                            // userInfoID is set even for plazas without a stored
                                            // row, because the delete statements below filter on
                                            // it.
                                            userInfoID = newUserInfo.ID;
                                            if (_UserInfo != null)
                                            {
                                                // Without a new upload the stored photo path is
                                                // kept, and strEmpCode remembers the first plaza's
                                                // path so later plazas reuse it.
                                                string rName = HttpContext.Session.GetString("imageUrl");
                                                if (rName == null || rName == "")
                                                {
                                                    newUserInfo.PhotographPath = _UserInfo.PhotographPath;
                                                    strEmpCode = (strEmpCode == "") ? _UserInfo.PhotographPath : strEmpCode;
                                                }
                                                else
                                                {
                                                    string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + rName;
                                                    string destinationPath = Environment.CurrentDirectory + "/wwwroot/UserImage/" + newUserInfo.UserID + "_" + rName;
                                                    if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                                    {
                                                        System.IO.File.Move(sourcePath, destinationPath);
                                                    }
                                                    newUserInfo.PhotographPath = "/UserImage/" + newUserInfo.UserID + "_" + rName;
                                                    HttpContext.Session.SetString("imageUrl", "");
                                                    strEmpCode = "/UserImage/" + newUserInfo.UserID + "_" + rName;
                                                }
                                                newUserInfo.ModifyBy = loginInfo.UserID;
                                                newUserInfo.ModifyDate = DateTime.Now;
                                                // Audit, approval, project, plaza, key and CPlaza
                                                // fields are copied from the stored row, so posted
                                                // values for them are overwritten; ModifyBy and
                                                // ModifyDate record this edit.
                                                newUserInfo.AddedBy = _UserInfo.AddedBy;
                                                newUserInfo.AddedDate = _UserInfo.AddedDate;
                                                newUserInfo.IsApproved = _UserInfo.IsApproved;
                                                newUserInfo.ApprovedDate = _UserInfo.ApprovedDate;
                                                newUserInfo.ProjectID = _UserInfo.ProjectID;
                                                newUserInfo.PlazaID = _UserInfo.PlazaID;
                                                newUserInfo.ApprovedBy = _UserInfo.ApprovedBy;
                                                newUserInfo.IsApproved = _UserInfo.IsApproved;
                                                newUserInfo.ApprovedDate = _UserInfo.ApprovedDate;
                                                // Each plaza row is encrypted again from the plain
                                                // password saved at the start, with that row's own
                                                // SecurityKey, because newUserInfo.Password already
                                                // holds ciphertext from the previous iteration.
                                                newUserInfo.Password = _CommonLibrary.Encrypt(pass, _UserInfo.SecurityKey);
                                                newUserInfo.SecurityKey = _UserInfo.SecurityKey;
                                                newUserInfo.CPlazaID = _UserInfo.CPlazaID;
                                                // Active comes from the plaza entry, so one edit can
                                                // activate the user at some plazas and deactivate
                                                // them at others.
                                                newUserInfo.Active = item.Status;
                                                newUserInfo.PhotographPath = strEmpCode;
                                                // Clearing first evicts _UserInfo, which has the
                                                // same identifier; Update of the detached
                                                // newUserInfo would otherwise find a second instance
                                                // with that identifier in the session and throw
                                                // NonUniqueObjectException.
                                                session.Clear();
                                                session.Update(newUserInfo);
                                                Message = CommonMessage.UpdateMessage;
                                                stringBuilder.AppendLine().AppendFormat("{2} update user: {0} on plaza: {1} with detail successfully", newUserInfo.UserID, item.DPlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                                TransactionStatus = 1;
                                            }
                                            // A plaza with no stored row keeps the previous
                                            // status: 0 before any update, or 3 after an earlier
                                            // plaza, so the qualification and document steps do
                                            // not run for it.
                                            if (TransactionStatus == 1)
                                            {
                                                // Qualifications at each plaza are deleted and
                                                // re-inserted from the same posted list, numbered
                                                // per project and plaza.
                                                session.CreateSQLQuery("DELETE FROM  MUserQualification WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + item.DPlazaID + " AND   UserInfoID = " + userInfoID).ExecuteUpdate();
                                                List<UserQualification> userQualification = JsonConvert.DeserializeObject<List<UserQualification>>(qualificationJson.Replace("\"", ""));
                                                foreach (UserQualification userQualification1 in userQualification)
                                                {
                                                    var Ids = session.Query<UserQualification>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == item.DPlazaID).Max(x => (int?)x.ID);
                                                    Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                                    userQualification1.ID = (int)Ids;
                                                    userQualification1.UserInfoID = userInfoID;
                                                    userQualification1.PlazaID = item.DPlazaID;
                                                    userQualification1.ProjectID = loginInfo.ProjectID;
                                                    userQualification1.CPlazaID = loginInfo.PlazaID;
                                                    userQualification1.AddedBy = loginInfo.UserID;
                                                    userQualification1.AddedDate = DateTime.Now;
                                                    userQualification1.Active = 1;
                                                    UserQualification doc1 = session.Merge(userQualification1);
                                                }
                                                TransactionStatus = 2;
                                                stringBuilder.AppendLine().AppendFormat("{2} update user: {0} on plaza: {1} with user qualification detail successfully", newUserInfo.UserID, item.DPlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                            }
                                            if (TransactionStatus == 2)
                                            {
                                                session.CreateSQLQuery("DELETE FROM  MUserDocuments   WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + item.DPlazaID + " AND UserInfoID = " + userInfoID).ExecuteUpdate();
                                                List<UserDocument> UserDocument = JsonConvert.DeserializeObject<List<UserDocument>>(documentInfoJson.Replace("\"", ""));
                                                foreach (UserDocument userDocument in UserDocument)
                                                {
                                                    // Documents are replaced per plaza; after the delete
                                                    // the first document at each plaza is numbered 1
                                                    // again.
                                                    var Ids = session.Query<UserDocument>().Where(x => x.UserInfoID == userInfoID && x.PlazaID.Equals(item.DPlazaID) && x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                                    Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                                    userDocument.ID = (int)Ids;
                                                    userDocument.UserInfoID = userInfoID;
                                                    userDocument.PlazaID = item.DPlazaID;
                                                    userDocument.CPlazaID = loginInfo.PlazaID;
                                                    userDocument.AddedDate = DateTime.Now;
                                                    userDocument.AddedBy = loginInfo.UserID;
                                                    userDocument.ProjectID = loginInfo.ProjectID;
                                                    userDocument.Active = 1;
                                                    string[] doc = userDocument.FilePath.Split('\\', '/');
                                                    if (doc.Last() != "")
                                                    {
                                                        userDocument.FilePath = "/UserDocument/" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                        string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + doc.Last().Split("_").Last();
                                                        string destinationPath = Environment.CurrentDirectory + "/wwwroot/UserDocument/" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                        if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                                        {
                                                            System.IO.File.Move(sourcePath, destinationPath);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        userDocument.FilePath = doc.Last();
                                                    }
                                                    session.Merge(userDocument);
                                                    stringBuilder.AppendLine().AppendFormat("{2} update user: {0} on plaza: {1} with user document detail successfully", newUserInfo.UserID, item.DPlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                                }
                                                TransactionStatus++;
                                            }
                                        }
                                    }
                                    // Unlike the create branch, this commits before DTSLTablesList
                                    // runs and then writes the whole step log collected in
                                    // stringBuilder.
                                    if (TransactionStatus == 3)
                                    {
                                        string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                                        string[] files = System.IO.Directory.GetFiles(path);
                                        foreach (string file in files)
                                        {
                                            System.IO.File.Delete(file);
                                        }
                                        transaction.Commit();
                                        TMS.Web.Controllers.HomeController.DTSLTablesList(25, session, 0, loginInfo.PlazaID, null);
                                        stringBuilder.AppendLine().AppendFormat("{1} DTSL table is successfully updated for user: {0}", newUserInfo.UserID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "Update Exist User", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                                        Message = CommonMessage.UpdateMessage;
                                        TransactionStatus = 10;
                                    }
                                }
                                else
                                {
                                    // The lookup uses newUserInfo.PlazaID, which was set to the
                                    // signed-in plaza at the start, and does not filter by
                                    // project.
                                    UserInfo _UserInfo = session.Query<UserInfo>().Where(x => x.ID == newUserInfo.ID && x.PlazaID.Equals(newUserInfo.PlazaID)).FirstOrDefault();
                                    userInfoID = newUserInfo.ID;
                                    ////////////////////For Suspend current user through suspend button
                                    if (_UserInfo != null && _UserInfo.UserID == loginInfo.LoginID && newUserInfo.IsST != "N")
                                    {
                                        stringBuilder.AppendLine().AppendFormat("Logged user is not able to suspend their own account.");
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Reject, "Update Exist User", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                                        return "[{\"status\": \"alert\", \"Message\":\"Logged user is not able to suspend/ terminate their own account. \"}]";
                                    }
                                    // When no row matched, reading _UserInfo's fields below
                                    // throws, and the catch block rolls back and returns
                                    // CommonMessage.Failed.
                                    string rName = HttpContext.Session.GetString("imageUrl");
                                    if (rName == null || rName == "")
                                    {
                                        newUserInfo.PhotographPath = _UserInfo.PhotographPath;
                                    }
                                    else
                                    {
                                        string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + rName;
                                        string destinationPath = Environment.CurrentDirectory + "/wwwroot/UserImage/" + newUserInfo.UserID + "_" + rName;
                                        if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                        {
                                            System.IO.File.Move(sourcePath, destinationPath);
                                        }
                                        newUserInfo.PhotographPath = "/UserImage/" + newUserInfo.UserID + "_" + rName;
                                        HttpContext.Session.SetString("imageUrl", "");
                                    }
                                    // The stored key is reused because SaveChangePass decrypts
                                    // password history with the user's current SecurityKey; a new
                                    // key would make those history rows unreadable.
                                    string SecurityKey = _UserInfo.SecurityKey;
                                    string encryptedpassword = _CommonLibrary.Encrypt(newUserInfo.Password, SecurityKey);
                                    newUserInfo.Password = encryptedpassword;
                                    newUserInfo.SecurityKey = SecurityKey;
                                    newUserInfo.ModifyBy = loginInfo.UserID;
                                    newUserInfo.ModifyDate = DateTime.Now;
                                    newUserInfo.AddedBy = _UserInfo.AddedBy;
                                    newUserInfo.AddedDate = _UserInfo.AddedDate;
                                    newUserInfo.IsApproved = _UserInfo.IsApproved;
                                    newUserInfo.ApprovedDate = _UserInfo.ApprovedDate;
                                    newUserInfo.ProjectID = _UserInfo.ProjectID;
                                    newUserInfo.PlazaID = _UserInfo.PlazaID;
                                    newUserInfo.ApprovedBy = _UserInfo.ApprovedBy;
                                    newUserInfo.IsApproved = _UserInfo.IsApproved;
                                    newUserInfo.ApprovedDate = _UserInfo.ApprovedDate;
                                    newUserInfo.CPlazaID = _UserInfo.CPlazaID;
                                    // STBy is set to the signed-in user on every non-HO edit,
                                    // whatever IsST holds.
                                    newUserInfo.STBy = loginInfo.UserID;
                                    // Cleared for the same reason as in the HO branch: _UserInfo
                                    // has the same identifier as the detached newUserInfo passed
                                    // to SaveOrUpdate.
                                    session.Clear();
                                    session.SaveOrUpdate(newUserInfo);
                                    TMS.Web.Controllers.HomeController.DTSLTablesList(25, session, 0, loginInfo.PlazaID, null);
                                    Message = CommonMessage.UpdateMessage;
                                    TransactionStatus = 1;

                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "Create New User", HttpContext.Session.GetString("UserInfo"), "User updated " + newUserInfo.UserID);
                                    if (TransactionStatus == 1)
                                    {
                                        // Qualification and document rows are replaced at the
                                        // signed-in plaza, the same plaza used for the lookup
                                        // above, so they match the user row that was updated.
                                        session.CreateSQLQuery("DELETE FROM  MUserQualification WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + loginInfo.PlazaID + " AND   UserInfoID = " + userInfoID).ExecuteUpdate();
                                        List<UserQualification> userQualification = JsonConvert.DeserializeObject<List<UserQualification>>(qualificationJson.Replace("\"", ""));
                                        foreach (UserQualification userQualification1 in userQualification)
                                        {
                                            var Ids = session.Query<UserQualification>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                            Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                            userQualification1.ID = (int)Ids;
                                            userQualification1.UserInfoID = userInfoID;
                                            userQualification1.PlazaID = loginInfo.PlazaID;
                                            userQualification1.ProjectID = loginInfo.ProjectID;
                                            userQualification1.CPlazaID = loginInfo.PlazaID;
                                            userQualification1.AddedBy = loginInfo.UserID;
                                            userQualification1.AddedDate = DateTime.Now;
                                            userQualification1.Active = 1;
                                            UserQualification doc1 = session.Merge(userQualification1);
                                        }
                                        TransactionStatus = 2;
                                    }
                                    if (TransactionStatus == 2)
                                    {
                                        session.CreateSQLQuery("DELETE FROM  MUserDocuments   WHERE ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + loginInfo.PlazaID + " AND UserInfoID = " + userInfoID).ExecuteUpdate();
                                        List<UserDocument> UserDocument = JsonConvert.DeserializeObject<List<UserDocument>>(documentInfoJson.Replace("\"", ""));
                                        foreach (UserDocument userDocument in UserDocument)
                                        {
                                            var Ids = session.Query<UserDocument>().Where(x => x.UserInfoID == userInfoID && x.PlazaID.Equals(loginInfo.PlazaID) && x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                            Ids = (Ids == 0) ? 1 : Convert.ToInt32(Ids) + 1;
                                            userDocument.ID = (int)Ids;
                                            userDocument.UserInfoID = userInfoID;
                                            userDocument.PlazaID = loginInfo.PlazaID;
                                            userDocument.CPlazaID = loginInfo.PlazaID;
                                            userDocument.AddedDate = DateTime.Now;
                                            userDocument.AddedBy = loginInfo.UserID;
                                            userDocument.ProjectID = loginInfo.ProjectID;
                                            userDocument.Active = 1;
                                            string[] doc = userDocument.FilePath.Split('\\', '/');
                                            if (doc.Last() != "")
                                            {
                                                userDocument.FilePath = "/UserDocument/" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + doc.Last().Split("_").Last();
                                                string destinationPath = Environment.CurrentDirectory + "/wwwroot/UserDocument/" + newUserInfo.UserID + "_" + doc.Last().Split("_").Last();
                                                if (System.IO.File.Exists(sourcePath) && !System.IO.File.Exists(destinationPath))
                                                {
                                                    System.IO.File.Move(sourcePath, destinationPath);
                                                }
                                            }
                                            else
                                            {
                                                userDocument.FilePath = doc.Last();
                                            }
                                            session.Merge(userDocument);
                                        }
                                        TransactionStatus++;
                                    }
                                    if (TransactionStatus == 3)
                                    {
                                        string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                                        string[] files = System.IO.Directory.GetFiles(path);
                                        foreach (string file in files)
                                        {
                                            System.IO.File.Delete(file);
                                        }
                                        // Temp is emptied before the commit here as well, and the
                                        // two Modify log entries follow the commit.
                                        transaction.Commit();
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "User Qualification", HttpContext.Session.GetString("UserInfo"), "");
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "User Document", HttpContext.Session.GetString("UserInfo"), "");
                                        Message = CommonMessage.UpdateMessage;
                                    }
                                    else
                                    {
                                        transaction.Rollback();
                                        Message = "[{\"status\": \"\", \"Message\":\"Not Saved.\"}]";
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Reject, "User Document", HttpContext.Session.GetString("UserInfo"), "user update process is  rollback");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without PageWrite nothing is read or written, and
                            // CommonMessage.Norights is returned with the transaction left
                            // uncommitted.
                            Message = CommonMessage.Norights;
                        }
                    }
                    catch (Exception ee)
                    {
                        // Any exception in the steps above undoes all database work of this call,
                        // but files already moved out of Temp stay in their new folders.
                        transaction.Rollback();
                        Message = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create/ update User", HttpContext.Session.GetString("UserInfo"), ee.InnerException?.ToString() + Environment.NewLine + " Line Number : " + ee.StackTrace.Split(":line")[1].ToString() + ee.ToString());
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return Message;
        }
        /// <summary>
        /// Creates a role when ID &lt;= 0 or updates an existing one, then replaces all its
        /// MUserRoleDetail rows with the posted roleDetails, all in one transaction. A duplicate
        /// name skips the detail step, so the final commit writes nothing and DuplicateMessage is
        /// returned. When the saved role has IsVault 1 and CashupProcess row 5 exists, that row's
        /// AuthoRoleID is set to this role's ID.
        /// </summary>
        [HttpPost]// Save or New user Role Rights 
        public string SaveUserRole(string jsonData, string roleDetails, bool checkDupli)
        {
            #region Var Declaration
            string Message = CommonMessage.SaveMessage;
            int insertID = 0;
            bool transction;
            #endregion Var Declaration
            // Starts one second in the past so that the first detail row, which adds a second
            // before use, is stamped with the current time.
            DateTime curentDateTime = DateTime.Now.AddSeconds(-1);
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            SaveUserRole newRole = JsonConvert
                                          .DeserializeObject<SaveUserRole>(jsonData
                                              .Replace("\"", ""));
                            SaveUserRole SaveUserRole;
                            int? _ID;

                            if (newRole.ID <= 0)
                            {
                                // A new role's Description must not match an existing one;
                                // SingleOrDefault throws when two roles already share the name,
                                // which ends in the catch with a Failed message.
                                SaveUserRole = session.Query<SaveUserRole>()
                                       .Where(x => x.Description == newRole.Description)
                                       .SingleOrDefault();
                                // Next role ID: null or 0 gives 1, otherwise the highest ID plus
                                // 1, so a highest ID of 12 gives 13.
                                _ID = session.Query<SaveUserRole>().Max(x => (int?)x.ID);
                                if (SaveUserRole == null)
                                {
                                    if(_ID == 0)
                                    {
                                        insertID = 1;
                                    }
                                    else
                                    {
                                        insertID = Convert.ToInt32(_ID) + 1;
                                    } 

                                    // IsApproved copies the signed-in user's IsApprovalRequired.
                                    // CheckRolePasswordPolicy only accepts roles with IsApproved
                                    // 1, so any other value makes password checks for users of
                                    // this role return "Please check user role."
                                    newRole.IsApproved = loginInfo.IsApprovalRequired;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        newRole.ApprovedBy = loginInfo.UserID;
                                        newRole.ApprovedDate = DateTime.Now;
                                    }
                                    newRole.AddedDate = DateTime.Now;
                                    newRole.AddedBy = loginInfo.UserID;
                                    newRole.ID = insertID;
                                    session.Save(newRole);
                                    transction = true;
                                    Message = CommonMessage.SaveMessage;
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "User Roll", HttpContext.Session.GetString("UserInfo"), " roll name : " + newRole.Description);

                                    CommonLibrary.TAMS.Models.CashupProcess updateAuthoRoleId = new CommonLibrary.TAMS.Models.CashupProcess();
                                    // Only CashupProcess row 5 is touched, and only for roles with
                                    // IsVault 1; a role with IsVault 0 leaves that row as it is.
                                    updateAuthoRoleId = session.Query<CommonLibrary.TAMS.Models.CashupProcess>().Where(x => x.ID == 5).SingleOrDefault();
                                    if (updateAuthoRoleId != null && newRole.IsVault == 1)
                                    {
                                        updateAuthoRoleId.AuthoRoleID = insertID;
                                        updateAuthoRoleId.ModifyBy = loginInfo.UserID;
                                        updateAuthoRoleId.ModifyDate = DateTime.Now;
                                        session.Update(updateAuthoRoleId);
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "TAMS Cashupprocess", HttpContext.Session.GetString("UserInfo"), "update authoroleid in MTAMSCashUpProcess when new role id is inserted.");
                                    }
                                }
                                else
                                {
                                    transction = false;
                                    Message = CommonMessage.DuplicateMessage;
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "User Roll", HttpContext.Session.GetString("UserInfo"), " roll name : " + newRole.Description + " already exist");
                                }
                            }
                            else
                            {
                                // Single() throws when no role has this ID, which ends in the
                                // catch with a Failed message.
                                SaveUserRole existingRole = session.Query<SaveUserRole>()
                                     .Where(x => x.ID == newRole.ID)
                                     .Single();
                                // With checkDupli, another role sharing either the description or
                                // the short description blocks the update; without it no duplicate
                                // check runs at all.
                                if (checkDupli)
                                {
                                    List<SaveUserRole> _SaveUserRole = session.Query<SaveUserRole>().Where(x => x.ID != newRole.ID && (x.Description == newRole.Description || x.ShortDescription == newRole.ShortDescription)).ToList();
                                    if (_SaveUserRole.Count == 0)
                                    {
                                        // Clear evicts existingRole, which has the same identifier
                                        // as newRole, before SaveOrUpdate; its field values are
                                        // still readable afterwards as a plain object.
                                        session.Clear();
                                        newRole.ModifyBy = loginInfo.UserID;
                                        newRole.ModifyDate = DateTime.Now;
                                        // Creation and approval fields are copied from the stored
                                        // role, so posted values for them are ignored.
                                        newRole.AddedBy = existingRole.AddedBy;
                                        newRole.AddedDate = existingRole.AddedDate;
                                        newRole.IsApproved = existingRole.IsApproved;
                                        newRole.ApprovedBy = existingRole.ApprovedBy;
                                        newRole.ApprovedDate = existingRole.ApprovedDate;
                                        session.SaveOrUpdate(newRole);
                                        // insertID carries the role ID into the detail step below,
                                        // for both create and update.
                                        insertID = newRole.ID;
                                        transction = true;
                                        Message = CommonMessage.UpdateMessage;
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "User Roll", HttpContext.Session.GetString("UserInfo"), "roll name : " + newRole.Description);

                                        CommonLibrary.TAMS.Models.CashupProcess updateAuthoRoleId = new CommonLibrary.TAMS.Models.CashupProcess();
                                        updateAuthoRoleId = session.Query<CommonLibrary.TAMS.Models.CashupProcess>().Where(x => x.ID == 5).SingleOrDefault();
                                        if (updateAuthoRoleId != null && newRole.IsVault == 1)
                                        {
                                            // AuthoRoleID is set to the stored role's ID, which is
                                            // the same as newRole.ID because that is how the row
                                            // was looked up.
                                            updateAuthoRoleId.AuthoRoleID = existingRole.ID;
                                            updateAuthoRoleId.ModifyBy = loginInfo.UserID;
                                            updateAuthoRoleId.ModifyDate = DateTime.Now;
                                            session.Update(updateAuthoRoleId);
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "TAMS Cashupprocess", HttpContext.Session.GetString("UserInfo"), "update authoroleid in MTAMSCashUpProcess when role id is update");
                                        }

                                    }
                                    else
                                    {
                                        transction = false;
                                        Message = CommonMessage.DuplicateMessage;
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "User roll", HttpContext.Session.GetString("UserInfo"), " Roll name or short name is already exist.");
                                    }
                                }
                                else
                                {
                                    session.Clear();
                                    newRole.ModifyBy = loginInfo.UserID;
                                    newRole.ModifyDate = DateTime.Now;
                                    newRole.AddedBy = existingRole.AddedBy;
                                    newRole.AddedDate = existingRole.AddedDate;
                                    newRole.IsApproved = existingRole.IsApproved;
                                    newRole.ApprovedBy = existingRole.ApprovedBy;
                                    newRole.ApprovedDate = existingRole.ApprovedDate;
                                    insertID = newRole.ID;
                                    session.SaveOrUpdate(newRole);
                                    transction = true;
                                    Message = CommonMessage.UpdateMessage;
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "User Roll", HttpContext.Session.GetString("UserInfo"), "User roll updated. roll name = " + newRole.Description);

                                    CommonLibrary.TAMS.Models.CashupProcess updateAuthoRoleId = new CommonLibrary.TAMS.Models.CashupProcess();
                                    updateAuthoRoleId = session.Query<CommonLibrary.TAMS.Models.CashupProcess>().Where(x => x.ID == 5).SingleOrDefault();
                                    if (updateAuthoRoleId != null && newRole.IsVault == 1)
                                    {
                                        updateAuthoRoleId.AuthoRoleID = existingRole.ID;
                                        updateAuthoRoleId.ModifyBy = loginInfo.UserID;
                                        updateAuthoRoleId.ModifyDate = DateTime.Now;
                                        session.Update(updateAuthoRoleId);
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "TAMS Cashupprocess", HttpContext.Session.GetString("UserInfo"), "update authoroleid in MTAMSCashUpProcess when role id is update");
                                    }
                                }

                            }
                            if (transction)
                            {
                                // All detail rows of the role are deleted with raw SQL before the
                                // posted ones are merged, so the role ends up with exactly the
                                // posted set.
                                session
                               .CreateSQLQuery(@"DELETE FROM MUserRoleDetail WHERE UserRoleID = " + insertID).ExecuteUpdate();
                                List<RoleDetail> roleDetailList = JsonConvert.DeserializeObject<List<RoleDetail>>(roleDetails.Replace("\"", ""));
                                // Read once, after the delete, so it is normally null and the
                                // posted rows are numbered 1, 2, 3 and so on; the local counter
                                // then advances by one per row without another query.
                                int? maxRoll = session.Query<RoleDetail>().Where(x => x.UserRoleID == insertID).Max(x => (int?)x.ID);
                                foreach (RoleDetail rd in roleDetailList)
                                {
                                    // Each detail row's AddedDate is one second later than the
                                    // previous one.
                                    curentDateTime = curentDateTime.AddSeconds(1);
                                    if(maxRoll == 0)
                                    {
                                        maxRoll = 1;
                                    }
                                    else if (maxRoll != null)
                                    {
                                        maxRoll = maxRoll + 1;
                                    }
                                    else
                                    {
                                        maxRoll = 1;
                                    }
 
                                    
                                    rd.UserRoleID = insertID;
                                    rd.ID = (int)maxRoll;
                                    rd.AddedDate = curentDateTime;
                                    session.Merge(rd);
                                }
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Uesr Roll Detail", HttpContext.Session.GetString("UserInfo"), "save or update role detail. role id : " + insertID.ToString() + " name:" + newRole.Description);
                            }

                            // Commits for both success and duplicate outcomes; on a duplicate
                            // nothing was changed, so the commit writes nothing.
                            transaction.Commit();
                        }
                        else
                        {
                            Message = CommonMessage.Norights;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create User Role", HttpContext.Session.GetString("UserInfo"), "No permission");
                        }
                    }
                    catch (Exception exx)
                    {
                        session.Transaction.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "Create User Role", HttpContext.Session.GetString("UserInfo"), exx.ToString());
                        Message = CommonMessage.Failed;
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return Message;
        }

        /// <summary>
        /// Updates or inserts rights rows for one role by FormID without deleting the others,
        /// unlike SaveUserRole, which replaces the whole set. Rows already stored for the role and
        /// form get the posted Read, Write, export and Active flags; forms not yet stored are saved
        /// as new rows with whatever IDs the posted objects carry.
        /// </summary>
        [HttpPost]
        public string SaveUserRoleDetail(string roleDetails, int roleID)
        {
            #region Var Declaration
            string Message = CommonMessage.SaveMessage;
            #endregion Var Declaration
            using (ISession session = NHibernateHelper.OpenSession())
            {

                try
                {
                    // The rights check comes before the JSON is parsed, so a caller without
                    // PageWrite gets Norights and the posted text is never read.
                    if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                    {
                        return CommonMessage.Norights;
                    }
                    List<RoleDetail> roleDetailList = JsonConvert.DeserializeObject<List<RoleDetail>>(roleDetails.Replace("\"", ""));
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        foreach (RoleDetail rd in roleDetailList)
                        {
                            rd.UserRoleID = roleID;
                            // Matched on role and FormID; if several rows share that pair,
                            // FirstOrDefault updates only one of them.
                            RoleDetail roleDetailExist = session.Query<RoleDetail>().Where(x => x.UserRoleID == roleID && x.FormID == rd.FormID).FirstOrDefault();
                            if (roleDetailExist != null)
                            {
                                roleDetailExist.Read = rd.Read;
                                roleDetailExist.Write = rd.Write;
                                roleDetailExist.ExportExcel = rd.ExportExcel;
                                roleDetailExist.ExportPDF = rd.ExportPDF;
                                roleDetailExist.ExportHTML = rd.ExportHTML;
                                roleDetailExist.Active = rd.Active;
                                session.SaveOrUpdate(roleDetailExist);
                            }
                            else
                            {
                                session.Save(rd);
                            }
                        }
                        // One commit covers the whole list, so a failure on any item leaves none
                        // of them saved.
                        transaction.Commit();
                    }
                }
                catch (Exception exx)
                {
                    session.Transaction.Rollback();
                    Message = CommonMessage.Failed;
                }
            }
            return Message;
        }
        /// <summary>
        /// Returns the active detail rows of one role as JSON. The query is only built on the next
        /// line and runs when SerializeObject enumerates it, which is still inside the open session
        /// and transaction; errors give an empty string.
        /// </summary>
        [HttpPost]
        public string GetRoleDetails(int id)
        {
            #region Var Declaration
            string json = string.Empty;
            #endregion Var Declaration
            using (ISession session = NHibernateHelper.OpenSession())
            {

                try
                {
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        var list = session.Query<RoleDetail>().Where(x => x.UserRoleID == id && x.Active == 1);
                        json = JsonConvert.SerializeObject(list);
                    }
                }
                catch (Exception exx)
                {
                    session.Transaction.Rollback();
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }


        /// <summary>
        /// Reports a role's IsFloatRequired flag as an int, defaulting to 1 when the role has no
        /// row or the value prints as empty; GetUserEditDetails applies the same default.
        /// </summary>
        [HttpPost]
        public int GetUserfloatvalue(int UserRole, int userid = 0)
        {
            int userFloat = 1;
            using (var sessions = NHibernateHelper.OpenSession())
            {
                var roleDetail = (sessions.CreateSQLQuery("select IsFloatRequired from muserrole where UserRoleID=" + UserRole.ToString()) as IQuery).List();

                if (roleDetail != null && roleDetail.Count > 0 && roleDetail[0] != null && roleDetail[0].ToString() != "")
                {
                    userFloat = Convert.ToInt32(roleDetail[0]);
                }
            }


            return userFloat;

        }
        /// <summary>
        /// Collects everything the edit form needs for one user at a given plaza and project: the
        /// user row with its password decrypted, documents, qualifications, up to two cities and
        /// the role's float flag, serialized together as an EditUserInfo. Requires PageWrite; any
        /// failure is logged and an empty string is returned.
        /// </summary>
        [HttpPost]
        public string GetUserEditDetails(int id, int PlazaID, int ProjectID)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string userJson = string.Empty;
                string strJson = string.Empty;
                CommonLibrary.CommonLibrary _CommonLibrary = new CommonLibrary.CommonLibrary();
                try
                {
                    session.Clear();
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return CommonMessage.Norights;
                    }
                    EditUserInfo _UserInfo = new EditUserInfo();
                    // SingleOrDefault gives null for an unknown user, and the next line then
                    // throws into the catch, so the caller receives an empty string.
                    _UserInfo.UserInfoDetail = session.Query<UserInfo>().Where(x => x.ID == id && x.ProjectID.Equals(ProjectID) && x.PlazaID.Equals(PlazaID)).SingleOrDefault();
                    _UserInfo.UserInfoDetail.Password = _CommonLibrary.Decrypt(_UserInfo.UserInfoDetail.Password, _UserInfo.UserInfoDetail.SecurityKey);
                    // Clearing right after the password is replaced with its decrypted text
                    // detaches the entity, so that plain value is never flushed back to the
                    // database by a later query or close.
                    session.Clear();
                    _UserInfo.DocumentDetail = session.Query<UserDocument>().Where(x => x.UserInfoID == id && x.ProjectID.Equals(ProjectID) && x.PlazaID.Equals(PlazaID)).ToList();
                    session.Clear();
                    _UserInfo.QualificationDetail = session.Query<UserQualification>().Where(x => x.UserInfoID == id && x.ProjectID.Equals(ProjectID) && x.PlazaID.Equals(PlazaID)).ToList();
                    session.Clear();
                    // The query text is af.pjf.s followed by the user's CityID, a comma, PCityID
                    // and a closing parenthesis; rows are mapped onto ShowCity by column alias.
                    IQuery cityQry = session.CreateSQLQuery(
                                    af.pjf.s + _UserInfo.UserInfoDetail.CityID.ToString() + "," + _UserInfo.UserInfoDetail.PCityID.ToString() + ")"
                                ).SetResultTransformer(Transformers.AliasToBean<ShowCity>());

                    IList<ShowCity> cityList = cityQry.List<ShowCity>();
                    // Same float lookup as GetUserfloatvalue, using the edited user's role rather
                    // than the signed-in one.
                    IList roleDetail = session.CreateSQLQuery("select IsFloatRequired from muserrole where UserRoleID=" + _UserInfo.UserInfoDetail.UserRoleID.ToString()).List();
                    if (roleDetail != null && roleDetail.Count > 0 && roleDetail[0] != null && roleDetail[0].ToString() != "")
                    {
                        _UserInfo.UserFloatvalue = Convert.ToInt32(roleDetail[0]);
                    }
                    else
                    {
                        _UserInfo.UserFloatvalue = 1;
                    }
                    // With one row only City1Detail is set; with two, the first and second rows go
                    // to City1Detail and City2Detail in the order the query returned them.
                    if (cityList.Count == 1)
                    {
                        _UserInfo.City1Detail = cityList[0];
                    }
                    else if (cityList.Count == 2)
                    {
                        _UserInfo.City1Detail = cityList[0];
                        _UserInfo.City2Detail = cityList[1];
                    }
                    // When both city IDs are the same positive value, both slots are filled from
                    // the first row; an empty result here makes the index throw into the catch.
                    if (_UserInfo.UserInfoDetail.CityID == _UserInfo.UserInfoDetail.PCityID && _UserInfo.UserInfoDetail.CityID > 0)
                    {
                        _UserInfo.City1Detail = cityList[0];
                        _UserInfo.City2Detail = cityList[0];
                    }
                    userJson = JsonConvert.SerializeObject(_UserInfo);
                    // Midnight time parts are cut from every date in the JSON, so date-only fields
                    // reach the form without "T00:00:00"; a value with any other time keeps its
                    // full form.
                    userJson = userJson.Replace("T00:00:00", "");
                }
                catch (Exception exx)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Reject, "New User", HttpContext.Session.GetString("UserInfo"), exx.Message);
                }
                finally
                {
                    session.Close();
                }
                return userJson;
            }
        }
        /// <summary>
        /// Runs the fixed query af.pmr.s, mapping the alias mdp onto the Users entity, and returns
        /// the rows as JSON; failures are swallowed and give an empty string.
        /// </summary>
        [HttpPost]
        //Get UserList for User Creation Grid 
        public string GetList()
        {
            string jsonData = "";
            ViewBag.JsonData = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    IList list = session.CreateSQLQuery(af.pmr.s)
                                   .AddEntity("mdp", typeof(Users))
                                   .List();
                    jsonData = JsonConvert.SerializeObject(list);
                    ViewBag.JsonData = jsonData;

                }
                catch (Exception exx)
                {
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonData;
        }
        /// <summary>
        /// Lists users of one plaza for the user grid. Project type 1 uses the signed-in plaza;
        /// project type 2 uses the plazaID argument or, when it is 0, the first plaza returned for
        /// the signed-in UserID. Each row gets a combined Name, midnight time parts are stripped,
        /// and failures return CommonMessage.Failed.
        /// </summary>
        [HttpPost]
        public string GetUserInfoList(int plazaID = 0)
        {
            string json = string.Empty;
            string qry = string.Empty;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    IQuery qry1;
                    IList<ShowUserInfoListUI> show;
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        stringBuilder.AppendLine().Append("Get user list in hybrid toll project.");
                        // The plaza ID is appended to af.pqi.s and followed by an ORDER BY on
                        // ui.UserInfoID; project type 2 builds its query the same way.
                        qry = af.pqi.s + loginInfo.PlazaID.ToString() + " order by ui.UserInfoID ";
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        if (plazaID == 0)
                        {
                            qry = af.pnb.s + loginInfo.UserID.ToString();
                            IList plazalist = session.CreateSQLQuery(qry).List();
                            if (plazalist.Count > 0)
                            {
                                // Takes the first column of the first row; with no rows plazaID
                                // stays 0 and the list is queried for plaza 0.
                                plazaID = Convert.ToInt32(((object[])plazalist[0])[0]);
                            }
                        }
                        qry = string.Empty;
                        qry = af.pqi.s + plazaID.ToString() + " order by ui.UserInfoID ";
                        stringBuilder.AppendLine().Append(DateTime.Now.ToString("HH:mm:ss.fff") + " Get user list from  plaza: " + plazaID.ToString() + " in close toll project.");
                    }
                    // AliasToBean fills ShowUserInfoListUI properties by column alias, so the
                    // query's column names must match those property names.
                    qry1 = session.CreateSQLQuery(qry).SetResultTransformer(Transformers.AliasToBean<ShowUserInfoListUI>());
                    show = qry1.List<ShowUserInfoListUI>();
                    foreach (var a in show)
                    {
                        // The parts are joined with single spaces, so an empty middle name leaves
                        // two spaces: "Ann", "" and "Lee" give "Ann  Lee".
                        a.Name = a.FirstName + " " + a.MiddleName + " " + a.LastName;
                    }
                    json = JsonConvert.SerializeObject(show);
                    json = json.Replace("T00:00:00", "");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Get User List", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                }
                catch (Exception exx)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Log, "User List", HttpContext.Session.GetString("UserInfo"), exx.ToString());
                    json = CommonMessage.Failed;
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Returns city suggestions for text typed in the country-state-city field. The typed value
        /// is appended to af.pje.s and closed by "%'": null becomes empty, backslashes are doubled
        /// and single quotes are doubled, so O'Hare is sent as O''Hare. Each result's Description
        /// is replaced by a comma-joined string of city, district, state, country, ID and ZIP code.
        /// </summary>
        [HttpPost]
        // Get AutoComplete for Country-State-City  City
        public string GetAutocompleteData(string value)
        {
            string jsonR = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    IQuery qry = session.CreateSQLQuery(af.pje.s + (value ?? "").Replace("\\", "\\\\").Replace("'", "''") + "%'").SetResultTransformer(Transformers.AliasToBean<ShowAutoComplete>());
                    IList<ShowAutoComplete> cities = qry.List<ShowAutoComplete>(); foreach (var mCity in cities)
                    {
                        // Example: "Springfield" in district "Clark", state "Ohio", country "USA",
                        // ID 17 and ZIP "45501" becomes "Springfield,Clark,Ohio,USA,17,45501".
                        mCity.Description = mCity.Description + "," + mCity.DistName + "," + mCity.StateName + "," + mCity.CountryName + "," + mCity.ID + "," + mCity.ZIPCode;
                    }
                    jsonR = JsonConvert.SerializeObject(cities);
                }
                catch (Exception exx)
                {

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonR;
        }

        /// <summary>
        /// Soft-deletes a user row at one plaza by setting Active to 0 with the modifier and time,
        /// under PageWrite; the row stays in the table. A missing row throws at the Active
        /// assignment and CommonMessage.Failed is returned.
        /// </summary>
        [Route("Admin/User/Create/Delete/")]
        [HttpPost]
        public string Delete(int id, int plazaID)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string str = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            UserInfo userToDelete = session.Query<UserInfo>()
                                   .Where(x => x.ID == id && x.PlazaID == plazaID)
                                   .SingleOrDefault();
                            userToDelete.Active = 0;
                            userToDelete.ModifyBy = loginInfo.UserID;
                            userToDelete.ModifyDate = DateTime.Now;
                            // Save on a row already loaded in this session does not insert a copy;
                            // the changed fields are written when Commit flushes.
                            session.Save(userToDelete);
                            transaction.Commit();
                            str = CommonMessage.DeleteSatus;
                            sb.AppendLine().Append("user : " + userToDelete.UserID + " is inactive successfully");
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "New User", HttpContext.Session.GetString("UserInfo"), sb.ToString());

                        }
                    }
                    else
                    {
                        str = CommonMessage.Norights;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "New User", HttpContext.Session.GetString("UserInfo"), "No Permission for inactive");
                    }
                }
                catch (Exception exx)
                {
                    session.Transaction.Rollback();
                    str = CommonMessage.Failed;
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "New User", HttpContext.Session.GetString("UserInfo"), exx.Message + exx.StackTrace);
                }
                finally
                {
                    session.Close();
                }
                return str;
            }
        }

        /// <summary>
        /// Soft-deletes a role by setting Active to 0, which also makes CheckRolePasswordPolicy
        /// reject it because that lookup requires Active 1. session.Get returns null for an unknown
        /// id, so the next line throws and CommonMessage.Failed is returned.
        /// </summary>
        [Route("Admin/User/Delete/")]
        [HttpPost]
        public string DeleteRole(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string str = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            SaveUserRole role = session.Get<SaveUserRole>(id);
                            role.Active = 0;
                            role.ModifyBy = loginInfo.UserID;
                            role.ModifyDate = DateTime.Now;
                            session.Save(role);
                            transaction.Commit();
                            str = CommonMessage.DeleteSatus;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Delete User Role", HttpContext.Session.GetString("UserInfo"), "");
                        }
                    }
                    else
                    {
                        str = CommonMessage.Norights;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Delete User Role", HttpContext.Session.GetString("UserInfo"), "No Permission to inactive");
                    }
                }
                catch (Exception exx)
                {
                    session.Transaction.Rollback();
                    str = CommonMessage.Failed;
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Delete User Role", HttpContext.Session.GetString("UserInfo"), exx.Message);
                }
                finally
                {
                    session.Close();
                }
                return str;
            }
        }
        //change password
        [HttpPost]
        public string SaveChangePass(string newPassword, string oldPassword)
        {
            // Changes the signed-in user's own password. The user is found by the session's UserID
            // and PlazaID; the new password must pass the role policy and differ from the three
            // newest history entries, and the old password must match the stored one after
            // decryption. The update and a new history row are then written.
            string Message = "[{\"status\": \"success\", \"Message\":\"Password changed successfully\"}]";
            CommonLibrary.CommonLibrary _CommonLibrary = new CommonLibrary.CommonLibrary();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    string passwordLoginInfo = loginInfo.Password;
                    string projectID = Convert.ToString(loginInfo.ProjectID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    UserInfo mUserInfo = session.Query<UserInfo>().Where(x => x.ID == userId && x.PlazaID == plazaId).FirstOrDefault();


                    if (mUserInfo != null)
                    {
                        // The policy is checked only when the user row was found.
                        string chkpass = CheckRolePasswordPolicy(mUserInfo.UserRoleID, newPassword, session);
                        if (chkpass != "ok")
                        {
                            return chkpass;
                        }

                    }

                    // Only the three newest history rows by AddedDate are compared, so a password
                    // used before those three is accepted again.
                    List<UserPasswordHistory> userPasswordHistorylist = session.Query<UserPasswordHistory>().Where(x => x.UserInfoID == userId && x.PlazaID == plazaId).OrderByDescending(x => x.AddedDate).Take(3).ToList();
                    for (int i = 0; i < userPasswordHistorylist.Count; i++)
                    {
                        string decryptOldPassword = "";
                        // History rows are decrypted with the user's current SecurityKey, the same
                        // key PasswordHistory used to encrypt them.
                        decryptOldPassword = _CommonLibrary.Decrypt(userPasswordHistorylist[i].Password, mUserInfo.SecurityKey);
                        if (newPassword == decryptOldPassword)
                        {
                            return Message = "[{\"status\": \"alert\", \"Message\":\"Password can not be same from last 3 used passwords.\"}]";
                        }
                    }



                    string actualPassword = "";
                    // An empty SecurityKey selects the one-argument Decrypt overload for the
                    // stored password; any other key is passed to the two-argument form.
                    if (mUserInfo.SecurityKey == "")
                    {
                        actualPassword = _CommonLibrary.Decrypt(mUserInfo.Password);
                    }
                    else
                    {
                        actualPassword = _CommonLibrary.Decrypt(mUserInfo.Password, mUserInfo.SecurityKey);
                    }
                    // A wrong old password changes nothing and returns the mismatch alert.
                    if (actualPassword == oldPassword)
                    {
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The new password is encrypted with the existing key, which stays
                            // unchanged.
                            mUserInfo.Password = _CommonLibrary.Encrypt(newPassword, mUserInfo.SecurityKey);
                            mUserInfo.SecurityKey = mUserInfo.SecurityKey;
                            mUserInfo.ModifyDate = DateTime.Now;
                            mUserInfo.ModifyBy = userId;
                            session.SaveOrUpdate(mUserInfo);
                            // PasswordHistory opens its own session and transaction and commits
                            // before this Commit, so the history row persists even if the outer
                            // commit then fails; its return message is ignored here.
                            PasswordHistory(mUserInfo, newPassword);
                            transaction.Commit();
                            Message = "[{\"status\": \"success\", \"Message\":\"Password changed successfully.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Password changed successfully for UserID " + mUserInfo.UserID + ".", HttpContext.Session.GetString("UserInfo"), "");
                        }
                    }
                    else
                    {
                        Message = "[{\"status\": \"alert\", \"Message\":\"Old password does not match.\"}]";
                    }
                }
                catch (Exception exx)
                {
                    Message = "[{\"status\": \"alert\", \"Message\":\"Password not changed\""+ exx.Message +"\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Failed to change password.", HttpContext.Session.GetString("UserInfo"), exx.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return Message;

        }


        /// <summary>
        /// Saves an uploaded image as wwwroot/UserImage/&lt;hideuserId&gt;.&lt;subtype&gt;, after
        /// checking PageWrite and that the content type's subtype is jpg, jpeg, png, gif or bmp;
        /// otherwise it returns without writing. Example: hideuserId "u7" with content type
        /// image/png writes u7.png.
        /// </summary>
        [HttpPost]
        public void UploadUserImage(IFormFile fileupload, IFormCollection formData)
        {
            // Path.GetFileName keeps only the last segment of the posted id, so "a/b" becomes "b".
            string hdValue = Path.GetFileName((String)formData["hideuserId"]);
            // A content type such as image/png splits into "image" and "png"; the second part
            // decides both the allowed-type check and the file extension.
            string[] fileType = fileupload.ContentType.Split('/', '\\');
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite) || !new[] { "jpg", "jpeg", "png", "gif", "bmp" }.Contains(fileType.Last().ToLowerInvariant()))
            {
                return;
            }
            string path = System.Environment.CurrentDirectory + "/wwwroot/UserImage/" + hdValue + "." + fileType[1];
            // oldPath has no directory part, so the existence test and the delete resolve it
            // against the process's current directory.
            string oldPath = hdValue + "." + fileType[1];
            if (System.IO.File.Exists(oldPath))
            {
                System.IO.File.Delete(oldPath);
            }
            using (FileStream fs = System.IO.File.OpenWrite(path))
            {
                using (Stream stream = fileupload.OpenReadStream())
                {
                    stream.CopyTo(fs);
                }
            }
        }

        /// <summary>
        /// Writes each uploaded file under UserDocument in the current directory, named from the
        /// form field with an empty key, a running number and the first part of its content type,
        /// then stores the joined URLs, each prefixed with "-", in TempData["documentURL"].
        /// </summary>
        [HttpPost]
        public void UploadUserDocument(IFormFile[] fileuploads, IFormCollection formData)
        {
            string hdValue = Path.GetFileName((String)formData[""]);

            string docURL = "";
            int i = 1;

            foreach (var fileupload in fileuploads)
            {
                string[] fileType = fileupload.ContentType.Split('/', '\\');
                string path = System.Environment.CurrentDirectory + "/UserDocument/" + hdValue + "_" + (i++) + "." + fileType[0];
                string oldPath = hdValue + "_" + i + "." + fileType[0];
                if (System.IO.File.Exists(oldPath))
                {
                    System.IO.File.Delete(oldPath);
                }

                using (FileStream fs = System.IO.File.OpenWrite(path))
                {
                    using (Stream stream = fileupload.OpenReadStream())
                    {
                        stream.CopyTo(fs);
                    }
                }
                docURL = docURL + "-" + "/UserDocument/" + hdValue + "_" + i.ToString() + "." + fileType[0];
                i++;
            }

            TempData["documentURL"] = docURL;
        }

        /// <summary>
        /// Stores uploaded images in wwwroot/Temp under the name HelperController.UniqueImageName
        /// returns, skipping files for which it returns null. GetPathAndFilename also records that
        /// name in the session as imageUrl, which is how SaveUserInfo later finds the image to
        /// move; with several files the last name wins. Without PageWrite the result is 401, and
        /// other errors are swallowed before the _CreateUser view is returned.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Uploader(IList<IFormFile> files)
        {
            try
            {
                if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                {
                    return Unauthorized();
                }
                foreach (IFormFile file in files)
                {
                    // The client-supplied name from Content-Disposition is unquoted and then cut
                    // to its last path segment by EnsureCorrectFilename.
                    var filename = ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.ToString().Trim('"');
                    filename = EnsureCorrectFilename(filename);
                    filename = HelperController.UniqueImageName(filename);
                    if (filename == null)
                        continue;

                    using (FileStream output = System.IO.File.Create(GetPathAndFilename(filename)))
                        await file.CopyToAsync(output);
                }
            }
            catch (Exception e)
            {

            }
            return View("_CreateUser");
        }

        /// <summary>
        /// Saves uploaded document files into wwwroot/Temp under their own names, skipping any name
        /// HelperController.IsServedAsPage flags; SaveUserInfo later moves them into
        /// wwwroot/UserDocument and empties Temp on a successful save. Unlike Uploader, nothing is
        /// recorded in the session.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> UploadDocument(IList<IFormFile> files)
        {

            try
            {
                if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                {
                    return Unauthorized();
                }
                foreach (IFormFile file in files)
                {
                    var filename = ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.ToString().Trim('"');
                    filename = EnsureCorrectFilename(filename);
                    if (HelperController.IsServedAsPage(filename))
                        continue;

                    // File.Create overwrites a file of the same name already waiting in Temp.
                    using (FileStream output = System.IO.File.Create(GetPathDocument(filename)))
                        await file.CopyToAsync(output);
                }
            }
            catch (Exception e)
            {

            }
            return View("_CreateUser");
        }


        /// <summary>
        /// Reduces a client path to a bare file name. The backslash step handles Windows-style
        /// paths on hosts where Path.GetFileName only splits on "/", so C:\docs\a.png becomes a.png
        /// there too.
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            if (filename.Contains("\\"))
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            filename = Path.GetFileName(filename);

            return filename;
        }

        /// <summary>
        /// Returns the Temp path for an uploaded image, creating the folder when it does not exist,
        /// and also stores the name in the session key imageUrl for SaveUserInfo, so each call
        /// replaces any earlier pending image.
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            string pathAndFilename = path + filename;
            HttpContext.Session.SetString("imageUrl", filename);
            return pathAndFilename;
        }

        /// <summary>
        /// Same Temp path and folder creation as GetPathAndFilename, without touching the session.
        /// </summary>
        private string GetPathDocument(string filename)
        {
            string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path + filename;
        }

        //get userroledetailsbyId
        [Route("UserRoleDetailsById")]
        [HttpPost]
        public string UserRoleDetailsById(int userInfoId)
        {
            // Runs af.pnt.s with the userInfoId appended and returns the untyped result rows as
            // JSON; errors give an empty string.
            string json = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    var list = (session.CreateSQLQuery(af.pnt.s + userInfoId.ToString()))
                                   .List();

                    json = JsonConvert.SerializeObject(list);
                }
                catch (Exception exx)
                {

                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        // ResetPassword

        [HttpPost]
        public string GetListReset()
        {
            // Lists every user in the table, with no plaza or project filter, as ID, UserName,
            // UserID and EmployeeCode. UserName is the first name, a space, then the middle and
            // last names with no space between them, so an empty middle name with "Ann" and "Lee"
            // gives "Ann Lee".
            string jsonData = "";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var result = session.Query<UserInfo>();
                    var list = result.Select(x => new { ID = x.ID, UserName = (x.FirstName + ' ' + x.MiddleName + x.LastName), UserID = x.UserID, EmployeeCode = x.EmployeeCode }).ToList();
                    jsonData = JsonConvert.SerializeObject(list);
                }
                catch (Exception exx)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Reset Password", HttpContext.Session.GetString("UserInfo"), exx.Message);
                }
                finally
                {
                    session.Close();
                }

            }
            return jsonData;
        }

        /// <summary>
        /// Resets the password of user id at the signed-in plaza. The checks run in this order:
        /// role policy on the new password, rejection when old and new are equal, then comparison
        /// of oldPassword with the decrypted stored one. On success the new password is encrypted
        /// with the existing key and committed; unlike SaveChangePass, no history row is written.
        /// </summary>
        [HttpPost]
        public string UpdateResetPassword(string newPassword, string oldPassword, int id)
        {
            int plazaId;
            string Message = string.Empty;
            CommonLibrary.CommonLibrary _CommonLibrary = new CommonLibrary.CommonLibrary();
            bool isReload = false;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    int loggedUserId = Convert.ToInt32(loginInfo.UserID);
                    plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    // SingleOrDefault gives null for an unknown id, and reading UserRoleID on the
                    // next line then throws, so the caller gets the "Error" alert carrying the
                    // exception message.
                    UserInfo mUserInfo = session.Query<UserInfo>().Where(x => x.ID == id && x.PlazaID == plazaId).SingleOrDefault();
                    string chkpass = CheckRolePasswordPolicy(mUserInfo.UserRoleID, newPassword, session);
                    if (chkpass != "ok")
                    {
                        return chkpass;
                    }

                    string actualPassword = "";
                    if (mUserInfo.SecurityKey == "")
                    {
                        actualPassword = _CommonLibrary.Decrypt(mUserInfo.Password);
                    }
                    else
                    {
                        actualPassword = _CommonLibrary.Decrypt(mUserInfo.Password, mUserInfo.SecurityKey);
                    }
                    if (oldPassword == newPassword)
                    {
                        return Message = "[{\"status\": \"alert\", \"Message\":\"You cannot reuse your last password. Please choose a new one.\"}]";
                    }
                    if (actualPassword == oldPassword)
                    {
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            mUserInfo.Password = _CommonLibrary.Encrypt(newPassword, mUserInfo.SecurityKey);
                            mUserInfo.SecurityKey = mUserInfo.SecurityKey;
                            mUserInfo.ModifyBy = loggedUserId;
                            mUserInfo.ModifyDate = DateTime.Now;
                            // Save on the loaded row does not insert a copy; Commit writes the
                            // changed fields.
                            session.Save(mUserInfo);
                            transaction.Commit();
                            // isReload is true only when the signed-in user resets their own
                            // password, and its text is appended to the message, giving "Password
                            // reset successfully.True".
                            if (loggedUserId == id)
                            {
                                isReload = true;
                            }
                            Message = "[{\"status\": \"success\", \"Message\":\"Password reset successfully." + isReload.ToString() + "\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Password reset successfully for UserID " + mUserInfo.UserID + ".", HttpContext.Session.GetString("UserInfo"), "");
                        }
                    }
                    else
                    {
                        Message = "[{\"status\": \"alert\", \"Message\":\"Old password does not match.\"}]";
                    }
                }
                catch (Exception exx)
                {
                    Message = "[{\"status\": \"alert\", \"Message\":\"Error  " + exx.Message + "\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Failed to reset password.", HttpContext.Session.GetString("UserInfo"), exx.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return Message;
        }

        /// <summary>
        /// Returns two date-only values as JSON: UserDate is today plus general parameter 3's day
        /// count, and PasswordDate is today plus parameter 2's, both formatted yyyy-MM-dd. Example:
        /// a DefaultValue of "90" for parameter 2 puts PasswordDate 90 days after today. A missing
        /// parameter or a non-numeric value throws, is logged, and an empty string is returned.
        /// </summary>
        [HttpPost]
        public string CheckUserDatePassword()
        {

            string json = string.Empty;
            DateTime offDate, offdateUser;

            string strJson = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    GeneralParam lstPasswordChangeDays = loginInfo.GeneralParamList.Where(x => x.ID == 3).FirstOrDefault();
                    GeneralParam lstPasswordValidDays = loginInfo.GeneralParamList.Where(x => x.ID == 2).FirstOrDefault();

                    offDate = DateTime.Now;
                    offDate = offDate.AddDays(Convert.ToInt32(lstPasswordValidDays.DefaultValue));
                    // Taking .Date drops the time of day, so the result depends only on the
                    // current date.
                    offDate = offDate.Date;
                    offdateUser = DateTime.Now;
                    offdateUser = offdateUser.AddDays(Convert.ToInt32(lstPasswordChangeDays.DefaultValue));
                    offdateUser = offdateUser.Date;

                    json = "{\"UserDate\": \"" + offdateUser.ToString("yyyy-MM-dd") + "\", \"PasswordDate\": \"" + offDate.ToString("yyyy-MM-dd") + "\"}";

                    json = json.Replace("T00:00:00", "");

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Failed to check password date.", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    json = "";
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// Returns "ok" when userPassword meets the policy of role rollid, otherwise a JSON alert
        /// meant to be returned to the client unchanged. The role must be active and approved, or
        /// "Please check user role." comes back. Roles with IsFloatRequired 1 need only 5
        /// characters; other roles need the minimum length from general parameter 45, which is
        /// skipped when that parameter is absent or not active and approved, and then the
        /// complexity pattern. Callers normally pass their own session; with none, one is opened
        /// here.
        /// </summary>
        public string CheckRolePasswordPolicy(int rollid, string userPassword, ISession session = null)
        {
            if (session == null)
            {
                session = NHibernateHelper.OpenSession();
            }
            SaveUserRole _SaveUserRole = session.Query<SaveUserRole>().Where(x => x.ID == rollid && x.Active == 1 && x.IsApproved == 1).FirstOrDefault();
            string Message = "[{\"status\": \"alert\", \"Message\":\"Error\"}]";
            bool flag = true;
            if (_SaveUserRole != null)
            {
                if (_SaveUserRole.IsFloatRequired != 1) //for UI chek password policy
                {

                    MGeneralParameters mGeneralParameters = session.Query<MGeneralParameters>().Where(x => x.ID == 45 && x.Active == 1 && x.IsApproved == 1).FirstOrDefault();
                    if (mGeneralParameters != null)
                    {
                        // Example: a DefaultValue of "8" rejects "Ab1!xyz" (7 characters) with the
                        // length alert and skips the pattern test.
                        if (userPassword.Length >= Convert.ToInt32(((ShowMGeneralParameters)mGeneralParameters).DefaultValue))
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                            Message = "[{\"status\": \"alert\", \"Message\":\"User password should be minimum " + ((ShowMGeneralParameters)mGeneralParameters).DefaultValue + " character(s) length.\"}]";
                        }
                    }
                    else
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        // The pattern needs at least one uppercase letter, one lowercase letter,
                        // one digit and one of # ? ! @ $ % ^ & * -, and four or more characters in
                        // total: "Abc1!" passes, while "abc1!" fails for lack of an uppercase
                        // letter.
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^(?=.*?[A-Z])(?=.*?[a-z])(?=.*?[0-9])(?=.*?[#?!@$%^&*-]).{4,}$");
                        bool isComplex = regex.IsMatch(userPassword);
                        if (isComplex)
                        {
                            Message = "ok";
                        }
                        else
                        {
                            // Complexity failures return the message held in af.jye.s.
                            Message = af.jye.s;
                        }
                    }

                }
                else//For Floating
                {
                    // Float roles are judged on length alone: "abcd" fails and "abcde" passes.
                    if (userPassword.Length < 5)
                    {
                        Message = "[{\"status\": \"alert\", \"Message\":\"User password should be minimum 5 character(s) length.\"}]";
                    }
                    else
                    {
                        Message = "ok";
                    }
                }
            }
            else
            {
                Message = "[{\"status\": \"alert\", \"Message\":\"Please check user role.\"}]";
            }
            return Message;
        }


        //maintain history
        public string SaveUserHistory(UserInfo userInfo, ISession session = null)
        {
            try
            {
                if (session == null)
                {
                    session = NHibernateHelper.OpenSession();
                }

                var ii = session.Query<UserInfo>().Where(x => x.ProjectID.Equals(1)).Max(x => (int?)x.ID);
            }
            catch (Exception ex)
            {

            }
            return "";
        }


        //---------update password history----------
        public string PasswordHistory(UserInfo updatePassword, string newPassword)
        {
            // Appends one password history row for a user in a session and transaction of its own,
            // so it commits independently of the caller. UserPWHID is the table-wide maximum plus
            // one, with null or 0 giving 1, and the password is stored encrypted with the user's
            // SecurityKey, the key SaveChangePass decrypts it with. Returns a success JSON string,
            // or an alert with the exception text after logging it.
            string Message = "[{\"status\": \"success\", \"Message\":\"Password changed successfully\"}]";
            CommonLibrary.CommonLibrary _CommonLibrary = new CommonLibrary.CommonLibrary();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        // The maximum is taken over all users, so history IDs form one sequence
                        // across the whole table.
                        var maxId = session.Query<UserPasswordHistory>().Max(x => (int?)x.UserPWHID);
                        UserPasswordHistory userPasswordHistory;
                        maxId = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                        userPasswordHistory = new UserPasswordHistory();
                        userPasswordHistory.ProjectID = updatePassword.ProjectID;
                        userPasswordHistory.PlazaID = updatePassword.PlazaID;
                        userPasswordHistory.UserInfoID = updatePassword.ID;
                        userPasswordHistory.UserPWHID = Convert.ToInt32(maxId);
                        userPasswordHistory.UserID = updatePassword.UserID;
                        userPasswordHistory.Password = _CommonLibrary.Encrypt(newPassword, updatePassword.SecurityKey);
                        userPasswordHistory.AddedDate = DateTime.Now;
                        session.SaveOrUpdate(userPasswordHistory);
                        transaction.Commit();
                    }
                }
                catch (Exception ex)
                {
                    Message = "[{\"status\": \"alert\", \"Message\":\"Password not changed\"" + ex.Message + "\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Failed to change password.", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return Message;
        }

        /// <summary>
        /// Adds or updates per-user page rights from a JSON list in one transaction. Each entry is
        /// matched on project, plaza, user, role, module, group and page: an unmatched entry is
        /// merged with the signed-in user as creator and an AddedDate one second after the previous
        /// entry's, while a matched row has its read, write, export and remove flags overwritten.
        /// Any failure rolls back all entries.
        /// </summary>
        [HttpPost]
        public string SaveUserRights(string userRightsDetail)
        {
            #region Var Declaration
            string Message = CommonMessage.SaveMessage;
            DateTime curentDateTime = DateTime.Now.AddSeconds(-1);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            #endregion Var Declaration
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        stringBuilder.AppendLine().AppendFormat("{0} |Add or remove rights for user.", DateTime.Now.ToString("HH:mm:ss.fff"));
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            return CommonMessage.Norights;
                        }
                        List<UserRightsDetail> UserRightsDetailList = JsonConvert
                                      .DeserializeObject<List<UserRightsDetail>>(userRightsDetail
                                          .Replace("\"", ""));
                        foreach (UserRightsDetail userRightsDetail1 in UserRightsDetailList)
                        {
                            // The first entry is stamped with the current time and each further
                            // entry one second later.
                            curentDateTime = curentDateTime.AddSeconds(1);
                            UserRightsDetail userRightsExist = session.Query<UserRightsDetail>().Where(x => x.ProjectID == userRightsDetail1.ProjectID && x.PlazaID == userRightsDetail1.PlazaID && x.UserID == userRightsDetail1.UserID && x.UserRoleID == userRightsDetail1.UserRoleID && x.ModuleID == userRightsDetail1.ModuleID && x.GroupID == userRightsDetail1.GroupID && x.PageID == userRightsDetail1.PageID).FirstOrDefault();
                            if (userRightsExist == null)
                            {
                                userRightsDetail1.AddedBy = loginInfo.UserID;
                                userRightsDetail1.AddedDate = curentDateTime;
                                session.Merge(userRightsDetail1);
                            }
                            else
                            {
                                userRightsExist.PRead = userRightsDetail1.PRead;
                                userRightsExist.PWrite = userRightsDetail1.PWrite;
                                userRightsExist.ExportExcel = userRightsDetail1.ExportExcel;
                                userRightsExist.ExportPDF = userRightsDetail1.ExportPDF;
                                userRightsExist.ExportHTML = userRightsDetail1.ExportHTML;
                                userRightsExist.PermisionRemove = userRightsDetail1.PermisionRemove;
                                // Only these six flags change on an existing row; its AddedBy and
                                // AddedDate stay as stored.
                                session.Update(userRightsExist);
                            }
                            stringBuilder.AppendLine().AppendFormat("{0} | modify rights for page id : {1}, and user id : {2} ", DateTime.Now.ToString("HH:mm:ss.fff"), userRightsDetail1.PageID, userRightsDetail1.UserID);
                        }
                        // A single commit after the loop makes the whole list succeed or fail
                        // together.
                        transaction.Commit();
                        Message = CommonMessage.SaveMessage;
                        stringBuilder.AppendLine().AppendFormat("{0} | user rights saved.", DateTime.Now.ToString("HH:mm:ss.fff"));
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "update user rights", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                    }
                    catch (Exception exx)
                    {
                        transaction.Rollback();
                        Message = CommonMessage.Failed;
                        stringBuilder.AppendLine().AppendFormat("{0} | {1}", DateTime.Now.ToString("HH:mm:ss.fff"), exx.ToString());
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Duplicate, "update user rights", HttpContext.Session.GetString("UserInfo"), stringBuilder.ToString());
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return Message;
        }

        /// <summary>
        /// Returns a role's page rights with a user's own rights layered on top. The query is
        /// af.phn.s followed by the user ID and a WHERE on the role ID; when userID is 0 no query
        /// runs and an empty string is returned.
        /// </summary>
        [HttpPost]
        public string Get_User_RoleDetails(int id, int userID = 0)
        {
            #region Var Declaration
            string json = string.Empty;
            string qry = string.Empty;
            #endregion Var Declaration
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        qry = af.phn.s + userID.ToString() + " WHERE urd.UserRoleID=" + id.ToString();
                        if (userID != 0)
                        {
                            // AliasToBean fills ShowUserRightsDetail properties by column alias,
                            // so the query's column names must match them.
                            IQuery rightsQuery = session.CreateSQLQuery(qry).SetResultTransformer(Transformers.AliasToBean<ShowUserRightsDetail>());
                            IList<ShowUserRightsDetail> rightList = rightsQuery.List<ShowUserRightsDetail>();
                            foreach (ShowUserRightsDetail I in rightList)
                            {
                                // Rows whose AddedDate is set have the role flags replaced by the
                                // user's P-prefixed values, with Active taking PPermisionRemove;
                                // rows without it keep the role's flags.
                                if (I.AddedDate != null)
                                {
                                    I.Read = I.PRead;
                                    I.Write = I.PWrite;
                                    I.ExportExcel = I.PExportExcel;
                                    I.ExportPDF = I.PExportPDF;
                                    I.ExportHTML = I.PExportHTML;
                                    I.Active = I.PPermisionRemove;
                                }
                            }
                            json = JsonConvert.SerializeObject(rightList);
                        }
                    }
                }
                catch (Exception exx)
                {
                    session.Transaction.Rollback();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Log, "add remove rights", HttpContext.Session.GetString("UserInfo"), exx.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }


        //setSessionURLnull
        [HttpPost]
        public string Updatefiles(string id)
        {
            // An id of "0" clears the pending image name left by Uploader, so the next
            // SaveUserInfo stores no new photo; any other id leaves it in place, and "ok" is
            // returned in every case.
            if (id == "0")
            {
                HttpContext.Session.SetString("imageUrl", "");
            }
            return "ok";
        }
    }
}
