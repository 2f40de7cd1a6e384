/*
 * Serves the point-of-sale pass recharge screen: it renders the page, returns recharge rows and
 * one account's details as JSON, and saves a recharge. Each action reads the logged-in user's
 * LoginInfo from the session as JSON and limits its queries to that user's project and plaza. A
 * save inserts the transaction, then its payment rows, then raises the account balance, then
 * lowers each sundry balance, all inside one NHibernate transaction that is committed only after
 * every step has run. Failures are logged and returned as an empty string or an alert message
 * rather than as an error response.
 */
using Microsoft.AspNetCore.Mvc;
using NHibernate.Criterion;
using NHibernate;
using NHibernate.Linq;
using Microsoft.Extensions.Hosting;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.POS;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using s = af;
    using ISession = NHibernate.ISession;
    using SessionExtensions = RalleLor.TMS.Web.Controllers.SessionExtensions;

    public class PassRechargeController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            // OpenPage receives the view, the login info and the request path, and its result is
            // what the action returns.
            IActionResult page = new HelperController().OpenPage(View(), loginfo, Request.Path.ToString());
            // Writes the LoginInfo object back to the session after OpenPage, so the session holds
            // the object as it stands after that call.
            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginfo);
            return page;



        }
        [HttpPost]
        public string GetList()
        {
            // Stays empty if anything throws, so the client then receives an empty string instead
            // of a JSON array.
            string Id = "";
            LoginInfo loginfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // The plaza ID is appended to the end of the query text held in s.guf.s, so
                    // that text must end where a plaza value is expected.
                    string qry = s.guf.s + loginfo.PlazaID + " ";
                    // AliasToBean fills each ShowPassRechargeDtl property from the result column
                    // with the same alias, so the column aliases in the SQL must match the
                    // property names.
                    IQuery qr = session.CreateSQLQuery(qry).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(ShowPassRechargeDtl)));
                    IList<ShowPassRechargeDtl> list = qr.List<ShowPassRechargeDtl>();
                    List<ShowPassRechargeDtl> Plaza = list.ToList();

                    Id = Newtonsoft.Json.JsonConvert.SerializeObject(Plaza);
                }
            }
            catch (Exception ex)
            {

                CommonLibrary.WriteLog(LogType.Error, "POS Pass Recharge", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return Id;
        }
        [HttpPost]
        public string GetEditDetails(int PassId, int AccountId)
        {
            // The session is opened outside the try, so an exception while opening it is not
            // caught below and reaches the caller.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string json = string.Empty;
                EditRechargeInfo _editrec = new EditRechargeInfo();
                LoginInfo loginfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                try
                {

                    // The account ID is appended to the query text, followed by project and plaza
                    // conditions on the PAVL alias, so that text must end in an open account
                    // comparison.
                    IQuery qr1 = session.CreateSQLQuery(s.gtp.s + AccountId + " And PAVL.ProjectID=" + loginfo.ProjectID + " And PAVL.PlazaID=" + loginfo.PlazaID + " ").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(VehicleList)));
                    IList<VehicleList> List = qr1.List<VehicleList>();
                    _editrec.VehicleDetail = List.ToList();

                    // Issue details use the same pattern, with the project and plaza conditions
                    // placed on the PT alias.
                    IQuery qr2 = session.CreateSQLQuery(s.gub.s + AccountId + " And PT.ProjectID=" + loginfo.ProjectID + " And PT.PlazaID=" + loginfo.PlazaID + " ").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(IssueDtl)));
                    IList<IssueDtl> List1 = qr2.List<IssueDtl>();
                    _editrec.IssueDetail = List1.ToList();

                    // Orders the recharge history newest first by PT.AddedDate, so the Take(5)
                    // below keeps the five most recent rows, although every row is still fetched.
                    IQuery qr3 = session.CreateSQLQuery(s.guc.s + AccountId + " And PT.ProjectID=" + loginfo.ProjectID + " And PT.PlazaID=" + loginfo.PlazaID + "  order by PT.AddedDate desc ").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(RechDtl)));
                    IList<RechDtl> List3 = qr3.List<RechDtl>();
                    _editrec.RechDetail = List3.Take(5).ToList();

                    


                    json = Newtonsoft.Json.JsonConvert.SerializeObject(_editrec);
                    // Strips the midnight time part that the serializer writes for date values, so
                    // a value serialized as a date followed by T00:00:00 reaches the client as the
                    // bare date; any other string containing that text is cut the same way.
                    json = json.Replace("T00:00:00", ""); 
                }
                catch (Exception ex)
                {

                    CommonLibrary.WriteLog(LogType.Error, "POS Pass Recharge Get Edit Details", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                return json;
            }
        }
        [HttpPost]
        public string SaveRechargeDetails(string jsonData, string sundryAmtInfoJson, string CardNo)
        {
            // Default result, replaced by CommonMessage.SaveMessage after a commit, by
            // DuplicateMessage for a repeated ID, or by the alert text in the catch.
            string passMsg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // One timestamp string is used as ModifyDate in both update statements, so the account
            // and sundry rows carry the same time.
            string currentDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // k marks the last finished step: 1 after the transaction row is merged, 2 after the
            // payments, 3 after the account balance, 4 after the sundries; only at 4 is the
            // transaction committed.
            int k = 0;
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // Every double quote is stripped from the posted text before it is parsed into
                    // a PassIssue.
                    var newPass = Newtonsoft.Json.JsonConvert.DeserializeObject<PassIssue>(jsonData.Replace("\"", ""));
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    // Builds the ID from the first digit of ProjectID, the first digit of PlazaID,
                    // "00" and the time as yyMMddHHmmss; for project 3 and plaza 12 it starts
                    // "3100" followed by twelve time digits, sixteen digits in all, which fits in
                    // a long.
                    string TransactionId = loginInfo.ProjectID.ToString().Substring(0, 1) + loginInfo.PlazaID.ToString().Substring(0, 1) + "00" + DateTime.Now.ToString("yyMMddHHmmss");
                    newPass.TransactionID = Convert.ToInt64(TransactionId);

                    // Two saves in the same second with the same leading digits produce the same
                    // ID, and the second finds the first here and returns DuplicateMessage without
                    // writing anything.
                    List<PassIssue> p = session.Query<PassIssue>().Where(x => x.TransactionID == newPass.TransactionID).ToList();
                    if (p.Count == 0)
                    {
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            newPass.ProjectID = loginInfo.ProjectID;
                            newPass.PlazaID = loginInfo.PlazaID;
                            // Convert.ToInt64 turns a missing session value into 0, while
                            // non-numeric text throws and ends in the alert message.
                            newPass.OperationShiftNumber = Convert.ToInt64(HttpContext.Session.GetString("POSOperationShiftNo"));
                            newPass.TransactionDate = DateTime.Now;
                            newPass.AddedDate = DateTime.Now;
                            newPass.AddedBy = loginInfo.UserID;
                            // The object returned by Merge is not kept, so the following steps
                            // read AccountID and PaidAmount from newPass itself.
                            session.Merge(newPass);
                            k = 1;
                            if (k == 1)
                            {
                                CommonLibrary.WriteLog(LogType.Insert, "POS Pass Recharge", HttpContext.Session.GetString("UserInfo"), "POS Transaction inserted successfully in POSTransactions Table For TransactionID " + TransactionId + " And OperationShiftNumber " + newPass.OperationShiftNumber, 1);
                                // Parses the payment rows with quotes stripped in the same way;
                                // the same text is parsed again for the sundry step.
                                var sundryAmtInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TranPaymentDetails>>(sundryAmtInfoJson.Replace("\"", ""));
                                foreach (var items in sundryAmtInfoList)
                                {
                                    // Takes the largest existing payment ID for this project and
                                    // plaza, queried again for each item, and the next line turns
                                    // it into the next ID: a maximum of 41 gives 42, and none or 0
                                    // gives 1.
                                    long? maxID = session.Query<TranPaymentDetails>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => (long?)x.ID);

                                    // If maxID is null or 0, start at 1
                                    maxID = (maxID == null || maxID == 0) ? 1 : Convert.ToInt32(maxID) + 1;

                                    items.ID = (long)maxID;
                                    items.PlazaID = loginInfo.PlazaID;
                                    items.ProjectID = loginInfo.ProjectID;
                                    // Ties each payment row to the new transaction and account.
                                    items.TransactionID = Convert.ToInt64(TransactionId);
                                    items.AccountID = Convert.ToInt32(newPass.AccountID);

                                    TranPaymentDetails pay = session.Merge(items);
                                }
                                k = 2;
                                CommonLibrary.WriteLog(LogType.Insert, "POS Transaction Payment Details", HttpContext.Session.GetString("UserInfo"), "POS Transaction Payment Details inserted successfully in POSTranPaymentDetails Table For AccountID " + newPass.AccountID, 1);
                            }
                            if (k == 2)
                            {
                                // Indexing [0] below throws if no account matches this ID, project
                                // and plaza, which sends control to the catch before any commit.
                                var CurrentBalance = session.Query<UsersAccount>().Where(x => x.ID == newPass.AccountID && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Select(x => x.CurrentBalance).ToList();
                                // The new balance is the stored balance plus the amount paid, so
                                // 200 plus 500 gives 700.
                                var currentBalance = Convert.ToDecimal(CurrentBalance[0] + newPass.PaidAmount);

                                string query = "Update posusersaccount set CurrentBalance=:currentBalance, ModifyBy=:modifyBy, ModifyDate=:modifyDate where AccountID=:accountId and ProjectID=:projectId and PlazaID=:plazaId ";
                                int i = session.CreateSQLQuery(query)
                                    .SetParameter("currentBalance", currentBalance)
                                    .SetParameter("modifyBy", loginInfo.UserID)
                                    .SetParameter("modifyDate", currentDateTime)
                                    .SetParameter("accountId", newPass.AccountID)
                                    .SetParameter("projectId", loginInfo.ProjectID)
                                    .SetParameter("plazaId", loginInfo.PlazaID)
                                    .ExecuteUpdate();
                                k = 3;
                                CommonLibrary.WriteLog(LogType.Update, "POS Users Account", HttpContext.Session.GetString("UserInfo"), "Current Balance updated successfully in POSUsersAccount Table For AccountID " + newPass.AccountID, 1);
                            }
                            if (k == 3)
                            {
                                // Each payment item lowers the balance of the sundry it names by
                                // its amount, so 1000 minus 250 leaves 750; a sundry that is not
                                // found makes balanceAmt[0] throw.
                                var sundryAmtInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TranPaymentDetails>>(sundryAmtInfoJson.Replace("\"", ""));
                                foreach (var itemsQ in sundryAmtInfoList)
                                {
                                    var balanceAmt = session.Query<SundryList>().Where(x => x.ID == itemsQ.SuandryID && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Select(x => x.BalanceAmt).ToList();
                                    var balanceAmt1 = Convert.ToDecimal(balanceAmt[0] - itemsQ.Amount);

                                    string query1 = "Update possundrylist set BalanceAmt=:balanceAmt, ModifyBy=:modifyBy, ModifyDate=:modifyDate where SundryID=:sundryId and ProjectID=:projectId and PlazaID=:plazaId ";
                                    int i1 = session.CreateSQLQuery(query1)
                                        .SetParameter("balanceAmt", balanceAmt1)
                                        .SetParameter("modifyBy", loginInfo.UserID)
                                        .SetParameter("modifyDate", currentDateTime)
                                        .SetParameter("sundryId", itemsQ.SuandryID)
                                        .SetParameter("projectId", loginInfo.ProjectID)
                                        .SetParameter("plazaId", loginInfo.PlazaID)
                                        .ExecuteUpdate();
                                    CommonLibrary.WriteLog(LogType.Update, "POS Sundry List", HttpContext.Session.GetString("UserInfo"), "Balance Amount updated successfully in POSSundryList Table For SundryID " + itemsQ.SuandryID, 1);
                                }
                                k = 4;
                            }
                            if (k == 4)
                            {
                                // Commits the transaction row, the payment rows and both balance
                                // updates together.
                                transaction.Commit();
                                passMsg = CommonMessage.SaveMessage;
                                CommonLibrary.WriteLog(LogType.Insert, "POS Pass Recharge", HttpContext.Session.GetString("UserInfo"), "", 1);

                                // Called only after a successful commit, passing the open session
                                // and the user's plaza ID.
                                HomeController.DTSLTablesList(28, session, 0, loginInfo.PlazaID);
                            }
                        }
                    }
                    else
                    {
                        passMsg = CommonMessage.DuplicateMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown before Commit leaves the transaction uncommitted when its
                // using block is disposed, and the client receives this alert while ex.Message is
                // logged.
                passMsg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.WriteLog(LogType.Insert, "POS Pass Recharge", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return passMsg;
        }
    }
}
