/*
 * Manages operation type records through NHibernate. Index opens the page through
 * HelperController. SaveUpdateOperationType checks the PageWrite right and deserializes the posted
 * JSON into a TamsOperationType. It then calls Create for operation 1 or Edit for operation 2;
 * both are marked NonAction, so requests reach them only through this dispatcher. GetList returns
 * every row of a predefined SQL query as JSON. Delete marks a record inactive instead of removing
 * it. Each data method opens and closes its own session and replies with a JSON status string,
 * logging any exception.
 */
using NHibernate;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using System;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using System.Collections.Generic;
using System.Linq;
using RalleLor.TMS.Web.Controllers;
using cl = RalleLor.TMS.CommonLibrary.CommonMessage;
using NHibernate.Transform;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;


namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class TamsOperationTypeController : Controller
    {
        #region Private Method

        #region Create Data
        /// <summary>
        /// Save function for Create record
        /// </summary>
        /// <param name="newOperationType"></param>
        /// <returns></returns>

        [HttpPost]
        [NonAction]
        public string Create(TamsOperationType newOperationType)
        {
            string msg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Rejects a new record whose description exactly matches any existing row,
                    // including inactive ones.
                    var dup = session.Query<TamsOperationType>().Where(x => x.OperationTypeDescp == newOperationType.OperationTypeDescp).ToList<TamsOperationType>();
                    if (dup.Count == 0)
                    {
                        LoginInfo LogInfo = ((LoginInfo)HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"));
                        // IsApproved copies the login's IsApprovalRequired value. When that value
                        // is 1, the current user and time are also stored as approver and approval
                        // date.
                        int Appvalue = Convert.ToInt32(LogInfo.IsApprovalRequired);
                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are assigned here as the highest existing ID plus one. An empty
                            // table gives a null maximum; Convert.ToInt32(null) is 0, so the first
                            // record gets 1. A maximum of 41 gives 42.
                            int? maxId = session.Query<TamsOperationType>().Max(x => (int?)x.ID);
                            newOperationType.ID = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                            newOperationType.IsApproved = Appvalue;
                            if (LogInfo.IsApprovalRequired == 1)
                            {
                                newOperationType.ApprovedBy = LogInfo.UserID;
                                newOperationType.ApprovedDate = DateTime.Now;
                            }
                            newOperationType.AddedDate = DateTime.Now;
                            newOperationType.AddedBy = LogInfo.UserID;

                            // The ID is already set, so SaveOrUpdate stores the record under that
                            // ID, and the commit writes it.
                            session.SaveOrUpdate(newOperationType);
                            transaction.Commit();
                        }
                        msg = cl.SaveMessage;
                    }
                    else
                    {
                        msg = cl.DuplicateMessage;
                    }
                    // The log entry is written for both a save and a duplicate reply.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), "", 1);
                }

                catch (Exception ex)
                {
                    msg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return msg;
        }

        #endregion Create Data







        #region Edit Data



        /// <summary>
        /// Save update function for Edit record
        /// </summary>
        /// <param name="id"></param>
        /// <param name="operationTypeData"></param>
        /// <param name="checkDupli"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [NonAction]
        public string Edit(int id, TamsOperationType operationTypeData, bool checkDupli)
        {
            string msg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LogInfo = ((LoginInfo)HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"));

                    int userid = Convert.ToInt32(LogInfo.UserID);

                    // With checkDupli false, the record is updated without any description check.
                    if (!checkDupli)
                    {
                        // ISession.Get returns null for an unknown id, so the next line throws and
                        // the catch replies "Not Update.".
                        var updateOpType = session.Get<TamsOperationType>(id);

                        updateOpType.OperationTypeDescp = operationTypeData.OperationTypeDescp;
                        updateOpType.OperationTypeShortDescp = operationTypeData.OperationTypeShortDescp;
                        updateOpType.Active = operationTypeData.Active;
                        updateOpType.ModifyBy = userid;
                        updateOpType.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            // The entity is already loaded in this session, so its changed fields
                            // are written when the transaction commits.
                            session.Save(updateOpType);
                            transaction.Commit();
                            msg = cl.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The check is over all rows, including the one being edited. With
                        // checkDupli true, resubmitting the record's current description is
                        // therefore answered as a duplicate.
                        var duplOpType = session.Query<TamsOperationType>().Where(x => x.OperationTypeDescp == operationTypeData.OperationTypeDescp).ToList<TamsOperationType>();
                        if (duplOpType.Count == 0)
                        {
                            var updateOpType = session.Get<TamsOperationType>(id);

                            updateOpType.OperationTypeDescp = operationTypeData.OperationTypeDescp;
                            updateOpType.OperationTypeShortDescp = operationTypeData.OperationTypeShortDescp;
                            updateOpType.Active = operationTypeData.Active;
                            updateOpType.ModifyBy = userid;
                            updateOpType.ModifyDate = DateTime.Now;

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(updateOpType);
                                transaction.Commit();
                            }
                            msg = cl.UpdateMessage;
                        }
                        else
                        {
                            msg = cl.DuplicateMessage;
                        }
                        // Only the duplicate-checked path writes this log entry.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                }
                catch (Exception ex)
                {
                    msg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return msg;
        }
        #endregion Edit Data


        #endregion Private Method

        #region Public Method

        #region Public View
        public IActionResult Index()
        {
            var LogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var page = new HelperController().OpenPage(View(), LogInfo, Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", LogInfo);
            return page;
        }
        #endregion Public View

        /// <summary>
        /// This function called for save and edit data
        /// </summary>
        /// <param name="operationType">
        /// 1 - for Save
        /// 2 - for Update
        /// </param>
        /// <param name="jsonData">Result</param>
        /// <returns>
        /// Return  string with Result , which notify save or any error.
        /// </returns>
        /// 
        [HttpPost()]
        public string SaveUpdateOperationType(int operationType, string jsonData, bool checkDupli)
        {
            // An operationType other than 1 or 2 leaves the reply as an empty string.
            string msg = string.Empty;
            try
            {
                LoginInfo LogInfo = ((LoginInfo)HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"));

                // The write right is checked before the JSON is read, so a user without the right
                // gets "noright" even when the data is malformed.
                if (HelperController.HasRight(LogInfo, HelperController.RightType.PageWrite))
                {
                    var _TamsOpType = JsonConvert.DeserializeObject<TamsOperationType>(jsonData);

                    switch (operationType)
                    {
                        case 1:
                            // SAVE NEW ENTRY
                            msg = Create(_TamsOpType);
                            break;
                        case 2:
                            // UPDATE EXISTING ENTRY
                            msg = Edit(_TamsOpType.ID, _TamsOpType, checkDupli);
                            break;
                        default:
                            // NO OTPERAION TYPE
                            break;
                    }
                }
                else
                {
                    msg = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Errors from the right check or from deserializing the JSON are returned with
                // their exception text. Errors inside Create and Edit are handled there instead.
                msg = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }

            return msg;
        }


        #region Get List
        /// <summary>
        /// This function returns the list of Tams Operation Type  available.
        /// </summary>
        /// <returns>Returns string in JSON format.</returns>
        [HttpPost()]
        public String GetList()
        {
            // If the query fails, the error is only logged and the caller receives an empty
            // string, not JSON.
            String response = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // AliasToBean maps the query's column aliases onto ShowTamsOperationDetail
                    // properties.
                    var query = session.CreateSQLQuery(queries.ShowTamsOperation)
                        .SetResultTransformer(Transformers.AliasToBean<ShowTamsOperationDetail>());

                    IList<ShowTamsOperationDetail> items = query.List<ShowTamsOperationDetail>(); ;

                    response = JsonConvert.SerializeObject(items);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionError, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return response;
        }



        #endregion

        #region Delete Data
        [HttpPost()]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string msg = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    LoginInfo LogInfo = ((LoginInfo)HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"));

                    if (HelperController.HasRight(LogInfo, HelperController.RightType.PageWrite))
                    {
                        int userid = Convert.ToInt32(LogInfo.UserID);

                        // An unknown id makes Get return null, and the next line's exception
                        // produces the "No delete." reply.
                        var updateOpType = session.Get<TamsOperationType>(id);
                        // Deletion is a soft delete: the row stays and only Active, ModifyBy and
                        // ModifyDate change.
                        updateOpType.Active = 0;
                        updateOpType.ModifyBy = userid;
                        updateOpType.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(updateOpType);
                            transaction.Commit();
                            // The success message is set only after the commit, so a failed commit
                            // leaves the catch's message instead.
                            msg = cl.DeleteSatus;
                        }


                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), "", 1);

                    }
                    else
                    {
                        msg = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    msg = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction, "Tams Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return msg;
            }
        }
        #endregion

        #endregion Public Method
    }
}
