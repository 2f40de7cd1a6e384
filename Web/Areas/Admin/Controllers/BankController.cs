/*
 * Handles the admin pages for bank records: it opens the page and offers create, edit, list and
 * soft-delete actions, each of which returns a JSON status string for the client. SaveUpdateBank
 * checks the PageWrite right, turns a JSON body into a Bank and passes it to Create or Edit. The
 * login details live in the HTTP session under "LoginInfo". Every write opens its own NHibernate
 * session, runs in its own transaction and logs its outcome through CommonLibrary.WriteLog.
 */
using System;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class BankController : Controller
    {
        // GET: /<controller>/
        public IActionResult Index()

        {
          
            // The page result depends on the session login details and the request path, so both
            // go to HelperController.OpenPage, which picks what to return for the rendered view.
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            

            var controlName = Request.Path.ToString();
            HelperController objAccess = new HelperController();
            IActionResult objReturn = objAccess.OpenPage(View(), loginInfo, controlName);

            // The login details are written back to the session after OpenPage has had them.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return objReturn;
        }
        [HttpPost]
        public string Create(Bank newBank)
        {
            // The right is checked before any database session opens, so a user without PageWrite
            // costs no query.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            
            var status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // For a BC value other than 1 or 2 this list stays empty, so the record is
                    // inserted with no duplicate check.
                    var bank = new List<Bank>();
                    if (newBank.BC ==1) {

					// With BC 1, an existing record with the same IfscCode and BC makes this a
					// duplicate.
					bank = session.Query<Bank>().Where(x => x.IfscCode == newBank.IfscCode && x.BC == newBank.BC).ToList();
                    }
                    else if(newBank.BC==2)
                    {
                        // With BC 2, any existing BC 2 record blocks the insert, so at most one
                        // such record can be created this way.
                        bank = session.Query<Bank>().Where(x => x.BC == 2).ToList();
                    }
                    if (bank.Count == 0)
                    {

                        var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApproved copies the user's IsApprovalRequired value, turned into an
                        // int.
                        int isApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        using (var transaction = session.BeginTransaction())
                        {
                            // The new ID is one above the current highest. With IDs 3 and 7
                            // present the result is 8. With an empty table Max returns null, which
                            // becomes 0 and then 1. A stored maximum of 0 also gives 1.
                            int maxIdValue = maxIdValue = (session.Query<Bank>().Max(x => (int?)x.ID) ?? 0) == 0 ? 1 : Convert.ToInt32((session.Query<Bank>().Max(x => (int?)x.ID))) + 1;


                            newBank.ID = maxIdValue; ;
                            newBank.IsApproved = isApproved;
                            // Approver and approval time are filled in only when
                            // IsApprovalRequired is exactly 1.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newBank.ApprovedBy = loginInfo.UserID;
                                newBank.ApprovedDate = DateTime.Now;
                            }
                            newBank.AddedDate = DateTime.Now;
                            newBank.AddedBy = userId;
                            session.SaveOrUpdate(newBank);
                            transaction.Commit();
                        }
                        // On a successful insert the status becomes the shared save message from
                        // CommonMessage.
                        status = CommonMessage.SaveMessage;

                    }
                    else if(newBank.BC==2)
                    {
                        // This branch runs only when a BC 2 record already exists.
                        status = "[{\"status\": \"alert\", \"Message\":\"Can not create more cash ledger.\"}]";
                    }
                    else if (newBank.BC == 1)
                    {
                        status = CommonMessage.DuplicateMessage;
                    }
                   // The ADD log entry is written after duplicate and alert outcomes too, not only
                   // after a save.
                   CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ADD, "Bank", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // Any failure while querying or saving, such as missing login details, ends
                    // here and becomes an alert status with the error text in the log.
                    status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return status;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Bank bankData, bool checkDupli)
        {

            // The right check happens inside the try block. A missing login therefore ends in the
            // "Not Update." alert.
            var status = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    // When checkDupli is false, the stored record is overwritten from bankData
                    // with no duplicate lookup.
                    if (checkDupli == false)
                    {
                        // session.Get returns null for an unknown id. The property writes that
                        // follow then throw, and the catch block turns that into the alert status.
                        var bank = session.Get<Bank>(id);
                        bank.BankName = bankData.BankName;
                        bank.ShortName = bankData.ShortName;
                        bank.IfscCode = bankData.IfscCode;
                        bank.BC = bankData.BC;
                        bank.Active = bankData.Active;
                        bank.ModifyBy = userId;
                        bank.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(bank);
                            transaction.Commit();
                            status = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // When checkDupli is true, any record with the same IfscCode and BC counts
                        // as a match, whatever its ID, and blocks the update.
                        var bank = session.Query<Bank>().Where(x => x.IfscCode == bankData.IfscCode && x.BC == bankData.BC).ToList();


                        if (bank.Count == 0)
                        {
                            // The record is loaded in this session so NHibernate tracks it. Only
                            // the listed fields change, and the Added and Approved fields keep
                            // their stored values.
                            var editBank = session.Get<Bank>(id);
                            editBank.BankName = bankData.BankName;
                            editBank.ShortName = bankData.ShortName;
                            editBank.IfscCode = bankData.IfscCode;
                            editBank.BC = bankData.BC;
                            editBank.Active = bankData.Active;
                            editBank.ModifyBy = userId;
                            editBank.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(editBank);
                                transaction.Commit();
                            }
                            status = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            status = CommonMessage.DuplicateMessage;
                        }
                    }

                    // The Edit log entry is written for both the update and the duplicate outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Bank", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return status;
        }

        [HttpPost]
        public string SaveUpdateBank(int operationType, string jsonData, bool checkDupli)
        {
            
            // An operationType other than 1 or 2 matches no case, so the empty string is returned.
            string status = string.Empty;
            try
            {
                var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // The whole Bank, including ID, comes from the client JSON. For an edit, that
                    // ID picks the record to change.
                    var newBank = JsonConvert.DeserializeObject<Bank>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            status = this.Create(newBank);
                            break;
                        case 2:
                            // Edit gets the ID from the JSON body as its id argument, so the
                            // record chosen and the new data come from the same object.
                            status = this.Edit(newBank.ID, newBank,checkDupli);
                            break;
                    }
                }
                else
                {
                    status = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Errors that escape Create or Edit, such as malformed JSON, come back as a
                // warning with the exception text added to the message.
                status = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return status;
        }

        [HttpPost]
        public string GetList()
        {
            string bankJson = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Every row is returned, including records that Delete has marked with Active
                    // 0.
                    var bankInDb = session.Query<Bank>().ToList();
                    bankJson = JsonConvert.SerializeObject(bankInDb);
                }
                catch(Exception ex)
                {
                    // On failure the method returns the empty string instead of JSON, and the
                    // error is logged under LogType.List.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.List, "Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
               
            return bankJson;
        }
        
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // This status is replaced on every path that runs to the end of the try block or
                // the catch block.
                string status = "[{\"status\": \"success\", \"Message\":\"Record deleted.\"}]";
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {

                        int userId = Convert.ToInt32(loginInfo.UserID);
                        var bankToDelete = session.Get<Bank>(id);
                        // A delete is a soft delete: the row stays in the table with Active set to
                        // 0 and the modifier stamped.
                        bankToDelete.Active = 0;
                        bankToDelete.ModifyBy = userId;
                        bankToDelete.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(bankToDelete);
                            transaction.Commit();
                            status = CommonMessage.DeleteSatus;
                        }
                        // The Delete log entry is written only after the commit has succeeded.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Bank", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    // A failed delete, including an unknown id that makes bankToDelete null, is
                    // logged under LogType.Cancel.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Cancel, "Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return status;
            }
        }
    }
}
