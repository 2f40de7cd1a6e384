/*
 * Serves a page of TAMS source records. Index opens the view through HelperController, GetList
 * returns every row from a fixed SQL query as JSON, and SaveUpdateTamsSource and Delete handle
 * writes. Inserts and edits reach Create or Edit only through SaveUpdateTamsSource, which first
 * checks the PageWrite right on the session's LoginInfo. Every data method opens its own
 * NHibernate session, makes changes inside a transaction, logs through WriteLog, and returns a
 * string instead of throwing. Deletes are soft: the row is kept and marked inactive.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Http;
using System;
using NHibernate;
using NHibernate.Transform;
using System.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using ISession = NHibernate.ISession;


namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
     [Area("TAMS")]
    public class TamsSourceController : Controller
    {
        #region Index
        public IActionResult Index()
        {
            var myObject = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Passes the rendered view, the session's LoginInfo and the request path to
            // HelperController.OpenPage and returns whatever result it builds.
            var resultOfOpenPage = new HelperController().OpenPage(View(), myObject, Request.Path.ToString());
            // Stores the LoginInfo back under the same key after OpenPage, so the session holds
            // the object's state as it is after that call.
            HttpContext.Session.SetObjectAsJson("LoginInfo", myObject);
            return resultOfOpenPage;
        }
        #endregion Index
        #region Create
        /// <summary>
        /// NonAction keeps this from being routed directly, so it runs only from
        /// SaveUpdateTamsSource after that method's right check; every outcome comes back as a
        /// status string.
        /// </summary>
        [HttpPost]
        [NonAction]
        public string Create(TamsSource newTamsSource)
        {
            string strResult = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The duplicate test is an exact match on SourceDescp across all rows,
                    // inactive ones included; any match skips the insert and returns the duplicate
                    // message.
                    var tamssourceobj = session.Query<TamsSource>().Where(x => x.SourceDescp == newTamsSource.SourceDescp).ToList();
                    //check duplicate
                    if (tamssourceobj.Count == 0)
                    {
                        var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApproved copies the login's IsApprovalRequired value, and only when
                        // that value is 1 are ApprovedBy and ApprovedDate stamped with the current
                        // user and time.
                        int approved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The new ID is computed in code as the highest existing ID plus one,
                            // read inside the same transaction as the save.
                            int? maxId = session.Query<TamsSource>().Max(x => (int?)x.ID);
                            // An empty table gives a null max, which Convert.ToInt32 turns into 0,
                            // so the first ID is 1; a max of 0 also maps to 1, and a max of 7
                            // gives 8.
                            maxId = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                            newTamsSource.ID = maxId.Value;
                            newTamsSource.IsApproved = approved;

                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newTamsSource.ApprovedBy = loginInfo.UserID;
                                newTamsSource.ApprovedDate = DateTime.Now;
                            }
                            newTamsSource.AddedDate = DateTime.Now;
                            newTamsSource.AddedBy = loginInfo.UserID;

                            session.SaveOrUpdate(newTamsSource);
                            transaction.Commit();
                        }
                        strResult = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        strResult = CommonMessage.DuplicateMessage;
                    }
                    // Written after both the saved and the duplicate outcome with an empty error
                    // text; the catch below logs the exception message instead.
                    WriteLog(LogType.Insert, "Tams Source", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any failure during lookup, ID calculation or save replaces the result with
                    // this alert, and nothing is rethrown to the caller.
                    strResult = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(LogType.Insert, "Tams Source", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return strResult;
        }
        #endregion Create

        #region Edit
        [HttpPost]
        [ValidateAntiForgeryToken]
        [NonAction]
        public string Edit(int id, TamsSource tamsSourceData, bool checkDupli)
        {
            string strResult = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    if (checkDupli == false)
                    {
                        // session.Get returns null for an unknown id, so the next line throws and
                        // the catch returns the "Not Update." alert.
                        var editedSource = session.Get<TamsSource>(id);
                        editedSource.SourceDescp = tamsSourceData.SourceDescp;
                        editedSource.SourceShortDescp = tamsSourceData.SourceShortDescp;
                        editedSource.Active = tamsSourceData.Active;
                        editedSource.ModifyBy = userId;
                        editedSource.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The entity was loaded by this session, so its changed fields are
                            // written to the database when the transaction commits.
                            session.Save(editedSource);
                            transaction.Commit();
                            strResult = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        var tamssourceobj = session.Query<TamsSource>().Where(x => x.SourceDescp == tamsSourceData.SourceDescp).ToList();
                        if (tamssourceobj.Count == 0)
                        {

                            var editedSource = session.Get<TamsSource>(id);
                            editedSource.SourceDescp = tamsSourceData.SourceDescp;
                            editedSource.SourceShortDescp = tamsSourceData.SourceShortDescp;
                            editedSource.Active = tamsSourceData.Active;
                            editedSource.ModifyBy = userId;
                            editedSource.ModifyDate = DateTime.Now;

                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(editedSource);
                                transaction.Commit();

                            }
                            strResult = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            strResult = CommonMessage.DuplicateMessage;
                        }
                    }
                    WriteLog(LogType.Update, "Tams Source", HttpContext.Session.GetString("UserInfo"), "", 1);

                }
                catch (Exception ex)
                {
                    strResult = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    WriteLog(LogType.UpdateError, "Tams Source", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return strResult;
        }
        #endregion Edit

        #region CRUD
        /// <summary>
        /// Single write entry point: it requires the PageWrite right, deserializes jsonData into a
        /// TamsSource, then sends operationType 1 to Create and 2 to Edit, taking the edit ID from
        /// the JSON body. Any other operationType returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateTamsSource(int operationType, string jsonData, bool checkDupli)
        {
            string strResult = string.Empty;
            try
            {

                var sessionDetail = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(sessionDetail, HelperController.RightType.PageWrite))
                {
                    TamsSource oData = JsonConvert.DeserializeObject<TamsSource>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            strResult = Create(oData);
                            break;
                        case 2:
                            strResult = Edit(oData.ID, oData, checkDupli);
                            break;
                    }
                }
                else
                {
                    // Returned before jsonData is read or the database is touched.
                    strResult = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside Create and Edit, such as jsonData that cannot be
                // deserialized, and places the exception message in the returned text.
                strResult = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                WriteLog(LogType.InsertError, "Tams Source", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return strResult;
        }
        #endregion CRUD

        #region Get List
        [HttpPost]
        public string GetList()
        {
            string jsonArray = "";

            using (ISession session = NHibernateHelper.OpenSession())

            {
                try
                {
                    // Runs the raw SQL in STRSQL.SQLSELECTTAMSSOURCE; AliasToBean fills each
                    // ShowTamsSourceDetail by matching column aliases to its property names, so
                    // the query's aliases and those properties must stay in step.
                    IQuery sqlQuery = (IQuery)session.CreateSQLQuery(STRSQL.SQLSELECTTAMSSOURCE)
                                          .SetResultTransformer(Transformers.AliasToBean<ShowTamsSourceDetail>());
                    IList<ShowTamsSourceDetail> accs = sqlQuery.List<ShowTamsSourceDetail>();
                    jsonArray = JsonConvert.SerializeObject(accs);
                }
                catch (Exception ex)
                {
                    // On failure the full exception is logged and the method returns the empty
                    // string it started with, not an empty JSON array.
                    WriteLog(LogType.List, "Operation Configuration", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonArray;
        }
        #endregion Get List

        #region Delete 
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string strResult = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        // Deletion only sets Active to 0 and stamps the modifier, so the row still
                        // counts in Create's duplicate test and in its maximum-ID calculation. An
                        // unknown id makes Get return null, which throws here and leads to the "No
                        // delete." alert.
                        var tamsSourceToDelete = session.Get<TamsSource>(id);
                        tamsSourceToDelete.Active = 0;
                        tamsSourceToDelete.ModifyBy = userId;
                        tamsSourceToDelete.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(tamsSourceToDelete);
                            transaction.Commit();
                            strResult = CommonMessage.DeleteSatus;
                        }
                        // Logged only after a successful commit; the no-right path writes no log
                        // entry.
                        WriteLog(LogType.Delete, "Tams Source", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        strResult = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    strResult = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.DeleteError, "Tams Source", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return strResult;
            }
        }
        #endregion Delete Tams Source
    }

#pragma warning disable    
    /// <summary>
    /// Plain data holder of five string properties with no behavior of its own.
    /// </summary>
    public class UpdateUserTokenReturnClass
    {
        public string Projectid { get; set; }
        public string Plazaid { get; set; }
        public string Date { get; set; }
        public string Token { get; set; }
        public string STSTRHID { get; set; }
    }
#pragma warning restore    
}
