/*
 * Serves the admin page for denominations and its JSON endpoints to add, change, soft-delete and
 * list them. Each write action reads the LoginInfo object from the HTTP session, checks the
 * page-write right, opens its own NHibernate session, and returns a JSON status string instead of
 * a view. SaveUpdateDenimination takes a JSON payload and sends it to Create or Edit. After each
 * commit, the write actions call HomeController.DTSLTablesList with that session and the user's
 * plaza. Errors are caught per action, logged through CommonLibrary.WriteLog, and turned into an
 * alert message.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Util;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    
    public class DeniminationController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo is read from the session as JSON, handed to OpenPage together with the
            // request path, and written back afterwards, so the session keeps the object's state
            // after the call.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(Denimination newDenimination)
        {
            // This starting value is always replaced: by SaveMessage, DuplicateMessage, or the
            // alert in the catch block.
            string retMsg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var duplicates = session.Query<Denimination>().Where(x => x.DenominationName == newDenimination.DenominationName).ToList();
                    if (duplicates.Count == 0)
                    {
                        // When the new record is flagged as default, this statement clears
                        // IsDefault on every row first, so the saved record is the only one left
                        // with the flag. It runs before the transaction below is opened.
                        if (newDenimination.IsDefault == 1)
                        {
                            IList ilist = session.CreateSQLQuery(string.Format(@" Update MDenomination set IsDefault=0 ")).List();
                        }
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApproved copies IsApprovalRequired as an integer, so 1 gives an
                        // approved record and 0 an unapproved one.
                        int ApproveRecord = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int UID = Convert.ToInt32(loginInfo.UserID);
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The new key is the highest existing ID plus one, for example 41
                            // gives 42. An empty table gives null, and a maximum of 0 also gives
                            // 0; both cases start at 1.
                            int? recordID = session.Query<Denimination>().Max(x => (int?)x.ID);
                            recordID = ((recordID == null || recordID == 0) ? 1 : Convert.ToInt32(recordID) + 1);
                            newDenimination.ID = recordID.Value;
                            newDenimination.MTTTCTID = 22;
                            newDenimination.IsApproved = ApproveRecord;
                            // Only when approval is required are the approver and approval time
                            // filled, with the current user and DateTime.Now; otherwise both keep
                            // what the posted object carried.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newDenimination.ApprovedBy = loginInfo.UserID;
                                newDenimination.ApprovedDate = DateTime.Now;
                            }
                            newDenimination.AddedDate = DateTime.Now;
                            newDenimination.AddedBy = UID;
                            session.SaveOrUpdate(newDenimination);
                            transaction.Commit();
                            // Called after the commit, with the same session still open.
                            HomeController.DTSLTablesList(30, session, 0, loginInfo.PlazaID, null);
                        }
                        retMsg = CommonMessage.SaveMessage;

                    }
                    else
                    {
                        retMsg = CommonMessage.DuplicateMessage;
                    }
                    // Logged as SaveRecord for both the saved and the duplicate outcome, but not
                    // when an exception is thrown.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveRecord, "Denomination", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // Any failure in the query, the update or the commit lands here, and the
                    // caller gets this alert instead of the exception.
                    retMsg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Denomination", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }

            }
            return retMsg;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Denimination deniminationData, bool checkDupli)
        {
            string retMsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UID = Convert.ToInt32(loginInfo.UserID);
                    // Both branches apply the same field copy. They differ only in the name check
                    // and in how a refusal is logged.
                    if (checkDupli == false)
                    {
                        if (deniminationData.IsDefault == 1)
                        {
                            IList ilist = session.CreateSQLQuery(string.Format(@" Update MDenomination set IsDefault=0 ")).List();
                        }
                        // session.Get returns null for a missing id, so the first assignment
                        // throws and the catch block returns "Not Update."
                        var dn = session.Get<Denimination>(id);
                        dn.CountryID = deniminationData.CountryID;
                        dn.DenominationName = deniminationData.DenominationName;
                        dn.ShortName = deniminationData.ShortName;
                        dn.Currency = deniminationData.Currency;
                        dn.CurrencyTypeID = deniminationData.CurrencyTypeID;
                        dn.CurrencyType = deniminationData.CurrencyType;
                        dn.CurrencyValue = deniminationData.CurrencyValue;
                        dn.OrderNo = deniminationData.OrderNo;
                        dn.Active = deniminationData.Active;
                        dn.LActive = deniminationData.LActive;
                        dn.IsDefault = deniminationData.IsDefault;
                        dn.ModifyBy = UID;
                        dn.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // dn was loaded by this session, so Save here works together with the
                            // commit to write the changed fields.
                            session.Save(dn);
                            transaction.Commit();
                            HomeController.DTSLTablesList(30, session, 0, loginInfo.PlazaID, null);
                            retMsg = CommonMessage.UpdateMessage;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateRecord, "Denomination", HttpContext.Session.GetString("UserInfo"));
                        }
                    }
                    else
                    {
                        var currencyType = session.Query<Denimination>().Where(x => x.DenominationName == deniminationData.DenominationName).ToList();
                        if (currencyType.Count == 0)
                        {
                            if (deniminationData.IsDefault == 1)
                            {
                                IList ilist = session.CreateSQLQuery(string.Format(@" Update MDenomination set IsDefault=0 ")).List();
                            }
                            var dn = session.Get<Denimination>(id);
                            dn.CountryID = deniminationData.CountryID;
                            dn.DenominationName = deniminationData.DenominationName;
                            dn.ShortName = deniminationData.ShortName;
                            dn.Currency = deniminationData.Currency;
                            dn.CurrencyTypeID = deniminationData.CurrencyTypeID;
                            dn.CurrencyType = deniminationData.CurrencyType;
                            dn.CurrencyValue = deniminationData.CurrencyValue;
                            dn.OrderNo = deniminationData.OrderNo;
                            dn.Active = deniminationData.Active;
                            dn.LActive = deniminationData.LActive;
                            dn.IsDefault = deniminationData.IsDefault;
                            dn.ModifyBy = UID;
                            dn.ModifyDate = DateTime.Now;
                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(dn);
                                transaction.Commit();
                                HomeController.DTSLTablesList(30, session, 0, loginInfo.PlazaID, null);
                            }
                            retMsg = CommonMessage.UpdateMessage;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateRecord, "Denomination", HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        {
                            retMsg = CommonMessage.DuplicateMessage;
                            // A rejected duplicate is logged as UpdateProtection with a fixed
                            // reason text, and no data is changed.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateProtection, "Denomination", HttpContext.Session.GetString("UserInfo"), "Denomination already exist");
                        }
                    }
                }
                catch (Exception ex)
                {

                    // Errors are logged under UpdateProtection, not Error, with the exception
                    // message.
                    retMsg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateProtection, "Denomination", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }


            }
            return retMsg;
        }

        [HttpPost]
        public string SaveUpdateDenimination(int operationType, string jsonData,bool checkDupli)
        {
            string retMsg = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // A malformed payload throws here and is reported by the catch below as a
                    // warning that includes the exception message.
                    Denimination deniminationData = Newtonsoft.Json.JsonConvert.DeserializeObject<Denimination>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            retMsg = Create(deniminationData);
                            break;
                        case 2:
                            retMsg = Edit(deniminationData.ID, deniminationData, checkDupli);
                            break;
                    }
                }
                else
                {
                    retMsg = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike the other actions, this message puts ex.Message into the response text.
                retMsg = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Denomination", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return retMsg;
        }

        [HttpPost]
        public string GetList()
        {
            string returnResult = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    IList dataList = session.CreateSQLQuery (vcats.Core.cs).AddEntity("st", typeof(ShowDinomination)).List();
                    returnResult = Newtonsoft.Json.JsonConvert.SerializeObject(dataList);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.View, "Denomination", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }

            }
            return returnResult;
        }


        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string retMsg = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int UID = Convert.ToInt32(loginInfo.UserID);
                        // A missing id gives null here, and the next line throws, which returns
                        // "No delete." through the catch block.
                        var deleteObjects = session.Get<Denimination>(id);
                        deleteObjects.Active = 0;
                        deleteObjects.ModifyBy = UID;
                        deleteObjects.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(deleteObjects);
                            transaction.Commit();
                            HomeController.DTSLTablesList(30, session, 0, loginInfo.PlazaID, null);
                            // The success text is replaced by CommonMessage.DeleteSatus once the
                            // commit and the follow-up call have finished.
                            retMsg = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteRecord, "Denomination", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        retMsg = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    // Failures are logged as DeleteProtection with the exception message, and the
                    // caller gets this alert.
                    retMsg = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteProtection, "Denomination", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }


                // The return is inside the using block, so the session is closed in finally and
                // then disposed before the string reaches the caller.
                return retMsg;
            }
        }


    }
}
