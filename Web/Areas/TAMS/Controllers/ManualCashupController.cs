/*
 * Serves the manual cashup page and returns, as a JSON string, the logged-in user's cashup rows at
 * one plaza that have not yet been declared. Index opens the view through HelperController and
 * writes the session's LoginInfo back. GetList reads the same LoginInfo to pick the plaza, runs
 * SQL through an NHibernate session, fills each row from the login data and serializes the list.
 * Failures are logged and returned to the caller as an alert JSON object, not thrown.
 */
using System.Data;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public partial class ManualCashupController : Controller
    {
        private const string FORMAT = "yyyy-MM-dd";

        public IActionResult Index()
        {
            var info = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult retVal = new HelperController().OpenPage(View(), info, this.Request.Path.ToString());

            //Setting Session........................................
            HttpContext.Session.SetObjectAsJson("LoginInfo", info);
            //.......................................................

            return retVal;
        }

        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string msg = "";
            string swhere = string.Empty;
            StringBuilder sbFinalJson = new StringBuilder();

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var info = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // A single-plaza project always uses the login's plaza, so any plazaID the
                    // client posts is ignored.
                    if (info.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = info.PlazaID;//Single Plaza then setting login plaza id to query.........
                    }
                    else if (info.ProjectTypeID == (int)ProjectType.MultiPlaza && plazaID == 0)
                    {
                        // For a multi-plaza project with no plaza given, the first column of the
                        // first row becomes the plaza; if the query returns nothing, plazaID stays
                        // 0.
                        swhere = QProvider.TCUsers_ProjectPlazaID + info.UserID;
                        var listPlaza = session.CreateSQLQuery(swhere).List();
                        if (listPlaza.Count > 0)
                        {
                            plazaID = Convert.ToInt32(((object[])listPlaza[0])[0]);
                        }
                    }

                    // LoginID is escaped before it is placed in a quoted literal, while plazaID is
                    // an int and goes in as is. A null IsCashupDeclared counts as 0, so such rows
                    // are listed as undeclared.
                    swhere = QProvider.GetAPPSCashupUserList_Select + MySqlHelper.EscapeString(info.LoginID ?? string.Empty) + "' AND ifnull(los.IsCashupDeclared,0) = 0 AND los.PlazaID = " + plazaID.ToString() + QProvider.GetAPPSCashupUserList_OrderBy;
                    // AliasToBean fills ShowManualCashupUsers properties whose names match the
                    // column aliases.
                    var allVehicles = session.CreateSQLQuery(swhere).SetResultTransformer(Transformers.AliasToBean(typeof(ShowManualCashupUsers)));

                    IList<ShowManualCashupUsers> resultTransformer = allVehicles.List<ShowManualCashupUsers>();
                    var finalResultedlist = resultTransformer.ToList();

                    if (finalResultedlist.Count > 0)
                    {
                        foreach (var item in finalResultedlist)
                        {
                            item.ProjectID = info.ProjectID;
                            item.PlazaID = plazaID;
                            item.TCUserID = info.LoginID;
                            item.UserId = info.LoginID;
                            item.SshiftFloatNo = item.ShiftFloatNo.ToString();
                            item.UserInfoID = info.UserID;
                            // The quoted slashes are literal, so the output is day/month/year
                            // whatever the culture. A null SDate throws here, and the catch block
                            // turns it into an alert.
                            item.Date = item.SDate.Value.ToString("dd'/'MM'/'yyyy");
                        }
                        msg = JsonConvert.SerializeObject(finalResultedlist);
                        // Removes the midnight time part from serialized DateTime values, leaving
                        // only the date.
                        msg = msg.Replace("T00:00:00", "");
                    }
                    else
                    {
                        // An empty result serializes the empty msg, so the client gets an empty
                        // JSON string, not an array.
                        msg = JsonConvert.SerializeObject(msg);
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INFO, "Manual Cashup List", HttpContext.Session.GetString("UserInfo"), "Show cashup list for plaza : " + plazaID.ToString() + " and project type : " + info.ProjectTypeID.ToString(), 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Manual Cashup List", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    // The client receives a status of alert with the exception message in place of
                    // the list.
                    msg = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                }
                finally
                {
                    session.Close();
                }
            }

            return msg;
        }
    }
}
