/*
 * Handles creating, editing, soft-deleting and listing general parameter records for the admin
 * area, and answers with JSON status strings for the client. Each write action first checks the
 * page-write right against the LoginInfo object kept as JSON in session. It then opens its own
 * NHibernate session and transaction, stamps user, plaza and project from that login, and writes
 * an audit entry through CommonLibrary.WriteLog. SaveUpdateGeneralParameter is the JSON entry
 * point that deserializes a record and dispatches it to Create or Edit. Editing certain parameter
 * IDs also runs extra SQL against other tables inside the same transaction, so those tables follow
 * the new value.
 */
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class GeneralParameterController : Controller
    {
        #region Page Load

        /// <summary>
        /// Reads the login object from session and lets HelperController.OpenPage choose the result
        /// for this request path. It then writes the object back, because the session holds only a
        /// JSON copy and changes to the deserialized instance would not otherwise be kept.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult ret = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);

            return ret;
        }

        #endregion

        /// <summary>
        /// Inserts a new parameter. The right check repeats the one in SaveUpdateGeneralParameter,
        /// so a direct post to this action is checked as well.
        /// </summary>
        [HttpPost]
        public string Create(MGeneralParameters newGeneralParameter, string jsonDataPlaza)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // Success is assumed up front; only the duplicate branch or the catch block replaces
            // this message.
            string msg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            StringBuilder saveDetails = new StringBuilder();
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo dataLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int isAprovalRequired = Convert.ToInt32(dataLogin.IsApprovalRequired);
                    int uId = Convert.ToInt32(dataLogin.UserID);
                    int plazaId = Convert.ToInt32(dataLogin.PlazaID);
                    int _projectid = dataLogin.ProjectID;
                    using (var transaction = session.BeginTransaction())
                    {
                        // Duplicates are matched by exact Description across all rows, not per
                        // plaza or project.
                        var duplicates = session.Query<MGeneralParameters>().Where(x => x.Description == newGeneralParameter.Description).ToList();
                        if (duplicates.Count == 0)
                        {
                            // IDs are assigned by hand as the current maximum plus one, inside the
                            // transaction.
                            int? _max = session.Query<MGeneralParameters>().Max(x => (int?)x.ID);
                            int? _id = _max;
                            // Worked cases: an empty table gives a null _max, which
                            // Convert.ToInt32 turns into 0, so the ID becomes 1. A maximum of 41
                            // gives 42, and a maximum of 0 also gives 1.
                            _id = (_id == 0 ? 1 : (Convert.ToInt32(_max) + 1));
                            newGeneralParameter.ID = Convert.ToInt32(_id);
                            // IsApproved copies the login's approval flag. The approver and
                            // approval date are filled only when that flag is exactly 1.
                            newGeneralParameter.IsApproved = isAprovalRequired;
                            if (dataLogin.IsApprovalRequired == 1)
                            {
                                newGeneralParameter.ApprovedBy = dataLogin.UserID;
                                newGeneralParameter.ApprovedDate = DateTime.Now;
                            }
                            newGeneralParameter.AddedDate = DateTime.Now;
                            newGeneralParameter.AddedBy = uId;
                            newGeneralParameter.PlazaID = plazaId;
                            newGeneralParameter.CPlazaID = dataLogin.PlazaID;
                            newGeneralParameter.ProjectID = _projectid;
                            session.SaveOrUpdate(newGeneralParameter);
                        }
                        else
                        {
                            msg = CommonMessage.DuplicateMessage;
                        }
                        // Commit also runs on the duplicate path, where nothing has been saved, so
                        // that transaction commits no changes.
                        transaction.Commit();
                    }
                    // The log line is built and written even when the insert was skipped as a
                    // duplicate, and then it describes the rejected values.
                    saveDetails.AppendLine().AppendFormat("{0} [ New general parameter added. parameter: {1} , default value: {2} , status: {3}", DateTime.Now.ToString("HH:mm:ss.fff"), newGeneralParameter.Description, newGeneralParameter.DefaultValue, newGeneralParameter.Active); ;
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "General Parameter", HttpContext.Session.GetString("UserInfo"), saveDetails.ToString(), 1);
                }


                catch (Exception ex)
                {
                    // Any failure here, including a null login object or a commit error, returns a
                    // generic alert and logs only the exception message.
                    msg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "General Parameter", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return msg;
        }


        /// <summary>
        /// Updates an existing parameter after the same right check as Create. The anti-forgery
        /// attribute applies when this action is posted directly; the call from
        /// SaveUpdateGeneralParameter is an ordinary method call.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(MGeneralParameters generalParameterData, string jsonDataPlaza, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string msg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo dataLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int uId = Convert.ToInt32(dataLogin.UserID);
                    int plazaId = Convert.ToInt32(dataLogin.PlazaID);
                    int isAprovalRequired = Convert.ToInt32(dataLogin.IsApprovalRequired);
                    int _projectid = dataLogin.ProjectID;
                    StringBuilder updateDetails = new StringBuilder();
                    using (var transaction = session.BeginTransaction())
                    {
                        bool checkValidte = true;
                        if (checkValidte)
                        {
                            bool isDupliateName = false;
                            // With checkDupli set, any row with the same Description counts,
                            // including the record being edited. Resubmitting a record with its
                            // own unchanged description is then rejected as a duplicate.
                            if (checkDupli)
                            {
                                var duplicates = session.Query<MGeneralParameters>().Where(x => x.Description == generalParameterData.Description).ToList();
                                isDupliateName = duplicates.Count != 0 ? true : false;
                            }


                            if (!isDupliateName)
                            {
                                // The lookup uses the login's plaza, not the posted record's
                                // plaza. If nothing matches, no update happens, yet the success
                                // message is still returned and an empty log entry is written.
                                MGeneralParameters genParaData = session.Query<MGeneralParameters>().Where(x => x.PlazaID == plazaId && x.ID == generalParameterData.ID).FirstOrDefault();

                                if (genParaData != null)
                                {
                                    // The ID checks below run side statements before the record
                                    // itself is changed. They share this session's transaction, so
                                    // a failure before Commit leaves none of them committed.
                                    if (generalParameterData.ID == 8)
                                    {
                                        // For ID 8, the two stored statements are formatted with
                                        // the new DefaultValue. HomeController.DTSLTablesList is
                                        // then called with 8, this session and the login's plaza.
                                        var query = session.CreateSQLQuery(string.Format(QueryStore.hah.s, generalParameterData.DefaultValue)).List();
                                        var query1 = session.CreateSQLQuery(string.Format(QueryStore.han.s, generalParameterData.DefaultValue)).List();
                                        HomeController.DTSLTablesList(8, session, 0, dataLogin.PlazaID, null);
                                    }
                                    // IDs 27, 59 and 86 follow the same pattern as ID 8 with their
                                    // own statement pairs, and each also passes 8 to
                                    // DTSLTablesList.
                                    if (generalParameterData.ID == 27)
                                    {
                                        var query = session.CreateSQLQuery(string.Format(QueryStore.haf.s, generalParameterData.DefaultValue)).List();
                                        var query1 = session.CreateSQLQuery(string.Format(QueryStore.hal.s, generalParameterData.DefaultValue)).List();
                                        HomeController.DTSLTablesList(8, session, 0, dataLogin.PlazaID, null);

                                    }
                                    // For ID 14, the Active value, not DefaultValue, is copied
                                    // onto one mtollxperttabletype row; Delete repeats this with
                                    // 0.
                                    if (generalParameterData.ID == 14)
                                    {
                                        var query = session.CreateSQLQuery(string.Format(" Update mtollxperttabletype set Active={0} where TypeID=29 and MTTTID=3 ", generalParameterData.Active)).List();
                                    }
                                    // ID 34 runs three stored statements with the new DefaultValue
                                    // and makes no DTSLTablesList call.
                                    if (generalParameterData.ID == 34)
                                    {
                                        var query = session.CreateSQLQuery(string.Format(QueryStore.hak.s, generalParameterData.DefaultValue)).List();
                                        var query1 = session.CreateSQLQuery(string.Format(QueryStore.hai.s, generalParameterData.DefaultValue)).List();
                                        var query2 = session.CreateSQLQuery(string.Format(QueryStore.haj.s, generalParameterData.DefaultValue)).List();
                                    }
                                    if (generalParameterData.ID == 59)
                                    {
                                        var query = session.CreateSQLQuery(string.Format(QueryStore.hag.s, generalParameterData.DefaultValue)).List();
                                        var query1 = session.CreateSQLQuery(string.Format(QueryStore.ham.s, generalParameterData.DefaultValue)).List();
                                        HomeController.DTSLTablesList(8, session, 0, dataLogin.PlazaID, null);

                                    }
                                    if (generalParameterData.ID == 86)
                                    {
                                        var query = session.CreateSQLQuery(string.Format(QueryStore.hag.s, generalParameterData.DefaultValue)).List();
                                        var query1 = session.CreateSQLQuery(string.Format(QueryStore.hao.s, generalParameterData.DefaultValue)).List();
                                        HomeController.DTSLTablesList(8, session, 0, dataLogin.PlazaID, null);
                                    }
                                    // For ID 7, a DefaultValue of exactly "0" sets page 69 in
                                    // mmodulespage inactive. Any other value, including an empty
                                    // one, sets it active.
                                    if (generalParameterData.ID == 7)
                                    {
                                        if (generalParameterData.DefaultValue == "0")
                                        {
                                            var query = session.CreateSQLQuery(string.Format(" Update mmodulespage set Active=0 where PageID=69", generalParameterData.DefaultValue)).List();
                                        }
                                        else
                                        {
                                            var query = session.CreateSQLQuery(string.Format(" Update mmodulespage set Active=1 where PageID=69", generalParameterData.DefaultValue)).List();
                                        }
                                    }
                                    // Only these fields are copied from the posted data. AddedBy,
                                    // AddedDate and the approval fields on the stored row keep
                                    // their values.
                                    genParaData.ModuleID = generalParameterData.ModuleID;
                                    genParaData.Description = generalParameterData.Description;
                                    genParaData.DefaultValue = generalParameterData.DefaultValue;
                                    genParaData.Visible = generalParameterData.Visible;
                                    genParaData.Editable = generalParameterData.Editable;
                                    genParaData.Active = generalParameterData.Active;
                                    genParaData.ModifyBy = uId;
                                    genParaData.ModifyDate = DateTime.Now;
                                    genParaData.ProjectID = _projectid;
                                    // PlazaID is set to the login's plaza, which is the value the
                                    // lookup matched, so the row's plaza does not change.
                                    genParaData.PlazaID = plazaId;
                                    session.SaveOrUpdate(genParaData);
                                    updateDetails.AppendLine().AppendFormat("{0} [ General parameter is updated. parameter: {1} , default value: {2} , status: {3}", DateTime.Now.ToString("HH:mm:ss.fff"), genParaData.Description, genParaData.DefaultValue, genParaData.Active);
                                }
                            }
                            else
                            {
                                msg = CommonMessage.DuplicateMessage;
                            }
                        }
                        transaction.Commit();
                    }
                    // The edit log is written after the commit; on a duplicate the builder is
                    // still empty.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "General Parameter", HttpContext.Session.GetString("UserInfo"), updateDetails.ToString(), 1);
                }
                catch (Exception ex)
                {
                    // Errors from the side statements, the save or the commit all end here and
                    // return this generic alert.
                    msg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorEdit, "General Parameter", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return msg;
        }

        #region Save
        /// <summary>
        /// Entry point for the page's save. The record arrives as a JSON string, and operationType
        /// picks the action: 1 for Create and 2 for Edit. Any other value returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateGeneralParameter(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                LoginInfo dataLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // This right check runs before deserializing, and the called action checks again
                // on its own.
                if (HelperController.HasRight(dataLogin, HelperController.RightType.PageWrite))
                {
                    MGeneralParameters generalParameterData = JsonConvert.DeserializeObject<MGeneralParameters>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            result = this.Create(generalParameterData, jsonDataPlaza);
                            break;
                        case 2:
                            result = this.Edit(generalParameterData, jsonDataPlaza, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike the actions' own handlers, this one puts the exception message into the
                // returned JSON, for example a deserialization error from malformed jsonData.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "General Parameter", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }
        #endregion

        #region Get list
        /// <summary>
        /// Lists parameters with a stored raw SQL query whose columns are mapped by alias onto
        /// ShowMGeneralParameters. The user with UserID 1 gets one query, and every other user gets
        /// another.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string result = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo dataLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (dataLogin.UserID == 1)
                    {
                        var query = session.CreateSQLQuery(QueryStore.fmf.s).SetResultTransformer(Transformers.AliasToBean<ShowMGeneralParameters>());
                        IList<ShowMGeneralParameters> generalParameterList = query.List<ShowMGeneralParameters>();
                        result = JsonConvert.SerializeObject(generalParameterList);
                    }
                    else if (dataLogin.UserID != 1)
                    {
                        var query = session.CreateSQLQuery(QueryStore.ppb.s).SetResultTransformer(Transformers.AliasToBean<ShowMGeneralParameters>());
                        IList<ShowMGeneralParameters> generalParameterList = query.List<ShowMGeneralParameters>();
                        result = JsonConvert.SerializeObject(generalParameterList);
                    }
                }
                catch (Exception ex)
                {
                    // On error the result stays an empty string and the cause is only logged.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorView, "General Parameter", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Soft delete: the row keyed by the posted plaza and ID is kept, its Active flag is set to
        /// 0, and the modifier and time are stamped.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string msg = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo dataLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(dataLogin, HelperController.RightType.PageWrite))
                    {
                        int uId = Convert.ToInt32(dataLogin.UserID);
                        // If no row matches, the next line throws on null and the catch returns
                        // the "No delete" alert.
                        var generalParaData = session.Query<MGeneralParameters>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        generalParaData.Active = 0; // de-activate data
                        generalParaData.ModifyBy = uId;
                        generalParaData.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // ID 14 copies the now-zero Active flag onto the same
                            // mtollxperttabletype row that Edit maintains.
                            if (id == 14)
                            {
                                var query = session.CreateSQLQuery(string.Format(" Update mtollxperttabletype set Active={0} where TypeID=29 and MTTTID=3 ", generalParaData.Active)).List();
                            }
                            session.Save(generalParaData);
                            transaction.Commit();
                            // CommonMessage.DeleteSatus replaces the initial message only after
                            // Commit succeeds.
                            msg = CommonMessage.DeleteSatus;
                        }
                        // The delete entry is logged with an empty detail text.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "General Parameter", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        msg = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    msg = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorDelete, "General Parameter", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return msg;
            }
        }
        #endregion

    }
}
