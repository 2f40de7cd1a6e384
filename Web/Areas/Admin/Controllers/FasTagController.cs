/*
 * Serves the admin page and string endpoints that add, update, list and soft-delete Fastag rows,
 * opening one NHibernate session per request. Each write path reads LoginInfo from the HTTP
 * session and requires the PageWrite right. It then commits one transaction and calls
 * HomeController.DTSLTablesList with the user's PlazaID on the same session. SaveUpdateFasTag
 * deserializes a JSON body and routes it to Create or Edit, which repeat the right check
 * themselves. Replies are small JSON arrays built as strings, or CommonMessage values; exceptions
 * are caught, logged through CommonLibrary.WriteLog and returned as an alert status rather than
 * thrown.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class FasTagController : Controller
    {
        /// <summary>
        /// Renders the page through HelperController.OpenPage, passing the session's LoginInfo and
        /// the request path, then stores that same LoginInfo object back under the "LoginInfo" key
        /// before returning OpenPage's result.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult iActionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return iActionResult;
        }

        [HttpPost]
        public string Create(Fastag newFasTag)
        {
            string str = @"[{""status"": ""success"", ""Message"":""Saved successfully.""}]";
            var rightsInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Without PageWrite the call returns noright before any session is opened, so no
            // database work happens for such users.
            if (!HelperController.HasRight(rightsInfo, HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Uniqueness rule: a tag is added only when no existing row has the same
                    // TagStartDigit, and soft-deleted rows count too because Active is not
                    // filtered. The check runs before the transaction begins.
                    List<Fastag> list = _session.Query<Fastag>().Where(x => x.TagStartDigit == newFasTag.TagStartDigit).ToList();
                    if (list.Count == 0)
                    {

                        LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied into IsApproved; only when it equals 1 is
                        // the record also stamped with ApprovedBy and ApprovedDate below.
                        int appd = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int uid = Convert.ToInt32(loginInfo.UserID);

                        using var transaction = _session.BeginTransaction();
                        // IDs are assigned here rather than by the database. The int? cast lets
                        // Max return null on an empty table instead of throwing. Null fails the ==
                        // 0 test and Convert.ToInt32(null) gives 0, so the first row gets ID 1. A
                        // current max of 7 gives 8, and a max of 0 gives 1.
                        int? maxid = _session.Query<Fastag>().Max(x => (int?)x.ID);
                        maxid = (maxid == 0 ? 1 : (Convert.ToInt32(maxid) + 1));
                        newFasTag.ID = maxid.Value;

                        newFasTag.IsApproved = appd;
                        if (loginInfo.IsApprovalRequired == 1)
                        {
                            newFasTag.ApprovedBy = loginInfo.UserID;
                            newFasTag.ApprovedDate = System.DateTime.Now;
                        }
                        newFasTag.AddedDate = System.DateTime.Now;
                        newFasTag.AddedBy = uid;

                        // The ID is already set, so SaveOrUpdate plus Commit write the new row;
                        // DTSLTablesList runs only after the commit succeeds.
                        _session.SaveOrUpdate(newFasTag);
                        transaction.Commit();
                        HomeController.DTSLTablesList(3, _session, 0, loginInfo.PlazaID);
                        str = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        str = CommonMessage.DuplicateMessage;
                    }
                    // Sits after the if/else, so it logs both the saved and the duplicate outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CommonMessage, "FasTag", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed commit, lands here. The uncommitted
                    // transaction is rolled back when its using scope disposes it. The caller gets
                    // a generic alert, and ex.Message goes only to the log.
                    str = @"[{""status"": ""alert"", ""Message"":""Error occur while processing.""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorMessage, "FasTag", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
            }
            return str;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Fastag fasTagData, bool checkDupli)
        {
            string str = @"[{""status"": ""success"", ""Message"":""Updated successfully.""}]";
            var rightsInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightsInfo, HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int uid = Convert.ToInt32(loginInfo.UserID);
                    // With checkDupli false there is no TagStartDigit check, so this path can
                    // leave two rows sharing the same digit.
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, so the first assignment throws and
                        // the catch replies Not Update.
                        var fastag = _session.Get<Fastag>(id);
                        fastag.TagStartDigit = fasTagData.TagStartDigit;
                        fastag.TagVerifiedLength = fasTagData.TagVerifiedLength;
                        fastag.FormulaApplied = fasTagData.FormulaApplied;
                        fastag.ICDTagValue = fasTagData.ICDTagValue;
                        fastag.TagLength = fasTagData.TagLength;
                        fastag.Active = fasTagData.Active;
                        // Only these six fields and the modify stamp change; AddedBy, AddedDate
                        // and the approval fields on the stored row keep their values.
                        fastag.ModifyBy = uid;
                        fastag.ModifyDate = System.DateTime.Now;
                        using (var transaction = _session.BeginTransaction())
                        {
                            // The entity came from this session's Get, so the commit flushes its
                            // changed fields; DTSLTablesList then runs on the same session.
                            _session.Save(fastag);
                            transaction.Commit();
                            HomeController.DTSLTablesList(3, _session, 0, loginInfo.PlazaID);
                            str = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The query filters neither id nor Active, so any row holding the new
                        // TagStartDigit, including the edited row itself, makes this return
                        // DuplicateMessage without writing. For example, editing a row whose digit
                        // stays the same with checkDupli true ends here.
                        List<Fastag> list = _session.Query<Fastag>().Where(x => x.TagStartDigit == fasTagData.TagStartDigit).ToList();
                        if (list.Count == 0)
                        {
                            var fastag = _session.Get<Fastag>(id);
                            fastag.TagStartDigit = fasTagData.TagStartDigit;
                            fastag.TagVerifiedLength = fasTagData.TagVerifiedLength;
                            fastag.FormulaApplied = fasTagData.FormulaApplied;
                            fastag.ICDTagValue = fasTagData.ICDTagValue;
                            fastag.TagLength = fasTagData.TagLength;
                            fastag.Active = fasTagData.Active;
                            fastag.ModifyBy = uid;
                            fastag.ModifyDate = System.DateTime.Now;
                            using (var transaction = _session.BeginTransaction())
                            {
                                _session.Save(fastag);
                                transaction.Commit();
                                HomeController.DTSLTablesList(3, _session, 0, loginInfo.PlazaID);
                            }
                            str = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            str = CommonMessage.DuplicateMessage;
                        }
                    }
                    // Logged as Fast_Tag_Updated for every path that finishes without an
                    // exception, duplicate replies included.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fast_Tag_Updated, "FasTag", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    str = @"[{""status"": ""alert"", ""Message"":""Not Update.""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fast_Tag_Update_Error, "FasTag", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
            }
            return str;
        }

        /// <summary>
        /// Single entry point taking a JSON body. operationType 1 calls Create and 2 calls Edit,
        /// with the ID taken from the JSON. Any other value returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateFasTag(int operationType,string jsonData, bool checkDupli)
        {
            string str=string.Empty;
            try
            {
                var LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                {
                    // Malformed or null jsonData throws here and is answered below with a warning
                    // status that embeds the exception message.
                    Fastag fastag = JsonConvert.DeserializeObject<Fastag>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            {
                                str = Create(fastag);
                                break;
                            }
                        case 2:
                            {
                                str = Edit(fastag.ID, fastag,checkDupli);
                                break;
                            }
                    }
                }
                else
                {
                    str = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                str = "[{\"status\": \"warning\", \"Message\":\"Error  "+ ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorMessage, "FasTag", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return str;
        }

        /// <summary>
        /// Returns every Fastag row, soft-deleted ones included, serialized as a JSON array. On any
        /// error it logs and returns an empty string rather than a status object.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string str = "";
            using (var _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<Fastag> list = _session.Query<Fastag>().ToList();
                    str = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.List_Fetching_Error, "FasTag", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
            }
            return str;
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Active set to 0 and a new modify stamp, so
        /// GetList and the TagStartDigit check in Create still see it. Unlike Create and Edit, the
        /// right check runs inside the try after the session is opened.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var _session = NHibernateHelper.OpenSession())
            {
                string str = @"[{""status"": ""success"", ""Message"":""Record deleted. ""}]";
                try
                {
                    var LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                    {
                        int uid = Convert.ToInt32(LoginInfo.UserID);
                        // An unknown id gives null here, so the next line throws and the reply
                        // becomes No delete.
                        var fastag = _session.Get<Fastag>(id);
                        fastag.Active = 0;
                        fastag.ModifyBy = uid;
                        fastag.ModifyDate = System.DateTime.Now;
                        using (var transaction = _session.BeginTransaction())
                        {
                            _session.Save(fastag);
                            transaction.Commit();
                            HomeController.DTSLTablesList(3, _session, 0, LoginInfo.PlazaID);
                            str = CommonMessage.DeleteSatus;
                        }
                        // Reached only when the right check passed and the commit did not throw.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fast_Tag_Delete, "FasTag", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        str = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    str = @"[{""status"": ""alert"", ""Message"":""No delete. ""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fast_Tag_Delete_Error, "FasTag", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
                return str;
            }
        }
    }
}
