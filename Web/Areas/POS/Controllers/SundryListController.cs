/*
 * Serves the POS sundry list page: it renders the view, adds and updates sundry records, and
 * returns them all as JSON. Create, Edit and SaveUpdateSundryList each check the PageWrite right
 * of the LoginInfo held in the HTTP session before committing, and SaveUpdateSundryList forwards a
 * deserialized JSON payload to Create or Edit by direct call. New rows get the next ID after the
 * current maximum and take project, plaza and approval data from the session. Duplicates are
 * judged by an exact match on Descriptions, and GetList trims the midnight time part from
 * serialized dates.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    using ISession = NHibernate.ISession;
    /// <summary>
    /// Controller for SundryList records, logging each action under the "POS Sundry List" module
    /// name.
    /// </summary>
    public class SundryListController : Controller
    {
        /// <summary>
        /// Same page flow as the other POS pages: OpenPage decides access and the LoginInfo is
        /// written back to the session afterwards.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult res = new HelperController().OpenPage(View(), currentSession, this.Request.Path.ToString());
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", currentSession);
            return res;
        }

        /// <summary>
        /// Inserts a sundry record unless some row already has the same Descriptions value.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public String Create(SundryList newSundryList)
        {
            String status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            try
            {
                // The check sits inside the try, so an exception while reading the session
                // LoginInfo becomes the alert response instead of escaping.
                if (!HelperController.HasRight(this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                {
                    return "[{\"status\": \"noright\"}]";
                }
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // Exact match on Descriptions over the whole table decides the duplicate case;
                    // no other field is compared.
                    var DupliCatecheck = session.Query<SundryList>().Where(x => x.Descriptions == newSundryList.Descriptions).ToList();
                    if (DupliCatecheck.Count == 0)
                    {
                        LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int IsApproved = Convert.ToInt32(currentSession.IsApprovalRequired);
                        using (ITransaction trans = session.BeginTransaction())
                        {
                            // Reading the maximum inside the transaction and adding one yields the
                            // new ID: a maximum of 12 gives 13, and an empty table (null) gives 1.
                            var maxId = session.Query<SundryList>().Max(x => (int?)x.ID);

                            newSundryList.ID = (maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1);
                            newSundryList.IsApproved = IsApproved;
                            // Approval stamps are written only when approval is required, matching
                            // IsApproved set just above.
                            if (currentSession.IsApprovalRequired == 1)
                            {
                                newSundryList.ApprovedBy = currentSession.UserID;
                                newSundryList.ApprovedDate = DateTime.Now;
                            }
                            newSundryList.AddedDate = DateTime.Now;
                            newSundryList.AddedBy = currentSession.UserID;

                            // Plaza and project always come from the login session, overriding
                            // anything in the posted object.
                            newSundryList.PlazaID = currentSession.PlazaID;
                            newSundryList.ProjectID = currentSession.ProjectID;

                            session.SaveOrUpdate(newSundryList);
                            trans.Commit();
                        }
                        status = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        status = CommonMessage.DuplicateMessage;
                    }
                }
                // Logged as Add for both the inserted and the duplicate result.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Sundry List", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                // The fixed alert hides the exception text from the caller; only the log gets
                // ex.Message.
                status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Sundry List", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return status;
        }

        /// <summary>
        /// Updates the record with the given id; with checkDupli true it first refuses a
        /// Descriptions value already present in any row.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public String Edit(Int32 id, SundryList sundryListData, bool checkDupli)
        {
            String result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // LoginInfo is read and UserID converted before the right check, so a failure
                    // there is reported as the alert response.
                    LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var LastModifiedBy = Convert.ToInt32(currentSession.UserID);
                    if (!HelperController.HasRight(currentSession, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // The two branches copy the same fields; only the duplicate test differs.
                    if (checkDupli == false)
                    {
                        // Fourteen business fields are copied from the posted data; ID, approval,
                        // added-by and scope fields of the stored row stay as they were.
                        var objSundryList = session.Get<SundryList>(id);
                        objSundryList.PAGroupID = sundryListData.PAGroupID;
                        objSundryList.SNo = sundryListData.SNo;
                        objSundryList.PaymentClearanceStatus = sundryListData.PaymentClearanceStatus;
                        objSundryList.PMethodID = sundryListData.PMethodID;
                        objSundryList.Descriptions = sundryListData.Descriptions;
                        objSundryList.BankName = sundryListData.BankName;
                        objSundryList.DraftNo = sundryListData.DraftNo;
                        objSundryList.RTGSNumber = sundryListData.RTGSNumber;
                        objSundryList.DraftDate = sundryListData.DraftDate;
                        objSundryList.DraftCreationDate = sundryListData.DraftCreationDate;
                        objSundryList.Amount = sundryListData.Amount;
                        objSundryList.BalanceAmt = sundryListData.BalanceAmt;
                        objSundryList.SundryStatus = sundryListData.SundryStatus;
                        objSundryList.IsCashup = sundryListData.IsCashup;

                        objSundryList.ModifyBy = LastModifiedBy;
                        objSundryList.ModifyDate = DateTime.Now;
                        using (ITransaction trans = session.BeginTransaction())
                        {
                            session.Save(objSundryList);
                            trans.Commit();
                            // Set inside the transaction block right after Commit, so a failed
                            // commit leaves the alert message instead.
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Any existing row with the same Descriptions blocks the update and yields
                        // DuplicateMessage.
                        var DupliCatecheck = session.Query<SundryList>().Where(x => x.Descriptions == sundryListData.Descriptions).ToList();
                        if (DupliCatecheck.Count == 0)
                        {
                            var objSundryList = session.Get<SundryList>(id);
                            objSundryList.PAGroupID = sundryListData.PAGroupID;
                            objSundryList.SNo = sundryListData.SNo;
                            objSundryList.PaymentClearanceStatus = sundryListData.PaymentClearanceStatus;
                            objSundryList.PMethodID = sundryListData.PMethodID;
                            objSundryList.Descriptions = sundryListData.Descriptions;
                            objSundryList.BankName = sundryListData.BankName;
                            objSundryList.DraftNo = sundryListData.DraftNo;
                            objSundryList.RTGSNumber = sundryListData.RTGSNumber;
                            objSundryList.DraftDate = sundryListData.DraftDate;
                            objSundryList.DraftCreationDate = sundryListData.DraftCreationDate;
                            objSundryList.Amount = sundryListData.Amount;
                            objSundryList.BalanceAmt = sundryListData.BalanceAmt;
                            objSundryList.SundryStatus = sundryListData.SundryStatus;
                            objSundryList.IsCashup = sundryListData.IsCashup;

                            objSundryList.ModifyBy = LastModifiedBy;
                            objSundryList.ModifyDate = DateTime.Now;
                            using (ITransaction trans = session.BeginTransaction())
                            {
                                session.Save(objSundryList);
                                trans.Commit();
                            }
                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }
                }
                // Modify is logged whether the update was applied or refused as a duplicate.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "POS Sundry List", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify_UnSuccessful, "POS Sundry List", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// JSON entry point for the page: operationType picks Create or Edit, and an unknown value
        /// returns an empty string.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public String SaveUpdateSundryList(int operationType, string jsonData, bool checkDupli)
        {
            String result = String.Empty;
            try
            {
                LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(currentSession, HelperController.RightType.PageWrite))
                {
                    // A null or malformed jsonData throws here and is answered with the warning
                    // message below.
                    var data = Newtonsoft.Json.JsonConvert.DeserializeObject<SundryList>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            // As a direct method call, Create's attributes are not applied again;
                            // its own right check still runs.
                            result = Create(data);
                            break;

                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // The id for Edit is read from the ID inside the JSON payload.
                            result = Edit(data.ID, data, checkDupli);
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
                // The response includes the exception text, and the log entry type is
                // Add_Unsuccessful for either operation.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add_Unsuccessful, "POS Sundry List", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns all SundryList rows as a JSON array, or an empty string if loading or
        /// serializing fails.
        /// </summary>
        [HttpPost]
        public String GetList()
        {
            String list = "";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    var Items = session.Query<SundryList>().ToList();
                    list = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                    // Strips a midnight time part from every serialized date, so a value like
                    // yyyy-MM-ddT00:00:00 becomes yyyy-MM-dd; dates with another time keep it, and
                    // the same text inside any string field is removed too.
                    list = list.Replace("T00:00:00", "");
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller receives the empty string set above.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.View_Unsuccessful, "POS Sundry List", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return list;
        }
    }
}
