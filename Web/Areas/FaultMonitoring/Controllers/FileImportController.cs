/*
 * Takes an uploaded ETC loss file, sent by the browser as a JSON list of rows, and stores it in
 * MySQL for a chosen operation month. InsertFileData first checks the user's write right. It then
 * checks whether a deduction record with incident ID 4 already exists for that month. If none
 * does, it escapes every row's fields, builds one multi-row INSERT into faultetcloss and runs it
 * through ExecuteIUQuery. When the caller flags the call as the last batch, it also inserts a
 * faultdeductiondetails row carrying the total loss, and that row makes later calls for the same
 * month return a warning.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{
    /// <summary>
    /// MVC controller serving the import page and the AJAX endpoint that receives file rows; it
    /// keeps no state of its own between requests and reads the logged-in user from the session.
    /// </summary>
    public class FileImportController : Controller
    {
        /// <summary>
        /// One row of the uploaded file as deserialized from the request. Its first twenty-one text
        /// properties are written, escaped, into faultetcloss columns in this order, so adding a
        /// column means changing this class, the value format string and the INSERT column list
        /// together.
        /// </summary>
        public class FileData 
        {
            public virtual string TagId { get; set; }
            public virtual string AgencyTranId { get; set; }
            public virtual string LicencePlateNo { get; set; }
            public virtual string AVCVehicleClass { get; set; }
            public virtual string MapperVehicleClass { get; set; }
            public virtual string TransactionDate { get; set; }
            public virtual string ProcessedDate { get; set; }
            public virtual string Reason { get; set; }
            public virtual string ExitLaneID { get; set; }
            public virtual string Status2 { get; set; }
            public virtual string AcctualTag { get; set; }
            public virtual string Actualtagclass { get; set; }
            public virtual string RallelorRemark { get; set; }
            public virtual string LaneNumber { get; set; }
            public virtual string LicencePlate { get; set; }
            public virtual string LicencePlate2 { get; set; }
            public virtual string CCHID { get; set; }
            public virtual string AgencyTranId2 { get; set; }
            public virtual string AcceptedAmount { get; set; }
            public virtual string LossAmount { get; set; }
            public virtual string AmountRemark { get; set; }
            public virtual int AddedBy { get; set; }
            public virtual DateTime AddedDate { get; set; }
        }

        /// <summary>
        /// Renders the import page through HelperController.OpenPage, which receives the view, the
        /// session's LoginInfo and the request path.
        /// </summary>
        public IActionResult Index()
        {
            // The LoginInfo read here is written back to the session after OpenPage returns, so
            // the stored copy matches the object the helper was given.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            //--
            var result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            //---
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            //---
            return result;
        }

        /// <summary>
        /// Receives one batch of rows. transList is the JSON array and isLastTrxn is nonzero for
        /// the final batch. totalLoss is decimal text stored only with that final batch.
        /// operationMonth is any text Convert.ToDateTime can parse, and only its month and year
        /// drive the duplicate check.
        /// </summary>
        [HttpPost]
        public string InsertFileData(string transList, string totalLoss, int isLastTrxn, string operationMonth)
        {
            // Users without page write right get a noright status before any parsing or database
            // work happens.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string msg = "";
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            //---
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The month number comes from formatting as two digits and dropping
                        // leading zeros: a March value gives "03", then "3", then 3, while October
                        // keeps "10". Text that does not parse as a date throws here and ends in
                        // the catch block with an alert status.
                        int month = Convert.ToInt32(Convert.ToDateTime(operationMonth).ToString("MM").TrimStart('0'));
                        int year = Convert.ToDateTime(operationMonth).Year;
                        // An existing deduction row with incident ID 4 in the same month and year
                        // marks the month as already imported. Earlier non-final batches do not
                        // add such a row, so they do not block the next batch.
                        var operationMonthChk = session.Query<FaultDeductionDetails>().Where(x => x.OperationMonth.Month == month && x.OperationMonth.Year == year && x.FIncidentID == 4).ToList();
                        //---
                        if (operationMonthChk.Count == 0)
                        {
                            // All double quotes and every occurrence of "undefined" are stripped
                            // from the raw text before Newtonsoft deserializes it, so field values
                            // lose any quote characters they held. A body of null leaves
                            // allFileData null, and the loop below then throws into the catch
                            // block.
                            var allFileData = JsonConvert.DeserializeObject<List<FileData>>(transList.Replace("\"", "").Replace("undefined", ""));

                            // Collects one parenthesised value tuple per row, each followed by a
                            // comma that is trimmed before the statement is built.
                            StringBuilder Xquery = new StringBuilder();
                            int result = 0;
                            //---
                            int? ID = session.Query<FaultDeductionDetails>().Max(x => (int?)x.ID);
                            // Null converts to 0 and becomes 1, a stored maximum of 0 also becomes
                            // 1, and a maximum of 41 becomes 42. This one value is used as
                            // SerialNo for every row of the batch.
                            ID = (ID == 0 ? 1 : Convert.ToInt32(ID) + 1);
                            // This en-US formatted timestamp is only written to the log; each
                            // row's AddedDate is formatted separately in the loop.
                            string serverDateTime = Convert.ToDateTime(System.DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US"));
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ETCLossFile, "Server Current Date Time formate = " + serverDateTime, HttpContext.Session.GetString("UserInfo"));
                            //---
                            foreach (var f in allFileData)
                            {
                                // Text fields pass through MySqlHelper.EscapeString before being
                                // wrapped in single quotes, so quote and backslash characters
                                // inside values are escaped. A null field is formatted as an empty
                                // string, giving '' in the statement. AddedBy is the session user,
                                // and AddedDate is the time each row is formatted.
                                Xquery.Append(string.Format(@"('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}','{20}','{21}','{22}', '{23}'),"
                                                                    , ID
                                                                    , Escape(f.TagId)
                                                                    , Escape(f.AgencyTranId)
                                                                    , Escape(f.LicencePlateNo)
                                                                    , Escape(f.AVCVehicleClass)
                                                                    , Escape(f.MapperVehicleClass)
                                                                    , Escape(f.TransactionDate)
                                                                    , Escape(f.ProcessedDate)
                                                                    , Escape(f.Reason)
                                                                    , Escape(f.ExitLaneID)
                                                                    , Escape(f.Status2)
                                                                    , Escape(f.AcctualTag)
                                                                    , Escape(f.Actualtagclass)
                                                                    , Escape(f.RallelorRemark)
                                                                    , Escape(f.LaneNumber)
                                                                    , Escape(f.LicencePlate)
                                                                    , Escape(f.LicencePlate2)
                                                                    , Escape(f.CCHID)
                                                                    , Escape(f.AgencyTranId2)
                                                                    , Escape(f.AcceptedAmount)
                                                                    , Escape(f.LossAmount)
                                                                    , Escape(f.AmountRemark)
                                                                    , loginInfo.UserID
                                                                    , System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                                                ));
                            }


                            // An empty row list leaves the builder empty, so no statement runs, no
                            // deduction row is written and the call still reports success.
                            if (Xquery.Length > 0)
                            {
                                // The column order here must match the argument order of the tuple
                                // format above; TrimEnd removes the comma left after the last
                                // tuple.
                                string Multiquery = string.Format(@"INSERT INTO faultetcloss (SerialNo
                                                                                          ,TagId
                                                                                          ,AgencyTranId
                                                                                          ,LicencePlateNo
                                                                                          ,AVCVehicleClass
                                                                                          ,MapperVehicleClass
                                                                                          ,TransactionDate
                                                                                          ,ProcessedDate
                                                                                          ,Reason
                                                                                          ,ExitLaneID
                                                                                          ,Status2
                                                                                          ,AcctualTag
                                                                                          ,Actualtagclass
                                                                                          ,RallelorRemark
                                                                                          ,LaneNumber
                                                                                          ,LicencePlate
                                                                                          ,LicencePlate2
                                                                                          ,CCHID
                                                                                          ,AgencyTranId2
                                                                                          ,AcceptedAmount
                                                                                          ,LossAmount
                                                                                          ,AmountRemark
                                                                                          ,AddedBy
                                                                                          ,AddedDate)
                                                                                     values {0}", Xquery.ToString().TrimEnd(','));

                                // ExecuteIUQuery returns the affected row count, or 0 when the
                                // command throws, so 0 is treated as failure and thrown to reach
                                // the catch block.
                                result = ExecuteIUQuery(Multiquery);
                                if (result == 0) { throw new Exception("INSERT INTO faultetcloss table failed"); }
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ETCLossFile, "INSERT INTO faultetcloss table successfully", HttpContext.Session.GetString("UserInfo"));
                                //---
                                if (isLastTrxn != 0)
                                {
                                    // The deduction ID is derived the same way as the serial
                                    // number, from the current maximum FaultDeductionDetails ID.
                                    int? FID = session.Query<FaultDeductionDetails>().Max(x => (int?)x.ID);
                                    FID = (FID == 0 ? 1 : Convert.ToInt32(FID) + 1);

                                    // Writes the month's summary with incident ID 4 and a fixed
                                    // description, storing only the date part of operationMonth
                                    // and totalLoss parsed as a decimal. Non-numeric totalLoss
                                    // throws before this insert runs. Once this row exists, the
                                    // check at the top returns a warning for any further batch of
                                    // that month.
                                    string subQuery = string.Format(@"insert into faultdeductiondetails (ID
                                                                                                                        ,FIncidentID
                                                                                                                        ,FIncidentDesc
                                                                                                                        ,OperationMonth
                                                                                                                        ,DeductionAmt
                                                                                                                        ,AddedBy
                                                                                                                        ,AddedDate)
                                                                                                          values ('{0}'
                                                                                                                  , '{1}'
                                                                                                                  , '{2}'
                                                                                                                  , '{3}'                                                                        
                                                                                                                  , '{4}'
                                                                                                                  , '{5}'
                                                                                                                  , '{6}') ", FID
                                                                                                                    , 4
                                                                                                                    , "ETC Rejection Penalty"
                                                                                                                    , Convert.ToDateTime(operationMonth).ToString("yyyy-MM-dd")
                                                                                                                    , Convert.ToDecimal(totalLoss)
                                                                                                                    , loginInfo.UserID
                                                                                                                    , System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                                    // The same rule as the faultetcloss insert applies: a count of
                                    // 0 is raised as an exception.
                                    int subResult = ExecuteIUQuery(subQuery);
                                    if (subResult == 0) { throw new Exception("INSERT INTO faultdeductiondetails table failed"); }
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ETCLossFile, "INSERT INTO faultdeductiondetails table successfully", HttpContext.Session.GetString("UserInfo"));
                                }
                            }

                            // Success is reported after the whole batch is handled, including when
                            // no rows were sent.
                            msg = "[{\"status\": \"success\", \"Message\":\"Transaction Details Insert successfully.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ETCLossFile, "InsertFileData", HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        {
                            // The duplicate-month branch performs no inserts; it logs the month
                            // number and returns a warning status.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ETCLossFile, "InsertFileData: ETC Loss Details already exist for selected month (" + month.ToString() + ").", HttpContext.Session.GetString("UserInfo"));
                            msg = "[{\"status\": \"warning\", \"Message\":\"ETC Loss Details already exist for selected month.\"}]";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from date parsing, deserialization, querying, the decimal
                        // conversion or the explicit failure throws lands here. It rolls back the
                        // NHibernate transaction, sets the alert status and logs the message,
                        // inner exception and stack trace.
                        transaction.Rollback();
                        msg = "[{\"status\": \"alert\", \"Message\":\"Failed to Insert Transaction Details.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ETCLossFile, "Failed to Insert ETC Loss File Details.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException?.ToString() + ex.StackTrace);
                    }
                    finally
                    {
                        // The session is closed on every path, whether success, warning or
                        // failure, before the using blocks dispose it.
                        session.Close();
                    }
                }
            }
            //---
            return msg;
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted MySQL literal; null passes through
        /// unchanged, so string.Format renders it as empty text.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Runs one statement on a new MySQL connection built from Config.ConString, separate from
        /// the NHibernate session, and returns ExecuteNonQuery's affected-row count. Exceptions are
        /// logged and swallowed with a result of 0, so callers can detect failure only by that
        /// count.
        /// </summary>
        public static int ExecuteIUQuery(string Query)
        {
            int result = 0;
            //---
            try
            {
                using (MySql.Data.MySqlClient.MySqlConnection _cn = new MySql.Data.MySqlClient.MySqlConnection(Config.ConString))
                {
                    using (MySql.Data.MySqlClient.MySqlCommand _cmd = new MySql.Data.MySqlClient.MySqlCommand(Query, _cn))
                    {
                        _cmd.CommandType = System.Data.CommandType.Text;
                        // A freshly created connection starts closed, so it is opened here;
                        // disposal at the end of the using block also closes it after the explicit
                        // close below.
                        if (_cn.State == System.Data.ConnectionState.Closed)
                        { _cn.Open(); }
                        //---
                        result = _cmd.ExecuteNonQuery();
                        //---
                        if (_cn.State == System.Data.ConnectionState.Open)
                        { _cn.Close(); }
                    }
                }
            }
            catch (Exception e)
            { CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ETCLossFile, "ExecuteIUQuery() ", e.Message + e.InnerException?.ToString() + e.StackTrace); }
            //---
            return result;
        }
    }
}
