/*
 * Serves the lane-configuration page and a JSON list of lanes for other-system integration, built
 * by SQL that depends on the login's project type. Exit projects query by the session's plaza.
 * Entry projects query by the plazaID argument, falling back to the user's default plaza when it
 * is 0. Rows are mapped by column alias onto ShowOSIntegLaneConfig and serialized.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class OSIntegLaneConfigController : Controller
    {
        public IActionResult Index()
        {
            
            LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var RtnValue = new HelperController().OpenPage(View(), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            // Every visit to this page writes a SUCCESS log entry.
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SUCCESS,
                    "OS Integrated Lane config", HttpContext.Session.GetString("UserInfo"), "");
            return RtnValue;
        }

        public string GetList(int plazaID = 0)
        {
            string returnValue = "";
            string sqlQuery = string.Empty;
            using (var mSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (LogInfo.ProjectTypeID == (int)HelperController.ProjectType.PROJECT_TMS_EXIT)
                    {
                        // Each Queries constant here is completed by appending an id as text; for
                        // example, a PlazaID of 5 is appended to ExitPlazaOSLaneConfig.
                        sqlQuery = Queries.ExitPlazaOSLaneConfig + LogInfo.PlazaID.ToString();

                    }
                    else if (LogInfo.ProjectTypeID == (int)HelperController.ProjectType.PROJECT_TMS_ENTRY)
                    {
                        // With no plaza passed, the first column of the first row of the user's
                        // default-plaza query is used. If that query returns no rows, plazaID
                        // stays 0 and the entry query runs for plaza 0.
                        if (plazaID == 0)
                        {
                            sqlQuery = Queries.UserDefaultPlaza + LogInfo.UserID.ToString();
                            var result = mSession.CreateSQLQuery(sqlQuery).List<object[]>();
                            if (result.Count > 0)
                            {
                                plazaID = Convert.ToInt32(result[0][0]);
                            }

                        }
                        sqlQuery = string.Empty;
                        sqlQuery = Queries.EntryPlazaOSLaneConfig + plazaID.ToString();
                    }

                    // For a project type that is neither exit nor entry, no branch has set
                    // sqlQuery, so it is still empty here.
                    var showOSLaneconfig = mSession.CreateSQLQuery(sqlQuery).SetResultTransformer(Transformers.AliasToBean<ShowOSIntegLaneConfig>());
                    IList<ShowOSIntegLaneConfig> LaneData = showOSLaneconfig.List<ShowOSIntegLaneConfig>();
                    returnValue = JsonConvert.SerializeObject(LaneData);
                }
                catch (Exception ex)
                {
                    // On failure the caller gets an empty string rather than an empty JSON array.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.LISTFAILED,
                    "OS Integrated Lane Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    mSession.Close();
                }
            }
            return returnValue;
        }
    }
}
