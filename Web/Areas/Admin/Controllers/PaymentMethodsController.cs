/*
 * Serves the admin screens that list, add, edit and deactivate payment-method rows through
 * NHibernate sessions. Each write action reads the LoginInfo stored as JSON in the HTTP session
 * and checks the PageWrite right. It then opens its own session, commits inside a transaction and,
 * after the commit, calls HomeController.DTSLTablesList with the payment-methods table id. Results
 * go back as JSON array strings holding a status and a message, not as views.
 * SaveUpdatePaymentMethods is a single entry point: it deserialises posted JSON and routes it to
 * Create or Edit.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.HelperController;
using static RalleLor.TMS.Web.Controllers.SessionExtensions;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class PaymentMethodsController : Controller
    {
        // GET: PaymentMethods
        public IActionResult Index()
        {
            // OpenPage receives the login info and the request path and decides which result to
            // return. The same LoginInfo object is then written back to the session, so the
            // session holds it as it stands after OpenPage.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionName.LoginInfo);
            IActionResult Page = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson(SessionName.LoginInfo, loginInfo);

            return Page;
        }

        #region " Save Payment in database"
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(PaymentMethods newPaymentMethods)
        {
            // Without the PageWrite right the method returns a bare "noright" status before any
            // database work is done.
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionName.LoginInfo), RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // This default message is returned unchanged if the query finds rows but neither
            // duplicate branch below matches the first row.
            string message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // One query finds any row that shares either the order number or the wallet
                    // name. Only the first returned row is inspected afterwards, so when both
                    // clash the order-number message wins.
                    List<PaymentMethods> paymentMethods = session.Query<PaymentMethods>().Where(x => x.OrderNumber == newPaymentMethods.OrderNumber || x.WalletName == newPaymentMethods.WalletName).ToList();

                    if (paymentMethods.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionName.LoginInfo);

                        // The new row's IsApproved flag is copied from the login's
                        // IsApprovalRequired value.
                        int isApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userID = Convert.ToInt32(loginInfo.UserID);

                        using (var transaction = session.BeginTransaction())
                        {
                            // The new ID is the current maximum plus one. For example, a table
                            // whose highest ID is 5 gives 6. An empty table makes Max return null;
                            // Convert.ToInt32(null) gives 0, so the new ID becomes 1.
                            int? maxId = session.Query<PaymentMethods>().Max(x => (int?)x.ID);
                            maxId = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                            newPaymentMethods.ID = maxId.Value;
                            newPaymentMethods.IsApproved = isApproved;
                            // When IsApprovalRequired is 1, the adding user is also stamped as
                            // approver, with the current time.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newPaymentMethods.ApprovedBy = loginInfo.UserID;
                                newPaymentMethods.ApprovedDate = DateTime.Now;
                            }
                            newPaymentMethods.AddedDate = DateTime.Now;
                            newPaymentMethods.AddedBy = userID;
                            session.SaveOrUpdate(newPaymentMethods);
                            transaction.Commit();
                            // This call sits after the commit, so it runs only when the insert has
                            // succeeded.
                            HomeController.DTSLTablesList((int)DTSLTableNames.PaymentMethods, session, 0, loginInfo.PlazaID);
                        }
                        message = CommonMessage.SaveMessage;
                    }
                    else if (paymentMethods[0].OrderNumber == newPaymentMethods.OrderNumber)
                    {
                        // The status is left empty, which separates a duplicate from both success
                        // and error replies.
                        message = "[{\"status\":\"\", \"Message\":\"Order number already exists\"}]";
                    }
                    else if (paymentMethods[0].WalletName.ToUpper().Trim() == newPaymentMethods.WalletName.ToUpper().Trim())
                    {
                        // Wallet names are compared after trimming and upper-casing, so " upi" and
                        // "UPI" count as the same name here.
                        message = "[{\"status\":\"\", \"Message\":\"Wallet name already exists\"}]";
                    }
                    // This log entry is written for every non-exception outcome, including the
                    // duplicate replies.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.InsertData, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), "");

                }
                catch (Exception ex)
                {

                    // Any failure in lookup, ID allocation or commit ends here. The client gets a
                    // generic alert and the exception text goes only to the log.
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.InsertDataException, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        #endregion

        #region " Update Payment in database"
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, PaymentMethods paymentMethodsData, bool checkDupli)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionName.LoginInfo), RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionName.LoginInfo);

                    int userID = Convert.ToInt32(loginInfo.UserID);

                    // When checkDupli is false, the duplicate checks are skipped and the posted
                    // values overwrite the stored row directly.
                    if (checkDupli == false)
                    {
                        // The row is loaded by id, and its editable fields and modify stamps are
                        // copied across. AddedBy, AddedDate and the approval fields keep their
                        // stored values.
                        var paymentMethods = session.Get<PaymentMethods>(id);
                        paymentMethods.PaymentMethod = paymentMethodsData.PaymentMethod;
                        paymentMethods.ShortName = paymentMethodsData.ShortName;
                        paymentMethods.IsOnLine = paymentMethodsData.IsOnLine;
                        paymentMethods.IsWallet = paymentMethodsData.IsWallet;
                        paymentMethods.WalletName = paymentMethodsData.WalletName;
                        paymentMethods.OrderNumber = paymentMethodsData.OrderNumber;
                        paymentMethods.Active = paymentMethodsData.Active;
                        paymentMethods.ModifyBy = userID;
                        paymentMethods.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(paymentMethods);
                            transaction.Commit();
                            HomeController.DTSLTablesList((int)DTSLTableNames.PaymentMethods, session, 0, loginInfo.PlazaID);
                            message = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Both counts exclude the row being edited (ID != id), so saving a record
                        // with its own order number or wallet name is not treated as a clash.
                        // Unlike Create, this wallet comparison uses plain equality, with no
                        // trimming or case folding.
                        int dupliOrder = session.Query<PaymentMethods>().Where(x => x.OrderNumber == paymentMethodsData.OrderNumber && x.ID != id).Count();
                        int dupliWallet = session.Query<PaymentMethods>().Where(x => x.WalletName == paymentMethodsData.WalletName && x.ID != id).Count();

                        // The update proceeds only when both counts are zero. Otherwise the
                        // order-number clash is reported before the wallet clash.
                        if (dupliOrder == 0 && dupliWallet == 0)
                        {
                            var paymentMethods = session.Get<PaymentMethods>(id);
                            paymentMethods.PaymentMethod = paymentMethodsData.PaymentMethod;
                            paymentMethods.ShortName = paymentMethodsData.ShortName;
                            paymentMethods.IsOnLine = paymentMethodsData.IsOnLine;
                            paymentMethods.IsWallet = paymentMethodsData.IsWallet;
                            paymentMethods.WalletName = paymentMethodsData.WalletName;
                            paymentMethods.OrderNumber = paymentMethodsData.OrderNumber;
                            paymentMethods.Active = paymentMethodsData.Active;
                            paymentMethods.ModifyBy = userID;
                            paymentMethods.ModifyDate = DateTime.Now;

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(paymentMethods);
                                transaction.Commit();
                                HomeController.DTSLTablesList((int)DTSLTableNames.PaymentMethods, session, 0, loginInfo.PlazaID);
                            }
                            message = CommonMessage.UpdateMessage;
                        }
                        else if (dupliOrder != 0)
                        {
                            message = "[{\"status\":\"\", \"Message\":\"Order number already exists\"}]";
                        }
                        else if (dupliWallet != 0)
                        {

                            message = "[{\"status\":\"\", \"Message\":\"Wallet name already exists\"}]";
                        }
                    }
                    // This entry is logged whether the edit was saved or rejected as a duplicate.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UpdateData, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), "");

                }
                catch (Exception ex)
                {
                    // Any exception, including a failed load of the row by id, produces this alert
                    // and logs the exception text.
                    message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UpdateDataException, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        #endregion

        #region " Save and Update Payment"

        [HttpPost]
        public string SaveUpdatePaymentMethods(int operationType, string jsonData, bool checkDupli)
        {
            // If operationType matches neither Insert nor Update, this empty string is what the
            // caller receives.
            string message = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionName.LoginInfo);
                if (HasRight(loginInfo, RightType.PageWrite) == true)
                {
                    // The whole record, including its ID for updates, comes from the posted JSON
                    // string rather than from model binding.
                    PaymentMethods paymentMethodsData = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymentMethods>(jsonData);
                    switch (operationType)
                    {
                        case (int)DataBaseOperation.Insert:
                            // Create and Edit are called here as ordinary methods. They repeat
                            // their own right check and return their JSON strings, which are
                            // passed through unchanged.
                            message = Create(paymentMethodsData);
                            break;
                        case (int)DataBaseOperation.Update:

                            // The target row is taken from the ID inside the deserialised JSON.
                            message = Edit(paymentMethodsData.ID, paymentMethodsData, checkDupli);
                            break;
                    }
                }
                else
                {
                    message = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this reply includes the exception message itself.
                message = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(LogType.InsertDataException, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), ex.Message);
            }
            return message;
        }

        #endregion

        #region " List of Payment Methods "

        [HttpPost]
        public string GetList()
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Every row is returned, inactive ones included, serialised straight from the
                    // mapped entities.
                    var lstPaymentMethods = session.Query<PaymentMethods>().ToList();
                    json = JsonConvert.SerializeObject(lstPaymentMethods);
                }
                catch (Exception ex)
                {
                    // On failure, json stays empty and the caller receives an empty string, not an
                    // error status.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.SelectDataException, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        #endregion

        #region " Delete Payment Method Name"

        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // The message is declared inside the using block, so the return at the end happens
                // before the session is disposed.
                string message = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionName.LoginInfo);
                    if (HasRight(loginInfo, RightType.PageWrite) == true)
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);

                        var paymentMethods = session.Get<PaymentMethods>(id);
                        // Deletion is logical: the row stays in the table with Active set to 0 and
                        // the modify stamps updated.
                        paymentMethods.Active = 0;
                        paymentMethods.ModifyBy = userID;
                        paymentMethods.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(paymentMethods);
                            transaction.Commit();
                            HomeController.DTSLTablesList((int)DTSLTableNames.PaymentMethods, session, 0, loginInfo.PlazaID);
                            message = CommonMessage.DeleteSatus;
                        }
                        // The delete is logged only when the user had the right and the commit
                        // succeeded.
                        CommonLibrary.CommonLibrary.WriteLog(LogType.DeteleData, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), "");
                    }
                    else
                    {
                        message = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    // A missing id, a failed commit or a failure in the table-list call all
                    // produce this alert.
                    message = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.DeteleDataException, "Payment Methods", HttpContext.Session.GetString(SessionName.UserInfo), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return message;
            }

        }
        #endregion

    }
}
