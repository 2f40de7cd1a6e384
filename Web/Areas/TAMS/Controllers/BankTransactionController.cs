/*
 * Serves the bank-transaction page of the TAMS area. One action renders the page, read actions
 * return JSON strings built from NHibernate queries, and two write actions post and cancel cash
 * movements between plaza cash, vault users and bank accounts. Actions read the signed-in user's
 * LoginInfo from the session for project, plaza, project type, user IDs, rights and general
 * parameters. A post goes through SaveUpdateBankTransaction to CreateBankTransaction, which calls
 * CheckVaultAssignDate before writing, while CancelTransaction reverses the balance changes a post
 * made. Each write runs in one NHibernate transaction that is committed at the end or rolled back
 * on any exception.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using NHibernate;
using System.Data;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class BankTransactionController : Controller
    {
        /// <summary>
        /// Renders the page unless the IsSystemNormal general parameter has DefaultValue "0", in
        /// which case the user is redirected to /SystemMode. With no LoginInfo in session,
        /// systemMode is null, the comparison is false, and the page path is taken with a null
        /// loginInfo.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            GeneralParam systemMode = loginInfo?.GeneralParamList.Where(x => x.ID == (int)GeneralParamterType.IsSystemNormal).SingleOrDefault();

            if (systemMode?.DefaultValue == "0")
            {

                // Both branches write loginInfo back to the session before returning; on this
                // branch it is stored exactly as it was read.
                HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                return Redirect("/SystemMode");
            }
            else
            {
                HelperController helperController = new HelperController();
                // The page view, the login and the request path are handed to
                // HelperController.OpenPage, and its result, not the bare view, is returned; the
                // session write follows this call, so loginInfo is saved in the state it has
                // afterwards.
                IActionResult result = helperController.OpenPage(View(), loginInfo, Request.Path.ToString());
                HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                return result;
            }
        }

        /// <summary>
        /// Returns the cash-process header list as JSON. The query depends on the project type
        /// looked up for the session's ProjectID: Desktop uses the stored header query unchanged,
        /// Web appends plaza and project filters and newest-first ordering, and any other type
        /// leaves the query text empty. An empty row list gives [{"status": "no"}], while a missing
        /// project or an exception gives an empty string.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string resList = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Only ProjectTypeID is projected; SingleOrDefault yields null for an unknown
                    // project and throws if two projects share the ID, which lands in the catch.
                    var row = cSession.Query<Project>().Where(x => x.ID == loginInfo.ProjectID).Select(x => new { x.ProjectTypeID }).SingleOrDefault();
                    string query = string.Empty;
                    if (row != null)
                    {
                        if (row.ProjectTypeID == (int)ProjectType.Desktop)
                        {
                            sb.AppendLine().AppendFormat("{0} get transaction list, project type = {1}", DateTime.Now.ToString("HH:mm:ss.fff"), row.ProjectTypeID);

                            query = QueryString.getCashOnPlazaHeader;  // get data
                        }
                        else if (row.ProjectTypeID == (int)ProjectType.Web)
                        {
                            sb.AppendLine().AppendFormat("{0} get transaction list , project type = {1}]", DateTime.Now.ToString("HH:mm:ss.fff"), row.ProjectTypeID);
                            // For Web a plazaID of 0 means the session's plaza: a post with
                            // plazaID=0 by a user whose PlazaID is 12 queries plaza 12.
                            if (plazaID == 0)
                            {
                                plazaID = loginInfo.PlazaID;
                            }
                            query = string.Empty;
                            // With plaza 12 and project 4 the appended tail reads "12 AND
                            // cp.ProjectID = 4 ORDER BY cp.BTransDate DESC", so the stored Web
                            // query text must end exactly where a plaza ID value belongs.
                            query = QueryString.getCashOnPlazaHeaderForWeb + plazaID + " AND cp.ProjectID = " + loginInfo.ProjectID + " ORDER BY cp.BTransDate DESC ";     // for web
                        }

                        // AliasToBean fills each ShowCashProcessHeader property from the result
                        // column with the same alias, so both stored queries must alias their
                        // columns to those property names.
                        var res = cSession.CreateSQLQuery(query).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowCashProcessHeader>());
                        var rows = res.List<ShowCashProcessHeader>();
                        var res_list = rows.ToList();
                        foreach (var item in res_list)
                        {
                            // Text copies are added for the client: the transaction number as a
                            // string, and Date with quoted slashes so the separator is "/" under
                            // every culture, day and month padded to two digits. Date.Value throws
                            // on a null date, which sends the whole call to the catch and returns
                            // an empty string.
                            item.SBTransNo = item.BTransNo.ToString();
                            item.SDate = item.Date.Value.ToString("dd'/'MM'/'yyyy");
                        }

                        if (res_list.Count > 0)
                        {
                            resList = Newtonsoft.Json.JsonConvert.SerializeObject(res_list);
                            // Removing "T00:00:00" turns serialized midnight DateTime values into
                            // bare dates; values carrying another time of day keep their full ISO
                            // form.
                            resList = resList.Replace("T00:00:00", "");
                        }
                        else { resList = "[{\"status\": \"no\"}]"; }
                    }

                    // The query log is written only when no exception occurs; the error path logs
                    // the full exception text instead.
                    WriteLog(LogType.Query, "TAMS Bank Transaction", HttpContext.Session.GetString("UserInfo"), sb.ToString());
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "TAMS Bank Transaction", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    // The session is closed in finally on every path, and the using block disposes
                    // it afterwards.
                    cSession.Close();
                }
            }
            return resList;
        }

        /// <summary>
        /// Returns Denimination rows ordered by OrderNo as JSON: every row when checkLActive is 0,
        /// and only rows with LActive equal to 1 for any other value. On an exception only the
        /// message is logged and an empty string is returned.
        /// </summary>
        [HttpPost]
        public string GetDenominationDetail(int checkLActive = 0)
        {
            string resList = string.Empty;
            using (NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (checkLActive == 0)
                    {
                        var rows = cSession.Query<Denimination>().OrderBy(x => x.OrderNo).ToList();
                        resList = Newtonsoft.Json.JsonConvert.SerializeObject(rows);
                    }
                    else
                    {
                        var rows = cSession.Query<Denimination>().Where(x => x.LActive == 1).OrderBy(x => x.OrderNo).ToList();
                        resList = Newtonsoft.Json.JsonConvert.SerializeObject(rows);
                    }
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Dinomination", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    cSession.Close();
                }
            }
            return resList;
        }

        /// <summary>
        /// Returns, as JSON, every CurrentBalanceFooter row whose TCBHID equals sourceID, which is
        /// the denomination breakdown stored under one balance header. No project or plaza filter
        /// is applied, and no match serializes to an empty array.
        /// </summary>
        [HttpPost]
        public string GetDenominationforBind(long sourceID)
        {
            string resList = string.Empty;
           using(NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var row = cSession.Query<CurrentBalanceFooter>().Where(x => x.TCBHID == sourceID).ToList();
                    resList = Newtonsoft.Json.JsonConvert.SerializeObject(row);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Dinomination", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    cSession.Close();
                }
            }
            return resList;
        }

        /// <summary>
        /// Lists vault users as JSON by appending plazaID to the stored getVaultUserList query and
        /// mapping columns onto GetVaultUsers. Desktop projects always use the session's plaza;
        /// other project types use the argument as given, including 0. Exceptions are discarded and
        /// produce an empty string.
        /// </summary>
        [HttpPost]
        public string FillVaultAssignDDL(int plazaID = 0)
        {
            string strResult = string.Empty;
            using (NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ProjectType.Desktop)
                    {
                        plazaID = loginInfo.PlazaID;
                    }

                    var result = cSession.CreateSQLQuery(QueryString.getVaultUserList + plazaID).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetVaultUsers>());
                    var rows = result.List<GetVaultUsers>();
                    strResult = Newtonsoft.Json.JsonConvert.SerializeObject(rows);
                }
                catch (Exception)
                {
                }
                finally
                {
                    cSession.Close();
                }
            }
            return strResult;
        }

        /// <summary>
        /// Returns matching TAMSBank rows as JSON. The id argument is placed right after WHERE as
        /// SQL condition text, so callers send a predicate rather than a bare key, and the fixed
        /// Active, IsApproved and plaza filters are ANDed after it. Desktop projects force the
        /// session's plaza; exceptions are discarded with an empty result.
        /// </summary>
        [HttpPost]
        public string GetSingleRecord(string id, string table , int plazaID = 0)
        {
            string strResult = string.Empty;
            using (NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ProjectType.Desktop)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    // BankID is aliased to ID so AliasToBean fills TAMSBank.ID; only ProjectID,
                    // PlazaID, ID and CurrentBalance are populated on the returned objects.
                    var result = cSession.CreateSQLQuery("select ProjectID, PlazaID, BankID as 'ID', CurrentBalance from  TAMSBank where " + id + "  AND Active =1 AND  IsApproved =1 AND PlazaID = " + plazaID).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<TAMSBank>());
                    var rows = result.List<TAMSBank>();
                    strResult = Newtonsoft.Json.JsonConvert.SerializeObject(rows);
                }
                catch (Exception)
                {
                }
                finally
                {
                    cSession.Close();
                }
            }
            return strResult;
        }

        /// <summary>
        /// Returns one CurrentBalanceHeader as JSON carrying the balance for source id in the
        /// chosen plaza and the session's project. Desktop uses the session's plaza; Web uses the
        /// argument, or the session's plaza when it is 0. In the single-row branches no match
        /// leaves the result an empty string rather than a zero balance.
        /// </summary>
        [HttpPost]
        public string GetCashonPlaza(int id, int infoid, int plazaID = 0)
        {
            string oJson = string.Empty;
            using (NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    CurrentBalanceHeader otamsbalance = new CurrentBalanceHeader();
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ProjectType.Desktop)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.Web)
                    {
                        plazaID = plazaID == 0 ? loginInfo.PlazaID : plazaID;
                    }


                    // With id 3 and no infoid, every user's balance for that source is summed:
                    // rows of 500 and 300 give CurrentBalance 800, and TCBHID and STCBHID take the
                    // last row's ID. With no rows, the unfilled header object is still serialized.
                    if (id == 3 && infoid == 0)
                    {
                        var pRecords = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == id && x.PlazaID == plazaID && x.ProjectID.Equals(loginInfo.ProjectID))
                                     .Select(x => new { x.CurrentBalance, x.TCBHID }).ToList();

                        foreach (var item in pRecords)
                        {
                            otamsbalance.CurrentBalance += item.CurrentBalance;
                            otamsbalance.STCBHID = item.TCBHID.ToString();
                            otamsbalance.TCBHID = item.TCBHID;
                        }

                        oJson = Newtonsoft.Json.JsonConvert.SerializeObject(otamsbalance);
                    }
                    else if (id == 3 && infoid > 0)
                    {
                        var pRecords = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == id && x.UserInfoID == infoid && x.PlazaID == plazaID && x.ProjectID.Equals(loginInfo.ProjectID))
                                    .Select(x => new { x.CurrentBalance, x.TCBHID }).FirstOrDefault();

                        if (pRecords != null)
                        {
                            otamsbalance.CurrentBalance = pRecords.CurrentBalance;
                            otamsbalance.STCBHID = pRecords.TCBHID.ToString();
                            otamsbalance.TCBHID = pRecords.TCBHID;
                            oJson = Newtonsoft.Json.JsonConvert.SerializeObject(otamsbalance);
                        }
                    }
                    else
                    {
                        var pRecords = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == id && x.UserInfoID == infoid && x.PlazaID == plazaID && x.ProjectID.Equals(loginInfo.ProjectID))
                                   .Select(x => new { x.CurrentBalance, x.TCBHID }).FirstOrDefault();

                        if (pRecords != null)
                        {
                            otamsbalance.CurrentBalance = pRecords.CurrentBalance;
                            otamsbalance.STCBHID = pRecords.TCBHID.ToString();
                            otamsbalance.TCBHID = pRecords.TCBHID;
                            oJson = Newtonsoft.Json.JsonConvert.SerializeObject(otamsbalance);
                        }
                    }
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Get Cash", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    cSession.Close();
                }
            }
            return oJson;
        }

        /// <summary>
        /// Entry point for a save: tableDataOne holds the header, tableDataTwo the transaction
        /// denominations and tableDataThree the balance denominations sent by the client. Every
        /// double-quote character is stripped from each payload before it is deserialized. The
        /// write right is checked only after deserializing, and without it the client gets
        /// [{"status": "noright"}]. Only UpdateType.Create does any work; NoChange and other values
        /// return an empty string, and exceptions here are discarded with an empty result.
        /// </summary>
        [HttpPost]
        public string SaveUpdateBankTransaction(int operationType, string tableDataOne, string tableDataTwo, string tableDataThree)
        {
            string response = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                var processHeader = Newtonsoft.Json.JsonConvert.DeserializeObject<CashProcessHeader>(tableDataOne.Replace("\"", ""));
                var processFooter = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<CashProcessFooter>>(tableDataTwo.Replace("\"", ""));
                var balanceFooter = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<CurrentBalanceFooter>>(tableDataThree.Replace("\"", ""));
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    switch (operationType)
                    {
                        case (int)UpdateType.NoChange:
                            break;
                        case (int)UpdateType.Create:
                            response = CreateBankTransaction(processHeader, processFooter, balanceFooter);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    response = "[{\"status\": \"noright\"}]";

                }
            }
            catch (Exception)
            {
            }
            return response;
        }

        /// <summary>
        /// Posts one transaction inside a single NHibernate transaction. In order it picks the
        /// plaza, rejects dates outside the allowed window, numbers and saves the header, saves its
        /// denomination rows, adds the amount to the target balance and its denomination rows, for
        /// sources 3 and 4 draws the amount down from the source 1 balance and settles earlier
        /// headers, and then adjusts the bank row by source. Success returns
        /// CommonMessage.SaveMessage; any exception rolls everything back and returns
        /// CommonMessage.Failed.
        /// </summary>
        [NonAction]
        public string CreateBankTransaction(CashProcessHeader processHeader,IList<CashProcessFooter> processFooter,IList<CurrentBalanceFooter> balanceFooters)
        {
            string response = string.Empty;
            long autoNumber = 0;
            long balanceID = 0;
            int selectedPlazaID = 0;
            StringBuilder sbLog = new StringBuilder();
            using (NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                using (NHibernate.ITransaction transaction = cSession.BeginTransaction())
                {
                    try
                    {
                        sbLog.AppendLine().AppendFormat("{0} process start : Bank transaction", DateTime.Now.ToString("HH:mm:ss.fff"));

                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // Desktop projects always post to the session's plaza, while Web projects
                        // take the plaza from the posted header; for any other project type
                        // selectedPlazaID stays 0.
                        if (loginInfo.ProjectTypeID == (int)ProjectType.Desktop)
                        {
                            selectedPlazaID = loginInfo.PlazaID;
                        }
                        else if (loginInfo.ProjectTypeID == (int)ProjectType.Web)
                        {
                            selectedPlazaID = processHeader.PlazaID;
                            sbLog.AppendLine().AppendFormat("{0} project type = {1}", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);
                        }
                        // Check the Transaction is in between application settings General Parameter Vault assign date //

                        string checkDate = CheckVaultAssignDate(Convert.ToDateTime(processHeader.BTransDate));

                        // A rejected date returns before anything is written. CheckVaultAssignDate
                        // answers "min_max", so index 1 is the upper bound, which is parsed back
                        // and shown as dd/MM/yyyy in the alert, and the rejection is logged as a
                        // SaveError.
                        if (checkDate != "allow")
                        {
                            DateTime oDateresult = Convert.ToDateTime(checkDate.Split("_")[1]);
                            string showDate = Convert.ToString(oDateresult.ToString("dd/MM/yyyy"));
                            sbLog.AppendLine().AppendFormat("{0} project type = {1}", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);
                            sbLog.AppendLine().AppendFormat("{0} Transaction allow between {1} and {2}", DateTime.Now.ToString("HH:mm:ss.fff"), checkDate.Split("_")[0], checkDate.Split("_")[1]);
                            response = "[{\"status\": \"alert\", \"Message\":\"Transaction allow between  Current date and " + showDate + " . \"}]";
                            WriteLog(LogType.SaveError, "Cash on plaza", HttpContext.Session.GetString("UserInfo"), sbLog.ToString());
                            return response;
                        }

                        // Calcualte Auto Increment Number // 
                        autoNumber = HelperController.GetAutoIncrementNumber((int)AutoIncrementType.TransactionNo);
                        // The header takes a fresh TransactionNo number and the server-side
                        // ownership fields. PlazaID is replaced by selectedPlazaID, while CPlazaID
                        // always records the session's own plaza, so the two differ when a Web
                        // user posts for another plaza.
                        processHeader.BTransNo = autoNumber;
                        processHeader.ProjectID = loginInfo.ProjectID;
                        processHeader.PlazaID = selectedPlazaID;
                        processHeader.AddedBy = loginInfo.UserID;
                        processHeader.AddedDate = DateTime.Now;
                        processHeader.CPlazaID = loginInfo.PlazaID;
                        processHeader.VaultAssignedBy = loginInfo.LoginID ;

                        // save in Transaction Header table // 
                        cSession.Save(processHeader);
                        sbLog.AppendLine().AppendFormat("{0} Transaction saved. project id = {1}, plaza id = {2}, bank id = {3}, amount = {4}", DateTime.Now.ToString("HH:mm:ss.fff"), processHeader.ProjectID, processHeader.PlazaID, processHeader.BankID, processHeader.TotalAmount);
                        // oldDate starts one second in the past and each footer adds a second
                        // before use, so the first footer gets now, the second now plus one
                        // second, and so on, giving every row a distinct AddedDate.
                        DateTime oldDate = DateTime.Now.AddSeconds(-1);

                        // save into Transaction Footer table //
                        foreach (var item in processFooter)
                        {
                            // The footer ID is the transaction number and denomination ID joined
                            // as text and parsed back: number 1045 with denomination 7 gives
                            // 10457. Convert.ToInt64 throws when the joined digits exceed the long
                            // range, which rolls the whole post back.
                            string autoFooter = autoNumber.ToString() + item.DeniminationID.ToString();
                            item.BTransNo = autoNumber;
                            item.BTransFID = Convert.ToInt64(autoFooter);
                            oldDate = oldDate.AddSeconds(1);
                            item.AddedDate = oldDate;
                            item.ProjectID = loginInfo.ProjectID;
                            item.PlazaID = selectedPlazaID;
                            // Merge, not Save, writes the footer, so a row that already exists
                            // with the same key is updated instead of inserted.
                            cSession.Merge(item);
                            sbLog.AppendLine().AppendFormat("{0} denomination detail [ {1} X {2} = {3}]", DateTime.Now.ToString("HH:mm:ss.fff"), item.DenoShortDesc, item.Count, item.Amount);
                        }

                        // update plaza balance //
                        int sourceid = processHeader.TAMSSourceID;
                        // Sources 1 and 2, and any lower value, share the source 1 balance, so
                        // TAMSSourceID is set to 1 for the lookup and for any new balance row, and
                        // the original value is put back once the balance step is done.
                        if (processHeader.TAMSSourceID <= 2) { processHeader.TAMSSourceID = 1; }
                        // The target balance is keyed by source, vault user, project and plaza;
                        // when several rows match, FirstOrDefault takes one of them.
                        var tamsBalance = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == processHeader.TAMSSourceID && x.UserInfoID == processHeader.VaultUserInfoID && x.ProjectID == loginInfo.ProjectID && x.PlazaID == selectedPlazaID).FirstOrDefault();
                        CurrentBalanceHeader tamsbalance = new CurrentBalanceHeader();

                        // An existing balance grows by the posted total and takes the header's
                        // AccountNo, e.g. 2000 plus a post of 500 leaves 2500; otherwise a new
                        // balance row opens with the posted total as its balance.
                        if (tamsBalance != null)
                        {
                            balanceID = tamsBalance.TCBHID;
                            tamsBalance.ModifyBy = loginInfo.UserID;
                            tamsBalance.ModifyDate = DateTime.Now;
                            tamsBalance.CurrentBalance = tamsBalance.CurrentBalance + processHeader.TotalAmount;
                            tamsBalance.AccountNo = processHeader.AccountNo;
                            cSession.Update(tamsBalance);
                            sbLog.AppendLine().AppendFormat("{0} balance updated ", DateTime.Now.ToString("HH:mm:ss.fff"));
                        }
                        else
                        {
                            tamsbalance.ProjectID = processHeader.ProjectID;
                            tamsbalance.PlazaID = processHeader.PlazaID;
                            // The new balance row takes another fresh TransactionNo number as its
                            // TCBHID. autoNumber is reused for it, but the header and its footers
                            // already carry the earlier number, and balanceID is what links the
                            // balance footers written next.
                            autoNumber = HelperController.GetAutoIncrementNumber((int)AutoIncrementType.TransactionNo);
                            balanceID = autoNumber;
                            tamsbalance.TCBHID = Convert.ToInt64(autoNumber);
                            tamsbalance.TAMSSourceID = processHeader.TAMSSourceID;
                            tamsbalance.UserInfoID = processHeader.VaultUserInfoID;
                            tamsbalance.UserID = processHeader.VaultUserID;
                            tamsbalance.BankID = processHeader.BankID;
                            tamsbalance.AccountNo = processHeader.AccountNo;
                            tamsbalance.CurrentBalance = processHeader.TotalAmount;
                            tamsbalance.CPlazaID = loginInfo.PlazaID;
                            tamsbalance.AddedBy = loginInfo.UserID;
                            tamsbalance.AddedDate = DateTime.Now;
                            cSession.Save(tamsbalance);
                            sbLog.AppendLine().AppendFormat("{0} balance updated ", DateTime.Now.ToString("HH:mm:ss.fff"));
                        }
                        // Restoring the original source here makes the vault-assign and bank steps
                        // below branch on the value the client posted, not on the collapsed 1.
                        processHeader.TAMSSourceID = sourceid;
                        // update CurrentBalanceFooter table //
                        var pTBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.TCBHID == balanceID).ToList();
                        // oldDate is reset so the balance footers get their own one-second steps
                        // starting from now.
                        oldDate = DateTime.Now.AddSeconds(-1);
                        // When the balance already has denomination rows, each posted denomination
                        // is matched on currency type, currency type ID and denomination. A match
                        // adds Amount and Count, so 10 notes worth 1000 plus a posted 3 worth 300
                        // become 13 worth 1300, and a miss inserts a new row.
                        if (pTBalanceFooter.Count > 0)
                        {
                            
                            foreach (var item in processFooter)
                            {
                                var tamsBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.TCBHID == balanceID && x.CurrencyTypeID == item.CurrencyTypeID && x.CurrencyType == item.CurrencyType && x.DeniminationID == item.DeniminationID).FirstOrDefault();
                                if (tamsBalanceFooter != null)
                                {
                                    tamsBalanceFooter.Amount += item.Amount;
                                    tamsBalanceFooter.Count += item.Count;
                                    cSession.Update(tamsBalanceFooter);
                                }
                                else
                                {
                                    CurrentBalanceFooter tamsfooter = new CurrentBalanceFooter();
                                    // New balance footer IDs follow the same join-and-parse rule
                                    // using balanceID: balance 2001 with denomination 7 gives
                                    // 20017.
                                    string fAutoNumber = balanceID.ToString() + item.DeniminationID.ToString();
                                    oldDate = oldDate.AddSeconds(1);
                                    tamsfooter.AddedDate = oldDate;
                                    tamsfooter.TCBFID = Convert.ToInt64(fAutoNumber);
                                    tamsfooter.TCBHID = Convert.ToInt64(balanceID);
                                    tamsfooter.ProjectID = loginInfo.ProjectID;
                                    tamsfooter.PlazaID = selectedPlazaID;
                                    tamsfooter.DeniminationID = item.DeniminationID;
                                    tamsfooter.DenoShortDesc = item.DenoShortDesc;
                                    tamsfooter.CurrencyType = item.CurrencyType;
                                    tamsfooter.CurrencyTypeID = item.CurrencyTypeID;
                                    tamsfooter.Count = item.Count;
                                    tamsfooter.Amount = item.Amount;
                                    cSession.Merge(tamsfooter);
                                }
                            }
                            sbLog.AppendLine().AppendFormat("{0} balance denomination updated", DateTime.Now.ToString("HH:mm:ss.fff"));
                        }
                        else
                        {
                            // With no denomination rows yet under this balance, every posted
                            // denomination becomes a new row, built the same way as in the branch
                            // above.
                            foreach (var item in processFooter)
                            {
                                CurrentBalanceFooter tamsfooter = new CurrentBalanceFooter();
                                string fAutoNumber = balanceID.ToString() + item.DeniminationID.ToString();
                                oldDate = oldDate.AddSeconds(1);
                                tamsfooter.AddedDate = oldDate;
                                tamsfooter.TCBFID = Convert.ToInt64(fAutoNumber);
                                tamsfooter.TCBHID = balanceID;
                                tamsfooter.ProjectID = loginInfo.ProjectID;
                                tamsfooter.PlazaID = selectedPlazaID;
                                tamsfooter.DeniminationID = item.DeniminationID;
                                tamsfooter.DenoShortDesc = item.DenoShortDesc;
                                tamsfooter.CurrencyType = item.CurrencyType;
                                tamsfooter.CurrencyTypeID = item.CurrencyTypeID;
                                tamsfooter.Count = item.Count;
                                tamsfooter.Amount = item.Amount;
                                cSession.Merge(tamsfooter);
                            }
                        }

                        // Sources 3 and 4 also draw down the plaza's source 1 balance, whoever its
                        // user is: 2500 less a 500 post leaves 2000. Each of its denomination rows
                        // that matches a client-sent balance footer is overwritten with that
                        // footer's Amount and Count rather than reduced, and client rows with no
                        // match are skipped.
                        if (processHeader.TAMSSourceID.Equals(3) || processHeader.TAMSSourceID.Equals(4))
                        {
                            tamsBalance = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == 1 && x.ProjectID == loginInfo.ProjectID && x.PlazaID == selectedPlazaID).FirstOrDefault();
                            sbLog.AppendLine().AppendFormat("{0} Process : vault assign. balance updated ", DateTime.Now.ToString("HH:mm:ss.fff"));
                            if (tamsBalance != null)
                            {
                                 tamsBalance.CurrentBalance = tamsBalance.CurrentBalance - processHeader.TotalAmount;
                                tamsBalance.ModifyBy = loginInfo.UserID;
                                tamsBalance.ModifyDate = DateTime.Now;
                                cSession.Update(tamsBalance);
                                sbLog.AppendLine().AppendFormat("{0} Process : vault assign. balance updated  current balance : {1}", DateTime.Now.ToString("HH:mm:ss.fff"),tamsBalance.CurrentBalance);
                                foreach (var item in balanceFooters)
                                {
                                    var tamsbalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.TCBHID == tamsBalance.TCBHID && x.ProjectID.Equals(tamsBalance.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.DeniminationID == item.DeniminationID && x.CurrencyType == item.CurrencyType && x.CurrencyTypeID == item.CurrencyTypeID).FirstOrDefault();
                                    if (tamsbalanceFooter != null)
                                    {
                                        tamsbalanceFooter.Amount = item.Amount;
                                        tamsbalanceFooter.Count = item.Count;
                                        cSession.Update(tamsbalanceFooter);
                                        sbLog.AppendLine().AppendFormat("{0} Process : vault assign. denomination detail  updated  denomination {1} X {2} = {3} ", DateTime.Now.ToString("HH:mm:ss.fff"), tamsbalanceFooter.DenoShortDesc,  tamsbalanceFooter.Count, tamsbalanceFooter.Amount);
                                    }
                                }
                            }

                            // Headers of source 2 or below for the plaza whose NextTAMSSourceID is
                            // still 0 are then settled against the posted total in query order.
                            // With a total of 1000 and headers of 600 and 700 (NextWithdrawAmt 0),
                            // the first is fully used and 400 remains; the second stores 700 - 400
                            // = 300 as NextWithdrawAmt and the total drops to 0, leaving later
                            // headers untouched. Each settled header gets NextTAMSSourceID set to
                            // the posting's source.
                            var nquerys = cSession.Query<CashProcessHeader>().Where(x => x.TAMSSourceID <= 2 && x.ProjectID == loginInfo.ProjectID && x.PlazaID == selectedPlazaID && x.NextTAMSSourceID == 0).ToList();
                            decimal subtractAmount = 0;
                            if (nquerys.Count > 0)
                            {
                                decimal totalAmount = processHeader.TotalAmount;
                                foreach (var item in nquerys)
                                {

                                    if (totalAmount > 0)
                                    {
                                        subtractAmount = item.NextWithdrawAmt == 0 ? item.TotalAmount : item.NextWithdrawAmt;

                                        // Equality counts as full use: a 400 header against 400
                                        // remaining leaves 0 and takes this branch, with
                                        // NextWithdrawAmt cleared.
                                        if ((subtractAmount - totalAmount) <= 0)
                                        {
                                            totalAmount = totalAmount - subtractAmount;
                                            item.NextTAMSSourceID = processHeader.TAMSSourceID;
                                            item.NextWithdrawAmt = 0;
                                            item.ModifyDate = DateTime.Now;
                                            item.ModifyBy = loginInfo.UserID;
                                            cSession.Update(item);

                                        }
                                        else
                                        {
                                            totalAmount = subtractAmount - totalAmount;
                                            item.NextTAMSSourceID = processHeader.TAMSSourceID;
                                            item.NextWithdrawAmt = totalAmount;
                                            item.ModifyDate = DateTime.Now;
                                            item.ModifyBy = loginInfo.UserID;
                                            cSession.Update(item);
                                            totalAmount = 0;
                                        }
                                    }
                                }
                            }
                        }

                       
                        // The bank adjustment branches on the restored source: cash on plaza and
                        // bank withdrawal subtract the posted total from the matching TAMSBank
                        // row, and deposit adds it. Cash on plaza matches the bank with BC equal
                        // to 2, the other two match on BATypeID, and with no matching bank row
                        // nothing changes.
                        if (processHeader.TAMSSourceID == (int)OperationType.CashOnPlaza)
                        {
                            TAMSBank oBank = cSession.Query<TAMSBank>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.ID == processHeader.BankID &&  x.BC == 2).FirstOrDefault();
                            if (oBank != null)
                            {
                                oBank.CurrentBalance = oBank.CurrentBalance - processHeader.TotalAmount; 
                                ((BaseClass)oBank).ModifyBy = loginInfo.UserID;
                                ((BaseClass)oBank).ModifyDate = DateTime.Now;
                                cSession.Update(oBank);
                                sbLog.AppendLine().AppendFormat("{0} bank amount update. source : cash on plaza", DateTime.Now.ToString("HH:mm:ss.fff"));
                               
                            }
                        }
                        else if (processHeader.TAMSSourceID == (int)OperationType.BankWithdrawl)
                        {
                            TAMSBank oBank = cSession.Query<TAMSBank>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.ID == processHeader.BankID  && x.BATypeID == processHeader.BATypeID).FirstOrDefault();
                            if (oBank != null)
                            {
                                oBank.CurrentBalance = oBank.CurrentBalance - processHeader.TotalAmount;
                                ((BaseClass)oBank).ModifyBy = loginInfo.UserID;
                                ((BaseClass)oBank).ModifyDate = DateTime.Now;
                                cSession.Update(oBank);
                                sbLog.AppendLine().AppendFormat("{0} bank amount update. source : bank withdrawl", DateTime.Now.ToString("HH:mm:ss.fff"));
                            }
                        }
                        else if (processHeader.TAMSSourceID == (int)OperationType.Deposit)
                        {
                            TAMSBank oBank = cSession.Query<TAMSBank>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(selectedPlazaID) && x.ID == processHeader.BankID && x.BATypeID == processHeader.BATypeID).FirstOrDefault();
                            if (oBank != null)
                            {
                                TAMSBank newBank = new TAMSBank();
                                newBank = oBank;
                                // The deposited total is added to the loaded bank row, so a
                                // balance of 10000 with a 500 deposit becomes 10500.
                                newBank.CurrentBalance = oBank.CurrentBalance + processHeader.TotalAmount;
                                ((BaseClass)newBank).ModifyBy = loginInfo.UserID;
                                ((BaseClass)newBank).ModifyDate = DateTime.Now;
                                cSession.Update(newBank);
                                sbLog.AppendLine().AppendFormat("{0} bank amount update. source : bank deposite", DateTime.Now.ToString("HH:mm:ss.fff"));
                            }
                        }

                        // Commit happens only after every step has run; the save log is written
                        // after the commit, and the shared save message becomes the response.
                        transaction.Commit();
                        response = CommonMessage.SaveMessage;
                        WriteLog(LogType.Save, "Cash on plaza", HttpContext.Session.GetString("UserInfo"), sbLog.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including a failed number conversion or query error,
                        // rolls back every row written so far, and the log holds the steps reached
                        // followed by the exception.
                        transaction.Rollback();
                        response = CommonMessage.Failed;
                        WriteLog(LogType.SaveError, "Cash on plaza", HttpContext.Session.GetString("UserInfo"), sbLog.ToString() + ex.ToString());
                    }
                    finally
                    {
                        cSession.Close();
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Returns an empty string without touching any data; SaveUpdateBankTransaction never
        /// routes to it.
        /// </summary>
        public string UpdateBankTransaction()
        {
            string response = string.Empty;
            return response;
        }
        /// <summary>
        /// Cancel Transaction 
        /// </summary>

        [HttpPost]
        public string CancelTransaction(long sourceID, int plazaID, string rowDetails)
        {
            // Cancels one posted transaction by reversing its balance effects in one NHibernate
            // transaction. rowDetails is parsed as JSON and its SBTransNo picks the header; an
            // empty rowDetails leaves the number at 0. The plaza argument is used as given for
            // every project type. The reply is a success message, noright, an already-cancelled
            // alert, or a retry alert on any exception.
            int selectedPlazaID = plazaID;
            string response = string.Empty;
            bool updateSuccess = false;
            StringBuilder sbLog = new StringBuilder();
            long getBtransNo = 0;
            using (NHibernate.ISession cSession = NHibernateHelper.OpenSession())
            {
                using (NHibernate.ITransaction transaction = cSession.BeginTransaction())
                {
                    try
                    {
                        if (rowDetails != "")
                        {
                            dynamic json = Newtonsoft.Json.Linq.JObject.Parse(rowDetails);
                            getBtransNo = (long)json.SBTransNo;
                        }
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        sbLog.AppendLine().AppendFormat("{0} Bank transaction Process start for cancel transaction. Project type = {1} ", DateTime.Now.ToString("HH:mm:ss.ff"), loginInfo.ProjectTypeID);
                        // The right check comes after parsing and opening the session; returning
                        // here leaves without a commit, and finally still closes the session.
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            return "[{\"status\": \"noright\"}]";
                        }



                        // update Transaction Header Table //
                        var getProcessHeader = cSession.Query<CashProcessHeader>().Where(x => x.BTransNo == getBtransNo && x.PlazaID == selectedPlazaID && x.ProjectID == loginInfo.ProjectID && x.NextTAMSSourceID == 0 && x.NextWithdrawAmt == 0 && x.IsCancel == 0).FirstOrDefault();
                        // Only a header that is not cancelled and has NextTAMSSourceID and
                        // NextWithdrawAmt both 0 qualifies, so a header already settled by a later
                        // vault-assign or deposit post cannot be cancelled, and any miss is
                        // reported as already cancelled.
                        if (getProcessHeader != null)
                        {
                            // The header is kept and flagged with IsCancel = 1; which balances are
                            // reversed below depends on its TAMSSourceID.
                            getProcessHeader.IsCancel = 1;
                            getProcessHeader.ModifyBy = loginInfo.UserID;
                            getProcessHeader.ModifyDate = DateTime.Now;
                            cSession.Update(getProcessHeader);
                            // A cash-on-plaza cancel reduces the plaza balance for that source and
                            // its denomination rows, and gives the amount back to the bank row
                            // with BC 2: after a 500 post, a plaza balance of 2500 and bank of
                            // 9500 return to 2000 and 10000. This balance lookup filters on source
                            // and plaza only, not project.
                            if (getProcessHeader.TAMSSourceID == (int)OperationType.CashOnPlaza)
                            {
                                CurrentBalanceHeader getHeaderBalance = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == getProcessHeader.TAMSSourceID && x.PlazaID == plazaID).FirstOrDefault();
                                // When no balance row matches, this dereference throws and the
                                // catch rolls back the whole cancel.
                                getHeaderBalance.CurrentBalance = getHeaderBalance.CurrentBalance - getProcessHeader.TotalAmount;
                                getHeaderBalance.ModifyDate = DateTime.Now;
                                getHeaderBalance.ModifyBy = loginInfo.UserID;
                                cSession.Update(getHeaderBalance);
                                var getProcessFooter = cSession.Query<CashProcessFooter>().Where(x => x.PlazaID == getProcessHeader.PlazaID && x.BTransNo == getProcessHeader.BTransNo).ToList();
                                if (getProcessFooter.Count > 0)
                                {
                                    foreach (var item in getProcessFooter)
                                    {
                                        // A missing balance denomination row is skipped, but
                                        // SingleOrDefault throws when two rows share plaza,
                                        // balance, denomination and currency type ID, sending the
                                        // cancel to rollback; CurrencyType itself is not part of
                                        // this match.
                                        var GetBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.PlazaID == item.PlazaID && x.TCBHID == getHeaderBalance.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID).SingleOrDefault();
                                        if (GetBalanceFooter != null)
                                        {
                                            GetBalanceFooter.Amount = GetBalanceFooter.Amount - item.Amount;
                                            GetBalanceFooter.Count = GetBalanceFooter.Count - item.Count;
                                            cSession.Update(GetBalanceFooter);
                                        }

                                    }
                                    sbLog.AppendLine().AppendFormat("{0} data save into balance footer table. Btrans no : {1}", DateTime.Now.ToString("HH:mm:ss.ff"), getBtransNo);
                                }
                                TAMSBank tAMSBank = cSession.Query<TAMSBank>().Where(x => x.BC == 2 && x.ID == getProcessHeader.BankID && x.PlazaID == selectedPlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                                if (tAMSBank != null)
                                {
                                    tAMSBank.CurrentBalance = tAMSBank.CurrentBalance + getProcessHeader.TotalAmount;
                                    cSession.Update(tAMSBank);
                                    sbLog.AppendLine().AppendFormat("{0} current balance update in bank table. current balance is : {1}", DateTime.Now.ToString("HH:mm:ss.ff"), tAMSBank.CurrentBalance);
                                }
                                updateSuccess = true;
                            }
                            else if (getProcessHeader.TAMSSourceID == (int)OperationType.BankWithdrawl)
                            {
                                // A bank-withdrawal cancel takes the amount off the cash-on-plaza
                                // balance and its denomination rows, and gives it back to the bank
                                // row with BC 1 and the header's account number.
                                CurrentBalanceHeader getHeaderBalance = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == (int)OperationType.CashOnPlaza && x.PlazaID == plazaID).FirstOrDefault();
                                getHeaderBalance.CurrentBalance = getHeaderBalance.CurrentBalance - getProcessHeader.TotalAmount;
                                getHeaderBalance.ModifyDate = DateTime.Now;
                                getHeaderBalance.ModifyBy = loginInfo.UserID;
                                cSession.Update(getHeaderBalance);
                                var getProcessFooter = cSession.Query<CashProcessFooter>().Where(x => x.PlazaID == getProcessHeader.PlazaID && x.BTransNo == getProcessHeader.BTransNo).ToList();
                                if (getProcessFooter.Count > 0)
                                {
                                    foreach (var item in getProcessFooter)
                                    {
                                        var GetBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.PlazaID == item.PlazaID && x.TCBHID == getHeaderBalance.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID).SingleOrDefault();
                                        if (GetBalanceFooter != null)
                                        {
                                            GetBalanceFooter.Amount = GetBalanceFooter.Amount - item.Amount;
                                            GetBalanceFooter.Count = GetBalanceFooter.Count - item.Count;
                                            cSession.Update(GetBalanceFooter);
                                        }
                                    }
                                }

                                // Unlike the cash-on-plaza case, the bank match here also requires
                                // BankAccountNo to equal the header's AccountNo.
                                var GetBankBalance = cSession.Query<TAMSBank>().Where(x => x.BC == 1 && x.ID == getProcessHeader.BankID && x.BankAccountNo == getProcessHeader.AccountNo && x.PlazaID == selectedPlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                                if (GetBankBalance != null)
                                {
                                    GetBankBalance.CurrentBalance = GetBankBalance.CurrentBalance + getProcessHeader.TotalAmount;
                                    cSession.Update(GetBankBalance);
                                }
                                updateSuccess = true;
                            }
                            else if (getProcessHeader.TAMSSourceID == (int)OperationType.VaultAssign)
                            {
                                // A vault-assign cancel runs in two directions: the plaza's
                                // cash-on-plaza balance and denomination rows regain the amount,
                                // then the vault user's balance for this source and its rows lose
                                // it. A 500 assign that left the plaza at 2000 and the user at 500
                                // returns them to 2500 and 0.
                                CurrentBalanceHeader getHeaderBalance = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == (int)OperationType.CashOnPlaza && x.PlazaID == plazaID).FirstOrDefault();
                                getHeaderBalance.CurrentBalance = getHeaderBalance.CurrentBalance + getProcessHeader.TotalAmount;
                                getHeaderBalance.ModifyDate = DateTime.Now;
                                getHeaderBalance.ModifyBy = loginInfo.UserID;
                                cSession.Update(getHeaderBalance);
                                var getProcessFooter = cSession.Query<CashProcessFooter>().Where(x => x.PlazaID == getProcessHeader.PlazaID && x.BTransNo == getProcessHeader.BTransNo).ToList();
                                if (getProcessFooter.Count > 0)
                                {
                                    foreach (var item in getProcessFooter)
                                    {
                                        var GetBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.PlazaID == item.PlazaID && x.TCBHID == getHeaderBalance.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID).SingleOrDefault();
                                        if (GetBalanceFooter != null)
                                        {
                                            GetBalanceFooter.Amount = GetBalanceFooter.Amount + item.Amount;
                                            GetBalanceFooter.Count = GetBalanceFooter.Count + item.Count;
                                            cSession.Update(GetBalanceFooter);
                                        }
                                    }
                                }

                                // The user's balance is matched by source, plaza, vault user ID
                                // and vault user info ID; no match throws on the next line and
                                // rolls the cancel back. The loop below reuses getProcessFooter,
                                // which is empty when the header had no denomination rows.
                                var getHeaderBalanceUser = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == getProcessHeader.TAMSSourceID && x.PlazaID == plazaID && x.UserID == getProcessHeader.VaultUserID && x.UserInfoID == getProcessHeader.VaultUserInfoID).FirstOrDefault();
                                getHeaderBalanceUser.CurrentBalance = getHeaderBalanceUser.CurrentBalance - getProcessHeader.TotalAmount;
                                getHeaderBalanceUser.ModifyBy = loginInfo.UserID;
                                getHeaderBalanceUser.ModifyDate = DateTime.Now;
                                cSession.Update(getHeaderBalanceUser);

                                foreach (var item in getProcessFooter)
                                {
                                    var GetBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.PlazaID == item.PlazaID && x.TCBHID == getHeaderBalanceUser.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID).SingleOrDefault();
                                    if (GetBalanceFooter != null)
                                    {
                                        GetBalanceFooter.Amount = GetBalanceFooter.Amount - item.Amount;
                                        GetBalanceFooter.Count = GetBalanceFooter.Count - item.Count;
                                        cSession.Update(GetBalanceFooter);
                                    }

                                }
                                updateSuccess = true;
                            }
                            else if (getProcessHeader.TAMSSourceID == (int)OperationType.Deposit)
                            {
                                // A deposit cancel takes the amount off the deposit balance
                                // matched by bank and account, gives it back to the cash-on-plaza
                                // balance, and takes it off the BC 1 bank row for that account,
                                // changing denomination rows wherever matching balance rows exist.
                                CurrentBalanceHeader getHeaderBalance = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == getProcessHeader.TAMSSourceID && x.BankID == getProcessHeader.BankID && x.AccountNo == getProcessHeader.AccountNo && x.PlazaID == plazaID).FirstOrDefault();
                                getHeaderBalance.CurrentBalance = getHeaderBalance.CurrentBalance - getProcessHeader.TotalAmount;
                                getHeaderBalance.ModifyDate = DateTime.Now;
                                getHeaderBalance.ModifyBy = loginInfo.UserID;
                                cSession.Update(getHeaderBalance);
                                var getProcessFooter = cSession.Query<CashProcessFooter>().Where(x => x.PlazaID == getProcessHeader.PlazaID && x.BTransNo == getProcessHeader.BTransNo).ToList();
                                if (getProcessFooter.Count > 0)
                                {
                                    foreach (var item in getProcessFooter)
                                    {
                                        var GetBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.PlazaID == item.PlazaID && x.TCBHID == getHeaderBalance.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID).SingleOrDefault();
                                        if (GetBalanceFooter != null)
                                        {
                                            GetBalanceFooter.Amount = GetBalanceFooter.Amount - item.Amount;
                                            GetBalanceFooter.Count = GetBalanceFooter.Count - item.Count;
                                            cSession.Update(GetBalanceFooter);
                                        }

                                    }
                                }

                                CurrentBalanceHeader getHeaderBalancePlaza = cSession.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == (int)OperationType.CashOnPlaza && x.PlazaID == plazaID).FirstOrDefault();
                                getHeaderBalancePlaza.CurrentBalance = getHeaderBalancePlaza.CurrentBalance + getProcessHeader.TotalAmount;
                                getHeaderBalancePlaza.ModifyDate = DateTime.Now;
                                getHeaderBalancePlaza.ModifyBy = loginInfo.UserID;
                                cSession.Update(getHeaderBalancePlaza);
                                foreach (var item in getProcessFooter)
                                {
                                    var GetBalanceFooter = cSession.Query<CurrentBalanceFooter>().Where(x => x.PlazaID == item.PlazaID && x.TCBHID == getHeaderBalancePlaza.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID).SingleOrDefault();
                                    if (GetBalanceFooter != null)
                                    {
                                        GetBalanceFooter.Amount = GetBalanceFooter.Amount + item.Amount;
                                        GetBalanceFooter.Count = GetBalanceFooter.Count + item.Count;
                                        cSession.Update(GetBalanceFooter);
                                    }
                                }

                                var GetBankBalance = cSession.Query<TAMSBank>().Where(x => x.BC == 1 && x.ID == getProcessHeader.BankID && x.BankAccountNo == getProcessHeader.AccountNo && x.PlazaID == selectedPlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                                if (GetBankBalance != null)
                                {
                                    GetBankBalance.CurrentBalance = GetBankBalance.CurrentBalance - getProcessHeader.TotalAmount;
                                    cSession.Update(GetBankBalance);
                                }
                                updateSuccess = true;
                            }

                        }
                        else
                        {
                            // With no qualifying header the transaction is rolled back here and
                            // updateSuccess stays false, so no commit or cancel log follows.
                            transaction.Rollback();
                            updateSuccess = false;
                            sbLog.AppendLine().AppendFormat("{0} transaction already cancelled.", DateTime.Now.ToString("HH:mm:ss.ff"));

                            response = "[{\"status\": \"alert\", \"Message\":\"Transaction already cancelled. \"}]";
                        }


                        // A header whose source matches none of the four branches also leaves
                        // updateSuccess false and the response empty, so nothing is committed.
                        if (updateSuccess)
                        {
                            transaction.Commit();
                            response = "[{\"status\": \"success\", \"Message\":\"Transaction cancel successfully. \"}]";
                            WriteLog(LogType.Cancel, "Cash on plaza", HttpContext.Session.GetString("UserInfo"), sbLog.ToString());
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception, such as a missing balance row or duplicate denomination
                        // rows, rolls back and returns the generic retry alert, with the exception
                        // text logged.
                        transaction.Rollback();
                        response = "[{\"status\": \"alert\", \"Message\":\"Please try later. \"}]";
                        WriteLog(LogType.CancelError, "Cash on plaza", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                    }
                    finally
                    {
                        cSession.Close();
                    }
                }
            }
            return response;
        }


        /// <summary>
        /// Decides whether a transaction date falls inside a window around the current time.
        /// General parameter 6 gives the days forward and parameter 5 the days back, and both
        /// bounds keep the current time of day. Inside the window it returns "allow"; outside it
        /// returns the date parts of the two bounds joined by "_", which CreateBankTransaction
        /// splits and parses.
        /// </summary>
        public string CheckVaultAssignDate(DateTime transactionDate)
        {
            string resultResponse = string.Empty;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // SingleOrDefault yields null when a parameter is absent from the session list, and
            // the DefaultValue read below then throws; it also throws if the list holds the same
            // ID twice.
            GeneralParam forwardDays = loginInfo.GeneralParamList.Where(x => x.ID == 6).SingleOrDefault();
            GeneralParam backDays = loginInfo.GeneralParamList.Where(x => x.ID == 5).SingleOrDefault();
            // With parameter 5 at 3 and parameter 6 at 0, a request at 14:00 allows dates from
            // three days ago at 14:00 through now. Midnight today passes, while midnight three
            // days back fails because it falls before 14:00 that day.
            DateTime maxDate = DateTime.Now.AddDays(Convert.ToInt32(forwardDays.DefaultValue));
            DateTime minDate = DateTime.Now.AddDays(-Convert.ToInt32(backDays.DefaultValue));

            if ((transactionDate >= minDate && transactionDate <= maxDate))
            {
                resultResponse = "allow";
            }
            else
            {
                // Each bound is printed in the current culture's default format and cut at the
                // first space, keeping the date part; CreateBankTransaction later parses that text
                // back with Convert.ToDateTime.
                resultResponse = minDate.ToString().Split(" ")[0] + "_" + maxDate.ToString().Split(" ")[0];
            }
            return resultResponse;
        }
    }
}
