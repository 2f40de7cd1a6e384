/*
 * Gathers shared helpers for the web controllers: checking a logged-in user's rights to the
 * current page against the database, opening pages or redirecting, running MySQL stored procedures
 * into DataSets, building numeric IDs from the clock, reading assembly attributes and screening
 * short query strings. OpenPage first resolves the page ID from the URL, then HasRight2 checks the
 * password and the right for that page and may rewrite loginInfo.PageId from the query result.
 * Several static fields, among them the class and payment lists and pageDetails, are shared by
 * every request and overwritten by whichever call runs last.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;

namespace RalleLor.TMS.Web.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    public partial class HelperController : Controller
    {
        /// <summary>
        /// Replaced as a whole by GetClass; being static, every request and thread sees the same
        /// list.
        /// </summary>
        public static List<SubClass> lstSubClass = new List<SubClass>();
        public static List<PaymentMeans> lstPayment = new List<PaymentMeans>();
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();

        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();

        /// <summary>
        /// Returns the active role-detail row for the session user's role, module and page, read
        /// from the LoginInfo kept as JSON in the session. ResetControl becomes 1 for user type 1
        /// and 0 otherwise, only when the page ID is positive. With no matching active row the
        /// result is null; when the lookup throws, the error is logged and the object created first
        /// is returned.
        /// </summary>
        [HttpPost]
        public RoleDetail Permisison()
        {
            RoleDetail objCRoleDetail = new RoleDetail();
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (loginInfo != null)
                    {
                        if (loginInfo.PageId > 0)
                        {
                            // This value survives only if the query below throws, because the
                            // query result replaces the object.
                            objCRoleDetail.ResetControl = loginInfo.UserTypeID.Equals(1) ? 1 : 0;
                        }
                    }

                    #region Get User Rights
                    objCRoleDetail = session.Query<RoleDetail>().Where(x => x.UserRoleID == loginInfo.RoleID
                               && x.ModuleID == loginInfo.ModuleID && x.FormID == loginInfo.PageId
                               && x.Active == 1).FirstOrDefault();
                    if (objCRoleDetail != null && loginInfo.PageId > 0)
                    {
                        objCRoleDetail.ResetControl = loginInfo.UserTypeID.Equals(1) ? 1 : 0;
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.system, "Helper Controller User permission", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return objCRoleDetail;
        }
        /// <summary>
        /// Pings only the address part: a value such as "host/8080" splits at the first slash into
        /// "host" and "8080", and the ICMP echo goes to "host" alone. True only for
        /// IPStatus.Success; a PingException gives false, while other exceptions reach the caller.
        /// </summary>
        public static bool PingMethod(string IpAddress)
        {
            bool pingstatus = false;
            string[] ipAndPort = IpAddress.Split(new char[] { '/' }, 2);
            string ip = ipAndPort[0];
            String port = ipAndPort.Length > 1 ? ipAndPort[1] : string.Empty;
            Ping ping = new Ping();
            try
            {
                PingReply pingReply = ping.Send(ip);
                if (pingReply.Status == IPStatus.Success)
                {
                    pingstatus = true;
                }
                else
                {
                    pingstatus = false;
                }
            }
            catch (PingException)
            {
                pingstatus = false;
            }
            return pingstatus;
        }
        /// <summary>
        /// Static JSON of the module matched by the latest OpenPage call from any user; Newtonsoft
        /// writes "null" when none matched.
        /// </summary>
        public static string pageDetails;
        /// <summary>
        /// Resolves the page ID from pageUrl, then lets HasRight2 choose between returning page and
        /// redirecting. A null loginInfo goes straight to the site root. If no module matches,
        /// loginInfo.PageId keeps its earlier value and that page is checked.
        /// </summary>
        public IActionResult OpenPage(IActionResult page, LoginInfo loginInfo, string pageUrl)
        {
            if (loginInfo != null)
            {
                // Page ID
                using (var session = NHibernateHelper.OpenSession())
                {
                    try
                    {
                        // Slashes are stripped from both sides before comparing, so
                        // "/Admin/Users/" matches "AdminUsers".
                        ModulesPage module = session.Query<ModulesPage>().Where(x =>
                        x.PageURL.Replace("/", "").Trim() == pageUrl.Replace("/", "").Trim()
                        ).FirstOrDefault();
                        if (module != null)
                        {
                            loginInfo.PageId = module.PageID;
                        }
                        // Set through the type, so it is shared process-wide, and set even when no
                        // module matched.
                        CommonLibrary.PageID = loginInfo.PageId;
                        pageDetails = JsonConvert.SerializeObject(module);
                    }
                    catch (Exception ex)
                    {
                        CommonLibrary.WriteLog(CommonLibrary.LogType.system, "Helper Controller open page", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
                AccessRight hasRight = HasRight2(loginInfo, RightType.Active, true);
                switch (hasRight)
                {
                    case AccessRight.Granted:
                        return page;
                    case AccessRight.Denied:
                        return Redirect("/Accessdenied");
                    // An expired password logs the user out with a flag in the query string;
                    // Denied and any other value go to the access-denied page.
                    case AccessRight.Expired:
                        return Redirect("/logout?password=expired");
                    default:
                        return Redirect("/Accessdenied");
                }
            }
            return Redirect("/");
        }

        /// <summary>
        /// Decides Granted, Denied or Expired for one right on loginInfo.PageId. For password
        /// logins with checkPasswordExpired set, the stored password, decrypted with its
        /// SecurityKey when one exists, must equal the decrypted session password; any difference
        /// yields Expired and skips the rights query. Otherwise the first row of the permission
        /// query decides; no row, no matching user or any exception leaves Denied and logs the
        /// query or error.
        /// </summary>
        public static AccessRight HasRight2(LoginInfo loginInfo, RightType rightType, bool checkPasswordExpired = true)
        {
            AccessRight retVal = AccessRight.Denied;
            if (loginInfo != null)
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    try
                    {
                        var str = "";
                        // Password Expire
                        if (loginInfo.IsLoginWithThumb.Equals(false))
                        {
                            if (checkPasswordExpired)
                            {
                                // The filter runs in the database and the projection in memory
                                // after ToList; with no matching user dbPassInfo is null and the
                                // next line throws into the catch.
                                var dbPassInfo = session.Query<UserInfo>()
                                .Where(x => x.UserID.ToLower() == loginInfo.Username.ToLower()
                              && x.PlazaID == loginInfo.PlazaID).ToList().Select(x => new { x.Password, x.SecurityKey }).FirstOrDefault();
                                CommonLibrary commonLibrary = new CommonLibrary();
                                str = "";
                                if (dbPassInfo.SecurityKey == null)
                                {
                                    str = commonLibrary.Decrypt(dbPassInfo.Password);
                                }
                                else
                                {
                                    str = commonLibrary.Decrypt(dbPassInfo.Password, dbPassInfo.SecurityKey);
                                }
                                string str1 = commonLibrary.Decrypt(loginInfo.Password);
                                if (str != str1)
                                {
                                    retVal = AccessRight.Expired;
                                }
                            }
                        }
                        if (retVal != AccessRight.Expired)
                        {
                            string strRightType = Enum.GetName(typeof(RightType), rightType);
                            // Three rights use other column names: PageRead becomes "PRead",
                            // PageWrite "PWrite" and Active "PermisionRemove"; the export rights
                            // pass through unchanged.
                            string strCol = Enum.GetName(typeof(RightType), rightType) == "PageRead" ? "PRead" : (Enum.GetName(typeof(RightType), rightType) == "PageWrite" ? "PWrite" : (Enum.GetName(typeof(RightType), rightType) == "Active" ? "PermisionRemove" : Enum.GetName(typeof(RightType), rightType)));
                            #region Get User Rights
                            // Fills placeholders {0} to {4} with user ID, role ID, page ID, right
                            // name and column name, in that order.
                            string query = String.Format(SQLQuery.GetUserPermission, loginInfo.UserID, loginInfo.RoleID, loginInfo.PageId, strRightType, strCol);
                            var user = session.CreateSQLQuery(query).List();
                            if (user.Count > 0)
                            {
                                // Each row is an object[]: when column 3 holds a value, column 2
                                // gives the flag, otherwise column 0 does; Convert.ToBoolean
                                // treats nonzero numbers as true.
                                if (((object[])user[0])[3] != null)
                                    retVal = Convert.ToBoolean(((object[])user[0])[2]) ? AccessRight.Granted : AccessRight.Denied;
                                else
                                    retVal = Convert.ToBoolean(((object[])user[0])[0]) ? AccessRight.Granted : AccessRight.Denied;

                                // Column 1 overwrites PageId on the caller's LoginInfo object, so
                                // later checks with that object use this page.
                                loginInfo.PageId = Convert.ToInt32(((object[])user[0])[1]);
                            }
                            else
                            {
                                CommonLibrary.WriteLog(CommonLibrary.LogType.system, "Helper Controller- rights", loginInfo.LoginID, query);
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonLibrary.WriteLog(CommonLibrary.LogType.system, "Helper Controller- rights", loginInfo.LoginID, ex.Message);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Right types
        /// </summary>
        public enum RightType
        {
            /// <summary>
            /// Member names, not numbers, reach the permission query through Enum.GetName, so
            /// renaming one changes the SQL text.
            /// </summary>
            PageRead,
            PageWrite,
            ExportExcel,
            ExportPDF,
            ExportHTML,
            Active,

        }
        /// <summary>
        /// A value as text inside a single-quoted SQL string: backslashes and quotes doubled.
        /// </summary>
        public static string SqlText(object value)
        {
            // For example O'Brien becomes O''Brien and a\b becomes a\\b; null stays null rather
            // than empty text.
            return value == null ? null : value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// The server address and short names of the given plaza, read on each request.
        /// </summary>
        public static GetPlazaPath PlazaPath(int plazaId)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // Column aliases must match GetPlazaPath's property names for AliasToBean; an
                // empty result makes the [0] index throw, and nothing here catches it.
                return session.CreateSQLQuery(string.Format(RalleLor.TMS.CommonLibrary.Validation.MasterQuery.GetPlazaPath, plazaId)).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>()).List<GetPlazaPath>()[0];
            }
        }
        /// <summary>
        /// A new unique name, with the file's own extension, for an uploaded image; null where the
        /// file is no image (.jpg, .jpeg, .png, .gif, .bmp).
        /// </summary>
        public static string UniqueImageName(string fileName)
        {
            // GetExtension keeps the dot and lowering makes the check case-insensitive:
            // "Photo.JPG" yields 32 hex digits plus ".jpg", while "notes" or "a.pdf" yield null.
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            return new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(extension) ? Guid.NewGuid().ToString("N") + extension : null;
        }
        /// <summary>
        /// Whether an uploaded document would be served to the browser as a page (HTML or XML);
        /// documents may otherwise be of any kind.
        /// </summary>
        public static bool IsServedAsPage(string fileName)
        {
            // Content types come from ASP.NET Core's extension table; an unknown extension leaves
            // contentType null and gives false. ".htm" (text/html) and ".svg" (image/svg+xml) give
            // true, ".pdf" false.
            new Microsoft.AspNetCore.StaticFiles.FileExtensionContentTypeProvider().TryGetContentType(fileName, out string contentType);
            return contentType != null && (contentType.Contains("html") || contentType.EndsWith("xml"));
        }
        /// <summary>
        /// Expired and Denied both become false here, as does a null loginInfo.
        /// </summary>
        public static bool HasRight(LoginInfo loginInfo, RightType rightType)
        {
            bool retVal = false;
            if (loginInfo != null)
            {
                AccessRight ar = HasRight2(loginInfo, rightType);
                retVal = (ar == AccessRight.Granted);
            }
            return retVal;
        }
        #region Execute Stored procedure
        /// <summary>
        /// Parameter required for calling store procedure
        /// </summary>
        public class Parameter
        {
            /// <summary>
            /// Name without the "@", which ExecuteSp prepends.
            /// </summary>
            public string Param { get; set; }

            public string Value { get; set; }

            /// <summary>
            /// Matched case-insensitively after trimming, so " Int32 " selects Int32; names outside
            /// ExecuteSp's switch fall back to String.
            /// </summary>
            public string DbType { get; set; }

            public bool IsOutput { get; set; }
        }

        /// <summary>
        /// Function for calling store procedure
        /// </summary>
        /// <param name="spName">SP name</param>
        /// <param name="spParam">SP parameters</param>
        /// <returns>return dataset</returns>
        public static System.Data.DataSet ExecuteSp(string spName, List<Parameter> spParam)
        {
            // Runs spName and fills a DataSet with one table per returned result set. Progress
            // lines collect in an audit text logged after a successful run; a failure is logged
            // with message, stack trace and inner exception, and the DataSet as filled so far is
            // returned.
            System.Data.DataSet retVal = new System.Data.DataSet();
            StringBuilder auditReportInfo = new StringBuilder();
            try
            {

                var dbType = Config.DbType;

                switch (dbType)
                {
                    case DbConnectionType.MySql:
                        using (MySql.Data.MySqlClient.MySqlConnection mySqlcon =
                            new MySql.Data.MySqlClient.MySqlConnection(Config.ConString))
                        {
                            using (MySql.Data.MySqlClient.MySqlCommand mySqlCmd = new MySql.Data.MySqlClient.MySqlCommand(spName, mySqlcon))
                            {
                                mySqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                                // In seconds: a procedure may run fifteen minutes.
                                mySqlCmd.CommandTimeout = 900;
                                List<MySql.Data.MySqlClient.MySqlParameter> param = new List<MySql.Data.MySqlClient.MySqlParameter>();
                                foreach (var item in spParam)
                                {
                                    MySql.Data.MySqlClient.MySqlDbType dataType = MySql.Data.MySqlClient.MySqlDbType.String;
                                    // A null DbType throws here; the outer catch logs it and the
                                    // empty DataSet is returned.
                                    switch (item.DbType.ToLower().Trim())
                                    {
                                        case "int32":
                                            dataType = MySql.Data.MySqlClient.MySqlDbType.Int32;
                                            break;
                                        case "int64":
                                            dataType = MySql.Data.MySqlClient.MySqlDbType.Int64;
                                            break;
                                        case "string":
                                            dataType = MySql.Data.MySqlClient.MySqlDbType.String;
                                            break;
                                        case "date":
                                            dataType = MySql.Data.MySqlClient.MySqlDbType.Date;
                                            break;
                                        case "doube":
                                            dataType = MySql.Data.MySqlClient.MySqlDbType.Double;
                                            break;
                                        case "datetime":
                                            dataType = MySql.Data.MySqlClient.MySqlDbType.DateTime;
                                            break;

                                    }
                                    param.Add(new MySql.Data.MySqlClient.MySqlParameter
                                    {
                                        MySqlDbType = dataType,
                                        ParameterName = "@" + item.Param,
                                        Value = item.Value

                                    });
                                }

                                #region Audit log
                                auditReportInfo.AppendLine().AppendFormat("{0} report parameters added : {1}", DateTime.Now.ToString("HH:mm:ss.ffff"), spParam.Count);
                                // add parameters
                                mySqlCmd.Parameters.AddRange(param.ToArray());
                                #endregion

                                #region Audit log
                                auditReportInfo.AppendLine().AppendFormat("{0} Call procedure : {1}", DateTime.Now.ToString("HH:mm:ss.ffff"), spName);
                                #endregion

                                // Get report data
                                using (MySql.Data.MySqlClient.MySqlDataAdapter mySqlAdp = new MySql.Data.MySqlClient.MySqlDataAdapter(mySqlCmd))
                                {
                                    mySqlAdp.Fill(retVal);

                                    #region Audit log
                                    auditReportInfo.AppendLine().AppendFormat("{0} Data return from database. table count : {1}", DateTime.Now.ToString("HH:mm:ss:ffff"), retVal.Tables.Count);
                                    #endregion
                                }
                            }
                        }

                        CommonLibrary.WriteLog(CommonLibrary.LogType.StoreProcedure, auditReportInfo.ToString());
                        break;
                    case DbConnectionType.Oracle:
                        break;
                    case DbConnectionType.PostgreSQL:
                        break;
                    case DbConnectionType.SqlServer:
                        break;
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {
                CommonLibrary.WriteLog(CommonLibrary.LogType.StoreProcedure, "Failed to Call Procedure '" + spName + "'", ex.Message + ex.StackTrace + ex.InnerException);
            }
            return retVal;
        }
        #endregion

        /// <summary>
        /// Builds a number from the local clock: allowTick 0 gives twelve digits in yyMMddHHmmss
        /// form, 1 appends five tick digits, any other value gives 0. With allowTick 0, two calls
        /// in the same second return the same number.
        /// </summary>
        public static long GetAutoIncrementNumber(int allowTick = 1)
        {
            string number = "0";
            try
            {
                if (allowTick == 0)
                {
                    number = DateTime.Now.ToString("yyMMddHHmmss");
                }
                else if (allowTick == 1)
                {
                    // Substring(len - 6, 5) takes the five digits before the last: ticks ending
                    // ...1234567 give "23456", making 17 digits, within long's range. Now is read
                    // several times, so the tick digits may come from a slightly later instant.
                    number = DateTime.Now.ToString("yyMMddHHmmss") + DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 6, 5);
                }
                return Convert.ToInt64(number);
            }
            catch
            { return 0; }
        }
        public partial class AssemblyInfo
        {
            /// <summary>
            /// Each property reads an attribute of the assembly holding this code; when that
            /// attribute is absent, the selector receives null and throws.
            /// </summary>
            public static string Company
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyCompanyAttribute>(a => a.Company);
                }
            }

            public static string Product
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyProductAttribute>(a => a.Product);
                }
            }

            public static string Copyright
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyCopyrightAttribute>(a => a.Copyright);
                }
            }

            public static string Trademark
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyTrademarkAttribute>(a => a.Trademark);
                }
            }

            public static string Title
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyTitleAttribute>(a => a.Title);
                }
            }

            public static string Description
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyDescriptionAttribute>(a => a.Description);
                }
            }
            public static string Configuration
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyDescriptionAttribute>(a => a.Description);
                }
            }

            public static string FileVersion
            {
                get
                {
                    return GetExecutingAssemblyAttribute<AssemblyFileVersionAttribute>(a => a.Version);
                }
            }

            public static Version Version
            {
                get
                {
                    return Assembly.GetExecutingAssembly().GetName().Version;
                }
            }

            public static string VersionFull
            {
                get
                {
                    return Version.ToString();
                }
            }

            public static string VersionMajor
            {
                get
                {
                    return Version.Major.ToString();
                }
            }
            public static string VersionMinor
            {
                get
                {
                    return Version.Minor.ToString();
                }
            }
            public static string VersionBuild
            {
                get
                {
                    return Version.Build.ToString();
                }
            }
            public static string VersionRevision
            {
                get
                {
                    return Version.Revision.ToString();
                }
            }

            private static string GetExecutingAssemblyAttribute<T>(Func<T, string> value) where T : Attribute
            {
                T attribute = (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
                return value.Invoke(attribute);
            }
        }


        /// <summary>
        /// Creates wwwroot/Upload/&lt;folderPath&gt; under the process working directory, with any
        /// missing parents, and returns true; CreateDirectory exceptions reach the caller. The
        /// folder lands in the app's wwwroot only when the process starts in its content root.
        /// </summary>
        public static bool CreateUserDefineFolder(string folderPath)
        {
            bool returnValue = true;

            #region Create Directory
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                string ImageFolderpath = Environment.CurrentDirectory + "/wwwroot/Upload/" + folderPath + "/";
                //Create User Directory
                if (!Directory.Exists(ImageFolderpath))
                {

                    Directory.CreateDirectory(ImageFolderpath);
                }
                returnValue = true;
            }
            else
            {
                folderPath.Replace("/", "\\");
                string ImageFolderpath = Environment.CurrentDirectory + "\\wwwroot\\Upload\\" + folderPath + "\\";
                //Create User Directory
                if (!Directory.Exists(ImageFolderpath))
                {
                    Directory.CreateDirectory(ImageFolderpath);
                }
                returnValue = true;
            }
            #endregion
            return returnValue;
        }



        /// <summary>
        /// Asks the login-status API about UserID and returns the answer as an int. A reply other
        /// than 202 Accepted, or a failed call, yields 0; a non-integer body makes Convert throw
        /// and the catch returns -1.
        /// </summary>
        public static int GetLoginStatus(string UserID)
        {
            int LoginStatus = -1;
            try
            {

                string ApiPath = string.Empty;
                // Joined without a separator, so PassValidatePath must end with "/".
                ApiPath = Config.PassValidatePath + "api/GetLoginStatus";
                bool IsValid = false;
                string res = PostDataToApiLoginStatus(ApiPath, UserID, out IsValid);
                if (IsValid == true)
                {
                    LoginStatus = Convert.ToInt32(res);
                }
                else
                {
                    LoginStatus = Convert.ToInt32(res);
                }
            }
            catch { }

            return LoginStatus;

        }




        /// <summary>
        /// Posts Result as UTF-8 text/plain and blocks until the reply arrives. Only 202 Accepted
        /// counts: the body is returned and IsValid set; any other status or exception returns "0"
        /// with IsValid false.
        /// </summary>
        private static string PostDataToApiLoginStatus(string ApiPath, string Result, out bool IsValid)
        {
            IsValid = false;
            string result = "0";
            try
            {
                // A process-wide static setting, changed on every call.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (var httpClient = new HttpClient())
                {
                    var content = new StringContent(Result,
                                Encoding.UTF8,
                                "text/plain");

                    var response = httpClient.PostAsync(ApiPath, content);
                    response.Wait();
                    HttpResponseMessage responseMessage = response.Result;
                    if (responseMessage.StatusCode.Equals(HttpStatusCode.Accepted))
                    {
                        result = response.Result.Content.ReadAsStringAsync().Result;
                        IsValid = true;
                    }
                }

            }
            catch (Exception e)
            { }
            return result;
        }

        /// <summary>
        /// Returns userDatetime unchanged; its effect is switching the current thread's culture and
        /// UI culture to an en-US copy with yyyy-MM-dd short dates and HH:mm:ss times, so later
        /// formatting and parsing on that thread follow these patterns.
        /// </summary>
        public static DateTime GetFormalDateTime(DateTime userDatetime)
        {
            var culture = new CultureInfo("en-US", true);
            culture.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            return userDatetime;
        }
        /// <summary>
        /// Reloads lstSubClass from SQLQuery.GetClass; on failure the error is logged and the
        /// previous list stays. The bool returned stays false either way.
        /// </summary>
        public static bool GetClass()
        {
            bool returnValue = false;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // String.Format without arguments still parses braces, so the query text may
                    // hold only doubled braces.
                    string query = String.Format(SQLQuery.GetClass);
                    IQuery _rows = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<SubClass>());
                    lstSubClass = _rows.List<SubClass>().ToList();
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.system, "Get class", "", ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Same reload pattern as GetClass, filling lstPayment; the bool returned stays false.
        /// </summary>
        public static bool GetPaymentMean()
        {
            bool returnValue = false;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = String.Format(SQLQuery.GetPayment);
                    IQuery _rows = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<PaymentMeans>());
                    lstPayment = _rows.List<PaymentMeans>().ToList();
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.system, "Helper", "", ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// allowTick chooses among three layouts; other values, or text that does not convert to a
        /// long, give 0.
        /// </summary>
        public static long GenerateOperationShift(string operationDate, int plazaID, int laneID, int allowTick = 0)
        {
            #region MyRegion Operation Shift
            string number = "0";
            try
            {
                if (allowTick == 0)
                {
                    // operationDate must be digits; plaza 5 and lane 12 append "0512". PadLeft
                    // only pads, so plaza 123 adds three digits and an overlong total overflows to
                    // 0.
                    number = operationDate + plazaID.ToString().PadLeft(2, '0') + laneID.ToString().PadLeft(2, '0');
                }
                else if (allowTick == 1)
                {
                    number = DateTime.Now.ToString("yyMMddHHmmss") + DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 6, 5);
                }
                else if (allowTick == 2)
                {
                    // Day-first timestamp plus a two-digit lane: fourteen digits, distinct per
                    // lane only to the second.
                    number = DateTime.Now.ToString("ddMMyyHHmmss") + laneID.ToString().PadLeft(2, '0');
                }
                return Convert.ToInt64(number);
            }
            catch
            { return 0; }
            #endregion
        }
        public static long GenerateLaneTransaction(int projectID, int plazaID, int laneID, int shiftID, string selectedDate = null, int allowTick = 0)
        {
            #region Lane Transaction
            string number = "0";
            try
            {
                //Tick 0 as per manual method
                //Tick 1 as per Tick Method
                if (allowTick == 0)
                {
                    // Only laneID is padded: project 1, plaza 5, lane 3, shift 2 and selectedDate
                    // "0101" give 150320101; a null selectedDate adds nothing.
                    number = projectID.ToString() + plazaID.ToString() + laneID.ToString().PadLeft(2, '0') + shiftID.ToString() + selectedDate;
                }
                else if (allowTick == 1)
                {
                    // Plaza, twelve date digits and five tick digits: plaza 93 or higher makes 19
                    // digits above long.MaxValue, and any three-digit plaza makes 20, so Convert
                    // throws and 0 is returned.
                    number = plazaID.ToString() + DateTime.Now.ToString("ddMMyyHHmmss") + DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 6, 5);
                }
                return Convert.ToInt64(number);
            }
            catch
            { return 0; }
            #endregion
        }
        public static long GenerateHTransaction(int plazaID, int laneID, int shiftID)
        {
            #region
            string number = "0";
            try
            {

                // Sixteen digits: yyMMddHHmmss plus four tick digits from Substring(len - 5, 4),
                // skipping the last digit.
                number = DateTime.Now.ToString("yyMMddHHmmss") + DateTime.Now.Ticks.ToString().Substring(DateTime.Now.Ticks.ToString().Length - 5, 4);

                return Convert.ToInt64(number);
            }
            catch
            { return 0; }
            #endregion
        }



        /// <summary>
        /// Validate the query
        /// </summary>
        /// <param name="query">query string</param>
        /// <returns>true or false</returns>
        public static bool IsValidQuery_whitelist(string query)
        {
            // Accepts only text made wholly of letters. Two or more semicolons, or one with over
            // one character on each side, fail early; any other semicolon fails Char.IsLetter.
            // "abc" passes, "abc;" and "a b" fail, an empty string passes since All is true for no
            // characters, and a null query throws in Split so the catch returns false.
            bool retVal = false;
            try
            {
                string[] splitString = query.Split(';');
                if (splitString.Length > 2)
                {
                    return false;
                }
                else
                {
                    if (splitString.Length > 1 && splitString[0].Trim().Length > 1 && splitString[1].Trim().Length > 1)
                    {
                        return false;
                    }
                    else
                        retVal = query.All(Char.IsLetter);
                }
            }
            catch
            {
                // do nothing
            }

            return retVal;
        }

        /// <summary>
        /// Validate the query
        /// </summary>
        /// <param name="query">query string</param>
        /// <returns>true or false</returns>
        public static bool IsValidQuery_blacklist(string query)
        {
            // Same semicolon rules, then rejects text containing any listed fragment, by
            // case-sensitive substring: "drop table" and "for x" fail, while "DROP table" and
            // "color" pass. An empty query passes; a null query throws in Split and the catch
            // keeps the initial true.
            bool retVal = true;
            try
            {
                string[] splitString = query.Split(';');
                if (splitString.Length > 2)
                {
                    return false;
                }
                else
                {
                    if (splitString.Length > 1 && splitString[0].Trim().Length > 1 && splitString[1].Trim().Length > 1)
                    {
                        return false;
                    }
                    else
                    {
                        string[] listOfKeyword = { "drop ", "delete ", "like ", "%", "'", "or ", "|| ", ";", "--", "*", "select ", "1=1" };
                        foreach (var item in listOfKeyword)
                        {
                            if (query.Contains(item))
                            {
                                return false;
                            }
                        }
                    }
                }

            }
            catch
            {
                // do nothing
            }

            return retVal;

        }

    }
}
