/*
 * Backs the admin fare pages. Page actions pass a view through HelperController.OpenPage and store
 * the session LoginInfo back. POST actions read and write fare headers, fare detail rows, class
 * mappings and fare offers through NHibernate and return JSON text. Most actions read LoginInfo
 * from the HTTP session and branch on its project type, 1 for hybrid and 2 for closetoll, picking
 * SQL text from AF and a plaza layout. Writes use one session and one transaction per request,
 * number new rows as the highest ID plus one, and commit at the end or roll back and log; once
 * UpdateFareApprove approves a fare, CheckApprovedFare makes UpdateFareDetail refuse edits.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Hosting;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using AF = RalleLor.TMS.Web.Models.StoreProcedureQueryMapping;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using ISession = NHibernate.ISession;
using SessionExtensions = RalleLor.TMS.Web.Controllers.SessionExtensions;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using GetGeneralParameters = RalleLor.TMS.CommonLibrary.Validation.GetGeneralParameters;
    /// <summary>
    /// Apart from the page actions, every action returns a plain string, so the client gets raw
    /// JSON text or a message string rather than an HTTP error status. Most of them catch every
    /// exception, log it through CommonLibrary.WriteLog and return either an empty string or
    /// CommonMessage.Failed. A client therefore has to treat an empty reply as a failed request.
    /// </summary>
    public class FareController : Controller
    {
        /// <summary>
        /// Renders the FareType view, not a view named after the action. The log entry is written
        /// before LoginInfo is read, so it is recorded even when the session holds no login.
        /// </summary>
        public IActionResult Index()
        {
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare", HttpContext.Session.GetString("UserInfo"), "", 1);
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            // OpenPage receives the view together with the login and the request path and decides
            // what the user actually gets back. That decision is made by HelperController, not
            // here.
            IActionResult returnView = new HelperController().OpenPage(View("FareType"), LoginInfo, Request.Path.ToString());

            // LoginInfo is written back after OpenPage, so any change OpenPage makes to the object
            // it was given is kept in the session for later requests. Each page action in this
            // controller repeats this read, open and write-back sequence.
            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);

            return returnView;
        }

        /// <summary>
        /// Both project types open the same default view; the branches differ only in the log text
        /// they write. A login whose project type is neither 1 nor 2 leaves returnView null, and
        /// null is what the action returns.
        /// </summary>
        public IActionResult FareCreate()
        {
            IActionResult returnView = null;

            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            // With no login in the session, OpenPage still receives the null login and makes the
            // decision. Returning here keeps the ProjectTypeID checks below from reading a null
            // object.
            if (LoginInfo == null) return new HelperController().OpenPage(View(), LoginInfo, Request.Path.ToString());
            //open fare page for hybrid
            if (LoginInfo.ProjectTypeID == 1)// hybrid project
            {
                returnView = new HelperController().OpenPage(View(), LoginInfo, Request.Path.ToString());
                SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Create", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            //open fare page for closetoll
            else if (LoginInfo.ProjectTypeID == 2)// closetoll project
            {
                returnView = new HelperController().OpenPage(View(), LoginInfo, Request.Path.ToString());
                SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Create Normal", HttpContext.Session.GetString("UserInfo"), "", 1);

            }
            return returnView;
        }
        /// <summary>
        /// Opens the fare approval page. GetFareApproval supplies its list and UpdateFareApprove
        /// performs the approval.
        /// </summary>
        public IActionResult FareApprove()
        {
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Approval", HttpContext.Session.GetString("UserInfo"), "", 1);

            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            IActionResult returnView = new HelperController().OpenPage(View(), LoginInfo, Request.Path.ToString());

            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);

            return returnView;
        }
        /// <summary>
        /// Renders the OfferConfig view. The offer data behind it comes from
        /// GetOfferConfigureDetail, SaveOfferConfigureDetail and the related offer actions.
        /// </summary>
        public IActionResult Offer()
        {
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Offer", HttpContext.Session.GetString("UserInfo"), "", 1);
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            IActionResult returnView = new HelperController().OpenPage(View("OfferConfig"), LoginInfo, Request.Path.ToString());

            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);

            return returnView;
        }

        /// <summary>
        /// Opens the fare summary page. GetFareSummary and GetApprovalFareSummary feed it.
        /// </summary>
        public IActionResult FareSummary()
        {
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Summary", HttpContext.Session.GetString("UserInfo"), "", 1);
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            IActionResult returnView = new HelperController().OpenPage(View(), LoginInfo, Request.Path.ToString());

            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);

            return returnView;
        }
        /// <summary>
        /// Reuses the FareCreate view but first sets ShowFareVersion to 1 on the login and saves
        /// that into the session, so later requests see the flag. No action in this controller sets
        /// it back, so a later FareCreate request still carries it. Without a login, or for a
        /// project type other than 1 or 2, nothing is set and the result is a view or null as in
        /// FareCreate.
        /// </summary>
        public IActionResult FareVersion()
        {
            IActionResult returnView = null;

            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            if (LoginInfo == null) return new HelperController().OpenPage(View("FareCreate"), LoginInfo, Request.Path.ToString());
            if (LoginInfo.ProjectTypeID == 1)// hybrid project
            {
                // Set before OpenPage, so the result built from this login already carries the
                // flag.
                LoginInfo.ShowFareVersion = 1;
                returnView = new HelperController().OpenPage(View("FareCreate"), LoginInfo, Request.Path.ToString());
                SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Create", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            else if (LoginInfo.ProjectTypeID == 2)// closetoll project
            {
                LoginInfo.ShowFareVersion = 1;
                returnView = new HelperController().OpenPage(View("FareCreate"), LoginInfo, Request.Path.ToString());
                SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", LoginInfo);
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Create Normal", HttpContext.Session.GetString("UserInfo"), "", 1);

            }
            return returnView;
        }
        /// <summary>
        /// Approves one fare by writing its approval columns and its date of activation (DOA) with
        /// raw SQL. It first refuses when any fare row at the login's plaza already has the same
        /// DOA to the second. The alerts return before Commit, and disposing the uncommitted
        /// transaction discards the open transaction, so a refused request writes nothing.
        /// </summary>
        [HttpPost]
        public string UpdateFareApprove(string jsonData, Boolean checkDupli)
        {
            string mesg = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            NewFare fareApprove;
            string approveFareSql = string.Empty;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // From the posted fare only ID and DOA are used below. Every double quote
                        // is removed from the text before it is parsed.
                        fareApprove = JsonConvert.DeserializeObject<NewFare>(jsonData.Replace("\"", ""));
                        // The lookup filters on ID alone. Hybrid projects number fares per plaza,
                        // so several plazas can hold the same ID; only the first row returned is
                        // checked for Active and IsApproved.
                        List<NewFare> fareSelectIDPre = session.Query<NewFare>().Where(x => x.ID == fareApprove.ID).ToList();
                        List<NewFare> fareList = session.Query<NewFare>().ToList();
                        // Every fare row is loaded and compared in memory. Both DOA values are
                        // formatted to the second, so times that differ only in milliseconds count
                        // as equal. Re-sending a DOA that the fare itself already has is refused
                        // as well. If two rows at the plaza already share that second,
                        // SingleOrDefault throws and the request ends in the catch with the
                        // failure message.
                        NewFare sameDateFare = fareList.Where(x => Convert.ToDateTime(x.DOA).ToString("yyyy-MM-dd HH:mm:ss") == Convert.ToDateTime(fareApprove.DOA).ToString("yyyy-MM-dd HH:mm:ss") && x.PlazaID.Equals(LoginInfo.PlazaID)).SingleOrDefault();
                        if (sameDateFare == null)
                        {
                            if (fareSelectIDPre.Count > 0)
                            {
                                // Only an active fare that passed the IsApproved step can be
                                // approved. IsApproved is set when the fare is saved, from
                                // LoginInfo.IsApprovalRequired.
                                if (fareSelectIDPre[0].Active == 1 && fareSelectIDPre[0].IsApproved == 1)
                                {
                                    // The WHERE clause matches on FareID alone, so every plaza row
                                    // carrying this ID gets approved and receives the same DOA.
                                    // The approver and modifier are both the current user, and
                                    // both are stamped with the current time formatted to the
                                    // second.
                                    approveFareSql = "UPDATE mplazafare SET isFareApproved = 1, FareApprovedBy = " + LoginInfo.UserID + ",FareApprovedDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', DOA = '" + Convert.ToDateTime(fareApprove.DOA).ToString("yyyy-MM-dd HH:mm:ss") + "', ModifyBy = " + LoginInfo.UserID + " , ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'   WHERE FareID = " + fareApprove.ID + " ";
                                    session.CreateSQLQuery(approveFareSql).ExecuteUpdate();
                                }
                                else
                                {
                                    // Returning from inside the try still runs the finally block,
                                    // so the session is closed, and the uncommitted transaction is
                                    // discarded on dispose.
                                    return mesg = "[{\"status\": \"alert\", \"Message\":\"Please active this fare for approve. \"}]";
                                }
                            }

                            mesg = "[{\"status\": \"success\", \"Message\":\"Fare approved successfully. \"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Fare Approved", HttpContext.Session.GetString("UserInfo"), " Fare - " + fareSelectIDPre[0].Description + " is approved and active date is " + fareSelectIDPre[0].DOA.ToString(), 1);

                        }
                        else
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CheckDuplicate, "Fare Approved", HttpContext.Session.GetString("UserInfo"), "Fare Approved date already exist.", 1);
                            return mesg = "[{\"status\": \"alert\", \"Message\":\"Fare Approved date already exist. \"}]";
                        }

                        // This call receives the open session before Commit, so anything it does
                        // through that session is committed or rolled back together with the
                        // approval.
                        HomeController.DTSLTablesList(29, session, 0, LoginInfo.PlazaID, null);

                        transaction.Commit();


                    }
                    catch (Exception ex)
                    {
                        // Undoes the UPDATE issued above. The client receives
                        // CommonMessage.Failed, and the exception text is logged.
                        session.Transaction.Rollback();
                        mesg = CommonLibrary.CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Fare Approved", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.Source, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return mesg;
        }
        /// <summary>
        /// Lists fares for the approval grid, using different SQL text for hybrid (AF.phy) and
        /// closetoll (AF.phz) projects. The rows are mapped by column alias onto FareApprovals.
        /// </summary>
        [HttpPost]
        public string GetFareApproval(int fareid = 0)
        {
            string jsonResult = string.Empty;
            ShowFareApproval showFareApproval = new ShowFareApproval();
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            string query = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LoginInfo.ProjectTypeID == 1)
                    {
                        query = AF.phy;
                    }
                    else if (LoginInfo.ProjectTypeID == 2)
                    {
                        query = AF.phz;
                    }
                    // AliasToBean copies each result column into the FareApprovals property with
                    // the same name. A column that has no matching property makes the query fail,
                    // and the catch then logs it.
                    var results = session.CreateSQLQuery(query)
                        .SetResultTransformer(Transformers.AliasToBean<FareApprovals>());
                    IList<FareApprovals> fareApprovals = results.List<FareApprovals>();
                    showFareApproval.FareApproval = fareApprovals.ToList();
                    // ToList copied the references, not the objects, so setting ProjectID here
                    // still changes the rows already placed in showFareApproval. The serialized
                    // JSON therefore carries the login's ProjectID on every row.
                    foreach (FareApprovals obj in fareApprovals)
                    {
                        obj.ProjectID = LoginInfo.ProjectID;
                    }

                    jsonResult = JsonConvert.SerializeObject(showFareApproval);
                    // Json.NET writes a DateTime at midnight as date, T00:00:00. Removing that
                    // text leaves a bare date for such values. A time of day other than midnight
                    // keeps its T part, and the replacement applies anywhere in the text,
                    // including inside string values.
                    jsonResult = jsonResult.Replace("T00:00:00", "");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Approval List", HttpContext.Session.GetString("UserInfo"), "Fare approval list display successfully.In Project type = " + LoginInfo.ProjectTypeID, 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Approval List", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }

            }
            return jsonResult;
        }
        /// <summary>
        /// Builds the summary of one fare. It takes the fare rows from AF.phx with the id appended,
        /// a single FareCounts row from AF.pgl and a single general-parameter row from AF.plc. Any
        /// exception, including a bad id, is swallowed without a log entry, and an empty string is
        /// returned.
        /// </summary>
        [HttpPost]
        public string GetFareSummary(int id)
        {
            string jsonResult = string.Empty;
            ShowFareApproval showFareApproval = new ShowFareApproval();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (LoginInfo.ProjectTypeID == 1)
                    {

                    }
                    else if (LoginInfo.ProjectTypeID == 2)
                    {

                    }

                    // The id is appended directly to the end of the AF.phx text, so that text must
                    // end where a numeric value completes the query.
                    var results = session.CreateSQLQuery(AF.phx + id.ToString())
       .SetResultTransformer(Transformers.AliasToBean<FareApprovals>());
                    IList<FareApprovals> fareApprovals = results.List<FareApprovals>();
                    showFareApproval.FareApproval = fareApprovals.ToList();

                    var results2 = session.CreateSQLQuery(AF.pgl)
     .SetResultTransformer(Transformers.AliasToBean<FareCounts>());
                    IList<FareCounts> cnt = results2.List<FareCounts>();
                    // SingleOrDefault gives null when AF.pgl returns no row and throws when it
                    // returns more than one; a throw empties the whole reply.
                    showFareApproval.FareCount = cnt.SingleOrDefault();

                    var results21 = session.CreateSQLQuery(AF.plc)
     .SetResultTransformer(Transformers.AliasToBean<GetGeneralParameters>());
                    IList<GetGeneralParameters> generalparameters = results21.List<GetGeneralParameters>();
                    // Same single-row rule as FareCount above. A null Parameter is serialized as
                    // JSON null.
                    showFareApproval.Parameter = generalparameters.SingleOrDefault();

                    jsonResult = JsonConvert.SerializeObject(showFareApproval);
                    jsonResult = jsonResult.Replace("T00:00:00", "");
                }
                catch (Exception exe)
                {
                }
                finally
                {
                    session.Close();
                }

            }
            return jsonResult;
        }
        /// <summary>
        /// Same fare rows and counts as GetFareSummary but without the general-parameter row.
        /// Failures are logged here rather than swallowed.
        /// </summary>
        [HttpPost]
        public string GetApprovalFareSummary(int id)
        {
            string jsonResult = string.Empty;
            ShowFareApproval showFareApproval = new ShowFareApproval();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var results = session.CreateSQLQuery(AF.phx + id.ToString())
       .SetResultTransformer(Transformers.AliasToBean<FareApprovals>());
                    IList<FareApprovals> fareApprovals = results.List<FareApprovals>();
                    showFareApproval.FareApproval = fareApprovals.ToList();

                    var results2 = session.CreateSQLQuery(AF.pgl)
     .SetResultTransformer(Transformers.AliasToBean<FareCounts>());
                    IList<FareCounts> cnt = results2.List<FareCounts>();
                    showFareApproval.FareCount = cnt.SingleOrDefault();

                    jsonResult = JsonConvert.SerializeObject(showFareApproval);
                    jsonResult = jsonResult.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Approval Summary", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }

            }
            return jsonResult;
        }
        /// <summary>
        /// Gathers the data for the fare mapping screen. It runs two ClassesSub queries from AF.phk
        /// and AF.phj, and a journey-type query from AF.pha with the login's project type number
        /// appended. Everything is returned as one ShowAllClass object.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string result = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            ShowAllClass showAllClass = new ShowAllClass();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // ClassesName and BindData are filled from separate queries. SaveFareMapping
                    // later receives a list of FareMappingSave rows from the client.
                    var results = session.CreateSQLQuery(AF.phk)
                        .SetResultTransformer(Transformers.AliasToBean<ClassesSub>());
                    IList<ClassesSub> classTypes = results.List<ClassesSub>();
                    showAllClass.ClassesName = classTypes.ToList();

                    var results1 = session.CreateSQLQuery(AF.phj)
.SetResultTransformer(Transformers.AliasToBean<ClassesSub>());
                    IList<ClassesSub> bindclassTypes = results1.List<ClassesSub>();
                    showAllClass.BindData = bindclassTypes.ToList();

                    var results2 = session.CreateSQLQuery(AF.pha + LoginInfo.ProjectTypeID.ToString())
.SetResultTransformer(Transformers.AliasToBean<ShowJurneyType>());
                    IList<ShowJurneyType> shows = results2.List<ShowJurneyType>();
                    showAllClass.JourneyType = shows.ToList();
                    result = JsonConvert.SerializeObject(showAllClass);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare mapping", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Mapping", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }

            }

            return result;
        }
        /// <summary>
        /// Returns the fares shown in the grid. Hybrid projects list by project; closetoll projects
        /// list a single plaza. For closetoll, a plazaID of 0 is replaced by the first plaza that
        /// AF.pnb yields for the current user.
        /// </summary>
        [HttpPost]
        public string GetNewFare(int plazaID = 0)
        {
            string result = string.Empty;
            string sql = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LoginInfo.ProjectTypeID == 1)
                    {

                        // The project ID is appended as text, so AF.pkd must end right where that
                        // number belongs.
                        sql = AF.pkd + LoginInfo.ProjectID;
                    }
                    else if (LoginInfo.ProjectTypeID == 2)
                    {
                        // A plazaID sent by the client is used as is; the lookup runs only for the
                        // default of 0.
                        if (plazaID == 0)
                        {

                            string sql1 = AF.pnb + LoginInfo.UserID;
                            var result5 = session.CreateSQLQuery(sql1).List();
                            if (result5.Count > 0)
                            {

                                // List without a transformer returns each row as object[] only
                                // when the query yields more than one column, so this cast expects
                                // AF.pnb to return at least two. The first column of the first row
                                // becomes the plaza. When no row is returned, plazaID stays 0 and
                                // is appended as 0.
                                plazaID = Convert.ToInt32(((object[])result5[0])[0]);
                            }
                        }

                        sql = string.Empty;
                        // Resetting sql first has no effect, since the next assignment replaces it
                        // anyway. The plaza filter is added after AF.pkn and the project ID.
                        sql = AF.pkn + LoginInfo.ProjectID + " AND pf.PlazaID = " + plazaID + "";
                    }
                    var results = session.CreateSQLQuery(sql)
                     .SetResultTransformer(Transformers.AliasToBean<ShowAllNewFare>());
                    IList<ShowAllNewFare> show = results.List<ShowAllNewFare>();
                    result = JsonConvert.SerializeObject(show);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fare Detail", HttpContext.Session.GetString("UserInfo"), "Show fare detail on grid", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.IOError, "Fare Detail", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }

            }

            return result;
        }
        /// <summary>
        /// Replaces the class, sub-class and payment-means mapping with the posted list. New rows
        /// take the highest stored ID plus one each. IsApproved copies the login's
        /// IsApprovalRequired; when that flag is 1, the saving user is also recorded as approver at
        /// once.
        /// </summary>
        [HttpPost]
        public string SaveFareMapping(string jsonData, Boolean checkDupli)
        {
            string msg = CommonLibrary.CommonMessage.SaveMessage;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The posted list is parsed after every double quote is removed from it.
                        List<FareMappingSave> listSave = JsonConvert.DeserializeObject<List<FareMappingSave>>(jsonData.Replace("\"", ""));

                        int? maxID = session.Query<FareMappingSave>().Max(x => (int?)x.ID);
                        int count = session.Query<FareMappingSave>().Count();

                        // The count covers the whole mapping table, not just this project or
                        // plaza. It decides between the first-time insert path and the path that
                        // clears the table first.
                        if (count == 0)
                        {
                            foreach (FareMappingSave items in listSave)
                            {
                                FareMappingSave existingMapping = session.Query<FareMappingSave>().Where(x => x.ClassID == items.ClassID && x.SubClassID == items.SubClassID && x.PaymentMeansID == items.PaymentMeansID).SingleOrDefault();
                                // The table is empty on this path, so maxID starts as null and the
                                // three items of a three-item post receive IDs 1, 2 and 3. The
                                // running value is kept in maxID, so each item continues from the
                                // previous one.
                                maxID = maxID.HasValue ? maxID + 1 : 1;
                                items.ID = maxID.Value;
                                items.AddedBy = LoginInfo.UserID;
                                items.AddedDate = DateTime.Now;
                                // With IsApprovalRequired 0 the mapping is stored as not yet
                                // approved, and ApprovedBy and ApprovedDate are left as posted.
                                items.IsApproved = LoginInfo.IsApprovalRequired;
                                if (LoginInfo.IsApprovalRequired == 1)
                                {
                                    items.ApprovedBy = LoginInfo.UserID;
                                    items.ApprovedDate = DateTime.Now;
                                }
                                session.SaveOrUpdate(items);
                            }
                            msg = "[{\"status\": \"success\", \"Message\":\"Fare mapping is created successfully. \"}]";
                        }
                        else
                        {
                            // Runs as an immediate SQL DELETE over every row of MPlazaFareMapping,
                            // inside the same transaction. If a later step fails, the rollback
                            // restores the deleted rows together with everything else.
                            session.CreateSQLQuery("DELETE FROM MPlazaFareMapping ").ExecuteUpdate();
                            // The highest ID is read again after the DELETE, so numbering
                            // continues from whatever rows remain. If none remain, the first
                            // inserted item gets 1.
                            maxID = session.Query<FareMappingSave>().Max(x => (int?)x.ID);
                            foreach (FareMappingSave items in listSave)
                            {
                                FareMappingSave existingMapping = session.Query<FareMappingSave>().Where(x => x.ClassID == items.ClassID && x.SubClassID == items.SubClassID && x.PaymentMeansID == items.PaymentMeansID).SingleOrDefault();
                                // The lookup by class, sub-class and payment means decides between
                                // changing an existing row and inserting a new one.
                                if (existingMapping != null)//update
                                {
                                    // Only a change of Active is written back to an existing row.
                                    // Any other difference in the posted item is ignored, and
                                    // nothing is written when Active is the same.
                                    if ((items.Active != existingMapping.Active) == true)
                                    {
                                        existingMapping.ModifyBy = LoginInfo.UserID;
                                        existingMapping.ModifyDate = DateTime.Now;
                                        existingMapping.Active = items.Active;
                                        session.Update(existingMapping);
                                    }
                                }
                                else //insert
                                {
                                    // Same numbering as the first path: each inserted item takes
                                    // the running maximum plus one.
                                    maxID = maxID.HasValue ? maxID + 1 : 1;
                                    items.ID = maxID.Value;
                                    items.AddedBy = LoginInfo.UserID;
                                    items.AddedDate = DateTime.Now;
                                    items.IsApproved = LoginInfo.IsApprovalRequired;
                                    if (LoginInfo.IsApprovalRequired == 1)
                                    {
                                        items.ApprovedBy = LoginInfo.UserID;
                                        items.ApprovedDate = DateTime.Now;
                                    }
                                    items.ModifyBy = LoginInfo.UserID;
                                    items.ModifyDate = DateTime.Now;
                                    session.SaveOrUpdate(items);
                                }
                            }
                            msg = "[{\"status\": \"success\", \"Message\":\"Fare mapping is updated successfully. \"}]";
                        }
                        // A single commit covers the DELETE and every insert or update, so a
                        // failure anywhere leaves the previous mapping in place.
                        transaction.Commit();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Fare Mapping", HttpContext.Session.GetString("UserInfo"), "", 1);

                    }
                    catch (Exception ex)
                    {
                        session.Transaction.Rollback();
                        msg = CommonLibrary.CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "Fare Mapping", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return msg;
        }
        /// <summary>
        /// Creates or updates a fare header (NewFare) and seeds detail rows with zero amounts. An
        /// ID of 0 or less means create, above 0 means update. Closetoll projects write one header
        /// per posted plaza, all sharing one ID, and seed details between source toll plazas.
        /// Hybrid projects write per posted plaza for a head-office login, or only for the login's
        /// plaza when it is a source toll plaza. Log lines collect in strMsg and are written once
        /// after the commit.
        /// </summary>
        [HttpPost]
        public string SaveNewFare(string fareNew, Boolean checkDupli, string jsonDataPlaza)
        {
            string msg = CommonLibrary.CommonMessage.SaveMessage;
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            bool isOK = true;
            Int16 insertChk = 0;
            int insertID = 0;
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Each HoPlaza entry carries a destination plaza ID (DPlazaID), a Status
                        // that becomes the fare's Active, and a PlazaType string that the
                        // closetoll create path splits on underscores.
                        List<HoPlaza> hoPlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                        List<NewFare> existfareList = session.Query<NewFare>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.IsFareApproved != 1).ToList();
                        // The project type is read from the Project row in the database, not from
                        // LoginInfo.ProjectTypeID as most other actions do. sourcePlaza, the
                        // login's own plaza, decides the hybrid branch.
                        Project project = session.Query<Project>().Where(x => x.ID.Equals(loginInfo.ProjectID)).FirstOrDefault();
                        Plaza sourcePlaza = session.Query<Plaza>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.ID.Equals(loginInfo.PlazaID)).FirstOrDefault();
                        ShowFareDetail addNewF = new ShowFareDetail();
                        // Only BindClass is filled on addNewF; the object serves as a holder for
                        // the mapped classes that the detail loops walk through.
                        string queryClass = AF.phi;
                        var results27 = session.CreateSQLQuery(queryClass)
                        .SetResultTransformer(Transformers.AliasToBean<ClassesSub>());
                        IList<ClassesSub> showClassSub = results27.List<ClassesSub>();
                        addNewF.BindClass = showClassSub.ToList();
                        int cPlazaID = 0;
                        int dPlazaID = 0;
                        NewFare newFare = JsonConvert.DeserializeObject<NewFare>(fareNew.Replace("\"", ""));
                        // Starts one second in the past because every saved row first adds a
                        // second. The first row is therefore stamped with the current time and
                        // each later row one second after the previous, so no two rows from one
                        // call share an AddedDate.
                        DateTime addeddate = DateTime.Now.AddSeconds(-1);
                        cPlazaID = newFare.CPlazaID;
                        dPlazaID = newFare.PlazaID;

                        // With no mapped classes the call ends with this alert. The commit below
                        // also requires mapped classes, so nothing is written.
                        if (showClassSub.Count == 0)
                        {
                            msg = "[{\"status\": \"alert\", \"Message\":\"Please map the fare before create. \"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "Edit Fare", HttpContext.Session.GetString("UserInfo"), "| Process : closetoll, Fare mapping is not available in database. could not create new fare.", 1);

                        }
                        else if (project.ProjectTypeID.Equals(2))//closetoll
                        {
                            // Closetoll path, chosen because the Project row's ProjectTypeID is 2.
                            strMsg.AppendLine().Append(DateTime.Now.ToString("HH:mm:ss.fff") + " [ Process : create fare in closetoll process. ");
                            // A new fare is recognised by an ID of 0 or less. The name check below
                            // compares against every fare of every project and plaza.
                            if (newFare.ID <= 0)// insert new fare
                            {
                                NewFare sfareName = session.Query<NewFare>().Where(x => x.Description == newFare.Description).FirstOrDefault();
                                if (sfareName == null)// no duplicate NewFare name
                                {
                                    // One ID is taken for the whole project before the plaza loop,
                                    // so every plaza row created here shares it. For example, if
                                    // the project's highest fare ID is 14, each plaza gets fare
                                    // 15, and insertID keeps 15 for the detail rows.
                                    int? maxNewFareID = session.Query<NewFare>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                    maxNewFareID = maxNewFareID.HasValue ? maxNewFareID + 1 : 1;

                                    // Entries whose PlazaType has a third underscore-separated
                                    // part equal to h, in any letter case, are skipped. A
                                    // PlazaType with fewer than three parts throws, and the whole
                                    // save rolls back in the catch.
                                    foreach (HoPlaza item in hoPlazaList)
                                    {
                                        /*mulitiplaza creation start */
                                        if (item.PlazaType.Split("_")[2].ToString().ToLower() != "h")
                                        {
                                            // The version is worked out again for each plaza
                                            // entry. An error result returns at once without
                                            // Commit, so any headers merged for earlier entries
                                            // are discarded together with the uncommitted
                                            // transaction.
                                            string fareVer = GetFareVersion(session);
                                            if (fareVer == "error")
                                            {
                                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "New Fare", HttpContext.Session.GetString("UserInfo"), "Fare version not found in general parameter list.", 0);
                                                return "[{\"status\": \"alert\", \"Message\":\"Fare version not found. Please contact to admin.\"}]";
                                            }
                                            else
                                            {
                                                // The same newFare object is refilled for each
                                                // plaza. Merge copies its current state into the
                                                // session, so changing PlazaID or Active for the
                                                // next entry does not alter what was merged for the
                                                // previous one.
                                                insertID = maxNewFareID.Value;
                                                newFare.ID = maxNewFareID.Value;
                                                newFare.ProjectID = loginInfo.ProjectID;
                                                newFare.CPlazaID = loginInfo.PlazaID;
                                                newFare.PlazaID = item.DPlazaID;
                                                addeddate = addeddate.AddSeconds(1);
                                                newFare.AddedDate = addeddate;
                                                newFare.AddedBy = loginInfo.UserID;
                                                newFare.IsApproved = loginInfo.IsApprovalRequired;
                                                if (loginInfo.IsApprovalRequired == 1)
                                                {
                                                    newFare.ApprovedBy = loginInfo.UserID;
                                                    newFare.ApprovedDate = DateTime.Now;
                                                }
                                                // A new fare starts with IsFareApproved 0 and a
                                                // fixed placeholder DOA. UpdateFareApprove later
                                                // writes the real DOA when the fare is approved.
                                                newFare.IsFareApproved = 0;
                                                newFare.DOA = Convert.ToDateTime("1900-01-01");

                                                newFare.FareVersion = fareVer;
                                                newFare.UpdateDescription = "";

                                                // Active comes from the posted plaza entry, so one
                                                // fare can be active at some plazas and inactive at
                                                // others.
                                                newFare.Active = item.Status;

                                                session.Merge(newFare);
                                                strMsg.AppendLine().AppendFormat("{0} [ Fare : {1}, plaza : {2}, tax rate : {3} is created successfully.", DateTime.Now.ToString("HH:mm:ss.fff"), newFare.Description, newFare.PlazaID, newFare.TaxRate);

                                            }
                                        }
                                        /* multiplaza creation end */
                                    }
                                    // The success message is set after the loop even when every
                                    // plaza entry was skipped by the PlazaType filter.
                                    CommonLibrary.CommonMessage.CustomMessage = "Fare: " + newFare.Description + " saved successfully.";
                                    msg = CommonLibrary.CommonMessage.CustomMessage;
                                    isOK = true;

                                    //create NewFareDetail

                                    if (isOK)
                                    {
                                        // Detail seeding uses the project's non-virtual source
                                        // toll plazas from the database, not the posted plaza
                                        // list.
                                        List<Plaza> plazaList = session.Query<Plaza>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.IsSource == 1 && x.PlazaType == "T" && x.IsVartual == 0).ToList();
                                        int tempid = 0;
                                        foreach (Plaza items in plazaList)
                                        {
                                            tempid = items.ID;
                                            // Every source plaza is paired with every other one. A
                                            // plaza is never paired with itself, because tempid is
                                            // compared against each candidate.
                                            for (int i = 0; i < plazaList.Count; i++)
                                            {
                                                if (tempid != plazaList[i].ID)
                                                {
                                                    // Detail rows for this fare are looked up in both
                                                    // directions, so that when the reversed pair comes
                                                    // up later in the loop, the rows already merged for
                                                    // it in this session stop a second set being
                                                    // written. Each unordered pair of plazas is seeded
                                                    // once.
                                                    List<NewFareDetail> chkFareD = session.Query<NewFareDetail>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(tempid) && x.DPlazaID.Equals(plazaList[i].ID) && x.ID == insertID).ToList();
                                                    List<NewFareDetail> chkFareD1 = session.Query<NewFareDetail>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(plazaList[i].ID) && x.DPlazaID.Equals(tempid) && x.ID == insertID).ToList();
                                                    if (chkFareD.Count == 0 && chkFareD1.Count == 0)
                                                    {
                                                        // j = 0 writes rows from tempid to the other plaza
                                                        // and j = 1 the reverse, both with the login's plaza
                                                        // as CPlazaID. With three source plazas and two
                                                        // mapped classes: 3 pairs, times 2 directions, times
                                                        // 2 classes, gives 12 rows. Every row has Amount and
                                                        // BaseFare 0.
                                                        for (Int16 j = 0; j < 2; j++)
                                                        {
                                                            foreach (ClassesSub itemsubClass in addNewF.BindClass)
                                                            {
                                                                addeddate = addeddate.AddSeconds(1);
                                                                NewFareDetail newFareDetail = new NewFareDetail();
                                                                newFareDetail.ProjectID = loginInfo.ProjectID;
                                                                if (j == 1)
                                                                {
                                                                    newFareDetail.PlazaID = plazaList[i].ID;
                                                                    newFareDetail.CPlazaID = loginInfo.PlazaID;
                                                                    newFareDetail.DPlazaID = tempid;
                                                                }
                                                                else
                                                                {
                                                                    newFareDetail.PlazaID = tempid;
                                                                    newFareDetail.CPlazaID = loginInfo.PlazaID;
                                                                    newFareDetail.DPlazaID = plazaList[i].ID;
                                                                }
                                                                newFareDetail.ID = insertID;
                                                                newFareDetail.PaymentMeansID = itemsubClass.PaymentMeansID;
                                                                newFareDetail.ClassID = itemsubClass.ClassID;
                                                                newFareDetail.SUBClassID = itemsubClass.SubClassID;
                                                                newFareDetail.Amount = Convert.ToDecimal(0.00);
                                                                newFareDetail.BaseFare = Convert.ToDecimal(0.00);
                                                                newFareDetail.AddedDate = addeddate;
                                                                session.Merge(newFareDetail);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        strMsg.AppendLine().AppendFormat("{0} [ Fare detail of : {1}, plaza : {2} is created successfully.", DateTime.Now.ToString("HH:mm:ss.fff"), newFare.Description, newFare.PlazaID, newFare.TaxRate);
                                        // General parameter 36 with value "1" adds a further set
                                        // of rows. SingleOrDefault throws if the login carries two
                                        // such entries, and the save then rolls back.
                                        GeneralParam isRestrictFarePlazaCreation = loginInfo.GeneralParamList.Where(x => x.ID == 36 && x.DefaultValue == "1").SingleOrDefault();
                                        if (isRestrictFarePlazaCreation != null)
                                        {
                                            // hoPlaza holds non-source toll plazas.
                                            // sourcePlazaList holds every source plaza without the
                                            // toll-type or virtual filter used above.
                                            List<Plaza> hoPlaza = session.Query<Plaza>().Where(x => x.ProjectID == loginInfo.ProjectID && x.IsSource == 0 && x.PlazaType == "T").ToList();
                                            List<Plaza> sourcePlazaList = session.Query<Plaza>().Where(x => x.ProjectID == loginInfo.ProjectID && x.IsSource == 1).ToList();
                                            // One row per source plaza, target plaza and mapped
                                            // class: 2 source plazas, 3 targets and 4 classes give
                                            // 24 rows. Existing rows are not checked on this path.
                                            foreach (Plaza ho in sourcePlazaList)
                                            {
                                                foreach (Plaza pl in hoPlaza)
                                                {
                                                    foreach (ClassesSub itemsubClass in addNewF.BindClass)
                                                    {
                                                        addeddate = addeddate.AddSeconds(1);
                                                        NewFareDetail newFareDetail = new NewFareDetail();
                                                        newFareDetail.ProjectID = loginInfo.ProjectID;
                                                        newFareDetail.PlazaID = ho.ID;
                                                        newFareDetail.CPlazaID = loginInfo.PlazaID;
                                                        newFareDetail.DPlazaID = pl.ID;
                                                        newFareDetail.ID = insertID;
                                                        newFareDetail.PaymentMeansID = itemsubClass.PaymentMeansID;
                                                        newFareDetail.ClassID = itemsubClass.ClassID;
                                                        newFareDetail.SUBClassID = itemsubClass.SubClassID;
                                                        newFareDetail.Amount = Convert.ToDecimal(0.00);
                                                        newFareDetail.BaseFare = Convert.ToDecimal(0.00);
                                                        newFareDetail.AddedDate = addeddate;
                                                        session.Merge(newFareDetail);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                else
                                {
                                    msg = CommonLibrary.CommonMessage.DuplicateMessage;
                                }
                            }
                            else if (newFare.ID > 0)
                            {
                                // With checkDupli true, any fare anywhere with the posted
                                // description blocks the update, including the fare being edited.
                                // An unchanged name therefore counts as a duplicate. With
                                // checkDupli false the update goes ahead without a name check.
                                if (checkDupli)
                                {
                                    NewFare sfareName = session.Query<NewFare>().Where(x => x.Description == newFare.Description).FirstOrDefault();
                                    if (sfareName == null)// no duplicate NewFare name
                                    {
                                        strMsg.AppendLine().AppendFormat("{0} | process start for update fare in closetoll process ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                        foreach (HoPlaza item in hoPlazaList)
                                        {
                                            if (item.PlazaType.Split("_")[2].ToString().ToLower() != "h")
                                            {
                                                // Each plaza row of the fare is looked up by ID,
                                                // plaza and project. A posted plaza that has no row
                                                // for this fare is passed over without any message.
                                                NewFare newfareUpdate = session.Query<NewFare>().Where(x => x.ID.Equals(newFare.ID) && x.PlazaID == item.DPlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();

                                                if (newfareUpdate != null)
                                                {
                                                    newfareUpdate.Description = newFare.Description; ;
                                                    newfareUpdate.TaxRate = newFare.TaxRate; ;
                                                    // Active comes from each posted plaza entry's
                                                    // Status, not from the posted fare.
                                                    newfareUpdate.Active = item.Status;
                                                    newfareUpdate.ModifyBy = loginInfo.UserID;
                                                    newfareUpdate.ModifyDate = DateTime.Now;
                                                    newfareUpdate.UpdateDescription = newFare.UpdateDescription;

                                                    session.SaveOrUpdate(newfareUpdate);
                                                    CommonLibrary.CommonMessage.CustomMessage = "Fare: " + newFare.Description + " updated successfully.";
                                                    msg = CommonLibrary.CommonMessage.CustomMessage;

                                                    strMsg.AppendLine().AppendFormat("{2} | update fare : {0} on plaza : {1} is updated]", newFare.Description, item.DPlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        msg = CommonLibrary.CommonMessage.DuplicateMessage;
                                        strMsg.AppendLine().AppendFormat("{0} | Duplicate fare : {0} on plaza : {1}] [could not update]", DateTime.Now.ToString("HH:mm:ss.fff"), newFare.Description, loginInfo.PlazaID);

                                    }
                                }
                                else
                                {
                                    // This path applies no PlazaType filter and leaves
                                    // UpdateDescription unchanged, unlike the name-checked path
                                    // above.
                                    strMsg.AppendLine().AppendFormat("{0} | update fare in closetoll process]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    foreach (HoPlaza item in hoPlazaList)
                                    {
                                        NewFare newfareUpdate = session.Query<NewFare>().Where(x => x.ID.Equals(newFare.ID) && x.PlazaID == item.DPlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();

                                        if (newfareUpdate != null)
                                        {
                                            newfareUpdate.Description = newFare.Description; ;
                                            newfareUpdate.TaxRate = newFare.TaxRate; ;
                                            newfareUpdate.Active = item.Status;
                                            newfareUpdate.ModifyBy = loginInfo.UserID;
                                            newfareUpdate.ModifyDate = DateTime.Now;

                                            session.SaveOrUpdate(newfareUpdate);
                                            CommonLibrary.CommonMessage.CustomMessage = "Fare: " + newFare.Description + " updated successfully.";
                                            msg = CommonLibrary.CommonMessage.CustomMessage;
                                            strMsg.AppendLine().AppendFormat("{0} | update fare : {1} on plaza : {2} is updated]", DateTime.Now.ToString("HH:mm:ss.fff"), newFare.Description, item.DPlazaID);
                                        }
                                    }
                                }

                            }
                        }
                        else if (project.ProjectTypeID == 1)//hybrid
                        {
                            // Hybrid path. A login plaza of type H that is not a source writes one
                            // header per posted plaza. A source plaza of type T writes only for
                            // itself. Any other combination writes nothing but still reaches the
                            // commit.
                            if (sourcePlaza.PlazaType.Trim() == "H" && sourcePlaza.IsSource == 0)//fare will create for HO
                            {

                                if (newFare.ID <= 0)//new create
                                {
                                    foreach (HoPlaza item in hoPlazaList)
                                    {
                                        /*mulitiplaza creation start */
                                        NewFare sfareName = session.Query<NewFare>().Where(x => x.Description == newFare.Description && x.PlazaID.Equals(item.DPlazaID)).SingleOrDefault();
                                        // For head-office creation the name check is per
                                        // destination plaza. SingleOrDefault throws if two fares
                                        // at that plaza already share the name.
                                        if (sfareName == null)// no duplicate NewFare name
                                        {
                                            // Hybrid IDs are numbered per plaza, so the same fare
                                            // can get different IDs at different plazas. For
                                            // example, plazas whose highest IDs are 3 and 8 get
                                            // fares 4 and 9. insertID and newFare.ID are
                                            // overwritten for each plaza.
                                            int? maxNewFareID = session.Query<NewFare>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);
                                            maxNewFareID = maxNewFareID.HasValue ? maxNewFareID + 1 : 1;
                                            insertID = maxNewFareID.Value;
                                            newFare.ID = maxNewFareID.Value;
                                            newFare.ProjectID = loginInfo.ProjectID;
                                            newFare.CPlazaID = loginInfo.PlazaID; //same value when creation                                                    
                                            newFare.PlazaID = item.DPlazaID;
                                            addeddate = addeddate.AddSeconds(1);
                                            newFare.AddedDate = addeddate;
                                            newFare.AddedBy = loginInfo.UserID;
                                            newFare.IsApproved = loginInfo.IsApprovalRequired;
                                            if (loginInfo.IsApprovalRequired == 1)
                                            {
                                                newFare.ApprovedBy = loginInfo.UserID;
                                                newFare.ApprovedDate = DateTime.Now;
                                            }
                                            newFare.IsFareApproved = 0;
                                            newFare.DOA = Convert.ToDateTime("1900-01-01");
                                            session.Merge(newFare);
                                            msg = CommonLibrary.CommonMessage.SaveMessage;
                                            isOK = true;

                                            //create NewFareDetail

                                            if (isOK)
                                            {
                                                // Details are seeded only when the plaza has no
                                                // detail rows at all in the project, whatever fare
                                                // they belong to. Each seeded row has the login's
                                                // plaza as both CPlazaID and DPlazaID.
                                                List<NewFareDetail> chkFareD = session.Query<NewFareDetail>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(item.DPlazaID)).ToList();
                                                if (chkFareD.Count == 0)
                                                {
                                                    foreach (ShowNewFareDetail itemsubClass in addNewF.BindData)
                                                    {
                                                        addeddate = addeddate.AddSeconds(1);
                                                        NewFareDetail newFareDetail = new NewFareDetail();
                                                        newFareDetail.ProjectID = loginInfo.ProjectID;
                                                        newFareDetail.PlazaID = item.DPlazaID;
                                                        newFareDetail.CPlazaID = loginInfo.PlazaID;
                                                        newFareDetail.DPlazaID = loginInfo.PlazaID;
                                                        newFareDetail.ID = insertID;
                                                        newFareDetail.PaymentMeansID = itemsubClass.PaymentMeansID;
                                                        newFareDetail.ClassID = itemsubClass.ClassID;
                                                        newFareDetail.SUBClassID = itemsubClass.SUBClassID;
                                                        newFareDetail.Amount = Convert.ToDecimal(0.00);
                                                        newFareDetail.BaseFare = Convert.ToDecimal(0.00);
                                                        newFareDetail.AddedDate = addeddate;
                                                        session.Merge(newFareDetail);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                else if (newFare.ID > 0)//update created fare
                                {

                                    // The update walks every posted plaza without a duplicate-name
                                    // check and takes Active from each entry's Status.
                                    foreach (HoPlaza item in hoPlazaList)
                                    {
                                        NewFare newfareUpdate = session.Query<NewFare>().Where(x => x.ID.Equals(newFare.ID) && x.PlazaID == item.DPlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();

                                        if (newfareUpdate != null)
                                        {
                                            newfareUpdate.Description = newFare.Description; ;
                                            newfareUpdate.TaxRate = newFare.TaxRate; ;
                                            newfareUpdate.Active = item.Status;
                                            newfareUpdate.ModifyBy = loginInfo.UserID;
                                            newfareUpdate.ModifyDate = DateTime.Now;

                                            session.SaveOrUpdate(newfareUpdate);
                                            CommonLibrary.CommonMessage.CustomMessage = "Fare: " + newFare.Description + " updated successfully.";
                                            msg = CommonLibrary.CommonMessage.CustomMessage;
                                        }
                                    }
                                }
                            }
                            else if (sourcePlaza.PlazaType.Trim() == "T" && sourcePlaza.IsSource == 1)//fare will create for plaza
                            {
                                // Toll-plaza path: the fare belongs only to the login's plaza,
                                // which is also its CPlazaID.
                                if (newFare.ID <= 0)//new create
                                {
                                    strMsg.AppendLine().AppendFormat("{0} [ process----- Create new fare in toll type]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    // The name check is limited to the login's plaza.
                                    // SingleOrDefault throws if two fares there already share the
                                    // name.
                                    NewFare sfareName = session.Query<NewFare>().Where(x => x.Description == newFare.Description && x.PlazaID.Equals(loginInfo.PlazaID)).SingleOrDefault();
                                    if (sfareName == null)// no duplicate NewFare name
                                    {
                                        // Numbered per plaza: a plaza whose highest fare ID is 6
                                        // gets fare 7.
                                        int? maxNewFareID = session.Query<NewFare>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Max(x => (int?)x.ID);
                                        maxNewFareID = maxNewFareID.HasValue ? maxNewFareID + 1 : 1;
                                        insertID = maxNewFareID.Value;
                                        newFare.ID = maxNewFareID.Value;
                                        newFare.ProjectID = loginInfo.ProjectID;
                                        newFare.CPlazaID = loginInfo.PlazaID;
                                        newFare.PlazaID = loginInfo.PlazaID;
                                        addeddate = addeddate.AddSeconds(1);
                                        newFare.AddedDate = addeddate;
                                        newFare.AddedBy = loginInfo.UserID;
                                        newFare.IsApproved = loginInfo.IsApprovalRequired;
                                        if (loginInfo.IsApprovalRequired == 1)
                                        {
                                            newFare.ApprovedBy = loginInfo.UserID;
                                            newFare.ApprovedDate = DateTime.Now;
                                        }
                                        newFare.IsFareApproved = 0;
                                        newFare.DOA = Convert.ToDateTime("1900-01-01");

                                        // The version is worked out by GetFareVersion from the
                                        // newest existing fare of the login's plaza, before this
                                        // fare is merged.
                                        newFare.FareVersion = GetFareVersion(session);
                                        newFare.UpdateDescription = "";

                                        session.Merge(newFare);

                                        msg = CommonLibrary.CommonMessage.SaveMessage;
                                        strMsg.AppendLine().AppendFormat("{1} [fare : {0}] created in toll type", newFare.Description, DateTime.Now.ToString("HH:mm:ss.fff"));
                                        isOK = true;

                                        //create NewFareDetail
                                        if (isOK)
                                        {
                                            foreach (ClassesSub itemsubClass in addNewF.BindClass)
                                            {
                                                // Only active mapped classes get detail rows. A
                                                // class that already has a row for this fare, plaza,
                                                // payment means and sub-class is not added again.
                                                if (itemsubClass.Active == 1)
                                                {

                                                    // The existing-row check uses newFare.ID, which was
                                                    // set to insertID above, so both refer to the new
                                                    // fare.
                                                    NewFareDetail sNewFareDetail = session.Query<NewFareDetail>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.ID == newFare.ID && x.PaymentMeansID == itemsubClass.PaymentMeansID && x.ClassID == itemsubClass.ClassID && x.SUBClassID == itemsubClass.SubClassID).FirstOrDefault();
                                                    if (sNewFareDetail == null)
                                                    {
                                                        addeddate = addeddate.AddSeconds(1);
                                                        NewFareDetail newFareDetail = new NewFareDetail();
                                                        newFareDetail.ProjectID = loginInfo.ProjectID;
                                                        newFareDetail.PlazaID = loginInfo.PlazaID;
                                                        newFareDetail.CPlazaID = loginInfo.PlazaID;
                                                        newFareDetail.DPlazaID = loginInfo.PlazaID;//same encoded and destination                                            
                                                        newFareDetail.ID = insertID;
                                                        newFareDetail.PaymentMeansID = itemsubClass.PaymentMeansID;
                                                        newFareDetail.ClassID = itemsubClass.ClassID;
                                                        newFareDetail.SUBClassID = itemsubClass.SubClassID;
                                                        newFareDetail.Amount = Convert.ToDecimal(0.00);
                                                        newFareDetail.BaseFare = Convert.ToDecimal(0.00);
                                                        newFareDetail.AddedDate = addeddate;
                                                        session.Merge(newFareDetail);
                                                    }

                                                }
                                            }
                                            strMsg.AppendLine().AppendFormat("{1} [fare detail of  fare : {0}] created in toll type", newFare.Description, DateTime.Now.ToString("HH:mm:ss.fff"));
                                        }

                                    }
                                    else
                                    {
                                        strMsg.AppendLine().AppendFormat("{1} [fare  : {0}] already exist ", newFare.Description, DateTime.Now.ToString("HH:mm:ss.fff"));
                                        msg = CommonLibrary.CommonMessage.DuplicateMessage;
                                    }
                                }
                                else if (newFare.ID > 0)//update created fare
                                {
                                    // canProceed carries the result of the optional name check. As
                                    // in the closetoll update, the match covers all fares,
                                    // including the one being edited.
                                    bool canProceed = false;
                                    if (checkDupli)
                                    {
                                        NewFare sfareName = session.Query<NewFare>().Where(x =>
                                        x.Description == newFare.Description).FirstOrDefault();
                                        if (sfareName == null)// no duplicate NewFare name
                                        {
                                            canProceed = true;
                                        }
                                        else
                                        {
                                            canProceed = false;
                                        }
                                    }
                                    else
                                    {
                                        canProceed = true;
                                    }
                                    // A refused update returns before Commit, so nothing from this
                                    // request is written.
                                    if (canProceed)
                                    {
                                        NewFare newfareUpdate = session.Query<NewFare>().Where(x => x.ID.Equals(newFare.ID) && x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();

                                        if (newfareUpdate != null)
                                        {
                                            newfareUpdate.Description = newFare.Description; ;
                                            newfareUpdate.TaxRate = newFare.TaxRate; ;
                                            // Unlike the plaza-list paths, Active here comes from
                                            // the posted fare itself.
                                            newfareUpdate.Active = newFare.Active;
                                            newfareUpdate.ModifyBy = loginInfo.UserID;
                                            newfareUpdate.ModifyDate = DateTime.Now;
                                            newfareUpdate.UpdateDescription = newFare.UpdateDescription;

                                            session.SaveOrUpdate(newfareUpdate);
                                            CommonLibrary.CommonMessage.CustomMessage = "Fare: " + newFare.Description + " updated successfully.";
                                            msg = CommonLibrary.CommonMessage.CustomMessage;

                                            strMsg.AppendLine().AppendFormat("{2} [ update fare : {0} on plaza : {1} is updated]", newFare.Description, newFare.PlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                        }
                                    }
                                    else
                                    {
                                        msg = CommonLibrary.CommonMessage.DuplicateMessage;
                                        return msg;
                                    }
                                }
                            }
                            // end for hybrid
                        }
                        // The commit depends only on mapped classes existing. Duplicate outcomes,
                        // skipped plazas and the hybrid combinations that write nothing all commit
                        // whatever was merged, which may be nothing.
                        if (showClassSub.Count > 0)
                        {
                            transaction.Commit();
                            strMsg.AppendLine().AppendFormat("{0} [ process end for fare : {1} ]", DateTime.Now.ToString("HH:mm:ss.fff"), newFare.Description);

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "New Fare", HttpContext.Session.GetString("UserInfo"), strMsg.ToString(), 1);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Rolls back every header and detail merged in this request. Both log
                        // entries record the same exception.
                        session.Transaction.Rollback();
                        msg = CommonLibrary.CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "New Fare", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "New Fare Detail", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return msg;
        }
        /// <summary>
        /// Soft-deletes a fare: the row for the given ID and plaza gets Active 0. Only a fare whose
        /// IsFareApproved is 0 is changed, and the write right is checked before the database is
        /// touched.
        /// </summary>
        [Route("Admin/Fare/FareCreate/Delete/")]
        [HttpPost]
        public string Deletef(int id, int plazaId)
        {
            string result = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    try
                    {
                        // ID and plaza together pick one plaza's row, so in closetoll projects the
                        // fare's other plaza rows keep their Active value.
                        NewFare obj = session.Query<NewFare>().Where(x => x.ID.Equals(id) && x.PlazaID.Equals(plazaId)).FirstOrDefault();
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            if (obj.IsFareApproved == 0)
                            {
                                obj.Active = 0;
                                session.Save(obj);
                                transaction.Commit();
                                result = "[{\"status\": \"success\", \"Message\":\"Status inactive successfully \"}]";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Inactive Fare", HttpContext.Session.GetString("UserInfo"), "", 1);
                            }
                            else
                            {
                                // An approved fare is left untouched. The reply is an alert, not
                                // an error, and it is logged as a DeleteError.
                                result = "[{\"status\": \"alert\", \"Message\":\"You cannot inactive approved fare \"}]";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Inactive Fare", HttpContext.Session.GetString("UserInfo"), "fare already approved. cannot inactive", 1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        result = "[{\"status\": \"alert\", \"Message\":\"Status could not be change \"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Inactive Fare", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            else
                result = CommonLibrary.CommonMessage.Norights;

            return result;
        }
        /// <summary>
        /// Returns a fare's detail rows for editing, or an alert when CheckApprovedFare reports the
        /// fare approved at the given plaza. In view mode the check is skipped. The alert is a bare
        /// JSON object, not the one-element array most replies here use.
        /// </summary>
        [HttpPost]
        public string UpdateFareDetail(string mode, int fareID, int plazaID = 0, int CPlazaID = 0)
        {
            string jsonResult = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string isapproved = string.Empty;
                    if (mode != "view")
                    {
                        // Any mode other than exactly view runs the approval check. If that check
                        // throws, it returns an empty string, which is neither yes nor no, and the
                        // reply stays empty.
                        isapproved = CheckApprovedFare(fareID, plazaID, CPlazaID, session);
                    }
                    else
                    {
                        isapproved = "no";
                    }
                    if (isapproved == "no")
                    {
                        // The fare ID and a project filter are appended to AF.pom, and the rows
                        // are ordered by SubClassID and then PaymentMeansID.
                        string queryd1 = AF.pom + fareID + " AND  ProjectID = " + LoginInfo.ProjectID + " ORDER BY SubClassID,PaymentMeansID";
                        var results1 = session.CreateSQLQuery(queryd1)
         .SetResultTransformer(Transformers.AliasToBean<NewFareDetail>());
                        IList<NewFareDetail> show = results1.List<NewFareDetail>();
                        jsonResult = JsonConvert.SerializeObject(show);
                    }
                    else
                    {
                        jsonResult = "{\"status\": \"alert\", \"Message\":\"You cannot modify detail. fare is approved. \"}";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Detail", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Assembles the fare detail editor model: the sub-class list, journey types, detail rows,
        /// a trip row and plaza headers. The SQL text differs with mode and with whether the fare
        /// is approved. The plaza headers are then reduced so that each plaza pair appears once,
        /// using a different rule for each project type.
        /// </summary>
        [HttpPost]
        public string GetFareDetails(string mode, int fareID)
        {
            string jsonResult = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            ShowFareDetail showfareDetail = new ShowFareDetail();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        string isapproved = string.Empty;
                        // ShowFareVersion comes from general parameter 61. A missing entry yields
                        // null, which Convert.ToInt32 turns into 0; a non-numeric value throws and
                        // empties the reply.
                        showfareDetail.ShowFareVersion = Convert.ToInt32(LoginInfo.GeneralParamList.Where(x => x.ID.Equals(61)).Select(x => x.DefaultValue).SingleOrDefault());
                        if (mode != "view")
                        {
                            // In both modes the approval check is made against plaza ID 1, not the
                            // login's plaza.
                            isapproved = CheckApprovedFare(fareID, 1, 0, session);
                            if (isapproved == "no")
                            {
                                string fare = AF.pkp;

                                var results2 = session.CreateSQLQuery(fare)
                                .SetResultTransformer(Transformers.AliasToBean<ClassesSub>());
                                IList<ClassesSub> sub = results2.List<ClassesSub>();
                                showfareDetail.SubClassList = sub.ToList();


                                string journeyTypeQuery = AF.grv + LoginInfo.ProjectID + " ORDER BY pfd.PaymentMeansID ";
                                var results22 = session.CreateSQLQuery(journeyTypeQuery)
                   .SetResultTransformer(
                   Transformers.AliasToBean<ShowJurneyType>());
                                IList<ShowJurneyType> journeyType = results22.List<ShowJurneyType>();
                                showfareDetail.JurneyType = journeyType.ToList();


                                // The fare ID is placed between AF.frh and AF.gns. Most other
                                // queries append the ID at the end instead.
                                string query4 = AF.frh + fareID + AF.gns;

                                var results = session.CreateSQLQuery(query4)
                                .SetResultTransformer(Transformers.AliasToBean<ShowNewFareDetail>());
                                IList<ShowNewFareDetail> show = results.List<ShowNewFareDetail>();
                                showfareDetail.BindData = show.ToList();

                                // Only the first active, approved trip row is used. When there is
                                // none, a zero trip is supplied so that the client always receives
                                // a Trip object.
                                string query5 = "select TotalTrips, TripsID FROM MTrips where Active=1 and isApproved=1";
                                var results3 = session.CreateSQLQuery(query5)
                                    .SetResultTransformer(Transformers.AliasToBean<ShowTrip>());
                                IList<ShowTrip> tripss = results3.List<ShowTrip>();
                                if (tripss.Count > 0)
                                {
                                    showfareDetail.Trip = tripss.FirstOrDefault();
                                }
                                else
                                {
                                    ShowTrip showTrip = new ShowTrip();
                                    showTrip.TripsID = 0;
                                    showTrip.TotalTrips = 0;
                                    showfareDetail.Trip = showTrip;
                                }

                            }
                            else
                            {
                                jsonResult = "{\"status\": \"alert\", \"Message\":\"You cannot modify details. fare has been approved. \"}";
                            }
                        }
                        else
                        {
                            //approval fare
                            isapproved = CheckApprovedFare(fareID, 1, 0, session);
                            // In view mode an approved fare uses different SQL text: AF.pko for
                            // sub-classes, AF.grt for journey types, and AF.frm with AF.gnt for
                            // the rows.
                            if (isapproved == "yes")
                            {
                                string fare1 = AF.pko + fareID + "  ORDER BY pfm.SubClassID";

                                var results22 = session.CreateSQLQuery(fare1)
                                .SetResultTransformer(Transformers.AliasToBean<ClassesSub>());
                                IList<ClassesSub> sub = results22.List<ClassesSub>();
                                showfareDetail.SubClassList = sub.ToList();

                                string journeyTypeQuery = AF.grt + LoginInfo.ProjectID + " ORDER BY pfd.PaymentMeansID ";
                                var results33 = session.CreateSQLQuery(journeyTypeQuery)
                                .SetResultTransformer(
                                Transformers.AliasToBean<ShowJurneyType>());
                                IList<ShowJurneyType> journeyType = results33.List<ShowJurneyType>();
                                showfareDetail.JurneyType = journeyType.ToList();

                                string query5 = AF.frm + fareID + AF.gnt;

                                var results = session.CreateSQLQuery(query5)
                                .SetResultTransformer(Transformers.AliasToBean<ShowNewFareDetail>());
                                IList<ShowNewFareDetail> show = results.List<ShowNewFareDetail>();
                                // Every row from an approved fare is shown as active, whatever its
                                // stored state.
                                foreach (ShowNewFareDetail rr in show)
                                {
                                    rr.Active = 1;
                                }
                                showfareDetail.BindData = show.ToList();

                                string newquery = AF.pkq + fareID;

                                var results44 = session.CreateSQLQuery(newquery)
                                .SetResultTransformer(Transformers.AliasToBean<ShowTrip>());
                                IList<ShowTrip> tripss = results44.List<ShowTrip>();
                                // For an approved fare, the trip comes from the fare's own query
                                // AF.pkq, and the last row is taken. It is null when that query
                                // returns nothing.
                                showfareDetail.Trip = tripss.LastOrDefault();
                            }
                            // If the approval check threw and returned an empty string, neither
                            // branch runs and the sub-class, journey-type, row and trip parts stay
                            // unset.
                            if (isapproved == "no")
                            {
                                string fare1 = AF.pkp;

                                var results22 = session.CreateSQLQuery(fare1)
                                .SetResultTransformer(Transformers.AliasToBean<ClassesSub>());
                                IList<ClassesSub> sub = results22.List<ClassesSub>();
                                showfareDetail.SubClassList = sub.ToList();

                                string journeyTypeQuery = AF.gru + LoginInfo.ProjectID + " ORDER BY pfd.PaymentMeansID ";
                                var results33 = session.CreateSQLQuery(journeyTypeQuery)
                                .SetResultTransformer(
                                Transformers.AliasToBean<ShowJurneyType>());
                                IList<ShowJurneyType> journeyType = results33.List<ShowJurneyType>();
                                showfareDetail.JurneyType = journeyType.ToList();

                                string query5 = AF.frm + fareID + AF.gns;

                                var results = session.CreateSQLQuery(query5)
                                .SetResultTransformer(Transformers.AliasToBean<ShowNewFareDetail>());
                                IList<ShowNewFareDetail> show = results.List<ShowNewFareDetail>();
                                showfareDetail.BindData = show.ToList();

                                string newquery = "SELECT TotalTrips, TripsID from MTrips where Active=1 and isApproved=1";
                                var results44 = session.CreateSQLQuery(newquery)
                                .SetResultTransformer(Transformers.AliasToBean<ShowTrip>());
                                IList<ShowTrip> tripss = results44.List<ShowTrip>();
                                if (tripss.Count > 0)
                                {
                                    showfareDetail.Trip = tripss.FirstOrDefault();
                                }
                                else
                                {
                                    ShowTrip showTrip = new ShowTrip();
                                    showTrip.TripsID = 0;
                                    showTrip.TotalTrips = 0;
                                    showfareDetail.Trip = showTrip;
                                }
                            }
                        }
                        // Plaza pair headers for the fare, ordered by PlazaID and then DPlazaID.
                        // These rows are reduced below so that each pair of plazas appears once.
                        string fareOnPopupQuery = AF.pju + fareID + " ORDER BY fd.PlazaID , fd.DPlazaID";
                        var results5 = session.CreateSQLQuery(fareOnPopupQuery)
                            .SetResultTransformer(Transformers.AliasToBean<FareonPopup>());
                        IList<FareonPopup> headershow = results5.List<FareonPopup>();

                        showfareDetail.PlazaHeader = headershow.ToList();


                        if (LoginInfo.ProjectTypeID == 1)
                        {
                            // Hybrid rule: each row removes every later row whose PlazaID equals
                            // its DPlazaID. Rows A→B, B→A and B→C leave only A→B, because both
                            // later rows start at B.
                            for (int i = 0; i < showfareDetail.PlazaHeader.Count; i++)
                            {
                                int plazaid = showfareDetail.PlazaHeader[i].PlazaID;
                                int dplazaid = showfareDetail.PlazaHeader[i].DPlazaID;

                                for (int j = i + 1; j < showfareDetail.PlazaHeader.Count; j++)
                                {
                                    if (showfareDetail.PlazaHeader[j].PlazaID == dplazaid)
                                    {
                                        showfareDetail.PlazaHeader.RemoveAt(j);
                                        // Stepping j back after RemoveAt keeps the row that moved
                                        // into position j from being skipped.
                                        j--;
                                    }
                                }
                            }
                        }
                        else if (LoginInfo.ProjectTypeID == 2)
                        {
                            string cstr = string.Empty;
                            List<int> lr = new List<int>();
                            // Closetoll rule: a pair is dropped when it starts and ends at the
                            // same plaza, or when its reverse appeared earlier. Rows 1-2, 2-1 and
                            // 3-3 leave only 1-2, since 2-1 finds ,1-2, already recorded in cstr.
                            for (int i = 0; i <= showfareDetail.PlazaHeader.Count - 1; i++)
                            {
                                int plazaid = showfareDetail.PlazaHeader[i].PlazaID;
                                int dplazaid = showfareDetail.PlazaHeader[i].DPlazaID;

                                cstr = cstr + "," + plazaid + "-" + dplazaid + ",";

                                if (plazaid == dplazaid)
                                {
                                    lr.Add(i);
                                }
                                else
                                {
                                    // The current pair is appended before the search, but it can
                                    // only match itself when both plazas are equal, and that case
                                    // was handled above.
                                    if (cstr.IndexOf("," + dplazaid + "-" + plazaid + ",") > -1)
                                    {
                                        lr.Add(i);
                                    }
                                }
                            }
                            // Indexes are removed from the highest down, so removing one row does
                            // not shift the positions still to be removed.
                            foreach (int i in lr.AsEnumerable().Reverse())
                            {
                                showfareDetail.PlazaHeader.RemoveAt(i);
                            }
                        }

                        showfareDetail.ProjectTypeID = LoginInfo.ProjectTypeID;
                        jsonResult = JsonConvert.SerializeObject(showfareDetail);
                    }
                    catch (Exception ex)
                    {
                        // The transaction here only wraps reads, so rolling it back changes no
                        // data.
                        transaction.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Details", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Lists the configured fare offers, using AF.pkv for hybrid and AF.pkw for closetoll
        /// projects. Midnight times are stripped from the JSON as elsewhere in this controller.
        /// </summary>
        [HttpPost]
        public string GetOfferConfigureDetail()
        {
            string jsonResult = string.Empty;
            string query = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (LoginInfo.ProjectTypeID == 1)
                    {
                        query = AF.pkv;
                    }
                    else if (LoginInfo.ProjectTypeID == 2)
                    {
                        query = AF.pkw;
                    }
                    var results = session.CreateSQLQuery(query)
                        .SetResultTransformer(Transformers.AliasToBean<showOffers>());
                    IList<showOffers> offer = results.List<showOffers>();
                    List<showOffers> showOffer = offer.ToList();
                    jsonResult = JsonConvert.SerializeObject(showOffer);
                    jsonResult = jsonResult.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Offer", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Sets Active on existing offer detail rows. Each posted item is matched by plaza,
        /// MPFCHID, class and payment means. All changes share one commit; on an exception the
        /// result stays an empty string.
        /// </summary>
        [HttpPost]
        public string UpdateOfferConfigureStatus(string jsonData, int id)
        {
            string result = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        List<FareOfferDetail> showOfferConfigureDetail = JsonConvert.DeserializeObject<List<FareOfferDetail>>(jsonData.Replace("\"", ""));
                        foreach (FareOfferDetail item in showOfferConfigureDetail)
                        {
                            // FirstOrDefault picks one row even if several match. Merge then
                            // writes that row's new Active through the session.
                            FareOfferDetail fareDetail = session.Query<FareOfferDetail>().Where(x => x.PlazaID.Equals(item.PlazaID) && x.MPFCHID.Equals(item.MPFCHID) && x.ClassID.Equals(item.ClassID) && x.PaymentMeansID.Equals(item.PaymentMeansID)).FirstOrDefault();
                            fareDetail.Active = item.Active;
                            session.Merge(fareDetail);
                        }
                        transaction.Commit();
                        result = CommonLibrary.CommonMessage.UpdateMessage;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Fare offer detail status", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    catch (Exception ex)
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Offer detail status", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                        transaction.Rollback();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the offer detail rows of one offer at one plaza. A head-office login (IsHO 1)
        /// uses AF.pnf, any other login AF.pne; the rows are ordered by SubClassID.
        /// </summary>
        [HttpPost]
        public string GetOfferConfigureDetailPopup(int plazaId, int id)
        {
            string jsonResult = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = string.Empty;
                    if (LoginInfo.IsHO == 1)
                    {
                        query = AF.pnf + id + " AND mpd.PlazaID =  " + plazaId + " order by sc.SubClassID";
                    }
                    else
                    {
                        query = AF.pne + id + " AND mpd.PlazaID =  " + plazaId + " order by sc.SubClassID ";
                    }
                    var results = session.CreateSQLQuery(query)
                        .SetResultTransformer(Transformers.AliasToBean<ShowFareOfferDetailPopup>());
                    IList<ShowFareOfferDetailPopup> showFareOfferDetailPopup = results.List<ShowFareOfferDetailPopup>();
                    List<ShowFareOfferDetailPopup> offerList = showFareOfferDetailPopup.ToList();
                    jsonResult = JsonConvert.SerializeObject(offerList);
                    jsonResult = jsonResult.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Fare Offer Detail", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Creates or updates a fare offer header (FareOfferConfigure) and rewrites its detail rows
        /// (FareOfferDetail). The detail rows are every combination of the posted class rows
        /// (qualificationJson) and payment modes (documentInfoJson). An ID of 0 creates and an ID
        /// above 0 updates. Details for an offer at a plaza are deleted before being written again,
        /// so the posted lists replace the stored rows rather than adding to them.
        /// </summary>
        [HttpPost]
        public string SaveOfferConfigureDetail(string generalInfoJson, string qualificationJson, string documentInfoJson, Boolean checkDupli, string jsonDataPlaza)
        {
            string result = CommonLibrary.CommonMessage.SaveMessage;
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        strMsg.AppendLine().AppendFormat("{0} [process: save new fare offer]", DateTime.Now.ToString("HH:mm:ss.fff"));
                        FareOfferConfigure offerConfigure = JsonConvert.DeserializeObject<FareOfferConfigure>(generalInfoJson.Replace("\"", ""));
                        List<FareOfferDetail> list = JsonConvert.DeserializeObject<List<FareOfferDetail>>(qualificationJson.Replace("\"", ""));
                        List<ModeOfPayment> list1 = JsonConvert.DeserializeObject<List<ModeOfPayment>>(documentInfoJson.Replace("\"", ""));
                        // maxid holds the header ID that the detail rows and the DELETE use. It
                        // stays 0 until a header is created or updated.
                        int maxid = 0;

                        Boolean chkDupli = false;
                        // Starts one second back so that the first detail row, which adds a second
                        // before saving, is stamped with the current time.
                        DateTime addeddate = DateTime.Now;
                        addeddate = DateTime.Now.AddSeconds(-1);

                        if (offerConfigure.ID == 0)
                        {

                            // Closetoll creation writes one header for the login's plaza, even
                            // though the posted plaza list is parsed here.
                            if (loginInfo.ProjectTypeID == 2)// create in closetoll
                            {
                                strMsg.AppendLine().AppendFormat("Running project is Closetoll type", System.Array.Empty<object>());
                                List<HoPlaza> hoPlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                                addeddate = DateTime.Now;
                                addeddate = DateTime.Now.AddSeconds(-1);
                                // Detail IDs continue from the highest ID in the whole detail
                                // table. Header IDs continue from the highest within the project.
                                int? maxDetailID = session.Query<FareOfferDetail>().Max(x => (int?)x.ID);
                                int? maxid1 = session.Query<FareOfferConfigure>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);

                                // Scheme names must be unique within the project. A clash leaves
                                // result at the duplicate message, writes nothing, and the empty
                                // transaction is still committed.
                                List<FareOfferConfigure> sfareName = session.Query<FareOfferConfigure>().Where(x => x.ProjectID == loginInfo.ProjectID && x.SchemeName == offerConfigure.SchemeName).ToList();
                                if (sfareName.Count == 0)
                                {
                                    FareOfferConfigure newFare = new FareOfferConfigure();
                                    // newFare now refers to the posted object itself, so every
                                    // field set below also changes offerConfigure.
                                    newFare = offerConfigure;
                                    maxid1 = maxid1.HasValue ? maxid1 + 1 : 1;
                                    newFare.ID = maxid1.Value;
                                    newFare.ProjectID = loginInfo.ProjectID;
                                    newFare.PlazaID = loginInfo.PlazaID;
                                    newFare.CPlazaID = loginInfo.PlazaID;
                                    newFare.AddedBy = loginInfo.UserID;
                                    newFare.AddedDate = DateTime.Now;
                                    newFare.IsApproved = loginInfo.IsApprovalRequired;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        newFare.ApprovedBy = loginInfo.UserID;
                                        newFare.ApprovedDate = DateTime.Now;
                                    }
                                    maxid = maxid1.Value;
                                    // Reads back the Active it already holds, because newFare and
                                    // offerConfigure are the same object.
                                    newFare.Active = offerConfigure.Active;
                                    session.Merge(newFare);
                                    result = CommonLibrary.CommonMessage.SaveMessage;
                                    chkDupli = true;
                                    strMsg.AppendLine().AppendFormat("[Offer name : {0} and plaza id : {1} is created successfully]", newFare.SchemeName, newFare.PlazaID);
                                }
                                else
                                {
                                    result = CommonLibrary.CommonMessage.DuplicateMessage;
                                }
                                if (chkDupli)
                                {
                                    addeddate = DateTime.Now;
                                    addeddate = DateTime.Now.AddSeconds(-1);
                                    // Clears any existing detail rows for the new header at the
                                    // login's plaza before the new rows are written.
                                    session.CreateSQLQuery("DELETE FROM  MPlazaFareConfigd   WHERE MPFCHID = " + maxid + " AND PlazaID = " + loginInfo.PlazaID + "").ExecuteUpdate();
                                    if (list1.Count > 0)
                                    {
                                        foreach (ModeOfPayment itemsubClass in list1)
                                        {
                                            if (list.Count > 0)
                                            {
                                                // The same posted detail objects are written again
                                                // for each payment mode. Each Merge copies their
                                                // current state, so 2 modes and 3 classes yield 6
                                                // rows with IDs max+1 to max+6, although only three
                                                // objects exist.
                                                foreach (FareOfferDetail item in list)
                                                {
                                                    addeddate = addeddate.AddSeconds(1);
                                                    maxDetailID = maxDetailID.HasValue ? maxDetailID + 1 : 1;
                                                    item.ID = maxDetailID.Value;
                                                    item.MPFCHID = maxid;
                                                    item.ProjectID = loginInfo.ProjectID;
                                                    item.PlazaID = loginInfo.PlazaID;
                                                    item.Active = offerConfigure.Active;
                                                    item.PaymentMeansID = itemsubClass.PaymentMeansID;
                                                    item.AddedDate = addeddate;
                                                    session.Merge(item);
                                                }
                                            }
                                            else
                                            {
                                                // An empty class list does not stop the save. The
                                                // header is still written, and result is set to this
                                                // alert for each payment mode.
                                                result = "[{\"status\": \"\", \"Message\":\"Please select vehicle class\"}]";
                                            }
                                        }
                                        strMsg.AppendLine().AppendFormat("[Offer detail in plaza id : {0} saved successfully]", loginInfo.PlazaID);

                                    }
                                    // chkDupli is cleared once the details are written.
                                    chkDupli = false;
                                }
                            }
                            else if (loginInfo.ProjectTypeID == 1)// create in hybrid toll
                            {
                                strMsg.AppendLine().AppendFormat("Running project is hybrid toll", System.Array.Empty<object>());
                                // In hybrid projects, scheme names must be unique only within the
                                // login's plaza.
                                List<FareOfferConfigure> sfareName = session.Query<FareOfferConfigure>().Where(x => x.PlazaID.Equals(loginInfo.PlazaID) && x.SchemeName == offerConfigure.SchemeName).ToList();
                                if (sfareName.Count == 0)//creating new fare
                                {
                                    // Both header and detail IDs continue from the highest ID in
                                    // each whole table, not from the project.
                                    int? mxOfferID = session.Query<FareOfferConfigure>().Max(x => (int?)x.ID);
                                    int? mxDetailID = session.Query<FareOfferDetail>().Max(x => (int?)x.ID);
                                    FareOfferConfigure fareConfigNewToSave = new FareOfferConfigure();
                                    fareConfigNewToSave = offerConfigure;
                                    mxOfferID = mxOfferID.HasValue ? mxOfferID + 1 : 1;
                                    fareConfigNewToSave.ID = mxOfferID.Value;
                                    fareConfigNewToSave.ProjectID = loginInfo.ProjectID;
                                    fareConfigNewToSave.PlazaID = loginInfo.PlazaID;
                                    fareConfigNewToSave.CPlazaID = 0;
                                    fareConfigNewToSave.AddedBy = loginInfo.UserID;
                                    fareConfigNewToSave.AddedDate = DateTime.Now;
                                    fareConfigNewToSave.IsApproved = loginInfo.IsApprovalRequired;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        fareConfigNewToSave.ApprovedBy = loginInfo.UserID;
                                        fareConfigNewToSave.ApprovedDate = DateTime.Now;
                                    }
                                    maxid = mxOfferID.Value;
                                    fareConfigNewToSave.CPlazaID = loginInfo.PlazaID;
                                    session.Merge(fareConfigNewToSave);
                                    result = CommonLibrary.CommonMessage.SaveMessage;
                                    strMsg.AppendLine().AppendFormat("[Offer name : {0} and plaza id : {1} is created successfully]", fareConfigNewToSave.SchemeName, fareConfigNewToSave.PlazaID);

                                    chkDupli = true;
                                    if (chkDupli)
                                    {
                                        // Clears any detail rows for the new header at this plaza
                                        // before the new rows are written.
                                        session.CreateSQLQuery("DELETE FROM  MPlazaFareConfigd   WHERE MPFCHID =" + maxid + " AND PlazaID = " + loginInfo.PlazaID + "").ExecuteUpdate();
                                        addeddate = DateTime.Now;
                                        addeddate = DateTime.Now.AddSeconds(-1);
                                        if (list1.Count > 0)
                                        {
                                            foreach (ModeOfPayment row in list1)
                                            {
                                                foreach (FareOfferDetail items in list)
                                                {
                                                    addeddate = addeddate.AddSeconds(1);
                                                    mxDetailID = mxDetailID.HasValue ? mxDetailID + 1 : 1;
                                                    items.ID = mxDetailID.Value;
                                                    items.MPFCHID = maxid;
                                                    items.ProjectID = fareConfigNewToSave.ProjectID;
                                                    items.PlazaID = fareConfigNewToSave.PlazaID;
                                                    items.PaymentMeansID = row.PaymentMeansID;
                                                    // Hybrid creation stores every detail row as active,
                                                    // whatever the header's Active value.
                                                    items.Active = 1;
                                                    items.AddedDate = addeddate;
                                                    session.Merge(items);
                                                }
                                            }
                                            strMsg.AppendLine().AppendFormat("[Offer detail in plaza id : {0} saved successfully]", fareConfigNewToSave.PlazaID);
                                        } chkDupli = false;
                                    }
                                }
                            }

                        }
                        else if (offerConfigure.ID > 0)
                        {
                            // Closetoll update: each posted plaza gets its header updated and its
                            // details rewritten.
                            if (loginInfo.ProjectTypeID == 2)// create in closetoll
                            {
                                strMsg.AppendLine().AppendFormat("Running project is Closetoll type", System.Array.Empty<object>());
                                List<HoPlaza> hoPlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                                addeddate = DateTime.Now;
                                addeddate = DateTime.Now.AddSeconds(-1);
                                foreach (HoPlaza item in hoPlazaList)
                                {
                                    Boolean chkDupli1 = false;
                                    // chkDupli1 is true only when a header with this plaza, this
                                    // scheme name and this same ID exists. In that case an
                                    // unchanged name skips the header update, but the details
                                    // below are still rewritten.
                                    if (checkDupli)
                                    {
                                        List<FareOfferConfigure> sfareName = session.Query<FareOfferConfigure>()
                                            .Where(x => x.PlazaID == item.DPlazaID && x.SchemeName.Equals(offerConfigure.SchemeName) && x.ID.Equals(offerConfigure.ID)).ToList();

                                        chkDupli1 = sfareName.Count != 0 ? true : false;
                                    }

                                    if (!chkDupli1)
                                    {
                                        // maxid is assigned only when a header row is found and
                                        // updated. The DELETE and the detail rows below use
                                        // whatever value maxid holds at that point.
                                        FareOfferConfigure fareListUpdate = session.Query<FareOfferConfigure>().Where(x => x.PlazaID == item.DPlazaID && x.ID == offerConfigure.ID).FirstOrDefault();
                                        if (fareListUpdate != null)
                                        {
                                            fareListUpdate.SchemeName = offerConfigure.SchemeName;
                                            fareListUpdate.Active = offerConfigure.Active;
                                            fareListUpdate.ModifyBy = loginInfo.UserID;
                                            fareListUpdate.ModifyDate = DateTime.Now;
                                            fareListUpdate.MTTIDFD = offerConfigure.MTTIDFD;
                                            fareListUpdate.DiscountTypeID = offerConfigure.DiscountTypeID;
                                            fareListUpdate.Discount = offerConfigure.Discount;
                                            fareListUpdate.FromDate = offerConfigure.FromDate;
                                            fareListUpdate.ToDate = offerConfigure.ToDate;
                                            fareListUpdate.FromHours = offerConfigure.FromHours;
                                            fareListUpdate.ToHours = offerConfigure.ToHours;
                                            // CPlazaID is taken from the posted plaza entry rather
                                            // than from the login.
                                            fareListUpdate.CPlazaID = item.CPlazaID;//cplazaid remains same
                                            session.Merge(fareListUpdate);

                                            maxid = fareListUpdate.ID;
                                            strMsg.AppendLine().AppendFormat("[Offer name : {0} and plaza id : {1} is updated successfully]", fareListUpdate.SchemeName, fareListUpdate.PlazaID);
                                        }

                                    }
                                    // Runs for every posted plaza, whether or not its header was
                                    // updated.
                                    session.CreateSQLQuery("DELETE FROM  MPlazaFareConfigd   WHERE MPFCHID = " + maxid + " AND PlazaID = " + item.DPlazaID + "").ExecuteUpdate();
                                    if (list1.Count > 0)//for multiple payment mode insert
                                    {
                                        addeddate = DateTime.Now;
                                        addeddate = DateTime.Now.AddSeconds(-1);
                                        // The highest detail ID is read again for each plaza,
                                        // after that plaza's DELETE, and numbering continues from
                                        // it.
                                        int? mxDetailID = session.Query<FareOfferDetail>().Max(x => (int?)x.ID);
                                        foreach (ModeOfPayment row in list1)
                                        {
                                            if (list.Count > 0)
                                            {
                                                foreach (FareOfferDetail items in list)
                                                {
                                                    addeddate = addeddate.AddSeconds(1);
                                                    mxDetailID = mxDetailID.HasValue ? mxDetailID + 1 : 1;
                                                    items.ID = mxDetailID.Value;
                                                    items.MPFCHID = maxid;
                                                    items.ProjectID = loginInfo.ProjectID;
                                                    items.PlazaID = item.DPlazaID;
                                                    items.Active = offerConfigure.Active;
                                                    items.PaymentMeansID = row.PaymentMeansID;
                                                    items.AddedDate = addeddate;
                                                    session.Merge(items);
                                                }
                                            }
                                            else
                                            {
                                                result = "[{\"status\": \"\", \"Message\":\"Please select vehicle class\"}]";
                                            }
                                        }
                                        strMsg.AppendLine().AppendFormat("[Offer detail in plaza id : {0} updated successfully]", item.DPlazaID);
                                    }
                                }
                            }
                            else if (loginInfo.ProjectTypeID == 1)// create in hybrid
                            {
                                // Hybrid update: only the header at the login's plaza is changed.
                                strMsg.AppendLine().AppendFormat("Running project is hybrid toll", System.Array.Empty<object>());
                                Boolean chkDupli1 = false;
                                // With checkDupli true, a header that already has this ID and name
                                // counts as a match. The whole update, details included, is then
                                // skipped, and the transaction still commits.
                                if (checkDupli)
                                {
                                    List<FareOfferConfigure> sfareName = session.Query<FareOfferConfigure>().Where(x => x.PlazaID == loginInfo.PlazaID && x.SchemeName.Equals(offerConfigure.SchemeName) && x.ID.Equals(offerConfigure.ID)).ToList();

                                    chkDupli1 = sfareName.Count != 0 ? true : false;
                                }

                                if (!chkDupli1)
                                {
                                    FareOfferConfigure fareListUpdate = session.Query<FareOfferConfigure>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ID == offerConfigure.ID).FirstOrDefault();
                                    if (fareListUpdate != null)
                                    {
                                        fareListUpdate.SchemeName = offerConfigure.SchemeName;
                                        fareListUpdate.Active = offerConfigure.Active;
                                        fareListUpdate.ModifyBy = loginInfo.UserID;
                                        fareListUpdate.ModifyDate = DateTime.Now;
                                        fareListUpdate.MTTIDFD = offerConfigure.MTTIDFD;
                                        fareListUpdate.DiscountTypeID = offerConfigure.DiscountTypeID;
                                        fareListUpdate.Discount = offerConfigure.Discount;
                                        fareListUpdate.FromDate = offerConfigure.FromDate;
                                        fareListUpdate.ToDate = offerConfigure.ToDate;
                                        fareListUpdate.FromHours = offerConfigure.FromHours;
                                        fareListUpdate.ToHours = offerConfigure.ToHours;
                                        session.Update(fareListUpdate);

                                        result = CommonLibrary.CommonMessage.UpdateMessage;
                                        strMsg.AppendLine().AppendFormat("[Offer name : {0} and plaza id : {1} is updated successfully]", fareListUpdate.SchemeName, fareListUpdate.PlazaID);
                                        //add or update fare detail
                                        if (list1.Count > 0)
                                        {
                                            addeddate = DateTime.Now;
                                            addeddate = DateTime.Now.AddSeconds(-1);
                                            // Details are rewritten only when payment modes were
                                            // posted. Rows of this header at its plaza are deleted
                                            // first.
                                            session.CreateSQLQuery("DELETE FROM  MPlazaFareConfigd   WHERE MPFCHID = " + fareListUpdate.ID + " AND PlazaID = " + fareListUpdate.PlazaID + " ").ExecuteUpdate();
                                            // New detail IDs continue from the highest ID left for
                                            // this header after the DELETE. If no rows of this
                                            // header remain at other plazas, numbering restarts at
                                            // 1.
                                            int? mxid = session.Query<FareOfferDetail>().Where(x => x.MPFCHID == fareListUpdate.ID).Max(x => (int?)x.ID);
                                            if (list1.Count > 0)
                                            {
                                                foreach (ModeOfPayment row in list1)
                                                {
                                                    if (list.Count > 0)
                                                    {
                                                        foreach (FareOfferDetail itemsOfferClass in list)
                                                        {
                                                            addeddate = addeddate.AddSeconds(1);
                                                            // New objects are built here. Only ClassID is copied
                                                            // from each posted row, and Active follows the
                                                            // updated header.
                                                            FareOfferDetail offerDetail = new FareOfferDetail();
                                                            mxid = mxid.HasValue ? mxid + 1 : 1;
                                                            offerDetail.ID = mxid.Value;
                                                            offerDetail.ProjectID = loginInfo.ProjectID;
                                                            offerDetail.PlazaID = fareListUpdate.PlazaID;
                                                            offerDetail.MPFCHID = fareListUpdate.ID;
                                                            offerDetail.ClassID = itemsOfferClass.ClassID;
                                                            offerDetail.PaymentMeansID = row.PaymentMeansID;
                                                            offerDetail.Active = fareListUpdate.Active;
                                                            offerDetail.AddedDate = addeddate;
                                                            session.SaveOrUpdate(offerDetail);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        result = "[{\"status\": \"\", \"Message\":\"Please select vehicle class\"}]";
                                                    }
                                                }
                                                strMsg.AppendLine().AppendFormat("[Offer detail in plaza id : {0} updated successfully]", fareListUpdate.PlazaID);
                                            }
                                            else
                                            {
                                                result = "[{\"status\": \"\", \"Message\":\"Please select payment mode\"}]";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The commit runs after every branch that does not throw, including
                        // duplicates and empty lists, so the reply text alone tells the client
                        // what happened.
                        transaction.Commit();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Far Offer Configuration", HttpContext.Session.GetString("UserInfo"), strMsg.ToString(), 1);
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        result = CommonLibrary.CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "Far Offer Configuration Detail", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns dropdown entries from AF.pny with the login's project type appended. Any
        /// failure, including a missing login, returns an empty string with no log entry.
        /// </summary>
        [HttpPost]
        public string GetFareTypeList(string columnName)
        {
            string dataList = string.Empty;
            try
            {
                string q = string.Empty;
                LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // AddEntity maps the result rows, under the alias UB, to CommonDropdown
                    // entities rather than plain values, and Json.NET serializes that list.
                    System.Collections.IList c1 = session.CreateSQLQuery(AF.pny + LoginInfo.ProjectTypeID).AddEntity("UB", typeof(CommonDropdown)).List();
                    dataList = Newtonsoft.Json.JsonConvert.SerializeObject(c1);
                }
            }
            catch (Exception ex)
            {

            }

            return dataList;
        }
        /// <summary>
        /// Soft-deletes an offer header: Active becomes 0 and the modifier fields are stamped. Its
        /// detail rows are not touched.
        /// </summary>
        [Route("Admin/Fare/Offer/Delete/")]
        [HttpPost]
        public string DeleteOffers(int plazaId, int id)
        {
            string result = string.Empty;
            try
            {
                LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                // The right check runs before any database work. Without the write right, the
                // no-rights message is returned at once.
                if (!HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                    return CommonLibrary.CommonMessage.Norights;
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // The header is picked by plaza and ID, so in closetoll projects the same
                    // offer's headers at other plazas stay active.
                    FareOfferConfigure fareList = session.Query<FareOfferConfigure>().Where(x => x.PlazaID.Equals(plazaId) && x.ID.Equals(id)).FirstOrDefault();

                    fareList.Active = 0;
                    fareList.ModifyBy = LoginInfo.UserID;
                    fareList.ModifyDate = DateTime.Now;
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        session.Save(fareList);
                        transaction.Commit();
                    }
                    result = CommonLibrary.CommonMessage.DeleteSatus;
                }

            }
            catch (Exception ex)
            {
                result = CommonLibrary.CommonMessage.Failed;
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Fare Offer Status", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }
        /// <summary>
        /// Lists source plazas, using AF.pmj for hybrid and AF.pmk for closetoll projects. Midnight
        /// times are stripped from the JSON.
        /// </summary>
        [HttpPost]
        public string GetSourcePlaza()
        {
            string jsonResult = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            string query = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        if (LoginInfo.ProjectTypeID == 1)
                        {
                            query = AF.pmj;
                        }
                        else if (LoginInfo.ProjectTypeID == 2)
                        {
                            query = AF.pmk;
                        }
                        var results = session.CreateSQLQuery(query)
                        .SetResultTransformer(Transformers.AliasToBean<SourcePlaza>());
                        IList<SourcePlaza> showSource = results.List<SourcePlaza>();
                        List<SourcePlaza> sourceList = showSource.ToList();
                        jsonResult = JsonConvert.SerializeObject(sourceList);
                        jsonResult = jsonResult.Replace("T00:00:00", "");
                    }
                    catch (Exception ex)
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Get Source Plaza", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                        transaction.Rollback();
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Lists the destination plazas for source plaza id, as DestinationPlaza rows.
        /// </summary>
        [HttpPost]
        public string GetDestinationPlaza(int id)
        {
            string jsonResult = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The id, a closing parenthesis and the join on DestinationPlazaId
                        // complete the text that AF.pkk starts.
                        string query = AF.pkk + id.ToString() + " ) x on m.PlazaID = x.DestinationPlazaId  ";
                    
                        var results = session.CreateSQLQuery(query)
                        .SetResultTransformer(Transformers.AliasToBean<DestinationPlaza>());
                        IList<DestinationPlaza> showDestination = results.List<DestinationPlaza>();
                        List<DestinationPlaza> destination = showDestination.ToList();
                        jsonResult = JsonConvert.SerializeObject(destination);
                        jsonResult = jsonResult.Replace("T00:00:00", "");
                    }
                    catch (Exception ex)
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "Get Destination Plaza on Fare", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                        session.Transaction.Rollback();
                    }
                    finally
                    {
                        session.Close();
                    }

                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Returns the fare pair rows from AF.pks wrapped in a ShowAllFareonPopup. The query text
        /// takes no value from the request.
        /// </summary>
        [HttpPost]
        public string GetNewFareDetailPopup(int id)
        {
            string jsonResult = string.Empty;
            LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            ShowAllFareonPopup showfareDetail = new ShowAllFareonPopup();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        string query = AF.pks;

                        var results = session.CreateSQLQuery(query)
                        .SetResultTransformer(Transformers.AliasToBean<FareonPopup>());
                        IList<FareonPopup> show = results.List<FareonPopup>();
                        showfareDetail.fareonPopup = show.ToList();
                        jsonResult = JsonConvert.SerializeObject(showfareDetail);
                        jsonResult = jsonResult.Replace("T00:00:00", "");
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Get Offer Detail", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Replaces a fare's detail rows with the posted list; operationType carries the fare ID.
        /// Each row's BaseFare is set equal to its Amount, and TripID is kept only for payment
        /// means 11. The DELETE and the inserts share one commit, so a failure restores the old
        /// rows.
        /// </summary>
        [HttpPost]
        public string SaveNewFareDetail(Int32 operationType, string jsonData)
        {
            string msg = string.Empty;
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        string inserted = string.Empty;
                        bool chkDuplicate = false;
                        strMsg.AppendLine().AppendFormat("{0} | process to save update fare detail ------", DateTime.Now.ToString("HH:mm:ss.fff"));
                        LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                        // Unlike the other save actions, this one parses the posted JSON without
                        // removing double quotes first.
                        List<NewFareDetail> listData = JsonConvert.DeserializeObject<List<NewFareDetail>>(jsonData);
                        DateTime isaddeddate = DateTime.Now.AddSeconds(-1);
                        // SingleOrDefault throws when two fares share this ID at the login's
                        // plaza, and that aborts the save.
                        NewFare fareGet = session.Query<NewFare>().Where(a => a.ID == operationType && a.PlazaID == loginInfo.PlazaID).SingleOrDefault();
                        if (loginInfo.ProjectTypeID == 1)
                        {
                            // Hybrid: only the login's plaza rows for this fare are deleted. Every
                            // re-inserted row has the login's plaza as PlazaID, CPlazaID and
                            // DPlazaID.
                            session.CreateSQLQuery("DELETE FROM MPlazaFareDetail where fareid = " + operationType + " AND PlazaID = " + loginInfo.PlazaID + "").ExecuteUpdate();

                            foreach (NewFareDetail items in listData)
                            {
                                isaddeddate = isaddeddate.AddSeconds(1);
                                NewFareDetail newFareDetail = new NewFareDetail();
                                newFareDetail.ProjectID = loginInfo.ProjectID;
                                newFareDetail.PlazaID = loginInfo.PlazaID;
                                newFareDetail.CPlazaID = loginInfo.PlazaID;//cplazaid same during updation
                                newFareDetail.DPlazaID = loginInfo.PlazaID;
                                newFareDetail.ID = items.ID;
                                newFareDetail.PaymentMeansID = items.PaymentMeansID;
                                newFareDetail.ClassID = items.ClassID;
                                newFareDetail.SUBClassID = items.SUBClassID;
                                newFareDetail.Amount = items.Amount;
                                newFareDetail.BaseFare = items.Amount;
                                newFareDetail.AddedDate = isaddeddate;
                                // For any payment means other than 11 the trip is stored as 0,
                                // whatever the client sent.
                                newFareDetail.TripID = items.PaymentMeansID == 11 ? items.TripID : 0;
                                session.Merge(newFareDetail);
                            }
                            strMsg.AppendLine().AppendFormat("[fare detail updated in normal hybrid]");
                        }
                        else if (loginInfo.ProjectTypeID == 2)//closetoll
                        {
                            List<Int32> DPlazaList = session.Query<Plaza>().Where(x => x.IsSource == 0 && x.IsVartual == 1 && x.PlazaType == "T").Select(x => x.ID).ToList();
                            string newStr = string.Empty;
                            foreach (Int32 items in DPlazaList)
                            {
                                newStr = newStr + "," + items + ",";
                            }
                            string DPlazaNewList = DPlazaList.ToString();

                            strMsg.AppendLine().AppendFormat("{0} | process to update fare  in close toll process.", DateTime.Now.ToString("HH:mm:ss.fff"));
                            // Closetoll: every detail row of the fare is deleted, across all
                            // plazas. The posted list must therefore contain every plaza pair that
                            // should remain.
                            session.CreateSQLQuery("DELETE FROM MPlazaFareDetail where fareid = " + operationType + "").ExecuteUpdate();
                            foreach (NewFareDetail items in listData)
                            {
                                isaddeddate = isaddeddate.AddSeconds(1);
                                NewFareDetail newFareDetail = new NewFareDetail();
                                // Project, plaza and destination come from each posted row. Only
                                // CPlazaID is set to the login's plaza.
                                newFareDetail.ProjectID = items.ProjectID;
                                newFareDetail.PlazaID = items.PlazaID;
                                newFareDetail.CPlazaID = loginInfo.PlazaID;
                                newFareDetail.DPlazaID = items.DPlazaID;
                                newFareDetail.ID = items.ID;
                                newFareDetail.PaymentMeansID = items.PaymentMeansID;
                                newFareDetail.ClassID = items.ClassID;
                                newFareDetail.SUBClassID = items.SUBClassID;
                                newFareDetail.Amount = items.Amount;
                                newFareDetail.BaseFare = items.Amount;
                                newFareDetail.AddedDate = isaddeddate;
                                newFareDetail.TripID = items.PaymentMeansID == 11 ? items.TripID : 0;
                                session.Merge(newFareDetail);
                            }
                            strMsg.AppendLine().AppendFormat("{0} | fare detail updated in close toll process ", DateTime.Now.ToString("HH:mm:ss.fff"));
                        }
                        transaction.Commit();
                        CommonLibrary.CommonMessage.CustomMessage = "Fare detail updated successfully.";
                        msg = CommonLibrary.CommonMessage.CustomMessage;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Fare Detail", HttpContext.Session.GetString("UserInfo"), strMsg.ToString(), 1);
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        msg = CommonLibrary.CommonMessage.ErrorMessage;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Save Update Fare Detail", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return msg;

        }
        /// <summary>
        /// Replies yes for every project whose type is not 1. Hybrid projects get yes only when the
        /// login's plaza is of type H and not a source; any other hybrid plaza gets an empty
        /// string. An exception produces no, still with status success.
        /// </summary>
        [HttpPost]
        public string GetProjectType()
        {
            string jsonResult = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                        Project project = session.Query<Project>().Where(x => x.ID.Equals(loginInfo.ProjectID)).FirstOrDefault();
                        Plaza sourcePlaza = session.Query<Plaza>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.ID.Equals(loginInfo.PlazaID)).FirstOrDefault();
                        // The type comes from the Project row in the database, the same way
                        // SaveNewFare decides its head-office branch.
                        if (project.ProjectTypeID == 1)
                        {
                            if (sourcePlaza.PlazaType.Trim() == "H" && sourcePlaza.IsSource == 0)
                            {
                                jsonResult = "[{\"status\": \"success\", \"Message\":\"yes \"}]";
                            }
                        }
                        else
                        {
                            jsonResult = "[{\"status\": \"success\", \"Message\":\"yes \"}]";
                        }
                    }
                    catch (Exception ex)
                    {
                        jsonResult = "[{\"status\": \"success\", \"Message\":\"no \"}]";
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Returns yes when a fare row with this ID, project and plaza has IsFareApproved 1, no
        /// when there is none, and an empty string when the lookup throws. The caller must pass an
        /// open session; the default of null fails inside the try and gives the empty string.
        /// </summary>
        public string CheckApprovedFare(int fareID, int plazaID = 0, int CPlazaID = 0, NHibernate.ISession session = null)
        {
            string result = string.Empty;
            try
            {
                LoginInfo LoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

                // Requires a plazaID match, so the default of 0 finds only rows stored with plaza
                // 0.
                NewFare sfareNamePre2 = session.Query<NewFare>().Where(x => x.ID == fareID && x.IsFareApproved == 1 && x.ProjectID == LoginInfo.ProjectID && x.PlazaID == plazaID).FirstOrDefault();
                if (sfareNamePre2 != null)
                {
                    result = "yes";
                }
                else
                {
                    result = "no";
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Get Fare is Approved", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }
        /// <summary>
        /// Checks an offer's date range. A negative mode skips every check and replies yes. Only
        /// the dates are compared; the hours are not checked.
        /// </summary>
        [HttpPost]
        public string CheckCurrentDate(int mode, DateTime fromDate, DateTime toDate, TimeSpan fromHours, TimeSpan toHours)
        {
            string result = "{\"status\": \"success\", \"Message\":\"yes\"}";
            try
            {
                if (mode >= 0)
                {
                    DateTime fdate = fromDate;
                    DateTime tdate = toDate;
                    // Formatting the current time to a date and parsing it back drops the time of
                    // day, so a fromDate of today at midnight passes. A toDate equal to fromDate
                    // also passes.
                    DateTime cdate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                    if (fdate < cdate)
                    {
                        result = "{\"status\": \"alert\", \"Message\":\"From date should greater than or equal to current  date \"}";
                    }
                    else if (tdate < fdate)
                    {
                        result = "{\"status\": \"alert\", \"Message\":\"To date should greater than from date \"}";
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return result;
        }

        /// <summary>
        /// Wraps CheckApprovedFare in its own session. Both answers carry status alert, with
        /// message yes or no followed by a space. An empty result from the check is reported as no.
        /// </summary>
        [HttpPost]
        public string CheckFareEditState(int fareID, int plazaID = 0, int CPlazaID = 0)
        {

            string isapproved = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    isapproved = CheckApprovedFare(fareID, plazaID, CPlazaID, session);
                    isapproved = isapproved == "yes" ? "{\"status\": \"alert\", \"Message\":\"yes \"}" : "{\"status\": \"alert\", \"Message\":\"no \"}";
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Get Fare is Approved", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return isapproved;
        }
        /// <summary>
        /// Works out the next fare version, a prefix, a dot and a zero-padded counter, from the
        /// highest-ID fare at the login's project and plaza. The counter after the first dot goes
        /// up by one and keeps its width. A missing or empty version falls back to general
        /// parameter 49 unchanged, without incrementing. Error is returned only when that parameter
        /// is also missing.
        /// </summary>
        public string GetFareVersion(NHibernate.ISession session = null)
        {
            int ename = 0;
            int nextNumber = 0;
            string fareVersion = string.Empty;
            string result = string.Empty;
            using (session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    result = session.Query<NewFare>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).OrderByDescending(x => x.ID).Select(x => x.FareVersion).FirstOrDefault();
                    if (result != "" && result != null)
                    {
                        // Only the first two dot-separated parts count. 1.2.3 becomes 1.3, 2.009
                        // becomes 2.010, and 2.999 becomes 2.1000, because PadLeft never shortens.
                        ename = result.Split(".")[1].Length;
                        nextNumber = Convert.ToInt32(result.Split(".")[1]);
                        nextNumber++;
                    }
                    else
                    {
                        // The stored default is used as is, so the first fare of a plaza gets
                        // exactly the configured version.
                        result = loginInfo.GeneralParamList.Where(x => x.ID == 49).Select(x => x.DefaultValue).FirstOrDefault();
                        if (result != null)
                        {
                            ename = result.Split(".")[1].Length;
                            nextNumber = Convert.ToInt32(result.Split(".")[1]);
                        }
                        else
                        {
                            result = "error";
                        }
                    }
                    if (result != "error")
                    {
                        // A value with no dot or a non-numeric counter throws earlier. The catch
                        // logs it, and the string read so far is returned unchanged.
                        result = result.Split(".")[0] + "." + nextNumber.ToString().PadLeft(ename, '0');
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exc, "Get Fare version", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Clones an existing fare as a new version with a new name. It finds the source fare by
        /// the posted ID, project and plaza. It gives the copy the next ID at the login's plaza, a
        /// new version, fresh approval fields and the placeholder DOA. It then copies the source's
        /// detail rows in one INSERT ... SELECT. Commit happens only on that success path.
        /// </summary>
        [HttpPost]
        public string SaveNewFareVarsion(Int32 operationType, string jsonData, Boolean checkDupli, string jsonDataPlaza)
        {
            string msg = CommonLibrary.CommonMessage.SaveMessage;
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            System.Text.StringBuilder strMsg1 = new System.Text.StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        NewFare newFare = JsonConvert.DeserializeObject<NewFare>(jsonData.Replace("\"", ""));
                        DateTime addeddate = DateTime.Now.AddSeconds(-1);
                        strMsg.AppendLine().AppendFormat("{0} create new fare version from exist fare. ", DateTime.Now.ToString("HH:mm:ss.fff"));
                        int existFare = newFare.ID;
                        string query = string.Empty;

                        // The source fare is found with the posted project and plaza, while the
                        // new ID below is numbered from the login's plaza.
                        NewFare fareName = session.Query<NewFare>().Where(x => x.ID.Equals(existFare) && x.ProjectID.Equals(newFare.ProjectID) && x.PlazaID.Equals(newFare.PlazaID)).FirstOrDefault();
                        if (fareName != null)
                        {
                            strMsg.AppendLine().AppendFormat("{0} find exist fare - {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), fareName.Description);
                            // The only name rule is that the new description must differ from the
                            // source fare's description.
                            if (fareName.Description != newFare.Description)
                            {
                                // Per-plaza numbering: a plaza whose highest fare ID is 12 gives
                                // the copy 13.
                                int? maxid = session.Query<NewFare>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Max(x => (int?)x.ID);
                                maxid = maxid.HasValue ? maxid + 1 : 1;
                                newFare.ID = maxid.Value;
                                newFare.CPlazaID = loginInfo.PlazaID;
                                addeddate = addeddate.AddSeconds(1);
                                newFare.AddedDate = addeddate;
                                newFare.AddedBy = loginInfo.UserID;
                                newFare.IsApproved = loginInfo.IsApprovalRequired;
                                newFare.Active = 1;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    newFare.ApprovedBy = loginInfo.UserID;
                                    newFare.ApprovedDate = DateTime.Now;
                                }
                                newFare.IsFareApproved = 0;
                                newFare.DOA = Convert.ToDateTime("1900-01-01");

                                // Worked out before the new fare is saved, so the version follows
                                // the newest existing fare of the login's plaza.
                                newFare.FareVersion = GetFareVersion(session);
                                newFare.UpdateDescription = "";//clear after cloning
                                session.Merge(newFare);
                                strMsg.AppendLine().AppendFormat("{0} save fare - {1} and version {2}", DateTime.Now.ToString("HH:mm:ss.fff"), newFare.Description, newFare.FareVersion);
                                // add new fare details
                                #region newdetail
                                query = "INSERT INTO mplazafaredetail (SELECT ProjectID, PlazaID, " + newFare.ID + AF.jhk + newFare.ProjectID + " AND PlazaID=" + newFare.PlazaID + " AND FareID=" + existFare + ")";
                                // The new fare ID is placed into the selected column list, and
                                // AF.jhk is spliced in between it and the project filter. Every
                                // detail row of the source fare at that plaza is copied under the
                                // new ID in one statement.
                                session.CreateSQLQuery(query).ExecuteUpdate();
                                strMsg.AppendLine().AppendFormat("{0} save fare detail ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                #endregion

                                // The header and the copied details commit together. If the copy
                                // fails, the catch rolls back the header as well.
                                transaction.Commit();
                                msg = "[{\"status\": \"success\", \"Message\":\"Fare - " + newFare.Description + " Saved successfully. \"}]";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "New Fare version and detail", HttpContext.Session.GetString("UserInfo"), strMsg.ToString(), 1);
                            }
                            else
                            {
                                msg = CommonLibrary.CommonMessage.DuplicateMessage;
                                strMsg.AppendLine().AppendFormat("{0} New fare name  ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "New Fare version and detail", HttpContext.Session.GetString("UserInfo"), strMsg.ToString(), 1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        msg = CommonLibrary.CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "New Fare version and detail", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return msg;
        }
    }
}
