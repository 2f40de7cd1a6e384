/*
 * Serves the float-assign page and a set of POST actions that read and write shift token (float)
 * records through NHibernate, returning JSON text or message strings. Most actions read the
 * LoginInfo object stored in the HTTP session and resolve the plaza from it: single-plaza projects
 * use the login plaza, and multi-plaza projects use the posted plaza, often falling back to the
 * login plaza when it is zero. Read actions open a session, run a native SQL or LINQ query,
 * reshape the rows for display and serialize them. CreateToken and CancelTransaction each work
 * inside one transaction: they write or cancel shift token headers and footers, and move amounts
 * out of or back into the current balance header and footer rows. Most actions catch exceptions,
 * log them through CommonLibrary.WriteLog, and answer with an empty string or a failure message.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    /// <summary>
    /// MVC controller with no fields, so all per-user context comes from the session-stored
    /// LoginInfo. Each action that opens its own NHibernate session closes it in a finally block.
    /// </summary>
    public class FloatAssignController : Controller
    {

        #region "View"

        /// <summary>
        /// Renders the page unless the IsSystemNormal general parameter holds "0", in which case
        /// the user is redirected to /SystemMode. When LoginInfo is absent, the null-conditional
        /// chain leaves GeneralParamRo null, so the comparison is false and the page path is taken.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            GeneralParam GeneralParamRo = loginInfo?.GeneralParamList.Where(x => x.ID == (int)GeneralParamterType.IsSystemNormal).SingleOrDefault();
            if (GeneralParamRo?.DefaultValue == "0")
            {
                HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                return Redirect("/SystemMode");
            }

            IActionResult loginFooter = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // Written back after OpenPage has received loginInfo, so the session keeps whatever
            // state the object holds once that call returns.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return loginFooter;
        }
        #endregion
        #region "Function"
        /// <summary>
        /// Returns the float list for a date range as JSON, or Queries.NoRecordsFound when the
        /// query yields no rows. parameterList carries the from and to dates joined by an
        /// underscore. If an exception occurs, the error is logged and the caller receives an empty
        /// string.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0, string parameterList = "")
        {
            string result = string.Empty;
            string jsonresult = string.Empty;
            string whereClause = string.Empty;
            StringBuilder squery = new StringBuilder();
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var logindata = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var GeneralParamCDate = logindata.GeneralParamList.Where(a => a.ID == (int)GeneralParamterType.TransactionDays).SingleOrDefault();
                    var selectedDate = "";
                    DateTime date = DateTime.Now.AddDays(-(int.Parse(GeneralParamCDate.DefaultValue)));
                    selectedDate = date.ToString("yyyy-MM-dd");
                    // A value of the form yyyy-MM-dd_yyyy-MM-dd splits into the from-date at index
                    // 0 and the to-date at index 1.
                    string[] selectedvalues = parameterList.Split("_");
                    // Splitting an empty string yields a single empty element, which would make
                    // index 1 below out of range. The array is therefore replaced with two copies
                    // of today's date, so the list defaults to today only.
                    if (parameterList == "")
                    {
                        selectedvalues = new string[2]; selectedvalues[0] = DateTime.Now.Date.ToString("yyyy-MM-dd"); selectedvalues[1] = DateTime.Now.Date.ToString("yyyy-MM-dd");
                    }
                    if (logindata.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        // The clause starts with the plaza ID itself, appended directly after the
                        // text of Queries.ShowFloatAssignList. The IDs are inlined, while the date
                        // bounds go in as the named parameters :fromDate and :toDate, compared
                        // against TSTDateTime cast to a date. Rows with UserInfoID of 2 or less
                        // are excluded, and the newest rows come first.
                        whereClause = $"{logindata.PlazaID} and ptuk.PlazaID = {logindata.PlazaID} AND st.ProjectID = {logindata.ProjectID} AND CAST(TSTDateTime as date) BETWEEN :fromDate AND :toDate   AND ui.UserInfoID > 2 ORDER BY TSTDateTime DESC";
                    }
                    else if(logindata.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                       // A zero plazaID means no plaza was chosen, so the login plaza is used for
                       // both plaza conditions.
                       if(plazaID == 0) { plazaID = logindata.PlazaID; }
                        whereClause = string.Empty;
                        whereClause = $"{plazaID} and ptuk.PlazaID = {plazaID} AND st.ProjectID = {logindata.ProjectID} AND CAST(TSTDateTime as date) BETWEEN :fromDate AND :toDate     AND ui.UserInfoID > 2 ORDER BY TSTDateTime DESC";
                    }
                    // Each row is mapped by column alias onto a ShowShiftTokenHeaderUI property of
                    // the same name. The date parameters are the strings taken from parameterList.
                    var results = session.CreateSQLQuery(squery.Append(Queries.ShowFloatAssignList).Append(whereClause).ToString()).SetParameter("fromDate", selectedvalues[0]).SetParameter("toDate", selectedvalues[1]).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(ShowShiftTokenHeaderUI)));
                    IList<ShowShiftTokenHeaderUI> result1 = results.List<ShowShiftTokenHeaderUI>();
                    foreach (var header in result1)
                    {
                        // Display fields are derived per row. The three name parts are joined with
                        // single spaces, so a blank middle name leaves two spaces. IsCancel 1
                        // becomes "Yes" and any other value "No", and IsShiftTokenUsed 0 becomes
                        // "Not Used" and any other value "Used".
                        header.Name = header.FirstName + " " + header.MiddleName + " " + header.LastName;
                        header.CancelStatus = header.IsCancel == 1 ? "Yes" : "No";
                        // The numeric header ID is also copied into a string field. SDate is
                        // formatted with quoted slashes, so the output is day/month/year whatever
                        // the culture's date separator is.
                        header.STSTHID = Convert.ToString(header.TSTHID);
                        header.Date = ((DateTime)header.SDate).ToString("dd'/'MM'/'yyyy");
                        header.FloatUse = header.IsShiftTokenUsed == 0 ? "Not Used" : "Used";
                    }
                    if (result1.Count > 0)
                    {
                        jsonresult = JsonConvert.SerializeObject(result1.ToList());
                        // Json.NET writes a midnight DateTime with a trailing T00:00:00. Removing
                        // that text leaves only the date part for such values, while times other
                        // than midnight are left as serialized.
                        jsonresult = jsonresult.Replace("T00:00:00", "");
                    }
                    else if (result1.Count == 0)
                    {
                        jsonresult = Queries.NoRecordsFound;
                    }
                }
                catch(Exception ex)
                {
                    // Only the full exception text is logged here; jsonresult stays empty, and
                    // that empty string is what the caller receives.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonresult;
        }

        /// <summary>
        /// Lists the users whose latest non-cancelled float matches a date, shift and plaza,
        /// excluding the logged-in user, as JSON. General parameter 7 chooses between two where
        /// clauses. With the value "0", the extra filter on the mr operation date and shift is left
        /// out.
        /// </summary>
        [HttpPost]
        public string GetFloatUser(DateTime selectedDate, int shiftID , int plazaID = 0)
        {
            string result = string.Empty;

            var whereclause = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string AvoidDirectToken = string.Empty;
                    // The cancel filter is written per database. On MySQL, ifnull lets a null
                    // IsShiftTokenCancel count as 0, while on SQL Server only an exact 0 passes.
                    // For any other DbType the filter is an empty string, so cancelled tokens are
                    // not filtered out.
                    if (Config.DbType == DbConnectionType.MySql)
                    {
                        AvoidDirectToken = " AND ifnull(st.IsShiftTokenCancel,0) = 0 ";
                    }
                    else if (Config.DbType == DbConnectionType.SqlServer)
                    {
                        AvoidDirectToken = " AND st.IsShiftTokenCancel = 0";
                    }

                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var GeneralParamCDate = loginInfo.GeneralParamList.Where(x => x.ID == 7).SingleOrDefault();
                    // The en-US culture makes the yyyy-MM-dd text use the Gregorian calendar and
                    // Western digits regardless of the server culture. This matters because the
                    // date is inlined into the SQL as a quoted literal.
                    var selecteddate = selectedDate.ToString("yyyy-MM-dd", new CultureInfo("en-US"));
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        // For multi-plaza projects, zero falls back to the login plaza, and any
                        // other value is used as posted.
                        plazaID = plazaID == 0 ? loginInfo.PlazaID : plazaID;
                    }
                    if (GeneralParamCDate.DefaultValue == "0")
                    {
                        // The correlated subquery picks, for each user, the largest TSTDateTime
                        // among that user's tokens for this plaza and project, with the cancel
                        // filter applied. Only the token row carrying that latest timestamp can
                        // match. Shift, date, project and plaza are inlined into the text.
                        whereclause = $@" AND ust.Date = '{selecteddate}' AND ShiftID = {shiftID} AND uit.ShiftID =  {shiftID} AND uit.TSTDateTime = (SELECT MAX(TSTDateTime) FROM tamsshifttoken WHERE tamsshifttoken.UserId = ust.UserId AND tamsshifttoken.PlazaID = {plazaID} AND tamsshifttoken.ProjectID = {loginInfo.ProjectID} {AvoidDirectToken} ) AND pl.ProjectID =  {loginInfo.ProjectID}  AND ui.PlazaID={plazaID}  ORDER BY ui.UserRoleID, ui.UserID";
                    }
                    else
                    {

                        // This is the same clause as above, plus mr.OperationDate and
                        // mr.OperationShiftID. So when parameter 7 is anything other than "0", a
                        // user also needs an operation record for the selected date and shift.
                        whereclause = $@" AND ust.Date = '{selecteddate}' AND ShiftID = {shiftID} AND uit.ShiftID =  {shiftID} AND uit.TSTDateTime = (SELECT MAX(TSTDateTime) FROM tamsshifttoken WHERE tamsshifttoken.UserId = ust.UserId AND tamsshifttoken.PlazaID = {plazaID} AND tamsshifttoken.ProjectID = {loginInfo.ProjectID} {AvoidDirectToken} ) AND pl.ProjectID =  {loginInfo.ProjectID}  AND ui.PlazaID={plazaID} and mr.OperationDate='{selecteddate}' and  mr.OperationShiftID={shiftID} ORDER BY ui.UserRoleID, ui.UserID";
                    }
                    var results = session.CreateSQLQuery(Queries.GetFloatUsersOne+whereclause).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(ShowFloatUserInfo)));
                    IList<ShowFloatUserInfo> result1 = results.List<ShowFloatUserInfo>();
                    foreach (var header in result1)
                    {
                        header.Name = header.FirstName + " " + header.MiddleName + " " + header.LastName;
                        header.STSTHID = Convert.ToString(header.TSTHID);
                    }
                   
                    // Rows whose ID equals the caller's UserID are removed before serialization,
                    // so the caller's own row is left out of the list.
                    var removelogineduser = result1.Where(a => a.ID != loginInfo.UserID).ToList();
                    result = JsonConvert.SerializeObject(removelogineduser);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the active OperationConfig rows for the caller's project and a plaza, ordered by
        /// OCOrder. Single-plaza projects use the login plaza. Multi-plaza projects use plazaID
        /// exactly as posted, with no fallback, so zero only matches rows stored with PlazaID 0.
        /// Any other project type returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetOperationConfigDetail(int plazaID = 0)
        {
            string result = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        var results = session.Query<OperationConfig>().Where(a => a.PlazaID == loginInfo.PlazaID && a.ProjectID == loginInfo.ProjectID && a.Active == 1).OrderBy(x => x.OCOrder).ToList();
                        result = JsonConvert.SerializeObject(results);
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        var results = session.Query<OperationConfig>().Where(a => a.PlazaID == plazaID && a.ProjectID == loginInfo.ProjectID && a.Active == 1).OrderBy(x => x.OCOrder).ToList();
                        result = JsonConvert.SerializeObject(results);
                    }
                }
                catch (Exception ex)
                {
                    // Only ex.Message is logged here, unlike most other actions, which log the
                    // full exception text including the stack trace.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }

            }

            return result;
        }

        /// <summary>
        /// From selected shift configue
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetCurrentShiftList(string columnName)
        {
            // Returns every active OperationShift as a Value/Text pair. For a shift with ID 2 and
            // type B, Value reads 2_start — end_B, and Text reads 2/B followed by the start and
            // end times separated by tabs. The time text is whatever the shift times convert to as
            // strings.
            string result = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var results = session.Query<OperationShift>().Where(a => a.Active == 1)
                         .Select(x => new
                         {
                             Value = x.ID + "_" + x.ShiftStartTime + " — " + x.ShiftEndTime + "_" + x.ShiftType,
                             Text = x.ID + "/" + x.ShiftType + "\t" + x.ShiftStartTime + "\t" + x.ShiftEndTime
                         }).ToList();

                    var results1 = session.Query<OperationShift>().Where(a => a.Active == 1)
                        .Select(x => new
                        {
                            Value = x.ID + "_" + x.ShiftStartTime + "_" + x.ShiftEndTime + "_" + x.ShiftType,
                            Text = x.ID + "/" + x.ShiftType + "\t" + x.ShiftStartTime + "\t" + x.ShiftEndTime
                        }).ToList();
                    // Get index of current shift
                    int selectedIndex = 0;
                    bool ShiftFound = false;
                    foreach (var shifttiming in results1)
                    {
                        TimeSpan shiftStartTime = TimeSpan.Parse(shifttiming.Value.Split("_")[1]);
                        TimeSpan shiftEndTime = TimeSpan.Parse(shifttiming.Value.Split("_")[2]);
                        TimeSpan currentTime = DateTime.Now.TimeOfDay;
                        if ((currentTime >= shiftStartTime && currentTime <= shiftEndTime) || ShiftFound == true)
                        {
                            ShiftFound = true;
                        }
                        selectedIndex++;
                    }
                    result = JsonConvert.SerializeObject(results);
                }

                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign - Current shift List", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// To Find login user details
        /// </summary>
        /// <param name="plazaID"></param>
        /// <returns></returns>
        [HttpPost]

        public string GetLoginUserParameters(int plazaID = 0)
        {
            // Returns the caller's current balance header and per-denomination footer rows for one
            // plaza as JSON, one row per footer joined to its header. The plaza must also be among
            // the active, approved plazas of the caller's role in the project, via the IN
            // subquery. A plaza outside the role therefore yields an empty list.
            string result = string.Empty;
            string jsonresult = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        plazaID = plazaID == 0 ? loginInfo.PlazaID : plazaID;
                    }
                    // AliasToBean maps each alias to a CurrentBalanceFooter property of the same
                    // name. The header's BalanceAmt is exposed as TokenCount, and the footer's
                    // DenomAmt is read both as Amount and under its own name. The user, project
                    // and plaza IDs are inlined into the SQL text.
                    var results = session.CreateSQLQuery($@"select cb.PlazaID,  cb.UserInfoID as InfoID , CONCAT(ui.FirstName, ' ', ui.LastName) as Name, cb.tCBHID as STCBHID,cb.tCBHID, cb.BalanceAmt as TokenCount , cb.ProjectID ,
cb.PlazaID,        cb.UserID ,  cb.Date , cb.ShiftID ,   cb.PlazaID ,        cbf.Count ,        cbf.DenomAmt as Amount, cbf.DenomAmt ,
cbf.PlazaID ,        cbf.CurrencyTypeID ,        cbf.CurrencyType ,        cbf.DeniminationID ,        cbf.DenoShortDesc,
cbf.tCBHID as STCBHID,
cbf.tCBFID as STCBFID FROM tamscurrentbalheader cb INNER Join tamscurrentbalfooter cbf ON cb.tCBHID = cbf.tCBHID inner join muserinfo ui on cb.userid =ui.userid WHERE cb.PlazaID in (select m.PLazaID from muserroleplaza m inner join muserinfo ui on m.userroleid = ui.UserRoleID where m.active = 1 and m.isapproved = 1 and ui.active = 1 and ui.isapproved = 1 and ui.userid = {loginInfo.UserID} and m.ProjectID = {loginInfo.ProjectID} ) AND cb.ProjectID = {loginInfo.ProjectID} AND cb.PlazaID = {plazaID} AND cb.UserInfoID =  {loginInfo.UserID}").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(CurrentBalanceFooter)));

                    IList<CurrentBalanceFooter> result1 = results.List<CurrentBalanceFooter>();
                    List<CurrentBalanceFooter> needresult = result1.ToList();
                    foreach (var ss in needresult)
                    {
                        // String copies of the header and footer IDs are filled in after the
                        // query, because the SQL selects only the numeric columns for these
                        // properties.
                        ss.STCBHID = Convert.ToString(ss.TCBHID);
                        ss.STCBFID = Convert.ToString(ss.TCBFID);
                    }
                    result = JsonConvert.SerializeObject(needresult);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign - Find login user detail", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Checks the page-write right, then for DMLMode.Insert hands the posted shift data to
        /// CreateToken, which opens its own session and transaction. Without the right,
        /// CommonMessage.Norights is returned. For any other operationType, or when an exception
        /// occurs, the result is an empty string, and the empty catch logs nothing.
        /// </summary>
        [HttpPost]
        public string SaveUpdateUserToken(int operationType, GetShift jsonData)
        {
            string result = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        switch (operationType)
                        {
                            case (int)DMLMode.Update:
                                break;
                            case (int)DMLMode.Insert:
                                result = CreateToken(jsonData);
                                break;
                        }
                    }
                    else
                    {
                        result = CommonMessage.Norights;
                    }
                }
                catch (Exception)
                { }
                finally
                {
                    session.Close();
                }

            }
            return result;
        }

        /// <summary>
        /// Assigns a float inside one transaction and returns a JSON message array or a
        /// CommonMessage string. It first runs the rights check, the date window check, the plaza
        /// choice and the consolidation check, then loads the caller's latest cash process header.
        /// It writes one header for that record's vault user and then one header per posted
        /// ShiftHeader entry, each with footers, each lowering the vault user's current balance.
        /// process tracks progress from 0 to 3, and the transaction commits only when it reaches 3.
        /// </summary>
        [HttpPost]
        public string CreateToken(GetShift jsondata)
        {
            // This default reply stands only if no later branch replaces it with a more specific
            // message.
            string rtnresult = "[{\"status\": \"alert\", \"Message\":\"Can not assign float. Please try later. \"}]";
            int process = 0;
            StringBuilder ProcessLog = new StringBuilder();
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var tx = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            // Nothing has been written yet, so returning here leaves the
                            // transaction with no changes to commit.
                            return CommonMessage.Norights;
                        }

                        string currentselectedDate = ValidateTokenDate(Convert.ToDateTime(jsondata.ShiftHeader[0].Date)).ToString();
                        // General parameters 5 and 6 are day counts subtracted from and added to
                        // the current time. A missing parameter leaves these null, and the first
                        // read of DefaultValue then throws into the catch below.
                        GeneralParam GeneralParamSBankBack = loginInfo.GeneralParamList.Where(a => a.ID == 5).SingleOrDefault();
                        GeneralParam GeneralParamBackForward = loginInfo.GeneralParamList.Where(a => a.ID == 6).SingleOrDefault();
                        // Both bounds keep the current time of day. With parameter 5 at 2 and
                        // parameter 6 at 1, a call at 10:00 accepts dates from two days earlier at
                        // 10:00 up to the next day at 10:00. A midnight date two days back is
                        // therefore rejected, while tomorrow at midnight is accepted.
                        DateTime backdatevalidate = DateTime.Now.AddDays(-(Convert.ToInt32(GeneralParamSBankBack.DefaultValue)));
                        DateTime forwarddatevalidate = DateTime.Now.AddDays(Convert.ToInt32(GeneralParamBackForward.DefaultValue));
                        int selectedPlazaID = 0;
                        ProcessLog.AppendLine().AppendFormat("{0} -Process for float assign, Project type = {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);
                        // ShiftHeader must hold at least one entry. Entry 0 supplies the date,
                        // plaza, shift and amount used for the vault user's own header and for
                        // every check before it.
                        if (jsondata.ShiftHeader[0].Date >= backdatevalidate && jsondata.ShiftHeader[0].Date <= forwarddatevalidate)
                        {
                            // tokenDate starts one second before now and is moved forward one
                            // second before each header or footer is stamped. As a result, every
                            // record added in this call gets a distinct, increasing AddedDate.
                            DateTime tokenDate = DateTime.Now.AddSeconds(-1);

                            decimal TokenAmountTotal = 0;
                            if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                            {
                                selectedPlazaID = loginInfo.PlazaID;
                            }
                            else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                            {
                                // Multi-plaza calls must name a plaza in the first header; zero
                                // ends the call with an alert before anything is written. For
                                // other project types, selectedPlazaID stays 0.
                                if (jsondata.ShiftHeader[0].PlazaID == 0)
                                {
                                    return "[{\"status\": \"alert\", \"Message\":\"Please select plaza for process. \"}]";
                                }
                                
                                selectedPlazaID = jsondata.ShiftHeader[0].PlazaID;
                            }

                            // Loads consolidation rows for the first header's shift and date,
                            // limited to tokens this caller assigned. The shift ID, date and user
                            // ID are appended to the text of Queries.FindShiftConsolidateUsers.
                            IList<FindShiftConsolidateUsers> findShiftConsolidateUsers = session.CreateSQLQuery(Queries.FindShiftConsolidateUsers + Convert.ToInt32(jsondata.ShiftHeader[0].ShiftID) + " AND cast(los.OperationMonth as date)='" + Convert.ToDateTime(jsondata.ShiftHeader[0].Date).ToString("yyyy-MM-dd") + "' AND tst.TokenAssignerID = " + loginInfo.UserID + " ").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(FindShiftConsolidateUsers))).List<FindShiftConsolidateUsers>();
                            if (findShiftConsolidateUsers.Count > 0)
                            {// check already consolidateAccounting
                                // Any row with MTAMSCPID 6 or above 7 stops the assignment with
                                // Queries.ShiftConsolidated before any write. A row with 7 alone
                                // does not block here.
                                var shiftAssigned = findShiftConsolidateUsers.Where(x => x.MTAMSCPID == 6 || x.MTAMSCPID > 7).Count();
                                if (shiftAssigned > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Token Assign", HttpContext.Session.GetString("UserInfo"), "This shift has been consolidated. Cannot assign more than float.");
                                    rtnresult = Queries.ShiftConsolidated;
                                    return rtnresult;
                                }
                            }
                            // Among the caller's non-cancelled cash process headers for this plaza
                            // and project, the one with the highest BTransNo supplies the source
                            // ID, transaction number and vault user for every header written
                            // below. When none exists, the else branch rolls back and returns
                            // CommonMessage.Failed.
                            var findTransno = session.Query<CashProcessHeader>().Where(a => a.IsCancel == 0 && a.VaultUserInfoID == loginInfo.UserID && a.PlazaID == selectedPlazaID && a.ProjectID == loginInfo.ProjectID).OrderByDescending(a => a.BTransNo).FirstOrDefault();
                            if (findTransno != null)
                            {
                                long tstHeaderID = 0;
                                int shiftIndex = 0;
                                // Header IDs come from HelperController.GetAutoIncrementNumber.
                                // One ID is drawn here, and a fresh one is drawn for each posted
                                // header in the loop further down.
                                tstHeaderID = HelperController.GetAutoIncrementNumber((int)AutoIncrementColumns.ShiftTokenHeaders);

                                // get shift incharge no , shift token no from database and increment
                                int? shiftInchargeTokenNo = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID)).Max(x => (int?)x.ShiftInchargeTokenNo);
                                long? shiftTokenNo = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID)).Max(x => (long?)x.ShiftTokenNo);
                                shiftInchargeTokenNo = shiftInchargeTokenNo.HasValue ? shiftInchargeTokenNo + 1 : 1;

                                // General parameter 9 decides whether the vault user's own header
                                // keeps the posted amount: the value "0" stores 0, and any other
                                // value stores the first header's TokenAmount.
                                GeneralParam GeneralParamCU = loginInfo.GeneralParamList.Where(a => a.ID == 9).FirstOrDefault();
                                tokenDate = tokenDate.AddSeconds(1);
                                ShiftTokenHeader shiftTokenHeader = new ShiftTokenHeader();
                                // A header already present for the vault user on the same date,
                                // shift, project and plaza means that header is not written again.
                                // Its incharge number is reused and process goes straight to 2, so
                                // only the posted headers are added.
                                var savedtoken = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.Date == jsondata.ShiftHeader[0].Date && x.UserId == findTransno.VaultUserID && x.ShiftID == jsondata.ShiftHeader[0].ShiftID).ToList();
                                if (savedtoken.Count > 0)
                                {
                                    shiftInchargeTokenNo = savedtoken[0].ShiftInchargeTokenNo;
                                    process = 2;
                                }
                                else
                                {
                                    string TokenOptionInNewShift = "Yes";
                                    if (TokenOptionInNewShift == "Yes")
                                    {
                                        // for saving postive value in DB
                                        if (GeneralParamCU.DefaultValue == "0")
                                        {
                                            shiftTokenHeader.TokenAmount = 0;

                                        }
                                        else
                                        {
                                            shiftTokenHeader.TokenAmount = jsondata.ShiftHeader[0].TokenAmount;

                                        }
                                        shiftTokenNo = shiftTokenNo.HasValue ? shiftTokenNo + 1 : 1;
                                        // Data to be inserted
                                        shiftTokenHeader.TSTHID = tstHeaderID;
                                        shiftTokenHeader.ProjectID = loginInfo.ProjectID;
                                        shiftTokenHeader.PlazaID = selectedPlazaID;
                                        shiftTokenHeader.CPlazaID = loginInfo.PlazaID;
                                        shiftTokenHeader.Date = jsondata.ShiftHeader[0].Date;
                                        shiftTokenHeader.TAMSSourceID = findTransno.TAMSSourceID;
                                        shiftTokenHeader.TAMSOperationTypeID = 0;
                                        shiftTokenHeader.BTransNo = findTransno.BTransNo;
                                        shiftTokenHeader.IsManual = 0;
                                        shiftTokenHeader.UserId = findTransno.VaultUserID;
                                        shiftTokenHeader.ShiftInchargeTokenNo = (int)shiftInchargeTokenNo;
                                        shiftTokenHeader.ShiftTokenNo = (Int64)shiftTokenNo;
                                        shiftTokenHeader.ShiftID = jsondata.ShiftHeader[0].ShiftID;
                                        shiftTokenHeader.AddedBy = loginInfo.UserID;
                                        shiftTokenHeader.AddedDate = tokenDate;
                                        shiftTokenHeader.UserInfoID = findTransno.VaultUserInfoID;
                                        // TokenAmountTotal accumulates every amount written in
                                        // this call and is used only in the process log lines.
                                        TokenAmountTotal = TokenAmountTotal + shiftTokenHeader.TokenAmount;
                                        // new assignment
                                        shiftTokenHeader.TAMSOperationTypeID = 1;
                                        shiftTokenHeader.TokenAssignerID = loginInfo.UserID;
                                        shiftTokenHeader.IsShiftTokenUsed = 0;
                                        // The header is attached to the session and written with
                                        // the rest of the unit of work when the transaction
                                        // commits or the session flushes.
                                        session.Save(shiftTokenHeader);

                                        ProcessLog.AppendLine().AppendFormat("{0} -InHead : token header inserted, token : {1} , plaza : {2} , token user : {3}, token amount total : {4}",DateTime.Now.ToString("HH:mm:ss.fff"), (Int64)shiftTokenNo, selectedPlazaID, findTransno.VaultUserID, TokenAmountTotal);
                                        process = 1;

                                        // The vault user's current balance header is matched on
                                        // project, plaza, user-info ID and user ID. When it
                                        // exists, CurrentBalance drops by this header's
                                        // TokenAmount; for example, 10000 less 2500 leaves 7500.
                                        // Without a balance row, process stays 1 here and is
                                        // raised to 2 by either branch below.
                                        var results = session.Query<CurrentBalanceHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.UserInfoID == findTransno.VaultUserInfoID && x.UserID == findTransno.VaultUserID).FirstOrDefault();

                                        if (results != null)
                                        {
                                            results.CurrentBalance = results.CurrentBalance - shiftTokenHeader.TokenAmount;
                                            results.ModifyBy = loginInfo.UserID;
                                            results.ModifyDate = DateTime.Now;
                                            session.Update(results);
                                            process = 2;
                                        }
                                        // A non-zero amount writes one footer per denomination in
                                        // ShiftFooter[0] with a positive count and amount, and
                                        // subtracts each from the matching balance footer. A zero
                                        // amount instead writes a single zero-valued footer for
                                        // the default denomination.
                                        if (shiftTokenHeader.TokenAmount != 0)
                                        {
                                            // token details
                                            foreach (var footer in jsondata.ShiftFooter[0])
                                            {
                                                if (footer.Count > 0 && footer.DenomAmt > 0)
                                                {
                                                    tokenDate = tokenDate.AddSeconds(1);
                                                    // The footer ID is the header ID followed by the
                                                    // denomination ID as text, parsed back to a number.
                                                    // For example, header 1500 with denomination 7 gives
                                                    // 15007.
                                                    string tSTFID = tstHeaderID.ToString() + footer.DeniminationID.ToString();
                                                    ShiftTokenFooter shiftToken = new ShiftTokenFooter();
                                                    shiftToken.ProjectID = loginInfo.ProjectID;
                                                    shiftToken.PlazaID = selectedPlazaID;
                                                    shiftToken.TSTHID = Convert.ToInt64(tstHeaderID);
                                                    shiftToken.TSTFID = Convert.ToInt64(tSTFID);
                                                    shiftToken.DeniminationID = footer.DeniminationID;
                                                    shiftToken.DenoShortDesc = footer.DenoShortDesc;
                                                    shiftToken.CurrencyTypeID = footer.CurrencyTypeID;
                                                    shiftToken.CurrencyType = footer.CurrencyType;
                                                    shiftToken.Count = footer.Count;
                                                    shiftToken.DenomAmt = footer.DenomAmt;
                                                    shiftToken.AddedDate = tokenDate;
                                                    // Merge copies the footer's state onto any instance
                                                    // with the same identifier that the session already
                                                    // knows or can load. If no such instance exists, it
                                                    // saves a new copy.
                                                    session.Merge(shiftToken);
                                                    // This lookup reads results.TCBHID, so it relies on
                                                    // the balance header found above. When that header
                                                    // was missing, the lookup throws and the catch rolls
                                                    // back the whole assignment. The match uses
                                                    // denomination ID, short description, currency type
                                                    // ID and currency type text.
                                                    var getCurrentBalance = session.Query<CurrentBalanceFooter>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.TCBHID == results.TCBHID && x.DeniminationID == footer.DeniminationID && x.DenoShortDesc == footer.DenoShortDesc && x.CurrencyTypeID == footer.CurrencyTypeID && x.CurrencyType == footer.CurrencyType).FirstOrDefault();

                                                    if (getCurrentBalance != null)
                                                    {
                                                        // Count and Amount are lowered by the posted footer
                                                        // values. A balance of 40 notes worth 4000, less a
                                                        // footer of 10 notes worth 1000, leaves 30 notes
                                                        // worth 3000.
                                                        getCurrentBalance.Count = getCurrentBalance.Count - footer.Count;
                                                        getCurrentBalance.Amount = getCurrentBalance.Amount - footer.DenomAmt ;
                                                        session.Update(getCurrentBalance);
                                                    }
                                                }
                                            }

                                            process = 2;
                                        }
                                        else
                                        {
                                            // No denominations exist or phisical balance exist for the user
                                            var getDefaultDenomination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.Active == 1 && x.IsApproved == 1).FirstOrDefault();
                                            if (getDefaultDenomination != null)
                                            {
                                                tokenDate = tokenDate.AddSeconds(1);
                                                string tSTFID = tstHeaderID.ToString() + getDefaultDenomination.ID.ToString();
                                                ShiftTokenFooter shiftToken = new ShiftTokenFooter();
                                                shiftToken.ProjectID = loginInfo.ProjectID;
                                                shiftToken.PlazaID = selectedPlazaID;
                                                shiftToken.TSTHID = Convert.ToInt64(tstHeaderID);
                                                shiftToken.TSTFID = Convert.ToInt64(tSTFID);
                                                shiftToken.DeniminationID = getDefaultDenomination.ID;
                                                shiftToken.DenoShortDesc = getDefaultDenomination.ShortName;
                                                shiftToken.CurrencyTypeID = getDefaultDenomination.CurrencyTypeID;
                                                shiftToken.CurrencyType = getDefaultDenomination.CurrencyType;
                                                shiftToken.Count = 0;
                                                shiftToken.DenomAmt = 0;
                                                shiftToken.AddedDate = tokenDate;
                                                session.Merge(shiftToken);
                                            }
                                            process = 2;
                                        }
                                    }
                                    else
                                    {
                                        rtnresult = "[{\"status\": \"alert\", \"Message\":\"Can not assign more float. \"}]";
                                        ProcessLog.AppendLine().AppendFormat("{0} -Cannot assing more token  | Detail — token : {1}, plaza {2}, token user : {3} ", DateTime.Now.ToString("HH:mm:ss.fff"), (Int64)shiftTokenNo, selectedPlazaID, findTransno.VaultUserID);
                                    }
                                }

                                // save remaining shifts in header of time change
                                if (process == 2)
                                {
                                    // Every posted entry, including entry 0 that also fed the
                                    // vault user's header, gets its own new header with a fresh ID
                                    // and the next token number. shiftIndex moves in step with the
                                    // loop, so ShiftFooter[i] is read for header i whenever that
                                    // entry's amount is not zero.
                                    foreach (var headerdata in jsondata.ShiftHeader)
                                    {
                                        string saveRemainingShift = "Yes";

                                        if (saveRemainingShift == "Yes")
                                        {
                                            tstHeaderID = HelperController.GetAutoIncrementNumber((int)AutoIncrementColumns.ShiftTokenHeaders);
                                            tokenDate = tokenDate.AddSeconds(1);
                                            ShiftTokenHeader shiftTokenHeaderFormConfigue = new ShiftTokenHeader();
                                            shiftTokenNo = shiftTokenNo.HasValue ? shiftTokenNo + 1 : 1;
                                            // Data to be inserted
                                            shiftTokenHeaderFormConfigue.TSTHID = tstHeaderID;
                                            shiftTokenHeaderFormConfigue.ProjectID = loginInfo.ProjectID;
                                            shiftTokenHeaderFormConfigue.PlazaID = selectedPlazaID;
                                            shiftTokenHeaderFormConfigue.CPlazaID = loginInfo.PlazaID;
                                            shiftTokenHeaderFormConfigue.Date = headerdata.Date;
                                            shiftTokenHeaderFormConfigue.TAMSSourceID = findTransno.TAMSSourceID;
                                            shiftTokenHeaderFormConfigue.TAMSOperationTypeID = 0;
                                            shiftTokenHeaderFormConfigue.BTransNo = findTransno.BTransNo;
                                            // These headers take IsManual, UserId, UserInfoID,
                                            // date, shift and amount from the posted entry. The
                                            // source ID, transaction number and incharge number
                                            // stay those found before the loop.
                                            shiftTokenHeaderFormConfigue.IsManual = headerdata.IsManual;
                                            shiftTokenHeaderFormConfigue.UserId = headerdata.UserId;
                                            shiftTokenHeaderFormConfigue.ShiftInchargeTokenNo = (int)shiftInchargeTokenNo;
                                            shiftTokenHeaderFormConfigue.ShiftTokenNo = (Int64) shiftTokenNo;
                                            shiftTokenHeaderFormConfigue.ShiftID = headerdata.ShiftID;
                                            shiftTokenHeaderFormConfigue.TokenAmount = headerdata.TokenAmount;
                                            shiftTokenHeaderFormConfigue.AddedBy = loginInfo.UserID;
                                            shiftTokenHeaderFormConfigue.AddedDate = tokenDate;
                                            shiftTokenHeaderFormConfigue.UserInfoID = headerdata.UserInfoID;
                                            TokenAmountTotal = TokenAmountTotal + shiftTokenHeaderFormConfigue.TokenAmount;
                                            //new assignment
                                            shiftTokenHeaderFormConfigue.TAMSOperationTypeID = 1;
                                            shiftTokenHeaderFormConfigue.TokenAssignerID = loginInfo.UserID;
                                            // Merge rather than Save is used for these headers.
                                            // The assigner, operation type 1 and timestamp are set
                                            // just before it.
                                            session.Merge(shiftTokenHeaderFormConfigue);
                                            ProcessLog.AppendLine().AppendFormat("{0} — InHead assigned, token : {1}, plaza : {2}, user : {3}, total : {4}", DateTime.Now.ToString("HH:mm:ss.fff"), (Int64)shiftTokenNo, selectedPlazaID, headerdata.UserInfoID, TokenAmountTotal);

                                            // The balance row is again the vault user's, found
                                            // with the same keys as before. Each posted header's
                                            // TokenAmount is taken from that row, not from the
                                            // recipient's balance.
                                            var cb = session.Query<CurrentBalanceHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.UserInfoID == findTransno.VaultUserInfoID && x.UserID == findTransno.VaultUserID).FirstOrDefault();

                                            if (cb != null)
                                            {
                                                cb.CurrentBalance = cb.CurrentBalance - headerdata.TokenAmount;
                                                cb.ModifyBy = loginInfo.UserID;
                                                cb.ModifyDate = DateTime.Now;
                                                session.Update(cb);

                                            }

                                            // The branch follows the amount of the posted entry at
                                            // the same index.
                                            if (jsondata.ShiftHeader[shiftIndex].TokenAmount != 0)
                                            {
                                                foreach (var footer in jsondata.ShiftFooter[shiftIndex])
                                                {

                                                    if (footer.Count > 0 && footer.DenomAmt > 0)
                                                    {
                                                        tokenDate = tokenDate.AddSeconds(1);
                                                        string tSTFID = tstHeaderID.ToString() + footer.DeniminationID.ToString();
                                                        ShiftTokenFooter shiftToken = new ShiftTokenFooter();
                                                        shiftToken.ProjectID = loginInfo.ProjectID;
                                                        shiftToken.PlazaID = selectedPlazaID;
                                                        shiftToken.TSTHID = Convert.ToInt64(tstHeaderID);
                                                        shiftToken.TSTFID = Convert.ToInt64(tSTFID);
                                                        shiftToken.DeniminationID = footer.DeniminationID;
                                                        shiftToken.DenoShortDesc = footer.DenoShortDesc;
                                                        shiftToken.CurrencyTypeID = footer.CurrencyTypeID;
                                                        shiftToken.CurrencyType = footer.CurrencyType;
                                                        shiftToken.Count = footer.Count;
                                                        shiftToken.DenomAmt = footer.DenomAmt;
                                                        shiftToken.AddedDate = tokenDate;
                                                        session.Merge(shiftToken);
                                                        // Here the balance footer is matched on header,
                                                        // denomination ID and currency type ID only, without
                                                        // the short description and currency type text used
                                                        // for the first header's footers. It reads
                                                        // cb.TCBHID, so a missing balance header throws into
                                                        // the catch.
                                                        var getCurrentBalance = session.Query<CurrentBalanceFooter>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.TCBHID == cb.TCBHID && x.DeniminationID == footer.DeniminationID && x.CurrencyTypeID == footer.CurrencyTypeID).FirstOrDefault();

                                                        if (getCurrentBalance != null)
                                                        {
                                                            getCurrentBalance.Count = getCurrentBalance.Count - footer.Count;
                                                            getCurrentBalance.Amount = getCurrentBalance.Amount - footer.DenomAmt;
                                                            session.Update(getCurrentBalance);

                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // No denominations exist or phisical balance exist for the user
                                                var getDefaultDenomination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.Active == 1 && x.IsApproved == 1).FirstOrDefault();
                                                if (getDefaultDenomination != null)
                                                {
                                                    tokenDate = tokenDate.AddSeconds(1);
                                                    string tSTFID = tstHeaderID.ToString() + getDefaultDenomination.ID.ToString();
                                                    ShiftTokenFooter shiftToken = new ShiftTokenFooter();
                                                    shiftToken.ProjectID = loginInfo.ProjectID;
                                                    shiftToken.PlazaID = selectedPlazaID;
                                                    shiftToken.TSTHID = Convert.ToInt64(tstHeaderID);
                                                    shiftToken.TSTFID = Convert.ToInt64(tSTFID);
                                                    shiftToken.DeniminationID = getDefaultDenomination.ID;
                                                    shiftToken.DenoShortDesc = getDefaultDenomination.ShortName;
                                                    shiftToken.CurrencyTypeID = getDefaultDenomination.CurrencyTypeID;
                                                    shiftToken.CurrencyType = getDefaultDenomination.CurrencyType;
                                                    shiftToken.Count = 0;
                                                    shiftToken.DenomAmt = 0;
                                                    shiftToken.AddedDate = tokenDate;
                                                    session.Merge(shiftToken);
                                                }
                                            }
                                            ProcessLog.AppendLine().AppendFormat("{0} current balance updated of incharge", DateTime.Now.ToString("HH:mm:ss.fff"));
                                        }
                                        else
                                        {
                                            rtnresult = $"[{{\"status\": \"alert\", \"Message\":\"Can not assign more shift. \"}}]";
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "Token Assign", HttpContext.Session.GetString("UserInfo"), "Can not assign more shift.");
                                        }
                                        shiftIndex++;
                                    }
                                    // Reaching 3 after the loop is what lets the cash process
                                    // update and the commit below run.
                                    process = 3;
                                }

                                // cash process header update
                                if (process == 3)
                                {
                                    // Every non-cancelled cash process header of the caller for
                                    // this plaza and project that is still unmarked is flagged
                                    // IsShiftTokenAssigned = 1. This includes not just the one
                                    // whose transaction number was used above.
                                    List<CashProcessHeader> findOperationFloat = session.Query<CashProcessHeader>().Where(a => a.VaultUserInfoID == loginInfo.UserID && a.ProjectID == loginInfo.ProjectID && a.PlazaID == selectedPlazaID && a.IsShiftTokenAssigned == 0 && a.IsCancel == 0).ToList();
                                    if (findOperationFloat.Count > 0)
                                    {
                                        foreach (var item in findOperationFloat)
                                        {
                                            item.ModifyDate = DateTime.Now;
                                            item.ModifyBy = loginInfo.UserID;
                                            item.IsShiftTokenAssigned = 1;
                                            session.Update(item);
                                        }
                                    }
                                    // DTSLTablesList runs on this same session inside the open
                                    // transaction, with the AssignCashDrawer operation type and
                                    // the login plaza, so its work is committed or rolled back
                                    // together with the assignment.
                                    HomeController.DTSLTablesList(Convert.ToInt32(TAMSOperationTypes.AssignCashDrawer), session, 0, loginInfo.PlazaID);
                                    ProcessLog.AppendLine().AppendFormat("{0}  DTSL table updated", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Token Cancel Process", HttpContext.Session.GetString("UserInfo"), "Check token cancel process");
                                }
                            }
                            else
                            {
                                // No cash process header was found for the caller, so nothing
                                // written in this call is kept.
                                tx.Rollback();
                                rtnresult = CommonMessage.Failed;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "Token Assign", HttpContext.Session.GetString("UserInfo"), "Could not saved");
                            }
                            if (process == 3)
                            {
                                // The commit covers all headers, footers, balance changes and cash
                                // process flags written above. The success text is stored in
                                // CommonMessage.CustomMessage and then returned.
                                tx.Commit();
                                CommonMessage.CustomMessage = "Float assigned successfully";
                                rtnresult = CommonMessage.CustomMessage;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Token Assign", HttpContext.Session.GetString("UserInfo"), ProcessLog.ToString());
                            }
                        }
                        else
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "Token Assign", HttpContext.Session.GetString("UserInfo"), "Date must be " + GeneralParamSBankBack.DefaultValue + " day(s) before and next " + GeneralParamBackForward.DefaultValue + " day(s) from current date.");
                            // The reply quotes both day counts as stored, and the status "no"
                            // marks a date outside the window.
                            rtnresult = "[{\"status\": \"no\", \"Message\":\"Date must be " + GeneralParamSBankBack.DefaultValue + " day(s) before and next " + GeneralParamBackForward.DefaultValue + " day(s) from current date. \"}]";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including a missing general parameter, an empty
                        // ShiftHeader or a missing balance row, rolls back every write of this
                        // call and returns CommonMessage.Failed.
                        tx.Rollback();
                        rtnresult = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "Token Assign", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }

            return rtnresult;
        }

        [HttpPost]
        public string EditToken()
        {
            string result = string.Empty;
            using (NHibernateHelper.OpenSession())
            {
            }
            return result;
        }

        /// <summary>
        /// Returns "No" when the user's non-cancelled tokens for the day before, the given day and
        /// the day after form two overlapping three-shift runs in the order 123, 231 or 312;
        /// otherwise it returns "Yes". With fewer than three tokens across the three days, the
        /// answer is "Yes" without building a sequence.
        /// </summary>
        public string CheckTokenAssignShift(string userid, DateTime currentDate, int currentShiftID, NHibernate.ISession session, int plazaid)
        {
            string result = string.Empty;
            string[] continuousShifts = { "123", "231", "312" };
            string shiftSequence = string.Empty;  // new duplicate shift check
            DateTime preDate = Convert.ToDateTime(currentDate).AddDays(-1);
            DateTime currDate = Convert.ToDateTime(currentDate);
            DateTime nextDate = Convert.ToDateTime(currentDate).AddDays(1);
            int firstRunFound = 0;
            int secondRunFound = 0;
            string shiftcheckone = string.Empty;
            string shiftchecktwo = string.Empty;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var alltokens = session.Query<ShiftTokenHeader>().Where(a => (a.Date == preDate || a.Date == currDate || a.Date == nextDate) && a.UserId == userid && a.IsShiftTokenCancel == 0).ToList();

            // fewer than three tokens across the three days
            if (alltokens.Count < 3)
            {
                result = "Yes";
            }
            else
            {
                // Each day's tokens are ordered by ShiftID, so the sequence lists shift numbers
                // day by day in ascending order within a day.
                var prevtoken = session.Query<ShiftTokenHeader>().Where(a => a.Date == preDate && a.UserId == userid && a.IsShiftTokenCancel == 0).OrderBy(a => a.ShiftID).ToList();
                var currenttoken = session.Query<ShiftTokenHeader>().Where(a => a.Date == currDate && a.UserId == userid && a.IsShiftTokenCancel == 0).OrderBy(a => a.ShiftID).ToList();
                var nexttoken = session.Query<ShiftTokenHeader>().Where(a => a.Date == nextDate && a.UserId == userid && a.IsShiftTokenCancel == 0).OrderBy(a => a.ShiftID).ToList();
                int cnt = 1;

                foreach (var item in prevtoken)
                {
                    shiftSequence += item.ShiftID.ToString();
                }
                // On the given day, the token at the 1-based position equal to currentShiftID is
                // written as currentShiftID instead of its own ShiftID. Every other token on that
                // day keeps its own ShiftID.
                foreach (var item in currenttoken)
                {
                    if (cnt == currentShiftID)
                    {
                        shiftSequence += currentShiftID.ToString();
                    }
                    else
                    {
                        shiftSequence += item.ShiftID.ToString();
                    }
                    cnt++;
                }
                foreach (var item in nexttoken)
                {
                    shiftSequence += item.ShiftID.ToString();
                }

                // Two windows are compared: characters 0 to 2 and characters 1 to 3. Tokens 2 and
                // 3 on the previous day, 1 on the given day and 2 on the next day give "2312",
                // whose windows "231" and "312" both match, so the result is "No". With a sequence
                // of exactly three characters, both windows stay empty and the result is "Yes".
                if (shiftSequence.Length > 3)
                {
                    shiftcheckone = shiftSequence.Substring(0, 3);
                    shiftchecktwo = shiftSequence.Substring(1, 3);
                }

                if (shiftcheckone == continuousShifts[0] || shiftcheckone == continuousShifts[1] || shiftcheckone == continuousShifts[2])
                {
                    firstRunFound = 1;
                }

                if (firstRunFound == 1)
                {
                    // The second window is only checked once the first one has matched, so both
                    // must be runs for a refusal.
                    if (shiftchecktwo == continuousShifts[0] || shiftchecktwo == continuousShifts[1] || shiftchecktwo == continuousShifts[2])
                    {
                        secondRunFound = 1;
                    }
                }

                // Check for continuos shift
                if (firstRunFound == 1 && secondRunFound == 1)
                {
                    result = "No";
                }
                else
                {
                    result = "Yes";

                }
            }
            return result;
        }

        /// <summary>
        /// Returns a JSON status "yes" when the date lies between now less the days in general
        /// parameter 5 and now plus the days in parameter 6, and "no" otherwise. Both messages
        /// quote only parameter 6. If either parameter is missing, index 0 throws, the error is
        /// logged, and the result is an empty string.
        /// </summary>
        [HttpPost]
        public string ValidateTokenDate(DateTime id)
        {
            string rtnresult = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    List<GeneralParam> generalParams = loginInfo.GeneralParamList.Where(a => a.ID == 5).ToList();
                    List<GeneralParam> generalParams1 = loginInfo.GeneralParamList.Where(a => a.ID == 6).ToList();
                    DateTime backDate = DateTime.Now.AddDays(-(Convert.ToInt32(generalParams[0].DefaultValue)));
                    DateTime forwardDate = DateTime.Now.AddDays(Convert.ToInt32(generalParams1[0].DefaultValue));
                    // Both bounds carry the current time of day, so a midnight date on the
                    // earliest allowed day falls below backDate and gets "no".
                    if(id >= backDate && id <= forwardDate)
                    {
                        rtnresult = "[{\"status\": \"yes\", \"Message\":\"Float Assign between Current to a maximum of " + generalParams1[0].DefaultValue + " days. \"}]";
                    } else
                    {
                        rtnresult = "[{\"status\": \"no\", \"Message\":\"Float Assign between Current to a maximum of " + generalParams1[0].DefaultValue + " days. \"}]";

                    }
                }
                catch(Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "TAMS Token Assign", HttpContext.Session.GetString("UserInfo"), (ex.InnerException?.ToString() + System.Environment.NewLine + " Line Number : " + ex.StackTrace.Split(":line")[1].ToString() + ex.Message));
                }
                finally
                {
                    session.Close();
                }
            }
            return rtnresult;
        }

        /// <summary>
        /// Cancels the non-cancelled, unused shift token header whose TSTHID equals sourceID for
        /// the plaza and the caller's project. It then returns its amount and footer counts to the
        /// shift incharge's current balance and answers with a JSON message array. A used token or
        /// a missing header produces an alert without any change.
        /// </summary>
        [HttpPost]
        public string CancelTransaction(Int64 sourceID, int plazaID)
        {
            string jsonresult = string.Empty;
            StringBuilder logResult = new StringBuilder();
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var tx = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            return CommonMessage.Norights;
                        }
                        var getBTransNo = session.Query<CashProcessHeader>().Where(x => x.BTransNo == sourceID && x.PlazaID == plazaID && x.NextTAMSSourceID == 0 && x.NextWithdrawAmt == 0 && x.IsCancel == 0).FirstOrDefault();
                        var findShift = session.Query<ShiftTokenHeader>().Where(x => x.TSTHID == sourceID && x.PlazaID == plazaID && x.ProjectID == loginInfo.ProjectID && x.IsShiftTokenCancel == 0).FirstOrDefault();

                        logResult.AppendLine().AppendFormat("{0} process : cancel the token project, type : {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);
                        if (findShift != null)
                        {
                            // A token already marked used is refused before any field changes, and
                            // the refusal is logged under the cancel log type.
                            if(findShift.IsShiftTokenUsed == 1)
                            {
                                jsonresult = "[{\"status\": \"alert\", \"Message\":\"Float already used, can not be cancel. \"}]";
                                logResult.AppendLine().AppendFormat("{0} Token already used, can not be cancel ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Cancel, "Token Assign Cancel", HttpContext.Session.GetString("UserInfo"), logResult.ToString());
                                return jsonresult;
                            }
                            // The cancel flag and modify fields are changed on the loaded entity
                            // and written when the transaction commits.
                            findShift.IsShiftTokenCancel = 1;
                            findShift.ModifyBy = loginInfo.UserID;
                            findShift.ModifyDate = DateTime.Now;
                            session.Save(findShift);
                            logResult.AppendLine().AppendFormat("{0} token cancelled - token no : {1}, token amount : {2}, plaza : {3} ",DateTime.Now.ToString("HH:mm:ss.fff"), findShift.ShiftTokenNo, findShift.TokenAmount, findShift.PlazaID);

                            // The shift incharge is looked up by appending sourceID to the text of
                            // Queries.GetShiftInchargueTokenDetail. At least one row is needed,
                            // because element 0 supplies the user and user-info IDs below; with
                            // none, the lookup throws and the catch rolls back.
                            var getShiftIncharge = session.CreateSQLQuery(Queries.GetShiftInchargueTokenDetail + sourceID.ToString()).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(ShiftIncharge))); 
                            var findShiftIncharge = getShiftIncharge.List<ShiftIncharge>();

                            var getCurrentBalance = session.Query<CurrentBalanceHeader>().Where(x => x.PlazaID == plazaID && x.ProjectID == loginInfo.ProjectID && x.UserID == findShiftIncharge[0].UserID && x.UserInfoID == findShiftIncharge[0].InfoID).FirstOrDefault();

                            if (getCurrentBalance != null)
                            {
                                // Only a positive amount is added back. For example, a balance of
                                // 6000 plus a cancelled token of 2500 becomes 8500. A zero amount
                                // changes nothing but is logged.
                                if(findShift.TokenAmount > 0)
                                {
                                    getCurrentBalance.CurrentBalance = getCurrentBalance.CurrentBalance + findShift.TokenAmount;
                                    getCurrentBalance.ModifyBy = loginInfo.UserID;
                                    getCurrentBalance.ModifyDate = DateTime.Now;
                                    session.Save(getCurrentBalance);
                                    var getCurrentBalanceFooter = session.Query<ShiftTokenFooter>().Where(x => x.TSTHID == sourceID && x.PlazaID == plazaID && x.ProjectID == loginInfo.ProjectID).ToList();
                                    if(getCurrentBalanceFooter.Count > 0)
                                    {
                                        foreach(var item in getCurrentBalanceFooter)
                                        {
                                            // Only footers with a non-zero count and amount are
                                            // restored, so the zero footer written for the default
                                            // denomination is skipped.
                                            if(item.Count != 0 && item.DenomAmt != 0)
                                            {
                                                // The matching balance footer must exist, because
                                                // its Amount is read directly. A missing row throws
                                                // and the catch rolls back the whole cancellation.
                                                var getCurrentBalanceFooterDB = session.Query<CurrentBalanceFooter>().Where(x => x.TCBHID == getCurrentBalance.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID && x.PlazaID == plazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                                            
                                                getCurrentBalanceFooterDB.Amount = getCurrentBalanceFooterDB.Amount + item.DenomAmt;
                                                getCurrentBalanceFooterDB.Count = getCurrentBalanceFooterDB.Count + item.Count;
                                                session.Save(getCurrentBalanceFooterDB);
                                            }
                                        }
                                    }
                                    logResult.AppendLine().AppendFormat("{0} token cancelled, token balance updated ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                } else if (findShift.TokenAmount == 0)
                                {
                                    logResult.AppendLine().AppendFormat("{0} token cancelled, token balance updated with 0 amount", DateTime.Now.ToString("HH:mm:ss.fff"));
                                }
                            }
                        }
                        else
                        {
                            jsonresult = "[{\"status\": \"alert\", \"Message\":\"Float not found or already cancelled. \"}]";
                            return jsonresult;
                        }

                        // The commit comes before DTSLTablesList here, whereas CreateToken calls
                        // DTSLTablesList inside its transaction.
                        tx.Commit();
                        HomeController.DTSLTablesList(Convert.ToInt32(TAMSOperationTypes.AssignCashDrawer), session, 0, loginInfo.PlazaID);
                        logResult.AppendLine().AppendFormat("{0} DTSL table updated. ", DateTime.Now.ToString("HH:mm:ss.fff"));
                        jsonresult = $"[{{\"status\": \"success\", \"Message\":\"Float cancelled successfully. \"}}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Cancel, "Token Assign Cancel", HttpContext.Session.GetString("UserInfo"), logResult.ToString());
                    }
                    catch(Exception ex)
                    {
                        tx.Rollback();
                        jsonresult = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Failed, "Token Assign Cancel", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return jsonresult;
        }

        /// <summary>
        /// Reads IsVault for an active, approved role and returns "success" when it equals 1,
        /// "alert" for any other value, and "not authorize" when no such role row exists. A zero
        /// RoleID takes the role from the session's LoginInfo. When no session is passed in, one is
        /// opened here. An exception leaves the result empty.
        /// </summary>
        [HttpPost]
        public string CheckAuthorizationLoginUser(NHibernate.ISession ExistSession = null, int RoleID = 0)
        {
            string result = string.Empty;
            if (ExistSession == null) { ExistSession = NHibernateHelper.OpenSession(); }
            var session = ExistSession;
            try
            {
                int roleid = 0;
                if (RoleID == 0)
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    roleid = Convert.ToInt32(loginInfo.RoleID);
                }
                else
                {
                    roleid = RoleID;
                }
                var getExisitingData = session.CreateSQLQuery("select IsVault from muserrole WHERE Active=1 AND isApproved = 1 AND UserRoleID = " + roleid);
                var exisitingUser = getExisitingData.List();
                if (exisitingUser.Count > 0)
                {
                    // The first row's IsVault value is compared as text with "1", so any other
                    // value, including a null column, falls to "alert" or throws into the catch.
                    if (exisitingUser[0].ToString() == "1")
                    {
                        result = "success";
                    }
                    else
                    {
                        result = "alert";
                    }
                }
                else
                {
                    result = "not authorize";
                }

            }
            catch (Exception er)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign", HttpContext.Session.GetString("UserInfo"), "[Check vault user ]" + er.ToString());
            }
            return result;
        }

        /// <summary>
        /// This parameterless overload is bound to an explicit route and returns the same check as
        /// a JSON object. The role is always taken from LoginInfo, and a non-vault role and a
        /// missing role both give the same "Not authorize" alert.
        /// </summary>
        [Route("/TAMS/FloatAssign/CheckAuthorizationLoginUser")]
        [HttpPost]
        public string CheckAuthorizationLoginUser()
        {
            string result = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var getExisitingData = session.CreateSQLQuery("select IsVault from muserrole WHERE Active=1 AND isApproved = 1 AND UserRoleID = " + loginInfo.RoleID);
                    var exisitingUser = getExisitingData.List();
                    if (exisitingUser.Count > 0)
                    {
                        if (exisitingUser[0].ToString() == "1")
                        {
                            result = "{\"status\": \"success\", \"Message\":\"Authorize\"}";
                        }
                        else
                        {
                            result = "{\"status\": \"alert\", \"Message\":\"Not authorize \"}";
                        }
                    }
                    else
                    {
                        result = "{\"status\": \"alert\", \"Message\":\"Not authorize \"}";
                    }
                }
                catch(Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Reports whether the caller, as vault user, has a cash process header for a shift, plaza
        /// and project on a given date. The result is a JSON "success" or "alert" object, and each
        /// check is written to the process log.
        /// </summary>
        [HttpPost]
        public string CheckPreviousDateVault(string selectedDate, int shiftID, int plazaID = 0)
        {
            string result = string.Empty;
            StringBuilder logResult = new StringBuilder();
            using(var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        plazaID = plazaID == 0 ? loginInfo.PlazaID : plazaID;
                    }
                    logResult.AppendLine().AppendFormat("{0} -check vault of previous day for user : {1} , shift {2} , date : {3} on plaza : ", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.UserID, shiftID,selectedDate,plazaID);
                    // The date goes in as a LIKE parameter with a trailing %. A selectedDate in
                    // yyyy-MM-dd form therefore matches any BTransDate whose text begins with that
                    // day, whatever the time after it. User, shift, plaza and project are inlined.
                    var existanceOfVault = session.CreateSQLQuery($@"SELECT * FROM tamscashprocessh WHERE VaultUserInfoID = {loginInfo.UserID} AND ShiftID = {shiftID} AND BTransDate LIKE (:datePattern) AND PlazaID = {plazaID} AND ProjectID = {loginInfo.ProjectID}").SetParameter("datePattern", selectedDate + "%");
                    var vaultData = existanceOfVault.List();
                    if(vaultData.Count > 0)
                    {
                        result = "{\"status\": \"success\", \"Message\":\"Authorize\"}";
                        logResult.AppendLine().AppendFormat("{0}  [ previous day vault is available on plaza {1} ]", DateTime.Now.ToString("HH:mm:ss.fff"), plazaID);
                    } else
                    {
                        result = "{\"status\": \"alert\", \"Message\":\"No vault \"}";
                        logResult.AppendLine().AppendFormat("{0} -previous day vault not found on plaza ]", DateTime.Now.ToString("HH:mm:ss.fff"), plazaID);
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Process, "Token Assign", HttpContext.Session.GetString("UserInfo"), logResult.ToString());
                }
                catch(Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "Token Assign", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the consolidation check with checkTokenAssigner false, so rows from every token
        /// assigner for the date are considered, and a new session is opened inside.
        /// </summary>
        [HttpPost]
        public string FindShiftConsolidateStatusNew(string selectedDate, int shiftID)
        {
            return FindShiftConsolidateStatus(selectedDate, shiftID, 0, null, false);
        }
        /// <summary>
        /// Returns "1" when more floats must not be assigned for the date and shift, and "0"
        /// otherwise, including when the query returns no rows. When checkTokenAssigner is true,
        /// only rows for tokens the caller assigned are loaded. The plazaID argument does not enter
        /// the query.
        /// </summary>
        [HttpPost]
        public string FindShiftConsolidateStatus(string selectedDate, int shiftID, int plazaID = 0, NHibernate.ISession session = null, bool checkTokenAssigner = true)
        {
            string result = "0";
            var consolidatedUserSql = string.Empty;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            if (session == null)

            {
                session = NHibernateHelper.OpenSession();
            }
            if (session != null)
            {
                // The using statement disposes the session whether it was opened here or passed
                // in. A caller that passes its own session cannot use it after this call.
                using (session)
                {
                    if (checkTokenAssigner)
                    {
                        // The appended text closes a single quote, so the date lands inside the
                        // string literal that Queries.CheckShiftConsolidatedUserQuery leaves open
                        // at its end.
                        consolidatedUserSql = Queries.CheckShiftConsolidatedUserQuery + Convert.ToDateTime(selectedDate).ToString("yyyy-MM-dd", new CultureInfo("en-US")) + "' AND tst.TokenAssignerID = " + loginInfo.UserID + " ";
                    }
                    else
                    {
                        consolidatedUserSql = Queries.CheckShiftConsolidatedUserQuery + Convert.ToDateTime(selectedDate).ToString("yyyy-MM-dd", new CultureInfo("en-US")) + "' ";
                    }
                    var conditionCheck = session.CreateSQLQuery(consolidatedUserSql).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(FindShiftConsolidateUsers)));
                    IList<FindShiftConsolidateUsers> FindShiftConsolidateReportsData = conditionCheck.List<FindShiftConsolidateUsers>();
                    if (FindShiftConsolidateReportsData.Count > 0)
                    {
                        int shiftRowCount = FindShiftConsolidateReportsData.Where(x => x.ShiftID.Equals(shiftID)).Count();
                        if (shiftRowCount > 0)
                        {
                            // Suppose rows exist for the shift. If any of those rows has status 6
                            // or 7, the result is "1" only when a status-6 row for that shift
                            // carries the caller as token assigner; otherwise it stays "0". For
                            // example, a status-6 row for shift 2 from another assigner leaves
                            // "0".
                            int shiftConsolidatedCount = FindShiftConsolidateReportsData.Where(x => x.MTAMSCPID.Equals(6) || x.MTAMSCPID.Equals(7)).Where(x => x.ShiftID.Equals(shiftID)).Count();
                            if (shiftConsolidatedCount > 0)
                            {
                                int assignerConsolidatedCount = FindShiftConsolidateReportsData.Where(x => x.MTAMSCPID.Equals(6)).Where(x => x.ShiftID.Equals(shiftID)).Where(x => x.TokenAssignerID.Equals(loginInfo.UserID)).Count();
                                if (assignerConsolidatedCount > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "Token Assign", HttpContext.Session.GetString("UserInfo"), "This shift has been consolidated. Cannot assign more than float.");
                                    result = "1";
                                }
                            }
                            else
                            {
                                // If none of the shift's rows has status 6 or 7, any row of the
                                // day above 7, for any shift, blocks. For example, a status-5 row
                                // for shift 2 and a status-8 row for shift 1 give "1" for shift 2.
                                int dayProcessCount = FindShiftConsolidateReportsData.Where(x => x.MTAMSCPID > 7).Count();
                                if (dayProcessCount > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "Token Assign", HttpContext.Session.GetString("UserInfo"), "Shift has been consolidated. Cannot assign more than float.");
                                    result = "1";
                                }
                                else
                                {
                                    result = "0";
                                }
                            }
                        }
                        else
                        {
                            // When the shift has no rows at all, only a status-10 row anywhere on
                            // the day blocks.
                            int dayClosedCount = FindShiftConsolidateReportsData.Where(x => x.MTAMSCPID.Equals(10)).Count();
                            if (dayClosedCount > 0)
                            {
                                result = "1";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "Token Assign", HttpContext.Session.GetString("UserInfo"), "Shift has been consolidated. Cannot assign more than float.");
                            }
                            else
                            {
                                result = "0";
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the token detail rows for header id on a plaza, newest first. Date is formatted
        /// day/month/year, and midnight time suffixes are stripped. Single-plaza projects use the
        /// login plaza. Multi-plaza projects use plazaID as posted, with no fallback for zero.
        /// </summary>
        [HttpPost]
        public string GetTokenUserDetail(int id, int plazaID = 0)
        {
            string jsonresult = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        // plaza is taken as passed by the caller
                    }
                    // The header ID, plaza and project are appended as numbers after the text of
                    // Queries.ViewShiftTokenHeader.
                    var results = session.CreateSQLQuery(Queries.ViewShiftTokenHeader + id.ToString() + " AND tst.PlazaID = " + plazaID.ToString() + " AND tst.ProjectID = " + loginInfo.ProjectID.ToString() + " ORDER BY tst.TSTDateTime DESC").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(ShowShiftTokenDetail)));
                    IList<ShowShiftTokenDetail> result1 = results.List<ShowShiftTokenDetail>();
                    foreach (var header in result1)
                    {
                        header.Date = Convert.ToDateTime(header.SDate).ToString("dd'/'MM'/'yyyy");
                    }
                    jsonresult = JsonConvert.SerializeObject(result1);
                    jsonresult = jsonresult.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    // The log text takes the part after the first ":line" in the stack trace. A
                    // stack trace without line information makes that index throw inside the catch
                    // itself.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "TAMS Token Extend Detail", HttpContext.Session.GetString("UserInfo"), (ex.InnerException?.ToString() + System.Environment.NewLine + " Line Number : " + ex.StackTrace.Split(":line")[1].ToString() + ex.Message));
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonresult;
        }

        /// <summary>
        /// Returns the caller's not-yet-returned shift token headers at the login plaza and project
        /// as JSON, or "[]" when there are none. The first query only tests existence, and the
        /// second loads the full list.
        /// </summary>
        [HttpPost]
        public string GetTokenReturnUserDetail(int id)
        {
            string jsonresult = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var checkTokenReturn = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0).FirstOrDefault();
                    if(checkTokenReturn != null)
                    { 

                        var findTokenToReturn = session.Query<ShiftTokenHeader>().Where(a => a.UserInfoID == loginInfo.UserID && a.PlazaID == loginInfo.PlazaID && a.ProjectID == loginInfo.ProjectID && a.IsShiftTokenReturn == 0).ToList();
                        // Only the first element gets the display name and the string copies of
                        // its header ID and transaction number. The remaining elements are
                        // serialized with those fields as loaded.
                        findTokenToReturn[0].Name = loginInfo.FullName;
                        findTokenToReturn[0].STSTHID = Convert.ToString(findTokenToReturn[0].TSTHID);
                        findTokenToReturn[0].SBTransNo = Convert.ToString(findTokenToReturn[0].BTransNo);
                        jsonresult = JsonConvert.SerializeObject(findTokenToReturn);
                        jsonresult = jsonresult.Replace("T00:00:00", "");
                    } else
                    {
                        jsonresult = "[]";
                    }
                }
                catch(Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.TAMS, "TAMS Token Return Detail", HttpContext.Session.GetString("UserInfo"), (ex.InnerException?.ToString() + System.Environment.NewLine + " Line Number : " + ex.StackTrace.Split(":line")[1].ToString() + ex.Message));
                }
                finally
                {
                    session.Close();
                }
            }

            return jsonresult;

        }

        /// <summary>
        /// Records a token return for DMLMode.Insert only, writing one header and its footers and
        /// marking the caller's pending token as returned. The transaction commits only when the
        /// header's LaneRetAmount equals the sum of the footers' LaneRetDenoValue. For example, a
        /// 1500 header with footers of 1000 and 500 commits, while 1000 and 400 roll back and
        /// return an alert. Any other operationType returns an empty string without committing.
        /// </summary>
        [HttpPost]
        public string SaveUserTokenReturn(int operationType, SaveTokenReturnHeader tableDataOne, IList<SaveTokenReturnFooter> tableDataTwo)
        {
            string rtnresult = string.Empty;
            using(var session = NHibernateHelper.OpenSession())
            {
                using(var tx = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (operationType == (int)DMLMode.Insert)
                        {
                            DateTime entryDateTime = DateTime.Now.AddSeconds(-1);
                            // The header ID is drawn from GetAutoIncrementNumber with argument 1,
                            // not through the ShiftTokenHeaders column used by CreateToken.
                            long autoincrementSSHID = HelperController.GetAutoIncrementNumber(1);

                            // Server-side values overwrite the posted ID, date, operation type,
                            // source flag, counting plaza, added-by and acceptance state. CPlazaID
                            // is copied from the posted PlazaID.
                            tableDataOne.TSTRHID = Convert.ToInt64(autoincrementSSHID);
                            tableDataOne.Date = DateTime.Now;
                            tableDataOne.TAMSOperationTypeID = 3;
                            tableDataOne.ShiftTokenRetFrom = "C";
                            tableDataOne.CPlazaID = tableDataOne.PlazaID;
                            tableDataOne.AddedBy = loginInfo.UserID;
                            tableDataOne.AddedDate = entryDateTime.AddSeconds(1);
                            tableDataOne.IsTokenAccept = 0;
                            tableDataOne.AddedBy = loginInfo.UserID;
                            session.Save(tableDataOne);
                            // When no footer exists yet for this header, the maximum is null and
                            // compareID starts at 0. Footers are then numbered 1, 2, 3 and so on,
                            // in posting order.
                            int compareID = session.Query<SaveTokenReturnFooter>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.TSTRHID == tableDataOne.TSTRHID).Max(x => (int?)x.TSTRFID) ?? 0;
                            // Footer timestamps restart from the current time, and each footer
                            // adds one second, so the footers get distinct, increasing AddedDate
                            // values.
                            entryDateTime = DateTime.Now;
                            decimal tokenFooterAmountTotal = 0;
                            foreach (var footerItem in tableDataTwo)
                            {
                                entryDateTime = entryDateTime.AddSeconds(1);
                                compareID = compareID + 1;
                                footerItem.TSTRFID = compareID;
                                // Each footer takes its project, plaza and header ID from the
                                // saved header, whatever the client posted for them.
                                footerItem.ProjectID = tableDataOne.ProjectID;
                                footerItem.PlazaID = tableDataOne.PlazaID;
                                footerItem.TSTRHID = tableDataOne.TSTRHID;
                                tokenFooterAmountTotal += footerItem.LaneRetDenoValue;
                                footerItem.AddedDate = entryDateTime;
                                session.Merge(footerItem);
                            }
                            // SingleOrDefault throws when the caller has more than one unreturned
                            // token at this plaza. The catch then rolls the whole return back and
                            // answers CommonMessage.Failed.
                            var tokenDetail = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0).SingleOrDefault();
                            if (tokenDetail != null)
                            {
                                tokenDetail.IsShiftTokenReturn = 1;
                                tokenDetail.ModifyBy = loginInfo.UserID;
                                tokenDetail.ModifyDate = DateTime.Now;
                                session.Update(tokenDetail);
                            }
                            decimal footerTotal = tableDataOne.LaneRetAmount;
                            // The amount check comes after all writes, so a mismatch discards the
                            // header, the footers and the returned flag together through the
                            // rollback.
                            if (footerTotal == tokenFooterAmountTotal)
                            {
                                tx.Commit();
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "TAMS Token Return Detail", HttpContext.Session.GetString("UserInfo"), "");
                                rtnresult = CommonMessage.SaveMessage;
                            }
                            else
                            {
                                tx.Rollback();
                                rtnresult = "[{\"status\": \"alert\", \"Message\":\"Token and return amount not equal. \"}]";

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "TAMS Token Return Detail", HttpContext.Session.GetString("UserInfo"), "Token and return amount not equal.");
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        tx.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "TAMS Token Return Detail", HttpContext.Session.GetString("UserInfo"), (ex.InnerException?.ToString() + System.Environment.NewLine + " Line Number : " + ex.StackTrace.Split(":line")[1].ToString() + ex.Message));
                        rtnresult = CommonMessage.Failed;
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return rtnresult;
        }
        #endregion
    }
}
