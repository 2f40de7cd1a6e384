/*
 * Backs a roster screen. Index renders the page and hands one general parameter to the view, and
 * several POST actions read roster data with NHibernate native SQL and return it as JSON strings.
 * SaveUpdateRoster checks the caller's write right, then sends adds through a date-window check
 * (parameter 101) and a same-day/same-shift check before Create, and sends edits straight to Edit.
 * Each action opens its own NHibernate session and closes it in finally, so the only state shared
 * between calls is the LoginInfo object kept in the HTTP session. Inside their try blocks,
 * failures are caught and turned into a fallback return value (an empty string, "1" or a JSON
 * status message) instead of an exception.
 */
namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using RalleLor.TMS.CommonLibrary;
    using RalleLor.TMS.CommonLibrary.Admin.Models;
    using RalleLor.TMS.CommonLibrary.TAMS.Models;
    using RalleLor.TMS.Web.Controllers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static RalleLor.TMS.Web.Controllers.HomeController;
    using ElroTroCommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using SessionExtensions = RalleLor.TMS.Web.Controllers.SessionExtensions;

    /// <summary>
    /// MVC controller for the TAMS roster page. It keeps no fields, and every action works only
    /// from its arguments, the HTTP session and the database.
    /// </summary>
    public class RosterController : Controller
    {

        /// <summary>
        /// Renders the roster page. It fetches the page result first, loads general parameter 100
        /// into ViewBag, and returns the page result last.
        /// </summary>
        public IActionResult Index()
        {
            var loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            // HelperController.OpenPage picks the result to return from the view, the login and
            // the request path. The choice is made before the query below, but it is returned only
            // at the end, after ViewBag has been filled.
            IActionResult CurrentPage = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());


            using (var session = NHibernateHelper.OpenSession())
            {


                // Reads the DefaultValue of general parameter 100 as a raw value, with no entity
                // mapping.
                var resultlist = session.CreateSQLQuery(string.Format(@"select DefaultValue from mgeneralparameters where GeneralParameterID=100")).List();

                // Uses 0 when the parameter row is missing, so the view always receives a value;
                // otherwise it passes on the first DefaultValue unchanged.
                ViewBag.mgeneralparameters = resultlist.Count == 0 ? 0 : resultlist[0];
            }

            // Writes the same LoginInfo back under the same session key, so the key's contents are
            // unchanged by this request.
            SessionExtensions.SetObjectAsJson(this.HttpContext.Session, "LoginInfo", loginInfo);

            ViewBag.username = loginInfo?.LoginID;

            return CurrentPage;
        }


        /// <summary>
        /// Returns every roster row from GetList_Roster as a JSON array. On any failure it logs the
        /// error and returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string jsonResult = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // AliasToBeanResultTransformer fills ShowRosterdtl by matching column aliases
                    // to property names, so the query's aliases must match those properties.
                    IList<ShowRosterdtl> EmployeeList = session.CreateSQLQuery(ElroTroQueries.GetList_Roster.s)
                   .SetResultTransformer(new NHibernate.Transform.AliasToBeanResultTransformer(typeof(ShowRosterdtl)))
                   .List<ShowRosterdtl>();

                   
                    // Projects each row into an anonymous object. Rosterdate is formatted as
                    // day/month/year text (a null date stays null), while RosterDate is passed
                    // through in its own form. Both appear in the JSON as keys that differ only in
                    // case.
                    var UserRoster = EmployeeList.ToList().Select(item => new
                    {
                        item.ID,
                        Rosterdate = item.Rosterdate?.ToString("dd/MM/yyyy"),
                        item.ShiftType,
                        item.RosterFor,
                        item.UserName,
                        item.Designation,
                        item.UserRole,
                        item.Active,
                        item.isViewRoasterDtl,
                        item.OperationShiftID,
                        item.OperationUserID,
                        item.RosterDate
                    });
                    jsonResult = JsonConvert.SerializeObject(UserRoster);
                }
                catch (Exception ex)
                {
                    // Writes the exception message to the log with the session's UserInfo string,
                    // and jsonResult stays empty.
                    ElroTroCommonLibrary.WriteLog(ElroTroCommonLibrary.LogType.SaveLog, "Roster List", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // Closing here and disposing in the using block both run on success and on
                    // failure.
                    session.Close();
                }
            }
            return jsonResult;
        }

        /// <summary>
        /// Returns the user detail rows of one roster as a JSON array of objects, one per row,
        /// keyed by column alias.
        /// </summary>
        [HttpPost]
        public string GetRosterUserDtlList(int RosterID)
        {
            string jsonResult = "";

            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    string query = ElroTroQueries.GetList_UserDtl.s;

                    var sqlQuery1 = session.CreateSQLQuery(query);
                    // The query text in GetList_UserDtl must declare a :rosterID parameter for
                    // this binding to succeed.
                    sqlQuery1.SetParameter("rosterID", RosterID);
                    var result = sqlQuery1.List();
                    // AliasToEntityMap turns each row into a dictionary of column alias to value,
                    // which Json.NET serialises as an object with those keys.
                    var result1 = sqlQuery1.SetResultTransformer(NHibernate.Transform.Transformers.AliasToEntityMap).List();


                    jsonResult = JsonConvert.SerializeObject(result1);
                }

                catch (Exception Ex)
                {
                    // On failure the message is logged and the caller gets an empty string.
                    ElroTroCommonLibrary.WriteLog(ElroTroCommonLibrary.LogType.SaveLog, "GetRosterUserDtlList", HttpContext.Session.GetString("UserInfo"), Ex.Message, 1);
                }

                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }


        /// <summary>
        /// Returns the detail rows recorded on the day before opdate, ordered by OperationShiftID.
        /// </summary>
        [HttpPost]
        public string GetprvsdateList(DateTime opdate )
        {
            string jsonResult = "";
            // Steps back one calendar day. AddDays handles month and year rollover, so the first
            // day of a month yields the last day of the previous month.
            DateTime opdateprvs = opdate.AddDays(-1);
            // Formats the date as yyyy-MM-dd, which is the date part of both bounds built below.
            string opdate1 = opdateprvs.ToString("yyyy-MM-dd");

            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    // GetList_UserPrvsDtl must end just after an opening quote. The appended text
                    // then closes a BETWEEN from 00:00:00 to 23:59:59 on that single day and adds
                    // the ORDER BY clause.
                    String sql = ElroTroQueries.GetList_UserPrvsDtl.s + opdate1
                        + " 00:00:00.000000'  AND '"
                      + opdate1 + " 23:59:59' order by OperationShiftID asc;";

                    var sqlQuery = session.CreateSQLQuery(sql);
                    // Each row comes back as a column-to-value dictionary, so the JSON keys follow
                    // the query's column aliases.
                    var resultlist = sqlQuery.SetResultTransformer(NHibernate.Transform.Transformers.AliasToEntityMap).List();



                    jsonResult = JsonConvert.SerializeObject(resultlist);
                }

                catch (Exception Ex)
                {
                    // Logged under its own label, and the result stays an empty string.
                    ElroTroCommonLibrary.WriteLog(ElroTroCommonLibrary.LogType.SaveLog, "GetRosterprvsUserDtlList", HttpContext.Session.GetString("UserInfo"), Ex.Message, 1);
                }

                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }


        /// <summary>
        /// Same read pattern as GetRosterUserDtlList, but driven by the GetList_Roster_user query.
        /// </summary>
        [HttpPost]
        public string GetRosteruser(int RosterID)
        {
            string jsonResult = "";

            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    string query = ElroTroQueries.GetList_Roster_user.s;

                    var sqlQuery1 = session.CreateSQLQuery(query);
                    // GetList_Roster_user must declare a :rosterID parameter.
                    sqlQuery1.SetParameter("rosterID", RosterID);
                    var result = sqlQuery1.List();
                    // Returns the rows as alias-keyed dictionaries for JSON serialisation.
                    var result1 = sqlQuery1.SetResultTransformer(NHibernate.Transform.Transformers.AliasToEntityMap).List();


                    jsonResult = JsonConvert.SerializeObject(result1);
                }

                catch (Exception Ex)
                {
                    // On failure the message is logged and an empty string is returned.
                    ElroTroCommonLibrary.WriteLog(ElroTroCommonLibrary.LogType.SaveLog, "GetRosterUserDtl", HttpContext.Session.GetString("UserInfo"), Ex.Message, 1);
                }

                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }

		/// <summary>
		/// Returns a single status number as text for one pair of IDs packed into ParentID as
		/// "first-second".
		/// </summary>
		[HttpPost]
        public string GetRosteruserstatus(string ParentID)
        {
            string jsonResult = "";

            // Splits on '-'. For "12-3", childID[0] is "12" and childID[1] is "3".
            var childID = ParentID.Split('-');

            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    // Both parts go through int.Parse before they are spliced into the SQL, so a
                    // non-numeric part throws FormatException. A missing second part throws
                    // IndexOutOfRangeException. Both land in the catch below. With "12-3" the text
                    // becomes the first query fragment, then 12, then "and MRD.UserRoleID=3", then
                    // the second fragment.
                    var resultlist = session.CreateSQLQuery(ElroTroQueries.GetList_Roster_user_status.s + int.Parse(childID[0]) +
                        "  and MRD.UserRoleID=" + int.Parse(childID[1]) + ElroTroQueries.GetList_Roster_user_status1.s).List();


                    // Only the first column of the first row is used. It is converted to int and
                    // returned as its decimal text.
                    if (resultlist.Count > 0)
                    {
                        int resultInt = Convert.ToInt32(resultlist[0]);
                        jsonResult = Convert.ToString(resultInt);
                    }

                    else
                    {
                        // With no matching rows the answer defaults to "1".
                        jsonResult = "1";
                    }

                    
                }

                catch (Exception Ex)
                {
                    ElroTroCommonLibrary.WriteLog(ElroTroCommonLibrary.LogType.SaveLog, "GetRosterUserDtl", HttpContext.Session.GetString("UserInfo"), Ex.Message, 1);
                    // A failure also answers "1", so the caller sees the same value as when no
                    // rows were found.
                    jsonResult = "1";
                }

                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }


		/// <summary>
		/// Builds the user list for one operation date. General parameter 97 decides whether the
		/// list is limited to that day's rosters or comes from a default query.
		/// </summary>
		public string UserList( DateTime opdate)
        {
            string jsonResult = "";

            string sql = string.Empty;

            // The date is reduced to yyyy-MM-dd and used as the date part of the day's start and
            // end bounds.
            string opdate1 =  opdate.ToString("yyyy-MM-dd");


            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Loads general parameter 97. If the row is missing, resultlist[0] throws and
                    // the catch returns the error JSON.
                    var resultlist = session.Query<MGeneralParameters>().Where(x => x.ID == 97).ToList();

                    int valuechk = Convert.ToInt32(((ShowMGeneralParameters)resultlist[0]).DefaultValue);


                    // A value of 1 limits the list to rosters dated on opdate. Any other value
                    // uses GetList_roster_View_Default as it stands.
                    if (valuechk == 1)
                    {

                        // Collects the IDs of every roster whose OperationDate falls between the
                        // start and end of opdate.
                        var sql1 = session.CreateSQLQuery(@$"SELECT rosterid
FROM moperationroster
WHERE OperationDate BETWEEN '{opdate1} 00:00:00.000000'  AND '{opdate1} 23:59:59' ;");


                        var result1 = sql1.List();
                        string rosterid = "";
                        if (result1 != null && result1.Count > 0)
                        {
                            // Joins the IDs into a comma list, for example rows 4 and 7 give
                            // "4,7". Cast<int> requires the column to come back as int; any other
                            // type throws InvalidCastException, which ends in the error JSON.
                            rosterid = string.Join(",", result1.Cast<int>());
                        }
                        else
                        {
                            // "0" keeps the ID list non-empty when the day has no rosters.
                            rosterid = "0";
                        }



                        // GetList_roster_View must end inside an open IN list, which the appended
                        // ")" closes. GetList_roster_View1 must supply the rest of the statement
                        // after the date part of the upper bound.
                        sql = ElroTroQueries.GetList_roster_View.s + rosterid + ")  AND MR.OperationDate  BETWEEN '"
                            + opdate1 + " 00:00:00.000000'  AND '" + opdate1 + ElroTroQueries.GetList_roster_View1.s;
                    }
                    else
                    {
                        sql = ElroTroQueries.GetList_roster_View_Default.s;
                    }
                    
                    var sqlQuery2 = session.CreateSQLQuery(sql);
                    // Maps rows onto Muserlist by alias, so the query's aliases must match
                    // Muserlist's properties.
                    var result2 = sqlQuery2.SetResultTransformer(new NHibernate.Transform.AliasToBeanResultTransformer(typeof(Muserlist))).List<Muserlist>();
                    jsonResult = JsonConvert.SerializeObject(result2);
                }
                catch (Exception)
                {
                    // Any failure, including a missing parameter row, returns a fixed error object
                    // and writes no log.
                    jsonResult = JsonConvert.SerializeObject(new { error = "An error occurred" });
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }

        #region AddUpdate

        /// <summary>
        /// Entry point for saving a roster. jsonData carries the roster header as JSON, userList
        /// carries one entry per assigned user, and checkDupli is passed through to Edit.
        /// </summary>
        [HttpPost]
        public string SaveUpdateRoster(int operationType, string jsonData, List<User> userList, bool checkDupli)
        {
            //OPERATION TYPE {1=ADD,2=Edit}
            string jsonResult = string.Empty;
            try
            {
                // The write right is checked against the LoginInfo stored in the session; without
                // it the answer is the "noright" status.
                LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {

                    // Deserialises the header into a Roster. The add path also parses the same
                    // text as a JObject to read OperationDate and ShiftType directly.
                    Roster RosterData = JsonConvert.DeserializeObject<Roster>(jsonData);

                    switch (operationType)
                    {
                        case (int)HomeController.TrxOperationType.Add:

                            using (var session1 = NHibernateHelper.OpenSession())
                            {
                              try

                                {
                                    JObject jsonObject = JObject.Parse(jsonData);

                                    // General parameter 101 holds the number of days ahead a
                                    // roster may be created. A missing row throws here, and the
                                    // empty catch below leaves the result empty.
                                    var resultlist = session1.Query<MGeneralParameters>().Where(x => x.ID == 101).ToList();

                                    int valuechk = Convert.ToInt32(((ShowMGeneralParameters)resultlist[0]).DefaultValue);

                                    DateTime startDate = DateTime.Now;
                                    DateTime endDate = DateTime.Now.AddDays(valuechk);


                                    DateTime jsonOperationDate = DateTime.Parse(jsonObject["OperationDate"].ToString());
                                    DateTime currentDate = DateTime.Now;

                                    string valuechk1 = Convert.ToString(valuechk);

                                    // TimeSpan.Days counts only whole days and truncates toward
                                    // zero. With a limit of 3, a date 3 days and 2 hours ahead
                                    // gives 3 and is refused, while a date 2 days and 23 hours
                                    // ahead gives 2 and passes. Past dates give zero or negative
                                    // values and always pass this check.
                                    int differenceInDays = (jsonOperationDate - currentDate).Days;

                                    if (differenceInDays >= valuechk)
                                    { 
                                        jsonResult = "[{\"status\": \"Alert\", \"Message\":\"Roster creation is limited to a maximum of " + valuechk1 + " days.  \"}]"; 
                                    }
                                    else
                                    {
                                        // OperationDate is read back as a string and bound as the
                                        // date part of that day's start and end bounds in the
                                        // query below.
                                        string Operatorshift = jsonObject["OperationDate"].Value<string>();
                                        string ShiftType = jsonObject["ShiftType"].Value<string>();

                                        // Looks for an existing roster on the same day with the
                                        // same ShiftType. Both values are bound as parameters.
                                        var result1 = session1.CreateSQLQuery(@"SELECT rosterid
                                            FROM moperationroster
                                            WHERE OperationDate BETWEEN CONCAT(:operationDate, ' 00:00:00.000000')  AND CONCAT(:operationDate, ' 23:59:59') 
                                            AND ShiftType = :shiftType;")
                                            .SetParameter("operationDate", Operatorshift)
                                            .SetParameter("shiftType", ShiftType)
                                            .List();

                                        if (result1 == null || result1.Count == 0)
                                        {
                                            // Create is reached only when that day and shift have
                                            // no roster yet.
                                            jsonResult = Create(RosterData, userList);
                                        }
                                        else
                                        {
                                            // A day and shift pair that already has a roster is
                                            // refused with an alert, and nothing is written.
                                            jsonResult = "[{\"status\": \"Alert\", \"Message\":\"Roster already created for this Date & Shift.\"}]";
                                        }

                                    }

                                }

                                catch (Exception)
                                {
                                }
                                finally
                              {
                                // Exceptions in the add path are caught by the empty catch above,
                                // so in that case the response is an empty string.
                                session1.Close();
                                }

                            }
                                break;

                        case (int)HomeController.TrxOperationType.Edit:
                            // Edits target the ID taken from the deserialised JSON, not from a
                            // separate argument.
                            jsonResult = Edit(RosterData.ID, RosterData, checkDupli, userList);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Returned when the session's login lacks the page-write right.
                    jsonResult = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception)
            {
            }
            // Empty when an exception was caught, or when operationType matched neither Add nor
            // Edit.
            return jsonResult;
        }



        /// <summary>
        /// Inserts a new roster header and one detail row per user in a single transaction. Marked
        /// NonAction so it is reachable only through SaveUpdateRoster.
        /// </summary>
        [NonAction]
        public string Create(Roster newRoster, List<User> userList)
        {
            string jsonResult = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    List<Roster> rosterAvailable = session.Query<Roster>().Where(x => x.RosterFor == newRoster.RosterFor).ToList();

                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

                    // The login's IsApprovalRequired value is stored directly as the roster's
                    // IsApproved flag.
                    int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);//SAVE DATA WTITH APPROVEL STATUS
                    int userID = Convert.ToInt32(loginInfo.UserID);


                    using (var transaction = session.BeginTransaction())
                    {
                        var rosterid = session.Query<Roster>().Max(x => (int?)x.ID);
                        // Max over a nullable ID is null on an empty table, Convert.ToInt32(null)
                        // gives 0, and so the first ID is 1. When the highest ID is 41, the new
                        // roster gets 42.
                        newRoster.ID = rosterid == 0 ? 1 : Convert.ToInt32(rosterid) + 1;

                        newRoster.IsApproved = isApprovalRequired;
                        // ApprovedBy and ApprovedDate are stamped only when the flag is exactly 1.
                        if (loginInfo.IsApprovalRequired == 1)
                        {
                            newRoster.ApprovedBy = loginInfo.UserID;
                            newRoster.ApprovedDate = DateTime.Now;
                        }

                        newRoster.AddedDate = DateTime.Now;
                        newRoster.AddedBy = userID;

                        // Project and plaza always come from the login, never from the submitted
                        // JSON.
                        newRoster.ProjectID = loginInfo.ProjectID;
                        newRoster.PlazaID = loginInfo.PlazaID;

                        // The header is saved first so that newRoster.ID is set before the detail
                        // rows reference it.
                        session.SaveOrUpdate(newRoster);

                        //for USER ROLE
                        foreach (var list in userList)
                        {
                            // Each userList entry becomes one row from InsertList_Roster_other,
                            // linked by RosterID. LoginStatus and FloatStatus always start at 0.
                            var Userid = list.UserID;
                            var Userrole = list.UserRole;
                            var UserRoleID = list.UserRoleID;
                            var loginstatus = 0;
                            var Designation = list.Designation;
                            var UserDesigID = list.UserDesigID;
                            var OperationUserID = list.OperationUserID;
                            var FloatStatus = 0;

                            var sql1 = ElroTroQueries.InsertList_Roster_other.s;

                            var sqlQuery1 = session.CreateSQLQuery(sql1)
                                 .SetParameter("ProjectID", newRoster.ProjectID)
                                 .SetParameter("PlazaID", newRoster.PlazaID)
                                 .SetParameter("RosterID", newRoster.ID)
                                 .SetParameter("OperationUserID", OperationUserID)
                                 .SetParameter("UserID", Userid)
                                 .SetParameter("DesignationID", UserDesigID)
                                 .SetParameter("Designation", Designation)
                                 .SetParameter("UserRoleID", UserRoleID)
                                 .SetParameter("UserRole", Userrole)
                                 .SetParameter("FloatStatus", FloatStatus)
                                 .SetParameter("LoginStatus", loginstatus);

                            sqlQuery1.ExecuteUpdate();
                        }
                        // Commits the header and all detail rows together. If an exception comes
                        // before this line, the transaction is disposed uncommitted and NHibernate
                        // rolls it back.
                        transaction.Commit();
                    }

                    // Called only after the commit, with the ROSTERMASTER code, the open session
                    // and the login's plaza.
                    HomeController.DTSLTablesList(Convert.ToInt32(DTSL.ROSTERMASTER), session, 0, loginInfo.PlazaID);
                    // CommonMessage.SaveMessage replaces the literal set at the top of the method.
                    jsonResult =CommonMessage.SaveMessage;
                }
                catch (Exception )
                {
                    // Any failure, including a null LoginInfo, yields this alert status.
                    jsonResult = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";                            
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }

        /// <summary>
        /// Updates a roster header and rebuilds its detail rows. It is marked NonAction and is
        /// called from SaveUpdateRoster with the roster ID from the JSON.
        /// </summary>
        [NonAction]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int ID, Roster RosterData, bool checkDupli, List<User> userList)
        {
            string jsonResult = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    int userID = Convert.ToInt32(loginInfo.UserID);

                    // Both values of checkDupli run the same sequence: load the roster, copy the
                    // editable fields, run the per-user update and insert statements, then save
                    // the header.
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown ID, so the next line throws and the
                        // method answers "Not Update."
                        Roster roster = session.Get<Roster>(ID);

                        // Only these header fields are overwritten. ProjectID, PlazaID, the added
                        // and approval stamps, and other fields keep their stored values.
                        roster.OperationDate = RosterData.OperationDate;
                        roster.OperationShiftID = RosterData.OperationShiftID;
                        roster.ShiftType = RosterData.ShiftType;


                        roster.OperationUserID = RosterData.OperationUserID;
                        roster.RosterFor = RosterData.RosterFor;
                        roster.DesignationID = RosterData.DesignationID;
                        roster.Designation = RosterData.Designation;
                        roster.UserRoleID = RosterData.UserRoleID;
                        roster.UserRole = RosterData.UserRole;
                        
                        roster.ModifyBy = userID;
                        roster.ModifyDate = DateTime.Now;



                        foreach (var list in userList)
                        {
                            var Userid = list.UserID;
                            var Userrole = list.UserRole;
                            var UserRoleID = list.UserRoleID;
                            var Designation = list.Designation;
                            var UserDesigID = list.UserDesigID;
                            var OperationUserID = list.OperationUserID;

                            // UpdateList_Roster_other is bound only to the roster's project, plaza
                            // and ID. The same statement therefore runs once per userList entry,
                            // before any new detail rows are inserted.
                            var sql1 = ElroTroQueries.UpdateList_Roster_other.s;

                            var sqlQuery1 = session.CreateSQLQuery(sql1)
                                 .SetParameter("ProjectID", roster.ProjectID)
                                 .SetParameter("PlazaID", roster.PlazaID)
                                 .SetParameter("RosterID", roster.ID);
                                
                            sqlQuery1.ExecuteUpdate();
                        }


                        // Inserts one fresh detail row per user with the same statement and
                        // starting values as Create.
                        foreach (var list in userList)
                        {
                            var Userid = list.UserID;
                            var Userrole = list.UserRole;
                            var UserRoleID = list.UserRoleID;
                            var loginstatus = 0;
                            var Designation = list.Designation;
                            var UserDesigID = list.UserDesigID;
                            var OperationUserID = list.OperationUserID;
                            var FloatStatus = 0;

                            var sql1 = ElroTroQueries.InsertList_Roster_other.s;

                            var sqlQuery1 = session.CreateSQLQuery(sql1)
                                 .SetParameter("ProjectID", roster.ProjectID)
                                 .SetParameter("PlazaID", roster.PlazaID)
                                 .SetParameter("RosterID", roster.ID)
                                 .SetParameter("OperationUserID", OperationUserID)
                                 .SetParameter("UserID", Userid)
                                 .SetParameter("DesignationID", UserDesigID)
                                 .SetParameter("Designation", Designation)
                                 .SetParameter("UserRoleID", UserRoleID)
                                 .SetParameter("UserRole", Userrole)
                                 .SetParameter("FloatStatus", FloatStatus)
                                 .SetParameter("LoginStatus", loginstatus);

                            sqlQuery1.ExecuteUpdate();
                        }


                        // Only the header save is inside this transaction; the detail statements
                        // above have already run.
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(roster);
                            transaction.Commit();
                        }

                        // Replaces the initial literal with the shared update message.
                        jsonResult = CommonMessage.UpdateMessage;

                    }

                    else
                    {

                        // Same sequence as the branch above, applied to the roster loaded here.
                        Roster rosterNew = session.Get<Roster>(ID);

                        rosterNew.OperationDate = RosterData.OperationDate;
                        rosterNew.OperationShiftID = RosterData.OperationShiftID;
                        rosterNew.ShiftType = RosterData.ShiftType;


                        rosterNew.OperationUserID = RosterData.OperationUserID;
                        rosterNew.RosterFor = RosterData.RosterFor;
                        rosterNew.DesignationID = RosterData.DesignationID;
                        rosterNew.Designation = RosterData.Designation;
                        rosterNew.UserRoleID = RosterData.UserRoleID;
                        rosterNew.UserRole = RosterData.UserRole;
                        
                        rosterNew.ModifyBy = userID;
                        rosterNew.ModifyDate = DateTime.Now;


                        foreach (var list in userList)
                        {
                            var Userid = list.UserID;
                            var Userrole = list.UserRole;
                            var UserRoleID = list.UserRoleID;
                            var Designation = list.Designation;
                            var UserDesigID = list.UserDesigID;
                            var OperationUserID = list.OperationUserID;

                            var sql1 = ElroTroQueries.UpdateList_Roster_other.s;

                            var sqlQuery1 = session.CreateSQLQuery(sql1)
                                 .SetParameter("ProjectID", rosterNew.ProjectID)
                                 .SetParameter("PlazaID", rosterNew.PlazaID)
                                 .SetParameter("RosterID", rosterNew.ID);

                            sqlQuery1.ExecuteUpdate();
                        }

                        foreach (var list in userList)
                        {
                            var Userid = list.UserID;
                            var Userrole = list.UserRole;
                            var UserRoleID = list.UserRoleID;
                            var loginstatus = 0;
                            var Designation = list.Designation;
                            var UserDesigID = list.UserDesigID;
                            var OperationUserID = list.OperationUserID;
                            var FloatStatus = 0;

                            var sql1 = ElroTroQueries.InsertList_Roster_other.s;


                            var sqlQuery1 = session.CreateSQLQuery(sql1)
                                 .SetParameter("ProjectID", rosterNew.ProjectID)
                                 .SetParameter("PlazaID", rosterNew.PlazaID)
                                 .SetParameter("RosterID", rosterNew.ID)
                                 .SetParameter("OperationUserID", OperationUserID)
                                 .SetParameter("UserID", Userid)
                                 .SetParameter("DesignationID", UserDesigID)
                                 .SetParameter("Designation", Designation)
                                 .SetParameter("UserRoleID", UserRoleID)
                                 .SetParameter("UserRole", Userrole)
                                 .SetParameter("FloatStatus", FloatStatus)
                                 .SetParameter("LoginStatus", loginstatus);

                            sqlQuery1.ExecuteUpdate();
                        }

                        using (var transaction = session.BeginTransaction())
                        {
                            // The header is saved and committed after the detail statements for
                            // this branch.
                            session.Save(rosterNew);
                            transaction.Commit();
                        }
                        jsonResult = CommonMessage.UpdateMessage;
                    }


                // Runs after either branch succeeds, with the ROSTERDETAIL code and the login's
                // plaza, followed by a page-log entry for the roster page.
                HomeController.DTSLTablesList(Convert.ToInt32(DTSL.ROSTERDETAIL), session, 0, loginInfo.PlazaID);
                ElroTroCommonLibrary.WriteLog(ElroTroCommonLibrary.LogType.CreatePageLog, "Roster", HttpContext.Session.GetString("UserInfo"), "", 1);



            }
                catch (Exception Ex)
                {
                    // Any exception in either branch, including a missing roster or a null
                    // LoginInfo, returns this status and logs the message.
                    jsonResult = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    ElroTroCommonLibrary.WriteLog(ElroTroCommonLibrary.LogType.EditPageLog, "Roster", HttpContext.Session.GetString("UserInfo"), Ex.Message, 1);
                    
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }

        #endregion

    }
}
