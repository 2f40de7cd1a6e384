/*
 * Handles the cashup process settings screen: it opens the page and answers its AJAX posts with
 * JSON strings that the client reads by "status" and "Message". SaveUpdateCashup is the entry
 * point for saves and passes the deserialized record to Create or Edit. Both save the record
 * through an NHibernate session, then run raw SQL so that the Active flag of mtamscashupprocess
 * rows follows the comma-separated page IDs sent in ProcessPage. Edit also switches the matching
 * mmodulespage rows for the user's plaza on or off. Delete marks a record inactive, and GetList
 * and GetTamsPageList fill the grid and the page picker.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using LM = RalleLor.TMS.CommonLibrary.CommonLibrary;
using LogType = RalleLor.TMS.CommonLibrary.CommonLibrary.LogType;

using RalleLor.TMS.CommonLibrary.TAMS.Models;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class CashupProcessController : Controller
    {
        public IActionResult Index()
        {
            // The login object is read from session, passed to OpenPage together with the request
            // path, and then stored back under the same key.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult returnPage = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return returnPage;
        }

        [HttpPost]
        public string Create(CashupProcess newCashup)
        {
            LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Without PageWrite the method stops here, before a session is opened, and returns a
            // one-element JSON array with status "noright".
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite)) { return "[{\"status\": \"noright\"}]"; }
            string jsonString = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<CashupProcess> checkList = new List<CashupProcess>();
                    // The name check only runs when the record is not the balance-update one. With
                    // a value of 1, the flag is first cleared on every row, so the new record
                    // becomes the only row holding it and skips the duplicate check. With any
                    // other value, neither step runs and checkList stays empty.
                    if (newCashup.IsPlazaBalanceUpdate == 0)
                    {
                        //check for cashup procecss name
                        checkList = session.Query<CashupProcess>().Where(x => x.Description == newCashup.Description).ToList();
                    }
                    else if (newCashup.IsPlazaBalanceUpdate == 1)
                    {
                        //to make sure only one is true or column value 1
                        var balanceSet = session.CreateSQLQuery(string.Format(@" Update MTAMSCashupProcess set IsPlazaBalanceUpdate=0 ")).List();
                    }

                    // An empty list means no row has the same Description, so the insert goes
                    // ahead. A match returns the duplicate message without writing anything.
                    if (checkList.Count == 0)
                    {
                        //get session info
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The record's IsApproved value is taken straight from the user's
                        // IsApprovalRequired setting.
                        int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The next ID is the current maximum plus one, because the code
                            // assigns IDs itself. On an empty table Max returns null,
                            // Convert.ToInt32(null) gives 0, and the ID becomes 1. With a maximum
                            // of 7 the ID becomes 8.
                            int? maxId = session.Query<CashupProcess>().Max(x => (int?)x.ID);
                            newCashup.ID = (maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1);
                            newCashup.IsApproved = isApprovalRequired;

                            // Approver and approval time are only filled when the user's
                            // IsApprovalRequired value is 1.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newCashup.ApprovedBy = loginInfo.UserID;
                                newCashup.ApprovedDate = DateTime.Now;
                            }
                            newCashup.AddedDate = DateTime.Now;
                            newCashup.AddedBy = loginInfo.UserID;
                            session.SaveOrUpdate(newCashup);

                            //RESET
                            var active = session.CreateSQLQuery(@"UPDATE mtamscashupprocess SET Active = 0").ExecuteUpdate();
                            // These two updates clear Active on every cashup process and then set
                            // it again only for rows whose MPageID is in ProcessPage. After a
                            // save, the listed pages decide which processes are active, whatever
                            // Active value was sent. The list passes through ToSafeIdList, so only
                            // whole numbers reach the SQL text.
                            var activeCashupProcess = session.CreateSQLQuery(@"UPDATE mtamscashupprocess SET Active = 1 WHERE MPageID IN (" + ToSafeIdList(newCashup.ProcessPage) + ")").ExecuteUpdate();
                            transaction.Commit();
                        }
                        jsonString = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        jsonString = CommonMessage.DuplicateMessage;
                    }
                    // The Add log entry is written for both a successful save and a duplicate.
                    LM.WriteLog(LogType.Add, "Cashup Process", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception e)
                {
                    // Any failure in the query or the save ends here and returns a generic alert.
                    // The exception text goes only to the log.
                    jsonString = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    LM.WriteLog(LogType.Add, "Cashup Process", HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return jsonString;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, CashupProcess cashupData, bool checkDupli)
        {
            LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The same PageWrite check as Create. When Edit is reached through SaveUpdateCashup,
            // it is called as a plain method, so this check runs but the anti-forgery attribute,
            // an MVC filter, does not.
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite)) { return "[{\"status\": \"noright\"}]"; }
            string jsonString = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    //get session info
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // The session and the transaction are opened together, so the flag reset, the
                    // record update and all the SQL resets below are committed or rolled back as
                    // one unit.
                    int userId = Convert.ToInt32(loginInfo.UserID);

                    // With a negative ID nothing is read or written, and the initial "Updated
                    // successfully" message is returned.
                    if (cashupData.ID >= 0)
                    {
                        //to make sure only one is true or column value 1
                        if (cashupData.IsPlazaBalanceUpdate == 1)
                        {
                            // Clearing IsPlazaBalanceUpdate on every row before the update keeps
                            // at most one record with the value 1.
                            var balanceSet = session.CreateSQLQuery(string.Format(@" Update MTAMSCashupProcess set IsPlazaBalanceUpdate=0 ")).ExecuteUpdate();
                        }

                        // The existing record must match both ID and MPageID. If the page was
                        // changed on the client, no row matches and the else branch inserts a new
                        // record instead.
                        var singleCashup = session.Query<CashupProcess>().Where(x => x.ID == cashupData.ID && x.MPageID == cashupData.MPageID).SingleOrDefault<CashupProcess>();

                        if (singleCashup != null)
                        {                            
                            // Only these editable fields are copied onto the loaded entity. Added
                            // and approval details stay as they were.
                            singleCashup.Description = cashupData.Description;
                            singleCashup.IsVerificationReq = cashupData.IsVerificationReq;
                            singleCashup.IsPlazaBalanceUpdate = cashupData.IsPlazaBalanceUpdate;
                            singleCashup.AuthoRoleID = cashupData.AuthoRoleID;
                            singleCashup.Active = cashupData.Active;
                            singleCashup.ModifyBy = loginInfo.UserID;
                            singleCashup.ModifyDate = DateTime.Now;
                            session.Update(singleCashup);                            
                        }
                        else
                        {
                            // This uses the same next-ID rule as Create: a null or zero maximum
                            // gives 1, otherwise the maximum plus one.
                            int? maxId = session.Query<CashupProcess>().Max(x => (int?)x.ID);
                            cashupData.ID = Convert.ToInt32(maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1);
                            // The approval fields are set the same way as in Create, but
                            // IsApproved is assigned without a Convert call here.
                            cashupData.IsApproved = loginInfo.IsApprovalRequired;

                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                cashupData.ApprovedBy = loginInfo.UserID;
                                cashupData.ApprovedDate = DateTime.Now;
                            }
                            cashupData.AddedDate = DateTime.Now;
                            cashupData.AddedBy = loginInfo.UserID;
                            session.Save(cashupData);
                        }

                        //get page name
                        TMSModulesPage singlePage = session.Query<TMSModulesPage>().Where(x => x.ID == (cashupData.MPageID)).SingleOrDefault<TMSModulesPage>();
                        // The module page with ID equal to MPageID takes the same Active value as
                        // the cashup record.
                        if (singlePage != null)
                        {
                            singlePage.Active = cashupData.Active;
                            singlePage.ModifyBy = loginInfo.UserID;
                            singlePage.ModifyDate = DateTime.Now;
                            session.Update(singlePage);
                        }
                        else
                        {
                            // This early return leaves the transaction uncommitted, so none of the
                            // earlier changes are committed. The client gets an alert asking it to
                            // check the module page.
                            LM.WriteLog(LogType.EditFail, "Cashup Process", HttpContext.Session.GetString("UserInfo"), "Page not found in mmodule page table");
                            jsonString = "[{\"status\": \"alert\", \"Message\":\"Please check the module page.\"}]";
                            return jsonString;
                        }

                        //RESET
                        string processPages = ToSafeIdList(cashupData.ProcessPage);
                        // The cashup Active flags are reset from the ProcessPage list, the same
                        // way as in Create.
                        var active = session.CreateSQLQuery(@"UPDATE mtamscashupprocess SET Active = 0").ExecuteUpdate();
                        var activeCashupProcess = session.CreateSQLQuery(@"UPDATE mtamscashupprocess SET Active = 1 WHERE MPageID IN (" + processPages + ")").ExecuteUpdate();
                        // Then the module pages of module 3, groups 5 to 8, for the current plaza
                        // are all turned off. Only those whose PageID is in the same list are
                        // turned back on. Here the list is matched against PageID, while the
                        // cashup table uses MPageID.
                        var activeModulePageReset = session.CreateSQLQuery(@" Update mmodulespage SET Active = 0 WHERE PlazaID = " + loginInfo.PlazaID + " AND ModuleID = 3 AND GroupID IN (5,6,7,8)").ExecuteUpdate();
                        var activeModulePage = session.CreateSQLQuery(@" Update mmodulespage SET Active = 1 WHERE PageID IN( " + processPages + ") AND PlazaID = " + loginInfo.PlazaID + " AND ModuleID = 3 AND GroupID IN (5,6,7,8)").ExecuteUpdate();
                        // The commit comes only after the entity updates and all four SQL
                        // statements have run, so a failure in any of them goes to the catch and
                        // rolls everything back.
                        transaction.Commit();
                        jsonString = CommonMessage.UpdateMessage;
                        LM.WriteLog(LogType.Edit, "Cashup Process", HttpContext.Session.GetString("UserInfo"));
                    }
                }
                catch (Exception e)
                {
                    // Rollback undoes the flag clearing, the entity update or insert, and the
                    // resets. The client only sees "Could not update."
                    transaction.Rollback();
                    jsonString = "[{\"status\": \"alert\", \"Message\":\"Could not update.\"}]";
                    LM.WriteLog(LogType.EditFail, "Cashup Process", HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return jsonString;

        }

        [HttpPost]
        public string SaveUpdateCashup(int operationType, string jsonData, bool checkDupli)
        {
            string jsonString = string.Empty;
            try
            {
                // The right is checked once here, and again inside Create or Edit, which read the
                // same session key.
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    //to get linfoclass Object
                    CashupProcess newCashup = JsonConvert.DeserializeObject<CashupProcess>(jsonData);

                    // Only the Add and Edit codes are handled. Any other value leaves jsonString
                    // empty, and an empty string is returned.
                    switch (operationType)
                    {
                        case (int)CommonEnum.OperationType.Add:
                            jsonString = Create(newCashup);
                            break;
                        case (int)CommonEnum.OperationType.Edit:
                            // The checkDupli value from the request is passed through to Edit
                            // unchanged.
                            jsonString = Edit(newCashup.ID, newCashup, checkDupli);
                            break;
                    };
                }
                else { jsonString = "[{\"status\": \"noright\"}]"; }
            }
            catch (Exception e)
            {
                // Unlike the other handlers, this message includes the exception text in the
                // response.
                jsonString = "[{\"status\": \"warning\", \"Message\":\"Error  " + e.Message + "\"}]";
                LM.WriteLog(LogType.AddEditFail, "Cashup Process", HttpContext.Session.GetString("UserInfo"), e.Message);
            }

            return jsonString;
        }

        [HttpPost]
        public string GetList()
        {
            string jsonString = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The column aliases must match property names of ShowCashupProcessDetail,
                    // because AliasToBean fills properties by alias. The users subquery is grouped
                    // by UId so that each record joins to at most one user row. Both joins are
                    // outer joins, so records without a page or a user are still listed.
                    IQuery myquery = session.CreateSQLQuery(@"SELECT  m.ID, m.Description as ProcessName, m.MPageID as ProcessPage, m.AuthoRoleID, m.IsVerificationReq, m.IsPlazaBalanceUpdate, m.IsApproved, m.Active, modulepage.pagename as ProcessPageName, u.UserFullName AS AddedBy
                                                            FROM mtamscashupprocess m
                                                            LEFT OUTER JOIN mmodulespage modulepage ON m.MPageID = modulepage.ID
                                                            LEFT OUTER JOIN (SELECT UId, UserFullName FROM users group by UId ) as u ON m.AddedBy = u.UId;")
                            .SetResultTransformer(Transformers.AliasToBean<ShowCashupProcessDetail>());
                    IList<ShowCashupProcessDetail> showOperationDetailsList = myquery.List<ShowCashupProcessDetail>();

                    var operationDetails = showOperationDetailsList.ToList<ShowCashupProcessDetail>();
                    List<ShowCashupProcessDetail> oList = showOperationDetailsList.ToList<ShowCashupProcessDetail>();
                    foreach (ShowCashupProcessDetail lstData in operationDetails)
                    {
                        // These display fields are derived in code. Description copies
                        // ProcessName, and any nonzero flag is shown as "Yes", so 0 gives "No" and
                        // 1 or 2 give "Yes".
                        lstData.Description = lstData.ProcessName;
                        lstData.VerificationRequire = lstData.IsVerificationReq == 0 ? "No" : "Yes";
                        lstData.BalanceUpdate = lstData.IsPlazaBalanceUpdate == 0 ? "No" : "Yes";
                        // A row with ID 0 is always reported as active. Other rows keep their
                        // stored Active value.
                        lstData.Active = lstData.ID == 0 ? 1 : lstData.Active;
                    }
                    // The list is serialized as a JSON array. If the query fails, the error is
                    // logged and an empty string is returned instead.
                    jsonString = JsonConvert.SerializeObject(operationDetails);
                }
                catch (Exception e)
                {
                    LM.WriteLog(LogType.DetailFetchFail, "Cashup Process", HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // The record is not removed. It is set inactive with the modifier and the time
                // stamped.
                string jsonString = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";               

                try
                {
                    //get session info
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {

                        int userId = Convert.ToInt32(loginInfo.UserID);

                        // The record is loaded by primary key alone.
                        CashupProcess singleCashup = session.Get<CashupProcess>(id);
                        singleCashup.Active = 0;
                        singleCashup.ModifyBy = userId;
                        singleCashup.ModifyDate = (DateTime?)DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // Only this save is inside the transaction, which is committed before
                            // the module page update below runs.
                            session.Save(singleCashup);
                            transaction.Commit();
                            jsonString = CommonMessage.DeleteSatus;
                        }

                        // singleCashup.Active is 0 at this point, so this turns off the module-3
                        // page with the same PageID for the user's plaza.
                        var ModulePage = session.CreateSQLQuery(" UPDATE mmodulespage SET Active = " + singleCashup.Active + " WHERE PageID = " + singleCashup.MPageID + " AND PlazaID = " + loginInfo.PlazaID + " AND ModuleID = 3").ExecuteUpdate();

                        // The Delete log entry is written after the module page update, so it is
                        // not written if that update throws.
                        LM.WriteLog(LogType.Delete, "Cashup Process", HttpContext.Session.GetString("UserInfo"));
                    }
                    else { jsonString = "[{\"status\": \"noright\"}]"; }

                }
                catch (Exception e)
                {
                    // A missing record or any failure in the save or the page update returns "No
                    // delete." and logs the exception message.
                    jsonString = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    LM.WriteLog(LogType.DeleteFail, "Cashup Process", HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    session.Close();
                }

                return jsonString;
            }
        }

        [HttpPost]
        public string GetTamsPageList()
        {
            string jsonString = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Only active pages of module 3 are returned. PageCode is aliased to
                    // ProcessPage and PageName to ProcessPageName, so the same detail type as
                    // GetList can hold the rows.
                    IQuery myquery = session.CreateSQLQuery(@"  SELECT  m.ID, m.PageName ProcessPageName, m.PageCode ProcessPage
                                                                FROM mmodulespage m
                                                                WHERE  m.ModuleID = 3 AND m.Active = 1").SetResultTransformer(Transformers.AliasToBean<ShowCashupProcessDetail>());
                    IList<ShowCashupProcessDetail> showOperationDetailsList = myquery.List<ShowCashupProcessDetail>();

                    var operationDetails = showOperationDetailsList.ToList<ShowCashupProcessDetail>();
                    List<ShowCashupProcessDetail> oList = showOperationDetailsList.ToList<ShowCashupProcessDetail>();

                    // Errors are swallowed without logging, and the caller then gets an empty
                    // string rather than a JSON array.
                    jsonString = JsonConvert.SerializeObject(operationDetails);
                }
                catch (Exception)
                {
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        /// <summary>
        /// Turns a comma-separated string into a list of integers for use in SQL IN clauses,
        /// dropping any part that is not a whole number. For example, "3, x,5" gives "3,5":
        /// int.TryParse accepts " 3" with its space and rejects "x". A null or empty input gives an
        /// empty string.
        /// </summary>
        private static string ToSafeIdList(string ids)
        {
            List<int> idList = new List<int>();
            if (!string.IsNullOrEmpty(ids))
            {
                foreach (string part in ids.Split(','))
                {
                    if (int.TryParse(part, out int pageId))
                    {
                        idList.Add(pageId);
                    }
                }
            }
            return string.Join(",", idList);
        }

    }

    /// <summary>
    /// A plain holder of denomination fields with no behavior. Nothing in this controller creates
    /// or reads it.
    /// </summary>
    class ShowCashupDenomination
    {
        public long TCBHID { get; set; }
        public int DeniminationID { get; set; }
        public string DenoShortDesc { get; set; }
        public Decimal DenominationCount { get; set; }
        public Decimal Amount { get; set; }
        public string CurrencyType { get; set; }
        public int CurrencyTypeID { get; set; }
        
    }
}
