/*
 * Closes a plaza's operating day for a chosen date inside one NHibernate transaction.
 * UpdateDayCloser stops early if cashups are still pending, if no shift row for the date has an
 * MTAMSCPID other than 10, or if any row has an MTAMSCPID other than 8. Otherwise it makes sure a
 * source-1 balance header exists and folds the cashup, bleed-off and vault denomination totals
 * into that header's footer rows and balance. It then zeroes the vault rows' own headers and sets
 * the date's shift headers to MTAMSCPID 10. Every outcome goes back to the caller as a small
 * hand-built JSON string with a status and a message, while CheckValidations runs a separate
 * read-only status check for the same date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Http;
using System.Data;
using System.Data.Common;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;
using NHibernate.Transform;
using NHibernate.Util;
using System.IO;
using RalleLor.TMS.Web.Controllers;
using Microsoft.Extensions.Logging;
using RalleLor.TMS.CommonLibrary.Helper;
using Microsoft.AspNetCore.Diagnostics.HealthChecks;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Http.Features;
using Newtonsoft.Json;
using NHibernate.Hql.Ast.ANTLR.Tree;
using RalleLor.TMS.Web.Models;
using ISession = NHibernate.ISession;
using RalleLor.TMS.CommonLibrary;


namespace RalleLor.TMS.Web.Areas.TAMS.Controllers {
    /// <summary>
    /// Each database action opens its own NHibernate session through NHibernateHelper and closes it
    /// before returning, and login details come from the HTTP session under the key LoginInfo.
    /// </summary>
    public class DayCloserController : Controller {
       
        /// <summary>
        /// The login object is read from the session, passed to HelperController.OpenPage together
        /// with the view and the request path, and written back to the session after that call.
        /// </summary>
        public IActionResult Index() {
            LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult pageResult = new HelperController().OpenPage(View(), logininfo,Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", logininfo);
            return pageResult;
        }

        /// <summary>
        /// The JSON text goes back as a plain string response body. selectedDate is compared as
        /// text against operationMonth and pasted into the stored queries, so its format must match
        /// what the database holds.
        /// </summary>
        [HttpPost]
        public string UpdateDayCloser(string selectedDate) {

            string Message = string.Empty;
            string sql = string.Empty;
            StringBuilder log = new StringBuilder();
            // The escaped copy is used in every SQL statement, while the raw value is used only in
            // the log text.
            string safeDate = EscapeSqlLiteral(selectedDate);
            // It starts one second before now because each new footer row adds a second before
            // using it, so the first new row gets the current time and later rows get distinct,
            // increasing AddedDate values, for example 10:00:00, then 10:00:01.
            DateTime d = DateTime.Now.AddSeconds(-1);
            // The session and the transaction are both disposed by these using blocks, and the
            // finally below also closes the session explicitly.
            using (ISession session = NHibernateHelper.OpenSession()) {
                using (ITransaction transaction = session.BeginTransaction()) {
                    try {
                        // If the session has no LoginInfo, the property read on the next statement
                        // throws, and the catch turns that into the "Please try later" alert.
                        LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                            // This builder collects progress lines and is written to the log only
                            // after a successful commit, while early exits write their own
                            // single-line log entries.
                            log.AppendLine().AppendFormat("{0} | Day closer process. project type = {1}, date = {2}",
                                        DateTime.Now.ToString("HH:mm:ss.fff"),
                                        logininfo.ProjectTypeID, selectedDate);


                            string isCashupDeclaredCondition = string.Empty;
                            // MySQL treats a NULL IsCashupDeclared as 0 through ifnull, and the
                            // SQL Server form compares the column directly, so NULL rows there do
                            // not match. For any other DbType the condition stays empty and every
                            // row for the date counts.
                            if(Config.DbType== DbConnectionType.MySql) {
                                isCashupDeclaredCondition = " AND ifnull(IsCashupDeclared,0) = 0 AND TCUserInfoID > 2 ";
                            }else if (Config.DbType == DbConnectionType.SqlServer) {
                                isCashupDeclaredCondition = " AND IsCashupDeclared = 0 AND TCUserInfoID > 2 ";
                            }

                        //Step 1 find is there pending cashup
                        sql = "SELECT   TCUserID, IsCashupDeclared " +
                              "FROM laneoperationshift WHERE operationMonth = '" + safeDate + "'  " +
                              isCashupDeclaredCondition +
                              "  GROUP BY OperationMonth, ShiftID, TCUserID, IsCashupDeclared ";   

                        // Any row returned means some user has an undeclared cashup for the date.
                        var collec = session.CreateSQLQuery(sql).List();
                        if (collec.Count > 0) {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ProcessError, "Day closer",
                                             HttpContext.Session.GetString("UserInfo"), "Cashup is pending", 1);
                            Message = "{\"status\": \"alert\", \"Message\":\"Cashup is pending \"}";
                            // This return happens before anything is written, so the open
                            // transaction holds no changes when the session closes.
                            return Message;
                        }

                        //Step 11 Operation Shift 
                        sql = Queries.OperationShiftByDate.Text + safeDate + "'";
                        // AliasToBean maps each result column onto the ShowOperationShift property
                        // with the same name.
                        var cmd = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowOperationShift>());
                        IList<ShowOperationShift> operShiftList = cmd.List<ShowOperationShift>();
                        //check day is already closed
                        int[] arrDay = new int[1] { 10 };
                        // Rows already at MTAMSCPID 10, the value step 7 writes, are filtered out.
                        // If nothing is left, every shift for the date has been closed before, and
                        // an empty result also lands here.
                        var filterData = operShiftList.ToList().Where(x => !arrDay.Contains(x.MTAMSCPID));
                        int shiftCount = filterData.Count();
                        if (shiftCount == 0) {
                            Message = "{\"status\": \"alert\", \"Message\":\"Day has been already closed.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DayClosed, "day close", HttpContext.Session.GetString("UserInfo"), "Day has been already closed.", 1);
                            return Message;
                        }
                        int[] tempids = new int[1] { 8 };
                        // Every row must now be exactly 8 to continue, so a mix also stops: rows
                        // {8, 10} pass the check above with one row left, but give a count of 1
                        // here and return the consolidate alert.
                        shiftCount = operShiftList.ToList().Where(x => !tempids.Contains(x.MTAMSCPID)).Count();
                        if (shiftCount > 0) {
                            Message = "{\"status\": \"alert\", \"Message\":\"Consolidate day before Day Closure.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DayClosed, "day close", HttpContext.Session.GetString("UserInfo"), "Day is not proper consolidated.", 1);
                            return Message;
                        }


                        //Step 2 Update bank balance
                        //balance with source 1 means bank
                        var balanceHeaderBank = session.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID.Equals(1)).FirstOrDefault();
                        if (balanceHeaderBank == null) {
                            //if not balance header found then add new header and footer
                            CurrentBalanceHeader tCBHead = new CurrentBalanceHeader();
                            // operShiftList has at least one row here, because the closed-day
                            // check above found a row that was not at 10.
                            tCBHead.ProjectID = operShiftList[0].ProjectID;
                            tCBHead.PlazaID = operShiftList[0].PlazaID;
                            // The header key comes from HelperController.GetAutoIncrementNumber,
                            // and the same helper supplies BTransNo for the cash process header
                            // below.
                            long val = HelperController.GetAutoIncrementNumber(1);
                            tCBHead.TCBHID = Convert.ToInt64(val);
                            tCBHead.TAMSSourceID = 1;
                            tCBHead.UserInfoID = 0;
                            tCBHead.BankID = 3;
                            tCBHead.AccountNo = "0";
                            tCBHead.CurrentBalance = 0;
                            tCBHead.CPlazaID = logininfo.PlazaID;
                            tCBHead.AddedBy = logininfo.UserID;
                            tCBHead.AddedDate = DateTime.Now;
                            session.Save(tCBHead);

                            // A zero-total cash process header is saved along with the new balance
                            // header, stamped with the current user and plaza.
                            CashProcessHeader head = new CashProcessHeader();
                            head.BTransNo = HelperController.GetAutoIncrementNumber(1);
                            head.ProjectID = operShiftList[0].ProjectID;
                            head.PlazaID = operShiftList[0].PlazaID;
                            head.BTransDate = DateTime.Now;
                            head.TAMSSourceID = 1;
                            head.IsManual = 0;
                            head.BankID = 3;
                            head.AccountNo = "0";
                            head.IsCancel = 0;
                            head.TotalAmount = 0;
                            head.AddedBy = logininfo.UserID;
                            head.AddedDate = DateTime.Now;
                            head.CPlazaID = logininfo.PlazaID;
                            head.VaultAssignedBy = logininfo.LoginID;
                            session.Save(head);

                            log.AppendLine().AppendFormat("{0} | add new current balance. when balance not found",
                                    DateTime.Now.ToString("HH:mm:ss.fff"));

                        }

                        //Step 4 Add denomination to balance with source = Cashup
                        sql = Queries.CashupDenominationStart.Text + safeDate + Queries.CashupDenominationEnd.Text;
                        var q4 = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowCashupDenomination>());
                        //below query return amount summary for cash denomination
                        IList<ShowCashupDenomination> cashuppDeno = q4.List<ShowCashupDenomination>();
                        // It holds the running sum of this step's amounts only, and it is added to
                        // the header balance after the loop.
                        decimal denoAmount = 0;
                        if (cashuppDeno.Count > 0) {
                            // The header is looked up again here. If none is found, the whole
                            // transaction is rolled back and an alert is returned.
                            var findBalanceHeader = session.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID.Equals(1)).FirstOrDefault();
                            if (findBalanceHeader != null) {
                                foreach (var item in cashuppDeno) {
                                    // A footer matches on denomination, header, plaza and project,
                                    // so each denomination should have at most one footer per
                                    // header. FirstOrDefault takes the first one if there are
                                    // more.
                                    var findBalanceFooter = session.Query<CurrentBalanceFooter>().Where(x => x.DeniminationID.Equals(item.DeniminationID)
                                                            && x.TCBHID == findBalanceHeader.TCBHID
                                                            && x.PlazaID == findBalanceHeader.PlazaID
                                                            && x.ProjectID == findBalanceHeader.ProjectID).FirstOrDefault();
                                    if (findBalanceFooter != null) {
                                        //update the existing balance
                                        findBalanceFooter.Count = findBalanceFooter.Count + Convert.ToInt32(item.DenominationCount);
                                        findBalanceFooter.Amount = findBalanceFooter.Amount + item.Amount;
                                        denoAmount = denoAmount + item.Amount;
                                        session.Update(findBalanceFooter);
                                    } else {
                                        //add new denomination to current balance
                                        CurrentBalanceFooter cr = new CurrentBalanceFooter();
                                        // The footer key is the header key's digits followed by
                                        // the denomination id's digits. For example, TCBHID 57
                                        // with DeniminationID 3 gives "573", stored as 573.
                                        string vals = findBalanceHeader.TCBHID.ToString() + item.DeniminationID.ToString();
                                        d = d.AddSeconds(1);
                                        cr.AddedDate = d;
                                        cr.TCBFID = Convert.ToInt64(vals);
                                        cr.TCBHID = findBalanceHeader.TCBHID;
                                        cr.ProjectID = findBalanceHeader.ProjectID;
                                        cr.PlazaID = findBalanceHeader.PlazaID;
                                        cr.DeniminationID = item.DeniminationID;
                                        cr.DenoShortDesc = item.DenoShortDesc;
                                        cr.CurrencyType = item.CurrencyType;
                                        cr.CurrencyTypeID = item.CurrencyTypeID;
                                        cr.Count = Convert.ToInt32(item.DenominationCount);
                                        cr.Amount = item.Amount;
                                        denoAmount = denoAmount + item.Amount;
                                        session.Merge(cr);
                                    }
                                }

                                log.AppendLine().AppendFormat("{0} | update the cashup denomination with current balance denomination",
                                    DateTime.Now.ToString("HH:mm:ss.fff"));
                            } else {
                                // The rollback also undoes a header created in step 2 during this
                                // same call.
                                transaction.Rollback();
                                return "{\"status\": \"alert\", \"Message\":\"Cannot find plaza balance. Please verify \"}";
                            }

                            //update the balance in header
                            if (findBalanceHeader != null) {
                                // The header balance grows by this step's total. A balance of 1000
                                // plus the 700 summed above becomes 1700, and the later steps add
                                // on top of it.
                                findBalanceHeader.CurrentBalance = findBalanceHeader.CurrentBalance + denoAmount;
                                findBalanceHeader.ModifyDate = DateTime.Now;
                                findBalanceHeader.ModifyBy = logininfo.UserID;
                                session.Update(findBalanceHeader);
                                log.AppendLine().AppendFormat("{0} | update the current balance header with cashup balance, amount :{1}",
                                    DateTime.Now.ToString("HH:mm:ss.fff"), denoAmount);
                            }
                        }

                        //Step 5 Add the denominattion with source = bleedoff
                        sql = Queries.BleedoffDenominationStart.Text + safeDate + Queries.BleedoffDenominationEnd.Text;
                        var q5 = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowCashupDenomination>());
                        //below query return the user denomination balance 
                        IList<ShowCashupDenomination> bleedoffDeno = q5.List<ShowCashupDenomination>();
                        // The sum is reset so the header gains only the bleed-off amounts, not the
                        // cashup amounts a second time.
                        denoAmount = 0;
                        if (bleedoffDeno.Count > 0) {
                            var findBalanceHeader = session.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID.Equals(1)).FirstOrDefault();
                            if (findBalanceHeader != null) {
                                foreach (var item in bleedoffDeno) {
                                    var findBalanceFooter = session.Query<CurrentBalanceFooter>().Where(x => x.DeniminationID.Equals(item.DeniminationID)
                                                            && x.TCBHID == findBalanceHeader.TCBHID
                                                            && x.PlazaID == findBalanceHeader.PlazaID
                                                            && x.ProjectID == findBalanceHeader.ProjectID).FirstOrDefault();
                                    if (findBalanceFooter != null) {
                                        //update the existing balance
                                        findBalanceFooter.Count = findBalanceFooter.Count + Convert.ToInt32(item.DenominationCount);
                                        findBalanceFooter.Amount = findBalanceFooter.Amount + item.Amount;
                                        denoAmount = denoAmount + item.Amount;
                                        session.Update(findBalanceFooter);

                                    } else {
                                        //add new denomination to current balance
                                        CurrentBalanceFooter cr = new CurrentBalanceFooter();
                                        string vals = findBalanceHeader.TCBHID.ToString() + item.DeniminationID.ToString();
                                        d = d.AddSeconds(1);
                                        cr.AddedDate = d;
                                        cr.TCBFID = Convert.ToInt64(vals);
                                        cr.TCBHID = findBalanceHeader.TCBHID;
                                        cr.ProjectID = findBalanceHeader.ProjectID;
                                        cr.PlazaID = findBalanceHeader.PlazaID;
                                        cr.DeniminationID = item.DeniminationID;
                                        cr.DenoShortDesc = item.DenoShortDesc;
                                        cr.CurrencyType = item.CurrencyType;
                                        cr.CurrencyTypeID = item.CurrencyTypeID;
                                        cr.Count = Convert.ToInt32(item.DenominationCount);
                                        cr.Amount = item.Amount;
                                        denoAmount = denoAmount + item.Amount;
                                        session.Merge(cr);
                                    }
                                }

                                log.AppendLine().AppendFormat("{0} | update the bleedoff denomination with current balance denomination",
                                    DateTime.Now.ToString("HH:mm:ss.fff"));

                            } else {
                                transaction.Rollback();
                                return "{\"status\": \"alert\", \"Message\":\"Cannot find plaza balance. Please verify \"}";
                            }

                            //update the balance in header
                            if (findBalanceHeader != null) {
                                findBalanceHeader.CurrentBalance = findBalanceHeader.CurrentBalance + denoAmount;
                                findBalanceHeader.ModifyDate = DateTime.Now;
                                findBalanceHeader.ModifyBy = logininfo.UserID;
                                session.Update(findBalanceHeader);

                                log.AppendLine().AppendFormat("{0} | update the current balance header with bleedoff amount, amount :{1}",
                                    DateTime.Now.ToString("HH:mm:ss.fff"), denoAmount);
                            }
                        }

                        //Step 6 Add denomination to balance which Cash handed over to Incharge y Vault
                        sql = Queries.VaultDenominationStart.Text + safeDate + Queries.VaultDenominationEnd.Text;
                        var q6 = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowCashupDenomination>());
                        //below query return cash process denomination for vault 
                        IList<ShowCashupDenomination> vaultDeno = q6.List<ShowCashupDenomination>();
                        // The sum is reset again so only the vault amounts are added to the header
                        // in this step.
                        denoAmount = 0;
                        if (vaultDeno.Count > 0) {


                            var findBalanceHeader = session.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID.Equals(1)).FirstOrDefault();
                            if (findBalanceHeader != null) {
                                foreach (var item in vaultDeno) {
                                    var findBalanceFooter = session.Query<CurrentBalanceFooter>().Where(x => x.DeniminationID.Equals(item.DeniminationID)
                                                            && x.TCBHID == findBalanceHeader.TCBHID
                                                            && x.PlazaID == findBalanceHeader.PlazaID
                                                            && x.ProjectID == findBalanceHeader.ProjectID).FirstOrDefault();
                                    if (findBalanceFooter != null) {
                                        //update the existing balance
                                        findBalanceFooter.Count = findBalanceFooter.Count + Convert.ToInt32(item.DenominationCount);
                                        findBalanceFooter.Amount = findBalanceFooter.Amount + item.Amount;
                                        denoAmount = denoAmount + item.Amount;
                                        session.Update(findBalanceFooter);
                                    } else {
                                        //add new denomination to current balance
                                        CurrentBalanceFooter cr = new CurrentBalanceFooter();
                                        string vals = findBalanceHeader.TCBHID.ToString() + item.DeniminationID.ToString();
                                        d = d.AddSeconds(1);
                                        cr.AddedDate = d;
                                        cr.TCBFID = Convert.ToInt64(vals);
                                        cr.TCBHID = findBalanceHeader.TCBHID;
                                        cr.ProjectID = findBalanceHeader.ProjectID;
                                        cr.PlazaID = findBalanceHeader.PlazaID;
                                        cr.DeniminationID = item.DeniminationID;
                                        cr.DenoShortDesc = item.DenoShortDesc;
                                        cr.CurrencyType = item.CurrencyType;
                                        cr.CurrencyTypeID = item.CurrencyTypeID;
                                        cr.Count = Convert.ToInt32(item.DenominationCount);
                                        cr.Amount = item.Amount;
                                        denoAmount = denoAmount + item.Amount;
                                        session.Merge(cr);
                                    }
                                }

                                log.AppendLine().AppendFormat("{0} | Update the cashup denomination with vault denomination",
                                   DateTime.Now.ToString("HH:mm:ss.fff"));
                            } else {
                                transaction.Rollback();
                                return "{\"status\": \"alert\", \"Message\":\"Cannot find plaza balance. Please verify \"}";
                            }

                            //update the balance in header
                            if (findBalanceHeader != null) {
                                findBalanceHeader.CurrentBalance = findBalanceHeader.CurrentBalance + denoAmount;
                                findBalanceHeader.ModifyDate = DateTime.Now;
                                findBalanceHeader.ModifyBy = logininfo.UserID;
                                session.Update(findBalanceHeader);
                                log.AppendLine().AppendFormat("{0} | Update the current balance header with vault amount, amount :{1}",
                                      DateTime.Now.ToString("HH:mm:ss.fff"), denoAmount);
                            }

                            //the data which is send to vault will set to zero
                            var distinctItems = vaultDeno.Select(x => x.TCBHID).Distinct().ToList();
                            string headerIDs = string.Join(",", distinctItems);
                            // The modify date is written as text in yyyy-MM-dd HH:mm:ss format,
                            // and the user id is pasted in as a number.
                            int updateHeaderValue = session.CreateSQLQuery("UPDATE tamscurrentbalh SET CurrentBalance = 0, ModifyBy =" + logininfo.UserID + ", ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                                                                   "  WHERE TCBHID IN (" + headerIDs + ")").ExecuteUpdate();
                            // Footers of those headers keep their rows, but their Count and Amount
                            // are set to zero so the total now shows only under the source-1
                            // header.
                            int updateFooter = session.CreateSQLQuery("UPDATE tamscurrentbalf SET Count = 0, Amount =0 " +
                                                                   " WHERE TCBHID IN (" + headerIDs + ")").ExecuteUpdate();
                            log.AppendLine().AppendFormat("{0} | Update the current balance header and footer of incharge with amount :0",
                                    DateTime.Now.ToString("HH:mm:ss.fff"), denoAmount);
                        }

                        //Step 7 Update operation shift 
                        string operationIds = string.Empty;
                        // Every shift row is included. All of them are at MTAMSCPID 8 by now,
                        // because of the consolidation check.
                        foreach (var item in operShiftList) {
                            operationIds = operationIds + item.TCUPHID.ToString() + " ,";
                        }
                        // Only trailing commas are removed, so "101 ,102 ," becomes "101 ,102 "
                        // and the spaces that are left do not affect the IN list.
                        operationIds = operationIds.TrimEnd(',');
                        // Shifts are set to 10 only where they also belong to the logged-in user's
                        // plaza, and the same timestamp format is used for both date columns.
                        sql = "UPDATE tamscashupprocessh SET MTAMSCPID = 10, MTAMSCPDatetime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' , " +
                              " ModifyBy = " + logininfo.UserID.ToString() + " , ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' WHERE TCUPHID IN (" + operationIds + ")" +
                              "  AND PlazaID = " + logininfo.PlazaID + " ";
                        var q7 = session.CreateSQLQuery(sql).ExecuteUpdate();

                        // The balance changes, the zeroing of the vault headers and the shift
                        // status update all take effect together here, or none of them do if an
                        // exception was thrown.
                        transaction.Commit();
                        Message = "{\"status\": \"success\", \"Message\":\"Day closed successfully. \"}";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Logging, "Day Closer",
                                HttpContext.Session.GetString("UserInfo"), log.ToString(), 1);
                    } catch (Exception e) {
                        // Any failure in the steps above rolls back every pending change and
                        // returns a generic alert. Only the exception message is logged, and the
                        // progress log is discarded.
                        transaction.Rollback();
                        Message = "{\"status\": \"alert\", \"Message\":\"Please try later. \"}";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ProcessError, "Day Closer",
                                      HttpContext.Session.GetString("UserInfo"), e.Message, 0);
                    } finally {
                        // This runs after every return inside the try, including the early alert
                        // exits.
                        session.Close();
                    }
                }
            }
            // This line is reached only after a commit or after the catch, because the other
            // outcomes return from inside the try.
            return Message;
        }

        /// <summary>
        /// It returns true only when every row for the date has MTAMSCPID 9, which includes an
        /// empty result. Any other status, or an exception, is logged and gives false, and nothing
        /// is written.
        /// </summary>
        public bool CheckValidations(string selectedDate) {
            int countAlert = 0;
            using (ISession session = NHibernateHelper.OpenSession()) {
                try {
                    // Like the shift query, the stored text is completed with the escaped date and
                    // a closing quote.
                    var q = session.CreateSQLQuery(Queries.DayCloserUsersByDate.Text + EscapeSqlLiteral(selectedDate) + "' ");
                    var cmd = q.SetResultTransformer(Transformers.AliasToBean<ShowDayCloserUsers>());
                    //execute query
                    IList<ShowDayCloserUsers> itemList = cmd.List<ShowDayCloserUsers>();
                    foreach (var item in itemList) {
                        // Each row not at 9 counts as an alert, and a single one is enough to fail
                        // the check.
                        if (item.MTAMSCPID != 9) {
                            countAlert = countAlert + 1;
                        }
                    }
                    if (countAlert > 0) {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DenominationError, "Day closer",
                                                    HttpContext.Session.GetString("UserInfo"), "Day is not proper consolidate.", 1);
                        return false;
                    } else {
                        return true;
                    }
                } catch (Exception e) {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DenominationError, "Day Closer",
                                         HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                    return false;
                } finally {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// It doubles each backslash and each single quote so the value stays inside the quoted
        /// literal it is pasted into: O'Brien becomes O''Brien. A null value stays null, and string
        /// concatenation then adds nothing.
        /// </summary>
        private static string EscapeSqlLiteral(string value) {
            if (value == null) {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

    }
}
