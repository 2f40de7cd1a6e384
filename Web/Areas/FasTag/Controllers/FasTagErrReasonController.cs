/*
 * Serves the page for FasTag rejection error reasons and its AJAX endpoints, which return
 * JSON-shaped strings rather than action results. Create and Edit each check the PageWrite right
 * from the session's LoginInfo, then open their own NHibernate session and transaction.
 * SaveUpdateErrorReason deserializes a posted JSON record and routes it to one of them by
 * operation type. GetList reads rows through a raw SQL query, and Delete only marks a record
 * inactive. Each action catches its own errors, logs them under "Fastag Rej Error Reason" and
 * returns an alert or warning status string.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class FastagErrReasonController : Controller
    {
        /// <summary>
        /// Reads LoginInfo from the session and lets HelperController.OpenPage decide the result
        /// for this request path. LoginInfo is then written back, so the session copy stays in step
        /// with the object that was passed to OpenPage.
        /// </summary>
        public IActionResult Index()
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }

        [HttpPost]
        public string Create(FastagErrReason newErrorReason)
        {
            var response = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // A new reason is refused when any stored row has exactly the same
                    // Description, whether that row is active or not. The comparison runs in the
                    // database, so case handling follows its collation.
                    var checkDupliName = session.Query<FastagErrReason>().Where(x => x.Description == newErrorReason.Description).ToList();
                    if (checkDupliName.Count == 0)
                    {
                        var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied straight into IsApproved. A login that
                        // needs approval therefore stores the record with IsApproved = 1, and
                        // ApprovedBy and ApprovedDate are also stamped below.
                        int isApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        using (ITransaction Transaction = session.BeginTransaction())
                        {
                            // The next ID is taken from the current maximum instead of being
                            // generated by the database. Casting to int? makes Max return null on
                            // an empty table instead of failing.
                            var maxErrorRecaseid = session.Query<FastagErrReason>().Max(x => (int?)x.ID);
                            // Worked example: an empty table gives null, which is treated as 0, so
                            // ID = 1; a maximum of 7 gives ID = 8.
                            newErrorReason.ID = ((maxErrorRecaseid == null ? 0 : maxErrorRecaseid) == 0) ? 1 : (Convert.ToInt32(maxErrorRecaseid) + 1);
                            newErrorReason.IsApproved = isApproved;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newErrorReason.ApprovedBy = loginInfo.UserID;
                                newErrorReason.ApprovedDate = DateTime.Now;
                            }
                            newErrorReason.AddedDate = DateTime.Now;
                            newErrorReason.AddedBy = loginInfo.UserID;
                            session.SaveOrUpdate(newErrorReason);
                            Transaction.Commit();
                        }
                        // Replaces the default text with the shared save message. The log entry is
                        // written only after the commit has succeeded.
                        response = CommonMessage.SaveMessage;
                        CommonLibrary.CommonLibrary.WriteLog(LogType.Save, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        response = CommonMessage.DuplicateMessage;
                    }
                }
                catch (Exception exc)
                {
                    // Any failure in the query, ID calculation or commit ends here. The exception
                    // text goes only to the log; the caller gets this fixed alert.
                    response = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), exc.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return response;
        }


        /// <summary>
        /// Changes only ReasonCode, MIAFRTypedID, Description and Active on the record with the
        /// given id, then stamps ModifyBy and ModifyDate; other fields of errorReasonData are
        /// ignored. When checkDupli is true, the update happens only if no stored row has the
        /// posted Description.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]       
        public string Edit(int id, FastagErrReason errorReasonData, bool checkDupli)
        {
            var response = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // UserID is converted to int for ModifyBy. If LoginInfo is missing, this line
                    // throws and the caller gets the "Not Update." reply.
                    int updateUserId = Convert.ToInt32(loginInfo.UserID);
                    if (!checkDupli)
                    {
                        // session.Get returns null for an unknown id, so the assignments below
                        // throw and the catch returns "Not Update."
                        FastagErrReason errorReasonsSave = session.Get<FastagErrReason>(id);
                        errorReasonsSave.ReasonCode = errorReasonData.ReasonCode;
                        errorReasonsSave.MIAFRTypedID=errorReasonData.MIAFRTypedID;
                        errorReasonsSave.Description = errorReasonData.Description;
                        errorReasonsSave.Active = errorReasonData.Active;
                        errorReasonsSave.ModifyBy = updateUserId;
                        errorReasonsSave.ModifyDate = DateTime.Now;
                        using (ITransaction Transaction = session.BeginTransaction())
                        {
                            // The loaded object is tracked by this session, so committing the
                            // transaction writes the changed fields.
                            session.Save(errorReasonsSave);
                            Transaction.Commit();
                            response = CommonMessage.UpdateMessage;
                            CommonLibrary.CommonLibrary.WriteLog(LogType.Update, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                    }
                    else
                    {
                        // Uses the same exact-Description test as Create. On a match nothing is
                        // loaded or changed, and the duplicate message is returned.
                        var checkDupliName = session.Query<FastagErrReason>().Where(x => x.Description == errorReasonData.Description).ToList();
                        if (checkDupliName.Count == 0)
                        {
                            FastagErrReason errorReasonsSave = session.Get<FastagErrReason>(id);
                            errorReasonsSave.ReasonCode = errorReasonData.ReasonCode;
                            errorReasonsSave.MIAFRTypedID = errorReasonData.MIAFRTypedID;
                            errorReasonsSave.Description = errorReasonData.Description;
                            errorReasonsSave.Active = errorReasonData.Active;
                            errorReasonsSave.ModifyBy = updateUserId;
                            errorReasonsSave.ModifyDate = DateTime.Now;
                            using (ITransaction Transaction = session.BeginTransaction())
                            {
                                session.Save(errorReasonsSave);
                                Transaction.Commit();
                            }
                            response = CommonMessage.UpdateMessage;
                            CommonLibrary.CommonLibrary.WriteLog(LogType.Update, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        else
                        {
                            response = CommonMessage.DuplicateMessage;
                        }
                    }

                }
                catch (Exception exc)
                {
                    response = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.ErrorUpdate, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), exc.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return response;
        }

        [HttpPost]

        public string SaveUpdateErrorReason(int operationType, string jsonData, bool checkDupli)
        {
            // Stays empty when operationType is neither Create nor Edit, so the caller then
            // receives an empty string.
            string responseData = string.Empty;
            try
            {
                var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // Malformed JSON throws here. The catch reports it as a warning that includes
                    // the exception message.
                    FastagErrReason errorReasonData = JsonConvert.DeserializeObject<FastagErrReason>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            {
                                responseData = Create(errorReasonData);
                                break;
                            }
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            {
                                // For edits, the target id comes from the ID field inside the
                                // posted JSON, not from a separate parameter.
                                responseData = Edit(errorReasonData.ID, errorReasonData, checkDupli);
                                break;
                            }
                    }
                }
                else
                {
                    responseData = "[{\"status\": \"noright\"}]";
                }

            }
            catch (Exception Exc)
            {
                responseData = "[{\"status\": \"warning\", \"Message\":\"Error  " + Exc.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), Exc.Message, 1);
            }
            return responseData;
        }


        [HttpPost]
        public string GetList()
        {
            string jsonData = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Runs the raw SQL held in QRY_GET_FAS_REJ_REASON and maps each row to
                    // ShowReason under the alias "st". The query's columns must therefore match
                    // that entity's mapping.
                    var list = session.CreateSQLQuery(CommonLibrary.CommonLibrary.QRY_GET_FAS_REJ_REASON)
                        .AddEntity("st", typeof(ShowReason)).List();

                    jsonData = JsonConvert.SerializeObject(list);
                }
                catch (Exception e)
                {
                    // On failure the error is logged and jsonData stays empty, so the caller gets
                    // an empty string instead of a status object.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.ErrorGet, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonData;
        }
        /// <summary>
        /// Soft delete: the row stays in the table with Active set to 0 and the modify stamps
        /// updated. An unknown id makes Get return null, which ends in the "No delete." reply.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string response = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int updateUserId = Convert.ToInt32(loginInfo.UserID);
                        FastagErrReason FastagErrReasons = session.Get<FastagErrReason>(id);
                        FastagErrReasons.Active = 0;
                        FastagErrReasons.ModifyBy = updateUserId;
                        FastagErrReasons.ModifyDate = DateTime.Now;

                        using (ITransaction Transaction = session.BeginTransaction())
                        {
                            session.Save(FastagErrReasons);
                            Transaction.Commit();
                            response = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(LogType.Delete, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        response = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    response = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.ErrorDelete, "Fastag Rej Error Reason", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return response;
            }
        }
    }
}
