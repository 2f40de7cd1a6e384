/*
 * Serves the SI audit screen. It lists lane or SWB transactions by filter, loads one transaction
 * with its class list and other-plaza in/out record, prices fares and WIM overweight charges, and
 * writes an auditor's decision back in one database transaction. It also builds image, video and
 * profiler locations. Most actions open their own NHibernate session, read LoginInfo from the HTTP
 * session, return a JSON string, and log failures through WriteLog instead of throwing.
 * SaveAuditTrxnDtl relies on CalculateWimOverWeight, which calls GetFare and GetPenalityConfig.
 * State is shared through static members: lstGenParamAutoBindVehNo here, and the subclass,
 * payment-means and active MSI lists held by other controllers.
 */
#region [Import namespaces]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

#endregion

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    public class SIAuditController : Controller
    {
        /// <summary>
        /// Captured once when the controller instance is built, with seconds precision and no
        /// quotes. The update statements and SemiAutoAudit format it into SQL, so every statement
        /// in one request that uses it carries the same stamp. This differs from curdateQuoted in
        /// SaveAuditTrxnDtl, which adds milliseconds and its own quotes.
        /// </summary>
        string curdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// Static, so a single value is shared by every request and user. GetGridList replaces it
        /// with general parameter 99 on each call and then reads its DefaultValue to choose the
        /// lane grid query.
        /// </summary>
        public static MGeneralParameters lstGenParamAutoBindVehNo = new MGeneralParameters();

        /// <summary>
        /// Renders the audit page through HelperController.OpenPage with the current request path.
        /// When a user is logged in, it passes their general parameters to the view. It also sets
        /// ViewBag.mlaneconfigurationdtl to the Active value of lane configuration detail 48 when
        /// that row is active, or to 0 when no active row exists.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult obj = new HelperController().OpenPage(View(), lg, Request.Path.ToString());

            if (lg != null)
            {
                ViewBag.generalParameters = lg.GeneralParamList;

                using (var session = NHibernateHelper.OpenSession())
                {
                    // The limit keeps at most one row. The list is empty when detail 48 is missing
                    // or inactive, and that case yields 0 on the next line.
                    IList isRealtime = session.CreateSQLQuery(string.Format(@"select Active from mlaneconfigurationdtl where LaneConfigDtlID=48 and Active=1 limit 1")).List();
                    ViewBag.mlaneconfigurationdtl = isRealtime.Count == 0 ? 0 : isRealtime[0];
                }
            }

            // Writes the same LoginInfo object back to the session under the key it was read from.
            HttpContext.Session.SetObjectAsJson("LoginInfo", lg);
            return obj;
        }

        #region [Post]

        /// <summary>
        /// Returns the grid rows as a JSON array, or an empty string if anything throws. isSwb 1
        /// queries SWB transactions filtered only by date, plaza, project and lane; any other value
        /// queries lane transactions with the full filter set. Across the filters, "0" means no
        /// filter. Multi-select values arrive as comma-separated lists such as "'3','5'", which
        /// SplitSelection turns into list parameters.
        /// </summary>
        [HttpPost]
        public string GetGridList(TransactionSearchMultiSelection jsonData, string isRealTime, int isSwb)
        {

            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string jsonstring = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Reloads general parameter 99 into the static field; a DefaultValue of "1"
                    // later picks the view-based lane query. FirstOrDefault yields null when the
                    // row is missing, and reading DefaultValue then throws, so the method returns
                    // an empty string.
                    lstGenParamAutoBindVehNo = session.Query<MGeneralParameters>().Where(x => x.ID == 99).FirstOrDefault();
                    // Calls into OSITransactionListController before any grid query runs.
                    // GetTrxnDtlByNo later reads that controller's static lstActiveMsi.
                    OSITransactionListController.GetMSI();
                    if (isSwb == 1)
                    {

                        #region [SWB Transaction Grid]
                        string TransactionSWBSQLQUERY = LaneSWBTransactionSQL.SelectSwbStatusList;
                        string cond2 = "";
                        string Where = "";
                        string orderby = "";
                        // isRealTime "true" compares full timestamps, so the times in StartDate
                        // and EndDate matter. Otherwise both sides are cast to dates and the whole
                        // end day is included: an EndDate at 10:00 still matches rows at 23:59 on
                        // that day.
                        if (isRealTime == "true")
                        {
                            cond2 = " cast(vw.TDateTime as datetime) BETWEEN cast(:StartDate as datetime)  AND cast(:EndDate as datetime)";
                        }
                        else
                        {
                            cond2 = " cast(vw.TDateTime as date) BETWEEN cast(:StartDate as date)  AND cast(:EndDate as date)";
                        }
                        // ProjectID comes from the session user and is concatenated as a number;
                        // dates and plaza go through named parameters bound below. Every named
                        // parameter placed in Where must also be bound, and only then, because
                        // NHibernate rejects both an unbound name and a bound name that does not
                        // appear in the SQL.
                        Where = " Where " + cond2 + " and vw.PlazaID=:PlazaID and vw.ProjectID=" + lg.ProjectID.ToString() + "  ";

                        // LaneID "0" means all lanes; any other value requires lst.SWBLeneID to be
                        // one of the listed IDs.
                        if (jsonData.LaneID != "0")
                        {
                            Where = Where + " And lst.SWBLeneID in(:LaneID)";
                        }

                        orderby = string.Format(" order by TDateTime desc");

                        var query = session.CreateSQLQuery(TransactionSWBSQLQUERY + Where + orderby);
                        query.SetParameter("StartDate", jsonData.StartDate);
                        query.SetParameter("EndDate", jsonData.EndDate);
                        query.SetParameter("PlazaID", jsonData.PlazaID);
                        if (jsonData.LaneID != "0")
                        {
                            query.SetParameterList("LaneID", SplitSelection(jsonData.LaneID));
                        }
                        // AliasToBean maps each result column by its alias onto a
                        // ShowLaneTransactions property, so the aliases in the SQL constant must
                        // match the property names.
                        var results = query.SetResultTransformer(Transformers.AliasToBean<ShowLaneTransactions>());
                        IList<ShowLaneTransactions> transaction = results.List<ShowLaneTransactions>();
                        List<ShowLaneTransactions> finalTransaction = transaction.ToList();

                        // Copies three numeric transaction numbers into string properties so the
                        // serialized rows also carry them as text.
                        foreach (var item in finalTransaction)
                        {


                            item.LaneTransactionNO = Convert.ToString(item.LaneTransactionNumber);
                            item.HTransactionNumberS = Convert.ToString(item.HTransactionNumber);
                            item.AVCTrxnNo = Convert.ToString(item.AVCTransactionNumber);

                        }
                        jsonstring = JsonConvert.SerializeObject(finalTransaction);
                        #endregion [SWB Transaction Grid]
                    }
                    else
                    {

                        #region [Transaction Grid]
                        string TransactionSQLQUERY;
                        // General parameter 99 chooses the query constant: "1" selects the vw_
                        // variant, and anything else selects the other one. Both must expose
                        // TDateTime, PlazaID, ProjectID and every other column the filters below
                        // name.
                        if (lstGenParamAutoBindVehNo.DefaultValue== "1") 
                        { 
                            TransactionSQLQUERY = GetTransactionSQL.vw_SelectAllLaneTransactionsSITransaction;
                        }
                        else
                        {
                            TransactionSQLQUERY = GetTransactionSQL.SelectAllLaneTransactionsSITransaction;
                        }
                        string cond2 = "";
                        string Where = "";
                        string orderby = "";
                        if (isRealTime == "true")
                        {
                            cond2 = " cast(TDateTime as datetime) BETWEEN cast(:StartDate as datetime)  AND cast(:EndDate as datetime)";
                        }
                        else
                        {
                            cond2 = " cast(TDateTime as date) BETWEEN cast(:StartDate as date)  AND cast(:EndDate as date)";
                        }
                        // Unlike the SWB branch, column names here are unqualified, so they
                        // resolve directly against whichever query constant was chosen.
                        Where = " Where " + cond2 + " and PlazaID=:PlazaID and ProjectID=" + lg.ProjectID.ToString() + "   ";

                        if (jsonData.LaneID != "0")
                        {
                            Where = Where + " And LaneID in(:LaneID)";
                        }
                        if (jsonData.ShiftID != "0")
                        {
                            Where = Where + " And ShiftID  IN (:ShiftID)";
                        }
                        // Numeric filters such as HTransactionNumber, Simulation, IsOverloaded,
                        // IsTCCanceled and CTxnNo are appended as literal numbers and apply only
                        // when non-zero, so a value of 0 can never be searched for through them.
                        if (jsonData.HTransactionNumber != 0)
                        {
                            Where = Where + " And HTransactionNumber =" + jsonData.HTransactionNumber.ToString();
                        }
                        if (jsonData.SubClassID != "0")
                        {
                            Where = Where + " And TCSubClassID in(:SubClassID)";
                        }
                        // AVCSubClassID "'99'", quotes included, selects rows with no AVC subclass
                        // (NULL or 0) instead of a list match. For that reason it is left unbound
                        // in the binding block.
                        if (jsonData.AVCSubClassID != "0")
                        {
                            if (jsonData.AVCSubClassID == "'99'")
                            {
                                Where = Where + " And IfNull(AVCSubClassID,0) = 0";
                            }
                            else
                            {
                                Where = Where + " And AVCSubClassID in(:AVCSubClassID)";
                            }
                        }

                        // TCUserID is also checked for null or empty, whereas LaneID, ShiftID and
                        // SubClassID are only compared with "0".
                        if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                        {
                            Where = Where + " And TCUserID in(:TCUserID)";
                        }
                        if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                        {
                            Where = Where + " And VehicleNumber = :VehicleNumber";
                        }
                        if (jsonData.Simulation != 0)
                        {
                            Where = Where + " And Simulation =" + jsonData.Simulation.ToString();
                        }
                        // PaymentMeansID may be null as well as "0"; both skip this filter, and
                        // the binding block repeats the same test.
                        if (jsonData.PaymentMeansID != "0" && jsonData.PaymentMeansID != null)
                        {
                            Where = Where + " And PaymentMeansID in(:PaymentMeansID)";
                        }
                        // Discrepancy "1" keeps rows whose TC subclass differs from the AVC
                        // subclass. In SQL a NULL on either side makes <> not true, so such rows
                        // drop out.
                        if (jsonData.Discrepancy == "1")
                        {
                            Where = Where + " AND  TCSubClassID <> AVCSubClassID ";
                        }
                        if (jsonData.IsOverloaded != 0)
                        {
                            Where = Where + " And IsOverloaded =" + jsonData.IsOverloaded.ToString();
                        }
                        // IsHandHelded 7 disables this filter. Values 4 and 5 both map to
                        // IsHandheld 4 and are split by PaymentMeansID 10: 4 keeps rows where it
                        // is not 10, and 5 keeps rows where it is 10. Any other value is matched
                        // directly; for example, 1 yields IsHandheld =1.
                        if (jsonData.IsHandHelded != 7)
                        {
                            if (jsonData.IsHandHelded == 4)
                            {
                                Where = Where + " AND IsHandheld =" + 4 + " AND PaymentMeansID!=" + 10;
                            }
                            else if (jsonData.IsHandHelded == 5)
                            {
                                Where = Where + " AND IsHandheld =" + 4 + " AND PaymentMeansID=" + 10;
                            }
                            else
                            {
                                Where = Where + " AND IsHandheld =" + jsonData.IsHandHelded.ToString();
                            }
                        }

                        if (jsonData.IsTCCanceled != 0)
                        {
                            Where = Where + " And IsTCCancel =" + jsonData.IsTCCanceled.ToString();
                        }
                        // IsFastag non-zero restricts results to PaymentMeansID 10. It can combine
                        // with the PaymentMeansID list filter above, in which case both conditions
                        // must hold.
                        if (jsonData.IsFastag != 0)
                        {
                            Where = Where + " And PaymentMeansID in(10)";
                        }
                        // PMethodID "'15'" and "'16'" are sentinels that switch to TagStatus 1 and
                        // 3; other values filter PMethodID as a list. The binding block skips the
                        // same two sentinels.
                        if (jsonData.PMethodID != "0")
                        {
                            if (jsonData.PMethodID == "'15'")
                            {
                                Where = Where + " And TagStatus = 1";
                            }
                            else if (jsonData.PMethodID == "'16'")
                            {
                                Where = Where + " And TagStatus = 3";
                            }
                            else
                            {
                                Where = Where + " And PMethodID in(:PMethodID)";
                            }
                        }
                        if (jsonData.LaneDirectionID != "0")
                        {
                            Where = Where + " And LaneDirectionID in(:LaneDirectionID)";
                        }
                        if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                        {
                            Where = Where + " And FastagTransactionNumber = :FastagTransactionNumber";
                        }
                        if (!string.IsNullOrEmpty(jsonData.CardID))
                        {
                            Where = Where + " And CardID = :CardID";
                        }
                        // IsManualFastag adds PaymentMeansID 10 together with ATTRIBUTE_1 of 1 or
                        // 2.
                        if (jsonData.IsManualFastag != 0)
                        {
                            Where = Where + " And PaymentMeansID = 10 AND ATTRIBUTE_1 in (1,2)";
                        }
                        if (jsonData.CTxnNo != 0)
                        {
                            Where = Where + " And LaneTransactionNumber =" + jsonData.CTxnNo.ToString();
                        }
                        // PlateNoDiscrepancy keeps rows where both Handheldvehicleno and AnprVehNo
                        // differ from the third vehicle-number column. NULLs in AnprVehNo and that
                        // third column are folded to 0 before comparing.
                        if (jsonData.PlateNoDiscrepancy != 0)
                        {
                            Where = Where + @" And Handheldvehicleno <> IfNull(SolrivioVehNo, 0) 
                                 and IfNull(AnprVehNo, 0) <> IfNull(SolrivioVehNo , 0)";
                        }
                        if (jsonData.AnnualPass != 0)
                        {
                            Where = Where + " And ATTRIBUTE_13 = 7";
                        }
                        // Newest rows come first; the SWB branch sorts the same way.
                        orderby = string.Format(" order by TDateTime desc");

                        var query = session.CreateSQLQuery(TransactionSQLQUERY + Where + orderby);
                        // The bindings below mirror the filter conditions above one for one, using
                        // the same tests. Keep both blocks in step when a filter is added or
                        // changed.
                        query.SetParameter("StartDate", jsonData.StartDate);
                        query.SetParameter("EndDate", jsonData.EndDate);
                        query.SetParameter("PlazaID", jsonData.PlazaID);
                        if (jsonData.LaneID != "0")
                        {
                            query.SetParameterList("LaneID", SplitSelection(jsonData.LaneID));
                        }
                        if (jsonData.ShiftID != "0")
                        {
                            query.SetParameterList("ShiftID", SplitSelection(jsonData.ShiftID));
                        }
                        if (jsonData.SubClassID != "0")
                        {
                            query.SetParameterList("SubClassID", SplitSelection(jsonData.SubClassID));
                        }
                        // Skips the "'99'" sentinel, which was written as an IfNull test with no
                        // parameter.
                        if (jsonData.AVCSubClassID != "0" && jsonData.AVCSubClassID != "'99'")
                        {
                            query.SetParameterList("AVCSubClassID", SplitSelection(jsonData.AVCSubClassID));
                        }
                        if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                        {
                            query.SetParameterList("TCUserID", SplitSelection(jsonData.TCUserID));
                        }
                        if (jsonData.PaymentMeansID != "0" && jsonData.PaymentMeansID != null)
                        {
                            query.SetParameterList("PaymentMeansID", SplitSelection(jsonData.PaymentMeansID));
                        }
                        // The same sentinel exclusions as in the filter block, so "'15'" and
                        // "'16'" never reach a PMethodID parameter that does not exist.
                        if (jsonData.PMethodID != "0" && jsonData.PMethodID != "'15'" && jsonData.PMethodID != "'16'")
                        {
                            query.SetParameterList("PMethodID", SplitSelection(jsonData.PMethodID));
                        }
                        if (jsonData.LaneDirectionID != "0")
                        {
                            query.SetParameterList("LaneDirectionID", SplitSelection(jsonData.LaneDirectionID));
                        }
                        if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                        {
                            query.SetParameter("VehicleNumber", jsonData.VehicleNumber);
                        }
                        if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                        {
                            query.SetParameter("FastagTransactionNumber", jsonData.FastagTransactionNumber);
                        }
                        if (!string.IsNullOrEmpty(jsonData.CardID))
                        {
                            query.SetParameter("CardID", jsonData.CardID);
                        }
                        // The same row mapping and string copies as in the SWB branch, so both
                        // grids produce the same JSON shape.
                        var results = query.SetResultTransformer(Transformers.AliasToBean<ShowLaneTransactions>());
                        IList<ShowLaneTransactions> transaction = results.List<ShowLaneTransactions>();
                        List<ShowLaneTransactions> finalTransaction = transaction.ToList();

                        foreach (var item in finalTransaction)
                        {


                            item.LaneTransactionNO = Convert.ToString(item.LaneTransactionNumber);
                            item.HTransactionNumberS = Convert.ToString(item.HTransactionNumber);
                            item.AVCTrxnNo = Convert.ToString(item.AVCTransactionNumber);
                        }
                        jsonstring = JsonConvert.SerializeObject(finalTransaction);
                        #endregion [Transaction Grid]
                    }

                    // Logged only after serialization succeeds. Any exception skips this line and
                    // leaves jsonstring empty.
                    WriteLog(LogType.Info, "SI Audit Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);



                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Exception, "SI Audit Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                }
                finally
                {
                    // Closes the session in every outcome; the enclosing using block then disposes
                    // it as well.
                    session.Close();
                }
            }
            return jsonstring;
        }

        /// <summary>
        /// Splits a comma-separated selection and strips spaces and single quotes from each item,
        /// so "'3', '5'" becomes ["3", "5"]. An empty item stays as an empty string, and a null
        /// selection throws.
        /// </summary>
        private static List<string> SplitSelection(string selection)
        {
            return selection.Split(',').Select(v => v.Trim().Trim('\'')).ToList();
        }

        /// <summary>
        /// Loads one transaction for the audit form by HTransactionNumber and PlazaID, skipping
        /// audit-cancelled rows. It attaches the full class list, the first FastagBank name and the
        /// other-plaza in/out record matched on ATTRIBUTE_1, then returns the result as JSON. On
        /// any exception it logs and returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetTrxnDtlByNo(string jsondata)
        {
            string jsonstring = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string RM = JsonConvert.SerializeObject(jsondata);
                    // jsondata is parsed by hand rather than deserialized. The code removes "{'"
                    // and "}", splits the text on commas, and takes the part after "':'" in the
                    // first and second pieces as the transaction number and plaza ID. Their order
                    // in the string matters, and each must convert with Convert.ToInt64 or ToInt32
                    // below.
                    string HTransactionNumber = jsondata.Replace("{'", "").Replace("}", "").Split(",")[0].Split($"':'")[1];
                    string PlazaID = jsondata.Replace("{'", "").Replace("}", "").Split(",")[1].Split($"':'")[1];

                    #region [Getting vehicle details based on transaction id from lanetransactions]
                    string TransactionSQLQUERY = GetTransactionSQL.SelectTransactionDetailBasedOnTransactionNumber;

                    string Where = "";

                    // The IFNULL test treats a missing IsAuditCancel as 0, so only rows explicitly
                    // marked as audit-cancelled are excluded.
                    Where = " where HTransactionNumber=:HTransactionNumber and PlazaID=:PlazaID and IFNULL(IsAuditCancel,0)=0 ";

                    #region [Vehicle Class List]
                    string ClassListSQLQUERY = ClassSQL.SelectClassData;
                    // Reads BankName from every FastagBank row, but only the first name is used,
                    // as FastagBankName. An empty table makes that index throw.
                    IList<string> WalletNameList = session.Query<FastagBank>().Select(c => c.BankName.ToString()).ToList<string>();

                    #endregion [Vehicle Class List]

                    var query = session.CreateSQLQuery(TransactionSQLQUERY + Where);
                    query.SetParameter("HTransactionNumber", Convert.ToInt64(HTransactionNumber));
                    query.SetParameter("PlazaID", Convert.ToInt32(PlazaID));
                    var results = query.SetResultTransformer(Transformers.AliasToBean<ShowDataforSIAudit>());
                    // FirstOrDefault takes the first matching row and yields null when none match.
                    ShowDataforSIAudit transaction = results.List<ShowDataforSIAudit>().FirstOrDefault();

                    // Reuses the query and results variables for the class list; the transaction
                    // row has already been read, so nothing is lost.
                    query = session.CreateSQLQuery(ClassListSQLQUERY);
                    results = query.SetResultTransformer(Transformers.AliasToBean<ClassDetails>());
                    IList<ClassDetails> classList = results.List<ClassDetails>();
                    if (transaction != null)
                    {
                        transaction.ClassList = classList;
                    }

                    // SWBTransactionNumber and AVCTransactionNumber are copied into string
                    // properties for the client.
                    transaction.SWBTransactionNo = Convert.ToString(transaction.SWBTransactionNumber);
                    transaction.FastagBankName = WalletNameList[0];
                    transaction.AVCTrxnNo = Convert.ToString(transaction.AVCTransactionNumber);

                    // MSIID 2, 4 or 5 on the active MSI picks the VFCPL variant of the in/out
                    // query; any other ID uses the default one. Both append ATTRIBUTE_1 followed
                    // by a closing single quote, so each constant ends where that quoted value
                    // begins.
                    if (OSITransactionListController.lstActiveMsi.MSIID.Equals(2) || OSITransactionListController.lstActiveMsi.MSIID.Equals(4)
                        || OSITransactionListController.lstActiveMsi.MSIID.Equals(5))
                    {
                        string InOutSQLQUERY = string.Format(GetTransactionSQL.SelectOtherPlazaInOutDataVFCPL + transaction.ATTRIBUTE_1 + "' ");
                        var vehresult = session.CreateSQLQuery(InOutSQLQUERY);
                        var resultsInOut = vehresult.SetResultTransformer(Transformers.AliasToBean<GetOtherPlazaTrxnDtl>());
                        GetOtherPlazaTrxnDtl transactionDetails = resultsInOut.List<GetOtherPlazaTrxnDtl>().FirstOrDefault();
                        // The in/out record is attached only when one is found; otherwise
                        // InOutVehicleDetails stays null.
                        if (transactionDetails != null)
                        {
                            transaction.InOutVehicleDetails = transactionDetails;
                        }
                    }
                    else
                    {
                        string InOutSQLQUERY = string.Format(GetTransactionSQL.SelectOtherPlazaInOutData + transaction.ATTRIBUTE_1 + "' ");
                        var vehresult = session.CreateSQLQuery(InOutSQLQUERY);
                        var resultsInOut = vehresult.SetResultTransformer(Transformers.AliasToBean<GetOtherPlazaTrxnDtl>());
                        GetOtherPlazaTrxnDtl transactionDetails = resultsInOut.List<GetOtherPlazaTrxnDtl>().FirstOrDefault();
                        if (transactionDetails != null)
                        {
                            transaction.InOutVehicleDetails = transactionDetails;
                        }
                    }

                    jsonstring = JsonConvert.SerializeObject(transaction);
                    #endregion [Getting vehicle details based on transaction id from lanetransactions]

                    WriteLog(LogType.Info, "SI Audit Transaction Details Data fetch successfully where HTransactionNumber=" + HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);

                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get SI Audit Transactions Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }

            return jsonstring;
        }
        /// <summary>
        /// Looks up the fare for the given subclass, fare, payment means, plaza and entry plaza,
        /// and returns the matching rows as a JSON array. PaymentMeansID 5 is priced as 1 and also
        /// triggers a lookup of the TC subclass fare, which is stored in TCClassAmount on the first
        /// row. PaymentMeansID 4 is priced as 1 only when DrictYesFlag is 1.
        /// </summary>
        [HttpPost]
        public string GetFareDetail(ShowDataforSIAudit objFareAmountDetail, int DrictYesFlag)
        {
            string jsonstring = "";
            bool isConvConv = false;
            string TCClassAmount = "0";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The remap changes the bound object itself, so both lookups below see
                    // PaymentMeansID 1 rather than 5.
                    if (objFareAmountDetail.PaymentMeansID == 5)
                    {
                        objFareAmountDetail.PaymentMeansID = 1;
                        isConvConv = true;
                    }
                    if (objFareAmountDetail.PaymentMeansID == 4 && DrictYesFlag == 1)
                    {
                        objFareAmountDetail.PaymentMeansID = 1;
                    }

                    // SelectAmountFromMPlazaFareDetail supplies the rest of the statement after
                    // this select. The six arguments below fill its placeholders in the order
                    // listed.
                    string country = string.Format(@" Select Amount from MPlazaFareDetail");


                    string condition;

                    condition = string.Format(GetTransactionSQL.SelectAmountFromMPlazaFareDetail,
                            objFareAmountDetail.SubClassID,          // 1
                            objFareAmountDetail.FareID,              // 2
                            objFareAmountDetail.PaymentMeansID,      // 3
                            lg.ProjectID,                              // 4
                            objFareAmountDetail.PlazaID,             // 5
                            objFareAmountDetail.EntryPlazaID        // 6
                        );

                    if (isConvConv == true)
                    {

                        string TcFareSql = string.Format(GetTransactionSQL.SelectTcClassAmountFromMPlazaFareDetail,
                            objFareAmountDetail.TCSubClassID,          // 1
                            objFareAmountDetail.FareID,              // 2
                            objFareAmountDetail.PaymentMeansID,      // 3
                            lg.ProjectID,                              // 4
                            objFareAmountDetail.PlazaID,             // 5
                            objFareAmountDetail.EntryPlazaID
                        );

                        // Only the first value is read. No matching fare row makes the index
                        // throw, which sends control to the catch.
                        IList lstTcClassAmount = session.CreateSQLQuery(TcFareSql).List();

                        TCClassAmount = Convert.ToString(lstTcClassAmount[0]);
                    }

                    var query = session.CreateSQLQuery(country + condition);
                    var results = query.SetResultTransformer(Transformers.AliasToBean<ShowDataforSIAudit>());
                    IList<ShowDataforSIAudit> transaction = results.List<ShowDataforSIAudit>();
                    List<ShowDataforSIAudit> finalTransaction = transaction.ToList();
                    // transaction and finalTransaction hold the same row objects, so setting
                    // TCClassAmount on transaction[0] shows in the serialized list. When
                    // isConvConv is false, the value stays 0.
                    transaction[0].TCClassAmount = Convert.ToDecimal(TCClassAmount);
                    jsonstring = JsonConvert.SerializeObject(finalTransaction);
                }
                catch (Exception ex)
                {
                    // Serializes the still-empty jsonstring, so the client receives the JSON
                    // literal "" rather than an empty body.
                    jsonstring = JsonConvert.SerializeObject(jsonstring);
                    WriteLog(LogType.Info, "Failed to get Fare Details of Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return jsonstring;
        }

        /// <summary>
        /// Records an auditor's decision on one lane transaction inside a single NHibernate
        /// transaction. It updates lanetransactions, may update laneswbtransaction, may insert an
        /// audit row, may add a blacklist entry and may set IsAuditorAccepted. The commit happens
        /// only after every statement succeeds; any exception skips it and returns an alert JSON
        /// message. Amounts derive from AuditAmount, the WIM overweight charge, and flags such as
        /// isAudit, nonFastagPenlatyViolation and nonFastagExemption.
        /// </summary>
        [HttpPost]
        public string SaveAuditTrxnDtl(ShowDataforValidate jsondata, string isAudit, string BlackListTypeID, BlacklistedVehicleList objBlkLst, string isconvExDR, string isCancelledWIM, string isFakeViolation, int nonFastagExemption, int isCancel, int swbAmt, int swbRefundAmt, int nonFastagPenlatyViolation, int isOverload,
            ShowDataforSIAudit objFareAmountDetail, int LaneDirectionID, int PaymentMeansId, int IsAuditorAccepted)
        {
            string jsonstring = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Unlike the curdate field, this stamp has milliseconds and its own single
                    // quotes, so it can be formatted into SQL as a literal.
                    string curdateQuoted = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // These values stay 0 unless the WIM block or the amount branches below set
                    // them; all of them end up in the audit insert.
                    int WIMAmount = 0;
                    int WIMAmountDif = 0;
                    int FastagAmount = 0;
                    int RefundAmount = 0;
                    int InWithoutTransit = 0;

                    using (var Transaction = session.BeginTransaction())
                    {
                        // Gets MaxWeight and ClassID for the audited subclass. SubClassMWSlist[0]
                        // is used throughout, so a subclass ID with no row throws and aborts the
                        // audit before any write.
                        string WeightSql = string.Format(GetTransactionSQL.SelectMaxWeightFromMclassesSub, jsondata.AuditSubClassID);
                        var Weight = session.CreateSQLQuery(WeightSql);
                        var resultsW = Weight.SetResultTransformer(Transformers.AliasToBean<SubClass>());
                        IList<SubClass> SubClassMWSlist = resultsW.List<SubClass>();
                        float MaxWeight = SubClassMWSlist[0].MaxWeight;


                        // Only the row count of Revert is used: a blacklist insert requires at
                        // least one row from SelectMsieActiveOne.
                        IList Revert = session.CreateSQLQuery(GetTransactionSQL.SelectMsieActiveOne).List();

                        // SubClassSWBlist is non-empty only when the SWB subclass exists in
                        // mclassessub. That decides which weight is compared, which update
                        // template is used, and whether laneswbtransaction is updated.
                        string WeightSql2 = string.Format(@"select ClassID,SubClassID as ID,ShortDescription as ShortName from mclassessub where SubClassID={0}", jsondata.SWBSubClass);
                        var SWBSubClass = session.CreateSQLQuery(WeightSql2);
                        var resultsSWBSubClass = SWBSubClass.SetResultTransformer(Transformers.AliasToBean<SubClass>());
                        IList<SubClass> SubClassSWBlist = resultsSWBSubClass.List<SubClass>();

                        string query;
                        string queryArrManual;
                        string condition = "";
                        string query2 = "";
                        decimal finalAmount;
                        // Exactly one update statement is chosen, checked in this order: fake
                        // violation, cancel, overload, then the general case. The first three also
                        // match on PlazaID; the general case matches on LaneTransactionNumber
                        // alone.
                        if (isFakeViolation == "true")
                        {
                            // This template receives ClassID and AuditSubClassID twice each, in
                            // the positions its placeholders expect.
                            query2 = string.Format(GetTransactionSQL.UpdateLTWhereFake, curdate, lg.LoginTokenNumber, SubClassMWSlist[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), SubClassMWSlist[0].ClassID, jsondata.AuditSubClassID, lg.Username,
                                            lg.UserID, jsondata.AuditSubClassID, MaxWeight);
                            condition = string.Format(@" where LaneTransactionNumber={0} and PlazaID={1}", jsondata.LaneTransactionNumber, jsondata.PlazaID);
                        }
                        else if (isCancel == 1)
                        {
                            // The cancel template takes 0 where the fake-violation template takes
                            // ClassID a second time.
                            query2 = string.Format(GetTransactionSQL.UpdateLTIsCancelEqualszero, curdate, lg.LoginTokenNumber, SubClassMWSlist[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), 0, jsondata.AuditSubClassID, lg.Username,
                                            lg.UserID, MaxWeight);

                            condition = string.Format(@" where LaneTransactionNumber={0} and PlazaID={1}", jsondata.LaneTransactionNumber, jsondata.PlazaID);
                        }
                        else if (isOverload == 1)
                        {
                            query2 = string.Format(GetTransactionSQL.UpdateLTIsOverload, curdate, lg.LoginTokenNumber, SubClassMWSlist[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), jsondata.AuditSubClassID, lg.Username, lg.UserID, MaxWeight);
                            condition = string.Format(@" where LaneTransactionNumber={0} and PlazaID={1}", jsondata.LaneTransactionNumber, jsondata.PlazaID);
                        }
                        else
                        {
                            // IsGretearthan is 1 when the measured weight exceeds the cached
                            // MaxWeight of the audited subclass. SSWIMWt is used when an SWB
                            // subclass exists, and the lane WIMWeight otherwise. With a MaxWeight
                            // of 10000, a weight of 12500 gives 1 and 9000 gives 0.
                            int Gretearthan = 0;
                            int IsGretearthan = 0;
                            if (SubClassSWBlist.Count != 0)
                            {
                                // HelperController keeps the subclass cache in a static list that
                                // is filled on demand. An AuditSubClassID that is not cached
                                // yields null, and reading its MaxWeight then throws.
                                if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                                {
                                    HelperController.GetClass();
                                }
                                var resultW3 = HelperController.lstSubClass.Where(x => x.ID.Equals(jsondata.AuditSubClassID)).FirstOrDefault();
                                if (resultW3.MaxWeight < Convert.ToInt32(jsondata.SSWIMWt))
                                {
                                    IsGretearthan = 1;
                                }
                                else
                                {
                                    IsGretearthan = 0;
                                }
                            }
                            else
                            {
                                if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                                {
                                    HelperController.GetClass();
                                }
                                var resultW3 = HelperController.lstSubClass.Where(x => x.ID.Equals(jsondata.AuditSubClassID)).FirstOrDefault();
                                if (resultW3.MaxWeight < Convert.ToInt32(jsondata.WIMWeight))
                                {
                                    IsGretearthan = 1;
                                }
                                else
                                {
                                    IsGretearthan = 0;
                                }
                            }

                            // The overloaded template gets IsGretearthan appended as a literal,
                            // then ATTRIBUTE_12 set from argument 12, which is MaxWeight. The same
                            // text serves both overloaded rows and rows with an SWB subclass. The
                            // manual template covers the remaining case and receives the same
                            // thirteen arguments.
                            if (jsondata.IsOverloaded == 1)
                            {
                                query2 = string.Format(GetTransactionSQL.UpdateLTIsOverloaded + IsGretearthan.ToString() + ", ATTRIBUTE_12='{12}'  ", curdate, lg.LoginTokenNumber, SubClassMWSlist[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), jsondata.AuditSubClassID, lg.Username, lg.UserID, jsondata.AuditVehicleNo, MaxWeight);
                                condition = string.Format(@" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);
                            }
                            else if (SubClassSWBlist.Count != 0)
                            {
                                query2 = string.Format(GetTransactionSQL.UpdateLTIsOverloaded + IsGretearthan.ToString() + ", ATTRIBUTE_12='{12}'  ", curdate, lg.LoginTokenNumber, SubClassMWSlist[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), jsondata.AuditSubClassID, lg.Username, lg.UserID, jsondata.AuditVehicleNo, MaxWeight);
                                condition = string.Format(@" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);
                            }
                            else
                            {
                                query2 = string.Format(GetTransactionSQL.UpdateLTIsManu, curdate, lg.LoginTokenNumber, SubClassMWSlist[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), jsondata.AuditSubClassID, lg.Username, lg.UserID, jsondata.AuditVehicleNo, MaxWeight);
                                condition = string.Format(@" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);
                            }

                        }




                        // GeneralParamList[13] is read by list position, not by parameter ID. WIM
                        // charges are computed only when its DefaultValue is "1"; otherwise
                        // WIMAmount, FastagAmount and RefundAmount stay 0.
                        if (lg.GeneralParamList[13].DefaultValue == "1")
                        {
                            // In the SWB case, a changed subclass rewrites swbAmt as the paid WIM
                            // amount plus the net SWB amount minus the recomputed charge. For
                            // example, 200 + (300 - 50) - 150 gives 300.
                            if (SubClassSWBlist.Count != 0)
                            {
                                if (jsondata.AuditSubClassID != jsondata.SWBSubClass)
                                {
                                    WIMAmount = CalculateWimOverWeight(Convert.ToInt32(jsondata.AuditSubClassID), SubClassMWSlist[0].ClassID, Convert.ToInt32(jsondata.SSWIMWt), jsondata.PaymentMeansID, jsondata.WIMPenaltyType, jsondata.FareID, objFareAmountDetail);
                                    int finalWimAmt = Convert.ToInt32(jsondata.WIMPaidAmount) + (swbAmt - swbRefundAmt) - WIMAmount;
                                    swbAmt = finalWimAmt;
                                    WIMAmountDif = WIMAmount;
                                }
                                // This second call sets WIMAmountDif in every SWB case, so it
                                // holds the charge whether or not the subclass changed. It feeds
                                // the laneswbtransaction update.
                                WIMAmountDif = CalculateWimOverWeight(Convert.ToInt32(jsondata.AuditSubClassID), SubClassMWSlist[0].ClassID, Convert.ToInt32(jsondata.SSWIMWt), jsondata.PaymentMeansID, jsondata.WIMPenaltyType, jsondata.FareID, objFareAmountDetail);
                            }
                            else
                            {
                                // Without SWB, the charge uses the lane WIMWeight. FastagAmount
                                // takes the charge except for PaymentMeansId 6 with
                                // LaneDirectionID 2. RefundAmount is the paid WIM amount minus the
                                // charge, except for the three payment/direction pairs listed
                                // below, where it is 0.
                                WIMAmount = CalculateWimOverWeight(jsondata.AuditSubClassID, SubClassMWSlist[0].ClassID, jsondata.WIMWeight, jsondata.PaymentMeansID, jsondata.WIMPenaltyType, jsondata.FareID, objFareAmountDetail);
                                decimal WimDiff = jsondata.WIMPaidAmount - WIMAmount;
                                if (PaymentMeansId == 6 && LaneDirectionID == 2)
                                {
                                    FastagAmount = 0;
                                }
                                else
                                {
                                    FastagAmount = WIMAmount;
                                }
                                if ((PaymentMeansId == 1 && LaneDirectionID == 2) ||
                                    (PaymentMeansId == 6 && LaneDirectionID == 2) ||
                                    (PaymentMeansId == 10 && LaneDirectionID == 1))
                                {
                                    RefundAmount = 0;
                                }
                                else
                                {
                                    // Convert.ToInt32 rounds the decimal difference to the nearest
                                    // integer, with halves going to the even neighbour, so 12.5
                                    // becomes 12.
                                    RefundAmount = Convert.ToInt32(WimDiff);
                                }
                            }
                        }
                        int transid = 0;
                        int PenaltyWOVMValue = 0;
                        int InTransit = 0;


                        // transid records the WIM case. It is 1 for a WIM amount with a positive
                        // paid amount or for isOverload, 4 for a WIM amount with a negative paid
                        // amount, and 0 otherwise. InTransit is 1 only in the first and overload
                        // cases, and every branch sets InWithoutTransit to 1.
                        if (jsondata.WimAmount > 0 && jsondata.WIMPaidAmount > 0)
                        {
                            transid = 1;
                            // A positive RefundAmount, or any payment/direction pair other than
                            // the two tested below, gives AuditAmount plus FastagAmount.
                            // PaymentMeansId 6 or 1 with LaneDirectionID 2 and no refund gives 0.
                            if (RefundAmount > 0)
                            {
                                finalAmount = jsondata.AuditAmount + FastagAmount;
                            }
                            else
                            {
                                if ((PaymentMeansId == 6 && LaneDirectionID == 2) || (PaymentMeansId == 1 && LaneDirectionID == 2))
                                {
                                    finalAmount = 0;
                                }
                                else
                                {
                                    finalAmount = jsondata.AuditAmount + FastagAmount;
                                }

                            }


                            InTransit = 1;
                            // The WIM audit class columns are filled only in the WIM and overload
                            // branches; otherwise they keep the values posted in jsondata.
                            jsondata.LaneWimAuditClassID = SubClassMWSlist[0].ClassID;
                            jsondata.LaneWimAuditSubClassID = Convert.ToInt32(jsondata.AuditSubClassID);
                            InWithoutTransit = 1;
                        }
                        else if (jsondata.WimAmount > 0 && jsondata.WIMPaidAmount < 0)
                        {
                            transid = 4;
                            // Both refund outcomes produce the same sum in this branch.
                            if (RefundAmount > 0)
                            {
                                finalAmount = jsondata.AuditAmount + FastagAmount;
                            }
                            else
                            {
                                finalAmount = jsondata.AuditAmount + FastagAmount;
                            }
                            jsondata.LaneWimAuditClassID = SubClassMWSlist[0].ClassID;
                            jsondata.LaneWimAuditSubClassID = Convert.ToInt32(jsondata.AuditSubClassID);
                            InWithoutTransit = 1;
                        }
                        else if (isOverload == 1)
                        {
                            transid = 1;
                            InTransit = 1;
                            finalAmount = jsondata.AuditAmount + FastagAmount;
                            jsondata.LaneWimAuditClassID = SubClassMWSlist[0].ClassID;
                            jsondata.LaneWimAuditSubClassID = Convert.ToInt32(jsondata.AuditSubClassID);
                            InWithoutTransit = 1;
                        }
                        else
                        {
                            transid = 0;
                            finalAmount = jsondata.AuditAmount + FastagAmount;
                            InWithoutTransit = 1;
                        }

                        // When isAudit is "true" and a penalty was paid, half of AuditAmount
                        // (rounded to an integer first) moves into PenaltyWOVMValue, and
                        // AuditAmount keeps the rest. For example, 155 splits into 77 for the
                        // penalty and 78 for the amount.
                        if (isAudit == "true" && jsondata.FastagpenaltyPaidAmt > 0.00M)
                        {
                            PenaltyWOVMValue = Convert.ToInt32(jsondata.AuditAmount) / 2;
                            jsondata.AuditAmount = jsondata.AuditAmount - PenaltyWOVMValue;
                            if (InWithoutTransit == 0)
                            {
                                finalAmount = jsondata.AuditAmount * 2;
                            }

                        }
                        // These checks are independent ifs run in order. A later block can still
                        // split the amount when IsFastagPenalty is 1, even after this one has
                        // reset PenaltyWOVMValue to 0.
                        if (isAudit == "true" && jsondata.FastagpenaltyPaidAmt == 0.00M && nonFastagPenlatyViolation == 0)
                        {
                            PenaltyWOVMValue = 0;
                            jsondata.AuditAmount = jsondata.AuditAmount;
                            if (InWithoutTransit == 0)
                            {
                                finalAmount = jsondata.AuditAmount;
                            }
                        }
                        if (isAudit == "true" && jsondata.IsFastagPenalty == 1 && jsondata.FastagpenaltyPaidAmt == 0.00M && nonFastagPenlatyViolation == 0)
                        {
                            PenaltyWOVMValue = Convert.ToInt32(jsondata.AuditAmount) / 2;
                            jsondata.AuditAmount = jsondata.AuditAmount - PenaltyWOVMValue;
                            if (InWithoutTransit == 0)
                            {
                                finalAmount = jsondata.AuditAmount * 2;
                            }

                        }
                        // nonFastagPenlatyViolation 1 first copies the current AuditAmount into
                        // finalAmount, then splits it. finalAmount keeps the whole sum, while
                        // AuditAmount and PenaltyWOVMValue hold the halves, and this overrides any
                        // PenaltyWOVMValue set above.
                        if (nonFastagPenlatyViolation == 1)
                        {
                            finalAmount = jsondata.AuditAmount;
                            PenaltyWOVMValue = Convert.ToInt32(jsondata.AuditAmount) / 2;
                            jsondata.AuditAmount = jsondata.AuditAmount - PenaltyWOVMValue;
                        }

                        // PaymentMeansID 5 with a positive audited amount forces TransactionMode 1
                        // in the insert.
                        if (jsondata.PaymentMeansID == 5 && (jsondata.AuditAmount > 0))
                        {
                            jsondata.TransactionMode = 1;
                        }

                        // The standard audit insert is formatted now, before the
                        // nonFastagExemption adjustment, so it records finalAmount and
                        // PenaltyWOVMValue as they stand here. finalAmount is appended as literal
                        // text and AuditorRemarks is bound by name. Placeholders 16 to 25 take the
                        // second timestamp, the two WIM class IDs, FastagAmount, transid,
                        // InTransit, isCancelledWIM, the user's plaza, the penalty and
                        // RefundAmount.
                        query = string.Format(GetTransactionSQL.InsertIntoLaneTransactionsAudit + finalAmount.ToString() + ", :AuditorRemarks, 0, {16}, 0,{17},{18},{19},{20},{21},{22},{23},{24},{25})",
                                          lg.ProjectID, jsondata.PlazaID, jsondata.OperationShiftNumber, jsondata.LaneTransactionNumber, jsondata.HTransactionNumber, SubClassMWSlist[0].ClassID, jsondata.AuditSubClassID, jsondata.AuditAmount, jsondata.AmtDiff,
                                          jsondata.TransactionMode, jsondata.PaymentMeansID, Convert.ToInt32(BlackListTypeID), curdateQuoted, lg.Username, lg.UserID, jsondata.AuditorRemarks, curdateQuoted,
                                          jsondata.LaneWimAuditClassID, jsondata.LaneWimAuditSubClassID, FastagAmount, transid, InTransit, Convert.ToInt32(isCancelledWIM), lg.PlazaID, PenaltyWOVMValue, RefundAmount);

                        // nonFastagExemption 1 moves the whole AuditAmount into PenaltyWOVMValue.
                        // Only the ArrManual insert built next sees this value.
                        if (nonFastagExemption == 1)
                        {
                            if (InWithoutTransit == 0)
                            {
                                finalAmount = jsondata.AuditAmount * 2;
                            }
                            PenaltyWOVMValue = Convert.ToInt32(jsondata.AuditAmount);
                        }

                        // Same argument list as the standard insert; only the leading SQL constant
                        // differs, and the values reflect the exemption step.
                        queryArrManual = string.Format(GetTransactionSQL.InsertIntoLaneTransactionsAuditArrManual + finalAmount.ToString() + ", :AuditorRemarks, 0, {16}, 0,{17},{18},{19},{20},{21},{22},{23},{24},{25})",
                                          lg.ProjectID, jsondata.PlazaID, jsondata.OperationShiftNumber, jsondata.LaneTransactionNumber, jsondata.HTransactionNumber, SubClassMWSlist[0].ClassID, jsondata.AuditSubClassID, jsondata.AuditAmount, jsondata.AmtDiff,
                                          jsondata.TransactionMode, jsondata.PaymentMeansID, Convert.ToInt32(BlackListTypeID), curdateQuoted, lg.Username, lg.UserID, jsondata.AuditorRemarks, curdateQuoted,
                                          jsondata.LaneWimAuditClassID, jsondata.LaneWimAuditSubClassID, FastagAmount, transid, InTransit, Convert.ToInt32(isCancelledWIM), lg.PlazaID, PenaltyWOVMValue, RefundAmount);

                        // The next blacklist ID is the current maximum PBVLID for the user's
                        // project and plaza, plus one. The query is built here but runs only if a
                        // blacklist entry is due.
                        string maxPBVLid = string.Format(@"select MAX(PBVLID) from PlazaBlacklistedVehicleList where ProjectID = {0} and PlazaID = {1}", lg.ProjectID, lg.PlazaID);

                        // The chosen lanetransactions update runs first. Its AuditorRemarks
                        // parameter receives an empty string when the remark is null.
                        var query1 = session.CreateSQLQuery(query2 + condition);
                        query1.SetParameter("AuditorRemarks", jsondata.AuditorRemarks ?? "");
                        int transactionResult1 = query1.ExecuteUpdate();
                        WriteLog(LogType.Info, "Update into lanetransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber.ToString() + ".", HttpContext.Session.GetString("UserInfo"), "", 1);


                        // laneswbtransaction is updated only when an SWB subclass was found. The
                        // update uses the possibly rewritten swbAmt, the SWB refund and
                        // WIMAmountDif.
                        if (SubClassSWBlist.Count != 0)
                        {
                            string query3 = string.Format(GetTransactionSQL.UpdateLaneSwbTrans, SubClassMWSlist[0].ClassID,
                                jsondata.AuditSubClassID, lg.UserID, lg.LoginID, swbAmt, swbRefundAmt, curdate, WIMAmountDif);
                            string condition3 = string.Format(@" where LaneTransactionNumber={0}",jsondata.LaneTransactionNumber);

                            var query33 = session.CreateSQLQuery(query3 + condition3);
                            int transactionResult3 = query33.ExecuteUpdate();
                            WriteLog(LogType.Info, "Update into laneswbtransaction table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber.ToString() + " and AuditorClassID="
                                + SubClassMWSlist[0].ClassID.ToString() + " and AuditorSubClassID=" + jsondata.AuditSubClassID.ToString() + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }

                        // At most one audit row is inserted: the ArrManual form when both isAudit
                        // and isconvExDR are "true", and the standard form when only isAudit is.
                        // When isAudit is not "true", no audit row is written.
                        if (isAudit == "true" && isconvExDR == "true")
                        {
                            var query3 = session.CreateSQLQuery(queryArrManual);
                            query3.SetParameter("AuditorRemarks", jsondata.AuditorRemarks ?? "");
                            int transactionResult3 = query3.ExecuteUpdate();
                            WriteLog(LogType.Info, "Insert into LaneTransactionAudit table successfully Where HTransactionNumber=" + jsondata.HTransactionNumber.ToString() + " and AuditClassID="
                               + SubClassMWSlist[0].ClassID.ToString() + " and AuditSubClassID=" + jsondata.AuditSubClassID.ToString() + ".", HttpContext.Session.GetString("UserInfo"), "", 1);


                        }

                        else if (isAudit == "true")
                        {
                            var query3 = session.CreateSQLQuery(query);
                            query3.SetParameter("AuditorRemarks", jsondata.AuditorRemarks ?? "");
                            int transactionResult3 = query3.ExecuteUpdate();
                            WriteLog(LogType.Info, "Insert into LaneTransactionAudit table successfully Where HTransactionNumber=" + jsondata.HTransactionNumber.ToString() + " and AuditClassID="
                               + SubClassMWSlist[0].ClassID.ToString() + " and AuditSubClassID=" + jsondata.AuditSubClassID.ToString() + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }

                        // A blacklist row is inserted only when BlackListTypeID is positive,
                        // SelectMsieActiveOne returned rows, and a vehicle number was given.
                        // Description and number are bound as parameters. A negative maximum is
                        // raised to 0 before one is added, so a maximum of 41 yields ID 42.
                        if (Convert.ToInt32(BlackListTypeID) > 0 && Revert.Count > 0 && !string.IsNullOrEmpty(objBlkLst.VehicleNo))
                        {
                            var query4 = session.CreateSQLQuery(maxPBVLid);
                            IList query4List = query4.List();
                            if (Convert.ToInt32(query4List[0]) < 0)
                            {
                                query4List[0] = 0;
                            }

                            var query5 = session.CreateSQLQuery(string.Format(GetTransactionSQL.InsertIntoPlazaBlacklisted, lg.ProjectID, jsondata.PlazaID, Convert.ToInt32(query4List[0]) + 1, objBlkLst.ClassID, objBlkLst.BlacKlistId, objBlkLst.VehicleDescription, objBlkLst.VehicleNo, 1, lg.PlazaID, 1, lg.UserID, curdateQuoted, 1, curdateQuoted, lg.UserID));
                            query5.SetParameter("VehicleDescription", objBlkLst.VehicleDescription ?? "");
                            query5.SetParameter("VehicleNo", objBlkLst.VehicleNo);
                            int transactionResult5 = query5.ExecuteUpdate();
                            WriteLog(LogType.Info, "Insert into PlazaBlacklistedVehicleList table successfully Where PBVLID=" + Convert.ToInt32(query4List[0]).ToString() + 1.ToString() + " and ClassID=" + objBlkLst.ClassID.ToString() + " and BKLDescription=" + objBlkLst.VehicleDescription + " and VehicleNo=" + objBlkLst.VehicleNo + " .", HttpContext.Session.GetString("UserInfo"), "", 1);

                        }
                        // Logged whenever the vehicle number is empty, whether or not a blacklist
                        // was requested.
                        if (string.IsNullOrEmpty(objBlkLst.VehicleNo))
                        {
                            WriteLog(LogType.Info, " If  VehicleNo is Blank then Can not Insert into PlazaBlacklistedVehicleList table  ", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }

                        // IsAuditorAccepted 2 leaves lanetransactionsprocesstime untouched. Any
                        // other value is written to every row with this HTransactionNumber.
                        if (IsAuditorAccepted != 2)
                        {
                            
                            string queryLTTime = string.Format("Update lanetransactionsprocesstime set IsAuditorAccepted=" + IsAuditorAccepted.ToString() + " where HTransactionNumber={0} ", jsondata.HTransactionNumber);

                            var querySaveAuditAccept = session.CreateSQLQuery(queryLTTime);
                            int transactionResultAuditorAccepted = querySaveAuditAccept.ExecuteUpdate();

                        }

                        // The success message is set before Commit. If Commit throws, the catch
                        // replaces it with the alert.
                        jsonstring = "[{\"status\": \"success\", \"Message\":\"Audit Successfully.\"}]";
                        Transaction.Commit();


                    }

                    // Returns from inside the try; the finally block still closes the session.
                    return jsonstring;
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above lands here. Commit was never reached, so none
                    // of the statements run in this call are committed.
                    jsonstring = "[{\"status\": \"alert\", \"Message\":\"Failed to Audit Transaction.\"}]";
                    WriteLog(LogType.Info, "Failed to Audit the Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }

            return jsonstring;
        }

        /// <summary>
        /// Builds the URL of a transaction's MP4 clip from plaza path data and returns it as a JSON
        /// string; nothing is fetched. IsImageFromFtp "1" uses general parameter 40 as the host.
        /// "2" uses the plaza's server IP as the host and parameter 40 as the first path segment.
        /// Any other mode returns the JSON for an empty string, and errors return an empty body.
        /// </summary>
        [HttpPost]
        public string GetVideo(string LTNumber, string LaneName, string shiftName, string VideoDate, int PlazaId)
        {
            string json = "";
            string serverIP = "";
            string ProjectSN = "";
            string PlazaSN = "";

            string query = "";
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    query = string.Format(GetTransactionSQL.SelectPlazaPathFromMPlaza, PlazaId);
                    List<string> image = new List<string>();
                    var queryGetPlazadetails = session.CreateSQLQuery(query);
                    var results = queryGetPlazadetails.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    IList<GetPlazaPath> getPLazaData = results.List<GetPlazaPath>();
                    // Single-character lane names are zero-padded so they match the folder names,
                    // turning "3" into Lane03. Longer names are used as given.
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }


                    MGeneralParameters lstGeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();


                    // Only the first plaza row is used. An unknown PlazaId throws here, and the
                    // method then returns an empty body.
                    serverIP = getPLazaData[0].ServerIPAddress;
                    ProjectSN = getPLazaData[0].ProjectShortName;
                    PlazaSN = getPLazaData[0].PlazaShortName;
                    string imgTXNO = LTNumber;
                    string pathImage = string.Empty;

                    if (Config.IsImageFromFtp == "1")
                    {
                        pathImage = string.Format(@"http://{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4",
                                                  serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, lstGeneralParams.DefaultValue);
                    }
                    else if (Config.IsImageFromFtp == "2")
                    {
                        pathImage = string.Format(@"http://{0}/{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4",
                                                  serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, lstGeneralParams.DefaultValue);
                    }
                    json = JsonConvert.SerializeObject(pathImage);

                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// Collects the snapshot images stored beside a transaction's video. Mode "1" lists the FTP
        /// folder, downloads each numbered image and returns them base64-encoded, or a bundled
        /// no-image picture when nothing matches. Mode "2" lists a local folder and returns file
        /// paths, and mode "3" lists an HTTP-style path and returns image URLs. File names are the
        /// transaction number, an underscore, an index starting at 1, and the extension.
        /// </summary>
        [HttpPost]
        public string GetImageAndVideo(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string json = "";
            string serverIP = "";
            string ProjectSN = "";
            string PlazaSN = "";

            string query = "";
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    query = string.Format(GetTransactionSQL.SelectPlazaPathFromMPlaza, PlazaId);
                    List<string> image = new List<string>();
                    var queryGetPlazadetails = session.CreateSQLQuery(query);
                    var results = queryGetPlazadetails.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    IList<GetPlazaPath> getPLazaData = results.List<GetPlazaPath>();
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }
                    // General parameter 26 holds comma-separated values, and the first two are
                    // used as the user name and password for the FTP listing and downloads. The
                    // parameter must be present in the session's list.
                    string[] paths = lg.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',');
                    string[] pathsFtP = lg.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',');

                    MGeneralParameters lstGeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    string ftpuser = paths[0];
                    string ftppass = paths[1];

                    serverIP = getPLazaData[0].ServerIPAddress;
                    ProjectSN = getPLazaData[0].ProjectShortName;
                    PlazaSN = getPLazaData[0].PlazaShortName;
                    string imgTXNO = LTNumber;
                    string pathImage = string.Empty;
                    string[] Files = null;
                    string imgExt = ".png";
                    string imgDt = imgDate;


                    List<string> FtpDirectoryContents = new List<string>();

                    // Mode "1" keeps listed names that contain the transaction number and do not
                    // end in .mp4. A listing failure yields an empty list rather than an
                    // exception.
                    if (Config.IsImageFromFtp == "1")
                    {
                        pathImage = string.Format(@"ftp://{0}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/",
                                                   serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftName.Trim());
                        string Src1 = pathImage;
                        List<string> FtpDirectoryContents1 = GetFtpDirectoryContents(Src1, ftpuser, ftppass);
                        FtpDirectoryContents.AddRange(FtpDirectoryContents1.FindAll(s => s.Contains(imgTXNO) && !s.EndsWith(".mp4")));
                    }
                    else if (Config.IsImageFromFtp == "2")
                    {
                        pathImage = string.Format(@"/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Video/",
                              ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftName.Trim());
                        string Src1 = pathImage;
                        // Mode "2" searches a local folder for common image extensions and keeps
                        // paths that contain the transaction number.
                        string[] filters = new string[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                        Files = GetFilesFrom(Src1, filters, false);
                        FtpDirectoryContents.AddRange(Files.ToList().FindAll(s => s.Contains(imgTXNO)));
                    }
                    else if (Config.IsImageFromFtp == "3")
                    {
                        pathImage = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/",
                                                   serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftName.Trim(), lstGeneralParams.DefaultValue);
                        string Src1 = pathImage;
                        List<string> FtpDirectoryContents1 = GetFtpDirectoryContents(Src1, ftpuser, ftppass);
                        FtpDirectoryContents.AddRange(FtpDirectoryContents1.FindAll(s => s.Contains(imgTXNO)));
                    }

                    if (Config.IsImageFromFtp == "1")
                    {

                        // The extension of the first matched name decides imgExt, but only .png
                        // and .jpg are accepted; anything else keeps the .png default. The text
                        // after the first dot is used, so a name like a.b.jpg yields .b.
                        if (FtpDirectoryContents.Count > 0)
                        {
                            string[] exts = FtpDirectoryContents[0].Split('.');
                            string ext = "." + exts[1];
                            if (ext == ".png")
                            {
                                imgExt = ext;
                            }
                            else if (ext == ".jpg")
                            {
                                imgExt = ext;
                            }
                        }
                        else
                        {
                            // With no matches, the bundled no-image file is returned
                            // base64-encoded. The download loop below does not run, so this
                            // remains the result.
                            string base64imgNoImage = ImageToBase64("wwwroot/Img/no-image.png");
                            json = JsonConvert.SerializeObject(base64imgNoImage);
                        }


                        pathImage += imgTXNO;
                        System.Net.WebClient client = new System.Net.WebClient();
                        string base64imgstr = "";

                        if (FtpDirectoryContents.Count > 0)
                        {
                            // Downloads images numbered 1 up to the match count; three matches
                            // fetch the _1 through _3 files. Each pass reserializes the growing
                            // list, so json ends as the array of every downloaded image.
                            for (int cnt = 1; cnt <= FtpDirectoryContents.Count; cnt++)
                            {

                                string exstsn = "." + FtpDirectoryContents[0].Split('.')[1];
                                if (exstsn == ".mp4")
                                {
                                    string base64imgNoImage = ImageToBase64("wwwroot/Img/no-image.png");
                                    json = JsonConvert.SerializeObject(base64imgNoImage);
                                    continue;
                                }
                                else
                                {
                                    byte[] imgdataByteArray = GetImgByte(pathImage + "_" + cnt + imgExt, ftpuser, ftppass);
                                    // ByteToImage decodes the bytes, so a download that is not a
                                    // valid image throws. The catch then leaves json holding
                                    // whatever was serialized before.
                                    System.Drawing.Bitmap bitmapImage = ByteToImage(imgdataByteArray);
                                    base64imgstr = Convert.ToBase64String(imgdataByteArray);
                                    image.Add(base64imgstr);
                                    json = JsonConvert.SerializeObject(image);
                                }
                            }
                        }
                    }
                    else if (Config.IsImageFromFtp == "2")
                    {


                        if (FtpDirectoryContents.Count > 0)
                        {
                            string[] exts = FtpDirectoryContents[0].Split('.');
                            string ext = "." + exts[1];
                            if (ext == ".png")
                            {
                                imgExt = ext;
                            }
                            else if (ext == ".jpg")
                            {
                                imgExt = ext;
                            }
                        }


                        pathImage += imgTXNO;
                        string base64imgstr = "";
                        if (FtpDirectoryContents.Count > 0)
                        {
                            for (int cnt = 1; cnt <= FtpDirectoryContents.Count; cnt++)
                            {
                                base64imgstr = pathImage + "_" + cnt + imgExt;
                                image.Add(base64imgstr);

                            }
                            json = JsonConvert.SerializeObject(image);
                        }
                        else
                        {
                            // With no local match, a single path ending in the default .png is
                            // returned as a plain string rather than an array.
                            base64imgstr = pathImage + imgExt;
                            json = JsonConvert.SerializeObject(base64imgstr);
                        }


                    }
                    if (Config.IsImageFromFtp == "3")
                    {

                        if (FtpDirectoryContents.Count > 0)
                        {
                            string[] exts = FtpDirectoryContents[0].Split('.');
                            string ext = "." + exts[1];
                            if (ext == ".png")
                            {
                                imgExt = ext;
                            }
                            else if (ext == ".jpg")
                            {
                                imgExt = ext;
                            }
                        }

                        pathImage += imgTXNO;
                        string base64imgstr = "";

                        if (FtpDirectoryContents.Count > 0)
                        {
                            // Mode "3" returns URLs rather than image data, numbered the same way
                            // as the mode "1" downloads.
                            for (int cnt = 1; cnt <= FtpDirectoryContents.Count; cnt++)
                            {
                                string imagepath = pathImage + "_" + cnt + imgExt;
                                image.Add(imagepath);
                            }
                            // With no matches in mode "3", json stays empty.
                            json = JsonConvert.SerializeObject(image);
                        }
                    }

                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get image/video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return json;

        }

        /// <summary>
        /// Returns the URL of an AVC profiler image. It is built from plaza data, general parameter
        /// 40 as the host, and the third comma-separated entry of general parameter 81 as the
        /// suffix. An AVCTXNumber of "0" skips everything and returns an empty body. Only mode "1"
        /// builds a folder path; other modes return just the number plus the suffix.
        /// </summary>
        [HttpPost]
        public string GetProfilerImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string json = "";
            string serverIP = "";
            string ProjectSN = "";
            string PlazaSN = "";
            string query = "";
            List<string> image = new List<string>();
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    query = string.Format(GetTransactionSQL.SelectPlazaPathFromMPlaza, PlazaId);

                    if (AVCTXNumber != "0")
                    {
                        var queryGetPlazadetails = session.CreateSQLQuery(query);
                        var results = queryGetPlazadetails.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                        IList<GetPlazaPath> getPLazaData = results.List<GetPlazaPath>();


                        MGeneralParameters lstGeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        MGeneralParameters lstGeneralParamsProfilerImage = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();


                        serverIP = getPLazaData[0].ServerIPAddress;
                        PlazaSN = getPLazaData[0].PlazaShortName;
                        ProjectSN = getPLazaData[0].ProjectShortName;
                        // Reverses the dash-separated date parts and joins them without
                        // separators, so "X-Y-Z" becomes "ZYX". Fewer than three parts throw.
                        string imgDt = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];
                        string imgTXNO = AVCTXNumber;
                        string pathImage = string.Empty;
                        List<string> FtpDirectoryContents = new List<string>();

                        if (Config.IsImageFromFtp == "1")
                        {
                            pathImage = string.Format(@"http://{5}/{1}/{2}/Profiler/{3}/{4}/",
                                                   serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), lstGeneralParams.DefaultValue);
                        }

                        json = JsonConvert.SerializeObject(pathImage + imgTXNO + lstGeneralParamsProfilerImage.DefaultValue.Split(",")[2]);

                    }
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get image of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// Returns the lane snapshot image location for a transaction, using the first entry of
        /// general parameter 81 as the suffix. Mode "1" builds an HTTP URL with general parameter
        /// 40 as the host. Mode "2" builds a local path with an extra lane segment after the
        /// project name. LTNumber "0" returns an empty body.
        /// </summary>
        [HttpPost]
        public string GetTransactionImage(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string json = "";
            string serverIP = "";
            string ProjectSN = "";
            string PlazaSN = "";
            string query = "";
            List<string> image = new List<string>();
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    query = string.Format(GetTransactionSQL.SelectPlazaPathFromMPlaza, PlazaId);

                    if (LTNumber != "0")
                    {
                        var queryGetPlazadetails = session.CreateSQLQuery(query);
                        var results = queryGetPlazadetails.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                        IList<GetPlazaPath> getPLazaData = results.List<GetPlazaPath>();
                        if (LaneName.Length == 1)
                        {
                            LaneName = "0" + LaneName;
                        }
                        string[] paths = lg.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',');

                        MGeneralParameters lstGeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        MGeneralParameters lstGeneralParamsImage = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        string ftpuser = paths[0];
                        string ftppass = paths[1];

                        serverIP = getPLazaData[0].ServerIPAddress;
                        PlazaSN = getPLazaData[0].PlazaShortName;
                        ProjectSN = getPLazaData[0].ProjectShortName;
                        string imgDt = imgDate;
                        string imgTXNO = LTNumber;
                        string pathImage = string.Empty;
                        List<string> FtpDirectoryContents = new List<string>();

                        if (Config.IsImageFromFtp == "1")
                        {
                            pathImage = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/",
                                                   serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftName.Trim(), lstGeneralParams.DefaultValue);
                        }
                        else if (Config.IsImageFromFtp == "2")
                        {
                            pathImage = string.Format(@"/{0}/lane/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/",
                                ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftName.Trim());
                        }

                        json = JsonConvert.SerializeObject(pathImage + imgTXNO + lstGeneralParamsImage.DefaultValue.Split(",")[0]);
                    }
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return json;

        }

        /// <summary>
        /// Returns the front image location of an SWB transaction. Date, shift and lane are cut out
        /// of the transaction number itself and combined as in GetTransactionImage, with the first
        /// entry of general parameter 81 as the suffix.
        /// </summary>
        [HttpPost]
        public string GetSWBTrxnImage(string LTNumber, int PlazaId)
        {
            string json = "";
            string serverIP = "";
            string ProjectSN = "";
            string PlazaSN = "";
            string query = "";
            List<string> image = new List<string>();
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    query = string.Format(GetTransactionSQL.SelectPlazaPathFromMPlaza, PlazaId);
                    if (LTNumber != "0")
                    {
                        var queryGetPlazadetails = session.CreateSQLQuery(query);
                        var results = queryGetPlazadetails.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                        IList<GetPlazaPath> getPLazaData = results.List<GetPlazaPath>();
                        string[] paths = lg.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',');

                        MGeneralParameters lstGeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        MGeneralParameters lstGeneralParamsImage = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        string ftpuser = paths[0];
                        string ftppass = paths[1];

                        serverIP = getPLazaData[0].ServerIPAddress;
                        ProjectSN = getPLazaData[0].ProjectShortName;
                        PlazaSN = getPLazaData[0].PlazaShortName;
                        string imgDt = "";
                        string shiftType = "";
                        string LaneName = "";

                        // An 18-character number has the lane at positions 2–3, the shift at 4,
                        // and the day, month and two-digit year at 5–6, 7–8 and 9–10. Any other
                        // length is read one position later. The date becomes "20" + year + "-" +
                        // month + "-" + day, and a lane of 07 gives folder Lane07. Numbers too
                        // short for these positions throw.
                        if (LTNumber.Length == 18)
                        {
                            imgDt = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            shiftType = LTNumber.Substring(4, 1);
                            LaneName = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            imgDt = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            shiftType = LTNumber.Substring(5, 1);
                            LaneName = LTNumber.Substring(3, 2);
                        }

                        string imgTXNO = LTNumber;
                        string pathImage = string.Empty;
                        string[] Files = null;
                        List<string> FtpDirectoryContents = new List<string>();


                        if (Config.IsImageFromFtp == "1")
                        {
                            pathImage = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/",
                                                  serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftType.Trim(), lstGeneralParams.DefaultValue);
                        }
                        else if (Config.IsImageFromFtp == "2")
                        {
                            // Mode "2" also lists the local folder for matching files, but the
                            // returned value is still the built path plus the number and suffix.
                            pathImage = string.Format(@"/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/",
                                ProjectSN, PlazaSN, imgDt, LaneName, shiftType);
                            string Src = pathImage;
                            string[] filters = new string[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            Files = GetFilesFrom(Src, filters, false);
                            FtpDirectoryContents.AddRange(Files.ToList().FindAll(s => s.Contains(imgTXNO)));
                        }

                        json = JsonConvert.SerializeObject(pathImage + imgTXNO + lstGeneralParamsImage.DefaultValue.Split(",")[0]);
                    }
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return json;

        }

        /// <summary>
        /// Same as GetSWBTrxnImage, except that the file name gets an "R" after the transaction
        /// number and uses the second entry of general parameter 81 as the suffix.
        /// </summary>
        [HttpPost]
        public string GetSWBTrxnRearImage(string LTNumber, int PlazaId)
        {
            string json = "";
            string serverIP = "";
            string ProjectSN = "";
            string PlazaSN = "";
            string query = "";
            List<string> image = new List<string>();
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    query = string.Format(GetTransactionSQL.SelectPlazaPathFromMPlaza, PlazaId);
                    if (LTNumber != "0")
                    {
                        var queryGetPlazadetails = session.CreateSQLQuery(query);
                        var results = queryGetPlazadetails.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                        IList<GetPlazaPath> getPLazaData = results.List<GetPlazaPath>();
                        string[] paths = lg.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',');

                        MGeneralParameters lstGeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        MGeneralParameters lstGeneralParamsImage = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        string ftpuser = paths[0];
                        string ftppass = paths[1];

                        serverIP = getPLazaData[0].ServerIPAddress;
                        ProjectSN = getPLazaData[0].ProjectShortName;
                        PlazaSN = getPLazaData[0].PlazaShortName;
                        string imgDt = "";
                        string shiftType = "";
                        string LaneName = "";

                        // The position layout matches GetSWBTrxnImage, so both methods read the
                        // same folder for a given number.
                        if (LTNumber.Length == 18)
                        {
                            imgDt = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            shiftType = LTNumber.Substring(4, 1);
                            LaneName = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            imgDt = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            shiftType = LTNumber.Substring(5, 1);
                            LaneName = LTNumber.Substring(3, 2);
                        }

                        string imgTXNO = LTNumber;
                        string pathImage = string.Empty;
                        string[] Files = null;
                        List<string> FtpDirectoryContents = new List<string>();


                        if (Config.IsImageFromFtp == "1")
                        {
                            pathImage = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/",
                                                  serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftType.Trim(), lstGeneralParams.DefaultValue);
                        }
                        else if (Config.IsImageFromFtp == "2")
                        {
                            pathImage = string.Format(@"/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/",
                                ProjectSN, PlazaSN, imgDt, LaneName, shiftType);
                            string Src = pathImage;
                            string[] filters = new string[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            Files = GetFilesFrom(Src, filters, false);
                            FtpDirectoryContents.AddRange(Files.ToList().FindAll(s => s.Contains(imgTXNO)));
                        }
                        json = JsonConvert.SerializeObject(pathImage + imgTXNO + "R" + lstGeneralParamsImage.DefaultValue.Split(",")[1]);
                    }

                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return json;

        }

        /// <summary>
        /// Returns SaveConfigDetails row 48 as JSON. A missing row serializes as null, and an
        /// exception gives an empty body.
        /// </summary>
        [HttpPost]
        public string GetDefaultValue()
        {
            string jsonstring = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    SaveConfigDetails Configdata = session.Query<SaveConfigDetails>().Where(x => x.ID == 48).FirstOrDefault();
                    jsonstring = JsonConvert.SerializeObject(Configdata);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Exception, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }

            return jsonstring;
        }

        /// <summary>
        /// Returns the DC image URL for a transaction: the number plus "DC" plus the fourth entry
        /// of general parameter 81. The folder is derived from the transaction number as in
        /// GetSWBTrxnImage. The session is opened only for a number other than "0" and is disposed
        /// by its using block.
        /// </summary>
        [HttpPost]
        public string GetExemptionDCImage(string LTNumber, int PlazaId)
        {
            string json = "";
            string serverIP = "";
            string ProjectSN = "";
            string PlazaSN = "";

            string query = "";
            LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            try
            {
                query = string.Format(GetTransactionSQL.SelectPlazaPathFromMPlaza, PlazaId);


                if (LTNumber != "0")
                {
                    using (var session = NHibernateHelper.OpenSession())
                    {
                        var queryGetPlazadetails = session.CreateSQLQuery(query);
                        var results = queryGetPlazadetails.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                        IList<GetPlazaPath> getPLazaData = results.List<GetPlazaPath>();
                        string[] paths = lg.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',');

                        MGeneralParameters lstGeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        MGeneralParameters lstGeneralParamsDCPath = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        string ftpuser = paths[0];
                        string ftppass = paths[1];

                        serverIP = getPLazaData[0].ServerIPAddress;
                        ProjectSN = getPLazaData[0].ProjectShortName;
                        PlazaSN = getPLazaData[0].PlazaShortName;


                        string imgDt = "";
                        string LaneName = "";
                        string shiftName = "";
                        if (LTNumber.Length == 18)
                        {
                            imgDt = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            shiftName = LTNumber.Substring(4, 1);
                            LaneName = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            imgDt = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            shiftName = LTNumber.Substring(5, 1);
                            LaneName = LTNumber.Substring(3, 2);
                        }


                        string imgTXNO = LTNumber;
                        string pathImage = string.Empty;
                        List<string> FtpDirectoryContents = new List<string>();

                        if (Config.IsImageFromFtp == "1")
                        {
                            pathImage = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/",
                                                   serverIP.Trim(), ProjectSN.Trim(), PlazaSN.Trim(), imgDt.Trim(), LaneName.Trim(), shiftName.Trim(), lstGeneralParams.DefaultValue);
                        }
                        // Outside mode "1", pathImage stays empty, so only the file name is
                        // returned.
                        json = JsonConvert.SerializeObject(pathImage + imgTXNO + "DC" + lstGeneralParamsDCPath.DefaultValue.Split(",")[3]);


                    }
                }

            }
            catch (Exception ex)
            {
                WriteLog(LogType.Info, "Failed to get Exemption Document Capture Camera Image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

            }
            return json;
        }

        /// <summary>
        /// Downloads the whole file at the given URL into memory using the supplied credentials.
        /// WebClient throws on failure, and callers leave that to their own catch.
        /// </summary>
        public byte[] GetImgByte(string ftpFilePath, string ftpuser, string ftppass)
        {
            System.Net.WebClient client = new System.Net.WebClient();
            client.Credentials = new System.Net.NetworkCredential(ftpuser, ftppass);
            return client.DownloadData(ftpFilePath);

        }

        /// <summary>
        /// Decodes image bytes into a Bitmap that no longer needs the stream. GDI+ requires the
        /// source stream to stay open for as long as a Bitmap built from it is used, so the decoded
        /// image is copied into a new Bitmap before the stream is disposed.
        /// </summary>
        public static Bitmap ByteToImage(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            byte[] pData = blob;
            mStream.Write(pData, 0, Convert.ToInt32(pData.Length));
            mStream.Position = 0;
            Bitmap bm;
            using (Bitmap src = new Bitmap(mStream, false))
            {
                bm = new Bitmap(src);
            }
            mStream.Dispose();
            return bm;
        }

        /// <summary>
        /// Returns the extension, with its dot, of the last file in the folder whose name contains
        /// FileName. No match, or any error such as a missing folder, gives an empty string.
        /// </summary>
        private string GetImageExtensionByName(string Directory, string FileName)
        {
            string FileExtension = string.Empty;
            try
            {
                DirectoryInfo dir = new DirectoryInfo(Directory);

                System.IO.FileInfo[] finfo = dir.GetFiles();

                foreach (System.IO.FileInfo fi in finfo.Where(x =>
                                  x.Name.Contains(FileName)))
                {
                    FileExtension = fi.Extension;
                }
            }
            catch
            {

            }
            return FileExtension;

        }

        /// <summary>
        /// Lists a folder's file names through an FTP name listing with a one-second limit. Reading
        /// stops at the first empty line. Any failure, including the timeout, is swallowed, and the
        /// method returns the names read so far, often none.
        /// </summary>
        public static List<string> GetFtpDirectoryContents(string FilePath, string UName, string UPass)
        {
            List<string> FileNames = new List<string>();

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FilePath);
                request.Credentials = new NetworkCredential(UName, UPass);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                // The same Timeout value bounds the wait in GetResponseWithTimeout.
                request.Timeout = 1000;
                FtpWebResponse response = (FtpWebResponse)GetResponseWithTimeout(request);

                Stream responseStream = response.GetResponseStream();

                StreamReader reader = new StreamReader(responseStream);
                string name = reader.ReadLine();
                while (!string.IsNullOrEmpty(name))
                {
                    FileNames.Add(name);
                    name = reader.ReadLine();
                }
                reader.Close();
            }
            catch (Exception)
            {

            }
            return FileNames;
        }
        /// <summary>
        /// Starts the asynchronous request and waits up to request.Timeout milliseconds. If the
        /// task has not finished by then, it throws TimeoutException; otherwise task.Result returns
        /// the response or rethrows a request error wrapped in an AggregateException.
        /// </summary>
        public static WebResponse GetResponseWithTimeout(WebRequest request)
        {
            var task = request.GetResponseAsync();
            if (Task.WaitAll(new Task[] { task }, request.Timeout))
                return task.Result;
            else
                throw new TimeoutException($"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
        }

        /// <summary>
        /// Loads an image file and re-encodes it in its own format before base64 encoding. A
        /// relative path resolves against the process working directory, which is why callers pass
        /// paths such as wwwroot/Img/no-image.png.
        /// </summary>
        public static string ImageToBase64(string _imagePath)
        {
            string base64String = null;
            //Get Image from the Image Path,Open it and converting into memory stream  
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(_imagePath))
            {
                using (MemoryStream m = new MemoryStream())
                {
                    image.Save(m, image.RawFormat);
                    byte[] imageBytes = m.ToArray();

                    // Convert byte[] to Base64 String
                    base64String = Convert.ToBase64String(imageBytes);
                    return base64String;
                }
            }
        }

        /// <summary>
        /// Runs one directory search per extension filter, so filters jpg and png search *.jpg and
        /// then *.png, and concatenates the results in filter order. A missing folder or any other
        /// error returns whatever was found before it.
        /// </summary>
        public static string[] GetFilesFrom(string searchFolder, string[] filters, bool isRecursive)
        {
            List<string> filesFound = new List<string>();
            try
            {
                var searchOption = isRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (var filter in filters)
                {
                    filesFound.AddRange(Directory.GetFiles(searchFolder, string.Format("*.{0}", filter), searchOption));
                }
            }
            catch (Exception)
            {

            }
            return filesFound.ToArray();

        }

        /// <summary>
        /// Returns IsExempted and IsfareRequired for one subclass as a hand-built JSON array with
        /// both values as strings; NULL columns become empty strings. With no matching row, or any
        /// error, it returns an empty body.
        /// </summary>
        [HttpPost]
        public string GetClassConfig(int id)
        {
            string jsonstring = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = $"select IsExempted, IsfareRequired from mclassessub where SubClassID =" + id.ToString();
                    IList IsExempted = session.CreateSQLQuery(query).List();
                    jsonstring = "[{\"IsExempted\": \"" + ((object[])IsExempted[0])[0]?.ToString() + "\", \"IsfareRequired\":\"" + ((object[])IsExempted[0])[1]?.ToString() + "\"}]";
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Exception, "GetClassConfig", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonstring;
        }

        /// <summary>
        /// Marks a batch of transactions as audited in one transaction: it updates their lane rows
        /// and runs an insert-select for them. The returned value is a JSON string holding the
        /// status array, a dash, and the comma-led list of numbers.
        /// </summary>
        [HttpPost]
        public string SemiAutoAudit(string newTransList)
        {
            string jsonstring = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                string data = "";
                try
                {
                    LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var transArray = JsonConvert.DeserializeObject(newTransList);
                    for (int cnt = 0; cnt < ((Newtonsoft.Json.Linq.JContainer)transArray).Count; cnt++)
                    {
                        var htrxnno = ((Newtonsoft.Json.Linq.JContainer)transArray)[cnt].ToString();
                        // Each array element must convert to Int64. The array [101, 102] builds
                        // ",101,102", and removing the leading comma leaves "101,102", which is
                        // formatted into both SQL statements.
                        data = data + "," + Convert.ToInt64(htrxnno).ToString();
                    }

                    // An empty array leaves data empty, so Remove throws and the catch returns the
                    // alert message.
                    string htrxno = data.Remove(0, 1);

                    string laneQuery = string.Format(GetTransactionSQL.UpdateIsauditorsLaneData, curdate, lg.LoginTokenNumber, htrxno, lg.Username, lg.UserID);
                    string query = string.Format(GetTransactionSQL.InsertSelectStatement, htrxno, lg.UserID, lg.LoginID, curdate);

                    using (var Transaction = session.BeginTransaction())
                    {
                        var query1 = session.CreateSQLQuery(laneQuery);
                        int transactionResult1 = query1.ExecuteUpdate();
                        var query2 = session.CreateSQLQuery(query);
                        int transactionResult2 = query2.ExecuteUpdate();
                        // Success is judged only by the row count of the lane update. The insert's
                        // count is not checked, and the commit runs in either case.
                        if (transactionResult1 > 0)
                        {
                            WriteLog(LogType.Info, "Transaction Auto Audit complete successfully Where LaneTransactionNumber in (" + htrxno + ") .", HttpContext.Session.GetString("UserInfo"), "", 1);
                            jsonstring = "[{\"status\": \"success\", \"Message\":\" Transaction Auto Audit complete successfully.\"}]";
                        }
                        else
                        {
                            jsonstring = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        }

                        Transaction.Commit();
                    }

                    return JsonConvert.SerializeObject(jsonstring + "-" + data);
                }
                catch (Exception ex)
                {
                    jsonstring = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(LogType.Info, "Failed to Auto Audit Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return JsonConvert.SerializeObject(jsonstring);
        }
        /// <summary>
        /// A settings record with an ID, a minimum and maximum value, a multiplier and an active
        /// flag; all five properties are virtual.
        /// </summary>
        public class MWIMPenalityConfig
        {
            public virtual int WimConfigID { get; set; }
            public virtual int MinPerValue { get; set; }
            public virtual int MaxPerValue { get; set; }
            public virtual int MultiplyValue { get; set; }
            public virtual int Active { get; set; }
        }

        /// <summary>
        /// Returns the overweight charge for a WIM weight against the subclass's MaxWeight. It
        /// returns 0 when the subclass has IsOverloaded 0 or the weight does not exceed MaxWeight.
        /// Penalty type 72 charges the fare of the next overload subclass minus the subclass's own
        /// fare. Other types charge the fare times a multiplier, taken from the matching penalty
        /// band for type 73, otherwise from the payment means' WOVMValue. Errors are logged and
        /// rethrown.
        /// </summary>
        public int CalculateWimOverWeight(int NextSubClassID, int NextClassID, int WimWeight, int TransPaymentMeansID, int wimPenaltyType, int fareId, ShowDataforSIAudit objFareAmountDetail)
        {
            int WIMAmount = 0;
            try
            {
                // A NextClassID of 0 is resolved from the cached subclass. A subclass that is not
                // in the cache throws here.
                if (NextClassID == 0)
                {
                    if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                    {
                        HelperController.GetClass();
                    }
                    var result9 = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();
                    NextClassID = result9.ClassID;
                }
                int CalcMOP = 0;
                int CalOverMult = 0;
                int CalClass = NextClassID;
                int CalSubClass = NextSubClassID;
                float MaxWeight = 0.000F;

                if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                {
                    HelperController.GetClass();
                }
                var result8 = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();
                if (result8 != null)
                {
                    MaxWeight = result8.MaxWeight;
                }
                // With no cached subclass, MaxWeight stays 0 and the overload checks are skipped,
                // so any positive weight is charged.
                if (result8 != null)
                {
                    if (result8.IsOverloaded.Equals(0))
                    {
                        return WIMAmount;
                    }
                    MaxWeight = result8.MaxWeight;
                    if (wimPenaltyType.Equals(72))
                    {
                        var resultFetchOverSubClass2 = HelperController.lstSubClass.Where(x => x.ID.Equals(result8.NextOverloadClassID)).FirstOrDefault();
                        if (resultFetchOverSubClass2 != null)
                        {
                            CalClass = resultFetchOverSubClass2.ClassID;
                            CalSubClass = resultFetchOverSubClass2.ID;
                        }
                    }
                    if (wimPenaltyType.Equals(73) && WimWeight > MaxWeight)
                    {
                        // Computes the overweight percentage. MaxWeight 10000 with weight 12500
                        // gives 2500 / 10000 * 100 = 25, which is passed to GetPenalityConfig.
                        float HundredMinus = WimWeight - MaxWeight;
                        float WIMPenler = HundredMinus / MaxWeight * 100;
                        LaneWimPenlty penaltyConfig = GetPenalityConfig(WIMPenler);
                        if (penaltyConfig != null)
                        {
                            CalOverMult = penaltyConfig.MultiplyValue;
                        }
                    }
                }
                if (WimWeight <= MaxWeight)
                {
                    return WIMAmount;
                }

                if (HelperController.lstPayment == null || HelperController.lstPayment.Count == 0)
                {
                    HelperController.GetPaymentMean();
                }
                var result2 = HelperController.lstPayment.Where(x => x.ID.Equals(TransPaymentMeansID)).FirstOrDefault();
                if (result2 != null)
                {
                    // A WimMOP of 0 falls back to payment means 1 for the fare lookup. The band
                    // multiplier, when one was found, takes precedence over WOVMValue. An unknown
                    // payment means leaves CalcMOP at 0 and the multiplier unchanged.
                    CalcMOP = result2.WimMOP.Equals(0) ? 1 : result2.WimMOP;
                    CalOverMult = CalOverMult.Equals(0) ? result2.WOVMValue : CalOverMult;
                }

                // For type 72, an overload fare of 180 and an own fare of 120 give 60. For other
                // types, a fare of 100 with multiplier 2 gives 200, and a multiplier of 0 gives 0.
                if (wimPenaltyType.Equals(72))
                {
                    int TransFare = GetFare(CalClass, CalSubClass, CalcMOP, fareId, objFareAmountDetail);
                    int TransFareNext = GetFare(NextClassID, NextSubClassID, CalcMOP, fareId, objFareAmountDetail);
                    WIMAmount = TransFare - TransFareNext;

                }
                else
                {
                    int TransFare = GetFare(CalClass, CalSubClass, CalcMOP, fareId, objFareAmountDetail);
                    WIMAmount = TransFare * CalOverMult;
                }
            }
            catch (Exception ex)
            {
                WriteLog(LogType.Info, "Failed to Calculate Wim/SWB OverWeight Amount Details CalculateWimOverWeight()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                throw;
            }
            return WIMAmount;
        }

        /// <summary>
        /// Returns the first Amount from MPlazaFareDetail for the subclass, fare, payment means,
        /// project, plaza and entry plaza, converted to int. No matching row throws. Every error is
        /// logged and rethrown, so CalculateWimOverWeight and SaveAuditTrxnDtl fail with it.
        /// </summary>
        [HttpPost]
        public int GetFare(int NextClassID, int NextSubClassID, int WimMopID, int fareId, ShowDataforSIAudit objFareAmountDetail)
        {
            int Amount = 0;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo lg = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string country = $"select Amount from MPlazaFareDetail";
                    string cond = string.Format(GetTransactionSQL.SelectAmountFromMPlazaFareDetail, NextSubClassID, fareId, WimMopID, lg.ProjectID, objFareAmountDetail.PlazaID, objFareAmountDetail.EntryPlazaID);
                    IList FareList = session.CreateSQLQuery(country + cond).List();
                    Amount = Convert.ToInt32(FareList[0]);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get Fare Details of Transaction GetFare()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                    throw;
                }
                finally
                {
                    session.Close();
                }
            }
            return Amount;
        }

        /// <summary>
        /// Picks the penalty band with the highest MinPerValue that is not above the given
        /// percentage, so bands 0, 10 and 25 with 18.5 give the 10 band. All rows are loaded and
        /// filtered in memory. No qualifying band, or a load error, returns null.
        /// </summary>
        public LaneWimPenlty GetPenalityConfig(float MinPer)
        {
            LaneWimPenlty finalData = null;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<LaneWimPenlty> getPenConfig = session.Query<LaneWimPenlty>().ToList();
                    finalData = getPenConfig.OrderByDescending(x => x.MinPerValue).Where(x => x.MinPerValue <= MinPer).FirstOrDefault();


                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Info, "Failed to get Penality Config Details GetPenalityConfig()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return finalData;
        }

        /// <summary>
        /// Row shape for audit data. AliasToBean fills it from SQL column aliases, so alias names
        /// must match property names, and MVC binds it from posted form fields in GetFareDetail and
        /// SaveAuditTrxnDtl. ClassList, InOutVehicleDetails, FastagBankName and the string copies
        /// of transaction numbers are set in code after the query.
        /// </summary>
        public class ShowDataforSIAudit
        {
            public IList<ClassDetails> ClassList { get; set; }
            public long ID { get; set; }
            public int ProjectID { get; set; }
            public int PlazaID { get; set; }
            public virtual long HTransactionNumber { get; set; }
            public virtual long LaneTransactionNumber { get; set; }
            public long AVCTransactionNumber { get; set; }
            public string VehicleNumber { get; set; }
            public string LaneName { get; set; }
            public DateTime TDateTime { get; set; }
            public int LaneID { get; set; }
            public int ShiftID { get; set; }
            public string ShiftsType { get; set; }
            public string TCUserID { get; set; }
            public string ClassName { get; set; }
            public string SubClassName { get; set; }
            public long ReceiptNumber { get; set; }
            public int AccountID { get; set; }
            public int OperationPaymentMeansTypeID { get; set; }
            public string CardID { get; set; }
            public decimal Amount { get; set; }
            public decimal FAmount { get; set; }
            public int FareID { get; set; }
            public int ExemptionID { get; set; }
            public int TransactionMode { get; set; }
            public int DestinationPlazaID { get; set; }
            public int Simulation { get; set; }
            public int IsManualPayment { get; set; }
            public int IsViolation { get; set; }
            public int IsReceiptPrinted { get; set; }
            public int IsTCCancel { get; set; }
            public string ManualBookNumber { get; set; }
            public string ManualReceiptNumber { get; set; }
            public int IsAudited { get; set; }
            public int IsTowVehicle { get; set; }
            public decimal WimAmount { get; set; }
            public decimal WIMPaidAmt { get; set; }
            public string DataProcessMode { get; set; }
            public int WIMClassID { get; set; }
            public int WIMSubClass { get; set; }
            public int AVCAxleCount { get; set; }
            public long OperationShiftNumber { get; set; }
            public int SubClassID { get; set; }
            public int TcClassID { get; set; }
            public string AVCClassName { get; set; }
            public string WimClassName { get; set; }
            public string WIMPaidStatus { get; set; }
            public int TCCancel { get; set; }
            public int PaymentMethod { get; set; }
            public int AVCClassID { get; set; }
            public string MOP { get; set; }
            public string ExemptionName { get; set; }
            public string ExemptionDesp { get; set; }
            public string PaymentMeans { get; set; }
            public decimal WIMPaidAmount { get; set; }
            public decimal WIMRefundAmount { get; set; }
            public long SSWIMWt { get; set; }
            public int RunThrough { get; set; }
            public int Penalty { get; set; }
            public string SSWIMClass { get; set; }
            public int PaymentMeansID { get; set; }
            public string FastagTransactionNumber { get; set; }
            public int IsOverloaded { get; set; }
            public int IsSWB { get; set; }
            public DateTime? CashupDateTime { get; set; }
            public int IsHandheld { get; set; }
            public virtual int AuditSubClassID { get; set; }
            public virtual int AVCSubClassID { get; set; }
            public virtual decimal AuditAmount { get; set; }
            public virtual decimal AmtDiff { get; set; }
            public virtual int MMTTVTypeId { get; set; }
            public virtual int CorrectionID { get; set; }
            public virtual int LaneWimAuditClassID { get; set; }
            public virtual int LaneWimAuditSubClassID { get; set; }
            public virtual long WimAuditAmount { get; set; }
            public string WalletName { get; set; }
            public virtual string AuditorRemarks { get; set; }
            public virtual string FastagBankName { get; set; }
            public virtual int IsFastagPenalty { get; set; }
            public virtual decimal FastagpenaltyPaidAmt { get; set; }
            public virtual int BlacKlistId { get; set; }
            public virtual string BlacklistStatus { get; set; }
            public virtual string WimPaymentMethod { get; set; }
            public virtual string AuditClass { get; set; }
            public virtual long PenaltyWOVMValue { get; set; }
            public virtual int WIMPenaltyType { get; set; }
            public virtual int IsLaneWIMCancel { get; set; }
            public virtual string Auditormop { get; set; }
            public virtual int TagStatus { get; set; }
            public virtual string TidNo { get; set; }
            public virtual int IsAuditCancel { get; set; }
            public virtual string EntryPlazaCardID { get; set; }
            public virtual GetOtherPlazaTrxnDtl InOutVehicleDetails { get; set; }
            public virtual int IsTagTfd { get; set; }
            public virtual int SWBSubClass { get; set; }
            public virtual long SWBTransactionNumber { get; set; }
            public virtual string SWBTransactionNo { get; set; }
            public virtual int WIMWeight { get; set; }
            public virtual long SWBOperationShiftNumber { get; set; }
            public virtual DateTime? SwbCashupDateTime { get; set; }
            public virtual int IsRevert { get; set; }
            public virtual long SWBHTransactionNumber { get; set; }
            public virtual string SWBUserID { get; set; }
            public virtual decimal WimAmountDiference { get; set; }
            public virtual string ATTRIBUTE_1 { get; set; }
            public virtual int LaneDirectionID { get; set; }
            public virtual int DPlazaID { get; set; }
            public virtual int EntryPlazaID { get; set; }
            public virtual string AVCTrxnNo { get; set; }
            public virtual decimal TCClassAmount { get; set; }
            public virtual decimal TCSubClassID { get; set; }

            public string SolrivioVehNo { get; set; }
            public string AnprVehNo { get; set; }
            public string AuditVehicleNo { get; set; }
            public string TrxnType { get; set; }


        }

        /// <summary>
        /// Other-plaza in/out record filled by AliasToBean from the in/out query in GetTrxnDtlByNo.
        /// Every property is declared as a string.
        /// </summary>
        public class GetOtherPlazaTrxnDtl
        {
            public virtual string Tp_id { get; set; }
            public virtual string PlazaName { get; set; }
            public virtual string SI { get; set; }

            public virtual string lane_id { get; set; }
            public virtual string Txn_dt { get; set; }
            public virtual string Txn_no { get; set; }
            public virtual string mop_type { get; set; }
            public virtual string veh_reg_no { get; set; }
            public virtual string tag_id { get; set; }

            public virtual string veh_tc_class { get; set; }
            public virtual string veh_avc_class { get; set; }
            public virtual string veh_sup_class { get; set; }
            public virtual string veh_tag_class { get; set; }

            public virtual string shift_id { get; set; }
            public virtual string user_id { get; set; }


            public virtual string OtherTCClass { get; set; }
            public virtual string OtherAVCClass { get; set; }
            public virtual string OtherTagClass { get; set; }
            public virtual string OtherShift { get; set; }
            public virtual string OtherPaymentMeans { get; set; }

            public virtual string amt_paid { get; set; }




        }

        #endregion
    }
}
