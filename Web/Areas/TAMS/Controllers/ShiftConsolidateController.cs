/*
 * Serves a shift-consolidation page and its JSON endpoints, each opening its own NHibernate
 * session to run native SQL. For a chosen operation date and shift, the list endpoint returns each
 * toll collector whose cashup is declared, together with the status of their cashup header. The
 * detail endpoints then total one collector's lane amounts, or sum cash denominations over chosen
 * cashup headers. UpdateShiftConsolidate is the only writer: in one transaction it checks that no
 * user row in the shift is still undeclared and, when the system parameter asks for it, that no
 * shift token remains, then sets the shift's cashup headers to status 6. Each POST endpoint turns
 * an exception into a hand-built JSON object with status "alert" instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Security;
using System.Text;
using System.Transactions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    /// <summary>
    /// Holds no fields; every action reads LoginInfo from the HTTP session per request, so actions
    /// share no state beyond that session entry.
    /// </summary>
    public class ShiftConsolidateController : Controller
    {
        public IActionResult Index()
        {
            // The login object is handed to HelperController.OpenPage together with the view and
            // request path, and OpenPage's return value is the page result; the same object is
            // then stored back under the same session key.
            RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        /// <summary>
        /// Returns a JSON array of collectors for the given operation date and shift; "0" for
        /// either argument, which is the default, yields an empty array without querying.
        /// </summary>
        [HttpPost]
        public string GetList(string selectedDate = "0",string selectedShift="0")
        {
            string jsonString = string.Empty;
            string lmt;
            using (ISession sess = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // A "0" date maps to DateTime.MinValue; other text goes through
                    // Convert.ToDateTime, which throws on unparsable input and lands in the catch
                    // below. dt is reused later as the CashupDate of rows that have no cashup
                    // header.
                    DateTime dt = selectedDate == "0" ? DateTime.MinValue : Convert.ToDateTime(selectedDate);
                    // OpDate is the chosen day in yyyy-MM-dd form, spliced into the cashup-header
                    // join so only headers whose system cashup date falls on that day match.
                    string OpDate = Convert.ToDateTime(dt).ToString("yyyy-MM-dd");
                    if (selectedDate == "0" || selectedShift=="0")
                    {
                        List<ShowShiftConsolidateUsers> data = new List<ShowShiftConsolidateUsers>();
                        jsonString = JsonConvert.SerializeObject(data);
                        
                    }
                    else if(selectedDate == null || selectedShift == null)
                    {
                        // Convert.ToDateTime on a null string returns MinValue instead of
                        // throwing, so a null argument gets past the parsing above and ends here
                        // with an empty array.
                        List<ShowShiftConsolidateUsers> data = new List<ShowShiftConsolidateUsers>();
                        jsonString = JsonConvert.SerializeObject(data);
                    }
                    else
                    {

                        // The logged-in UserID is compared with TollPlazaID, and only lane shifts
                        // with IsCashupDeclared = 1 for this shift and month are kept. The cashup
                        // header and its status text are outer joins, so a collector without a
                        // matching active header still appears, with Status 'Cashup Pending'. A
                        // non-numeric selectedShift makes Convert.ToInt32 throw, which reaches the
                        // catch.
                        IQuery query = sess
                       .CreateSQLQuery(@"SELECT tcu.TCUserName, tcu.UserCode as CashierID,
                                    los.OperationMonth as  SDate,
                                    los.TCUserID as ShowUserID,
                                    tsi.ShiftName ,
                                    cp.TCUPHID,
                                    IF(cp.TCUPHID IS NULL, 'Cashup Pending', mcp.Description) AS Status
                                     FROM  tollplaza tp
                                    JOIN  tcuserinfo tcu ON (tcu.TollPlazaID=tp.TollPlazaID)
                                    LEFT OUTER JOIN  laneoperationshift los ON  (tp.TollPlazaID = los.PlazaID) 
                                    LEFT OUTER JOIN tamscashupprocessh cp ON  (los.TCUserID = cp.TCUserID AND los.ShiftID=cp.ShiftID 
                                     AND CAST(cp.CashUpDateTimeToSystem AS DATE)  = '" + OpDate + @"'  AND cp.IsActive='1') 
                                     LEFT OUTER JOIN tmstamscashupprocessstatus mcp ON  mcp.MTAMSCPID = cp.MTAMSCPID  
                                     JOIN tollshiftinfo tsi on tsi.ShiftID = los.ShiftID 
                                    WHERE  tp.TollPlazaID= " + loginInfo.UserID.ToString() + @"  AND  los.ShiftID =  " + Convert.ToInt32(selectedShift).ToString() + @"  AND los.OperationMonth = :operationMonth  
                                   AND ifnull(los.IsCashupDeclared, 0)=1  Order BY los.TCUserID");
                        // The operation month is bound as the caller's original text, not the
                        // reformatted OpDate used in the join above.
                        query.SetParameter("operationMonth", selectedDate);
                        // AliasToBean maps each column alias onto the same-named property of
                        // ShowShiftConsolidateUsers, so renaming an alias in the SQL without
                        // renaming the property breaks the mapping.
                        query.SetResultTransformer(Transformers.AliasToBean<ShowShiftConsolidateUsers>());
                        IList<ShowShiftConsolidateUsers> data = query.List<ShowShiftConsolidateUsers>();
                        foreach (var item in data)
                        {
                            // Rows that have a cashup header get their own operation date
                            // normalised; all other rows fall back to the requested date.
                            if (item.TCUPHID != 0)
                            {
                                // SDate is printed with ToString and cut at the first space to
                                // drop the time, then parsed back, so SDate becomes midnight of
                                // the same day; this relies on the current culture printing and
                                // parsing dates the same way.
                                lmt = item.SDate.ToString().Split(" ")[0];
                                item.SDate = Convert.ToDateTime(lmt);
                                // The quoted slashes force "/" separators whatever the culture,
                                // giving two-digit day, two-digit month and four-digit year.
                                item.CashupDate = item.SDate.Value.ToString("dd'/'MM'/'yyyy");
                                // STCUPHID carries the header id as text for the client and stays
                                // unset on pending rows.
                                item.STCUPHID= item.TCUPHID.ToString();

                            }
                            else 
                            {
                                item.CashupDate = dt.ToString("dd'/'MM'/'yyyy");
                            }
                            // Backstop for a null status, giving the same text the SQL's IF uses
                            // for a missing header.
                            item.Status = item.Status == null ? "Cashup Pending" : item.Status;


                        }
                        jsonString = JsonConvert.SerializeObject(data);
                        // Newtonsoft writes a DateTime in ISO form, so a midnight value ends in
                        // "T00:00:00"; removing that text leaves just the yyyy-MM-dd part, which
                        // the SDate normalisation above guarantees for rows with a header.
                        jsonString = jsonString.Replace("T00:00:00", "");
                    }



                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                    // The exception message is embedded as-is in the alert object, the shape the
                    // client receives on every failure from these endpoints.
                    jsonString = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                }
                finally
                {
                    sess.Close();
                }
            }
            return jsonString;
        }


        /// <summary>
        /// Totals one collector's lane-shift amounts for a shift and operation month, counting only
        /// rows whose CashupDateTimeToSystem is set and non-zero.
        /// </summary>
        [HttpPost]
        public string GetShiftConsolidateDetail(int shiftID,string userID, string selectedDate = "0")
        {
            string jsonString = string.Empty;
            StringBuilder logInfo = new StringBuilder();

            using (ISession sess = NHibernateHelper.OpenSession())
            {
                try
                {

                    // GROUP BY IsOnlinePayment yields one row per payment mode, and ifnull makes a
                    // group whose values are all null sum to 0 instead of null.
                    IQuery query = sess
                  .CreateSQLQuery(@"SELECT ifnull(SUM(los.EntryPointCollection),0) as FAmount,
                                        ifnull(SUM(los.DisDiscountAmt),0) as DisAmount,
                                        ifnull(SUM(los.WIMChargedAmount),0) as WimAmount,
                                        ifnull(SUM(los.WimPaidAmt),0) as WimPaidAmt,
                                        ifnull(SUM(los.FastagPenaltyAmt),0) as FastagPenaltyAmt,
                                        ifnull(SUM(los.FTagPaymentAmount),0) as TotalPaidAmount,los.IsOnlinePayment
                                        FROM laneoperationshift los  WHERE  los.CashupDateTimeToSystem IS NOT NULL AND los.CashupDateTimeToSystem <> 0
                                        AND los.ShiftID = " + Convert.ToInt32(shiftID).ToString()+ " and los.OperationMonth = :operationMonth  AND los.TCUserID = :userID GROUP BY los.IsOnlinePayment");
                    query.SetParameter("operationMonth", selectedDate);
                    query.SetParameter("userID", userID);
                    query.SetResultTransformer(Transformers.AliasToBean<ShowConsolidateTransactionDetail>());
                    IList<ShowConsolidateTransactionDetail> data = query.List<ShowConsolidateTransactionDetail>();
                    // Folds the per-mode rows into one object: each amount is added across modes,
                    // while AmtDiff collects only the TotalPaidAmount of rows flagged online. For
                    // example, online 300 and offline 700 give TotalPaidAmount 1000 and AmtDiff
                    // 300.
                    var list = new ShowConsolidateTransactionDetail();
                    foreach (var item in data)
                    {
                        list.FAmount += item.FAmount;
                        list.DisAmount += item.DisAmount;
                        list.WimAmount += item.WimAmount;
                        list.WimPaidAmt += item.WimPaidAmt;
                        list.FastagPenaltyAmt+= item.FastagPenaltyAmt;
                        list.TotalPaidAmount+= item.TotalPaidAmount;
                        if (item.IsOnlinePayment == 1)
                        {
                            list.AmtDiff += item.TotalPaidAmount;
                        }
                    }
                    // TransectionCount is the number of grouped rows, that is the number of
                    // distinct IsOnlinePayment values (2 when both modes occur), not the number of
                    // lane records; with no matching rows it is 0 and the amounts keep the
                    // object's initial values.
                    list.TransectionCount = data.Count;
                    jsonString = JsonConvert.SerializeObject(list);
                    jsonString = jsonString.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                    jsonString = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                }
                finally
                {
                    sess.Close();
                }
            }
            return jsonString;
        }

        /// <summary>
        /// recordID is a comma-separated list of cashup header ids. A null recordID throws in Split
        /// and is returned as an alert.
        /// </summary>
        [HttpPost]
        public string GetCashupDenominationDetail(string recordID)
        {
            string jsonString = string.Empty;
           
            using (ISession sess = NHibernateHelper.OpenSession())
            {
                try
                {
                                

                    // Sums quantities and amounts from the cash-detail rows, joined to the
                    // currency master for each row's description, coin flag and face value.
                    IQuery query = sess
                  .CreateSQLQuery(@"SELECT MFC.Description as CurrencyDescription,MFC.IsCoin,MFC.FCValue,SUM(FCM.Quantity) as Qty,SUM(FCM.TAmount) as TAmount FROM tamsfcdiycashdetail FCM
                                    JOIN tmsfcnbcurrency MFC ON  MFC.MFCID=FCM.MFCID
                                    WHERE FCM.TCUPHID IN(:recordID)");
                    // SetParameterList expands the IN clause into one bound parameter for each id
                    // produced by the split.
                    query.SetParameterList("recordID", recordID.Split(','));
                    query.SetResultTransformer(Transformers.AliasToBean<ShowConsolidateDenomination>());
                    IList<ShowConsolidateDenomination> data = query.List<ShowConsolidateDenomination>();
                    jsonString = JsonConvert.SerializeObject(data);
                    jsonString = jsonString.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                    jsonString = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                }
                finally
                {
                    sess.Close();
                }
            }
            return jsonString;
        }



        /// <summary>
        /// recordID is the operation date and the shift id joined by an underscore. The checks run
        /// in order and each failure returns an alert; only the final UPDATE writes anything.
        /// </summary>
        [HttpPost]
        public string UpdateShiftConsolidate(string recordID)
        {
            string jsonString = string.Empty;
            StringBuilder logInfo = new StringBuilder();
            string query = string.Empty;
            using (ISession sess = NHibernateHelper.OpenSession())
            {
                // A single transaction spans the checks and the update; it is committed only after
                // the update and rolled back in the catch.
                using (ITransaction tx = sess.BeginTransaction())
                {
                    try
                    {
                        string _where = string.Empty;
                        // _where keeps only rows with undeclared cashup and TCUserInfoID above 2,
                        // written in the syntax of the configured database; for any other DbType
                        // it stays empty and the pending check counts every user row of the shift.
                        if (CommonLibrary.Helper.Config.DbType == DbConnectionType.MySql)
                        {
                             _where = @" AND ifnull(IsCashupDeclared,0) = 0 AND TCUserInfoID > 2 ";
                        }
                        else if (CommonLibrary.Helper.Config.DbType == DbConnectionType.SqlServer)
                        {
                             _where = @" AND IsCashupDeclared = 0 AND TCUserInfoID > 2 ";
                        }

                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        logInfo.AppendLine().AppendFormat("{0} -shift consolidate process. project type = {1}", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);
                        // arr[0] is the operation month and arr[1] the shift id; input without an
                        // underscore makes arr[1] throw IndexOutOfRangeException, which is caught
                        // below and returned as an alert.
                        string[] arr = recordID.Split("_");
                        query = @"SELECT   TCUserID, IsCashupDeclared FROM laneoperationshift WHERE operationMonth = :operationMonth AND shiftid = :shiftID  " + _where + "  GROUP BY OperationMonth, ShiftID, TCUserID, IsCashupDeclared ";
                        IList data = sess.CreateSQLQuery(query).SetParameter("operationMonth", arr[0]).SetParameter("shiftID", arr[1]).List();
                        // Each row here is a user whose cashup is still undeclared for this shift
                        // and date, so consolidation is refused and the log records how many such
                        // users there are.
                        if (data.Count > 0)
                        {
                            logInfo.AppendLine().AppendFormat("{0} -cashup is pending of {1} user in  shift {2} and date {3}", DateTime.Now.ToString("HH:mm:ss.fff"), data.Count, arr[1], arr[0]);
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), logInfo.ToString(), 1);
                            jsonString = "{\"status\": \"alert\", \"Message\":\"Cashup pending for this shift. \"}";
                            return jsonString;
                        }

                        // Takes the DefaultValue of the IsSystemNormal entry in the login's
                        // parameter list; it is null when the entry is absent, which skips the
                        // float check.
                        var floatFlag = loginInfo.GeneralParamList
                     .Where(x => x.ID == (int)GeneralParamterType.IsSystemNormal
                      ).Select(x => x.DefaultValue)
                     .FirstOrDefault();

                        if (floatFlag != null)
                        {
                            if (floatFlag == "1")
                            {
                                // With the flag at "1", any shift-token header for this date,
                                // shift and logged-in UserID blocks consolidation until the float
                                // is cancelled.
                                query = @"SELECT TSTHID FROM tamsshifttokenh WHERE  cast(TSTDateTime as date)=:operationMonth AND ShiftID = :shiftID AND UserID = "+ loginInfo.UserID.ToString()+ @" ";
                                IList rowToken = sess.CreateSQLQuery(query).SetParameter("operationMonth", arr[0]).SetParameter("shiftID", arr[1]).List();
                                if (rowToken.Count > 0)
                                {
                                    logInfo.AppendLine().AppendFormat("{0} -Unused float is pending", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), logInfo.ToString(), 1);
                                    jsonString = "{\"status\": \"alert\", \"Message\":\"Please cancel unused float. \"}";
                                    return jsonString;
                                }
                            }
                        }

                        // Collects distinct active cashup headers for this plaza, shift and date
                        // with MTAMSCPID up to 5 or equal to 7, plus the lane shift status;
                        // IsCashMissing is 'NO' when the shift is closed and 'YES' otherwise.
                        // Because the header is an outer join, declared users can come back with
                        // no header.
                        IQuery q = sess
                     .CreateSQLQuery(@"SELECT DISTINCT cp.TCUPHID,los.ShiftID,lsp.IsShiftClosed,IF(lsp.IsShiftClosed='1','NO','YES') IsCashMissing FROM  tollplaza tp
                                    JOIN  tcuserinfo tcu ON (tcu.TollPlazaID=tp.TollPlazaID)
                                    LEFT OUTER JOIN  laneoperationshift los ON  (tp.TollPlazaID = los.PlazaID) 
                                    LEFT OUTER JOIN tamscashupprocessh cp ON  (los.TCUserID = cp.TCUserID AND los.ShiftID=cp.ShiftID 
                                     AND CAST(cp.CashUpDateTimeToSystem AS DATE)  = :operationMonth AND (MTAMSCPID <= 5 OR MTAMSCPID = 7) AND cp.IsActive='1')   
                                    LEFT OUTER JOIN tamslaneshiftstatus lsp on lsp.TCUserID= tcu.TCUserInfoID and lsp.StatusDate = :operationMonth AND lsp.ShiftID = :shiftID 
                                    AND  tp.TollPlazaID=" + loginInfo.UserID.ToString() + @"   WHERE  los.ShiftID = :shiftID  AND los.OperationMonth = :operationMonth  AND ifnull(los.IsCashupDeclared, 0)=1");
                        q.SetParameter("operationMonth", arr[0]);
                        q.SetParameter("shiftID", arr[1]);
                        q.SetResultTransformer(Transformers.AliasToBean<ManualCashupProcessHeader>());
                        IList<ManualCashupProcessHeader> list = q.List<ManualCashupProcessHeader>();
                        var rejectedStatus = string.Empty;
                        // Counts returned headers whose MTAMSCPID is below 6 or exactly 7; a count
                        // of zero is reported as an already consolidated shift.
                        var rejectedCounter = list.ToList().Where(x => x.MTAMSCPID < 6 || x.MTAMSCPID.Equals(7)).Count();

                        if (rejectedCounter==0)
                        {
                            jsonString = "{\"status\": \"alert\", \"Message\":\"Shift has been already consolidated.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), "This shift is not de-consolidated.", 1);
                            return jsonString;
                        }

                        if (list.Count > 0)
                        {
                            foreach (ManualCashupProcessHeader _cp in list)
                            {
                                rejectedStatus = rejectedStatus + _cp.TCUPHID.ToString() + ",";
                            }
                            // Builds the id list for the UPDATE's IN clause: ids 11 and 12 give
                            // "11,12," and removing the last character leaves "11,12".
                            rejectedStatus = rejectedStatus.Remove(rejectedStatus.Length - 1);
                            

                        }

                        if (list.Count > 0)
                        {
                            // Status 6 falls outside the "up to 5 or 7" filter above, so headers
                            // updated here are not picked up by a later run. PlazaID from the
                            // login further limits which headers change, and both timestamps use
                            // the server's local time.
                            query = "UPDATE tamscashupprocessh SET MTAMSCPID = 6, MTAMSCPDatetime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' , ModifyBy = " + loginInfo.UserID.ToString() + " , ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' WHERE TCUPHID IN (" + rejectedStatus + ")  AND PlazaID = " + loginInfo.PlazaID.ToString() + " ";
                            sess.CreateSQLQuery(query).ExecuteUpdate();
                            // Commit is reached only after ExecuteUpdate returns; every earlier
                            // return leaves the transaction uncommitted.
                            tx.Commit();
                            logInfo.AppendLine().AppendFormat("{0} update tams cp id with consolidate id", DateTime.Now.ToString("HH:mm:ss.fff"));
                            jsonString = "{\"status\": \"success\", \"Message\":\"Shift consolidated successfully \"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), logInfo.ToString(), 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the checks or the update undoes the transaction; this
                        // path logs at Info level, where the other endpoints log at Error.
                        tx.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                        jsonString = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                    }
                    finally
                    {
                        sess.Close();
                    }
                }
            }
            return jsonString;
        }

    }
}
