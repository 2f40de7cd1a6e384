/*
 * Serves two reporting pages: a user activity log and a login/logout report. Each page action
 * reads LoginInfo from session, passes it to HelperController.OpenPage with the view and request
 * path, writes it back to session and sets PlazaID for the view. GetList starts from af.pif.s,
 * appends date, module and user filters, runs the result through NHibernate onto
 * ShowLogReportStatus rows, and returns JSON text. SearchLoginData forwards caller parameters to a
 * stored procedure and serializes the returned DataSet. Both data actions catch their exceptions
 * and return a string instead of throwing.
 */
using System;

using System.Collections.Generic;

using System.Data;

using System.Linq;

using Microsoft.AspNetCore.Http;

using Microsoft.AspNetCore.Mvc;

using NHibernate;
using ISession = NHibernate.ISession;

using NHibernate.Transform;

using Newtonsoft.Json;

using RalleLor.TMS.CommonLibrary;

using RalleLor.TMS.CommonLibrary.Admin.Models;

using RalleLor.TMS.Web.Controllers;



namespace RalleLor.TMS.Web.Areas.Reporting.Controllers

{

    public class LogReportController : Controller

    {

        #region User log report

        public IActionResult Index()

        {



            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // The action returns whatever OpenPage produces for this view, login and path, not the
            // plain view.
            IActionResult returnMessage = new HelperController().OpenPage(View(), objLogin, Request.Path.ToString());



            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogin);

            // With no LoginInfo in session, objLogin is null and the null-conditional sets PlazaID
            // to null instead of throwing.
            ViewData["PlazaID"] = objLogin?.PlazaID;

            return returnMessage;

        }



        /// <summary>
        /// Each argument uses "0" to mean no filter; dates arrive as day strings and are widened to
        /// whole-day bounds.
        /// </summary>
        [HttpPost]

        public string GetList(string fromDate = "0", string toDate = "0", string userID = "0", string ModuleID = "0")

        {

            string msg = string.Empty;

            string Sql = string.Empty;

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            string[] moduleIds = null;

            

            using (ISession Session = NHibernateHelper.OpenSession())

            {

                try

                {

                    Sql = af.pif.s;

                    DateTime dtc = DateTime.Now;



                    string dt = Convert.ToDateTime(dtc).ToString("yyyy-MM-dd");

                    // Only both dates being "0" selects today; one real date sends both values to
                    // the parameter branch.
                    if (fromDate == "0" && toDate == "0")

                    {

                        // For today's string "D" the range runs from "D 00:00:00" to "D 23:59:59",
                        // inclusive at both ends.
                        Sql = Sql + " WHERE ulog.AddedDate  >= ('" + dt + " 00:00:00')  AND ulog.AddedDate  <= ('" + dt + " 23:59:59') ";

                    }

                    else

                    {

                        Sql = Sql + " WHERE ulog.AddedDate  >= (:fromDate) AND ulog.AddedDate <=  (:toDate) ";

                        // A fromDate "X" is bound as "X 00:00:00" and a toDate "Y" as "Y
                        // 23:59:59", covering every entry on day Y.
                        parameters["fromDate"] = fromDate + " 00:00:00";

                        parameters["toDate"] = toDate + " 23:59:59";

                    }



                    if (ModuleID != "0")

                    {

                        Sql = Sql + " AND  ulog.ModuleID IN (:moduleIds)";

                        // Splitting and trimming turns "3, 7" into ["3","7"], bound later as a
                        // list so the IN clause matches either module.
                        moduleIds = (ModuleID ?? string.Empty).Split(',').Select(m => m.Trim()).ToArray();

                    }



                    if (userID != "0")

                    {

                        string[] Users = userID.Split(",");

                        int k = 1;

                        // User IDs are OR-ed inside one parenthesised group so they don't loosen
                        // the date and module filters.
                        Sql = Sql + " AND (";



                        foreach (string obj in Users)

                        {

                            if (k == 1)

                            {

                                // For "12,15" this builds "( ulog.UserInfo like (:user1) OR
                                // ulog.UserInfo like (:user2) )" with values "12%" and "15%", a
                                // prefix match.
                                Sql = Sql + " ulog.UserInfo like (:user" + k + ")";

                                parameters["user" + k] = obj + "%";

                                k++;

                            }

                            else
                            {

                                Sql = Sql + " OR  ulog.UserInfo like (:user" + k + ")";

                                parameters["user" + k] = obj + "%";

                                k++;

                            }

                        }

                        Sql = Sql + " )";

                    }





                    // Parameters are bound only after the SQL text is complete, because every name
                    // must match a placeholder already in the query.
                    ISQLQuery sqlQuery = Session.CreateSQLQuery(Sql);

                    foreach (KeyValuePair<string, string> parameter in parameters)

                    {

                        sqlQuery.SetParameter(parameter.Key, parameter.Value);

                    }

                    if (moduleIds != null)

                    {

                        sqlQuery.SetParameterList("moduleIds", moduleIds);

                    }



                    // AliasToBean fills ShowLogReportStatus properties by matching the query's
                    // column aliases to property names.
                    IQuery query = sqlQuery

                       .SetResultTransformer(Transformers.AliasToBean<ShowLogReportStatus>());



                    IList<ShowLogReportStatus> logData = query.List<ShowLogReportStatus>();

                    foreach (var obj in logData)

                    {

                        // A null Module becomes a single space, and Date is a day/month/year
                        // string taken from SDate.
                        obj.Module = obj.Module == null ? " " : obj.Module;

                        obj.Date = obj.SDate.ToString("dd'/'MM'/'yyyy");

                    }

                    msg = JsonConvert.SerializeObject(logData);

                    // This strips the time part only from serialized values at exactly midnight;
                    // other times stay unchanged.
                    msg = msg.Replace("T00:00:00", "");



                }

                catch (Exception ex)

                {

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "User Status Report", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);

                    // On failure the caller gets an alert object carrying the exception message
                    // instead of a row list.
                    msg = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";

                }

                finally

                {

                    Session.Close();

                }

            }



            return msg;

        }



        #endregion



        #region User Login/Logout Report

        public IActionResult LogInLogOutReport()

        {

            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult returnMessage = new HelperController().OpenPage(View("LogInLogOutReport"), objLogin, Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogin);

            ViewData["PlazaID"] = objLogin?.PlazaID;

            return returnMessage;

        }



        /// <summary>
        /// spParam goes unchanged to the stored procedure, and the DataSet is returned as JSON.
        /// </summary>
        public string SearchLoginData(List<HelperController.Parameter> spParam)

        {

            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            string res = string.Empty;

            DataSet dsData = new DataSet();

            dsData = null;



            try            {

                dsData = HelperController.ExecuteSp("USP_Reporting_Login_Logout_report", spParam);

                res = JsonConvert.SerializeObject(dsData);

            }

            catch (Exception ex)

            {

                // After a failure res stays empty, so the caller receives an empty string.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Failed to Get Report Data of Login and Logout Report", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);

            }



            return res;

        }



        #endregion

    }

}
