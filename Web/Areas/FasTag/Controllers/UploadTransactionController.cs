/*
 * Takes toll transaction lists posted as JSON strings, writes them to the database and answers
 * with a one-element JSON status array. Index opens the page using the LoginInfo held in session.
 * The two post actions read their project and plaza IDs from that same LoginInfo, so a login must
 * already be in the session. InsertTransactions calls a stored procedure once per offline row
 * inside one NHibernate transaction, with separate branches for tag rows and class rows.
 * InsertFastagData parses FASTag file rows, escapes them into one multi-row value list and runs it
 * through ExecuteIUQuery on its own MySQL connection. Both actions catch any exception, roll back,
 * log it and return an alert status instead of throwing.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Runtime.Models;
using System.Text;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using static RalleLor.TMS.CommonLibrary.GlobalVariables;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class UploadTransactionController : Controller
    {
        /// <summary>
        /// Shape of each element in the JSON posted to InsertTransactions; Newtonsoft matches keys
        /// to these property names. Only the date part of DATE and the time part of TIME are used
        /// later. A non-empty TagId selects the tag branch; otherwise VEHICLETYPE and PASSAGETYPE
        /// are trimmed there, so they must not be null.
        /// </summary>
        public class OfflineTransaction
        {
            public virtual int MachineNumber { get; set; }
            public virtual DateTime DATE { get; set; }
            public virtual DateTime TIME { get; set; }
            public virtual string SHIFT { get; set; }
            public virtual string VEHICLETYPE { get; set; }
            public virtual string PASSAGETYPE { get; set; }
            public virtual string VEHICLENUMBER { get; set; }
            public virtual decimal AMOUNT { get; set; }
            public virtual string TagId { get; set; }
            public virtual int TagClassId { get; set; }
            public virtual string VRN { get; set; }
        }

        /// <summary>
        /// Every field stays a string. Only TransactionDateTime is parsed; the other fields are
        /// escaped and inserted as text.
        /// </summary>
        public class FastagFileData
        {
            public virtual string FastagTransactionNumber { get; set; }
            public virtual string TransactionDateTime { get; set; }
            public virtual string TagId { get; set; }
            public virtual string LicencePlateNo { get; set; }
            public virtual string TagClass { get; set; }
            public virtual string AVCVehicleClass { get; set; }
            public virtual string MapperVehicleClass { get; set; }
            public virtual string TxnStatus { get; set; }
            public virtual string AcceptedAmount { get; set; }
        }

        /// <summary>
        /// Both branches bind all ten parameters in the same order: project, plaza, date-time and
        /// lane first, then branch-specific values, and last an integer, 2 for tag rows and 3 for
        /// class rows.
        /// </summary>
        private const string OfflineTransactionProcedure = "call USP_Offline_Transaction_IU (:p0, :p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9)";

        /// <summary>
        /// HelperController.OpenPage picks the result for this path from the session login.
        /// LoginInfo is then stored back into the session under the same key.
        /// </summary>
        public IActionResult Index()
        {
            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult returnView = new HelperController().OpenPage(View(), LoginInfo, this.Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);

            return returnView;

        }

        [HttpPost]
        public string InsertTransactions(string transList)
        {
            string strResponse = "";
            LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        var offlineTransactions = JsonConvert.DeserializeObject<List<OfflineTransaction>>(transList);
                        foreach (var item in offlineTransactions)
                        {
                            // Combines yyyy-MM-dd from DATE, a literal T and HH:mm:ss.fff from
                            // TIME, so any time carried in DATE and any date carried in TIME are
                            // dropped.
                            string formattedDateTime = item.DATE.ToString("yyyy-MM-dd") + "T" + item.TIME.ToString("HH:mm:ss.fff");

                            // Tag rows pass TagId as both p4 and p5, TagClassId as p6, VRN or an
                            // empty string as p7, and an empty amount.
                            if (item.TagId != null && item.TagId != "")
                            {
                                var intResultP = session.CreateSQLQuery(OfflineTransactionProcedure)
                                    .SetParameter("p0", LoginInfo.ProjectID)
                                    .SetParameter("p1", LoginInfo.PlazaID)
                                    .SetParameter("p2", formattedDateTime)
                                    .SetParameter("p3", item.MachineNumber.ToString())
                                    .SetParameter("p4", item.TagId)
                                    .SetParameter("p5", item.TagId)
                                    .SetParameter("p6", item.TagClassId.ToString())
                                    .SetParameter("p7", item.VRN ?? "")
                                    .SetParameter("p8", "")
                                    .SetParameter("p9", 2)
                                    .ExecuteUpdate();
                                // ExecuteUpdate returns the affected-row count. Only a positive
                                // count is logged; zero raises no error and the loop continues.
                                if (intResultP > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Procedure USP_Offline_Transaction_IU call successfully where Vehicle Number=" + item.VEHICLENUMBER + ", LaneID=" + item.MachineNumber + ", TagId=" + item.TagId + ", TagClassId=" + item.TagClassId, HttpContext.Session.GetString("UserInfo"), "", 1);
                                }
                            }
                            else
                            {
                                // Looks up class and subclass by the trimmed VEHICLETYPE text.
                                // With no match, both IDs fall back to 0 below; with several
                                // matches, only the first row is used.
                                string strQuery2 = "select QClassID, QSubClassID from MBalaJiConfigClasses WHERE Description = :description";
                                var Result = session.CreateSQLQuery(strQuery2).SetParameter("description", item.VEHICLETYPE.Trim()).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(BalajiConfigClass)));
                                IList<BalajiConfigClass> ClassList = Result.List<BalajiConfigClass>();

                                // Exact, case-sensitive mapping after trimming, for example
                                // "Return Journey " becomes "2". Any other text, including
                                // different casing, becomes "1".
                                var strPassageType = (item.PASSAGETYPE.Trim() == "Single Journey") ? "1" : (item.PASSAGETYPE.Trim() == "Return Journey") ? "2" : (item.PASSAGETYPE.Trim() == "District Registered") ? "3" : "1";

                                var intResult = session.CreateSQLQuery(OfflineTransactionProcedure)
                                    .SetParameter("p0", LoginInfo.ProjectID)
                                    .SetParameter("p1", LoginInfo.PlazaID)
                                    .SetParameter("p2", formattedDateTime)
                                    .SetParameter("p3", item.MachineNumber.ToString())
                                    .SetParameter("p4", (ClassList.Count == 0 ? 0 : ClassList[0].QClassID).ToString())
                                    .SetParameter("p5", (ClassList.Count == 0 ? 0 : ClassList[0].QSubClassID).ToString())
                                    .SetParameter("p6", strPassageType)
                                    .SetParameter("p7", item.VEHICLENUMBER ?? "")
                                    .SetParameter("p8", item.AMOUNT.ToString())
                                    .SetParameter("p9", 3)
                                    .ExecuteUpdate();

                                if (intResult > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Procedure USP_Offline_Transaction_IU call successfully where Vehicle Number=" + item.VEHICLENUMBER + ", LaneID=" + item.MachineNumber + ", ClassID=" + (ClassList.Count == 0 ? 0 : ClassList[0].QClassID) + ", SubClassID="  + (ClassList.Count == 0 ? 0 : ClassList[0].QSubClassID) + ", MOP=" + strPassageType + ", Amount=" + item.AMOUNT, HttpContext.Session.GetString("UserInfo"), "", 1);
                                }
                            }
                        }

                        // Commit happens only after every row has gone through. An exception on
                        // any row skips this and rolls back the whole batch.
                        transaction.Commit();
                        strResponse = "[{\"status\": \"success\", \"Message\":\"Transaction Insert successfully.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Procedure USP_Offline_Transaction_IU call successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        strResponse = "[{\"status\": \"alert\", \"Message\":\"Failed to Insert Transaction.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to call USP_Offline_Transaction_IU TransSave()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    }
                    finally
                    {
                        // Runs before the using blocks dispose the transaction and session,
                        // whether the batch succeeded or failed.
                        session.Close();
                    }
                }
            }

            return strResponse;
        }


        /// <summary>
        /// Parses every row's date first and builds a single multi-row insert, so one bad row means
        /// nothing is inserted.
        /// </summary>
        [HttpPost]
        public string InsertFastagData(string transList)
        {
            string strResponse = "";
            LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Formats are tried exactly with the invariant culture. Two-digit day and month and
            // explicit seconds are required, and a fractional part is not accepted.
            string[] supportedFormats = new[] { "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss" };
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {

                        // Every occurrence of the text "undefined" is removed from the whole
                        // payload before parsing, including any inside field values.
                        var fastagFileRows = JsonConvert.DeserializeObject<List<FastagFileData>>(transList.Replace("undefined", ""));
                        StringBuilder insertValues = new StringBuilder();
                        int intResult = 0;

                        // Logs the server clock in a fixed en-US format. Convert.ToDateTime on a
                        // DateTime returns it unchanged.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Server Current Date Time formate = " + Convert.ToDateTime(DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")), HttpContext.Session.GetString("UserInfo"), "", 1);

                        foreach (var item in fastagFileRows)
                        {
                            // The first unparsable value throws. The catch block then reports
                            // failure, before any insert has been sent.
                            if (!DateTime.TryParseExact(item.TransactionDateTime, supportedFormats,CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDate))
                            {
                                throw new Exception("Invalid TransactionDateTime : " + item.TransactionDateTime);
                            }

                            // Normalises to six fractional digits. The accepted formats carry no
                            // fraction, so the digits are always zeros.
                            string strDate = parsedDate.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);

                            // Each row becomes one parenthesised tuple of nine single-quoted
                            // values in this fixed order, followed by a comma. Null fields become
                            // empty strings through EscapeValue.
                            insertValues.Append($"('{EscapeValue(item.FastagTransactionNumber)}','{strDate}','{EscapeValue(item.TagId)}','{EscapeValue(item.LicencePlateNo)}','{EscapeValue(item.TagClass)}','{EscapeValue(item.AVCVehicleClass)}','{EscapeValue(item.MapperVehicleClass)}','{EscapeValue(item.TxnStatus)}','{EscapeValue(item.AcceptedAmount)}'),");
                        }

                        // An empty list sends no statement and still reports success.
                        if (insertValues.Length > 0)
                        {
                            // The trailing comma from the last tuple is trimmed before the value
                            // list and table name go to CommaSeparatedQuery_Generate.
                            string strQuery = GlobalVariables.CommaSeparatedQuery_Generate("plazabankcomprsn", insertValues.ToString().TrimEnd(','));
                            intResult = ExecuteIUQuery(strQuery);
                            // ExecuteIUQuery returns 0 both when no rows are affected and when it
                            // caught its own exception, so either case becomes a failure here.
                            if (intResult == 0) { throw new Exception("INSERT INTO plazabankcomprsn table failed"); }
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "INSERT INTO plazabankcomprsn table successfully", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }

                        strResponse = "[{\"status\": \"success\", \"Message\":\"Transaction Details Insert successfully.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "InsertFastagData", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    catch (Exception ex)
                    {
                        // The insert ran on ExecuteIUQuery's own connection, not through this
                        // session's transaction.
                        transaction.Rollback();
                        strResponse = "[{\"status\": \"alert\", \"Message\":\"Failed to Insert Transaction Details.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to Insert ETC Loss File Details.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }

            return strResponse;
        }

        /// <summary>
        /// Maps null to an empty string. Otherwise MySqlHelper.EscapeString escapes characters such
        /// as quotes and backslashes, so the value can sit between the single quotes built above.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Opens a fresh connection from Config.ConString, runs the text command and returns
        /// ExecuteNonQuery's affected-row count. Any exception is logged and swallowed, leaving the
        /// result at 0.
        /// </summary>
        public static int ExecuteIUQuery(string Query)
        {
            int Result = 0;
            try
            {
                using (MySqlConnection Sqlcon = new(Config.ConString))
                {
                    using (MySqlCommand SqlCmd = new(Query, Sqlcon))
                    {
                        SqlCmd.CommandType = CommandType.Text;

                        // A newly created connection starts closed, so this opens it before the
                        // command runs.
                        if (Sqlcon.State == System.Data.ConnectionState.Closed)
                        {
                            Sqlcon.Open();
                        }

                        Result = SqlCmd.ExecuteNonQuery();

                        // Closes explicitly after a successful run. When the command throws, the
                        // using block disposes the connection instead.
                        if (Sqlcon.State == System.Data.ConnectionState.Open)
                        {
                            Sqlcon.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "ExecuteIUQuery() ", ex.Message + ex.InnerException + ex.StackTrace, "", 1);
            }
            return Result;
        }
    }
}
