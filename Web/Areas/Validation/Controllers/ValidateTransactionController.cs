/*
 * Serves the transaction audit screen of a toll system: it lists lane or SWB transactions by
 * filter, loads one transaction for review, builds the image and video locations the page shows,
 * and writes audit outcomes. Every action reads LoginInfo from the HTTP session, opens its own
 * NHibernate session and returns a JSON string. GetListByFilters fills static general-parameter
 * and folder-name fields that the image methods read later, so those methods depend on it having
 * run in the same process unless they reload the fields themselves. SaveValidateTransaction runs
 * its updates in one database transaction and calls CalculateWimOverWeight, which uses
 * GetPenalityConfig and GetFare.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;
using System.Drawing.Imaging;
using Microsoft.AspNetCore.Hosting;
using ISession = NHibernate.ISession;


namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    public class ValidateTransactionController : Controller
    {
        #region Global Variable

        /// <summary>
        /// Read by GetList and GetGeneralParameter, which put "1:1" into the condition field
        /// whenever this is still null.
        /// </summary>
        string searchCondition;
        /// <summary>
        /// An instance field, so it holds the time this controller object was created, formatted to
        /// seconds and without quotes. The MasterQuery formats in SaveValidateTransaction,
        /// SemiAutoAudit and FastagAutoAudit receive it as is. Several methods declare a local
        /// curdate with quotes and milliseconds, which hides this field inside those methods.
        /// </summary>
        string curdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        string condition = "";

        /// <summary>
        /// Static fields are shared by every request and every user of the process, and the last
        /// writer wins. This one holds general parameter 40. Its DefaultValue becomes the host part
        /// of the http image and video URLs that the methods below build.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        /// <summary>
        /// Holds general parameter 62. A DefaultValue of "1" makes the image methods use the dated
        /// folder layout (folder/yyyy/MM/date/...). Any other value gives the Snap/date/Lane/Shift
        /// layout.
        /// </summary>
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        /// <summary>
        /// Holds general parameter 81, whose DefaultValue is split on commas into file extensions.
        /// Index 0 is used for front lane and SWB images, 1 for rear "R" images, 2 for profiler
        /// images and 3 for exemption "DC" images. A list with fewer items throws when an image
        /// method indexes past its end.
        /// </summary>
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        /// <summary>
        /// Holds general parameter 99. When its DefaultValue is "1", GetListByFilters selects the
        /// ListShowLaneTransactionsSolrivioAnpr query instead of ListShowLaneTransactions.
        /// </summary>
        public static MGeneralParameters lstGenParamAutoBindVehNo = new MGeneralParameters();
        /// <summary>
        /// Rows of the FolderName table type. The image methods index them by position: 0 lane
        /// image, 1 rear image, 2 video, 3 profiler and IAVC, 4 exemption document. The loading
        /// query has no ordering, so this mapping rests on the order in which the database returns
        /// the rows.
        /// </summary>
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        /// <summary>
        /// Plaza path rows for the logged-in plaza. The two rear-image methods treat an empty list
        /// as a sign that the static fields were never loaded, and reload them before use.
        /// </summary>
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();

        /// <summary>
        /// NHibernate entity read by GetPenalityConfig. Each row pairs an overweight percentage
        /// band with a MultiplyValue. The selection there compares only MinPerValue, so MaxPerValue
        /// and Active take no part in choosing a row. The properties are virtual so that NHibernate
        /// can create proxies of the class.
        /// </summary>
        public class MWIMPenalityConfig
        {
            public virtual int WimConfigID { get; set; }
            public virtual int MinPerValue { get; set; }
            public virtual int MaxPerValue { get; set; }
            public virtual int MultiplyValue { get; set; }
            public virtual int Active { get; set; }
        }
        #endregion
        
        public IActionResult Index()
        {
            // OpenPage receives objLogin even when it is null and chooses the page result itself;
            // the block below runs only for a logged-in user.
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult OpenPage = new HelperController().OpenPage(View(), objLogin, this.Request.Path.ToString());
            if (objLogin != null)
            {
                // Sets every hidden general parameter to visible, so the view receives the whole
                // list. This changes the session copy of LoginInfo, which is saved back further
                // down.
                foreach (var item in objLogin.GeneralParamList.Where(x => x.Visible == 0))
                {
                    item.Visible = 1;
                }
                ViewBag.generalParameters = objLogin.GeneralParamList;

                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // Checks whether lane configuration detail 48 has an active row. The view
                    // receives 0 when no row exists, otherwise the Active value read from the row.
                    IList msg = session.CreateSQLQuery(string.Format(@"select Active from mlaneconfigurationdtl where LaneConfigDtlID=48 and Active=1 limit 1")).List();

                    ViewBag.mlaneconfigurationdtl = msg.Count == 0 ? 0 : msg[0];
                }
            }
            // Writes LoginInfo back so that the Visible changes made above stay in the session for
            // later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogin);

            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DEBUG, "Audit Transaction", HttpContext.Session.GetString("UserInfo"), "", 1);
            return OpenPage;
        }

        /// <summary>
        /// FIll the AUDIT Transactions List Based on the Filters Passed
        /// </summary>
        /// <param name="jsonData"></param>
        /// <param name="isRealTime"></param>
        /// <param name="isSwb"></param>
        /// <param name="orderBy"></param>
        /// <param name="isPendingTxn"></param>
        /// <returns>Transaction List</returns>
        [HttpPost]
        public string GetListByFilters(TransactionSearchMultiSelection jsonData, string isRealTime, int isSwb, string orderBy,int isPendingTxn)
        {
            // objLogin is not checked for null here; a missing login makes the PlazaID access
            // throw, and the catch below turns that into an empty result.
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string json = "";
            string CommStr1 = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Going to Fetch Audit Transaction Grid Data", HttpContext.Session.GetString("UserInfo"), "", 1);

                    #region Local Parameters

                    // These parameters are read again on every list request and stored in the
                    // static fields. The image methods read the same fields later, so this call is
                    // what primes them for the rest of the process.
                    lstGenParam = session.Query<MGeneralParameters>()
                            .Where(x => x.ID == 40)
                            .FirstOrDefault();

                    lstGenParamPath = session.Query<MGeneralParameters>()
                            .Where(x => x.ID == 62)
                            .FirstOrDefault();

                    //Image Folder lstName Get from DB  
                    lstFolderName = session.Query<TollXperTTableType>()
                        .Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName)
                        .ToList();

                    lstGenParamImageExtension = session.Query<MGeneralParameters>()
                            .Where(x => x.ID == 81)
                            .FirstOrDefault();

                    lstGenParamAutoBindVehNo = session.Query<MGeneralParameters>()
                            .Where(x => x.ID == 99)
                            .FirstOrDefault();

                    #endregion     

                    //Get PlazaPath Onetime
                    var sqlPlazaPath = string.Format(MasterQuery.GetPlazaPath, objLogin.PlazaID);

                    // Plaza path rows for the session's plaza are cached in lstPlazaPr; the
                    // rear-image methods test that cache to decide whether the static fields need
                    // loading.
                    var resultPlazaPath = session
                      .CreateSQLQuery(sqlPlazaPath)
                      .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetPlazaPath>());

                    IList<GetPlazaPath> lstPlazapath = resultPlazaPath.List<GetPlazaPath>();

                    lstPlazaPr = lstPlazapath.ToList();


                    //Get Plaza General Param Onetime
                    IList lstPlazaGeneralParameter = session.CreateSQLQuery(String.Format(MasterQuery.GetPlazaGeneralParameter)).List();


                    // isSwb 1 switches to the SWB transaction list, which has its own base query
                    // and view alias vw. Only the date range, plaza, project, lane filter and sort
                    // apply to it; every other filter below belongs to the lane list branch.
                    if (isSwb == 1)
                    {
                        string query = MasterQuery.TransactionsListForSwb;

                        #region Search Conditions Code

                        // Assign where conditions for the left transactions list

                        var swbCondition = "";

                        // With isRealTime "true" the full date-time values are compared. Otherwise
                        // both sides are cast to dates, so an EndDate on the same day as StartDate
                        // still matches every row of that day, whatever its time.
                        if (isRealTime == "true")
                        {
                            swbCondition = " cast(vw.TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                        }
                        else
                        {
                            swbCondition = " cast(vw.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                        }

                        // PlazaID and ProjectID are appended as literal numbers.
                        // ConditionTransactionForSwb must therefore end at the point where the
                        // plaza id value goes, and the date placeholders stay named parameters
                        // bound after the query is built.
                        CommStr1 = " Where " + swbCondition + MasterQuery.ConditionTransactionForSwb + objLogin.PlazaID.ToString()  + " and vw.ProjectID=" + objLogin.ProjectID.ToString() + "  ";

                        #region Parameterize values

                        #region Swb Lane ids

                        //Doing Multiple Lane Filter
                        if (jsonData.LaneID != "0")
                        {
                            // "0" means all lanes. Any other value is a comma list that is bound
                            // as a named list parameter once the query object exists.
                            CommStr1 = CommStr1 + " And lst.SWBLeneID in(:laneIds)";
                        }

                        #endregion

                        #region Order By ASCending or Taking default order by Descending

                        //Get List of Transaction Show According To Selected Order
                        if (orderBy == "OrderAsc")
                        {
                            // Any value other than "OrderAsc", including null, falls through to
                            // descending order.
                            orderBy = string.Format(" order by TDateTime ASC");
                        }
                        else
                        {
                            orderBy = string.Format(" order by TDateTime DESC");
                        }

                        #endregion

                        #endregion

                        #endregion

                        // The SQL is the base select, then the WHERE text, then the ORDER BY.
                        // Named parameters can only be set after this call, which is why binding
                        // follows it.
                        var swbQuery = session.CreateSQLQuery(query + CommStr1 + orderBy);
                        swbQuery.SetParameter("startDate", jsonData.StartDate);
                        swbQuery.SetParameter("endDate", jsonData.EndDate);
                        if (jsonData.LaneID != "0")
                        {
                            // SplitFilterValues removes quotes and spaces, so "'3','5'" is bound
                            // as the two values "3" and "5".
                            swbQuery.SetParameterList("laneIds", SplitFilterValues(jsonData.LaneID));
                        }

                        var result = swbQuery
                       .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowLaneTransactions>());

                        IList<ShowLaneTransactions> objLstTran = result.List<ShowLaneTransactions>();

                        // This local list hides the static lstGenParam field inside this block
                        // only; the static field still holds general parameter 40.
                        List<ShowLaneTransactions> lstGenParam = objLstTran.ToList();

                        // Copies each numeric transaction number into its string property before
                        // serialization. A client that parses JSON numbers as doubles cannot hold
                        // every 18-digit integer exactly, while the string copy keeps all digits.
                        foreach (var item in lstGenParam)
                        {
                            item.LaneTransactionNO = Convert.ToString(item.LaneTransactionNumber);
                            item.HTransactionNumberS = Convert.ToString(item.HTransactionNumber);
                            item.ImgLaneTrxnNo = Convert.ToString(item.ImgLaneTransactionNumber);
                            item.AVCTrxnNo = Convert.ToString(item.AVCTransactionNumber);
                        }

                        json = JsonConvert.SerializeObject(lstGenParam);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Transaction Grid Data fetch successfully (Total Fetch Transactions = " + lstGenParam.Count + ").", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        #region SQL Query Local Variable

                        //This is for Query columns
                        string query;

                        //This is for Query WHERE (Condition)
                        string CommStr = "";
                        // Gathers the named list parameters that match the IN clauses added below,
                        // so the binding loop later sets exactly the parameters that appear in the
                        // SQL.
                        Dictionary<string, List<string>> filterLists = new Dictionary<string, List<string>>();

                        #endregion

                        #region SOLRIVIO/ANPR Code Here.

                        // If no general parameter 99 exists, this access throws and the request
                        // returns the empty-result JSON from the catch.
                        if (lstGenParamAutoBindVehNo.DefaultValue == "1")
                        {
                            query = MasterQuery.ListShowLaneTransactionsSolrivioAnpr;
                        }
                        else
                        {
                            query = MasterQuery.ListShowLaneTransactions;
                        }

                        #endregion

                        #region Search Conditions Code

                        var tcCondition = "";
                                              
                        // Unlike the SWB branch, the non-real-time case compares TDateTime
                        // directly without casting to date, so the time parts of StartDate and
                        // EndDate matter here.
                        if (isRealTime == "true")
                        {
                            tcCondition = " cast(TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                        }
                        else
                        {
                            tcCondition = " TDateTime BETWEEN :startDate AND :endDate";
                        }

                        //IsPendingTxn==1 means true then open page for current date pending tranactions visible
                        if (isPendingTxn == 1)
                        {
                            // Pending mode replaces the date condition with
                            // MasterQuery.FilterCondition, which ends where the plaza id is
                            // appended. No :startDate or :endDate placeholder is added on this
                            // path, and the binding step later skips those two parameters to
                            // match.
                            CommStr = MasterQuery.FilterCondition + objLogin.PlazaID.ToString() + " and ProjectID=" + objLogin.ProjectID.ToString();
                        }
                        else
                        {
                            // ConditionTransaction must begin with an AND-style connector after
                            // the date test and end where the plaza id value is appended.
                            CommStr = " Where " + tcCondition + MasterQuery.ConditionTransaction + objLogin.PlazaID.ToString() + " and ProjectID=" + objLogin.ProjectID.ToString();       
                        }

                        #region Parameterize values

                        #region Transaction Lane ids

                        //Doing Multiple Lane Filter
                        if (jsonData.LaneID != "0")
                        {
                            // "0" means no lane filter. The clause and its list value are recorded
                            // together so the placeholder never exists without a bound value.
                            CommStr = CommStr + " And LaneID in(:laneIds)";
                            filterLists["laneIds"] = SplitFilterValues(jsonData.LaneID);
                        }

                        #endregion

                        #region Transaction Shift ids

                        //Doing Multiple Shift Filter
                        if (jsonData.ShiftID != "0")
                        {
                            // Same pattern as the lane filter: the placeholder name in the clause
                            // and the dictionary key must be spelled alike, or NHibernate cannot
                            // bind the list.
                            CommStr = CommStr + " And ShiftID  IN (:shiftIds)";
                            filterLists["shiftIds"] = SplitFilterValues(jsonData.ShiftID);
                        }

                        #endregion

                        #region Transaction Number ids

                        //Filter Transaction Either Single or Multiple 
                        if (jsonData.HTransactionNumber != 0)
                        {
                            // Numeric filters like this one are appended as literal numbers, and 0
                            // means the filter is off. The same pattern applies to Simulation,
                            // IsOverloaded, IsTCCanceled, AVCTransactionNumber, ExemptionID and
                            // CTxnNo below.
                            CommStr = CommStr + " And HTransactionNumber =" + jsonData.HTransactionNumber;
                        }

                        #endregion

                        #region SubClasss ids

                        //Doing Multiple TCSubClassID
                        if (jsonData.SubClassID != "0")
                        {
                            CommStr = CommStr + " And TCSubClassID in(:subClassIds)";
                            filterLists["subClassIds"] = SplitFilterValues(jsonData.SubClassID);
                        }

                        #endregion

                        #region AVC SubClasss ids

                        //Doing Multiple AVCSubClassID
                        if (jsonData.AVCSubClassID != "0")
                        {
                            // The quoted value "'99'" is a sentinel: instead of matching subclass
                            // 99 it selects rows whose AVCSubClassID is null or 0.
                            if (jsonData.AVCSubClassID == "'99'")
                            {
                                CommStr = CommStr + " And IfNull(AVCSubClassID,0) = 0";
                            }
                            else
                            {
                                CommStr = CommStr + " And AVCSubClassID in(:avcSubClassIds)";
                                filterLists["avcSubClassIds"] = SplitFilterValues(jsonData.AVCSubClassID);
                            }
                        }

                        #endregion

                        #region TC Users ids

                        //Doing Multiple TC USers ids
                        if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                        {
                            // Unlike the other list filters, TCUserID is also checked for null or
                            // empty, so a missing value counts as no filter.
                            CommStr = CommStr + " And TCUserID in(:tcUserIds)";
                            filterLists["tcUserIds"] = SplitFilterValues(jsonData.TCUserID);
                        }

                        #endregion

                        #region Vehicle No and SolriVio/ANPR Vehicle No and AVC Vehicle No.

                        if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                        {
                            // One :vehicleNumber placeholder is reused across four columns. It is
                            // bound later with % on both sides, so any column containing the typed
                            // text as a substring matches.
                            CommStr = CommStr + " And (VehicleNumber LIKE :vehicleNumber OR SolrivioVehNo LIKE :vehicleNumber OR AnprVehNo LIKE :vehicleNumber OR AuditVehicleNo LIKE :vehicleNumber)";
                        }

                        #endregion

                        #region Simulation ids

                        //Filter Simulation Either Single or Multiple 
                        if (jsonData.Simulation != 0)
                        {
                            CommStr = CommStr + " And Simulation =" + jsonData.Simulation;
                        }

                        #endregion

                        #region Filter PaymentMeans

                        //Filter Payment type Either Single or Multiple
                        if (jsonData.PaymentMeansID != "0" && jsonData.PaymentMeansID != null)
                        {
                            // A null PaymentMeansID counts as no filter, the same as "0".
                            CommStr = CommStr + " And PaymentMeansID in(:paymentMeansIds)";
                            filterLists["paymentMeansIds"] = SplitFilterValues(jsonData.PaymentMeansID);
                        }

                        #endregion

                        #region Discrepancy

                        //This is for Discrepancy case
                        if (jsonData.Discrepancy == "1")
                        {
                            // Keeps rows whose toll collector subclass differs from the AVC
                            // subclass. In SQL a comparison with NULL is not true, so rows with no
                            // AVC subclass are left out of this filter.
                            CommStr += " AND  TCSubClassID <> AVCSubClassID ";
                        }

                        //This is for overweight Case
                        if (jsonData.IsOverloaded != 0)
                        {
                            CommStr = CommStr + " And IsOverloaded =" + jsonData.IsOverloaded;
                        }

                        #endregion  

                        #region ManualFastag (SOLRIVIO, ANPR, NORMAL)

                        // IsHandHelded 7 turns the filter off. Value 4 selects handheld 4 without
                        // payment means 10, value 5 selects handheld 4 with payment means 10 (the
                        // same value the FasTag filter uses), and any other value must equal
                        // IsHandheld directly.
                        if (jsonData.IsHandHelded != 7)
                        {
                            if (jsonData.IsHandHelded == 4)
                            {
                                CommStr = CommStr + " AND IsHandheld =" + 4 + " AND PaymentMeansID!=" + 10 + "";
                            }
                            else if (jsonData.IsHandHelded == 5)
                            {
                                CommStr = CommStr + " AND IsHandheld =" + 4 + " AND PaymentMeansID=" + 10 + "";
                            }
                            else
                            {
                                CommStr = CommStr + " AND IsHandheld =" + jsonData.IsHandHelded + "";
                            }
                        }

                        #endregion  

                        //This is for Tc Cancel Filter
                        if (jsonData.IsTCCanceled != 0)
                        {
                            CommStr = CommStr + " And IsTCCancel =" + jsonData.IsTCCanceled;
                        }

                        #region FasTag

                        //This is for FasTag
                        if (jsonData.IsFastag != 0)
                        {
                            CommStr += " And PaymentMeansID in(10)";
                        }

                        //This is for FasTag Pmethod Type
                        if (jsonData.PMethodID != "0")
                        {
                            // Two quoted sentinels do not filter PMethodID: "'15'" selects
                            // TagStatus 1 and "'16'" selects TagStatus 3. Any other selection is
                            // bound as a list of PMethodID values.
                            if (jsonData.PMethodID == "'15'")
                            {
                                CommStr += " And TagStatus = 1";
                            }
                            else if (jsonData.PMethodID == "'16'")
                            {
                                CommStr += " And TagStatus = 3";
                            }
                            else
                            {
                                CommStr = CommStr + " And PMethodID in(:pMethodIds)";
                                filterLists["pMethodIds"] = SplitFilterValues(jsonData.PMethodID);
                            }
                        }

                        //This is for FasTag ColumnA
                        if (jsonData.LaneDirectionID != "0")
                        {
                            CommStr = CommStr + " And LaneDirectionID in(:laneDirectionIds)";
                            filterLists["laneDirectionIds"] = SplitFilterValues(jsonData.LaneDirectionID);
                        }

                        //This is for FasTag Transaction Number
                        if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                        {
                            // Free-text FasTag transaction and card numbers are bound as named
                            // parameters further down, under the same null-or-empty check used
                            // here.
                            CommStr = CommStr + " And FastagTransactionNumber =:fastagTransactionNumber";
                        }
                        //This is for FasTag Card Number
                        if (!string.IsNullOrEmpty(jsonData.CardID))
                        {
                            CommStr = CommStr + " And CardID =:cardId";
                        }

                        //This is for IsManualFastag
                        if (jsonData.IsManualFastag != 0) 
                        {
                            // Selects payment means 10 rows whose ATTRIBUTE_1 is 1 or 2.
                            CommStr += " And PaymentMeansID = 10 AND ATTRIBUTE_1 in (1,2)";
                        }

                       #endregion

                        //This is for Input AVC Transaction Number
                        if (jsonData.AVCTransactionNumber != 0)
                        {
                            CommStr = CommStr + " And AVCTransactionNumber =" + jsonData.AVCTransactionNumber;
                        }

                        #region Exemption

                        //This is for Exemption Type
                        if (jsonData.ExemptionID != 0)
                        {
                            CommStr = CommStr + " And ExemptionID =" + jsonData.ExemptionID;
                        }

                        #endregion

                        #region CTxnNo

                        //This is for C-TXN No Filter
                        if (jsonData.CTxnNo != 0)
                        {
                            CommStr = CommStr + " And LaneTransactionNumber =" + jsonData.CTxnNo;
                        }

                        #endregion

                        #region Plate No Discrepancy

                        //This is for PlateNo Discrepancy
                        if (jsonData.PlateNoDiscrepancy != 0)
                        {
                            // Both sides are stripped of spaces and dashes, and '?' is removed
                            // from the camera number. LENGTH(v) minus LENGTH(v with the camera
                            // number removed) is the count of characters taken out, which is above
                            // 2 only when the camera number of three or more characters occurs
                            // inside VehicleNumber. Example: "AB 12-CD3456" becomes "AB12CD3456";
                            // a camera value "AB12CD3456" removes 10 characters, so the row
                            // matches. A camera value not found inside it removes 0 characters, so
                            // the row does not match. The first arm also needs a FasTag violation
                            // type, the second ANPRVerificationStatus 2.
                            CommStr += @" And ((FasTagTLTN.VoilationType IS NOT NULL AND 
                                                LENGTH(REPLACE(REPLACE(VehicleNumber, ' ', ''), '-', '')) - 
                                                LENGTH(REPLACE(REPLACE(REPLACE(VehicleNumber, ' ', ''), '-', ''), REPLACE(REPLACE(REPLACE(SolrivioVehNo, ' ', ''), '-', ''), '?', ''), ''))>2) OR 
                                                (ANPRVerificationStatus=2 
                                                AND LENGTH(REPLACE(REPLACE(VehicleNumber, ' ', ''), '-', ''))-LENGTH(REPLACE(REPLACE(REPLACE(VehicleNumber, ' ', ''), '-', ''), REPLACE(REPLACE(REPLACE(ANPRVehNo, ' ', ''), '-', ''), '?', ''), ''))>2))";
                        }

                        #endregion

                        #region Annual Pass

                        if (jsonData.AnnualPass != 0)
                        {
                            // Annual pass rows are those with ATTRIBUTE_13 equal to 7.
                            CommStr += " And ATTRIBUTE_13 = 7";
                        }

                        #endregion  

                        #endregion    

                        #region Order By ASCending or Taking default order by Descending

                        //Get List of Transaction Show According To Selected Order
                        if (orderBy == "OrderAsc")
                        {
                            // As in the SWB branch, anything other than "OrderAsc" sorts newest
                            // first.
                            orderBy = string.Format(" order by TDateTime ASC");
                        }
                        else
                        {
                            orderBy = string.Format(" order by TDateTime DESC");
                        }

                        #endregion

                        #endregion

                        //Execute Query And Get Result Of FIlter Which User Has Selected
                        var sqlQuery = session.CreateSQLQuery(query + CommStr + orderBy);

                        // The date placeholders exist only in the non-pending WHERE text, so they
                        // are bound only in that case; setting a parameter that does not occur in
                        // the SQL would make NHibernate throw.
                        if (isPendingTxn != 1)
                        {
                            sqlQuery.SetParameter("startDate", jsonData.StartDate);
                            sqlQuery.SetParameter("endDate", jsonData.EndDate);
                        }
                        foreach (var filter in filterLists)
                        {
                            // Each key is the placeholder name used in an IN clause above; every
                            // list holds at least one item because it comes from a non-"0" filter
                            // value.
                            sqlQuery.SetParameterList(filter.Key, filter.Value);
                        }

                        if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                        {
                            // The % wrappers make this a contains-search; a % or _ inside the
                            // typed text also acts as a LIKE wildcard.
                            sqlQuery.SetParameter("vehicleNumber", "%" + jsonData.VehicleNumber + "%");
                        }
                        if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                        {
                            sqlQuery.SetParameter("fastagTransactionNumber", jsonData.FastagTransactionNumber);
                        }
                        if (!string.IsNullOrEmpty(jsonData.CardID))
                        {
                            sqlQuery.SetParameter("cardId", jsonData.CardID);
                        }

                        var result = sqlQuery
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowLaneTransactions>());

                        IList<ShowLaneTransactions> objLstTran = result.List<ShowLaneTransactions>();
                        // As in the SWB branch, this local hides the static lstGenParam inside
                        // this block.
                        List<ShowLaneTransactions> lstGenParam = objLstTran.ToList();

                        foreach (var item in lstGenParam)
                        {
                            item.LaneTransactionNO = Convert.ToString(item.LaneTransactionNumber);
                            item.HTransactionNumberS = Convert.ToString(item.HTransactionNumber);
                            item.ImgLaneTrxnNo = Convert.ToString(item.ImgLaneTransactionNumber);
                            item.AVCTrxnNo = Convert.ToString(item.AVCTransactionNumber);
                        }

                        json = JsonConvert.SerializeObject(lstGenParam);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Transaction Grid Data fetch successfully (Total Fetch Transactions = " + lstGenParam.Count + ").", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure returns the JSON text "" (a quoted empty string) rather than an
                    // empty array; the client has to accept both forms.
                    json = JsonConvert.SerializeObject("");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Audit Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException?.ToString() + ex.StackTrace, 1);
                }
                finally
                {
                    // Close is called explicitly before the using block disposes the session.
                    session.Close();
                }
            }
            return json;

        }

        [HttpPost]
        public string GetVaidationTransactionByID(string jsondata)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // The incoming text is not parsed as JSON; the three values are cut out by
                    // hand in the fixed order below.
                    string jsondataisString = Newtonsoft.Json.JsonConvert.SerializeObject(jsondata);

                    // After the leading "{'" and the "}" are stripped, the text is split on
                    // commas. Part 0 gives the lane transaction number, part 1 the subclass and
                    // part 2 the H number, each taken from after the quote-colon-quote delimiter.
                    // A comma inside any value moves the later values to the wrong slots.
                    string LTNumber = @jsondata.Replace("{'", "").Replace("}", "").Split(",")[0].Split("':'")[1];

                    string SubClassNo = @jsondata.Replace("{'", "").Replace("}", "").Split(",")[1].Split("':'")[1];

                    string HTxn = @jsondata.Replace("{'", "").Replace("}", "").Split(",")[2].Split("':'")[1];

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Going to Fetch Audit Transaction Details where LaneTransactionNumber=" + LTNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                    string query;
                    string CommStr;
                    string fastagBankName;

                    #region FastagBank

                    // All bank names are loaded but only the first is used. An empty FastagBank
                    // table makes the index below throw, and the catch then returns an empty
                    // result.
                    var result2 = session.Query<FastagBank>()
                       .Select(c => c.BankName)
                       .ToList<string>();

                    #endregion

                    query = MasterQuery.ListValidationTransaction;

                    // Rows cancelled by an auditor (IsAuditCancel 1, set by
                    // CancelledTransactionByAuditor) are excluded, so a cancelled transaction no
                    // longer loads here.
                    CommStr = " where LaneTransactionNumber=" + LTNumber + " and PlazaID=" + objLogin.PlazaID.ToString() + " and HTransactionNumber=" + HTxn + "  and IFNULL(IsAuditCancel,0)=0 ";

                    #region FasTag Related Values Get Here.

                    //FastaG - BankName
                    fastagBankName = result2[0];

                    #endregion

                    var result = session
                   .CreateSQLQuery(query + CommStr)
                   .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowDataforValidate>());

                    // When no row matches, ob is null and the next line throws; the catch then
                    // returns the JSON text "".
                    ShowDataforValidate ob = result.List<ShowDataforValidate>().FirstOrDefault();

                    // String copies of the numbers keep every digit when the client reads them, as
                    // in the list method.
                    ob.SWBTransactionNo = Convert.ToString(ob.SWBTransactionNumber);
                    ob.AVCTrxnNo = Convert.ToString(ob.AVCTransactionNumber);
                    ob.FastagBankName = fastagBankName;
               
                    json = JsonConvert.SerializeObject(ob);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Transaction Details Data fetch successfully where LaneTransactionNumber=" + LTNumber + ", HTransactionNumber=" + ob.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The failure is logged at INFO level, not ERROR.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get Audit Transactions Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException?.ToString() + ex.StackTrace, 1);
                    // json is still empty at this point, so the response is the JSON text "".
                    json = JsonConvert.SerializeObject(json);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        #region Get Video Lane and AVC

        /// <summary>
        /// This is getting get the video where passed TxnNo, LaneName, Shift and Date
        /// </summary>
        /// <param name="LTNumber"></param>
        /// <param name="LaneName"></param>
        /// <param name="shiftName"></param>
        /// <param name="VideoDate"></param>
        /// <param name="PlazaId"></param>
        /// <returns></returns>
        [Route("Validation/ValidateTransaction/GetVideo")]
        [HttpPost]
        public string GetVideo(string LTNumber, string LaneName, string shiftName, string VideoDate, int PlazaId) 
        {
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;
            string ImagePath;
            string path;
          
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // One-digit lane names are padded, so "3" becomes "03" to match the Lane
                    // folder names; longer names pass through unchanged.
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;                       
                    }

                    // The plaza comes from the PlazaId argument, not from the session's plaza.
                    GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                    ServerIp = plazaPr.ServerIPAddress;

                    ProjectName = plazaPr.ProjectShortName;

                    Planzashortname = plazaPr.PlazaShortName;

                    string transactionno = LTNumber;
                    string path1 = string.Empty;

                    // Index 2 of the static folder list is the video folder. If GetListByFilters
                    // has not filled the list in this process, this throws and the catch returns
                    // the JSON text "".
                    string folderName = (lstFolderName)[2].ShortDesc;

                    //This is for Gantry 
                    if (Config.IsImageFromFtp == "1")
                    {
                        //If Gneneral Paraeter (62) is False then show old Image Capture Path
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            // Dated layout: the host from parameter 40, then project, plaza,
                            // folder, year and month parsed from VideoDate, the raw VideoDate
                            // text, Lane{NN}, Shift(name) and the transaction number with ".mp4".
                            // VideoDate must parse with Convert.ToDateTime under the server
                            // culture, or this throws.
                            path1 = String.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/{9}.mp4", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(VideoDate).ToString("yyyy"), Convert.ToDateTime(VideoDate).ToString("MM"), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber);
                        }
                        else
                        {
                            // The format uses {7}, the parameter 40 value, as host, so the
                            // ServerIp passed as {0} does not appear in the URL. The date segment
                            // is VideoDate exactly as received.
                            path1 = String.Format("http://{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), (LTNumber), (lstGenParam.DefaultValue));
                        }
                        string ImagePath1 = path1;
                    }
                    else if (Config.IsImageFromFtp == "2")
                    {
                        //This is for SFTP
                        path1 = String.Format("http://{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, (lstGenParam.DefaultValue));

                        string ImagePath1 = path1;
                    }

                    // For any IsImageFromFtp value other than "1" or "2", path1 stays empty and
                    // the JSON text "" is returned.
                    json = JsonConvert.SerializeObject(path1);
                }
                catch (Exception ex)
                {
                    // The failure log records the message and stack trace but not the inner
                    // exception.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    json = JsonConvert.SerializeObject(json);
                }
                finally
                {
                    session.Close();
                }

            }
            return json;
        }

        #endregion

        #region Image Get - Lane

        /// <summary>
        /// This is method to get an Image and video where passed PlazaId, TxnNo, ShiftId, LaneName and Capture Date Time
        /// </summary>
        /// <param name="LTNumber"></param>
        /// <param name="LaneName"></param>
        /// <param name="shiftName"></param>
        /// <param name="imgDate"></param>
        /// <param name="PlazaId"></param>
        /// <returns></returns>
        [Route("Validation/ValidateTransaction/GetImageAndVideo")]
        [HttpPost]
        public string GetImageAndVideo(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;            
            //table get current user login info
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Collects either base64 image data (mode "1") or image paths (modes "2" and
                    // "3"), depending on the source mode below.
                    List<string> stringlist = new List<string>();

                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }

                    //This is for Get the Username and Password of the Snap Folder from General Parameter
                    string[] ftpconn = objLogin.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                    string[] ftpconn2 = objLogin.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                    // Parameter 26 is split on commas and the first two parts are used as FTP
                    // credentials. A value without a comma throws here, and the catch returns the
                    // placeholder image.
                    string ftpUsername = ftpconn[0];
                    string ftpPassword = ftpconn[1];

                    // The plaza comes from the PlazaId argument, as in GetVideo.
                    GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                    ServerIp = plazaPr.ServerIPAddress;

                    ProjectName = plazaPr.ProjectShortName;

                    Planzashortname = plazaPr.PlazaShortName;

                    string strTransactionNo = LTNumber;
                    string path = string.Empty;
                    string[] listitems = null;
                    string Date = imgDate;
                    List<string> listoffiles = new List<string>();

                    //This is for Gantry 
                    if (Config.IsImageFromFtp == "1")
                    {
                        //Get full Path of localhost images.
                        path = string.Format("ftp://{0}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), Date.Trim(), LaneName.Trim(), shiftName.Trim());
                        string path1 = path;
                        // Lists the FTP Video folder and keeps names that contain the transaction
                        // number and do not end in ".mp4". A failed listing comes back as an empty
                        // list, which leads to the placeholder image below.
                        List<string> ftpFiles = GetFtpDirectoryContents(path, ftpUsername, ftpPassword);
                        listoffiles.AddRange(ftpFiles.FindAll(x => x.Contains(strTransactionNo) && !x.EndsWith(".mp4")));
                    }
                    else if (Config.IsImageFromFtp == "2") //This is for SFTP
                    {
                        //Get full Path of localhost images. 
                        path = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Video/", ProjectName.Trim(), Planzashortname.Trim(), Date.Trim(), LaneName.Trim(), shiftName.Trim());

                        string path1 = path;
                        string[] filters = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                        // Scans the folder on the local file system for the given image
                        // extensions, top level only, and keeps the paths that contain the
                        // transaction number.
                        listitems = GetFilesFrom(path1, filters, false);
                        listoffiles.AddRange(listitems.ToList().FindAll(x => x.Contains(strTransactionNo)));
                    }
                    else if (Config.IsImageFromFtp == "3")
                    {
                        //Get full Path of localhost images.
                        path = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), Date.Trim(), LaneName.Trim(), shiftName.Trim(), (lstGenParam.DefaultValue));
                        string path1 = path;
                        List<string> ftpFiles = GetFtpDirectoryContents(path, ftpUsername, ftpPassword);
                        // Keeps every listed name that contains the transaction number; this mode
                        // does not exclude ".mp4" names.
                        listoffiles.AddRange(ftpFiles.FindAll(x => x.Contains(strTransactionNo)));
                    }

                    //Make Extension Default .png   
                    string extension = ".png";

                    if (Config.IsImageFromFtp == "1")
                    {
                        //Take Extensions From the Directory
                        if (listoffiles.Count > 0)
                        {
                            // Takes the text between the first and second dot of the first
                            // matching name, so "123_1.jpg" gives ".jpg". Only ".png" and ".jpg"
                            // replace the default; a name with no dot throws and leads to the
                            // placeholder.
                            string extensions = "." + listoffiles[0].Split(".")[1];

                            if (extensions == ".png")
                            {
                                extension = extensions;
                            }
                            else if (extensions == ".jpg")
                            {
                                extension = extensions;
                            }
                        }
                        else
                        {
                            // With no matching files the placeholder image is returned. The loop
                            // below does not run because the list is empty.
                            string noImageBase64 = ImageToBase64(@"wwwroot/Img/no-image.png");
                            json = JsonConvert.SerializeObject(noImageBase64);
                        }

                        // File names are rebuilt as number_1, number_2 and so on, one per matching
                        // file, all with the single extension chosen above. Three matches give _1,
                        // _2 and _3, whatever the real names were.
                        path = path + (strTransactionNo);
                        WebClient request1 = new WebClient();
                        string output = "";

                        if (listoffiles.Count > 0)
                        {
                            for (int i = 1; i <= listoffiles.Count; i++)
                            {
                                // This test looks at the first listed name on every pass, not at
                                // name i.
                                if ("." + listoffiles[0].Split(".")[1] == ".mp4")
                                {
                                    string noImageBase64 = ImageToBase64(@"wwwroot/Img/no-image.png");
                                    json = JsonConvert.SerializeObject(noImageBase64);
                                }
                                else
                                {
                                    // Each download uses the FTP credentials; json is reserialized
                                    // on each pass, so after the loop it holds a JSON array of
                                    // every base64 image read so far.
                                    byte[] imagedata = GetImgByte(path + "_" + i + extension, ftpUsername, ftpPassword);
                                    Bitmap returnimage = ByteToImage(imagedata);
                                    output = Convert.ToBase64String(imagedata);
                                    stringlist.Add(output);
                                    json = JsonConvert.SerializeObject(stringlist);
                                }

                            }
                        }
                    }
                    else if (Config.IsImageFromFtp == "2") //This is for SFTP
                    {
                        //Take Extensions From the Directory
                        if (listoffiles.Count > 0)
                        {
                            string extensions = "." + listoffiles[0].Split(".")[1];

                            if (extensions == ".png")
                            {
                                extension = extensions;
                            }
                            else if (extensions == ".jpg")
                            {
                                extension = extensions;
                            }
                        }

                        path = path + (strTransactionNo);
                        WebClient request1 = new WebClient();
                        string output = "";

                        if (listoffiles.Count > 0)
                        {
                            for (int i = 1; i <= listoffiles.Count; i++)
                            {
                                // In SFTP mode paths are returned, not file contents, so the
                                // client loads the files itself.
                                output = path + "_" + i + extension;
                                stringlist.Add(output);
                            }
                            json = JsonConvert.SerializeObject(stringlist);
                        }
                        else
                        {
                            // Without matches a single path string is returned rather than an
                            // array, so the client sees a different JSON shape in that case.
                            output = path + extension;
                            json = JsonConvert.SerializeObject(output);
                        }
                    }
                    else if (Config.IsImageFromFtp == "3")
                    {
                        string output = "";
                        //Take Extensions From the Directory
                        if (listoffiles.Count > 0)
                        {
                            string extensions = "." + listoffiles[0].Split(".")[1];

                            if (extensions == ".png")
                            {
                                extension = extensions;
                            }
                            else if (extensions == ".jpg")
                            {
                                extension = extensions;
                            }
                        }

                        path = path + (strTransactionNo);
                        // Without matches in mode "3", json remains the raw empty string, not
                        // serialized JSON.
                        output = "";

                        if (listoffiles.Count > 0)
                        {
                            for (int i = 1; i <= listoffiles.Count; i++)
                            {
                                output = path + "_" + i + extension;
                                stringlist.Add(output);
                            }
                            json = JsonConvert.SerializeObject(stringlist);
                        }
                    }
                    else
                    {
                        json = "";
                        // Any unknown source mode returns the placeholder image as base64.
                        string noImageBase64 = ImageToBase64(@"wwwroot/Img/no-image.png");
                        json = JsonConvert.SerializeObject(noImageBase64);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed download, returns the placeholder without
                    // logging. The relative path is resolved against the process working
                    // directory.
                    string noImageBase64 = ImageToBase64(@"wwwroot/Img/no-image.png");
                    json = JsonConvert.SerializeObject(noImageBase64);
                }
                finally
                {
                    session.Close();
                }

            }
            return json;
        }

        /// <summary>
        /// This is Method to Get Profiler Image
        /// </summary>
        /// <param name="AVCTXNumber"></param>
        /// <param name="LaneName"></param>
        /// <param name="shiftName"></param>
        /// <param name="imgDate"></param>
        /// <param name="PlazaId"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetProfilerImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            List<string> stringlist = new List<string>();
            string json = "";
            string ServerIp;           
            string Planzashortname;
            string ProjectName;
            string ImagePath = "";
            string path;
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // "0" means the transaction has no AVC record; the response is then the JSON
                    // text "".
                    if (AVCTXNumber != "0")
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ServerIp = plazaPr.ServerIPAddress;

                        Planzashortname = plazaPr.PlazaShortName;

                        ProjectName = plazaPr.ProjectShortName;

                        string strTransactionNo = AVCTXNumber;
                        string path1 = string.Empty;

                        List<string> listoffiles = new List<string>();

                        // Index 3 of the static folder list is the profiler folder; it needs the
                        // list loaded by GetListByFilters.
                        string folderName = (lstFolderName)[3].ShortDesc;

                        //This is for Gantry 
                        if (Config.IsImageFromFtp == "1")
                        {
                            //If Gneneral Paraeter (62) is False then show old Image Capture Path
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // Dated layout: the lane is padded to two digits with PadLeft and
                                // the shift is wrapped as Shift(name). The URL ends with a slash
                                // so that the file name can be appended below.
                                path1 = String.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}/{8}/", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(imgDate).ToString("yyyy"), Convert.ToDateTime(imgDate).ToString("MM"), imgDate.Trim(), "Lane" + LaneName.Trim().PadLeft(2, '0'), "Shift(" + shiftName + ")");
                            }
                            else
                            {
                                // Reverses the three dash-separated parts of imgDate, so an input
                                // shaped YYYY-MM-DD becomes DDMMYYYY and DD-MM-YYYY becomes
                                // YYYYMMDD. Fewer than three parts throws.
                                string Date = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];

                                // As elsewhere, the host is {5}, the parameter 40 value; ServerIp
                                // at {0} is not used by this format.
                                path1 = String.Format("http://{5}/{1}/{2}/Profiler/{3}/{4}/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), (Date).Trim(), LaneName.Trim(), (lstGenParam.DefaultValue));
                            }
                        }

                        // This indexes the session's general parameter list by position 17, not by
                        // ID, so the result depends on the order of that list. "1" gives the fixed
                        // suffix "_1.jpeg"; otherwise the third extension of parameter 81 is used.
                        // For source modes other than "1", path1 is empty and only the file name
                        // is returned.
                        if (objLogin.GeneralParamList[17].DefaultValue == "1") //Not Using Capture Extensions
                        {
                            json = JsonConvert.SerializeObject(path1 + strTransactionNo + "_1.jpeg");
                        }
                        else
                        {
                            json = JsonConvert.SerializeObject(path1 + strTransactionNo + (lstGenParamImageExtension.DefaultValue.Split(",")[2]));
                        }

                    }
                    else
                    {
                        json = JsonConvert.SerializeObject(json);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get image of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    json = JsonConvert.SerializeObject(json);
                }
                finally
                {
                    session.Close();
                }

            }
            return json;
        }

        /// <summary>
        /// This is Lane Image Get Method to Capture Lane Image
        /// </summary>
        /// <param name="LTNumber"></param>
        /// <param name="LaneName"></param>
        /// <param name="shiftName"></param>
        /// <param name="imgDate"></param>
        /// <param name="PlazaId"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetTransactionImage(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            List<string> stringlist = new List<string>();
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;
            string ImagePath = "";
            string path = "";
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // For "0" the method returns an empty, unserialized string, as it also does
                    // after an exception.
                    if (LTNumber != "0")
                    {
                        #region Lane Transaction Image Show

                        if (LaneName.Length == 1)
                        {
                            LaneName = "0" + LaneName;
                        }

                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ServerIp = plazaPr.ServerIPAddress;

                        Planzashortname = plazaPr.PlazaShortName;

                        ProjectName = plazaPr.ProjectShortName;                     

                        string Date = imgDate;

                        string strTransactionNo = LTNumber;
                        string path1 = string.Empty;

                        List<string> listoffiles = new List<string>();

                        // Index 0 of the static folder list is the lane image folder.
                        string folderName = (lstFolderName)[0].ShortDesc;

                        //This is for Gantry 
                        if (Config.IsImageFromFtp == "1")
                        {
                            //If Gneneral Paraeter (62) is False then show old Image Capture Path
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // Dated layout, parsing Date with Convert.ToDateTime for the year
                                // and month segments while also using the raw text as the day
                                // folder.
                                path = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(Date).ToString("yyyy"), Convert.ToDateTime(Date).ToString("MM"), Date.Trim(), LaneName.Trim(), shiftName.Trim());
                            }
                            else
                            {
                                path = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), Date.Trim(), LaneName.Trim(), shiftName.Trim(), (lstGenParam.DefaultValue));
                            }
                        }
                        else if (Config.IsImageFromFtp == "2") //This is for SFTP
                        {
                            //Get full Path of localhost images.
                            path = string.Format("/{0}/lane/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", ProjectName.Trim(), Planzashortname.Trim(), Date.Trim(), LaneName.Trim(), shiftName.Trim());
                        }

                        //With BMP
                        json = JsonConvert.SerializeObject(path + strTransactionNo + (lstGenParamImageExtension.DefaultValue.Split(",")[0]));

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {                   
                    session.Close();
                }
            }
            return json;
        }

        #endregion

        #region Lane Transaction Image Show and SWB Image Show.

        [HttpPost]
        public string GetSWBTrxnImage(string LTNumber, int PlazaId)
        {
            List<string> stringlist = new List<string>();
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;
            string ImagePath = "";
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        // Index 0 of the static folder list is also used here for SWB front
                        // images.
                        string folderName = (lstFolderName)[0].ShortDesc;

                        #region Lane Transaction Image Show

                        #region SWB Trxn Image show

                        // Reads fields from fixed character positions of the number: 2–3 lane, 4
                        // shift, 5–6 day, 7–8 month, 9–10 two-digit year prefixed with "20".
                        // Characters dd, mm and yy at those places give "20yy-mm-dd". This matches
                        // the 18-character layout only, and a shorter number throws.
                        string trxnDate = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                        string LaneId = LTNumber.Substring(2, 2);
                        string shiftName = LTNumber.Substring(4, 1);

                        #endregion

                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ServerIp = plazaPr.ServerIPAddress;

                        ProjectName = plazaPr.ProjectShortName;

                        Planzashortname = plazaPr.PlazaShortName;

                        string strTransactionNo = LTNumber;
                        string path1 = string.Empty;
                        string[] listitems = null;
                        List<string> listoffiles = new List<string>();

                        //This is for Gantry 
                        if (Config.IsImageFromFtp == "1")
                        {
                            //If Gneneral Paraeter (62) is False then show old Image Capture Path
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // The Lane segment uses the two characters cut from the number, so
                                // no padding is needed here.
                                path1 = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(trxnDate).ToString("yyyy"), Convert.ToDateTime(trxnDate).ToString("MM"), trxnDate.Trim(), LaneId.Trim(), shiftName.Trim());
                            }
                            else
                            {
                                path1 = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), trxnDate.Trim(), LaneId.Trim(), shiftName.Trim(), (lstGenParam.DefaultValue));
                            }
                        }
                        else if (Config.IsImageFromFtp == "2") //This is for SFTP
                        {
                            //Get full Path of localhost images.
                            path1 = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", ProjectName, Planzashortname, trxnDate, LaneId, shiftName);

                            string path = path1;
                            string[] filtersData = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            // In SFTP mode the folder is scanned, but the returned path is still
                            // built from path1 and the number.
                            listitems = GetFilesFrom(path, filtersData, false);
                            listoffiles.AddRange(listitems.ToList().FindAll(x => x.Contains(strTransactionNo)));
                        }

                        //With BMP
                        json = JsonConvert.SerializeObject(path1 + strTransactionNo + (lstGenParamImageExtension.DefaultValue.Split(",")[0]));

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }

            }
            return json;
        }

        [HttpPost]
        public string GetSWBTrxnRearImage(string LTNumber, int PlazaId)
        {
            List<string> stringlist = new List<string>();
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;
            string ImagePath = "";
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        // An empty plaza path cache means GetListByFilters has not run in this
                        // process, so the shared parameters and folder names are loaded here.
                        // Parameter 99 is not reloaded on this path.
                        if (lstPlazaPr.Count == 0)
                        {
                            var sqlPlazaPath = string.Format(MasterQuery.GetPlazaPath, objLogin.PlazaID);

                            var resultPlazaPath = session
                              .CreateSQLQuery(sqlPlazaPath)
                              .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetPlazaPath>());

                            IList<GetPlazaPath> lstPlazapath = resultPlazaPath.List<GetPlazaPath>();

                            lstPlazaPr = lstPlazapath.ToList();

                            lstGenParam = session.Query<MGeneralParameters>()
                          .Where(x => x.ID == 40)
                          .FirstOrDefault();

                            lstFolderName = session.Query<TollXperTTableType>()
                                .Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName)
                                .ToList();

                            lstGenParamImageExtension = session.Query<MGeneralParameters>()
                            .Where(x => x.ID == 81)
                            .FirstOrDefault();
                        }
                      
                        // Parameter 62 is reloaded on every call, even when the other static
                        // fields are already loaded.
                        lstGenParamPath = session.Query<MGeneralParameters>()
                          .Where(x => x.ID == 62)
                          .FirstOrDefault();

                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ServerIp = plazaPr.ServerIPAddress;

                        ProjectName = plazaPr.ProjectShortName;

                        Planzashortname = plazaPr.PlazaShortName;

                        //Trxn Capture Date
                        string CreationDateString = "";
                        string ShiftId = "";
                        string LaneId = "";

                        #region Get DateTime, shiftID, LaneID

                        //> 17 mean 18 digit
                        if (LTNumber.Length == 18)
                        {
                            // 18-character numbers carry the fields from offset 2; any other
                            // length moves each field one place right (lane 3–4, shift 5, day 6–7,
                            // month 8–9, year 10–11). A number shorter than 12 characters throws.
                            CreationDateString = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            CreationDateString = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }

                        #endregion

                        string strTransactionNo = LTNumber;
                        string path1 = string.Empty;

                        string[] listitems = null;
                        List<string> listoffiles = new List<string>();

                        // Index 1 of the static folder list is the rear image folder. The result
                        // appends "R" and the second extension of parameter 81 to the number.
                        string folderName = (lstFolderName)[1].ShortDesc;

                        //This is for Gantry 
                        if (Config.IsImageFromFtp == "1")
                        {
                            //If Gneneral Paraeter (62) is False then show old Image Capture Path
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // CreationDateString is already yyyy-MM-dd, so Convert.ToDateTime
                                // reads it and the year and month come from it.
                                path1 = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(CreationDateString).ToString("yyyy"), Convert.ToDateTime(CreationDateString).ToString("MM"), CreationDateString.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                            else
                            {
                                path1 = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), CreationDateString.Trim(), LaneId.Trim(), ShiftId.Trim(), (lstGenParam.DefaultValue));
                            }
                        }
                        else if (Config.IsImageFromFtp == "2") //This is for SFTP
                        {
                            //Get full Path of localhost images.
                            path1 = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", ProjectName, Planzashortname, CreationDateString, LaneId, ShiftId);

                            string path = path1;
                            string[] filtersData = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            listitems = GetFilesFrom(path, filtersData, false);
                            listoffiles.AddRange(listitems.ToList().FindAll(x => x.Contains(strTransactionNo)));
                        }

                        //With BMP
                        json = JsonConvert.SerializeObject(path1 + strTransactionNo +"R"+(lstGenParamImageExtension.DefaultValue.Split(",")[1]));
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }

            }
            return json;
        }

        [HttpPost]
        public string GetExemptionDCImage(string LTNumber, int PlazaId)
        {
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;
            string ImagePath = "";
            string path;

            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // This method has no finally block; the using block disposes the session on every exit
            // path.
            try
            {
                if (LTNumber != "0")
                {
                    #region Document Image Show

                    using (ISession session = NHibernateHelper.OpenSession())
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ServerIp = plazaPr.ServerIPAddress;

                        ProjectName = plazaPr.ProjectShortName;

                        Planzashortname = plazaPr.PlazaShortName;

                        string CreatedDateTime = "";                     

                        #region TrxnNo to Lane Txn Prefix, SHift, Lane, Date (DD-MM-YYYY)

                        string ShiftId;
                        // Set with the 18-character offset first, then overwritten in both
                        // branches below.
                        string LaneId = LTNumber.Substring(2, 2);
                        // Index 4 of the static folder list is the exemption document folder. The
                        // result is the number plus "DC" plus the fourth extension of parameter
                        // 81.
                        string folderName = (lstFolderName)[4].ShortDesc;

                        if (LTNumber.Length == 18)
                        {
                            // Same field positions as the rear-image method: 18-character numbers
                            // start at offset 2, any other length at offset 3.
                            CreatedDateTime = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            CreatedDateTime = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }

                        #endregion

                        //If Gneneral Paraeter (62) is False then show old Image Capture Path
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            // This method does not consult IsImageFromFtp; it always builds an
                            // http URL.
                            path = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(CreatedDateTime).ToString("yyyy"), Convert.ToDateTime(CreatedDateTime).ToString("MM"), CreatedDateTime.Trim(), LaneId.Trim(), ShiftId.Trim());
                        }
                        else
                        {
                            path = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), CreatedDateTime.Trim(), LaneId.Trim(), ShiftId.Trim(), (lstGenParam.DefaultValue));
                        }


                        //With BMP
                        json = JsonConvert.SerializeObject(path + LTNumber + "DC" + (lstGenParamImageExtension.DefaultValue.Split(",")[3]));
                    }
                    #endregion

                }

            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get Exemption Document Capture Camera Image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
            }
            return json;
        }

        [HttpPost]
        public string GetIAvcPrImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            List<string> stringlist = new List<string>();
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;
            string ImagePath = "";
            string path;
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (AVCTXNumber != "0")
                    {                      
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ServerIp = plazaPr.ServerIPAddress;

                        Planzashortname = plazaPr.PlazaShortName;

                        ProjectName = plazaPr.ProjectShortName;

                        // Reverses the dash-separated parts of imgDate, as in GetProfilerImage,
                        // for the Profiler folder name.
                        string CreatedDateTime = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];

                        string strTransactionNo = AVCTXNumber;
                        string path1 = string.Empty;

                        List<string> listoffiles = new List<string>();

                        // Index 3 of the static folder list, shared with the profiler image.
                        string folderName = (lstFolderName)[3].ShortDesc;

                        //This is for Gantry 
                        if (Config.IsImageFromFtp == "1")
                        {
                            //If Gneneral Paraeter (62) is False then show old Image Capture Path
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // Unlike the profiler path, this dated layout has no Shift segment
                                // and does not pad the lane name.
                                path1 = String.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}/", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(imgDate).ToString("yyyy"), Convert.ToDateTime(imgDate).ToString("MM"), imgDate.Trim(), LaneName.Trim());
                            }
                            else
                            {
                                path1 = String.Format("http://{5}/{1}/{2}/Profiler/{3}/{4}/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), (CreatedDateTime).Trim(), LaneName.Trim(), (lstGenParam.DefaultValue));
                            }
                        }   
                        // The suffix "_2.bmp" is fixed and does not come from parameter 81. For
                        // source modes other than "1", path1 is empty and only the file name is
                        // returned.
                        json = JsonConvert.SerializeObject(path1 + strTransactionNo + "_2.bmp");
                    }
                    else
                    {
                        json = JsonConvert.SerializeObject(json);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Get Profiler Image From IAVC Camera of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    json = JsonConvert.SerializeObject(json);
                }
                finally
                {
                    session.Close();
                }

            }
            return json;
        }

        /// <summary>
        /// This is method get Transaction image by Rear Camera.
        /// </summary>
        /// <param name="LTNumber"></param>
        /// <param name="LaneId"></param>
        /// <param name="ShiftId"></param>
        /// <param name="ImgDateTime"></param>
        /// <param name="PlazaId"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetTransactionImageRear(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {
            List<string> stringlist = new List<string>();
            string json = "";
            string ServerIp;
            string Planzashortname;
            string ProjectName;
            string ImagePath = "";
            string path;
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        // This padding does not reach the URL, because LaneId is replaced below
                        // with the value cut from LTNumber.
                        if (LaneId.Length == 1)
                        {
                            LaneId = "0" + LaneId;
                        }
                        // Lazy load of the shared static fields, identical to GetSWBTrxnRearImage.
                        if (lstPlazaPr.Count == 0)
                        {
                            var sqlPlazaPath = string.Format(MasterQuery.GetPlazaPath, objLogin.PlazaID);

                            var resultPlazaPath = session
                              .CreateSQLQuery(sqlPlazaPath)
                              .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetPlazaPath>());

                            IList<GetPlazaPath> lstPlazapath = resultPlazaPath.List<GetPlazaPath>();

                            lstPlazaPr = lstPlazapath.ToList();

                            lstGenParam = session.Query<MGeneralParameters>()
                               .Where(x => x.ID == 40)
                               .FirstOrDefault();

                            lstFolderName = session.Query<TollXperTTableType>()
                                .Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName)
                                .ToList();

                            lstGenParamImageExtension = session.Query<MGeneralParameters>()
                            .Where(x => x.ID == 81)
                            .FirstOrDefault();
                        }

                        lstGenParamPath = session.Query<MGeneralParameters>()
                         .Where(x => x.ID == 62)
                         .FirstOrDefault();

                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ServerIp = plazaPr.ServerIPAddress;

                        ProjectName = plazaPr.ProjectShortName;

                        Planzashortname = plazaPr.PlazaShortName;

                        // Index 1 of the static folder list, the rear image folder.
                        string folderName = (lstFolderName)[1].ShortDesc;
                        
                        #region Page Load Deafult Time selected Current Date.

                        //> 17 mean 18 digit
                        if (LTNumber.Length == 18)
                        {
                            string CreatedDateString = LTNumber.Substring(5, 2) + "-" + LTNumber.Substring(7, 2) + "-20" + LTNumber.Substring(9, 2);
                            // The ShiftId and LaneId arguments are replaced here with values read
                            // from LTNumber, using the same offsets as the other rear-image
                            // method.
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            string CreatedDateString = LTNumber.Substring(6, 2) + "-" + LTNumber.Substring(8, 2) + "-20" + LTNumber.Substring(10, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }

                        #endregion

                        string Date = String.Empty;
                        string strTransactionNo = LTNumber;
                        string path1 = string.Empty;

                        //If Gneneral Paraeter (62) is False then show old Image Capture Path
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            // The dated layout normalizes ImgDateTime to yyyy-MM-dd for its day
                            // folder.
                            Date = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");

                            path1 = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ProjectName.Trim(), Planzashortname.Trim(), folderName, Convert.ToDateTime(Date).ToString("yyyy"), Convert.ToDateTime(Date).ToString("MM"), Date.Trim(), LaneId.Trim(), ShiftId.Trim());
                        }
                        else
                        {
                            // The Snap layout uses dd-MM-yyyy and the Video folder, not Image, for
                            // rear images.
                            Date = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");

                            path1 = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ServerIp.Trim(), ProjectName.Trim(), Planzashortname.Trim(), Date.Trim(), LaneId.Trim(), ShiftId.Trim(), (lstGenParam.DefaultValue));
                        }
                       
                        // This log line records the path used, without the extension.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Transaction Rear Image get from path " + path1 + strTransactionNo + "R", HttpContext.Session.GetString("UserInfo"), "", 1);
                        
                        // "R" plus the second extension of parameter 81 names the rear image file.
                        json = JsonConvert.SerializeObject(path1 + strTransactionNo + "R" + (lstGenParamImageExtension.DefaultValue.Split(",")[1]));
                    }

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get Rear Image of Lane Transactions No " + LTNumber + " GetTransactionImageRear()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    json = JsonConvert.SerializeObject(json);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        #endregion

        #region Pos Type Data

        /// <summary>
        /// This is Method to Get Pos Type Details
        /// </summary>
        /// <param name="CardID"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetPOSTypeData(string CardID)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string query = MasterQuery.FastagValidationDetails;
                    // The card id is bound as a named parameter; a card with no rows gives "[]",
                    // and a failure leaves the empty string.
                    string CommStr = " where CardID=:cardId";

                    var result = session
                   .CreateSQLQuery(query + CommStr)
                   .SetParameter("cardId", CardID)
                   .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<PosDetais>());

                    IList<PosDetais> objLstPOSTypeData = result.List<PosDetais>();

                    List<PosDetais> lstPOSTypeData = objLstPOSTypeData.ToList();

                    json = JsonConvert.SerializeObject(lstPOSTypeData);
                }
                catch (Exception ex)
                {
                    // The log text names a different screen than this method.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Get Monthly Audit Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        #endregion

        [HttpPost]
        public string GetFareDetail(ShowDataforValidate objFareAmountDetail, int DrictYesFlag,int laneId)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");


                    var PaymentMeansID = objFareAmountDetail.PaymentMeansID;
                    // Payment means 4 with DrictYesFlag 1 looks up the fare of payment means 1.
                    // The change is made on the bound object, so only this lookup sees it.
                    if (objFareAmountDetail.PaymentMeansID == 4 && DrictYesFlag == 1)
                    {
                        objFareAmountDetail.PaymentMeansID = 1;
                    }

                    string query = "select Amount from MPlazaFareDetail";
                    // The project comes from the session while the plaza comes from the request
                    // object. All five values are put into the SQL text as literals.
                    string CommStr = @"  where SubClassID=" + objFareAmountDetail.SubClassID + " and FareID=" + objFareAmountDetail.FareID + " and PaymentMeansID=" + objFareAmountDetail.PaymentMeansID + " and ProjectID=" + objLogin.ProjectID + " and PlazaID=" + objFareAmountDetail.PlazaID + " ";

                    var result = session
                   .CreateSQLQuery(query + CommStr)
                   .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowDataforValidate>());

                    IList<ShowDataforValidate> lstExemptionFareDetailList = result.List<ShowDataforValidate>();

                    // Under the "IsNH_2_Configuration" session flag, configuration 124 for the
                    // session's project and plaza and the given lane is read. When both of its
                    // default values are "1" and a fare row exists, the first row is marked to
                    // show the WIM penalty. A missing configuration row makes the index throw, and
                    // json stays empty.
                    if (HttpContext.Session.GetString("IsNH_2_Configuration") == "1")
                    {
                        // Code For Get Configuration Value
                        var objSaveConfigDetails = session.Query<SaveConfigDetails>().Where(x => x.ProjectID == objLogin.ProjectID && x.PlazaID == objLogin.PlazaID && x.TollLaneID == laneId && x.ID == 124).ToList();

                        if (objSaveConfigDetails[0].DefaultValue1 == "1" && objSaveConfigDetails[0].DefaultValue2 == "1" && lstExemptionFareDetailList.Count != 0)
                        {
                            lstExemptionFareDetailList[0].IsShowWimPenalty = 1;
                        }

                    }
                    var lstShowDataforValidate = lstExemptionFareDetailList.ToList();

                    json = JsonConvert.SerializeObject(lstShowDataforValidate);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get Fare Details of Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        public IActionResult PageValidate()
        {
            // Renders the view without the login handling that Index performs.
            return View();
        }

        /// <summary>
        /// This is Save Validation Transaction
        /// </summary>
        /// <param name="jsondata"></param>
        /// <param name="isAudit"></param>
        /// <param name="BlackListTypeID"></param>
        /// <param name="objBlkLst"></param>
        /// <param name="isconvExDR"></param>
        /// <param name="isCancelledWIM"></param>
        /// <param name="isFakeViolation"></param>
        /// <returns>which Saved Msg / Error Msg</returns>
        [HttpPost]
        public string SaveValidateTransaction(ShowDataforValidate jsondata, string isAudit, string BlackListTypeID, BlacklistedVehicleList objBlkLst, string isconvExDR, string isCancelledWIM, string isFakeViolation, int nonFastagExemption, int isCancel, int swbAmt, int swbRefundAmt, int nonFastagPenlatyViolation, int isOverload, int popupStatus, int nonFastagPenlatyManualFastag,int IsAuditorAccepted)
        {
            // The audit runs in one transaction. A duplicate check comes first, then class
            // lookups, the choice of lanetransactions update, penalty and amount arithmetic,
            // FasTag violation updates, the audit insert, an optional blacklist insert and the
            // auditor-accepted flag, and last the commit.
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string quote = "'";
                    // Quoted, to the millisecond, and taken at this moment. It differs from the
                    // curdate field, which the main update uses.
                    string auditDateTime = quote + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int AuditFlag = 0;
                    int discountAmount = 0;
                    int wimDiscountAmount = 0;
                    decimal solrivioDqrAmt = 0;
                    int penaltyAmt = 0;
                    int penaltyRefundAmt = 0;
                    if (popupStatus == 1)
                    { CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Mapper class Pop-up selected YES where LaneTransactionNumber = " + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "",1); }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Going to Audit the Transaction where LaneTransactionNumber = " + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);

                    // Nothing is committed until the end. Any exception, or an early return before
                    // Commit, disposes the transaction uncommitted, so NHibernate rolls back every
                    // statement run inside it.
                    using (ITransaction tx = session.BeginTransaction())
                    {
                        // If the lookup returns several rows, the last one decides. An already
                        // audited transaction returns a "success" status with its own message and
                        // changes nothing.
                        var chkForExistingTransaction = session.CreateSQLQuery("select IsAudited from lanetransactions where HTransactionNumber=" + jsondata.HTransactionNumber + " and LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ";")
                                                    .List();
                        int isTransactionAudited = 0;                        
                        foreach (var ss in chkForExistingTransaction)
                        {
                            isTransactionAudited = Convert.ToInt32(ss);
                        }
                        if (Convert.ToInt32(isTransactionAudited) == 1)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "LaneTransactionNumber = " + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + " is already audited.", HttpContext.Session.GetString("UserInfo"), "", 1);
                            return json = "[{\"status\": \"success\", \"Message\":\"This Transaction already Audited.\"}]";                            
                        }                  

                        //Get Divert Class ID
                        string divertClassQuery = String.Format(MasterQuery.ShowDivertclass, jsondata.AuditSubClassID);

                        // The divert class row supplies the ClassID and MaxWeight used throughout.
                        // An empty result makes the [0] index throw, and the caller receives the
                        // alert response.
                        var result1 = session
                           .CreateSQLQuery(divertClassQuery)
                           .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<SubClass>());

                        IList<SubClass> objLstClass1 = result1.List<SubClass>();

                        var maxWeight = objLstClass1[0].MaxWeight;

                        // Only the number of rows matters later: at least one row is needed before
                        // a blacklist entry can be inserted.
                        IList SubclassName = session
                          .CreateSQLQuery(MasterQuery.PlazaShortNameBind)
                          .List();

                        #region audit SwbSubclass Details;  
                        // A non-empty result means an SWB subclass exists for the transaction.
                        // That decides whether SSWIMWt or WIMWeight is the weight, which penalty
                        // formula applies, and whether laneswbtransaction is updated.
                        string SWBsubclassstring = string.Format(@"select ClassID,SubClassID as ID,ShortDescription as ShortName from mclassessub where SubClassID={0}", jsondata.SWBSubClass);
                        var resultaudit1 = session.CreateSQLQuery(SWBsubclassstring).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<SubClass>());
                        IList<SubClass> objLstAuditedswbSubclass= resultaudit1.List<SubClass>();
                        
                        #endregion

                        // Both texts go through SqlText before they are formatted into SQL and log
                        // lines below.
                        jsondata.AuditorRemarks = HelperController.SqlText(jsondata.AuditorRemarks);
                        jsondata.AuditVehicleNo = HelperController.SqlText(jsondata.AuditVehicleNo);

                        //Check For FakeViolation Or Not
                        string whereClause="";
                        string commonaudit;
                        // Exactly one of these branches is taken, in this order: fake violation,
                        // cancel, overload, normal audit. Each fills whereClause with an update
                        // text and commonaudit with its WHERE part, and both are run together
                        // later.
                        if (isFakeViolation == "true")
                        {
                            // The arguments must match the placeholders in
                            // Condition_For_FakeViolation by position; ClassID and AuditSubClassID
                            // are each passed twice.
                            whereClause = string.Format(MasterQuery.Condition_For_FakeViolation, curdate, objLogin.LoginTokenNumber, objLstClass1[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), objLstClass1[0].ClassID, jsondata.AuditSubClassID, objLogin.Username, objLogin.UserID, jsondata.AuditSubClassID, jsondata.AuditVehicleNo, maxWeight);

                            commonaudit = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Page,", "Update (AuditDateTime=" + curdate + ", AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditClassID=" + objLstClass1[0].ClassID + ", CorrectionID=" + jsondata.CorrectionID + ", MMTTVTypeId=" + jsondata.MMTTVTypeId + ", AuditorRemarks=" + jsondata.AuditorRemarks + ", IsAudited=1, AuditMode=M, RecommendForBlacklist=" + Convert.ToInt32(BlackListTypeID) + ", IsLaneWIMCancel=" + Convert.ToInt32(isCancelledWIM) + ", AVCClassID=" + objLstClass1[0].ClassID + ", AuditSubClassID=" + jsondata.AuditSubClassID + ", AuditUserID=" + objLogin.Username + ", AuditUserInfoID=" + objLogin.UserID + ", AVCSubClassID=" + jsondata.AuditSubClassID + ", AuditVehicleNo=" + jsondata.AuditVehicleNo + ", ATTRIBUTE_12=" + maxWeight + ") into LaneTransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"),1);

                        }
                        else if(isCancel == 1)
                        {
                            // Both branches produce the same SQL; they differ only in the log
                            // call.
                            if (HttpContext.Session.GetString("IsNH_2_Configuration") == "1")
                            {
                                whereClause = string.Format(MasterQuery.Condition_For_IsTCCancel_null, curdate, objLogin.LoginTokenNumber, objLstClass1[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), 1, jsondata.AuditSubClassID, objLogin.Username, objLogin.UserID, jsondata.AuditVehicleNo, maxWeight);

                                commonaudit = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Update (AuditDateTime=" + curdate + ", AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditClassID=" + objLstClass1[0].ClassID + ", CorrectionID=" + jsondata.CorrectionID + ", MMTTVTypeId=" + jsondata.MMTTVTypeId + ", AuditorRemarks=" + jsondata.AuditorRemarks + ", IsAudited=1, AuditMode=M, RecommendForBlacklist=" + Convert.ToInt32(BlackListTypeID) + ", IsLaneWIMCancel=" + Convert.ToInt32(isCancelledWIM) + ", IsTCCancel=1, AuditSubClassID=" + jsondata.AuditSubClassID + ", AuditUserID=" + objLogin.Username + ", AuditUserInfoID=" + objLogin.UserID + ", AuditVehicleNo=" + jsondata.AuditVehicleNo + ", ATTRIBUTE_12=" + maxWeight + ") into LaneTransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);

                            }
                            else
                            {
                                whereClause = string.Format(MasterQuery.Condition_For_IsTCCancel_null, curdate, objLogin.LoginTokenNumber, objLstClass1[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), 1, jsondata.AuditSubClassID, objLogin.Username, objLogin.UserID, jsondata.AuditVehicleNo, maxWeight);

                                commonaudit = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Page,", "Update (AuditDateTime=" + curdate + ", AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditClassID=" + objLstClass1[0].ClassID + ", CorrectionID=" + jsondata.CorrectionID + ", MMTTVTypeId=" + jsondata.MMTTVTypeId + ", AuditorRemarks=" + jsondata.AuditorRemarks + ", IsAudited=1, AuditMode=M, RecommendForBlacklist=" + Convert.ToInt32(BlackListTypeID) + ", IsLaneWIMCancel=" + Convert.ToInt32(isCancelledWIM) + ", IsTCCancel=1, AuditSubClassID=" + jsondata.AuditSubClassID + ", AuditUserID=" + objLogin.Username + ", AuditUserInfoID=" + objLogin.UserID + ", AuditVehicleNo=" + jsondata.AuditVehicleNo + ", ATTRIBUTE_12=" + maxWeight + ") into LaneTransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), 1);
                            }
                        }
                        else if (isOverload==1)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Going to True(1) IsOverloaded flag in LaneTransactions table Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                            whereClause = string.Format(MasterQuery.Condition_For_IsOverloaded, curdate, objLogin.LoginTokenNumber, objLstClass1[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM),jsondata.AuditSubClassID, objLogin.Username, objLogin.UserID, jsondata.AuditVehicleNo, maxWeight);

                            commonaudit = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Page,", "Update (AuditDateTime=" + curdate + ", AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditClassID=" + objLstClass1[0].ClassID + ", CorrectionID=" + jsondata.CorrectionID + ", MMTTVTypeId=" + jsondata.MMTTVTypeId + ", AuditorRemarks=" + jsondata.AuditorRemarks + ", IsAudited=1, AuditMode=M, RecommendForBlacklist=" + Convert.ToInt32(BlackListTypeID) + ", IsLaneWIMCancel=" + Convert.ToInt32(isCancelledWIM) + ", AuditSubClassID=" + jsondata.AuditSubClassID + ", AuditUserID=" + objLogin.Username + ", AuditUserInfoID=" + objLogin.UserID + ", IsAuditOverload=1, AuditVehicleNo=" + jsondata.AuditVehicleNo + ", ATTRIBUTE_12=" + maxWeight + ") into LaneTransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), 1);


                        }
                        else
                        {
                            // Code For IsOverloadClassQuery
                            int subclassWeight = 0;
                            // IsAuditOverload is 1 when the audited subclass's MaxWeight is below
                            // the measured weight, taken from SSWIMWt when an SWB subclass exists
                            // and from WIMWeight otherwise. A MaxWeight of 18000 against a weight
                            // of 19500 gives 1; equal values give 0.
                            int IsAuditOverload = 0;
                            if (objLstAuditedswbSubclass.Count != 0)
                            {
                                if (HelperController.lstSubClass != null || HelperController.lstSubClass.Count == 0)
                                {
                                    HelperController.GetClass();
                                }
                                // When the audited subclass is missing from the cached list,
                                // IsOverloadClass is null and the next line throws, which aborts
                                // the audit.
                                var IsOverloadClass = HelperController.lstSubClass.Where(x => x.ID.Equals(jsondata.AuditSubClassID)).FirstOrDefault();
                                if (IsOverloadClass.MaxWeight < Convert.ToInt32(jsondata.SSWIMWt))
                                {
                                    IsAuditOverload = 1;
                                }
                                else
                                {
                                    IsAuditOverload = 0;
                                }
                            }

                           else
                           {
                                if (HelperController.lstSubClass != null || HelperController.lstSubClass.Count == 0)
                                {
                                    HelperController.GetClass();
                                }
                                var IsOverloadClass = HelperController.lstSubClass.Where(x => x.ID.Equals(jsondata.AuditSubClassID)).FirstOrDefault();

                                if (IsOverloadClass.MaxWeight < Convert.ToInt32(jsondata.WIMWeight))
                                {
                                    IsAuditOverload = 1;
                                }
                                else
                                {
                                    IsAuditOverload = 0;
                                }
                            }

                            // The overload form is used when the lane flagged overload or an SWB
                            // subclass exists; it appends the computed IsAuditOverload and
                            // ATTRIBUTE_12. Otherwise AuditTransactionWithQuery applies.
                            if (jsondata.IsOverloaded == 1)
                            {

                                // The appended "{12}" is filled by string.Format with maxWeight,
                                // the thirteenth argument, so the argument order must stay as it
                                // is.
                                whereClause = string.Format(MasterQuery.AuditTransactionWithOverLoad + IsAuditOverload + @", ATTRIBUTE_12='{12}'  ", curdate, objLogin.LoginTokenNumber, objLstClass1[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), jsondata.AuditSubClassID, objLogin.Username, objLogin.UserID, jsondata.AuditVehicleNo, maxWeight);

                                commonaudit = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Page,", "Update (AuditDateTime=" + curdate + ", AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditClassID=" + objLstClass1[0].ClassID + ", CorrectionID=" + jsondata.CorrectionID + ", MMTTVTypeId=" + jsondata.MMTTVTypeId + ", AuditorRemarks=" + jsondata.AuditorRemarks + ", IsAudited=1, AuditMode=M, RecommendForBlacklist=" + Convert.ToInt32(BlackListTypeID) + ", IsLaneWIMCancel=" + Convert.ToInt32(isCancelledWIM) + ", AuditSubClassID=" + jsondata.AuditSubClassID + ", AuditUserID=" + objLogin.Username + ", AuditUserInfoID=" + objLogin.UserID + ", AuditVehicleNo=" + jsondata.AuditVehicleNo + ", IsAuditOverload=" + IsAuditOverload + ", ATTRIBUTE_12=" + maxWeight + ") into LaneTransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), 1);
                            }
                            else if (objLstAuditedswbSubclass.Count!=0)
                            {
                                whereClause = string.Format(MasterQuery.AuditTransactionWithOverLoad +IsAuditOverload + @", ATTRIBUTE_12='{12}'  ", curdate, objLogin.LoginTokenNumber, objLstClass1[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), jsondata.AuditSubClassID, objLogin.Username, objLogin.UserID, jsondata.AuditVehicleNo, maxWeight);

                                commonaudit = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Page,", "Update (AuditDateTime=" + curdate + ", AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditClassID=" + objLstClass1[0].ClassID + ", CorrectionID=" + jsondata.CorrectionID + ", MMTTVTypeId=" + jsondata.MMTTVTypeId + ", AuditorRemarks=" + jsondata.AuditorRemarks + ", IsAudited=1, AuditMode=M, RecommendForBlacklist=" + Convert.ToInt32(BlackListTypeID) + ", IsLaneWIMCancel=" + Convert.ToInt32(isCancelledWIM) + ", AuditSubClassID=" + jsondata.AuditSubClassID + ", AuditUserID=" + objLogin.Username + ", AuditUserInfoID=" + objLogin.UserID + ", AuditVehicleNo=" + jsondata.AuditVehicleNo + ", IsAuditOverload=" + IsAuditOverload + ", ATTRIBUTE_12=" + maxWeight + ") into LaneTransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), 1);
                            }                         
                            else
                            {                             
                                whereClause = string.Format(MasterQuery.AuditTransactionWithQuery, curdate, objLogin.LoginTokenNumber, objLstClass1[0].ClassID, jsondata.CorrectionID, jsondata.MMTTVTypeId, jsondata.AuditorRemarks, Convert.ToInt32(BlackListTypeID), Convert.ToInt32(isCancelledWIM), jsondata.AuditSubClassID, objLogin.Username, objLogin.UserID, jsondata.AuditVehicleNo, maxWeight);

                                commonaudit = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Audit Page,", "Update (AuditDateTime=" + curdate + ", AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditClassID=" + objLstClass1[0].ClassID + ", CorrectionID=" + jsondata.CorrectionID + ", MMTTVTypeId=" + jsondata.MMTTVTypeId + ", AuditorRemarks=" + jsondata.AuditorRemarks + ", IsAudited=1, AuditMode=M, RecommendForBlacklist=" + Convert.ToInt32(BlackListTypeID) + ", IsLaneWIMCancel=" + Convert.ToInt32(isCancelledWIM) + ", AuditSubClassID=" + jsondata.AuditSubClassID + ", AuditUserID=" + objLogin.Username + ", AuditUserInfoID=" + objLogin.UserID + ", AuditVehicleNo=" + jsondata.AuditVehicleNo + ", IsAuditOverload=IsOverloaded, ATTRIBUTE_12=" + maxWeight + ") into LaneTransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), 1);
                            }
                        }
                        // Position 13 of the session's general parameter list, not ID 13, enables
                        // the WIM penalty recalculation below.
                        if(objLogin.GeneralParamList[13].DefaultValue=="1")
                        {
                            if(objLstAuditedswbSubclass.Count!=0)
                            {
                                if(jsondata.AuditSubClassID!=jsondata.SWBSubClass)
                                {
                                    // With an SWB record and a changed subclass: new SWB amount =
                                    // WIMPaidAmount + (swbAmt − swbRefundAmt) − penalty. For paid
                                    // 100, swbAmt 300, refund 50 and penalty 120, that is 100 +
                                    // 250 − 120 = 230, and penaltyAmt becomes 120.
                                    AuditFlag = CalculateWimOverWeight(jsondata.AuditSubClassID, objLstClass1[0].ClassID, Convert.ToInt32(jsondata.SSWIMWt), jsondata.PaymentMeansID, jsondata.WIMPenaltyType, jsondata.FareID);
                                    var swbAmtNew = Convert.ToInt32(jsondata.WIMPaidAmount) + (swbAmt - swbRefundAmt) - AuditFlag;
                                    swbAmt = swbAmtNew;
                                    penaltyAmt = AuditFlag;
                                }
                            }
                            else
                            {
                                // Without an SWB record, the penalty for the audited class goes to
                                // penaltyRefundAmt and the difference from WIMPaidAmount becomes
                                // the discount. Paid 200 and penalty 150 give a discount of 50.
                                AuditFlag = CalculateWimOverWeight(jsondata.AuditSubClassID, objLstClass1[0].ClassID, jsondata.WIMWeight, jsondata.PaymentMeansID, jsondata.WIMPenaltyType,jsondata.FareID);
                                var diffamount = jsondata.WIMPaidAmount - AuditFlag;
                                penaltyRefundAmt = AuditFlag;
                                wimDiscountAmount = Convert.ToInt32(diffamount);
                            }
                        }
                        // Under the "IsNH_2_Configuration" flag, a paid amount above the penalty
                        // is refunded in full and the discount is cleared: paid 200 with penalty
                        // 150 gives a refund of 200 and a discount of 0. Otherwise the values from
                        // above remain.
                        if (HttpContext.Session.GetString("IsNH_2_Configuration") == "1")
                        {
                            if (jsondata.WIMPaidAmount > AuditFlag)
                            {
                                penaltyRefundAmt = Convert.ToInt32(jsondata.WIMPaidAmount);
                                wimDiscountAmount = 0;
                            }
                        }
                        var isOverlaoded = 0;
                        decimal SolrivioAmt = 0;
                        var ConversionDr = 0;

                        // isOverlaoded is 1 when both WIM amounts are positive and 4 when the paid
                        // amount is negative. A paid amount of exactly 0 falls through to the
                        // isOverload checks. ConversionDr becomes 1 for codes 1 only.
                        if (jsondata.WimAmount > 0 && jsondata.WIMPaidAmount > 0)
                        {
                            isOverlaoded = 1;
                            if (wimDiscountAmount > 0)
                            {
                                // Both arms compute the same sum. SolrivioAmt is fixed from
                                // AuditAmount before the DQR or half-discount changes made just
                                // below.
                                SolrivioAmt = jsondata.AuditAmount+penaltyRefundAmt;
                            }
                            else
                            {
                                SolrivioAmt = jsondata.AuditAmount+penaltyRefundAmt;
                            }
                            ConversionDr = 1;
                            jsondata.LaneWimAuditClassID = objLstClass1[0].ClassID;
                            jsondata.LaneWimAuditSubClassID = jsondata.AuditSubClassID;
                        }
                        else if (jsondata.WimAmount > 0 && jsondata.WIMPaidAmount < 0)
                        {
                            isOverlaoded = 4;
                            if (wimDiscountAmount > 0)
                            {
                                SolrivioAmt = jsondata.AuditAmount+penaltyRefundAmt;
                            }
                            else
                            {
                                SolrivioAmt = jsondata.AuditAmount+penaltyRefundAmt;
                            }
                            jsondata.LaneWimAuditClassID = objLstClass1[0].ClassID;
                            jsondata.LaneWimAuditSubClassID = jsondata.AuditSubClassID;
                        }
                        else if (isOverload == 1 && HttpContext.Session.GetString("IsNH_2_Configuration") == "1")
                        {
                            isOverlaoded = 1;
                            ConversionDr = 1;
                            jsondata.LaneWimAuditClassID = objLstClass1[0].ClassID;
                            jsondata.LaneWimAuditSubClassID = jsondata.AuditSubClassID;
                            SolrivioAmt = jsondata.AuditAmount + penaltyRefundAmt;
                        }
                        else if (isOverload == 1)
                        {
                            isOverlaoded = 1;
                            ConversionDr = 1;
                            SolrivioAmt = jsondata.AuditAmount + penaltyRefundAmt;
                            jsondata.LaneWimAuditClassID = objLstClass1[0].ClassID;
                            jsondata.LaneWimAuditSubClassID = jsondata.AuditSubClassID;
                        }
                        else
                        {
                            isOverlaoded = 0;
                            // A transaction with no WIM amounts and no overload still adds any
                            // penalty refund set above.
                            SolrivioAmt = jsondata.AuditAmount + penaltyRefundAmt;
                        }

                        // IsHandheld 255 or 254 takes the DQR amount out of AuditAmount and keeps
                        // it for the insert. Otherwise an audited transaction with a paid FasTag
                        // penalty gets half its amount as discount by integer division: 155 gives
                        // a discount of 77 and an audit amount of 78.
                        if (jsondata.IsHandheld == 255 || jsondata.IsHandheld == 254)
                        {
                            solrivioDqrAmt = jsondata.DQRAmount;
                            jsondata.AuditAmount = jsondata.AuditAmount - solrivioDqrAmt;
                        }
                        else if (isAudit == "true" && jsondata.FastagpenaltyPaidAmt > 0)
                        {
                            discountAmount = (Convert.ToInt32(jsondata.AuditAmount)) / 2;
                            jsondata.AuditAmount = (jsondata.AuditAmount - discountAmount);
                        }


                        // This doubling uses AuditAmount after the adjustments above: an amount of
                        // 100 with a refund of 30 gives 230, with a discount of 100.
                        if (nonFastagPenlatyViolation == 1)
                        {
                            SolrivioAmt = (jsondata.AuditAmount * 2)+ penaltyRefundAmt;
                            discountAmount = (Convert.ToInt32(jsondata.AuditAmount));
                        }

                        // Same doubling for manual FasTag penalties. Without a refund it is set to
                        // 0, and IsFastagPenalty is written at once, inside the same transaction.
                        if (nonFastagPenlatyManualFastag == 1)
                        {
                            if (penaltyRefundAmt > 0)
                            {
                                SolrivioAmt = (jsondata.AuditAmount * 2) + penaltyRefundAmt;
                                discountAmount = (Convert.ToInt32(jsondata.AuditAmount));
                            }
                            else
                            {
                                SolrivioAmt = (jsondata.AuditAmount*2);
                                discountAmount = (Convert.ToInt32(jsondata.AuditAmount));
                                penaltyRefundAmt = 0;
                            }
                            var isFastagPenalty = string.Format("Update LaneTransactions set IsFastagPenalty=1 where LaneTransactionNumber={0} ", jsondata.LaneTransactionNumber);
                            var rs1 =
                                 session
                                 .CreateSQLQuery(isFastagPenalty)
                                 .ExecuteUpdate();
                        }
                        


                        // For payment means other than 10, audit subclasses 10 or 11 with a zero
                        // amount change TransactionMode to 4 before the insert.
                        if (jsondata.PaymentMeansID != 10)
                        {
                            if (jsondata.AuditSubClassID == 10 || jsondata.AuditSubClassID == 11)
                            {
                                if (jsondata.AuditAmount == 0)
                                {
                                    jsondata.TransactionMode = 4;
                                }
                            }
                        }

                        #region Updating AVC Class and mark Violation where Payment is Marked Fastag. LT-TC-PO

                        string updateAvcViolationQuery = "";

                        // Parameter 77 is found by ID here, unlike the positional lookups above;
                        // "1" enables the FasTag violation updates.
                        var markViolationFlag = objLogin.GeneralParamList.Where(x => x.ID == 77).Select(x => x.DefaultValue).FirstOrDefault();

                        if (jsondata.PaymentMeansID == 10 && markViolationFlag == "1")
                        {
                            var avcClassQuery = MasterQuery.ShowGeneralParameter39;
                            // Format is called with an empty argument, so the query text must
                            // contain no brace other than an optional {0}. If several rows come
                            // back, the last value becomes avcClassId.
                            var avcClassResult = session.CreateSQLQuery(string.Format(avcClassQuery + jsondata.LaneTransactionNumber + ";", ""))
                                                        .List();
                            int avcClassId = 0;
                            foreach (var ss in avcClassResult)
                            {
                                avcClassId = Convert.ToInt32(ss);
                            }

                            // A violation is marked when the posted AVC class equals the stored
                            // one and the audited class differs, or below, when no AVC class is
                            // stored. Each sends three updates in one statement; the upload table
                            // is matched on its HTransactionNumber column using the lane
                            // transaction number.
                            if (jsondata.AVCClassID == avcClassId && objLstClass1[0].ClassID != avcClassId && isAudit == "true")
                            {

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Update AVC Class and mark Violation where LaneTransactionNumber = " + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                                updateAvcViolationQuery = @"Update fasttagtransactionupload set VDAVC= " + objLstClass1[0].ClassID + " where HTransactionNumber =" + jsondata.LaneTransactionNumber + "; Update fastagtollreconciliation set IsViolation=1 where LaneTransactionNumber =" + jsondata.LaneTransactionNumber + ";"
                                + "  Update fastagviolationreconcilation set AVC=" + objLstClass1[0].ClassID + " where LaneTransactionNumber =" + jsondata.LaneTransactionNumber + "; ";

                                var result = session.CreateSQLQuery(string.Format(updateAvcViolationQuery, "")).ExecuteUpdate();
                            }

                            if (avcClassId == 0 && isAudit == "true")
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Update AVC Class and mark Violation where LaneTransactionNumber = " + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                                updateAvcViolationQuery = @"Update fasttagtransactionupload set VDAVC= " + objLstClass1[0].ClassID + " where HTransactionNumber =" + jsondata.LaneTransactionNumber + "; Update fastagtollreconciliation set IsViolation=1 where LaneTransactionNumber =" + jsondata.LaneTransactionNumber + ";"
                                + "  Update fastagviolationreconcilation set AVC=" + objLstClass1[0].ClassID + " where LaneTransactionNumber =" + jsondata.LaneTransactionNumber + "; ";

                                var result = session.CreateSQLQuery(string.Format(updateAvcViolationQuery, "")).ExecuteUpdate();
                            }
                        }

                        #endregion

                        // The DQR amount is used only when DQRAmount is positive; solrivioDqrAmt
                        // is still 0 unless the transaction was handheld 254 or 255.
                        var dqrAmt = jsondata.DQRAmount > 0 ? solrivioDqrAmt : discountAmount;
                        // The appended text continues the VALUES list, so AuditTransactionQuery
                        // must end right before the amount. Placeholders {15} remarks and {16}
                        // time follow, then {17}–{25}: WIM class, WIM subclass, refund, overload
                        // code, ConversionDr, WIM cancel, plaza, DQR or discount amount, WIM
                        // discount. This string is built before the exemption step below changes
                        // anything.
                        var query = string.Format(MasterQuery.AuditTransactionQuery + SolrivioAmt + @", '{15}', 0, {16}, 0,{17},{18},{19},{20},{21},{22},{23},{24},{25})", objLogin.ProjectID, objLogin.PlazaID, jsondata.OperationShiftNumber, jsondata.LaneTransactionNumber, jsondata.HTransactionNumber, objLstClass1[0].ClassID, jsondata.AuditSubClassID, jsondata.AuditAmount, jsondata.AmtDiff, jsondata.TransactionMode, jsondata.PaymentMeansID, BlackListTypeID, auditDateTime, objLogin.Username, objLogin.UserID, jsondata.AuditorRemarks, auditDateTime, jsondata.LaneWimAuditClassID, jsondata.LaneWimAuditSubClassID, penaltyRefundAmt, isOverlaoded, ConversionDr, Convert.ToInt32(isCancelledWIM), objLogin.PlazaID, dqrAmt, wimDiscountAmount);

                        // The exemption doubling changes only query1, which is built after it;
                        // query has already been formatted.
                        if (nonFastagExemption == 1)
                        {
                            if (penaltyRefundAmt > 0)
                            {
                                SolrivioAmt = (jsondata.AuditAmount * 2) + penaltyRefundAmt;
                                discountAmount = (Convert.ToInt32(jsondata.AuditAmount));
                            }
                            else
                            {
                                SolrivioAmt = (jsondata.AuditAmount * 2);
                                discountAmount = (Convert.ToInt32(jsondata.AuditAmount));
                                penaltyRefundAmt = 0;
                            }
                        }

                        // Same layout as query, but {24} is discountAmount instead of the DQR
                        // choice.
                        var query1 = string.Format(MasterQuery.AuditTransactionQuery_1 + SolrivioAmt + @", '{15}', 0, {16}, 0,{17},{18},{19},{20},{21},{22},{23},{24},{25})", objLogin.ProjectID, objLogin.PlazaID, jsondata.OperationShiftNumber, jsondata.LaneTransactionNumber, jsondata.HTransactionNumber, objLstClass1[0].ClassID, jsondata.AuditSubClassID, jsondata.AuditAmount, jsondata.AmtDiff, jsondata.TransactionMode, jsondata.PaymentMeansID, BlackListTypeID, auditDateTime, objLogin.Username, objLogin.UserID, jsondata.AuditorRemarks, auditDateTime, jsondata.LaneWimAuditClassID, jsondata.LaneWimAuditSubClassID, penaltyRefundAmt, isOverlaoded, ConversionDr, Convert.ToInt32(isCancelledWIM), objLogin.PlazaID, discountAmount, wimDiscountAmount);

                        #region Black List Vehicles Query.

                        // The next PBVLID is read within this transaction as MAX plus one; a
                        // negative maximum is reset to 0 below.
                        var query3 = string.Format(@"select MAX(PBVLID) from PlazaBlacklistedVehicleList where ProjectID = {0} and PlazaID = {1}", objLogin.ProjectID, objLogin.PlazaID);

                        #endregion
                        // The lanetransactions update chosen by the branches above runs here. Zero
                        // affected rows does not stop the audit.
                        var result2 = session.CreateSQLQuery(whereClause + commonaudit).ExecuteUpdate();

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Update (AuditorClassID=" + objLstClass1[0].ClassID + " and AuditorSubClassID=" + jsondata.AuditSubClassID + ") into lanetransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ", isOverload=" + isOverload + ".", HttpContext.Session.GetString("UserInfo"), "", 1);

                        if (objLstAuditedswbSubclass.Count != 0)
                        {
                            // The argument order must follow AuditSWBTransactionQuery: class,
                            // subclass, user, login, SWB amount, refund, time, penalty.
                            string query2 = string.Format(MasterQuery.AuditSWBTransactionQuery, objLstClass1[0].ClassID, jsondata.AuditSubClassID, objLogin.UserID, objLogin.LoginID, swbAmt, swbRefundAmt, curdate, penaltyAmt);
                            
                            var commonaudit3 = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);
                            
                            int query2result = (session.CreateSQLQuery(query2 + commonaudit3)).ExecuteUpdate();

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Update (AuditorClassID=" + objLstClass1[0].ClassID + " and AuditorSubClassID=" + jsondata.AuditSubClassID + ") into laneswbtransaction table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }

                        // The audit row is inserted only for isAudit "true"; isconvExDR "true"
                        // selects the exemption variant query1.
                        if (isAudit == "true" && isconvExDR == "true")
                        {
                            session.CreateSQLQuery(query1).ExecuteUpdate();

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Insert into LaneTransactionAudit table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + " and HTransactionNumber=" + jsondata.HTransactionNumber + " " + "and AuditClassID=" + objLstClass1[0].ClassID + " and AuditSubClassID=" + jsondata.AuditSubClassID + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        else if (isAudit == "true")
                        {
                            session.CreateSQLQuery(query).ExecuteUpdate();

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Insert into LaneTransactionAudit table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + " and HTransactionNumber=" + jsondata.HTransactionNumber + " " + "and AuditClassID=" + objLstClass1[0].ClassID + " and AuditSubClassID=" + jsondata.AuditSubClassID + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        // A blacklist entry needs a positive type, at least one row from
                        // PlazaShortNameBind and a vehicle number. A BlackListTypeID that is not
                        // numeric throws.
                        if ((Convert.ToInt32(BlackListTypeID) > 0 && SubclassName.Count > 0) && !string.IsNullOrEmpty(((objBlkLst as ShowBlacklistedVehicleList)).VehicleNo))
                        {
                            IList blklst = session.CreateSQLQuery(query3).List();
                            if (Convert.ToInt32(blklst[0]) < 0)
                            {
                                blklst[0] = 0;
                            }
                            // VehicleDescription and VehicleNo are also bound as named parameters;
                            // a null description is sent as an empty string.
                            var rse = session.CreateSQLQuery(string.Format(MasterQuery.BlackListedVehicleListQuery, objLogin.ProjectID, objLogin.PlazaID, Convert.ToInt32(blklst[0]) + 1, ((objBlkLst as ShowBlacklistedVehicleList)).ClassID, ((objBlkLst as ShowBlacklistedVehicleList)).BlacKlistId, ((objBlkLst as ShowBlacklistedVehicleList)).VehicleDescription, ((objBlkLst as ShowBlacklistedVehicleList)).VehicleNo, 1, objLogin.PlazaID, 1, objLogin.UserID, auditDateTime, 1, auditDateTime, objLogin.UserID))
                                            .SetParameter("VehicleDescription", ((objBlkLst as ShowBlacklistedVehicleList)).VehicleDescription ?? "").SetParameter("VehicleNo", ((objBlkLst as ShowBlacklistedVehicleList)).VehicleNo).ExecuteUpdate();

                            HomeController.DTSLTablesList(19, session, 0, objLogin.PlazaID, null);

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Insert into PlazaBlacklistedVehicleList table successfully Where PBVLID=" + Convert.ToInt32(blklst[0]) + 1 + " and ClassID=" + ((objBlkLst as ShowBlacklistedVehicleList)).ClassID + " and BKLDescription=" + ((objBlkLst as ShowBlacklistedVehicleList)).VehicleDescription + " and VehicleNo=" + ((objBlkLst as ShowBlacklistedVehicleList)).VehicleNo + " .", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }

                        if (string.IsNullOrEmpty(((objBlkLst as ShowBlacklistedVehicleList)).VehicleNo))
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, " If  VehicleNo is Blank then Can not Insert into PlazaBlacklistedVehicleList table  ", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }

                        #region IsAuditorAccepted Update Query.

                        // IsAuditorAccepted 2 leaves lanetransactionsprocesstime as it is; any
                        // other value is written for the H transaction number.
                        if (IsAuditorAccepted != 2)
                        {
                            var result3 = string.Format("Update lanetransactionsprocesstime set IsAuditorAccepted=" + IsAuditorAccepted + " where HTransactionNumber={0} ", jsondata.HTransactionNumber);
                            var result4 = session.CreateSQLQuery(result3).ExecuteUpdate();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Update (IsAuditorAccepted=" + IsAuditorAccepted + ") into lanetransactionsprocesstime table successfully Where HTransactionNumber=" + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);

                        }

                        #endregion

                        json = "[{\"status\": \"success\", \"Message\":\"Audit Successfully.\"}]";
                        // If Commit throws, the catch replaces the success text with the alert.
                        tx.Commit();
                    }
                    return json;
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above returns this alert, and the disposed
                    // transaction leaves no partial audit.
                    json = "[{\"status\": \"alert\", \"Message\":\"Failed to Audit Transaction.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Audit the Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException?.ToString() + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// This is Method to Cancel Audit by Auditor
        /// </summary>
        /// <param name="HTransactionNumber"></param>
        /// <param name="AuditorRemark"></param>
        /// <returns></returns>
        [HttpPost]
        public string CancelledTransactionByAuditor(string HTransactionNumber, string AuditorRemark)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // This local hides the curdate field; it is quoted and has milliseconds.
                    string curdate = @"'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Besides IsAuditCancel it sets IsAudited, CorrectionID 3 and MMTTVTypeId 8.
                    // The remark is bound as a parameter; the user fields are formatted in as
                    // text.
                    string query = @"update LaneTransactions set IsAuditCancel=1,AuditMode='M',IsAudited=1,AuditDateTime=" + curdate + ",CorrectionID=3,MMTTVTypeId=8,AuditHistoryID=" + objLogin.LoginTokenNumber + ",AuditorRemarks=:auditorRemark, AuditUserID='" + objLogin.Username + "', AuditUserInfoID=" + objLogin.UserID + " ";

                    // The argument named HTransactionNumber is matched against the
                    // LaneTransactionNumber column.
                    var CommStr = " where LaneTransactionNumber=:laneTransactionNumber";
                    using (ITransaction tx = session.BeginTransaction())
                    {
                        var result = session.CreateSQLQuery(query + CommStr)
                            .SetParameter("auditorRemark", AuditorRemark ?? "")
                            .SetParameter("laneTransactionNumber", HTransactionNumber)
                            .ExecuteUpdate();
                        // Zero updated rows rolls back and returns an alert. An exception instead
                        // returns the empty string, because json is not set in the catch.
                        if (result > 0)
                        {
                            json = "[{\"status\": \"success\", \"Message\":\"Cancelled this Transaction.\"}]";
                            tx.Commit();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Transaction Cancelled By Auditor successfully Where LaneTransactionNumber=" + HTransactionNumber + " and AuditorRemarks=" + AuditorRemark + " .", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        else
                        {
                            json = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                            tx.Rollback();
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Cancel the Transaction Where LaneTransactionNumber=" + HTransactionNumber + " and AuditorRemarks=" + AuditorRemark + " .", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }
        
        /// <summary>
        /// This is Method to Semi Automated Audit
        /// </summary>
        /// <param name="newTransList"></param>
        /// <returns></returns>
        [HttpPost]
        public string SemiAutoAudit(string newTransList)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string daTranList = "";

                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Going to Auto Audit the Transactions.", HttpContext.Session.GetString("UserInfo"), "", 1);
                    object jsonObject = Newtonsoft.Json.JsonConvert.DeserializeObject(newTransList);

                    // Each array element must convert to Int64, or the request fails with the
                    // alert. The array ["101","102"] builds ",101,102".
                    for (int i = 0; i < ((Newtonsoft.Json.Linq.JContainer)jsonObject).Count; i++)
                    {
                        daTranList = daTranList + "," + Convert.ToInt64(((Newtonsoft.Json.Linq.JToken)(Newtonsoft.Json.Linq.JContainer)jsonObject)[i].ToString());
                    }

                    // Drops the leading comma, giving "101,102". An empty array leaves nothing to
                    // remove, so Remove throws and the alert is returned.
                    var transList = daTranList.Remove(0, 1);

                    // The id list is formatted straight into both queries; the placeholder order
                    // must match SemiAutoAuditQuery and FastagTranImportAuditableQuery.
                    var semiAutoAuditQuery = string.Format(MasterQuery.SemiAutoAuditQuery, curdate, objLogin.LoginTokenNumber, transList, objLogin.Username, objLogin.UserID);
                    var FastagSemiAutoInsert = string.Format(MasterQuery.FastagTranImportAuditableQuery, transList, objLogin.UserID, objLogin.LoginID,curdate);
                    
                    using (ITransaction tx = session.BeginTransaction())
                    {
                        var result = session.CreateSQLQuery(semiAutoAuditQuery).ExecuteUpdate();
                        var result2 = session.CreateSQLQuery(FastagSemiAutoInsert).ExecuteUpdate();
                        // Only the first update's count decides the message; the transaction is
                        // committed in both cases.
                        if (result > 0)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Transaction Auto Audit complete successfully Where LaneTransactionNumber in (" + transList + ") .", HttpContext.Session.GetString("UserInfo"), "", 1);
                            json = "[{\"status\": \"success\", \"Message\":\" Transaction Auto Audit complete successfully.\"}]";
                        }
                        else
                        {
                            json = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        }
                        tx.Commit();
                    }
                    // The response is one JSON string of the message, a dash and the id list with
                    // its leading comma, for example "[...]-,101,102".
                    return JsonConvert.SerializeObject(json + "-" + daTranList);
                }
                catch (Exception ex)
                {
                    json = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Auto Audit Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException?.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            // On failure only the alert is serialized, without an id list.
            return JsonConvert.SerializeObject(json);
        }
        
        /// <summary>
        /// Show Lane TRansaction WIM AxleWise 
        /// </summary>
        /// <param name="objLaneTransactionWIMAxleWt"></param>
        /// <returns></returns>
        [HttpPost]
        public string ShowAxleWeight(LaneTransactionWIMAxleWt objLaneTransactionWIMAxleWt)
        {
            string json = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Show_AxleWt is formatted with an empty {0}; the rows are then limited to the
                    // H transaction number and the session's project and plaza.
                    string query = string.Format(MasterQuery.Show_AxleWt, "");
                    var commonaudit = string.Format("  where LT.HTransactionNumber={0}  and LT.ProjectID={1} and LT.PlazaID={2} ", objLaneTransactionWIMAxleWt.HTransactionNumber, objLogin.ProjectID, objLogin.PlazaID);
                    var result = session
                    .CreateSQLQuery(query + commonaudit)
                    .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<LaneTransactionWIMAxleWt>());

                    IList<LaneTransactionWIMAxleWt> objLstTran = result.List<LaneTransactionWIMAxleWt>();

                    List<LaneTransactionWIMAxleWt> lstTran = objLstTran.ToList();
                    json = JsonConvert.SerializeObject(lstTran);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Get AxleWt Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// This is Method to Input Fake Violation By Auditor
        /// </summary>
        /// <param name="HTransactionNumber"></param>
        /// <param name="AuditorRemark"></param>
        /// <returns></returns>
        [HttpPost]
        public string ISFakeViolation(string HTransactionNumber, string AuditorRemark)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // A local quoted timestamp with milliseconds, as in the cancel method.
                    string curdate = @"'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";

                    // Marks the row audited with CorrectionID 5 and MMTTVTypeId 6; the remark is a
                    // bound parameter.
                    string query = "update LaneTransactions set IsFakeViolation=1,IsAudited=1,AuditDateTime=" + curdate + " , CorrectionID=5, MMTTVTypeId=6, AuditMode='M', AuditHistoryID=" + objLogin.LoginTokenNumber + ", AuditUserID='" + objLogin.Username + "', AuditUserInfoID=" + objLogin.UserID + ", AuditorRemarks=:auditorRemark";

                    // As in the cancel method, the value received as HTransactionNumber is matched
                    // against LaneTransactionNumber.
                    var CommStr = " where LaneTransactionNumber=:laneTransactionNumber";
                    using (ITransaction tx = session.BeginTransaction())
                    {
                        var result = session.CreateSQLQuery(query + CommStr)
                            .SetParameter("auditorRemark", AuditorRemark ?? "")
                            .SetParameter("laneTransactionNumber", HTransactionNumber)
                            .ExecuteUpdate();
                        if (result > 0)
                        {
                            string msg = string.Format("Mark Unwanted trasaction:- {0} successfully.", HTransactionNumber);
                            // The number is put into the JSON text directly, so it must not
                            // contain a double quote.
                            json = "[{\"status\": \"success\", \"Message\":\"" + msg + "\"}]";
                            tx.Commit();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Transaction Fake Violation mark successfully Where LaneTransactionNumber=" + HTransactionNumber + " and AuditorRemarks=" + AuditorRemark + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        else
                        {
                            json = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                            tx.Rollback();
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to mark Fake Violation the Transaction Where LaneTransactionNumber=" + HTransactionNumber + " .", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// This is Method to WIM Cancelled Transaction by Auditor
        /// </summary>
        /// <param name="HTransactionNumber"></param>
        /// <param name="AuditorRemark"></param>
        /// <returns></returns>
        [HttpPost]
        public string WIMCancelledTransactionByAuditor(string HTransactionNumber, string AuditorRemark)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string curdate = @"'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // WIM cancel sets IsLaneWIMCancel with CorrectionID 2 and MMTTVTypeId 8.
                    string query = "update LaneTransactions set IsLaneWIMCancel=1,AuditMode='M',IsAudited=1,AuditDateTime=" + curdate + ",CorrectionID=2,MMTTVTypeId=8,AuditHistoryID=" + objLogin.LoginTokenNumber + ",AuditorRemarks=:auditorRemark , AuditUserID='" + objLogin.Username + "', AuditUserInfoID=" + objLogin.UserID + "";

                    // Unlike the two methods above, this one matches the HTransactionNumber
                    // column.
                    var CommStr = " where HTransactionNumber=:hTransactionNumber";

                    using (ITransaction tx = session.BeginTransaction())
                    {
                        var result = session.CreateSQLQuery(query + CommStr)
                            .SetParameter("auditorRemark", AuditorRemark ?? "")
                            .SetParameter("hTransactionNumber", HTransactionNumber)
                            .ExecuteUpdate();
                        // One or more updated rows commits. No log entry is written on success,
                        // and the message matches the one CancelledTransactionByAuditor returns.
                        if (result > 0)
                        {
                            json = "[{\"status\": \"success\", \"Message\":\"Cancelled this Transaction.\"}]";
                            tx.Commit();
                        }
                        else
                        {
                            json = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                            tx.Rollback();
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Get WimCancel the Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// This is Method to Fastag Semiautomated Audit
        /// </summary>
        /// <param name="newTransList"></param>
        /// <returns></returns>
        [HttpPost]
        public string FastagAutoAudit(string newTransList)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Going to Auto Audit the FasTag Transactions.", HttpContext.Session.GetString("UserInfo"), "", 1);
                    string daTranList = "";
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    object jsonObject = Newtonsoft.Json.JsonConvert.DeserializeObject(newTransList);

                    for (int i = 0; i < ((Newtonsoft.Json.Linq.JContainer)jsonObject).Count; i++)
                    {
                        // Builds the same comma list as SemiAutoAudit; every element must convert
                        // to Int64.
                        daTranList = daTranList + "," + Convert.ToInt64(((Newtonsoft.Json.Linq.JToken)(Newtonsoft.Json.Linq.JContainer)jsonObject)[i].ToString());
                    }

                    var transList = daTranList.Remove(0, 1);


                    var semiAutoAuditQuery = string.Format(MasterQuery.FastagSemiAutoAuditQuery, curdate, objLogin.LoginTokenNumber, transList, objLogin.Username, objLogin.UserID);
                    // Unlike SemiAutoAudit, the insert query here takes no date argument.
                    var FastagSemiAutoInsert = string.Format(MasterQuery.FastagImportAuditableQuery, transList, objLogin.UserID, objLogin.LoginID);

                    using (ITransaction tx = session.BeginTransaction())
                    {
                        var result = session.CreateSQLQuery(semiAutoAuditQuery).ExecuteUpdate();
                        var result2 = session.CreateSQLQuery(FastagSemiAutoInsert).ExecuteUpdate();
                        // As in SemiAutoAudit, only the first update's count decides the message,
                        // and the transaction commits either way.
                        if (result > 0)
                        {
                            json = "[{\"status\": \"success\", \"Message\":\" FasTag Transactions Auto Audit complete successfully.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "FasTag Transactions Auto Audit complete successfully LaneTransactionNumber in(" + transList + ") .", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        else
                        {
                            json = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        }
                        tx.Commit();
                    }
                    return JsonConvert.SerializeObject(json + "-" + daTranList);
                }
                catch (Exception ex)
                {
                    json = "[{\"status\": \"alert\", \"Message\":\"Failed to Auto Audit FasTag Transactions.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Auto Audit FasTag Transactions FastagAutoAudit().", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException?.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return JsonConvert.SerializeObject(json);
        }

        /// <summary>
        /// Calculate Wim Over Weight
        /// </summary>
        /// <param name="NextSubClassID"></param>
        /// <param name="NextClassID"></param>
        /// <param name="WimWeight"></param>
        /// <returns></returns>
        public int CalculateWimOverWeight(int NextSubClassID,int NextClassID, int WimWeight, int TransPaymentMeansID, int wimPenaltyType,int fareId)
        {
            // Returns 0 whenever no penalty applies or any step throws; SaveValidateTransaction
            // treats that 0 as no penalty.
            int AuditAmount = 0;
            try
            {
                // A class id of 0 is resolved from the cached subclass list; an unknown subclass
                // then throws and the result is 0.
                if (NextClassID == 0)
                {

                    if (HelperController.lstSubClass != null || HelperController.lstSubClass.Count == 0)
                    {
                        HelperController.GetClass();
                    }

                    var lst = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();

                    NextClassID = lst.ClassID;
                }
                int WIMMOPID = 0;
                int MultiplyValue = 0;
                int NextClassId = NextClassID;
                int nextSubClassId = NextSubClassID;
                float MaxWeight = 0;
                if (HelperController.lstSubClass != null || HelperController.lstSubClass.Count == 0)
                {
                    HelperController.GetClass();
                }

                // Without a subclass match, MaxWeight stays 0, so any positive weight goes on to
                // the fare calculation.
                var objSubClass = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();

                if (objSubClass != null)
                {
                    MaxWeight = objSubClass.MaxWeight;
                }

                if (objSubClass != null)
                {
                    // A subclass whose IsOverloaded is 0 never carries a WIM penalty.
                    if (objSubClass.IsOverloaded.Equals(0)) { return AuditAmount; }

                    MaxWeight = objSubClass.MaxWeight;
                    // Penalty type 72 charges as the subclass's NextOverloadClassID. If that id is
                    // not in the list, both fares below use the same class and the difference is
                    // 0.
                    if (wimPenaltyType.Equals(72))
                    {
                        var objVehClass = HelperController.lstSubClass.Where(x => x.ID.Equals(objSubClass.NextOverloadClassID)).FirstOrDefault();
                        if (objVehClass != null)
                        {
                            NextClassId = objVehClass.ClassID;
                            nextSubClassId = objVehClass.ID;
                        }
                    }

                    // Type 73 looks up a multiplier by overweight percentage: MaxWeight 20000 and
                    // weight 23000 give 3000 / 20000 × 100 = 15 percent.
                    if (wimPenaltyType.Equals(73) && WimWeight > MaxWeight)
                    {
                        float ExtraWeight = WimWeight - MaxWeight;
                        var Percentage = (((ExtraWeight / MaxWeight) * 100));
                        var objWim = GetPenalityConfig(Percentage);
                        if (objWim != null)
                        {
                            MultiplyValue = objWim.MultiplyValue;
                        }
                    }
                }

                // A weight equal to or below the maximum carries no penalty.
                if (WimWeight <= MaxWeight) { return AuditAmount; }

                if (HelperController.lstPayment != null || HelperController.lstPayment.Count == 0)
                {
                    HelperController.GetPaymentMean();
                }

                var objPayment = HelperController.lstPayment.Where(x => x.ID.Equals(TransPaymentMeansID)).FirstOrDefault();

                if (objPayment != null)
                {
                    // A WimMOP of 0 falls back to payment means 1 for the fare lookup. The
                    // payment's WOVMValue supplies the multiplier only when no percentage band set
                    // one.
                    WIMMOPID = objPayment.WimMOP.Equals(0) ? 1 : objPayment.WimMOP;
                    MultiplyValue = MultiplyValue.Equals(0) ? objPayment.WOVMValue : MultiplyValue;
                }

                if (wimPenaltyType.Equals(72))
                {
                    var FinalFareAmt = GetFare(NextClassId, nextSubClassId, WIMMOPID,fareId);
                    var OldFareAmt = GetFare(NextClassID, NextSubClassID, WIMMOPID, fareId);
                    // Type 72 charges the fare difference: an overload-class fare of 500 minus the
                    // current fare of 300 gives 200.
                    AuditAmount = FinalFareAmt - OldFareAmt;
                }
                else
                {
                    var fareAmt = GetFare(NextClassId, nextSubClassId, WIMMOPID,fareId);
                    // Other types multiply one fare by the multiplier: 200 × 2 gives 400, and a
                    // multiplier of 0 gives 0.
                    AuditAmount = fareAmt * (MultiplyValue);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Calculate Wim/SWB OverWeight Amount Details CalculateWimOverWeight()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException?.ToString(), 1);
            }
            return AuditAmount;
        }

        /// <summary>
        /// Get Filter Value OF Fare
        /// </summary>
        /// <param name="NextClassID"></param>
        /// <param name="NextSubClassID"></param>
        /// <param name="WimMopID"></param>
        /// <returns></returns>
        [HttpPost]
        public int GetFare(int NextClassID, int NextSubClassID, int WimMopID, int fareId)
        {
            // Also reachable as a POST action because it is public and marked HttpPost. It opens
            // its own session, so it runs outside the caller's transaction.
            int DefaultAmount = 0;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string query = "select Amount from MPlazaFareDetail";
                    // Project and plaza come from the session. The ids are formatted in as
                    // literals.
                    var CommStr = @"  where SubClassID=" + NextSubClassID + " and FareID=" + fareId + " and PaymentMeansID=" + WimMopID + " and ProjectID=" + objLogin.ProjectID + " and PlazaID=" + objLogin.PlazaID + " ";
                    var result = session
                       .CreateSQLQuery(query + CommStr);
                    var result1 = result.List();
                    // No matching fare row makes the [0] index throw; the catch logs it and 0 is
                    // returned.
                    DefaultAmount = Convert.ToInt32(result1[0]);                    
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get Fare Details of Transaction GetFare()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException?.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return DefaultAmount;
        }

        /// <summary>
        /// Get WIM Penality Details
        /// </summary>
        /// <param name="MinPer"></param>
        /// <returns></returns>
        public MWIMPenalityConfig GetPenalityConfig(float MinPer)
        {
            MWIMPenalityConfig objCls = null;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<MWIMPenalityConfig> lstCls = session.Query<MWIMPenalityConfig>().ToList();
                    // Every row is loaded and the one with the largest MinPerValue not above the
                    // percentage is chosen. At 15 percent with bands starting at 0, 10 and 20, the
                    // band starting at 10 wins. No band gives null.
                    objCls = lstCls.OrderByDescending(x => x.MinPerValue).Where(x => x.MinPerValue <= MinPer).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to get Penality Config Details GetPenalityConfig()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException?.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return objCls;
        }

        /// <summary>
        /// This is Method Get Default Values from both Local and Lane Config.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public string GetDefaultValue()
        {
            string json = "";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    //If ConfigId=48 = mark status true is Only Allow 1 Record with (DefaultValue1 = 0/1) and (DefaultValue2 = 0/1)
                    //DefaultValue1 (Fastag = 132/Client=133) and DefaultValue2 (0=Master / 1=Lane)
                    SaveConfigDetails objConfiguration = session.Query<SaveConfigDetails>()
                             .Where(x => x.ID == 48)
                             .FirstOrDefault();
                              
                    // A missing configuration row is serialized as the JSON text null.
                    json = JsonConvert.SerializeObject(objConfiguration);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;

        }

        public HomeController homeController { get; set; }

        /// <summary>
        ///  Method ALL List Transaction 
        /// </summary>
        /// <returns>Lane Transaction List</returns>
        [HttpPost]
        public string GetList()
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The condition set here does not take part in the query below.
                    condition = (searchCondition == null) ? "1:1" : searchCondition;

                    // The plaza short name query is formatted with the session's plaza id and
                    // mapped onto ShowLaneTransactions rows.
                    var queryPlaza = string.Format(MasterQuery.GetPlazaShortName, objLogin.PlazaID);

                    var result = session.CreateSQLQuery(queryPlaza)
                    .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowLaneTransactions>());

                    IList<ShowLaneTransactions> lst = result.List<ShowLaneTransactions>();
                    List<ShowLaneTransactions> templist = lst.ToList();
                    json = JsonConvert.SerializeObject(templist);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// This is Method to Get General Parameters
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public string GetGeneralParameter()
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    condition = (searchCondition == null) ? "1:1" : searchCondition;

                    // Returns the rows of GetNoImageOnAuditPageQuery mapped onto
                    // GetGeneralParameters.
                    var result = session.CreateSQLQuery(MasterQuery.GetNoImageOnAuditPageQuery)
                    .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetGeneralParameters>());

                    IList<GetGeneralParameters> lst1 = result.List<GetGeneralParameters>();
                    List<GetGeneralParameters> templist = lst1.ToList();
                    json = JsonConvert.SerializeObject(templist);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }

            }
            return json;
        }

        #region Helpers Method

        private static List<string> SplitFilterValues(string values)
        {
            // Trims spaces, then quotes, then spaces again, so "'3', \"5\" , 7" becomes 3, 5 and
            // 7. An empty string gives one empty item, and null throws.
            return values.Split(',')
                .Select(v => v.Trim().Trim('\'', '"').Trim())
                .ToList();
        }

        //Convert Ftp image into Image Extracted.
        public byte[] GetImgByte(string ftpFilePath, string ftpuser, string ftppass)
        {
            // Downloads the whole file into memory; a failed download throws to the caller.
            WebClient request = new WebClient();
            request.Credentials = new NetworkCredential(ftpuser, ftppass);
            return request.DownloadData(ftpFilePath);
        }

        public static Bitmap ByteToImage(byte[] blob)
        {
            // GDI+ requires the stream behind a Bitmap to stay open for the Bitmap's lifetime, so
            // the image is copied into a new Bitmap before the stream is disposed.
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

        private string GetImageExtensionByName(string Directory, string FileName)
        {
            string FileExt = string.Empty;
            try
            {
                // Returns the extension of the last file whose name contains FileName; no match or
                // any error gives an empty string.
                DirectoryInfo DirInfo = new DirectoryInfo(Directory);
                FileInfo[] FiInfo = DirInfo.GetFiles();
                var QueryResult = from file in FiInfo
                                  where file.Name.Contains(FileName)
                                  select file;

                foreach (FileInfo FI in QueryResult)
                {
                    FileExt = FI.Extension;
                }
            }
            catch
            {
            }
            return FileExt;
        }
        public static List<string> GetFtpDirectoryContents(string FilePath, string UName, string UPass)
        {
            List<string> directories = new List<string>();
            try
            {
                // Lists names with the FTP NLST command and a one-second timeout. Reading stops at
                // the first empty line, and any failure is logged and returns what was collected
                // so far.
                var request = (FtpWebRequest)WebRequest.Create(FilePath);
                request.Credentials = new NetworkCredential(UName, UPass);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Timeout = 1000;
                var response = (FtpWebResponse)GetResponseWithTimeout(request);
                var responseStream = new StreamReader(response.GetResponseStream());
                var line = responseStream.ReadLine();
                while (!string.IsNullOrEmpty(line))
                {
                    directories.Add(line);
                    line = responseStream.ReadLine();
                }
                responseStream.Close();
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to Get Ftp Directory Contents", ex.Message + ex.StackTrace + ex.InnerException?.ToString(), "",1);
            }
            return directories;
        }

        // If network request doesn't complete within the request's Timeout, timeout
        public static WebResponse GetResponseWithTimeout(WebRequest request)
        {
            // Waits at most request.Timeout milliseconds for the response. On timeout it throws,
            // and the pending request is left to finish in the background.
            var task = request.GetResponseAsync();
            if (Task.WaitAll(new Task[] { task }, request.Timeout))
                return task.Result;
            throw new TimeoutException($"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
        }

        //Convert URL of a image to base64 string
        public string ImageToBase64(string _imagePath)
        {
            string base64String = null;

            try
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Going in convert " + _imagePath + " image into base64 string", HttpContext.Session.GetString("UserInfo"), "", 1);
                // Loads the file and re-encodes it in its own format before converting to base64;
                // a missing or unreadable file returns null.
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(_imagePath))
                {
                    using (MemoryStream m = new MemoryStream())
                    {
                        image.Save(m, image.RawFormat);
                        byte[] imageBytes = m.ToArray();
                        base64String = Convert.ToBase64String(imageBytes);
                        return base64String;
                    }
                }

            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Failed to convert " + _imagePath + " image into base64 string", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException?.ToString(), 1);
                return base64String;
            }
        }

        // GET files from Directory.
        public static string[] GetFilesFrom(String searchFolder, string[] filters, Boolean isRecursive)
        {
            List<String> filesFound = new List<String>();
            try
            {
                // Runs one search per extension, so "jpg" and "jpeg" are separate patterns. A
                // missing folder or access error stops the search, and the files found up to then
                // are returned.
                var searchOption = isRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (var filter in filters)
                {
                    filesFound.AddRange(Directory.GetFiles(searchFolder, String.Format("*.{0}", filter), searchOption));
                }
            }
            catch (Exception ex)
            {
            }
            return filesFound.ToArray();
        }
        #endregion
    }
}
