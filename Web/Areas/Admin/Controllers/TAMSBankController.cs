/*
 * Manages TAMSBank bank-account records through NHibernate: it renders the admin page, creates,
 * edits and lists records, and deactivates them, and each write action returns a JSON-style status
 * string to the client. Every action reads the LoginInfo object stored in session as JSON, and
 * write actions check the PageWrite right through HelperController. Each action opens its own
 * NHibernate session, collects timestamped lines in a StringBuilder and passes them to WriteLog at
 * the end. Behaviour branches on loginInfo.ProjectTypeID: type 1 works on the logged-in plaza
 * only, while type 2 stamps a new record for every plaza decoded from jsonDataPlaza.
 * SaveUpdateTamsBank deserializes the posted record and dispatches it to Create or Edit, and
 * Delete sets Active to 0 instead of removing the row.
 */
#region Namespace
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Areas.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

#endregion Namespace

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class TAMSBankController : Controller
    {
        #region Page Load

        /// <summary>
        /// Reads LoginInfo from session and lets HelperController.OpenPage choose the result for
        /// the current request path. It then stores the same object back as JSON, so any change
        /// made to it during OpenPage is kept for later requests.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult page = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);

            return page;
        }

        #endregion Page Load

        #region Post Method

        /// <summary>
        /// Saves a new bank record and returns a status string. The right check runs before any
        /// session is opened, so a user without PageWrite gets the literal noright payload and
        /// nothing touches the database. Duplicate checks, audit stamping and saving all run inside
        /// one transaction that is committed or rolled back as a whole.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(TAMSBank newTamsBank, string jsonDataPlaza)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string status = string.Empty;
            StringBuilder log = new StringBuilder();
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        log.AppendLine()
                            .AppendFormat("{0}  Process : create new bank in TAMS [Project type = {1}]",
                                DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);

                        // Only one record with BC equal to 2 may exist in the whole table, because
                        // the query has no project or plaza filter. For example, if any project
                        // already has a BC 2 row, a second BC 2 create returns the alert for every
                        // project type. The early return leaves the transaction uncommitted, and
                        // nothing has been saved at that point.
                        if (newTamsBank.BC == 2)
                        {
                            var cashBankList = session.Query<TAMSBank>().Where(x => x.BC == 2).ToList();
                            if (cashBankList.Count > 0)
                            {
                                log.AppendLine().
                                       AppendFormat("{1} bank and type ={0} is already exist.",
                                       newTamsBank.BC, DateTime.Now.ToString("HH:mm:ss.fff"));
                                return "[{\"status\": \"alert\", " +
                                       "\"Message\":\"The record already exists. Please modify or delete your entry. \"}]";
                            }
                        }

                        // For project type 1, a record counts as a duplicate if its account number
                        // exists anywhere in the table. It also counts if a row already has the
                        // same ID, BATypeID and MTTTBAID together.
                        if (loginInfo.ProjectTypeID == 1)
                        {
                            var bankAcno = session.Query<TAMSBank>()
                                .Where(x => (x.BankAccountNo == newTamsBank.BankAccountNo)
                                            || (x.ID == newTamsBank.ID && x.BATypeID == newTamsBank.BATypeID
                                                && x.MTTTBAID == newTamsBank.MTTTBAID))
                                .ToList();
                            if (bankAcno.Count == 0)
                            {
                                // IsApproved is copied straight from the login's
                                // IsApprovalRequired flag. When that flag is 1, the approver and
                                // approval date are set to the current user and time.
                                newTamsBank.IsApproved = loginInfo.IsApprovalRequired;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    newTamsBank.ApprovedBy = loginInfo.UserID;
                                    newTamsBank.ApprovedDate = DateTime.Now;
                                }
                                newTamsBank.AddedDate = DateTime.Now;
                                newTamsBank.AddedBy = loginInfo.UserID;
                                // PlazaID and CPlazaID both take the login plaza here. In the type
                                // 2 branch, only CPlazaID keeps the login plaza and PlazaID comes
                                // from each target plaza.
                                newTamsBank.PlazaID = loginInfo.PlazaID;
                                newTamsBank.ProjectID = loginInfo.ProjectID;
                                newTamsBank.CPlazaID = loginInfo.PlazaID;
                                session.Save(newTamsBank);

                                log.AppendLine().AppendFormat("{4}  bank account no : {0} and type: {1} is created on plaza: {2}] [Created from plaza: {3}", newTamsBank.BankAccountNo, newTamsBank.BC, newTamsBank.PlazaID, loginInfo.PlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                status = CommonMessage.SaveMessage;
                            }
                            else
                            {
                                log.AppendLine()
                                    .AppendFormat("{3}   bank account no: {0} and type: {1} is already exits] [Created from plaza : {2}]",
                                                    newTamsBank.BankAccountNo, newTamsBank.BC,
                                                    newTamsBank.PlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                status = CommonMessage.DuplicateMessage;
                            }
                        }
                        else if (loginInfo.ProjectTypeID == 2)
                        {
                            // All double-quote characters are removed from jsonDataPlaza before it
                            // is parsed into HoPlaza entries. Each entry supplies the DPlazaID and
                            // Status used in the loop below. A null jsonDataPlaza throws here,
                            // which ends in the catch block: the transaction is rolled back and
                            // the method returns CommonMessage.Failed.
                            List<HoPlaza> hoPlaza = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));

                            var bankAcno = session.Query<TAMSBank>()
                                .Where(x => (x.BankAccountNo == newTamsBank.BankAccountNo
                                        && x.ProjectID == loginInfo.ProjectID)
                                        || (x.ID == newTamsBank.ID && x.BATypeID == newTamsBank.BATypeID
                                        && x.MTTTBAID == newTamsBank.MTTTBAID)).ToList();
                            if (bankAcno.Count == 0)
                            {
                                // The same newTamsBank object is re-stamped for every plaza before
                                // Merge, so only PlazaID and Active change between iterations.
                                // Merge works on the values the object holds at each call. An
                                // empty plaza list saves nothing but still reports SaveMessage.
                                foreach (var plaza in hoPlaza)
                                {
                                    newTamsBank.IsApproved = loginInfo.IsApprovalRequired;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        newTamsBank.ApprovedBy = loginInfo.UserID;
                                        newTamsBank.ApprovedDate = DateTime.Now;
                                    }
                                    newTamsBank.AddedDate = DateTime.Now;
                                    newTamsBank.AddedBy = loginInfo.UserID;
                                    newTamsBank.PlazaID = plaza.DPlazaID;
                                    newTamsBank.ProjectID = loginInfo.ProjectID;
                                    newTamsBank.CPlazaID = loginInfo.PlazaID;
                                    newTamsBank.Active = plaza.Status;
                                    session.Merge(newTamsBank);

                                    log.AppendLine().AppendFormat("{4} bank account no : {0} and type: {1} is created on plaza: {2}] [Created from plaza : {3}]",
                                                    newTamsBank.BankAccountNo, newTamsBank.BC, newTamsBank.PlazaID,
                                            loginInfo.PlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                }
                                status = CommonMessage.SaveMessage;
                            }
                            else
                            {
                                log.AppendLine()
                                    .AppendFormat("{3} bank account no : {0} and type: {1} is already exits] [Created from plaza: {2}]", newTamsBank.BankAccountNo, newTamsBank.BC, newTamsBank.PlazaID, DateTime.Now.ToString("HH:mm:ss.fff"));
                                status = CommonMessage.DuplicateMessage;
                            }
                        }

                        // Commit also runs on the duplicate paths, where nothing has been saved. A
                        // ProjectTypeID other than 1 or 2 matches neither branch, so it commits
                        // nothing and returns an empty status string.
                        transaction.Commit();
                        WriteLog(LogType.Save, "TAMS Bank", HttpContext.Session.GetString("UserInfo"),
                            log.ToString(), 1);
                    }
                    catch (Exception exc)
                    {
                        // Any exception, including one thrown by Commit itself, rolls back every
                        // Save or Merge made in this call and logs the full exception text under
                        // the Error type.
                        transaction.Rollback();

                        WriteLog(LogType.Error, "TAMS Bank",
                            HttpContext.Session.GetString("UserInfo"),
                            exc.ToString(), 1);

                        status = CommonMessage.Failed;
                    }
                    finally
                    {
                        // The session is closed here whether the work succeeded or failed, before
                        // the using blocks dispose the transaction and then the session.
                        session.Close();
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Updates an existing record and returns a status string. The checkDupli flag chooses
        /// between updating directly and first checking that the account number is unused. The row
        /// to change is found by id, by the BATypeID and PlazaID carried in tamsBankData, and by
        /// the login's ProjectID.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, TAMSBank tamsBankData, bool checkDupli, string jsonDataPlaza)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string status = "[{\"status\": \"success\", " +
                            "\"Message\":\"Updated successfully.\"}]";
            StringBuilder log = new StringBuilder();
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(loginInfo.UserID);

                    log.AppendLine()
                        .AppendFormat("{0} Process start :: update tams bank. Project type = {1}]",
                            DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);

                    // Without the duplicate check, the record's editable fields are overwritten
                    // with the posted values. Fields that are not copied keep their stored values,
                    // such as PlazaID, ProjectID, MTTTBAID, the approval fields and the Added
                    // fields.
                    if (checkDupli == false)
                    {
                        var admBank = session.Query<TAMSBank>()
                            .Where(x => x.ID.Equals(id)
                                   && x.BATypeID.Equals(tamsBankData.BATypeID)
                                   && x.PlazaID.Equals(tamsBankData.PlazaID)
                                   && x.ProjectID.Equals(loginInfo.ProjectID)
                                   ).FirstOrDefault();

                        admBank.BATypeID = tamsBankData.BATypeID;
                        admBank.BC = tamsBankData.BC;
                        admBank.BankAccountNo = tamsBankData.BankAccountNo;
                        admBank.AccountLimit = tamsBankData.AccountLimit;
                        admBank.OpeningBalance = tamsBankData.OpeningBalance;
                        admBank.CurrentBalance = tamsBankData.CurrentBalance;
                        admBank.Active = tamsBankData.Active;
                        admBank.ModifyBy = userId;
                        admBank.ModifyDate = DateTime.Now;
                        // A transaction is opened only around the Save. Edits to the loaded entity
                        // are written to the database when Commit flushes the session.
                        using (NHibernate.ITransaction transaction = session.BeginTransaction())
                        {

                            session.Save(admBank);
                            transaction.Commit();
                            status = CommonMessage.UpdateMessage;
                            log.AppendLine()
                                .AppendFormat("{3}  account no: {0}, current balance: {1}, and active: {2} is updated]",
                                    tamsBankData.BankAccountNo, tamsBankData.CurrentBalance, tamsBankData.Active, DateTime.Now.ToString("HH:mm:ss.fff"));
                        }
                    }
                    else
                    {
                        // The account-number check covers the whole table, with no project or
                        // plaza filter, and it includes the record being edited. For example,
                        // editing record 5 with checkDupli set to true while keeping its own
                        // account number finds record 5 itself. The count is then 1, so the method
                        // returns DuplicateMessage and nothing is updated.
                        var chkData = session.Query<TAMSBank>().Where(x => x.BankAccountNo == tamsBankData.BankAccountNo).ToList();
                        if (chkData.Count() == 0)
                        {
                            // This is the same lookup and field copy as in the unchecked branch.
                            // It runs only after no row with the posted account number was found.
                            var admBank = session.Query<TAMSBank>()
                           .Where(x => x.ID.Equals(id)
                                  && x.BATypeID.Equals(tamsBankData.BATypeID)
                                  && x.PlazaID.Equals(tamsBankData.PlazaID)
                                  && x.ProjectID.Equals(loginInfo.ProjectID)
                                  ).FirstOrDefault();
                            admBank.BATypeID = tamsBankData.BATypeID;
                            admBank.BC = tamsBankData.BC;
                            admBank.BankAccountNo = tamsBankData.BankAccountNo;
                            admBank.AccountLimit = tamsBankData.AccountLimit;
                            admBank.OpeningBalance = tamsBankData.OpeningBalance;
                            admBank.CurrentBalance = tamsBankData.CurrentBalance;
                            admBank.Active = tamsBankData.Active;
                            admBank.ModifyBy = userId;
                            admBank.ModifyDate = DateTime.Now;
                            using (NHibernate.ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(admBank);
                                transaction.Commit();
                            }

                            status = CommonMessage.UpdateMessage;
                            log.AppendLine()
                                .AppendFormat("{3} account no : {0}, current balance {1}, and active {2} is updated]",
                                    tamsBankData.BankAccountNo, tamsBankData.CurrentBalance, tamsBankData.Active, DateTime.Now.ToString("HH:mm:ss.fff"));
                        }
                        else
                        {
                            // When the account number is a duplicate, no transaction is opened,
                            // and the duplicate result is still written under LogType.Update
                            // below.
                            status = CommonMessage.DuplicateMessage;
                            log.AppendLine()
                                .AppendFormat("{1}  account no: {0} is already exist.][record not updated]",
                                    tamsBankData.BankAccountNo, DateTime.Now.ToString("HH:mm:ss.fff"));
                        }
                    }

                    // One log entry per call holds all the timestamped lines, whether the record
                    // was updated or rejected as a duplicate.
                    WriteLog(LogType.Update, "TAMS Bank",
                               HttpContext.Session.GetString("UserInfo"),
                               log.ToString(), 1);
                }
                catch (Exception exc)
                {
                    // Any exception from the lookup, the field assignments or the commit ends
                    // here. It replaces the status with the Not Update alert and logs the
                    // exception text as UpdateError.
                    status = "[{\"status\": \"alert\", " +
                            "\"Message\":\"Not Update.\"}]";
                    WriteLog(LogType.UpdateError, "TAMS Bank",
                               HttpContext.Session.GetString("UserInfo"),
                               exc.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return status;
        }

        #region post common method

        /// <summary>
        /// This is the common POST entry point: jsonData is deserialized into a TAMSBank and sent
        /// to Create when operationType is 1 or to Edit when it is 2. Any other operationType
        /// leaves the status empty. Create and Edit are called here as ordinary methods, so their
        /// HttpPost and ValidateAntiForgeryToken attributes are not applied on this path, but their
        /// own HasRight checks run again.
        /// </summary>
        [HttpPost]
        public string SaveUpdateTamsBank(int operationType, string jsonData, bool checkDupli, string jsonDataPlaza)
        {
            string status = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session
                    .GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    var tamsBankObj = JsonConvert
                        .DeserializeObject<TAMSBank>(jsonData);


                    // For an edit, the record ID is taken from the deserialized object.
                    // jsonDataPlaza is passed through unchanged.
                    switch (operationType)
                    {
                        case 1:
                            status = Create(tamsBankObj, jsonDataPlaza);
                            break;

                        case 2:
                            status = Edit(tamsBankObj.ID, tamsBankObj, checkDupli, jsonDataPlaza);
                            break;
                    }
                }
                else
                {
                    status = "[{\"status\": \"noright\"}]";
                    WriteLog(LogType.Error, "TAMS Bank",
                        HttpContext.Session.GetString("UserInfo"),
                        "You have no rights for transaction.",
                        1);
                }
            }
            catch (Exception exc)
            {
                // A deserialization error or any exception that escapes Create or Edit is logged
                // as Error, and the method returns CommonMessage.Failed.
                status = CommonMessage.Failed;
                WriteLog(LogType.Error, "TAMS Bank",
                    HttpContext.Session.GetString("UserInfo"),
                    exc.ToString(), 1);
            }
            return status;
        }

        /// <summary>
        /// Returns the bank rows visible to the login as a JSON array of ShowTMSBank. If anything
        /// throws, it returns an empty string. The SQL text is built from a prefix held in af plus
        /// a numeric ID, followed by a fixed filter that keeps rows whose TypeID is 21 or whose
        /// MTTTBAID is 0.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string sData = "";
            string sql = string.Empty;
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session
                    .GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Project type 1 always queries the login's own plaza and ignores the plazaID
                    // argument.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        sql = af.pjb.s + loginInfo.PlazaID.ToString() + " AND (TypeID = 21 OR MTTTBAID = 0)";
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // For project type 2, a plazaID of 0 is replaced by the first column of
                        // the first row that a query keyed on the user's ID returns. For example,
                        // if the first row starts with 17, the list is read for plaza 17. If that
                        // query returns no rows, plazaID stays 0 and the final query uses 0.
                        if (plazaID == 0)
                        {
                            sql = af.pnb.s + loginInfo.UserID.ToString();
                            IList plazaList = session.CreateSQLQuery(sql).List();
                            if (plazaList.Count > 0)
                            {
                                plazaID = Convert.ToInt32(((object[])plazaList[0])[0]);
                            }
                        }
                        sql = string.Empty;
                        sql = af.pjc.s + plazaID.ToString() + " AND ( TypeID = 21 OR MTTTBAID = 0)";
                    }
                    // AliasToBean maps each result column to the ShowTMSBank property with the
                    // same name, so the column aliases in the SQL must match those property names.
                    var list = session.CreateSQLQuery(sql)
                                      .SetResultTransformer(Transformers.AliasToBean<ShowTMSBank>());
                    IList<ShowTMSBank> bankListData = list.List<ShowTMSBank>();
                    var bankList = bankListData.ToList();

                    sData = JsonConvert.SerializeObject(bankList);

                    // A successful view is logged with an empty message. A failure is logged as
                    // ViewError with the exception text, and the caller then receives an empty
                    // string instead of JSON.
                    WriteLog(LogType.View, "TAMS Bank",
                        HttpContext.Session.GetString("UserInfo"),
                        "",
                        1);
                }
                catch (Exception exc)
                {
                    WriteLog(LogType.ViewError, "TAMS Bank",
                        HttpContext.Session.GetString("UserInfo"),
                        exc.ToString(),
                        1);
                }
                finally
                {
                    session.Close();
                }
            }
            return sData;
        }

        /// <summary>
        /// Deactivates a record instead of deleting it: the row found by id, BATypeID, plazaId and
        /// the login's ProjectID gets Active set to 0 and is stamped with the modifying user and
        /// time. The row itself stays in the table.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id, int BATypeID)
        {
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                string status = "[{\"status\": \"success\", " +
                                   "\"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Unlike Create and Edit, this method checks the right inside the try block,
                    // so a missing right still goes through the finally block that closes the
                    // session.
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);

                        var deletedRecord = session.Query<TAMSBank>()
                            .Where(x => x.ID.Equals(id)
                                && x.BATypeID.Equals(BATypeID)
                                && x.PlazaID.Equals(plazaId)
                                && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                        deletedRecord.Active = 0;
                        deletedRecord.ModifyBy = userId;
                        deletedRecord.ModifyDate = DateTime.Now;
                        // DeleteSatus replaces the default success text only after Commit returns.
                        // The log line then records the deactivated account number.
                        using (NHibernate.ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(deletedRecord);
                            transaction.Commit();
                            status = CommonMessage.DeleteSatus;
                        }
                        WriteLog(LogType.Delete, "TAMS Bank",
                            HttpContext.Session.GetString("UserInfo"),
                            "Bank account no " + deletedRecord.BankAccountNo + " is inactive", 1);
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                        WriteLog(LogType.DeleteError, "TAMS Bank",
                            HttpContext.Session.GetString("UserInfo"),
                            "You have no rights for inactive this bank account no ", 1);
                    }
                }
                catch (Exception exc)
                {
                    // Any exception, including one raised when no row matches the four keys, is
                    // logged as DeleteError, and the method returns CommonMessage.Failed.
                    status = CommonMessage.Failed;
                    WriteLog(LogType.DeleteError, "TAMS Bank",
                        HttpContext.Session.GetString("UserInfo"),
                        exc.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
                // The status is returned from inside the using block, after the finally block has
                // closed the session and before the session is disposed.
                return status;
            }
        }

        #endregion post common method

        #endregion Post Method
    }
}
