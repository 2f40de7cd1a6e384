/*
 * Handles the admin screen for payment means: it renders the page, creates and edits records,
 * lists them as JSON, and marks them inactive. Each write action checks the PageWrite right from
 * the LoginInfo stored as JSON in the HTTP session, opens its own NHibernate session, commits in a
 * transaction and then calls HomeController.DTSLTablesList with the same session. Results go back
 * to the client as JSON status strings, either literals or CommonMessage values, and each outcome
 * is logged through WriteLog. SaveUpdatePayment is a single entry point that deserializes the
 * posted JSON and dispatches to Create or Edit.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    public class PaymentMeansController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo is read from the session, passed to OpenPage with the request path, and
            // written back afterwards, so whatever state the object holds after OpenPage is what
            // the session keeps.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var openPageResult = new HelperController().OpenPage(View(), loginInfo,this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
          
            return openPageResult;
        }
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(PaymentMeans newPayment)
        {
            // The right is checked before any database work, so a caller without PageWrite gets
            // the noright status without a session being opened.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The duplicate test matches both project type and name, so the same name may
                    // exist under different project types.
                    var count = session.Query<PaymentMeans>().Where(x => x.ProjectTypeID == newPayment.ProjectTypeID && x.paymentMeans == newPayment.paymentMeans).ToList();
                    if (count.Count == 0)
                    {

                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalReq = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int addBy = Convert.ToInt32(loginInfo.UserID);

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            PaymentMeans instance = new PaymentMeans();

                            // The freshly created instance is replaced by the posted object, so
                            // the ID assigned below and every later assignment land on newPayment
                            // itself, which is what gets saved.
                            instance = newPayment;

                            // IDs are numbered per project type: the highest existing ID for this
                            // project type plus one, or 1 when it has none. For example, existing
                            // IDs 1, 2 and 4 give 5. The cast to int? lets Max return null on an
                            // empty set instead of throwing.
                            var q = session.Query<PaymentMeans>().Where(x => x.ProjectTypeID.Equals(newPayment.ProjectTypeID)).Max(x => (int?)x.ID);
                            instance.ID = q == null ? 1 : (Convert.ToInt32(q) + 1);
                            // IsApproved copies the user's IsApprovalRequired flag, and approver
                            // and approval date are filled in only when that flag is 1.
                            newPayment.IsApproved = isApprovalReq;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newPayment.ApprovedBy = loginInfo.UserID;
                                newPayment.ApprovedDate = DateTime.Now;
                            }
                            newPayment.MTTPID = 5;
                            newPayment.AddedDate = DateTime.Now;
                            newPayment.AddedBy = addBy;
                            session.SaveOrUpdate(newPayment);

                            transaction.Commit();
                            // Runs only after the commit succeeds, reusing the still-open session.
                            HomeController.DTSLTablesList(10, session, 0, loginInfo.PlazaID, null);

                        }
                        // This overwrites the initial success literal, so a successful save
                        // returns CommonMessage.SaveMessage.
                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }


                    // The INSERT log entry is written for both the saved and the duplicate
                    // outcome, because it sits after the if/else.
                    WriteLog(CommonLibrary.CommonLibrary.LogType.INSERT, "Payment Means", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {                    
                    // Any failure in the query, save or commit ends here, and the caller gets a
                    // generic alert instead of the exception text, which goes only to the log.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(CommonLibrary.CommonLibrary.LogType.INSERT_EXCEPTION, "Payment Means", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // Close runs in finally, and the using block also disposes the session when it
                    // ends.
                    session.Close();
                }
            }
            return result;
        }


        [HttpPost]
        [ValidateAntiForgeryToken] 
        public string Edit(PaymentMeans paymentData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {


                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int modifyBy = Convert.ToInt32(loginInfo.UserID);


                    // With checkDupli false, the record is updated without any name check. With
                    // true, the new name is first checked against every record.
                    if (!checkDupli)
                    {
                        // The record is found by its composite key of project type and ID. If no
                        // row matches, Data is null and the first assignment throws, which the
                        // catch turns into the "Not Update." alert.
                        var Data = session.Query<PaymentMeans>().Where(x => x.ProjectTypeID == paymentData.ProjectTypeID && x.ID == paymentData.ID).FirstOrDefault();




                        // Every editable field is copied from the posted object onto the loaded
                        // entity, so a field left empty in the post overwrites the stored value.
                        // Only ModifyBy and ModifyDate come from the server.
                        Data.ProjectTypeID = paymentData.ProjectTypeID;
                        Data.paymentMeans = paymentData.paymentMeans;
                        Data.ShortName = paymentData.ShortName;
                        Data.IsFareReq = paymentData.IsFareReq;
                        Data.IsMOPIN = paymentData.IsMOPIN;
                        Data.IsMOPOut = paymentData.IsMOPOut;
                        Data.PaymentMethod = paymentData.PaymentMethod;
                        Data.IsPOS = paymentData.IsPOS;
                        Data.IsManual = paymentData.IsManual;
                        Data.IsValidation = paymentData.IsValidation;
                        Data.IsDefaultMOPIN = paymentData.IsDefaultMOPIN;
                        Data.DefaultMeanOut = paymentData.DefaultMeanOut;
                        Data.IsBarcode = paymentData.IsBarcode;
                        Data.ValidateMOPIN = paymentData.ValidateMOPIN;
                        Data.ValidateMOPOut = paymentData.ValidateMOPOut;
                        Data.ShortcutKey = paymentData.ShortcutKey;
                        Data.WimMOP = paymentData.WimMOP;
                        Data.WOVMValue = paymentData.WOVMValue;
                        Data.IsReceiptPrint = paymentData.IsReceiptPrint;
                        Data.Active = paymentData.Active;
                        Data.ModifyBy = modifyBy;
                        Data.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(Data);
                            transaction.Commit();
                            HomeController.DTSLTablesList(10, session, 0, loginInfo.PlazaID, null);
                            result = CommonMessage.UpdateMessage;


                        }


                    }
                    else
                    {
                        // This check filters on the name alone, without the project type, so a
                        // match under any project type reports a duplicate.
                        var count = session.Query<PaymentMeans>().Where(x => x.paymentMeans == paymentData.paymentMeans).ToList();
                        if (count.Count == 0)
                        {
                            var Data = session.Query<PaymentMeans>().Where(x => x.ProjectTypeID == paymentData.ProjectTypeID && x.ID == paymentData.ID).FirstOrDefault();


                            Data.ProjectTypeID = paymentData.ProjectTypeID;
                            Data.paymentMeans = paymentData.paymentMeans;
                            Data.ShortName = paymentData.ShortName;
                            Data.IsFareReq = paymentData.IsFareReq;
                            Data.IsMOPIN = paymentData.IsMOPIN;
                            Data.IsMOPOut = paymentData.IsMOPOut;
                            Data.PaymentMethod = paymentData.PaymentMethod;
                            Data.IsPOS = paymentData.IsPOS;
                            Data.IsManual = paymentData.IsManual;
                            Data.IsValidation = paymentData.IsValidation;
                            Data.IsDefaultMOPIN = paymentData.IsDefaultMOPIN;
                            Data.DefaultMeanOut = paymentData.DefaultMeanOut;
                            Data.IsBarcode = paymentData.IsBarcode;
                            Data.ValidateMOPIN = paymentData.ValidateMOPIN;
                            Data.ValidateMOPOut = paymentData.ValidateMOPOut;
                            Data.ShortcutKey = paymentData.ShortcutKey;
                            Data.WimMOP = paymentData.WimMOP;
                            Data.WOVMValue = paymentData.WOVMValue;
                            Data.IsReceiptPrint = paymentData.IsReceiptPrint;
                            Data.Active = paymentData.Active;
                            Data.ModifyBy = modifyBy;
                            Data.ModifyDate = DateTime.Now;

                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(Data);
                                transaction.Commit();
                                HomeController.DTSLTablesList(10, session, 0, loginInfo.PlazaID, null);

                            }
                            // Set after the transaction block, so an exception in Commit skips it
                            // and the catch result is returned instead.
                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }


                    // As in Create, the UPDATE log entry is written whether the record was updated
                    // or reported as a duplicate.
                    WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATE, "Payment Means", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {

                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    // Unlike the other handlers, the stack trace is appended to the logged message
                    // here.
                    WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATE_EXCEPTION, "Payment Means", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }


        [HttpPost]
        public string SaveUpdatePayment(int operationType, string jsonData, bool checkDupli)
        {
            // Stays empty when operationType is neither 1 nor 2, so the client receives an empty
            // string for an unknown operation.
            string result = string.Empty;

            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // Deserialization happens outside Create and Edit, so malformed JSON is caught
                    // by this method's handler, which puts the exception message into the returned
                    // status.
                    PaymentMeans paymentData = JsonConvert.DeserializeObject<PaymentMeans>(jsonData);

                    switch (operationType)
                    {
                        case 1:
                            // Create and Edit are called here as ordinary methods, so their
                            // HttpPost and ValidateAntiForgeryToken attributes are not applied to
                            // this call. The right is checked once here and again inside each of
                            // them.
                            result = Create(paymentData);
                            break;
                        case 2:
                            result = Edit(paymentData, checkDupli);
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

                // Reached mainly on deserialization errors, because Create and Edit catch their
                // own exceptions and return a status string.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                WriteLog(CommonLibrary.CommonLibrary.LogType.INSERT_EXCEPTION, "Payment Means", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        
        [HttpPost]
        public string GetList()
        {
            string PaymentData = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // The query text is af.grp.s followed by the session user's project type ID
                    // and a closing single quote, so only that project type's rows are listed.
                    string qry = af.grp.s + loginInfo.ProjectTypeID.ToString() + "' ";
                    // AddEntity maps the result columns under the alias st onto ShowPaymentMeans,
                    // and the list of those objects is serialized to JSON.
                    var data = session.CreateSQLQuery(qry).AddEntity("st",typeof(ShowPaymentMeans))
                        .List();
                    PaymentData = JsonConvert.SerializeObject(data);
                }
                catch (Exception ex)
                {

                    // On failure nothing is assigned, so the caller receives an empty string
                    // rather than a JSON status.
                    WriteLog(CommonLibrary.CommonLibrary.LogType.SHOW_EXCEPTION, "Payment Means", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();

                }
            }
            return PaymentData;
        }

        [HttpPost]
        public string Delete(int projectTypeId,int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // The response is declared inside the using block and returned from it, so the
                // session is closed and disposed before the string reaches the caller.
                string response = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {

                        int modifyBy = Convert.ToInt32(loginInfo.UserID);
                        // A delete is only a soft delete: Active is set to 0 and the row stays. If
                        // no row matches the key, Data is null, the assignment throws, and the "No
                        // delete." alert is returned.
                        var Data = session.Query<PaymentMeans>().Where(x => x.ProjectTypeID == projectTypeId && x.ID == id).FirstOrDefault();
                        Data.Active = 0;
                        Data.ModifyBy = modifyBy;
                        Data.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(Data);
                            transaction.Commit();
                            // As in Create and Edit, this runs after the commit on the same
                            // session.
                            HomeController.DTSLTablesList(10, session, 0, loginInfo.PlazaID, null);
                            response = CommonMessage.DeleteSatus;

                        }
                        // The DELETE log entry is written only on the rights-granted path. A
                        // caller without the right gets noright and nothing is logged.
                        WriteLog(CommonLibrary.CommonLibrary.LogType.DELETE, "Payment Means", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        response = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {

                    response = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(CommonLibrary.CommonLibrary.LogType.DELETE_EXCEPTION, "Payment Means", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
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
