/*
 * Backs the lane data-synchronisation page of the Configuration area. GetList returns one plaza's
 * DataSynchOnLane records as JSON, choosing the plaza by the login's project type. GetDtslTable
 * returns the dtsltableslist rows for a lane and plaza. GetTableDetails renders a whole table as
 * an HTML page. SendAllData formats one of three CommonMethods SQL strings, picked by its all
 * argument, and runs it inside a transaction. Each data method opens its own NHibernate session
 * and closes it in finally; on an exception it logs and returns an empty string or an alert reply.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using RalleLor.TMS.CommonLibrary;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Dynamic;
using System.IO;
using NHibernate;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class DataSynchOnLaneController : Controller
    {
        #region Index for Area and controller
        //
        // GET: /Area/Controller/
        public IActionResult Index()
        {
            // The session LoginInfo goes through OpenPage, which builds the result for this path,
            // and is then stored back under the same key.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retPage = new Web.Controllers.HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);         
            return retPage;
        }
        #endregion

        #region GetList
        /// <summary>
        /// plazaID defaults to 0, which for project type 2 means the user's plaza is looked up
        /// first.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string grid = "";
            String SqlQueryGetUserPlazaId = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                 
                    // Project type 1 ignores the plazaID argument and uses the login's plaza.
                    // Types other than 1 and 2 leave grid empty, and a missing LoginInfo throws
                    // here and is logged.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        List<RalleLor.TMS.CommonLibrary.Configuration.Models.DataSynchOnLane> _List =
                        session.Query<DataSynchOnLane>().Where(x => (x.PlazaID == loginInfo.PlazaID))
                        .ToList();
                        grid = JsonConvert.SerializeObject(_List);
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        if (plazaID == 0)
                        {
                            // The user ID is appended to the SQL text in CommonMethods.s and run
                            // as a raw query; the first column of the first row is taken as the
                            // plaza ID.
                            SqlQueryGetUserPlazaId = RalleLor.TMS.CommonLibrary.TMS.CommonMethods.s + loginInfo.UserID.ToString();
                            var query = session.CreateSQLQuery(SqlQueryGetUserPlazaId);
                            var result = query.List();

                            // With no rows, plazaID stays 0 and the list below is filtered on
                            // PlazaID 0. A first row whose first value is 12 gives plazaID 12
                            // through Convert.ToInt32.
                            if (result.Count > 0)
                            {
                                plazaID = Convert.ToInt32(((object[])result[0])[0]);
                            }

                        }
                        List<RalleLor.TMS.CommonLibrary.Configuration.Models.DataSynchOnLane> _List =
                        session.Query<DataSynchOnLane>().Where(x => (x.PlazaID == plazaID))
                        .ToList();
                        grid = JsonConvert.SerializeObject(_List);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Failed, "Data Synch On Lane", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return grid;
        }
        #endregion

        #region Get TMS Interface Temp Table
        [HttpPost]
        public string GetDtslTable(int Lane, int PlazaId)
        {
            string _Json = string.Empty;
            String SqlCommand = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Lane and PlazaId are ints, so their text holds only digits and an optional
                    // minus sign. Both are compared as quoted strings against LaneNo and PlazaID.
                    // The selected names must match DtslTableList properties for AliasToBean to
                    // fill them.
                    SqlCommand = " Select TableValue, TablesName, LaneNo, TFDStatus from dtsltableslist where LaneNo='" + Lane.ToString() + "' and PlazaID='" + PlazaId.ToString() + "' ";
                    var query = session.CreateSQLQuery(SqlCommand).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<RalleLor.TMS.CommonLibrary.Configuration.Models.DtslTableList>());
                    IList<DtslTableList> lanDtslTableList = query.List<DtslTableList>();
                    _Json = JsonConvert.SerializeObject(lanDtslTableList);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Get DTSL Table List successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Get DTSL Table List", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return _Json;
        }
        #endregion

        #region Table Details
        /// <summary>
        /// Returns the named table as an HTML page, or an empty string when there is no session
        /// login, the table has no rows, or anything throws. DataSource and Database configure the
        /// lane session opened below. The rows are read through a separate MySqlConnection on
        /// Helper.Config.ConString.
        /// </summary>
        [HttpPost]
        public string GetTableDetails(string tableName, string DataSource, string Database)
        {
            string _Json = string.Empty;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (loginInfo == null)
            {
                return _Json;
            }
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    NHibernateHelperLane NHibernateHelperLane = new NHibernateHelperLane(DataSource, Database, false);
                    using (var sessionLane = NHibernateHelperLane.OpenSession(true))
                    {
                        DataSet ds = new DataSet();
                        using (MySqlConnection con = new MySqlConnection(RalleLor.TMS.CommonLibrary.Helper.Config.ConString))
                        {
                            con.Open();
                            // Backticks in tableName are doubled so the name stays one backquoted
                            // MySQL identifier; the name a`b becomes `a``b`. A null tableName
                            // gives an empty identifier, the query fails, and the catch takes
                            // over.
                            MySqlCommand cmd = new MySqlCommand(string.Format(" Select * from `{0}` ", tableName?.Replace("`", "``")), con);
                            cmd.ExecuteNonQuery();
                            MySqlDataAdapter dap = new MySqlDataAdapter(cmd);
                            dap.Fill(ds);
                            con.Close();
                            dap.Dispose();
                        }
                        // A result with no rows returns an empty string rather than a page with
                        // only a header row.
                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            // Columns.Remove throws ArgumentException when a column is absent, so
                            // all seven of these columns must exist. Otherwise the whole call is
                            // logged as failed and returns an empty string.
                            ds.Tables[0].Columns.Remove("AddedBy");
                            ds.Tables[0].Columns.Remove("AddedDate");
                            ds.Tables[0].Columns.Remove("isApproved");
                            ds.Tables[0].Columns.Remove("ApprovedDate");
                            ds.Tables[0].Columns.Remove("ApprovedBy");
                            ds.Tables[0].Columns.Remove("ModifyBy");
                            ds.Tables[0].Columns.Remove("ModifyDate");

                            // The title gets a fresh GUID on every call, so two renderings of the
                            // same table differ in their title.
                            StringBuilder strHTMLBuilder = new StringBuilder();
                            strHTMLBuilder.Append("<html>");
                            strHTMLBuilder.Append("<head>");
                            strHTMLBuilder.Append("<title>");
                            strHTMLBuilder.Append("Page-");
                            strHTMLBuilder.Append(Guid.NewGuid());
                            strHTMLBuilder.Append("</title>");
                            strHTMLBuilder.Append("</head>");
                            strHTMLBuilder.Append("<body>");
                            strHTMLBuilder.Append("<table border='1px' cellpadding='5' cellspacing='0' ");
                            strHTMLBuilder.Append("style='border: solid 1px Silver; font-size:14px;'>");
                            strHTMLBuilder.Append("<tr align='left' valign='top'>");
                            // The header row lists the remaining column names. Every name and
                            // value is HTML-encoded, and a DBNull value becomes an empty cell
                            // through Convert.ToString.
                            foreach (DataColumn myColumn in ds.Tables[0].Columns)
                            {
                                strHTMLBuilder.Append("<td align='left' valign='top'><b>");
                                strHTMLBuilder.Append(System.Net.WebUtility.HtmlEncode(myColumn.ColumnName));
                                strHTMLBuilder.Append("</b></td>");
                            }
                            strHTMLBuilder.Append("</tr>");
                            foreach (DataRow myRow in ds.Tables[0].Rows)
                            {
                                strHTMLBuilder.Append("<tr align='left' valign='top'>");
                                foreach (DataColumn myColumn in ds.Tables[0].Columns)
                                {
                                    strHTMLBuilder.Append("<td align='left' valign='top'>");
                                    strHTMLBuilder.Append(System.Net.WebUtility.HtmlEncode(Convert.ToString(myRow[myColumn.ColumnName])));
                                    strHTMLBuilder.Append("</td>");
                                }
                                strHTMLBuilder.Append("</tr>");
                            }
                            //Close tags.  
                            strHTMLBuilder.Append("</table>");
                            strHTMLBuilder.Append("</body>");
                            strHTMLBuilder.Append("</html>");
                            _Json = strHTMLBuilder.ToString();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Get Table Info successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Get Table Info", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return _Json;
        }
        #endregion

        #region Send Data

        /// <summary>
        /// all picks the statement. With 1, CommonMethods.gzu.s is formatted with the lane only;
        /// with 0 and 2, gzt.s and gzv.s are formatted with the lane and the table name. Any other
        /// value runs nothing, commits nothing and returns an empty string.
        /// </summary>
        [HttpPost]
        public string SendAllData(int laneId, string tableName, int all)
        {
            string _Json = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                        if (all == 1)
                        {
                            string dtslUpdateQuery = String.Format(RalleLor.TMS.CommonLibrary.TMS.CommonMethods.gzu.s, laneId);

                            // The affected-row count decides only whether the update is logged;
                            // zero rows still commit and report success.
                            int Count = session.CreateSQLQuery(dtslUpdateQuery).ExecuteUpdate();

                            if (Count > 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "dtsltableslist table update successfully WHERE LaneNo = " + laneId + " .", HttpContext.Session.GetString("UserInfo"), "", 1);
                            }

                            transaction.Commit();
                            _Json = "[{\"status\": \"success\", \"Message\":\"Data send successfully.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Data send successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        else if (all == 0)
                        {
                            // Update Single Table                            
                            string dtslUpdateQuery = string.Format(RalleLor.TMS.CommonLibrary.TMS.CommonMethods.gzt.s, laneId, MySqlHelper.EscapeString(tableName ?? ""));

                            int Count = session.CreateSQLQuery(dtslUpdateQuery).ExecuteUpdate();

                            // As in mode 1, the count only gates the log line; the table name in
                            // it is the raw argument, not the escaped text.
                            if (Count > 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "dtsltableslist table update successfully WHERE LaneNo = " + laneId + " and and TablesName = " + tableName + " .", HttpContext.Session.GetString("UserInfo"), "", 1);
                            }

                            transaction.Commit();
                            _Json = "[{\"status\": \"success\", \"Message\":\"Data send successfully.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Data send successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);

                        }
                        else if (all == 2)
                        {
                            // tableName goes through MySqlHelper.EscapeString, with null treated
                            // as empty, before being placed in the format; laneId is an int and is
                            // inserted as is.
                            string dtslUpdateQuery = string.Format(RalleLor.TMS.CommonLibrary.TMS.CommonMethods.gzv.s, laneId, MySqlHelper.EscapeString(tableName ?? ""));

                            int Count = session.CreateSQLQuery(dtslUpdateQuery).ExecuteUpdate();

                            if (Count > 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "dtsltableslist table update successfully WHERE LaneNo = " + laneId + " and and TablesName = " + tableName + " .", HttpContext.Session.GetString("UserInfo"), "", 1);
                            }

                            transaction.Commit();
                            // Mode 2 replies "updated successfully." where modes 0 and 1 reply
                            // "Data send successfully."; the status field is success in all three.
                            _Json = "[{\"status\": \"success\", \"Message\":\"updated successfully.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Data send successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes the update when it or the commit throws. The reply then
                        // has the same alert text for all three modes.
                        transaction.Rollback();
                        _Json = "[{\"status\": \"alert\", \"Message\":\"Failed to Reprocess Transaction.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to send data successfully SendAllData()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return _Json;
        }
    }
    #endregion
}
