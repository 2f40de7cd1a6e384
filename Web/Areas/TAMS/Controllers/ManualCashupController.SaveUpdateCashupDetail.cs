/*
 * Saves a manual cashup declaration posted from the cashup screen and returns a JSON-style status
 * string. For operationType 1 it splits a key string into parts and reads denomination rows from
 * JSON, then finds the user's shift token and sums the declared amounts. It then writes a cashup
 * header with one footer per denomination, bank header rows for each online transaction group, the
 * cashup-declared flags on the token and lane operation shifts and, when configured, the plaza's
 * running balance. All of this runs in one NHibernate session and transaction: the transaction is
 * committed only after every step succeeds, and any exception rolls it back. For any other
 * operationType nothing is written and an empty string is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;

using System.Data;
using MySql.Data;
using System.Text;
using MySql.Data.MySqlClient;
using Microsoft.Extensions.Configuration;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using Microsoft.AspNetCore.Http;
using System.Net.Http;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;


namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public partial class ManualCashupController : Controller
    {


        #region ManualCashupWithoutCashType
        [HttpPost]
        public string SaveUpdateCashupDetail(int operationType, string tableDataOne, string tableDataTwo, string tableDataThree, bool checkDupli)
        {
            // Stays empty unless a branch sets it, so a non-1 operationType returns "".
            string response = "";
            string str = string.Empty;
            // Running total of the declared CDAmount values; it becomes the header's CPAmount and
            // the amount added to the plaza balance.
            decimal dMountBAL = 0;
            // Resolved from the session for single-plaza projects or from the key string for
            // multi-plaza projects; it stays 0 for any other project type.
            int plazaID = 0;

            // Timestamped trace of each step, logged as information after a commit or appended to
            // the exception text after a rollback.
            StringBuilder _debugComplete = new StringBuilder();



            using (var session = NHibernateHelper.OpenSession())
            {
                // Read before the try block, but it is first dereferenced inside it, so a missing
                // login object ends in the rollback path with CommonMessage.Failed.
                LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Each element is one denomination row; the same objects are later changed
                        // in place (sign, keys, dates) and merged as footers.
                        List<ManualCashupProcessFooter> modelList = JsonConvert.DeserializeObject<List<ManualCashupProcessFooter>>(tableDataTwo);


                        _debugComplete.AppendLine().AppendFormat("{0} Process : save cashup detail to database. project type = {1}] ", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);

                        if (operationType == 1)
                        {
                            // Parts used below: 1 is the plaza ID, 3 the shift ID, 4 the operation
                            // date, and 8 the shift token number. A string with fewer than nine
                            // underscore-separated parts throws inside the try and is rolled back.
                            string[] recordID = tableDataOne.Split("_");
                            DateTime checkDate = Convert.ToDateTime(recordID[4].ToString());


                            if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                            {
                                plazaID = loginInfo.PlazaID;
                            }
                            else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                            {
                                plazaID = Convert.ToInt32(recordID[1]);


                            }


                            // Tokens are narrowed in the database by user, shift, project, plaza
                            // and token number. The date is matched in memory on the next line,
                            // because it compares only the date part.
                            List<ShiftTokenHeader> TokenList = session.Query<ShiftTokenHeader>().Where(x => x.UserId == loginInfo.LoginID && x.ShiftID == Convert.ToInt32(recordID[3]) && x.ProjectID == loginInfo.ProjectID && x.PlazaID.Equals(plazaID) && x.ShiftTokenNo == Convert.ToInt64(recordID[8])).ToList();


                            ShiftTokenHeader trToken = TokenList.Where(m => m.Date.Value.Date == checkDate.Date && m.ShiftID == Convert.ToInt32(recordID[3])).FirstOrDefault();

                            DateTime tokenDate = DateTime.Now.AddSeconds(-1);
                            ManualCashupProcessHeader header = new ManualCashupProcessHeader();




                            // With no token for that date, the method returns before anything is
                            // written, and the transaction is never committed.
                            if (trToken == null)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), "Cannot find the shift token in token table.", 1);
                                response = "[{\"status\": \"alert\", \"Message\":\"Float number does not exist.\"}]";
                                return response;
                            }

                            // Finds this user's lane operation shifts for the shift and operation
                            // month that are not yet cashup-declared, newest start time first. The
                            // first row supplies the header's OperationShiftNumber, and the whole
                            // list is checked for SWB lanes.
                            str = @"SELECT OperationShiftNumber, operationtypeid FROM LaneOperationShift WHERE OperationMonth = :operationMonth AND TCUserID = :loginId AND ShiftID =" + Convert.ToInt32(recordID[3]) + " AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + plazaID + " AND ifnull(IsCashupDeclared, 0) = 0  order by ShiftStartDateTime desc ";

                            var checkOIS = session.CreateSQLQuery(str).SetParameter("operationMonth", recordID[4].ToString()).SetParameter("loginId", loginInfo.LoginID).SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>()).List<ShowLaneOperationShift>();

                            ShowLaneOperationShift oisNumber = checkOIS.FirstOrDefault();



                            // Example: rows with CDAmount 200, 100 and 0 give a total of 300.
                            foreach (var item in modelList)
                            {
                                dMountBAL += item.CDAmount;
                            }

                            int option = 0;

                            // Reads the general parameter with ID 38. A DefaultValue of "0"
                            // rejects a zero total. Any other value sets option to 1, which lets a
                            // zero or negative total through the gate below.
                            var getProceed = loginInfo.GeneralParamList.Where(x => x.ID == 38).SingleOrDefault();
                            if (getProceed != null)
                            {
                                if (getProceed.DefaultValue == "0")
                                {
                                    if (dMountBAL == 0)
                                    {
                                        response = "[{\"status\": \"alert\", \"Message\":\"Cashup not allowed with 0 amount.\"}]";
                                        return response;
                                    }
                                }
                                else
                                {
                                    option = 1;
                                }

                            }


                            // Without the parameter, option stays 0, so only a positive total
                            // proceeds. A total of 0 with the parameter set to "1" still proceeds
                            // because option is 1.
                            if (dMountBAL > 0 || option > 0)
                            {
                                if (trToken != null)
                                {
                                    // A count above zero means the user worked at least one
                                    // undeclared shift on an SWB lane, which triggers the sign
                                    // check below.
                                    int wbCount = checkOIS.Where(x => x.OperationTypeID == (int)OperaionType.SwbLane).Count();
                                    if (wbCount > 0)
                                    {
                                        _debugComplete.AppendLine().AppendFormat("{0} | find user in swb lane ", DateTime.Now.ToString("HH:mm:ss.fff"));

                                        // Sums the online transaction amounts of the SWB lane
                                        // shifts for the same month, shift, project and plaza,
                                        // matched on SWBUserID.
                                        str = @"SELECT SUM(TransactionAmount) as TransactionAmount FROM onlinetrantable ot INNER JOIN LaneOperationShift los ON ot.OperationShiftNumber = los.OperationShiftNumber WHERE OperationMonth = :operationMonth AND SWBUserID = :loginId AND ShiftID=" + Convert.ToInt32(recordID[3]) + " AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + plazaID + " ";

                                        var checkWBTransaction = session.CreateSQLQuery(str).SetParameter("operationMonth", recordID[4].ToString()).SetParameter("loginId", loginInfo.LoginID).List();

                                        // SUM returns null when no rows match, so the null check
                                        // comes before the cast. Only a non-positive transaction
                                        // sum with a positive declared total reaches the sign
                                        // handling.
                                        if (checkWBTransaction[0] != null && (decimal)checkWBTransaction[0] <= 0 && dMountBAL > 0)
                                        {


                                            // When the session flag IsNH_2_Configuration is "1",
                                            // the total and every row amount are negated. For
                                            // example, 500 becomes -500, so the header stores -500
                                            // and the plaza balance drops by 500.
                                            if (this.HttpContext.Session.GetString("IsNH_2_Configuration") == "1")
                                            {
                                                _debugComplete.AppendLine().AppendFormat("{0} | SWB user cashup in negative amount", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                dMountBAL = decimal.Negate(dMountBAL);
                                                foreach (var item in modelList)
                                                {
                                                    item.CDAmount = decimal.Negate(item.CDAmount);
                                                }
                                            }
                                            else
                                            {
                                                // With the flag unset, the amounts keep their
                                                // positive sign.
                                                _debugComplete.AppendLine().AppendFormat("{0} | SWB user cashup in amount", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                foreach (var item in modelList)
                                                {
                                                    item.CDAmount = item.CDAmount;
                                                }

                                            }

                                        }
                                    }



                                    // Falls back to 0 when no undeclared lane operation shift was
                                    // found.
                                    var operationShiftNumber = oisNumber == null ? 0 : oisNumber.OperationShiftNumber;
                                    // This number is the header key. It is also the prefix of
                                    // every footer key and the TCUPHID link on footers and bank
                                    // headers, so it must be taken before any of them are built.
                                    long autoCashupNumber = HelperController.GetAutoIncrementNumber(1);
                                    // Project, plaza, lane, shift and token fields are copied from
                                    // the matched token, while CPlazaID below records the
                                    // logged-in user's plaza.
                                    header.ProjectID = trToken.ProjectID;
                                    header.PlazaID = trToken.PlazaID;
                                    header.TCUPHID = Convert.ToInt64(autoCashupNumber);
                                    tokenDate.AddSeconds(1);
                                    header.TCUPDateTime = tokenDate;
                                    header.TSTHID = Convert.ToInt64(trToken.TSTHID);
                                    header.BTransNo = trToken.BTransNo;
                                    header.ShiftInchargeTokenNo = trToken.ShiftInchargeTokenNo;
                                    header.ShiftTokenNo = Convert.ToInt64(trToken.ShiftTokenNo);
                                    header.LaneID = trToken.LaneID;
                                    header.ShiftID = trToken.ShiftID;
                                    header.TMSSourceID = trToken.TAMSSourceID;
                                    header.TAMSOperationTypeID = trToken.TAMSOperationTypeID;
                                    header.MTAMSCPID = 4;
                                    header.OperationShiftNumber = operationShiftNumber;
                                    header.MTAMSCPDatetime = DateTime.Now;
                                    header.CPlazaID = loginInfo.PlazaID;
                                    header.AddedBy = loginInfo.UserID;
                                    header.AddedDate = DateTime.Now;
                                    header.CPAmount = dMountBAL;
                                    header.CashupCount = 1;

                                    // Merge inserts or updates by identifier, and the row is
                                    // written on flush within this transaction.
                                    session.Merge<ManualCashupProcessHeader>(header);

                                    _debugComplete.AppendLine().AppendFormat("{0}  save cashup header detail. plaza id : {1}, cash up amount : {2} ] ", DateTime.Now.ToString("HH:mm:ss.fff"), plazaID, dMountBAL);

                                    // Each footer is keyed and linked to the new header and gets
                                    // an AddedDate one second later than the one before it.
                                    foreach (var item in modelList)
                                    {
                                        tokenDate = tokenDate.AddSeconds(1);
                                        // The digits are joined, not added: header number 1052
                                        // with DeniminationID 7 gives "10527", stored as 10527.
                                        // Two rows with the same DeniminationID would get the same
                                        // key and merge into one row.
                                        string cashupFKey = autoCashupNumber.ToString() + item.DeniminationID.ToString();
                                        item.TCUPFID = Convert.ToInt64(cashupFKey);
                                        item.ProjectID = trToken.ProjectID;
                                        item.PlazaID = trToken.PlazaID;
                                        item.TCUPHID = Convert.ToInt64(autoCashupNumber);
                                        item.AddedDate = tokenDate;
                                        session.Merge<ManualCashupProcessFooter>(item);
                                    }

                                    _debugComplete.AppendLine().AppendFormat("{0}  save cashup footer detail. plaza id : {1}, cash up amount : {2} ] ", DateTime.Now.ToString("HH:mm:ss.fff"), plazaID, dMountBAL);

                                    #pragma warning disable CS8604
                                    str = RallelorGlobalSqlQuery.GetOnlineTransactionGroupByFare + @" Where los.OperationMonth = :operationMonth AND los.TCUserInfoID = " + loginInfo.UserID + " AND los.ShiftID = " + Convert.ToInt32(recordID[3]) + RallelorGlobalSqlQuery.GropbySpeceGroup;

                                    var onlineQuery  = session.CreateSQLQuery(str).SetParameter("operationMonth", recordID[4].ToString()).SetResultTransformer(Transformers.AliasToBean<GetOnlineTransactions>());
                                    IList<GetOnlineTransactions> onlineList = onlineQuery.List<GetOnlineTransactions>();
                                    #pragma warning restore CS8604

                                    _debugComplete.AppendLine().AppendFormat(@"{0} find online transaction. OperationMonth : {1}, user id : {2}, Shift id : {3} ", DateTime.Now.ToString("HH:mm:ss.fff"), recordID[4].ToString(), loginInfo.UserID, Convert.ToInt32(recordID[3]));
                                    // Bank header rows are created only when online transaction
                                    // groups exist; otherwise this step writes nothing.
                                    if (onlineList.Count > 0)
                                    {

                                        _debugComplete.AppendLine().AppendFormat("{0} record founded. total record = {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), onlineList.Count);

                                        // New IDs continue from the highest TCBHID for this plaza
                                        // and project. The nullable cast makes Max return null on
                                        // an empty table instead of throwing.
                                        var hedaerList = session.Query<TamsCashupBankHeader>().Where(x => x.PlazaID == plazaID && x.ProjectID == loginInfo.ProjectID);
                                        Int32? autoCashupNo = hedaerList.Max(x => (Int32?)x.TCBHID);

                                        foreach (var item in onlineList)
                                        {
                                            TamsCashupBankHeader modelCashup = new TamsCashupBankHeader();

                                            // Example: an existing maximum of 40 with three groups
                                            // gives 41, 42 and 43. With no rows the IDs start at
                                            // 1.
                                            autoCashupNo = autoCashupNo == null ? 1 : autoCashupNo + 1;


                                            modelCashup.ProjectID = item.ProjectID;
                                            modelCashup.PlazaID = item.PlazaID;
                                            modelCashup.TCBHID = Convert.ToInt32(autoCashupNo);
                                            modelCashup.TCUPHID = Convert.ToInt64(autoCashupNumber);
                                            modelCashup.PMethodID = item.PMethodID;
                                            // Bank, account and currency are set to zero values
                                            // and the row is marked as not deposited. Only the
                                            // payment method and the group's FAmount carry data.
                                            modelCashup.BankID = 0;
                                            modelCashup.AccountNo = "0";
                                            modelCashup.CurrencyType = "0";
                                            modelCashup.IsDepositInBank = 0;
                                            modelCashup.CDDate = DateTime.Now;
                                            modelCashup.BAmount = item.FAmount;
                                            modelCashup.CPlazaID = loginInfo.PlazaID;
                                            session.Merge<TamsCashupBankHeader>(modelCashup);
                                        }
                                    }

                                    // Reset to the current time. It becomes the lane shift
                                    // CashupDateTime and the starting point for new balance footer
                                    // timestamps.
                                    tokenDate = DateTime.Now;
                                    DateTime sDate = Convert.ToDateTime(trToken.Date);
                                    // Only the date part of the token's date is used, as the
                                    // OperationMonth filter in the lane shift update.
                                    DateTime transDate = sDate.Date;

                                    if (trToken != null)
                                    {
                                        // Marks the shift token row as cashup received for this
                                        // shift, token user, project and plaza. The receive time
                                        // is computed in SQL from NOW().
                                        string tokenUpdate = @"UPDATE shifttokenheader set IsCashupRecevied = 1, CashUPReceivedDateTime = DecimalAddSub(NOW(), '00:00:01', '-')  Where TSTHID = " + Convert.ToInt64(trToken.ShiftTokenNo) + " AND ShiftID = " + trToken.ShiftID + " AND TokenToUserID = :userId  AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + plazaID + "";
                                        session.CreateSQLQuery(tokenUpdate).SetParameter("userId", trToken.UserId).ExecuteUpdate();
                                        HomeController.DTSLTablesList(27, session, 0, loginInfo.PlazaID);
                                    }


                                    // Flags every still-undeclared lane operation shift for this
                                    // shift, user, operation date, project and plaza. The ifnull
                                    // condition leaves rows that were already declared, and their
                                    // timestamps, unchanged.
                                    var operationUpdateStr = @"UPDATE LaneOperationShift SET IsCashupDeclared =1 ,  CashupDateTime = '" + tokenDate.ToString("yyyy-MM-dd HH:mm:ss") + "'  Where ifnull(IsCashupDeclared, 0) = 0 AND ShiftID = " + trToken.ShiftID + " AND TCUserID = :userId AND OperationMonth='" + transDate.ToString("yyyy-MM-dd") + "' AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + plazaID + "";
                                    session.CreateSQLQuery(operationUpdateStr).SetParameter("userId", trToken.UserId).ExecuteUpdate();

                                    // Active cashup processes with IsPlazaBalanceUpdate set decide
                                    // what happens next. Exactly one updates the plaza balance,
                                    // more than one aborts, and none skips the balance step but
                                    // still commits.
                                    var cashupProcessList = session.Query<CashupProcess>();
                                    cashupProcessList = cashupProcessList.Where(x => x.Active == 1 && x.IsPlazaBalanceUpdate == 1);
                                    if (cashupProcessList.ToList().Count == 1)
                                    {
                                        // Only the balance header with TAMSSourceID 1 for this
                                        // project and plaza is updated. If none exists, neither
                                        // the header nor its footers are touched.
                                        var tamsBalance = session.Query<CurrentBalanceHeader>().Where(x => x.TAMSSourceID == 1 && x.ProjectID == loginInfo.ProjectID && x.PlazaID == plazaID).FirstOrDefault();

                                        if (tamsBalance != null)
                                        {
                                            // Adds the total, which may have been negated above,
                                            // so an SWB declaration can lower the balance.
                                            tamsBalance.CurrentBalance += dMountBAL;
                                            tamsBalance.ModifyBy = loginInfo.UserID;
                                            tamsBalance.ModifyDate = DateTime.Now;
                                            session.Update(tamsBalance);
                                        }

                                        // Denomination balances are kept only when a balance
                                        // header exists, because each footer is keyed and linked
                                        // by that header's TCBHID.
                                        if (tamsBalance != null)
                                        foreach (var item in modelList)
                                        {

                                            // A balance footer matches on denomination, currency
                                            // type ID, currency type and short description within
                                            // the project and plaza. A match gets the declared
                                            // count and amount added to it; otherwise a new footer
                                            // is created.
                                            var modelBalanceFooter = session.Query<CurrentBalanceFooter>().Where(x => x.TCBHID == tamsBalance.TCBHID && x.DeniminationID == item.DeniminationID && x.CurrencyTypeID == item.CurrencyTypeID && x.CurrencyType == item.CurrencyType && x.DenoShortDesc == item.DenoShortDesc && x.ProjectID == loginInfo.ProjectID && x.PlazaID == plazaID).FirstOrDefault();

                                            if (modelBalanceFooter != null)
                                            {
                                                modelBalanceFooter.Count += item.Count;
                                                modelBalanceFooter.Amount += item.CDAmount;
                                                session.Update(modelBalanceFooter);
                                            }
                                            else
                                            {
                                                CurrentBalanceFooter footer = new CurrentBalanceFooter();
                                                // The key joins the digits again: header 3 with
                                                // denomination 12 gives 312.
                                                string footerPK = tamsBalance.TCBHID.ToString() + item.DeniminationID.ToString();
                                                tokenDate = tokenDate.AddSeconds(1);
                                                footer.AddedDate = tokenDate;
                                                footer.TCBFID = Convert.ToInt64(footerPK);
                                                footer.TCBHID = tamsBalance.TCBHID;
                                                footer.ProjectID = loginInfo.ProjectID;
                                                footer.PlazaID = plazaID;
                                                footer.DeniminationID = item.DeniminationID;
                                                footer.DenoShortDesc = item.DenoShortDesc;
                                                footer.CurrencyType = item.CurrencyType;
                                                footer.CurrencyTypeID = item.CurrencyTypeID;
                                                footer.Count = item.Count;
                                                footer.Amount = item.CDAmount;
                                                session.Merge<CurrentBalanceFooter>(footer);
                                            }

                                        }


                                    }
                                    else if (cashupProcessList.ToList().Count > 1)
                                    {
                                        // The method returns before the commit, so the cashup
                                        // header, footers, bank rows and flag updates already
                                        // issued in this transaction are not committed.
                                        CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), "Could not process. Multiple cash process selected.", 1);
                                        response = "[{\"status\": \"alert\", \"Message\":\"Multiple cash process selected.\"}]";
                                        return response;
                                    }



                                }
                                else
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), "Token was not found for selected date.", 1);
                                    response = "[{\"status\": \"alert\", \"Message\":\"Float was not found for selected date.\"}]";
                                    return response;
                                }


                            }
                            else
                            {
                                CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), "Please enter the amount detail.", 1);
                                response = "[{\"status\": \"alert\", \"Message\":\"Please enter the amount detail. \"}]";
                                return response;
                            }




                            // Reached only when operationType is 1 and every check above has
                            // passed.
                            transaction.Commit();
                            response = CommonMessage.SaveMessage;
                            CommonLibrary.CommonLibrary.WriteLog(LogType.Information, "Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), _debugComplete.ToString(), 1);

                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including bad parsing of the key string or date, undoes
                        // every write issued in this transaction and returns the failure message
                        // with the trace logged.
                        transaction.Rollback();
                        response = CommonMessage.Failed;

                        CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), ex.ToString() + _debugComplete.ToString(), 1);
                    }
                    finally
                    {
                        // Runs on every path, including the early returns, so the session is
                        // always closed before the response goes back.
                        session.Close();
                    }
                }
            }

            return response;
        }
        #endregion
    }
}
