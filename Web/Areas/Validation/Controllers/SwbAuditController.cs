/*
 * Serves the SWB audit page: it lists SWB transactions waiting for audit, returns one
 * transaction's details, and saves an auditor's decision. Every action reads the LoginInfo kept in
 * session, whose PlazaID, ProjectID and user fields scope and stamp the queries, and opens its own
 * NHibernate session. SaveSwbAuditData runs its updates in one database transaction and calls
 * CalculateWimOverWeight, which uses GetPenalityConfig, GetFare and the subclass and payment lists
 * cached in static fields on HelperController. The list action also refreshes static fields on
 * ValidateTransactionController. Failures are logged and the actions return an empty string or
 * zero instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.CommonLibrary.FasTag;
using System.Linq;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Mvc;
using System.Text.Json.Nodes;
using RalleLor.TMS.Web.Controllers;
using System.Data;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using System.Net.NetworkInformation;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System.Net.Http;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    public class SwbAuditController : Controller
    {
        /// <summary>
        /// Formatted to whole seconds when the controller instance is created, so all updates made
        /// while handling one request share the same timestamp text.
        /// </summary>
        string curdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// Reads LoginInfo from session and lets HelperController.OpenPage choose the result for
        /// this view and path; general parameters reach the view only when a user is present, and
        /// the user is written back to session either way.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo user = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), user, this.Request.Path.ToString());
            if (user != null)
            {
                ViewBag.generalParameters = user.GeneralParamList;
            }
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", user);
            return actionResult;
        }
        /// <summary>
        /// Splits a comma list and trims spaces, then single quotes, from each item, so " '3', 5"
        /// gives "3" and "5"; a null input gives one empty item.
        /// </summary>
        private static string[] SplitList(string value)
        {
            return (value ?? "").Split(',').Select(x => x.Trim().Trim('\'')).ToArray();
        }
        /// <summary>
        /// Builds the audit grid query from the search form and returns the rows as a JSON array,
        /// or an empty string if any step throws; a filter value of "0" means no filter for that
        /// field.
        /// </summary>
        [HttpPost]
        public string GetSwbTrxnList(TransactionSearchMultiSelection jsonData, string isRealTime)
        {
            LoginInfo user = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string JsonData = "";
            using (ISession objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // These assign shared static fields on ValidateTransactionController, whose image
                    // actions this page posts to, so each list request refreshes them for every user of the process.
                    ValidateTransactionController.lstGenParam = objSession.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    ValidateTransactionController.lstGenParamPath = objSession.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    ValidateTransactionController.lstFolderName = objSession.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    ValidateTransactionController.lstGenParamImageExtension = objSession.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    #region Plaza Paths   
                    // The plaza id is written into the query text through string.Format; the rows
                    // it returns become ValidateTransactionController.lstPlazaPr, replacing the
                    // earlier list.
                    string query = string.Format(AuditQuery.getPlazaPath, user.PlazaID);
                    var q = objSession.CreateSQLQuery(query);
                    q.SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    IList<GetPlazaPath> Result = q.List<GetPlazaPath>();
                    ValidateTransactionController.lstPlazaPr = Result.ToList(); ;
                    #endregion
                    string SelectQuery = String.Empty;
                    // AuditQuery.SWBauditCondition is the select part, and the conditions below
                    // are appended after it, so the aliases lst and lt used in them must be
                    // defined in that text.
                    string WhereCondition = AuditQuery.SWBauditCondition;
                    string condition = "";
                    string datewherecondition = "";
                    var listParameters = new Dictionary<string, string[]>();
                    // Only the exact string "true" compares full date-times; anything else casts
                    // both sides to dates, so the whole end day is included whatever time part the
                    // end value has.
                    if (isRealTime == "true")
                    {

                        datewherecondition = " cast(lst.DateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                    }
                    else
                    {
                        datewherecondition = " cast(lst.DateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                    }

                    // Always limits the grid to rows whose SWB record is not yet audited but whose
                    // lane transaction is, within the logged-in user's plaza and project.
                    condition = " Where " + datewherecondition + " and lst.IsAudited=0 and lt.IsAudited=1 and lt.PlazaID=" + user.PlazaID.ToString() + " and lt.ProjectID=" + user.ProjectID.ToString() + " ";


                    // Every list filter adds a named placeholder to condition and stores its
                    // values under the same name, so the loop after the query is built can bind
                    // each list it finds.
                    if (jsonData.LaneID != "0")
                    {
                        condition = condition + " And lst.SWBLeneID in(:laneIds)";
                        listParameters["laneIds"] = SplitList(jsonData.LaneID);
                    }

                    if (jsonData.ShiftID != "0")
                    {
                        condition = condition + " And lst.ShiftID  IN (:shiftIds)";
                        listParameters["shiftIds"] = SplitList(jsonData.ShiftID);
                    }
                    // The transaction number is numeric and goes into the text directly; zero
                    // skips this filter.
                    if (jsonData.HTransactionNumber != 0)
                    {
                        condition = condition + " And lst.SWBHTransactionNumber =" + jsonData.HTransactionNumber.ToString();
                    }
                    if (jsonData.SubClassID != "0")
                    {
                        condition = condition + " And lst.SWBSubClass in(:subClassIds)";
                        listParameters["subClassIds"] = SplitList(jsonData.SubClassID);
                    }
                    // The user filter is also skipped when the field is empty or null, not only
                    // when it is "0".
                    if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                    {
                        condition = condition + " And lst.SWBUserID in(:userIds)";
                        listParameters["userIds"] = SplitList(jsonData.TCUserID);
                    }
                    // An exact plate match; its parameter is bound separately further down because
                    // it holds a single value, not a list.
                    if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                    {
                        condition = condition + " And lst.PlateNumber =:vehicleNumber";
                    }
                    // A null payment means value is treated like "0" and adds no filter.
                    if (jsonData.PaymentMeansID != "0" && jsonData.PaymentMeansID != null)
                    {
                        condition = condition + " And lt.PaymentMeansID in(:paymentMeansIds)";
                        listParameters["paymentMeansIds"] = SplitList(jsonData.PaymentMeansID);
                    }
                    // Newest lane transactions come first in the grid.
                    string orderby = string.Format(" order by lt.TDateTime desc");
                    SelectQuery = WhereCondition + condition + orderby + ";";
                    var qquery = objSession.CreateSQLQuery(SelectQuery);
                    qquery.SetParameter("startDate", jsonData.StartDate);
                    qquery.SetParameter("endDate", jsonData.EndDate);
                    // All list values are bound as strings, whatever the column type.
                    foreach (var parameter in listParameters)
                    {
                        qquery.SetParameterList(parameter.Key, parameter.Value, NHibernateUtil.String);
                    }
                    // Must use the same test as the clause above, so :vehicleNumber is bound
                    // exactly when the query text contains it.
                    if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                    {
                        qquery.SetParameter("vehicleNumber", jsonData.VehicleNumber);
                    }
                    // AliasToBean fills ShowSwbTransactions by matching column aliases to property
                    // names, so the select in SWBauditCondition must alias its columns to those
                    // names.
                    qquery.SetResultTransformer(Transformers.AliasToBean<ShowSwbTransactions>());
                    IList<ShowSwbTransactions> Qresult = qquery.List<ShowSwbTransactions>();
                    var result = Qresult.ToList();
                    // Copies the two long numbers into string properties so the JSON carries them
                    // in both forms.
                    foreach (ShowSwbTransactions item in result)
                    {
                        item.LaneTransactionNO = Convert.ToString(item.LaneTransactionNumber);
                        item.HTransactionNumberS = Convert.ToString(item.HTransactionNumber);
                    }
                    // Set only after the whole query succeeds; on any exception the method returns
                    // the empty string it started with.
                    JsonData = JsonConvert.SerializeObject(result);
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.serverLog, "SWB Audit Transaction Grid Data fetch successfully.", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception e)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.errorLog, "SWB Audit Transactions", this.HttpContext.Session.GetString("UserInfo"), e.Message + e.InnerException + e.StackTrace, 1);
                }
                finally
                {
                    // Close runs in finally, before the using block disposes the session.
                    objSession.Close();
                }
            }
            return JsonData;
        }

        /// <summary>
        /// Returns details for one transaction as JSON, or an empty string on failure. The request
        /// body is a raw text value that is parsed by hand, not bound to a model.
        /// </summary>
        [HttpPost]
        public string GetTrxnDtl(String jsondata)
        {
            string JsonData = "";
            using (ISession objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo user = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string jsonString = JsonConvert.SerializeObject(jsondata);
                    // Removes "{'" and "}", splits on commas, and keeps the text after "':'" in
                    // the first field; the second field is taken from the same way on the next
                    // line.
                    string HTransactionNumber = jsondata.Replace("{'", "").Replace("}", "").Split(",")[0].Split("':'")[1];
                    string lanetrx = jsondata.Replace("{'", "").Replace("}", "").Split(",")[1].Split("':'")[1];
                    string selectQuery = string.Empty;
                    string selectQuery1 = AuditQuery.plazaLaneTrxData;
                    string whereQuery = string.Empty;
                    // The transaction number is bound as a parameter, while the plaza id goes into
                    // the text; rows with IsAuditCancel not equal to 0 are left out.
                    whereQuery = " where HTransactionNumber=:hTransactionNumber and PlazaID=" + user.PlazaID.ToString() + " and IsAuditCancel=0 ";
                    selectQuery = selectQuery1 + whereQuery;
                    string selectQuery2 = AuditQuery.getbankName;

                    // Loads every FastagBank name; the first one in the list is copied into the
                    // result further down.
                    var bankdetail = (from c in objSession.Query<RalleLor.TMS.CommonLibrary.Admin.Models.FastagBank>()
                                      select (c.BankName).ToString()).ToList();
                    var query = objSession.CreateSQLQuery(selectQuery);
                    query.SetParameter("hTransactionNumber", HTransactionNumber);
                    query.SetResultTransformer(Transformers.AliasToBean<ShowDataforValidate>());
                    // Only the first matching row is used; the list from AuditQuery.getbankName,
                    // mapped to ClassDetails, is attached to it as its ClassList.
                    ShowDataforValidate result = query.List<ShowDataforValidate>().FirstOrDefault();
                    var query2 = objSession.CreateSQLQuery(selectQuery2);
                    query2.SetResultTransformer(Transformers.AliasToBean<ClassDetails>());
                    IList<ClassDetails> Qresult = query2.List<ClassDetails>();
                    var clsslist = Qresult.ToList();
                    if (result != null)
                    {
                        result.ClassList = clsslist;
                    }

                    result.SWBTransactionNo = Convert.ToString(result.SWBTransactionNumber);
                    result.FastagBankName= bankdetail[0];

                    // Serialized only after the SWB number string and bank name have been set.
                    JsonData = JsonConvert.SerializeObject(result);
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.serverLog, "SWB Audit Transaction Details Data fetch successfully where HTransactionNumber=" + HTransactionNumber + ".", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception e)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.serverLog, "Failed to get SWB Audit Transactions Data", this.HttpContext.Session.GetString("UserInfo"), e.Message + e.InnerException + e.StackTrace, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return JsonData;
        }
        /// <summary>
        /// Saves an auditor's decision for one SWB transaction. All work happens only when
        /// user.ProjectTypeID is 1, inside one NHibernate transaction that commits at the end; for
        /// other project types nothing is committed and an empty string comes back.
        /// </summary>
        [HttpPost]
        public string SaveSwbAuditData(ShowDataforValidate jsondata, int swbAmt, int swbRefundAmt,string isAudit, int FastagpenaltyPaidAmt, int FareAmount, int isFastagPenalty)
        {
            string JsonData = "";
            int FareAmt = 0;
            int Over_weightchrg = 0;
            using (ISession objSession = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Includes its own single quotes and milliseconds so it can be spliced
                    // straight into SQL as a literal, unlike curdate.
                    string modifiedDateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    LoginInfo user = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Every update, delete and insert below is in this transaction, so they take
                    // effect together at Commit or not at all when an exception skips it.
                    using (ITransaction transaction = objSession.BeginTransaction())
                    {
                        string updateLaneTransactionQuery = String.Empty;
                        string whereLaneTransactionCondition = String.Empty;
                        // Other project types fall through without any query, leaving the
                        // transaction uncommitted.
                        if (user.ProjectTypeID == 1)
                        {
                            //audit class
                            string auditClass = string.Format(AuditQuery.selClass, jsondata.AuditSubClassID);
                            // The audited subclass row gives the ClassID and MaxWeight used in
                            // every later statement; an empty result throws at auditData[0] and
                            // sends control to the catch.
                            var auditClassQuery = objSession.CreateSQLQuery(auditClass);
                            auditClassQuery.SetResultTransformer(Transformers.AliasToBean<SubClass>());
                            IList<SubClass> auditData = auditClassQuery.List<SubClass>();
                            var auditmaxWt = auditData[0].MaxWeight;

                            // Looks up the SWB subclass; whether it exists decides which weight is
                            // checked below and which update template is used.
                            string auditcheck = string.Format(@"select ClassID,SubClassID as ID,ShortDescription as ShortName from mclassessub where SubClassID={0}", jsondata.SWBSubClass);
                            var ttypeQuery = objSession.CreateSQLQuery(auditcheck);
                            ttypeQuery.SetResultTransformer(Transformers.AliasToBean<SubClass>());
                            IList<SubClass> auditdetails = ttypeQuery.List<SubClass>();
                            var auditdetail = auditdetails.Count();

                            // Set to 1 when the measured weight is above the audited subclass's
                            // MaxWeight, and appended as the last value of the lane transaction
                            // update.
                            int LaneTransAuditIsOverloaded = 0;
                            // With a known SWB subclass the SSWIMWt weight is compared; otherwise
                            // WIMWeight is. The comparison is strict: MaxWeight 25000 and weight
                            // 26000 give 1, while a weight of exactly 25000 gives 0.
                            if (auditdetail != 0)
                            {
                                // HelperController.lstSubClass is a shared static cache, loaded by
                                // GetClass only when it is null or empty.
                                if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                                    HelperController.GetClass();
                                float MaxWeight = HelperController.lstSubClass.Where(x => x.ID.Equals(jsondata.AuditSubClassID)).FirstOrDefault().MaxWeight;
                                if (MaxWeight < Convert.ToInt32(jsondata.SSWIMWt))
                                    LaneTransAuditIsOverloaded = 1;
                                else
                                    LaneTransAuditIsOverloaded = 0;
                            }
                            else
                            {
                                if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                                    HelperController.GetClass();
                                float MaxWeight = HelperController.lstSubClass.Where(x => x.ID.Equals(jsondata.AuditSubClassID)).FirstOrDefault().MaxWeight;
                                if (MaxWeight < Convert.ToInt32(jsondata.WIMWeight))
                                    LaneTransAuditIsOverloaded = 1;
                                else
                                    LaneTransAuditIsOverloaded = 0;
                            }
                            //if audit class isOverload is true
                            if (jsondata.IsOverloaded == 1)
                            {

                                // Placeholders 0 to 6 take curdate, the login token, the audited
                                // class and subclass, the username, the user id and the audited
                                // MaxWeight, which also fills ATTRIBUTE_12. The overload flag is
                                // concatenated between the template and ATTRIBUTE_12.
                                updateLaneTransactionQuery = string.Format(AuditQuery.updLaneTransactionQuery + LaneTransAuditIsOverloaded.ToString() + ", ATTRIBUTE_12='{6}'  ", curdate,
                                    user.LoginTokenNumber, auditData[0].ClassID, jsondata.AuditSubClassID, user.Username, user.UserID, auditmaxWt);
                                whereLaneTransactionCondition = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);
                            }
                            else if (auditdetail != 0)
                            {
                                updateLaneTransactionQuery = string.Format(AuditQuery.updLaneTransactionQuery + LaneTransAuditIsOverloaded.ToString() + ", ATTRIBUTE_12='{6}'  ", curdate,
                                   user.LoginTokenNumber, auditData[0].ClassID, jsondata.AuditSubClassID, user.Username, user.UserID, auditmaxWt);
                                whereLaneTransactionCondition = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);

                            }
                            else
                            { 
                            // updLaneTransactionQuery1 gets the same seven values, but no overload
                            // flag is appended to it.
                            updateLaneTransactionQuery = string.Format(AuditQuery.updLaneTransactionQuery1, curdate,
                                user.LoginTokenNumber, auditData[0].ClassID, jsondata.AuditSubClassID, user.Username, user.UserID, auditmaxWt);
                            whereLaneTransactionCondition = string.Format(" where LaneTransactionNumber={0}", jsondata.LaneTransactionNumber);
                            }
                            int LaneTransAuditIsOverloaded1 = objSession.CreateSQLQuery(updateLaneTransactionQuery + whereLaneTransactionCondition).ExecuteUpdate();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.serverLog, "Update into lanetransactions table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber.ToString() + ".", this.HttpContext.Session.GetString("UserInfo"), "", 1);

                            // Both values feed the LaneTransactionAudit insert; they stay 0 unless
                            // a fare row is found below.
                            decimal WimOverWgtFare = 0;
                            decimal penaltyAmount = 0;
                            // Looks up the plaza fare for the audited subclass, fare id, payment
                            // means, project and plaza. AuditAmount and AmtDiff change only when a
                            // row exists and PaymentMeansID is not 6.
                            if (isAudit=="true")
                            {
                                string fareQuery = string.Format(@"select Amount from MPlazaFareDetail");
                                string fareWhere = string.Format(@"  where SubClassID={0} and FareID={1} and PaymentMeansID={2} and ProjectID={3} and PlazaID={4} "
                                , jsondata.AuditSubClassID, jsondata.FareID, jsondata.PaymentMeansID, user.ProjectID, user.PlazaID);
                                var fareSqlQuery = objSession.CreateSQLQuery(fareQuery + fareWhere);
                                fareSqlQuery.SetResultTransformer(Transformers.AliasToBean<ShowDataforValidate>());
                                IList<ShowDataforValidate> amount = fareSqlQuery.List<ShowDataforValidate>();
                                if (amount.Count > 0 && jsondata.PaymentMeansID != 6)
                                {
                                    // With isFastagPenalty 1 the penalty is twice the fare. Fare
                                    // 100, FastagpenaltyPaidAmt 100 and FareAmount 100 give
                                    // penalty 200 and AmtDiff 0.
                                    if (isFastagPenalty == 1)
                                    {
                                        jsondata.AuditAmount = amount[0].Amount;
                                        WimOverWgtFare = jsondata.AuditAmount;
                                        penaltyAmount = jsondata.AuditAmount * 2;
                                        jsondata.AmtDiff = (FastagpenaltyPaidAmt + FareAmount) - penaltyAmount;
                                    }
                                    else
                                    {
                                        // Without the penalty flag the penalty is the fare itself
                                        // and no overweight fare is recorded. The same inputs give
                                        // penalty 100 and AmtDiff 100.
                                        jsondata.AuditAmount = amount[0].Amount;
                                        WimOverWgtFare = 0;
                                        penaltyAmount = jsondata.AuditAmount;
                                        jsondata.AmtDiff = (FastagpenaltyPaidAmt + FareAmount) - penaltyAmount;
                                    }
                                }
                            }
                            // Only a changed subclass is charged for overweight. swbAmt becomes
                            // WIMPaidAmount + swbAmt − swbRefundAmt − FareAmt, for example 50 +
                            // 300 − 100 − 150 = 100, and that value is written to
                            // laneswbtransaction.
                            if (jsondata.AuditSubClassID != jsondata.SWBSubClass)
                            {
                                FareAmt = CalculateWimOverWeight(jsondata.AuditSubClassID, auditData[0].ClassID, Convert.ToInt32(jsondata.SSWIMWt), jsondata.PaymentMeansID, jsondata.WIMPenaltyType, jsondata.FareID);
                                int amountDifference = Convert.ToInt32(jsondata.WIMPaidAmount)
                                   + (swbAmt - swbRefundAmt) - FareAmt;
                                swbAmt = amountDifference;
                                Over_weightchrg = FareAmt;
                            }
                            string WimFareQuery = "";
                            // When the session flag is "1" and the WIM paid amount is more than
                            // the overweight fare, which is 0 if the subclass did not change, the
                            // whole paid amount is added to penaltyAmount before the audit insert.
                            // A WIM fare update with refund value 0 is prepared here and runs
                            // after the audit rows.
                            if (HttpContext.Session.GetString("IsNH_2_Configuration") == "1" && jsondata.WIMPaidAmount > FareAmt)// IsNH_2_Configuration
                            {
                                int RefundAmt = Convert.ToInt32(jsondata.WIMPaidAmount);
                                int RefundVal = 0;
                                penaltyAmount += RefundAmt;
                                WimFareQuery = string.Format(AuditQuery._updateWimFaredetail, RefundAmt, RefundVal, jsondata.LaneTransactionNumber);
                            }
                            // The delete before the insert leaves at most one audit row for this
                            // pair of transaction numbers created by this method. When the
                            // transaction is not audited, only the delete runs, which removes any
                            // earlier audit.
                            if (isAudit == "true")
                            {
                                string delqury = string.Format(@"delete from LaneTransactionAudit where HTransactionNumber={0} and LaneTransactionNumber={1} ", jsondata.HTransactionNumber, jsondata.LaneTransactionNumber);
                                int delresult = objSession.CreateSQLQuery(delqury).ExecuteUpdate();
                                // penaltyAmount is concatenated into the values, and placeholders
                                // 16 to 25 continue after it. The remarks are bound as
                                // :auditorRemarks, with an empty string in place of null.
                                string UpdateAuditWimQuery = string.Format(AuditQuery.insLaneTransactionAuditQuery + penaltyAmount.ToString() + @", :auditorRemarks, 0, {16}, 0,{17},{18},{19},{20},{21},{22},{23},{24},{25})",
                                    user.ProjectID, user.PlazaID, jsondata.OperationShiftNumber, jsondata.LaneTransactionNumber, jsondata.HTransactionNumber, auditData[0].ClassID,
                                         jsondata.AuditSubClassID, jsondata.AuditAmount, jsondata.AmtDiff, jsondata.TransactionMode, jsondata.PaymentMeansID, 0, modifiedDateTime,
                                         user.Username, user.UserID, jsondata.AuditorRemarks, modifiedDateTime, jsondata.LaneWimAuditClassID, jsondata.LaneWimAuditSubClassID,
                                         0, 0, 0, 0, user.PlazaID, WimOverWgtFare, 0);

                                int transLaneTransAuditResult = objSession.CreateSQLQuery(UpdateAuditWimQuery).SetParameter("auditorRemarks", jsondata.AuditorRemarks ?? "").ExecuteUpdate();
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.serverLog, "Insert into LaneTransactionAudit table successfully Where HTransactionNumber=" + jsondata.HTransactionNumber.ToString()
    + " and AuditClassID=" + auditData[0].ClassID.ToString() + " and AuditSubClassID=" + jsondata.AuditSubClassID.ToString() + ".", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                            }
                            else
                            {
                                string delqury = string.Format(@"delete from LaneTransactionAudit where HTransactionNumber={0} and LaneTransactionNumber={1} ", jsondata.HTransactionNumber, jsondata.LaneTransactionNumber);
                                int delresult = objSession.CreateSQLQuery(delqury).ExecuteUpdate();
                            }
                            if (WimFareQuery != "")
                            {
                                int updWimFareResult = objSession.CreateSQLQuery(WimFareQuery).ExecuteUpdate();
                            }
                            // Writes the audited class and subclass, the user and login ids, the
                            // adjusted swbAmt, the refund, curdate and the overweight fare to
                            // every laneswbtransaction row with this HTransactionNumber.
                            string UpdateSQLaneWimQuery1 = string.Format(AuditQuery.updateLaneSWBTransactionQuery, auditData[0].ClassID, jsondata.AuditSubClassID, user.UserID, user.LoginID,
                                swbAmt, swbRefundAmt, curdate, FareAmt);
                            string transactionWhere = string.Format(" where HTransactionNumber={0}", jsondata.HTransactionNumber);
                            int transLaneSWBAuditResult = objSession.CreateSQLQuery(UpdateSQLaneWimQuery1 + transactionWhere).ExecuteUpdate();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.serverLog, "Update into laneswbtransaction table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber.ToString()
                                + " and AuditorClassID=" + auditData[0].ClassID.ToString() + " and AuditorSubClassID=" + jsondata.AuditSubClassID.ToString() + ".", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                            // The success message is set before Commit and is returned at the end
                            // of the method.
                            JsonData = @"[{""status"": ""success"", ""Message"":""Audit Successfully.""}]";
                            transaction.Commit();


                        }

                    }
                    // Returning inside try still runs the finally block that closes the session.
                    return JsonData;
                }
                catch (Exception e)
                {
                    // Any failure is logged here; the open transaction is disposed without a
                    // commit.
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.serverLog, "Failed to Audit the SWB Transaction.", this.HttpContext.Session.GetString("UserInfo"), e.Message + e.InnerException + e.StackTrace, 1);
                }
                finally
                {
                    objSession.Close();
                }

            }
            return JsonData;
        }
        /// <summary>
        /// Returns the overweight charge for a subclass and weight, or 0 when the subclass cannot
        /// be overloaded, the weight is within its limit, or a step throws. Penalty type 72 charges
        /// the fare difference to the subclass's next overload subclass; any other type multiplies
        /// one fare by a penalty multiplier.
        /// </summary>
        public int CalculateWimOverWeight(int NextSubClassID, int NextClassID, int WimWeight, int TransPaymentMeansID,int wimPenaltyType,int fareId)
        {

            int Fare = 0;
            try
            {
                // A class id of 0 is resolved from the cached subclass list; a subclass missing
                // from the cache throws and the method returns 0.
                if (NextClassID == 0)
                {
                    if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                        HelperController.GetClass();
                    var classid = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();
                    NextClassID = classid.ClassID;
                }

                int PymtMOPID = 0;
                int Multiplier = 0;
                // Stays the same class and subclass unless type 72 finds a next overload subclass.
                int OverClassID = NextClassID;
                int OverSubClassID = NextSubClassID;
                float Maxweight = 0;

                #region Overload class Conditions
                if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                    HelperController.GetClass();

                int penaltyValue = 0;

                // When the subclass is not in the cache, Maxweight stays 0, so any positive weight
                // goes on to the fare calculation.
                var dataOf = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();
                if (dataOf != null)
                {
                    Maxweight = dataOf.MaxWeight;
                }
                if(dataOf != null)
                {


                    // A subclass whose IsOverloaded is 0 is never charged.
                    if (dataOf.IsOverloaded.Equals(0))
                    {
                        return Fare;
                    }
                    Maxweight = dataOf.MaxWeight;
                    // Changes the target subclass only if NextOverloadClassID matches a cached
                    // subclass; otherwise the two fares below are the same and the charge is 0.
                    if (wimPenaltyType.Equals(72))
                    {
                        var dataNOL = HelperController.lstSubClass.Where(x => x.ID.Equals(dataOf.NextOverloadClassID)).FirstOrDefault();
                        if (dataNOL != null)
                        {
                            OverClassID = dataNOL.ClassID;
                            OverSubClassID = dataNOL.ID;
                        }
                    }
                    // The multiplier comes from the percentage over the limit. Max 20000 and
                    // weight 25000 give 25 percent, and GetPenalityConfig returns the row with the
                    // highest minimum at or below 25.
                    if (wimPenaltyType.Equals(73) && WimWeight > Maxweight)
                    {
                        float valueDiff = WimWeight - Maxweight;
                        float per = (valueDiff / Maxweight) * 100;
                        var penaltyConfigData = GetPenalityConfig(per);
                        if (penaltyConfigData != null)
                        {
                            penaltyValue = penaltyConfigData.MultiplyValue;
                        }
                    }
                }
                #endregion


                // Weights at or below the limit are not charged, checked only after the penalty
                // lookup.
                if (WimWeight <= Maxweight)
                {
                    return Fare;
                }

                if (HelperController.lstPayment == null || HelperController.lstPayment.Count == 0)
                    HelperController.GetPaymentMean();

                // A WimMOP of 0 becomes 1, and WOVMValue is used as the multiplier when no config
                // row supplied one. If the payment means is not cached, PymtMOPID stays 0 and the
                // multiplier stays as it was.
                var data = HelperController.lstPayment.Where(x => x.ID.Equals(TransPaymentMeansID)).FirstOrDefault();
                if (data != null)
                {
                    PymtMOPID = data.WimMOP.Equals(0) ? 1 : data.WimMOP;
                    penaltyValue = penaltyValue.Equals(0) ? data.WOVMValue : penaltyValue;
                }

                // Type 72 example: overload fare 180 minus current fare 100 gives 80.
                if (wimPenaltyType.Equals(72))
                {
                    int OverWeightFare = GetFare(OverClassID, OverSubClassID, PymtMOPID,fareId);
                    int CurrentFare = GetFare(NextClassID, NextSubClassID, PymtMOPID,fareId);
                    Fare = OverWeightFare - CurrentFare;
                }
                else
                {
                    // Example for other types: fare 100 with multiplier 2 gives 200; a multiplier
                    // of 0 gives 0.
                    int FareTypeAmt = GetFare(OverClassID, OverSubClassID, PymtMOPID, fareId);
                    Fare = FareTypeAmt * penaltyValue;
                }
            }
            catch (Exception ex)
            {
                // The log reads UserInfo from the HTTP session, so it needs a request context like
                // the rest of the method.
                CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.serverLog, "Failed to Calculate Wim/SWB OverWeight Amount Details CalculateWimOverWeight()", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
            }
            return Fare;
        }
        /// <summary>
        /// Also reachable as a POST action. Returns the plaza fare amount for the subclass, fare id
        /// and payment means in the user's project and plaza, or 0 when no row matches or the
        /// lookup throws.
        /// </summary>
        [HttpPost]
        public int GetFare(int NextClassID, int NextSubClassID, int WimMopID,int fareId)
        {
            int Fare = 0;
            using (ISession objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo user = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string fareQuery = string.Format(@"select Amount from MPlazaFareDetail");
                    string fareWhere = string.Format(@"  where SubClassID={0} and FareID={1} and PaymentMeansID={2} and ProjectID={3} and PlazaID={4} "
                    , NextSubClassID, fareId, WimMopID, user.ProjectID, user.PlazaID);
                    var fareSqlQuery = objSession.CreateSQLQuery(fareQuery + fareWhere).List();
                    // Takes the first Amount returned; when there are no rows, the indexing throws
                    // and the catch leaves Fare at 0.
                    Fare = Convert.ToInt32(fareSqlQuery[0]);

                    return Fare;


                }
                catch (Exception ex)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.serverLog, "Failed to get Fare Details of Transaction GetFare()", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                }
                finally
                {
                    objSession.Close();
                }

            }
            return Fare;

        }
        /// <summary>
        /// Reads all penalty config rows and returns the one with the largest MinPerValue that does
        /// not exceed MinPer. With minimums 0, 10 and 20, an input of 25 picks 20 and an input of 5
        /// picks 0; null is returned when every minimum is higher or the read fails.
        /// </summary>
        public MWIMPenalityConfig GetPenalityConfig(float MinPer)
        {
            MWIMPenalityConfig obj = null;
            using (ISession objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<MWIMPenalityConfig> MWIMlist;
                    MWIMlist = objSession.Query<MWIMPenalityConfig>().ToList();
                    // MaxPerValue and Active play no part in the choice.
                    obj = MWIMlist.OrderByDescending(x => x.MinPerValue).Where(x => x.MinPerValue <= MinPer).FirstOrDefault();
                    return obj;
                }
                catch (Exception ex)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.serverLog, "Failed to get Penality Config Details GetPenalityConfig()", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }

            return obj;
        }
        /// <summary>
        /// Entity read through objSession.Query, so NHibernate needs a mapping for it; its members
        /// are virtual so NHibernate can proxy it.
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
        /// Row shape for the audit grid, filled by AliasToBean from the list query's column
        /// aliases; LaneTransactionNO and HTransactionNumberS are filled in afterwards by the list
        /// action.
        /// </summary>
        public class ShowSwbTransactions
        {
            public virtual int ProjectID { get; set; }
            public virtual int PlazaID { get; set; }
            public virtual long HTransactionNumber { get; set; }
            public virtual long SWBHTransactionNumber { get; set; }
            public virtual long LaneTransactionNumber { get; set; }
            public virtual string LaneTransactionNO { get; set; }
            public virtual string HTransactionNumberS { get; set; }
            public virtual string FastagTransactionNumber { get; set; }
            public virtual string CardID { get; set; }
            public virtual string VehicleNumber { get; set; }
            public virtual string Lane { get; set; }
            public virtual string SWBLane { get; set; }
            public virtual DateTime? TDateTime { get; set; }
            public virtual string TrxnDateTime { get; set; }
            public virtual string SwbTrxnDateTime { get; set; }
            public virtual int LaneID { get; set; }
            public virtual int SWBLeneID { get; set; }
            public virtual int ShiftID { get; set; }
            public virtual string ShiftsType { get; set; }
            public virtual string TcClassName { get; set; }
            public virtual string AVCClassName { get; set; }
            public virtual string PaymentMeans { get; set; }
            public virtual string TCUserID { get; set; }
            public virtual string SWBUserID { get; set; }
            public virtual int TcClassID { get; set; }
            public virtual int AVCClassID { get; set; }
            public virtual decimal TotalPaidAmount { get; set; }
            public virtual long OperationShiftNumber { get; set; }
            public virtual int PaymentMeansID { get; set; }

        }
    }
}
