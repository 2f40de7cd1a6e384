/*
 * Manages FinancialYear rows for the admin area. Each call reads LoginInfo from the session,
 * checks PageWrite, and uses one NHibernate session and transaction, replying with JSON status
 * strings. Create and the duplicate-checking branch of Edit treat Description as the unique key,
 * and SaveUpdateFinancialYear deserializes a JSON body and dispatches to them. Delete only clears
 * Active, and GetList returns all rows with midnight times stripped from the serialized text. No
 * DTSLTablesList call follows a commit in this controller.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class FinancialYearController : Controller
    {
        /// <summary>
        /// Opens the page through HelperController.OpenPage with the session LoginInfo and the
        /// request path, then stores LoginInfo back under its key.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult iActionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return iActionResult;
        }

        [HttpPost]
        public string Create(FinancialYear newFinancialYear)
        {
            LoginInfo rightInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Checked before the reply string and session exist, so a user without PageWrite gets
            // noright with no database access.
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            
            string str =  @"[{""status"": ""success"", ""Message"":""Saved successfully.""}]";
            using (var _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Description is the uniqueness key; soft-deleted rows also block a new entry
                    // because Active is not filtered.
                    List<FinancialYear> list = _session.Query<FinancialYear>().Where(x => x.Description == newFinancialYear.Description).ToList();
                    if (list.Count == 0)
                    {

                        LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied to IsApproved; only the value 1 also
                        // records ApprovedBy and ApprovedDate.
                        int appd = Convert.ToInt32(loginInfo.IsApprovalRequired);
                       
                        using var transaction = _session.BeginTransaction();
                        // Next ID is max + 1, read inside the transaction. An empty table yields
                        // null, which Convert.ToInt32 turns into 0, giving ID 1. A max of 12 gives
                        // 13.
                        int? maxid = _session.Query<FinancialYear>().Max(x => (int?)x.ID);
                        maxid = (maxid == 0 ? 1 : (Convert.ToInt32(maxid) + 1));
                        newFinancialYear.ID = maxid.Value;
                        
                        newFinancialYear.IsApproved = appd;
                        if (loginInfo.IsApprovalRequired == 1)
                        {
                            newFinancialYear.ApprovedBy = loginInfo.UserID;
                            newFinancialYear.ApprovedDate = System.DateTime.Now;
                        }
                        newFinancialYear.AddedDate = System.DateTime.Now;
                        newFinancialYear.AddedBy = loginInfo.UserID;

                        // With the ID already set, SaveOrUpdate and the commit write the new row.
                        // If either throws, disposing the uncommitted transaction rolls it back
                        // and the catch replaces the reply.
                        _session.SaveOrUpdate(newFinancialYear);
                        transaction.Commit();

                        str = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        str = CommonMessage.DuplicateMessage;
                    }
                    // Written after both the saved and the duplicate branch.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CommonMessage, "Financial Year", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    str = @"[{""status"": ""alert"", ""Message"":""Error occur while processing.""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorMessage, "Financial Year", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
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
        public string Edit(int id, FinancialYear financialYearData, bool checkDupli)
        {
            LoginInfo rightInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string str = @"[{""status"": ""success"", ""Message"":""Updated successfully.""}]";
             
            using (var _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int uid = Convert.ToInt32(loginInfo.UserID);
                    // checkDupli false skips the Description check entirely, so the update goes
                    // through even if another row already has the new Description.
                    if (!checkDupli)
                    {

                        // Get yields null for an unknown id; the assignment below then throws into
                        // the catch, which answers Not Update.
                        var financialyear = _session.Get<FinancialYear>(id);
                        financialyear.Description = financialYearData.Description;
                        financialyear.ShortDescription = financialYearData.ShortDescription;
                        financialyear.FromDate = financialYearData.FromDate;
                        financialyear.ToDate = financialYearData.ToDate;
                        financialyear.Active = financialYearData.Active;
                        financialyear.ModifyBy = uid;
                        financialyear.ModifyDate = System.DateTime.Now;
                        using (var transaction = _session.BeginTransaction())
                        {
                            _session.Save(financialyear);
                            transaction.Commit();
                            str = CommonMessage.UpdateMessage;
                        }

                    }
                    else
                    {
                        // With checkDupli true, any row holding the new Description blocks the
                        // edit, including the row being edited, because the query filters neither
                        // id nor Active. The reply is then DuplicateMessage and nothing is
                        // written.
                        List<FinancialYear> list = _session.Query<FinancialYear>().Where(x => x.Description == financialYearData.Description).ToList();
                        if (list.Count == 0)
                        {

                            var finanacialyear = _session.Get<FinancialYear>(id);
                            finanacialyear.Description = financialYearData.Description;
                            finanacialyear.ShortDescription = financialYearData.ShortDescription;
                            finanacialyear.FromDate = financialYearData.FromDate;
                            finanacialyear.ToDate = financialYearData.ToDate;
                            finanacialyear.Active = financialYearData.Active;
                            finanacialyear.ModifyBy = uid;
                            finanacialyear.ModifyDate = System.DateTime.Now;
                            using (var transaction = _session.BeginTransaction())
                            {
                                _session.Save(finanacialyear);
                                transaction.Commit();
                            }
                            str = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            str = CommonMessage.DuplicateMessage;
                        }
                    }
                    // Logged as Financial_Year_Updated whenever no exception occurred, duplicate
                    // replies included.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Financial_Year_Updated, "Financial Year", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    str = @"[{""status"": ""alert"", ""Message"":""Not Update.""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Financial_Year_Update_Error, "Financial Year", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
            }
            return str;
        }
        [HttpPost]
        public string SaveUpdateFinancialYear(int operationType,string jsonData, bool checkDupli)
        {
            string str = string.Empty;
            try
            {
                var LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                {
                    // Malformed or null jsonData throws here and is answered below with a warning
                    // status that embeds the exception message.
                    FinancialYear financialYear = JsonConvert.DeserializeObject<FinancialYear>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            {
                                str = Create(financialYear);
                                break;
                            }
                        case 2:
                            {
                                str = Edit(financialYear.ID, financialYear,checkDupli);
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
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorMessage, "Financial Year", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return str;
        }

        [HttpPost]
        public string GetList()
        {
            string str = "";
            using (var _session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<FinancialYear> list = _session.Query<FinancialYear>().ToList();
                    str = JsonConvert.SerializeObject(list);
                    // Removes the midnight time from the serialized text, so a date stored with a
                    // zero time reaches the client as its date part only. Values with any other
                    // time keep it. The replace runs over the whole JSON string, not only date
                    // fields.
                    str = str.Replace("T00:00:00", "");

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.List_Fetching_Error, "Financial Year", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    _session.Close();
                }
            }
            return str;
        }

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
                        // An unknown id returns null, so the next assignment throws and the reply
                        // becomes No delete.
                        var financialyear = _session.Get<FinancialYear>(id);
                        financialyear.Active = 0;
                        financialyear.ModifyBy = uid;
                        financialyear.ModifyDate = System.DateTime.Now;
                        using (var transaction = _session.BeginTransaction())
                        {
                            _session.Save(financialyear);
                            transaction.Commit();
                            str = CommonMessage.DeleteSatus;
                        }
                        // Reached only after the commit succeeded.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Financial_Year_Delete, "Financial Year", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        str = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    str = @"[{""status"": ""alert"", ""Message"":""No delete. ""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Financial_Year_Delete_Error, "Financial Year", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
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
