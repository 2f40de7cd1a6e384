/*
 * Serves a validation page that lists lane transactions already flagged by ATTRIBUTE_4 and lets
 * the user clear that flag, either for one transaction or for many at once. Index opens the page
 * through HelperController and exposes the session's general parameters to the view.
 * GetTransaction returns the flagged rows of a date range as a JSON string for the grid.
 * UpdateFastagTransaction sets ATTRIBUTE_4 to an empty string, which drops the rows from
 * GetTransaction's filter on its next call, and answers with a JSON status message.
 */
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System.IO;
using System.Diagnostics;
using RalleLor.TMS.CommonLibrary;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using Microsoft.AspNetCore.Http;
using System;
using Newtonsoft.Json;
using NHibernate.Mapping;
using NHibernate;
using System.Text.Json.Nodes;
using RalleLor.TMS.CommonLibrary.Admin;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    public class UploadFastagExitTrxnController : Controller
    { 

        #region  View of Upload Fastag Exit Trxn page
        public IActionResult Index()
        {
            // The login details live in session as JSON, so they are read here and written back
            // after OpenPage has used them.
            LoginInfo objInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult viewName = new HelperController()
                .OpenPage(View(), objInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objInfo);
            // A missing login yields null, so the general parameters are only passed to the view
            // when a login was found.
            if (objInfo != null)
            {
                ViewBag.generalParameters = objInfo.GeneralParamList;
            }

            return viewName;
        }
        #endregion


        #region  Method Fetch GridData 

        [HttpPost]
        public string GetTransaction(UploadFastagExitTrxn objData)
        {
            // Stays "fail" if the query or serialization throws, so the client can tell an error
            // from an empty list, which serializes as "[]".
            string txns = "fail";
            using (var sessionnew = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    IList<GeneralParam> generalParameters = (IList<GeneralParam>)objInfo.GeneralParamList;

                    String Where = "";
                    string whereDateTime = "";
                    string selectData = "";
                    selectData = @"SELECT   LT.TDateTime as TrnRecdDate,LT.ATTRIBUTE_5 from lanetransactions LT ";
                    // Both sides are cast to date, so time of day is ignored and the range
                    // includes both end days; with start and end set to the same day, every row of
                    // that day matches.
                    whereDateTime = " cast(LT.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                    Where = "WHERE" + whereDateTime + " ";
                    Where = Where + " AND LT.ATTRIBUTE_4 = '" + 2 + "' ";

                    // AliasToBean fills each UploadFastagExitTrxn by matching the selected column
                    // aliases to its properties.
                    IQuery query1 = sessionnew.CreateSQLQuery(selectData + Where)
                        .SetParameter("startDate", objData.StartDate)
                        .SetParameter("endDate", objData.EndDate)
                        .SetResultTransformer(NHibernate.Transform.
                        Transformers.AliasToBean<UploadFastagExitTrxn>());

                    IList<UploadFastagExitTrxn> list = query1.List<UploadFastagExitTrxn>();
                    List<UploadFastagExitTrxn> UploadFastagExitTrxnList = list.ToList();

                    foreach (UploadFastagExitTrxn tnx in UploadFastagExitTrxnList)
                    {
                        // Copies the numeric lane transaction number into its string form for the
                        // grid.
                        tnx.LaneTransactionNo = Convert.ToString(tnx.LaneTransactionNumber);
                    }

                    txns = JsonConvert.SerializeObject(UploadFastagExitTrxnList);
                    WriteLog(LogType.Info, "Upload Fastag Exit Trxn Grid Data fetch successfully.", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Upload Fastag Exit Trxn", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                }
                finally
                {
                    sessionnew.Close();
                }
            }
            return txns;
        }
        #endregion

        #region  Method Update Fastag txns 

        [HttpPost]
        public string UpdateFastagTransaction(string LTNumber, string newTransList = "", int uploadAll = 0)
        {
            // Stays "fail" when uploadAll is neither 0 nor 1, because then no branch runs and only
            // the commit happens.
            string msg = "fail";
            using (var sessionnew = NHibernateHelper.OpenSession())
            {
                using (var transaction = sessionnew.BeginTransaction())
                {
                    try
                    {
                        LoginInfo objInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        
                        // uploadAll 0 clears the flag on the single row named by LTNumber.
                        if (uploadAll == 0)   //Single Commit
                        {
                            string queryToRevert = "UPDATE lanetransactions SET ATTRIBUTE_4='' WHERE LaneTransactionNumber= :laneTransactionNumber";
                            int RowQueryToRevert = sessionnew.CreateSQLQuery(queryToRevert)
                                .SetParameter("laneTransactionNumber", LTNumber)
                                .ExecuteUpdate();
                            // Zero affected rows means no row had that number, which is reported
                            // as an alert rather than an error.
                            if (RowQueryToRevert > 0)
                            {
                                msg = "[{\"status\": \"success\", \"Message\":\"Txn Revert To Upload Successfully.\"}]";
                                WriteLog(LogType.Info, "Update ATTRIBUTE_4='' of LaneTransactionNumber=" + LTNumber, this.HttpContext.Session.GetString("UserInfo"), "", 1);
                            }
                            else
                            {
                                msg = "[{\"status\": \"alert\", \"Message\":\"Failed Revert Txn To Upload.\"}]";
                            }
                        }
                        else if (uploadAll == 1)     //Bulk Commit
                        {
                            string lanetranno = "";
                            List<string> lanetrannoList = new List<string>();
                            // newTransList is expected to be a JSON array of lane transaction
                            // numbers; each element's text goes into the IN list for the update
                            // and into a comma string for the log.
                            var newTransData = JsonConvert.DeserializeObject(newTransList);

                            for (var i = 0; i < ((Newtonsoft.Json.Linq.JContainer)newTransData).Count; i++)
                            {
                                string lanetrannoItem = ((Newtonsoft.Json.Linq.JToken)(Newtonsoft.Json.Linq.JContainer)newTransData)[i].ToString();
                                lanetranno = lanetranno + "," + lanetrannoItem;
                                lanetrannoList.Add(lanetrannoItem);
                            }
                            // Drops the leading comma: the items 101 and 102 build ",101,102",
                            // which becomes "101,102". If the array is empty, the string is empty,
                            // Remove throws, and the catch returns the alert message.
                            string laneTransactionNumberList = lanetranno.Remove(0, 1);

                            string BulkRevert = " UPDATE lanetransactions SET ATTRIBUTE_4='' WHERE LaneTransactionNumber in(:laneTransactionNumbers)";
                            // SetParameterList expands the list into one bound parameter per
                            // number inside the IN clause.
                            int RowBulkRevert = sessionnew.CreateSQLQuery(BulkRevert)
                                .SetParameterList("laneTransactionNumbers", lanetrannoList)
                                .ExecuteUpdate();
                            if (RowBulkRevert > 0)
                            {
                                WriteLog(LogType.Info, "Update ATTRIBUTE_4='' of LaneTransactionNumber in (" + laneTransactionNumberList + ") .", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                                msg = "[{\"status\": \"success\", \"Message\":\"Txns Revert To Upload Successfully.\"}]";
                            }
                            else
                            {
                                msg = "[{\"status\": \"alert\", \"Message\":\"Failed Revert Txn To Upload.\"}]";
                            }
                        }
                        // The commit is inside the try, so when any step throws, the update is not
                        // committed and the caller gets the alert message.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        msg = "[{\"status\": \"alert\", \"Message\":\"Failed Revert Txn To Upload.\"}]";
                        WriteLog(LogType.Error, "Upload Fastag Exit Trxn", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    }
                    finally
                    {
                        // The session is also closed here on the error path, after the exception
                        // has been logged.
                        sessionnew.Close();
                    }
                }
            }
            return msg;

        }
        #endregion

    }
}
