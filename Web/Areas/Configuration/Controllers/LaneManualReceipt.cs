/*
 * Serves the lane manual receipt booklet page. Index opens the view, and GetList returns the
 * booklets of a plaza as JSON. SaveUpdateReceipt routes create and edit requests to Create and
 * Edit, Delete marks a booklet inactive, and EditStatus reports whether lane transactions already
 * reference a booklet number. Every action reads the LoginInfo object from the HTTP session, which
 * supplies the project, plaza, user and project type that scope the queries and fill the audit
 * fields. Each data action opens its own NHibernate session, closes it in finally, and answers
 * with a JSON string holding a status and a message instead of letting exceptions escape. Create
 * and Edit carry NonAction, so in this controller they are reached through SaveUpdateReceipt,
 * which does the write-right check for them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using ISession = NHibernate.ISession;
using NHibernate.Criterion;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using NHibernate.Transform;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    /// <summary>
    /// The controller holds no fields, so all per-user state comes from the HTTP session on each
    /// request.
    /// </summary>
    public class LaneManualReceipt : Controller
    {
        #region "Views"
        public IActionResult Index()
        {
            IActionResult _returnResult;
            var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // OpenPage is given the view, the session's login info and the request path, and its
            // result, not the view itself, is what this action returns.
            _returnResult = new HelperController().OpenPage(View(), _loginInfo, this.Request.Path.ToString());
            // The login info is written back after OpenPage, so the session holds the object as it
            // stands after that call.
            HttpContext.Session.SetObjectAsJson("LoginInfo", _loginInfo);

            return _returnResult;
        }
        #endregion

        #region "Retrievele transaction"

        /// <summary>
        /// Returns the booklets of one plaza as a JSON array, or an empty string if anything fails.
        /// The plazaID argument is used only for project type 2, where 0 means the plaza is looked
        /// up from the user.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string _returnString = "";
            var selectQuery = string.Empty;
            using (ISession _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Project type 1 ignores the plazaID argument and always lists the plaza
                    // stored in the session.
                    if (_loginInfo.ProjectTypeID == 1)
                    {
                        selectQuery = QueryScripts.ply + _loginInfo.PlazaID + " AND lmr.ProjectID=" + _loginInfo.ProjectID;
                    }
                    else if (_loginInfo.ProjectTypeID == 2)
                    {
                        // For project type 2 with no plaza given, the first column of the first
                        // row returned by the QueryScripts.pnb query for this user becomes the
                        // plaza. If that query returns no rows, plazaID stays 0.
                        if (plazaID == 0)
                        {
                            selectQuery = QueryScripts.pnb + _loginInfo.UserID;
                            var existPlazaIDID = _session.CreateSQLQuery(selectQuery).List();
                            if (existPlazaIDID.Count > 0)
                            {
                                // A raw SQL List returns each row as an object array, so the first
                                // row is cast and its first column converted; for example, a row
                                // starting with 7 gives plazaID 7.
                                plazaID = Convert.ToInt32((existPlazaIDID[0] as object[])[0]);
                            }
                        }
                        selectQuery = string.Empty;
                        // The plaza ID is appended directly after QueryScripts.ply, and the added
                        // project filter names the alias lmr, so that stored text must end where a
                        // plaza value belongs and must define that alias.
                        selectQuery = QueryScripts.ply + plazaID + " AND lmr.ProjectID=" + _loginInfo.ProjectID;
                    }
                    // AliasToBean fills each ShowManualReceiptforLane property whose name equals a
                    // result column alias, so the SQL aliases and the property names must agree.
                    var _users = _session.CreateSQLQuery(selectQuery)
                         .SetResultTransformer(Transformers.AliasToBean<ShowManualReceiptforLane>());

                    IList<ShowManualReceiptforLane> _usersList = _users.List<ShowManualReceiptforLane>(); ;
                    _returnString = JsonConvert.SerializeObject(_usersList);

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Read, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and the action returns the initial empty
                    // string, not a JSON error object.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    _session.Close();
                }
            }

            return _returnString;
        }
        #endregion

        #region "SaveUpdate data"

        /// <summary>
        /// Checks the page-write right, deserializes jsonData into ManualReceiptforLane, and
        /// dispatches on operationType to Create or Edit. Only Edit receives checkDupli. An
        /// operationType that is neither Create nor Edit leaves the result as an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateReceipt(int operationType,
                                              string jsonData,
                                              bool checkDupli)
        {
            var _returnString = string.Empty;

            try
            {
                var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                {
                    var reqModel = JsonConvert.DeserializeObject<ManualReceiptforLane>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            _returnString = Create(reqModel);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            _returnString = Edit(reqModel, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Callers without the write right get a noright status, and neither Create nor
                    // Edit runs.
                    _returnString = "[{\"status\": \"noright\"}]";
                }

            }
            catch (Exception ex)
            {
                // Exceptions raised here, such as a JsonConvert failure on malformed jsonData, are
                // returned with the exception message placed inside the JSON text.
                _returnString = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Modules", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return _returnString;
        }
        #endregion

        #region "Create Module"

        /// <summary>
        /// Inserts a new booklet for the session's project and plaza unless one with the same book
        /// number already exists there. It sets the key, ownership, audit and approval fields
        /// itself, so any values the incoming model carries for them are overwritten. The result is
        /// a success or alert JSON string.
        /// </summary>
        [NonAction]
        public string Create(ManualReceiptforLane newModules)
        {
            var _returnString = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            var _logBuilder = new StringBuilder();
            using (ISession _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // IsApprovalRequired is converted and stored as IsApproved on the new row; for
                    // example, a flag of 1 stores IsApproved 1.
                    int approvedBy = Convert.ToInt32(_loginInfo.IsApprovalRequired);
                    _logBuilder.AppendLine().AppendFormat("{0} | start to save manual receipt book detail, Project type = {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), _loginInfo.ProjectTypeID);

                    using (ITransaction _modulesTransaction = _session.BeginTransaction())
                    {
                        // The duplicate check compares ManualBookNumber only within the session's
                        // project and plaza, so the same number at another plaza is accepted.
                        var existModules = _session.Query<ManualReceiptforLane>().Where(x => x.ManualBookNumber == newModules.ManualBookNumber
                                                                                    && x.ProjectID == _loginInfo.ProjectID
                                                                                    && x.PlazaID == _loginInfo.PlazaID);
                        if (existModules.FirstOrDefault() == null)
                        {
                            // ManualBookID is allocated as the highest existing ID across all
                            // booklets plus one, with no project or plaza filter, inside the same
                            // transaction as the insert.
                            var maxBookID = _session.Query<ManualReceiptforLane>().Max(x => (int?)x.ManualBookID);
                            // Worked values: a maximum of 41 gives 42. On an empty table Max
                            // returns null, which does not equal 0, and Convert.ToInt32 of null
                            // yields 0, so the first ID is 1.
                            var receipt = maxBookID == 0 ? 1 : (Convert.ToInt32(maxBookID) + 1);

                            newModules.ProjectID = _loginInfo.ProjectID;
                            newModules.PlazaID = _loginInfo.PlazaID;
                            newModules.ManualBookID = receipt;
                            newModules.CPlazaID = _loginInfo.PlazaID;
                            newModules.AddedBy = _loginInfo.UserID;
                            newModules.AddedDate = DateTime.Now;
                            newModules.IsApproved = approvedBy;
                            // A new booklet starts with LastReceiptNo 0, which Delete treats as no
                            // receipts used yet.
                            newModules.LastReceiptNo = 0;
                            // When approval is required, the creating user is also recorded as
                            // approver, with the current time.
                            if(_loginInfo.IsApprovalRequired==1)
                            {
                                newModules.ApprovedBy= _loginInfo.UserID;
                                newModules.ApprovedDate= DateTime.Now;

                            }
                            _session.SaveOrUpdate(newModules);
                            _logBuilder.AppendLine().AppendFormat("{0} | New book no : {1}, receipt from : {2}, receipt to : {3} saved",
                                                                  DateTime.Now.ToString("HH:mm:ss.fff"),
                                                                  newModules.ManualBookNumber,
                                                                  newModules.ReceiptNoFrom,
                                                                  newModules.ReceiptNoTo);
                            _modulesTransaction.Commit();
                            _returnString = "[{\"status\": \"success\", \"Message\":\"Manual receipt saved successfully.\"}]";
                        }
                        else
                        {
                            // For a duplicate nothing has been written; the transaction is rolled
                            // back, and the alert names the booklet number.
                            _modulesTransaction.Rollback();
                            _logBuilder.AppendLine().AppendFormat("{0} | could not save duplicate entry. booklet no : {1}, receipt from : {2}, receipt to : {3}",
                                                              DateTime.Now.ToString("HH:mm:ss.fff"),
                                                              newModules.ManualBookNumber,
                                                              newModules.ReceiptNoFrom,
                                                              newModules.ReceiptNoTo);
                            _returnString = "[{\"status\": \"alert\", \"Message\":\"Booklet No: " + newModules.ManualBookNumber + " already exist.\"}]";
                        }

                        // The log entry is written for both outcomes, after the commit or the
                        // rollback.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Create, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _logBuilder.ToString(), 1);
                    }
                }
                catch (Exception _ex)
                {
                    // Any exception, including a failed commit, replaces the result with a generic
                    // alert; only the exception message is logged.
                    _returnString = "[{\"status\": \"alert\", \"Message\":\"Server not responding.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
            }
            return _returnString;
        }
        #endregion

        #region "Update Module"

        /// <summary>
        /// Updates an existing booklet found by ManualBookID within the session's project and
        /// plaza. When checkDupli is true, any stored row with the same ManualBookNumber blocks the
        /// update. Only the number, the receipt range, the description, Active and ClassId come
        /// from modulesData. Project, plaza, IDs, LastReceiptNo and the approval fields keep their
        /// stored values.
        /// </summary>
        [NonAction]
        [ValidateAntiForgeryToken]
        public string Edit(ManualReceiptforLane modulesData,
                               bool checkDupli)
        {
            var _returnString = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            var _logBuilder = new StringBuilder();
            using (ISession _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int approvedBy = Convert.ToInt32(_loginInfo.IsApprovalRequired);
                    _logBuilder.AppendLine().AppendFormat("{0} | start to update manual receipt book detail, Project type = {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), _loginInfo.ProjectTypeID);

                    using (ITransaction _modulesTransaction = _session.BeginTransaction())
                    {
                        var duplicate = false;
                        if (checkDupli)
                        {
                            // Unlike the lookup below, this duplicate query has no project or
                            // plaza filter, so a matching number in any project counts.
                            var modulesList = _session.Query<ManualReceiptforLane>().Where(x =>  x.ManualBookNumber == modulesData.ManualBookNumber).ToList();
                            duplicate = modulesList.Count == 0 ? false : true;
                        }
                        if (!duplicate)
                        {
                            // The row to update must belong to the session's project and plaza; a
                            // matching ManualBookID alone is not enough.
                            var modules = _session.Query<ManualReceiptforLane>().Where(x => x.ManualBookID == modulesData.ManualBookID
                                                                                    && x.ProjectID == _loginInfo.ProjectID
                                                                                    && x.PlazaID == _loginInfo.PlazaID).FirstOrDefault();
                            if (modules != null)
                            {
                                modules.ManualBookNumber = modulesData.ManualBookNumber;
                                modules.ReceiptNoFrom = modulesData.ReceiptNoFrom;
                                modules.ReceiptNoTo = modulesData.ReceiptNoTo;
                                modules.BookDescription = modulesData.BookDescription;
                                modules.Active = modulesData.Active;
                                modules.ClassId = modulesData.ClassId;
                                modules.ModifyBy = _loginInfo.UserID;
                                modules.ModifyDate = DateTime.Now;
                                // The entity was loaded by this session, so the commit below
                                // writes the copied fields together with the modify audit fields.
                                _session.SaveOrUpdate(modules);
                                _logBuilder.AppendLine().AppendFormat("{0} | update book no : {1}, receipt from : {2}, receipt to : {3}",
                                                                      DateTime.Now.ToString("HH:mm:ss.fff"),
                                                                      modulesData.ManualBookNumber,
                                                                      modulesData.ReceiptNoFrom,
                                                                      modulesData.ReceiptNoTo);
                                _modulesTransaction.Commit();
                                _returnString = "[{\"status\": \"success\", \"Message\":\"Manual receipt updated successfully.\"}]";
                            }
                            else
                            {
                                // If no row matches, the transaction is rolled back, and the
                                // client gets the same "already exist" alert text used for
                                // duplicates.
                                _modulesTransaction.Rollback();
                                _logBuilder.AppendLine().AppendFormat("{0} | could not update duplicate entry. Book no : {1}, receipt from : {2}, receipt to : {3}",
                                                              DateTime.Now.ToString("HH:mm:ss.fff"),
                                                              modulesData.ManualBookNumber,
                                                              modulesData.ReceiptNoFrom,
                                                              modulesData.ReceiptNoTo);
                                _returnString = _returnString = "[{\"status\": \"alert\", \"Message\":\"Booklet No: " + modulesData.ManualBookNumber + " already exist.\"}]";
                            }

                            // This log call sits inside the non-duplicate branch, so it covers
                            // both the update and the not-found case.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Create, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _logBuilder.ToString(), 1);
                        }
                        else
                        {
                            _modulesTransaction.Rollback();
                            _logBuilder.AppendLine().AppendFormat("{0} | could not update duplicate entry. booklet no : {1}, receipt from : {2}, receipt to : {3}",
                                                              DateTime.Now.ToString("HH:mm:ss.fff"),
                                                              modulesData.ManualBookNumber,
                                                              modulesData.ReceiptNoFrom,
                                                              modulesData.ReceiptNoTo);
                            // A duplicate found by the checkDupli query is reported with the
                            // shared CommonMessage.DuplicateMessage text.
                            _returnString = CommonMessage.DuplicateMessage;
                        }

                    }
                }
                catch (Exception _ex)
                {
                    _returnString = "[{\"status\": \"alert\", \"Message\":\"Server not responding.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
            }
            return _returnString;
        }
        #endregion

        #region "Delete Record"
        /// <summary>
        /// Marks a booklet inactive instead of removing the row. The caller needs the page-write
        /// right, and the booklet must match the given plaza and ID inside the session's project. A
        /// booklet whose LastReceiptNo is above 0 has had receipts used, and the request is
        /// refused.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (ISession _session = NHibernateHelper.OpenSession())
            {
                var _returnString = "[{\"status\": \"success\", \"Message\":\"Receipt in-active successfully. \"}]";
                var _logBuilder = new StringBuilder();
                try
                {
                    var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    _logBuilder.AppendLine().AppendFormat("{0} | start to active/inactive manual receipt book detail, Project type = {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), _loginInfo.ProjectTypeID);

                    if (HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                    {
                        var _modifyBy = Convert.ToInt32(_loginInfo.UserID);
                        var modules = _session.Query<ManualReceiptforLane>().Where(x=>x.PlazaID == plazaId && x.ManualBookID==id
                                                                                    && x.ProjectID == _loginInfo.ProjectID
                                                                                    && (_loginInfo.ProjectTypeID != 1 || plazaId == _loginInfo.PlazaID)).FirstOrDefault();
                        // Example: LastReceiptNo 0 lets the booklet be deactivated, while
                        // LastReceiptNo 15 returns the alert and leaves the row unchanged.
                        if (modules.LastReceiptNo > 0)
                        {
                            _logBuilder.AppendLine().AppendFormat("{0} | Can not inactive booklet number : {1}. Transaction(s) already done. ",
                                                                  DateTime.Now.ToString("HH:mm:ss.fff"),modules.ManualBookNumber);
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _logBuilder.ToString(), 1);

                            // This early return still passes through finally and the using block,
                            // so the session is closed.
                            return "[{\"status\": \"alert\", \"Message\":\"Can not inactive booklet number :"+modules.ManualBookNumber +". Transaction(s) already done. \"}]";
                        }
                        // Only Active and the modify audit fields change; the row and its receipt
                        // range stay in place.
                        modules.Active = 0;
                        modules.ModifyBy = _modifyBy;
                        modules.ModifyDate = (DateTime.Now);
                        // The fields are changed before the transaction starts, and the commit
                        // writes them together.
                        using (ITransaction _moduleTransaction = _session.BeginTransaction())
                        {
                            _session.Save(modules);
                            _moduleTransaction.Commit();
                            _returnString = "[{\"status\": \"success\", \"Message\":\"Receipt detail in-active successfully. \"}]";

                            _logBuilder.AppendLine().AppendFormat("{0} | Booklet number: {1} in-active",
                                                                  DateTime.Now.ToString("HH:mm:ss.fff"), modules.ManualBookNumber);
                        }

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _logBuilder.ToString(), 1);

                    }
                    else
                    {
                        _returnString = "[{\"status\": \"noright\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), "You have no rights for in-active", 1);
                    }
                }
                catch (Exception _ex)
                {
                    // Any failure returns a "No delete" alert and is logged as a warning.
                    _returnString = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
                return _returnString;
            }
        }
        #endregion

        #region"EditStatus"
        /// <summary>
        /// Puts "exist" in the Message field when at least one lane transaction carries the given
        /// booklet number, and "notexist" otherwise. It changes no data and checks no rights.
        /// </summary>
        [HttpPost]
        public string EditStatus(int id)
        {
            using (ISession _session = NHibernateHelper.OpenSession())
            {
                var _returnString = "[{\"status\": \"success\"}]";
                var _logBuilder = new StringBuilder();
                try
                {
                    // ifnull turns a null ManualBookNumber into 0 before the comparison, and the
                    // single count comes back as a long, so rows[0] is the number of matches; for
                    // example, 3 for three transactions.
                    var rows = _session.CreateSQLQuery("SELECT count(LaneTransactionNumber) FROM lanetransactions WHERE ifnull(ManualBookNumber,0)='"+id+"'").List<long>();

                    if (rows[0] > 0)
                    {
                        _returnString = "[{\"status\": \"alert\", \"Message\":\"exist\"}]";
                    }
                    else
                    {
                        _returnString = "[{\"status\": \"success\", \"Message\":\"notexist\"}]";
                    }
                }
                catch (Exception _ex)
                {
                    // A failed query yields "notprocess", which differs from both normal answers,
                    // and is logged as critical.
                    _returnString = "[{\"status\": \"alert\", \"Message\":\"notprocess\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Critical, "Lane manual receipt", HttpContext.Session.GetString("UserInfo"), _ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
                return _returnString;
            }
        }
        #endregion
    }
}
