/*
 * Serves the MOP mapping page for other-system integrators. GetMopDetails returns the integrator
 * list and the MOP modes together in one JSON object, and SaveMopDetails writes the posted
 * mappings back. The save runs one UPDATE per posted row inside a single transaction, so either
 * every row commits or the catch rolls them all back. After the commit it calls DTSLTablesList for
 * the IntgMopConfig table type with the login's plaza.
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
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class OSIntegMopConfigController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var RtnValue = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return RtnValue;
        }

        [HttpPost]
        public string GetMopDetails()
        {
            string result = string.Empty;
            string strQuery = string.Empty;
            // Both lists are gathered into one object, so a single JSON response carries OSD and
            // MopList.
            GetAllList listSourcepDest = new GetAllList();

            using (var mSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The integrator with OSIID 1 is left out of the list.
                    strQuery = " SELECT OSIID, Description from mosintegrator where OSIID!=1 ";
                    // AliasToBean maps the OSIID and Description columns onto OtherDtl by name, so
                    // the column aliases must match its property names.
                    var query = mSession.CreateSQLQuery(strQuery).SetResultTransformer(Transformers.AliasToBean<OtherDtl>());
                    IList<OtherDtl> results = query.List<OtherDtl>();
                    listSourcepDest.OSD = results.ToList();

                    strQuery = Queries.MopModes;

                    var query1 = mSession.CreateSQLQuery(strQuery).SetResultTransformer(Transformers.AliasToBean<MopList>());
                    IList<MopList> results1 = query1.List<MopList>();
                    listSourcepDest.MopList = results1.ToList();
                    result = JsonConvert.SerializeObject(listSourcepDest);

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.LISTFAILED,
                    "Other System Integrator MOP Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    mSession.Close();

                }
            }
            // An empty string is returned when either query fails.
            return result;
        }

        [HttpPost]
        public string SaveMopDetails(List<OSIntegMopConfig> tableDetails)
        {

            string returnValue = CommonMessage.SaveMessage;
            LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The timestamp is taken once and wrapped in single quotes so it can go into the SQL
            // as a literal in yyyy-MM-dd HH:mm:ss.fff form. Every row updated in this call gets
            // the same value.
            string currentDate = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";

            using (var mSession = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = mSession.BeginTransaction())
                {
                    try
                    {
                        // A null list still commits an empty transaction and reports
                        // UpdateMessage.
                        if (tableDetails != null)
                        {
                            for (int i = 0; i < tableDetails.Count; i++)
                            {

                                // Fills UpdateOSIntegMop's placeholders 0 to 4 in order: OSIMOPID,
                                // user ID, the quoted timestamp, OSIID and QISMOPID. The UPDATE
                                // text itself decides which of these act as keys.
                                string Strquery = string.Format(Queries.UpdateOSIntegMop, tableDetails[i].OSIMOPID, LoginInfo.UserID, currentDate, tableDetails[i].OSIID, tableDetails[i].QISMOPID);
                                int results = mSession.CreateSQLQuery(Strquery).ExecuteUpdate();
                            }
                        }
                        transaction.Commit();
                        HomeController.DTSLTablesList((int)HomeController.TableslistType.IntgMopConfig, mSession, 0, LoginInfo.PlazaID);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATED,
                       "Other System Integrator MOP Config", HttpContext.Session.GetString("UserInfo"), "");
                        returnValue = CommonMessage.UpdateMessage;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back every UPDATE already run in this call, so a failure on a
                        // later row also undoes the earlier ones.
                        mSession.Transaction.Rollback();
                        returnValue = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATEFAILED,
                        "Other System Integrator MOP Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    }
                    finally
                    {
                        mSession.Close();
                    }
                }
            }
            return returnValue;
        }
    }
}
