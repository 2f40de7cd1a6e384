/*
 * Serves a validation page and a POST endpoint that returns manually flagged transactions within a
 * date range as JSON. Index reads LoginInfo from session, lets HelperController.OpenPage choose
 * the response and exposes the general parameters to the view. GetTransaction appends a date
 * filter and an IsManually = 1 condition to a stored query and binds both dates as parameters. It
 * maps each row onto SIManualTrxn by column alias and serializes the list. An exception raised
 * before serialization finishes is logged, and the caller receives the string "fail".
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    public class SIManualTrxnController : Controller
    {
        public IActionResult Index()

        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            HelperController helper = new HelperController();
            IActionResult response = helper.OpenPage(View(), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            // The view only gets general parameters when a login is present in session.
            if (loginInfo != null)
            {
                this.ViewBag.generalParameters = loginInfo.GeneralParamList;

            }
            return response;
        }



        [HttpPost]
        public string GetTransaction(SIManualTrxn objData)
        {
            var response = "fail";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // With no LoginInfo in session this throws, and the catch below leaves the
                    // response as "fail".
                    IList<GeneralParam> generalParameters = loginInfo.GeneralParamList;

                    string whereClause = "";
                    string dateSearching = "";
                    var query = Query.SIManualTrxn;
                    // Casting both sides to date makes the range cover whole days, so a
                    // transaction at 23:59 on EndDate is still included.
                    dateSearching = " cast(LT.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                    // The stored query must supply the LT and OSI aliases and must not already
                    // contain a WHERE clause.
                    whereClause = "WHERE" + dateSearching + " ";
                    whereClause = whereClause + " AND OSI.IsManually= " + 1.ToString() + " ";



                    IQuery qry = session.CreateSQLQuery(query + whereClause)
                        .SetParameter("startDate", objData.StartDate)
                        .SetParameter("endDate", objData.EndDate)
                        .SetResultTransformer(Transformers.AliasToBean<SIManualTrxn>());

                    IList<SIManualTrxn> result = qry.List<SIManualTrxn>();

                    List<SIManualTrxn> data = result.ToList<SIManualTrxn>();

                    response = JsonConvert.SerializeObject(data);

                    CommonLibrary.WriteLog(CommonLibrary.LogType.LoginInfo, "Fastag  Grid Data fetch successfully.", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Fastag ", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return response;
        }
    }

}
